/*
 * Handles the drive-side actions of one Windows Forms window that talks Modbus to a frequency
 * converter. These are writing a single parameter, setting a PID pressure setpoint, and starting
 * the PLC step program and the timed pressure-change function, plus help dialogs and spin-box
 * scroll setup. Every handler picks its parameter table or register block from the shared model
 * code. Requests go through the shared Master to slaveID, with a pause of delay milliseconds after
 * each one. LoadParameterTables must run before buttonWrite_Click, because the write path searches
 * the tables it fills. The PLC and timed-pressure handlers only blank the display, store settings
 * and start a BackgroundWorker; starting the timed function first asks the PLC worker to cancel.
 */
namespace ESModbus
{
    using System;
    using System.Drawing;
    using System.IO.Ports;
    using System.Resources;
    using System.Threading;
    using System.Windows.Forms;
    using Modbus.Device;
    using Modbus.Utility;
    using Newtonsoft.Json.Linq;

    public partial class Form_ES_Modbus : Form
    {
        /// <summary>
        /// Table chosen when the model code is 257. Rows have 8 string columns: 0 is the register
        /// address, 3 is the "group.number" key built from the two combo boxes, 4 is the name, 5 is
        /// the range text, 6 is the default, and 7 is the access mode ("Yes", "Standby" or anything
        /// else).
        /// </summary>
        private string[,] parameterTableES022;
        /// <summary>
        /// Table chosen when the model code is 514.
        /// </summary>
        private string[,] parameterTableES025;
        /// <summary>
        /// Table chosen when the model code is 1.
        /// </summary>
        private string[,] parameterTableES024;
        /// <summary>
        /// Table chosen when the model code is 3 or 4.
        /// </summary>
        private string[,] parameterTableES026;

        /// <summary>
        /// Fills the four parameter tables from Parameters.json beside the program. Each row has
        /// the 8 columns that buttonRead_Click and buttonWrite_Click read.
        /// </summary>
        private void LoadParameterTables()
        {
            // File.ReadAllText throws if Parameters.json is absent. A missing top-level key makes
            // the indexer return null, so ToObject fails on that line and the tables after it stay
            // unassigned. Json.NET builds each string[,] from a JSON array of row arrays.
            JObject tables = JObject.Parse(System.IO.File.ReadAllText(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Parameters.json")));
            // Tables are keyed by model name in the file; buttonWrite_Click later chooses among
            // them by numeric model code.
            this.parameterTableES022 = tables["ES022"].ToObject<string[,]>();
            this.parameterTableES024 = tables["ES024"].ToObject<string[,]>();
            this.parameterTableES025 = tables["ES025"].ToObject<string[,]>();
            this.parameterTableES026 = tables["ES026"].ToObject<string[,]>();
        }

        /// <summary>
        /// Looks up the selected parameter and shows its name, range and default. It colours the
        /// button by access mode, then writes the entered value and reads the register back, so the
        /// box shows what the drive kept.
        /// </summary>
        private void buttonWrite_Click(object sender, EventArgs e)     //Запись значения параметра
        {
            // The parameter table is chosen by the model code read from the drive. For any other
            // code, the table it held before is kept.
            if (this.model == 257)
            {
                this.parameterTable = this.parameterTableES022;
            }
            else if (this.model == 1)
            {
                this.parameterTable = this.parameterTableES024;
            }
            else if ((this.model == 3) || (this.model == 4))
            {
                this.parameterTable = this.parameterTableES026;
            }
            else if (this.model == 514)
            {
                this.parameterTable = this.parameterTableES025;
            }

            // The key must match column 3 exactly, for example group "A" and number "01" give
            // "A.01".
            string parameterKey = this.comboBoxParameterSym1.Text + "." + this.comboBoxParameterSym2.Text;
            // 500 is the not-found marker: it survives the loop only when no row matches, and a
            // row whose column 0 converts to 500 would take the same not-found branch.
            this.ParameterNumber = 500;
            // Length counts every cell, so dividing by the 8 columns gives the row count: 40 rows
            // give 320 cells, and i runs from 0 to 39. Because of the break, the first matching
            // row wins.
            for (int i = 0; i <= ((this.parameterTable.Length / 8) - 1); i++)
            {
                if (this.parameterTable[i, 3] == parameterKey)
                {
                    // Convert.ToUInt16 throws here, outside the try below, if column 0 is not a
                    // whole number from 0 to 65535.
                    this.ParameterNumber = Convert.ToUInt16(this.parameterTable[i, 0]);
                    this.labelParameterName.Text = Convert.ToString(this.parameterTable[i, 4]);
                    // Column 5 goes to the range box textBoxParameterValues, while the value
                    // written below comes from the separate textBoxParameterValue.
                    this.textBoxParameterValues.Text = Convert.ToString(this.parameterTable[i, 5]);
                    this.labelParameterMainValue.Text = "По умолчанию " + Convert.ToString(this.parameterTable[i, 6]);

                    // Yellow means changeable only in standby and green means changeable at any
                    // time. Red covers every other mode, which the help text presents as
                    // read-only.
                    if (this.parameterTable[i, 7] == "Standby")
                    {
                        this.buttonWrite.BackColor = System.Drawing.Color.Yellow;
                    }
                    else if (this.parameterTable[i, 7] == "Yes")
                    {
                        this.buttonWrite.BackColor = System.Drawing.Color.Green;
                    }
                    else
                        this.buttonWrite.BackColor = System.Drawing.Color.Red;

                    break;
                }
            }

            if (this.ParameterNumber != 500)
            {
                try
                {
                    // Convert.ToUInt16 throws on decimals, negatives and values over 65535, so
                    // fractional settings must be typed without the point, for example 4999 for
                    // 49.99. Those errors and Modbus failures both land in the catch.
                    this.Master.WriteSingleRegister(this.slaveID, this.ParameterNumber, Convert.ToUInt16(this.textBoxParameterValue.Text));
                    Thread.Sleep(this.delay);
                    // Reading the same register back replaces the typed text with the value the
                    // drive actually holds.
                    ushort[] registers = this.Master.ReadHoldingRegisters(this.slaveID, this.ParameterNumber, 1);
                    Thread.Sleep(this.delay);
                    this.textBoxParameterValue.Text = Convert.ToString(registers[0]);
                }
                catch
                {
                    // One message covers format errors and communication failures alike; the value
                    // box keeps what the user typed.
                    MessageBox.Show("Задано некорректное значение параметра", "Ошибка!");
                }
            }
            else
            {
                // Clearing every field leaves nothing stale from an earlier lookup, and
                // UseVisualStyleBackColor drops the access-mode colour.
                this.buttonWrite.UseVisualStyleBackColor = true;
                this.labelParameterName.Text = "";
                this.textBoxParameterValues.Text = "";
                this.labelParameterMainValue.Text = "";
                this.textBoxParameterValue.Text = "";
                MessageBox.Show("Такого параметра не существует либо он зарезервирован", "Ошибка!");
            }
        }

        private void установкаСоединенияToolStripMenuItem_Click(object sender, EventArgs e)      //Чтение справки. Начало работы
        {
            // Static help shown modally; nothing is read from or sent to the drive. It covers
            // connecting on the settings tab, what the display shows once connected, saving and
            // loading settings through the File menu, and exiting via File > Exit so the serial
            // port is released.
            MessageBox.Show("    1. На вкладке 'Настройки' установите параметры связи и нажмите ПОДКЛЮЧИТЬ. Параметры связи должны быть установлены такими же как аналогичные параметры преобразователя, которым предполагается управлять через интерфейс. Приложение не сможет работать если настройки выполнены некорректно. Также необходимо задать последовательный порт, который будет использоваться для обмена данными." +
                "\n    2. Если связь с ведомым устройством установлена, слева от кнопки ПОДКЛЮЧИТЬ высветится сообщение ПОДКЛЮЧЕН, а в окне дисплея на вкладке 'Пульт' отобразятся текущее состояние преобразователя, рабочая частота, задание частоты, напряжение и ток на выходе преобразователя." +
                "\n    3. Настройки параметров связи и предустановленных скоростей можно сохранить с помощью меню 'Файл'>'Сохранить настройки'. При следующем запуске приложения настройки восстановятся автоматически. Если настройки были изменены вернуться к сохраненным настройкам можно в любой момент с помощью меню 'Файл'>'Загрузить настройки'." +
                "\n    4. Для того чтобы освободить доступ к последовательному порту выход из приложения необходимо осуществлять через меню 'Файл'>'Выход'.", "Справка - Начало работы");

        }

        private void вкладкаПараметрыToolStripMenuItem_Click(object sender, EventArgs e)     //Чтение справки. Вкладка <Параметры>
        {
            // Help for the parameters tab. It matches buttonWrite_Click: unknown keys give an
            // error, the button colour reflects the access mode, and fractional values are entered
            // as whole numbers.
            MessageBox.Show("    1. На вкладке 'Параметры' можно считывать и записывать значения функциональных параметров преобразователя. " +
                "\n    2. Модель подключенного преобразователя определяется автоматически. " +
                "\n    3. В выпадающих списках необходимо выбрать код группы и номер параметра. Новое значение параметра можно записать сразу, однако рекомендуется сначала считать его текущее значение. При этом будет показано его название, значение по умолчанию и диапазон возможных значений. Кроме того кнопка записи окрасится в другой цвет. Зеленый цвет кнопки означает что значение параметра может быть изменено в любой момент. Желтый - что значение параметра может быть изменено только в режиме ожидания. Красный - что значение параметра предназначено только для чтения." +
                "\n    4. Если для чтения или записи выбран не существующий параметр будет выдано сообщение об ошибке." +
                "\n    5. Обратите внимание, что считывание значения пароля невозможно. Попытка считать пароль приведет к зависанию приложения." +
                "\n    6. При попытке записать значение, не входящее в диапазон возможных значений, будет выдано  сообщение об ошибке. Обратите внимание, что сообщение об ошибке может быть выдано и при попытке записи значения, входящего в диапазон возможных значений. Это означает что была произведена попытка изменить значение параметра, не подлежащее изменению в текущем режиме и/или при текущих настройках преобразователя. Также необходимо учитывать, что значения параметров, имеющие дробную часть, записываются без десятичного знака. Например, чтобы записать значение 49,99 Гц, в поле значения параметра необходимо ввести 4999.", "Справка - Вкладка 'Параметры'");
        }

        private void вкладкаПЛКToolStripMenuItem_Click(object sender, EventArgs e)      //Чтение справки. Вкладка <ПЛК>
        {
            // Help for the PLC tab: up to ten frequency/time steps, negative frequency for
            // reverse, and step times up to 86400 s that include acceleration and deceleration.
            // Stopping lets the current step run out.
            MessageBox.Show("    1. На вкладке ПЛК могут быть пошагово заданы до десяти пар значений частота/время. Задание частоты по модулю не может быть больше максимальной частоты. Отрицательное значение задания частоты означает вращение в обратном направлении. Время каждого из шагов задается в секундах и максимально может составлять 86400 с, то есть сутки. Обратите внимание, что время работы каждого шага ПЛК включает в себя времена ускорения и замедления." +
                "\n    2. На время выполнения программы ПЛК дисплей пульта блокируется." +
                "\n    3. Если необходимо непрерывно повторять программу ПЛК, поставьте галочку в поле 'Повторять цикл'. Если необходимо остановить ПЛКпо окончании очередного цикла, снимите галочку." +
                "\n    4. Остановка ПЛК возможна в любой момент с помощью кнопки 'Остановить'. При этом необходимо иметь в виду что работа текущегошага будет продолжена до истечения оставшегося времени его работы. Для того чтобы остановить выполнение текущего шага воспользуйтесь кнопкой СТОП на вкладке 'Пульт'.", "Справка - Вкладка 'ПЛК'");
        }

        private void вкладкаПИДToolStripMenuItem_Click(object sender, EventArgs e)      //Чтение справки. Вкладка <ПИД>
        {
            // Help for the PID tab, whose actions are buttonPressureSet_Click and
            // buttonPressureTimeSet_Click. It says the setpoint may not exceed the sensor range,
            // that there are two daily switch times, and that a pause of about 3 s is needed
            // before restarting the timed function.
            MessageBox.Show("    1. На вкладке ПИД можно установить задание давления, которое будет поддерживать преобразователь частоты (в качестве способа задания частотыпреобразователя должен быть выбран PID-регулятор). Для этого укажите диапазон давления датчика в бар, установите задание давления в атмосферах (не выше верхней границы диапазона датчика) и нажмите кнопку УСТАНОВИТЬ. После нажатия кнопки СТОП и/или выключения приложения задание давления сохранится, поэтому данную функцию можно использовать для автоматического расчета и ввода задания, которое будет использоваться в режиме управления ПИД-регулятором (Значение параметра 'Способ задания частоты A' = PID-регулятор)." +
                "\n    2. Задание давления не должно превышать верхней границы диапазона датчика." +
                "\n    3. На той же вкладке 'ПИД' можно установить два времени смены заданий давления. Задание давления будет изменяться автоматически дважды в сутки. Данная функция, например, может быть востребована для снижения давления в системе водоснабжения в ночные часы. " +
                "\n    4. Во время работы функции изменить время смены задания давления или задание давления нельзя. Для этого нужно остановить выполнение функции, ввести новые параметры, и запустить функцию снова. При этом перед повторным запуском функции необходимо выдержать интервал порядка 3 с. " +
                "\n    5. На время работы функции смены давления по времени дисплей пульта блокируется.", "Справка - Вкладка 'ПИД'");
        }

        private void вкладкаПультToolStripMenuItem_Click(object sender, EventArgs e)      //Чтение справки. Вкладка <Пульт>
        {
            // Help for the control-panel tab: start modes, reverse, stop modes with fault reset,
            // and setting frequency with the set button.
            MessageBox.Show("    1. Управление преобразователем осуществляется на вкладке 'Пульт'." +
                "\n    2. С помощью кнопки СТАРТ можно запустить двигатель в прямом и обратном направлении, а также в режиме ШАГ с прямым и обратным вращением. Выбор режима работы осуществляется в поле над кнопкой СТАРТ." +
                "\n    3. Если в процессе работы требуется изменить направление вращения воспользуйтесь кнопкой РЕВЕРС. При вращении в обратном направлении над дисплеем загорается поле РЕВЕРС." +
                "\n    4. Изменить направление вращения или включить режим ШАГ в процессе работы можно также с помощью кнопки СТАРТ, выбрав необходимый режим работы в поле над этой кнопкой. Однако необходимо иметь в виду что выход из режима ШАГ осуществляется только через останов." +
                "\n    5. Режим останова можно выбрать в поле над кнопкой СТОП. С помощью кнопки СТОП также можно осуществить сброс сигнала ошибки при его появлении." +
                "\n    6. Изменить частоту в режимах Вращение ВПЕРЕД и Вращение НАЗАД можно с помощью кнопки ЗАДАТЬ, требуемое значение частоты устанавливается в поле слева от кнопки ЗАДАТЬ. Задание частоты не должно превышать максимальную частоту. Кнопка ЗАДАТЬ не меняет направление вращения. При установке отрицательного значения вручную заданию частоты будет присвоено значение 0.", "Справка - Вкладка 'Пульт'");
        }

        private void вкладкаСкоростиToolStripMenuItem_Click(object sender, EventArgs e)     //Чтение справки. Вкладка <Скорости>
        {
            // Help for the speeds tab: six preset-frequency radio buttons, where a negative value
            // means reverse and the current run state is kept.
            MessageBox.Show("    1. С помощью радиокнопок 1-6 на вкладке 'Пульт' можно запускать преобразователь на предустановленных частотах." +
                "\n    2. Предустановленные частоты задаются на вкладке 'Скорости'. Отрицательное значение частоты означает вращение в обратном направлении. Предустановленные частоты по модулю не должны превышать максимальную частоту. " +
                "\n    3. Радиокнопки 1-6 не изменяют текущего режима работы преобразователя. Если преобразователь находится в режиме ожидания, с помощью радиокнопки будет изменено значение частоты и/или направление вращения, но запуск с новыми параметрами будет осуществлен только после нажатия кнопки СТАРТ. Если преобразователь находится в рабочем режиме, после нажатия радиокнопки он автоматически перейдет на новую частоту и/или направление вращения. ", "Справка - Вкладка 'Скорости'");
        }


        /// <summary>
        /// Scales the pressure entry into a PID reference for the chosen sensor range. It then
        /// writes the PID source, PID mode, reference and target frequency into the register block
        /// of the connected model.
        /// </summary>
        private void buttonPressureSet_Click(object sender, EventArgs e)      //Установка задания давления
        {
            // The button turns light green before validation, so it stays green even when the
            // range check rejects the entry.
            this.buttonPressureSet.BackColor = System.Drawing.Color.LightGreen;
            // The entry is divided by 1.01325 first, and this quotient p, not the raw entry, feeds
            // the formulas below.
            double pressureSet1 = Convert.ToDouble(this.numericUpDownPressureSet.Value) / 1.01325;
            decimal sensorRangeMaximum = 0;

            // Each branch computes 10 * (10 + k * p), where k is 40 divided by the range maximum
            // (40/6, 40/10, 40/16 or 40/25), which equals 100 + 400 * p / range. An entry of 0
            // gives 100 for every range.
            if (this.comboBoxSensorRange.Text == "0 - 6 бар")
            {
                // Example: entry 3 on the 0 - 6 range gives p = 2.96077, then 10 * (10 + 19.7385)
                // = 297.385, which is stored as 297 because Convert.ToUInt16 rounds to the nearest
                // value.
                this.pressureSetPercent = Convert.ToUInt16(10 * (10 + 6.666666666666667 * pressureSet1));
                sensorRangeMaximum = 6;
            }
            else if (this.comboBoxSensorRange.Text == "0 - 10 бар")
            {
                // Example: entry 2 on the 0 - 10 range gives p = 1.97385, then 10 * (10 + 7.8954)
                // = 178.95, which is stored as 179.
                this.pressureSetPercent = Convert.ToUInt16(10 * (10 + 4 * pressureSet1));
                sensorRangeMaximum = 10;
            }
            else if (this.comboBoxSensorRange.Text == "0 - 16 бар")
            {
                this.pressureSetPercent = Convert.ToUInt16(10 * (10 + 2.5 * pressureSet1));
                sensorRangeMaximum = 16;
            }
            else if (this.comboBoxSensorRange.Text == "0 - 25 бар")
            {
                this.pressureSetPercent = Convert.ToUInt16(10 * (10 + 1.6 * pressureSet1));
                sensorRangeMaximum = 25;
            }

            // The range check uses the raw entry. If the combo text matched no branch, the maximum
            // stays 0 and pressureSetPercent keeps its earlier value, so any positive entry is
            // rejected while an entry of 0 passes and writes that earlier value.
            if (this.numericUpDownPressureSet.Value > sensorRangeMaximum)
            {
                MessageBox.Show("Задание давления не может быть больше верхней границы диапазона датчика", "Ошибка!");
            }
            else
            {
                // All four writes share one try, so a failure partway leaves the earlier writes in
                // effect on the drive and skips the rest.
                try
                {
                    // Every model writes in the same order: source, PID mode, reference, then
                    // target frequency. Models 1, 3 and 4 share one register block. Any other
                    // model code writes nothing and shows no message. Each Thread.Sleep blocks the
                    // UI thread for delay ms.
                    if (this.model == 257)
                    {
                        this.Master.WriteSingleRegister(this.slaveID, 115, 0);      //Source A Main = PID regulator
                        Thread.Sleep(this.delay);
                        this.Master.WriteSingleRegister(this.slaveID, 118, 0);     //PID regulator mode A = Automatic
                        Thread.Sleep(this.delay);
                        this.Master.WriteSingleRegister(this.slaveID, 116, this.pressureSetPercent);     //PID регулятор A Value
                        Thread.Sleep(this.delay);
                        this.Master.WriteSingleRegister(this.slaveID, 3, 5);      //Target frequency = 50 Hz
                        Thread.Sleep(this.delay);
                    }
                    else if (this.model == 514)
                    {
                        this.Master.WriteSingleRegister(this.slaveID, 2304, 0);     //Source A Main = PID regulator
                        Thread.Sleep(this.delay);
                        this.Master.WriteSingleRegister(this.slaveID, 2307, 0);    //PID regulator mode A = Automatic
                        Thread.Sleep(this.delay);
                        this.Master.WriteSingleRegister(this.slaveID, 2305, this.pressureSetPercent);    //PID регулятор A Value
                        Thread.Sleep(this.delay);
                        this.Master.WriteSingleRegister(this.slaveID, 7, 6);     //Target frequency = 60 Hz
                        Thread.Sleep(this.delay);
                    }
                    else if ((this.model == 1) || (this.model == 3) || (this.model == 4))
                    {
                        this.Master.WriteSingleRegister(this.slaveID, 200, 0);     //Source A Main = PID regulator
                        Thread.Sleep(this.delay);
                        this.Master.WriteSingleRegister(this.slaveID, 203, 0);     //PID regulator mode A = Automatic
                        Thread.Sleep(this.delay);
                        this.Master.WriteSingleRegister(this.slaveID, 201, this.pressureSetPercent);     //PID регулятор A Value
                        Thread.Sleep(this.delay);
                        this.Master.WriteSingleRegister(this.slaveID, 3, 6);      //Target frequency = 60 Hz
                        Thread.Sleep(this.delay);
                    }
                }
                catch
                {
                    MessageBox.Show("Задание давления установить не удалось", "Ошибка!");
                }
            }
            Thread.Sleep(1);
        }

        /// <summary>
        /// Runs on every value change. It sets the step to 0.1 and appends two more acceleration
        /// entries each time, and the collection is never cleared. Holding an arrow for 2 s steps
        /// by 1, and for 4 s steps by 2.
        /// </summary>
        private void numericUpDownPressureSet_ValueChanged(object sender, EventArgs e)      //Установка "быстрой прокрутки" для значения давления
        {
            this.numericUpDownPressureSet.Increment = 0.1m;

            this.numericUpDownPressureSet.Accelerations.Add(new NumericUpDownAcceleration(2, 1));

            this.numericUpDownPressureSet.Accelerations.Add(new NumericUpDownAcceleration(4, 2));
        }

        /// <summary>
        /// Stops the display refresh timer and replaces the readings with a notice, then starts
        /// backgroundWorkerPLC; the timer is not re-enabled here.
        /// </summary>
        private void buttonStartPLC1_Click(object sender, EventArgs e)      //кнопка Пуск ПЛК
        {
            this.timerIndication.Enabled = false;
            this.labelState.Text = "";
            this.labelWorkF.Text = "Дисплей пульта отключен";
            this.labelSetF.Text = "на время работы ПЛК";
            this.labelOutU.Text = "";
            this.labelOutI.Text = "";
            // DoEvents paints the cleared labels before the thread blocks in the sleep below.
            Application.DoEvents();

            // A running program is asked to cancel and given 50 ms. CancelAsync only sets a flag,
            // so if the worker has not ended by then, IsBusy stays true, no new run starts and no
            // message appears.
            if (this.backgroundWorkerPLC.IsBusy)
            {
                this.backgroundWorkerPLC.CancelAsync();
                Thread.Sleep(50);
            }

            // RunWorkerAsync throws if the worker is busy; the IsBusy check guards against that,
            // and the catch reports any exception it still raises.
            try
            {
                if (!this.backgroundWorkerPLC.IsBusy)
                {
                    this.backgroundWorkerPLC.RunWorkerAsync();
                }
            }
            catch
            {
                // The text names a missing slave or an already running PLC, but only an exception
                // from RunWorkerAsync reaches this line.
                MessageBox.Show("Произошел сбой, ведомое устройство не подключено или ПЛК уже запущен", "Внимание!");
            }


        }

        /// <summary>
        /// All ten frequency boxes use this pattern. Each change appends three more accelerations
        /// to the box's collection: steps of 1 after holding for 2 s, 2 after 4 s and 5 after 6 s.
        /// Increment is left unchanged.
        /// </summary>
        private void numericUpDownF1_ValueChanged(object sender, EventArgs e)     //Установка "быстрой прокрутки" для значения скорости
        {
            this.numericUpDownF1.Accelerations.Add(new NumericUpDownAcceleration(2, 1));

            this.numericUpDownF1.Accelerations.Add(new NumericUpDownAcceleration(4, 2));

            this.numericUpDownF1.Accelerations.Add(new NumericUpDownAcceleration(6, 5));
        }

        /// <summary>
        /// Same as the first frequency box, for the second one.
        /// </summary>
        private void numericUpDownF2_ValueChanged(object sender, EventArgs e)     //Установка "быстрой прокрутки" для значения скорости
        {
            this.numericUpDownF2.Accelerations.Add(new NumericUpDownAcceleration(2, 1));

            this.numericUpDownF2.Accelerations.Add(new NumericUpDownAcceleration(4, 2));

            this.numericUpDownF2.Accelerations.Add(new NumericUpDownAcceleration(6, 5));
        }

        private void numericUpDownF3_ValueChanged(object sender, EventArgs e)     //Установка "быстрой прокрутки" для значения скорости
        {
            this.numericUpDownF3.Accelerations.Add(new NumericUpDownAcceleration(2, 1));

            this.numericUpDownF3.Accelerations.Add(new NumericUpDownAcceleration(4, 2));

            this.numericUpDownF3.Accelerations.Add(new NumericUpDownAcceleration(6, 5));
        }

        private void numericUpDownF4_ValueChanged(object sender, EventArgs e)     //Установка "быстрой прокрутки" для значения скорости
        {
            this.numericUpDownF4.Accelerations.Add(new NumericUpDownAcceleration(2, 1));

            this.numericUpDownF4.Accelerations.Add(new NumericUpDownAcceleration(4, 2));

            this.numericUpDownF4.Accelerations.Add(new NumericUpDownAcceleration(6, 5));
        }

        private void numericUpDownF5_ValueChanged(object sender, EventArgs e)     //Установка "быстрой прокрутки" для значения скорости
        {
            this.numericUpDownF5.Accelerations.Add(new NumericUpDownAcceleration(2, 1));

            this.numericUpDownF5.Accelerations.Add(new NumericUpDownAcceleration(4, 2));

            this.numericUpDownF5.Accelerations.Add(new NumericUpDownAcceleration(6, 5));
        }

        private void numericUpDownF6_ValueChanged(object sender, EventArgs e)     //Установка "быстрой прокрутки" для значения скорости
        {
            this.numericUpDownF6.Accelerations.Add(new NumericUpDownAcceleration(2, 1));

            this.numericUpDownF6.Accelerations.Add(new NumericUpDownAcceleration(4, 2));

            this.numericUpDownF6.Accelerations.Add(new NumericUpDownAcceleration(6, 5));
        }

        private void numericUpDownF7_ValueChanged(object sender, EventArgs e)     //Установка "быстрой прокрутки" для значения скорости
        {
            this.numericUpDownF7.Accelerations.Add(new NumericUpDownAcceleration(2, 1));

            this.numericUpDownF7.Accelerations.Add(new NumericUpDownAcceleration(4, 2));

            this.numericUpDownF7.Accelerations.Add(new NumericUpDownAcceleration(6, 5));
        }

        private void numericUpDownF8_ValueChanged(object sender, EventArgs e)     //Установка "быстрой прокрутки" для значения скорости
        {
            this.numericUpDownF8.Accelerations.Add(new NumericUpDownAcceleration(2, 1));

            this.numericUpDownF8.Accelerations.Add(new NumericUpDownAcceleration(4, 2));

            this.numericUpDownF8.Accelerations.Add(new NumericUpDownAcceleration(6, 5));
        }

        private void numericUpDownF9_ValueChanged(object sender, EventArgs e)     //Установка "быстрой прокрутки" для значения скорости
        {
            this.numericUpDownF9.Accelerations.Add(new NumericUpDownAcceleration(2, 1));

            this.numericUpDownF9.Accelerations.Add(new NumericUpDownAcceleration(4, 2));

            this.numericUpDownF9.Accelerations.Add(new NumericUpDownAcceleration(6, 5));
        }

        private void numericUpDownF10_ValueChanged(object sender, EventArgs e)     //Установка "быстрой прокрутки" для значения скорости
        {
            this.numericUpDownF10.Accelerations.Add(new NumericUpDownAcceleration(2, 1));

            this.numericUpDownF10.Accelerations.Add(new NumericUpDownAcceleration(4, 2));

            this.numericUpDownF10.Accelerations.Add(new NumericUpDownAcceleration(6, 5));
        }

        /// <summary>
        /// The ten time boxes use the same three acceleration stages as the frequency boxes, and
        /// their collections grow with each change in the same way.
        /// </summary>
        private void numericUpDownT1_ValueChanged(object sender, EventArgs e)    //Установка "быстрой прокрутки" для значения времени
        {
            this.numericUpDownT1.Accelerations.Add(new NumericUpDownAcceleration(2, 1));

            this.numericUpDownT1.Accelerations.Add(new NumericUpDownAcceleration(4, 2));

            this.numericUpDownT1.Accelerations.Add(new NumericUpDownAcceleration(6, 5));
        }

        private void numericUpDownT2_ValueChanged(object sender, EventArgs e)     //Установка "быстрой прокрутки" для значения времени
        {
            this.numericUpDownT2.Accelerations.Add(new NumericUpDownAcceleration(2, 1));

            this.numericUpDownT2.Accelerations.Add(new NumericUpDownAcceleration(4, 2));

            this.numericUpDownT2.Accelerations.Add(new NumericUpDownAcceleration(6, 5));
        }

        private void numericUpDownT3_ValueChanged(object sender, EventArgs e)     //Установка "быстрой прокрутки" для значения времени
        {
            this.numericUpDownT3.Accelerations.Add(new NumericUpDownAcceleration(2, 1));

            this.numericUpDownT3.Accelerations.Add(new NumericUpDownAcceleration(4, 2));

            this.numericUpDownT3.Accelerations.Add(new NumericUpDownAcceleration(6, 5));
        }

        private void numericUpDownT4_ValueChanged(object sender, EventArgs e)     //Установка "быстрой прокрутки" для значения времени
        {
            this.numericUpDownT4.Accelerations.Add(new NumericUpDownAcceleration(2, 1));

            this.numericUpDownT4.Accelerations.Add(new NumericUpDownAcceleration(4, 2));

            this.numericUpDownT4.Accelerations.Add(new NumericUpDownAcceleration(6, 5));
        }

        private void numericUpDownT5_ValueChanged(object sender, EventArgs e)     //Установка "быстрой прокрутки" для значения времени
        {
            this.numericUpDownT5.Accelerations.Add(new NumericUpDownAcceleration(2, 1));

            this.numericUpDownT5.Accelerations.Add(new NumericUpDownAcceleration(4, 2));

            this.numericUpDownT5.Accelerations.Add(new NumericUpDownAcceleration(6, 5));
        }

        private void numericUpDownT6_ValueChanged(object sender, EventArgs e)     //Установка "быстрой прокрутки" для значения времени
        {
            this.numericUpDownT6.Accelerations.Add(new NumericUpDownAcceleration(2, 1));

            this.numericUpDownT6.Accelerations.Add(new NumericUpDownAcceleration(4, 2));

            this.numericUpDownT6.Accelerations.Add(new NumericUpDownAcceleration(6, 5));
        }

        private void numericUpDownT7_ValueChanged(object sender, EventArgs e)     //Установка "быстрой прокрутки" для значения времени
        {
            this.numericUpDownT7.Accelerations.Add(new NumericUpDownAcceleration(2, 1));

            this.numericUpDownT7.Accelerations.Add(new NumericUpDownAcceleration(4, 2));

            this.numericUpDownT7.Accelerations.Add(new NumericUpDownAcceleration(6, 5));
        }

        private void numericUpDownT8_ValueChanged(object sender, EventArgs e)     //Установка "быстрой прокрутки" для значения времени
        {
            this.numericUpDownT8.Accelerations.Add(new NumericUpDownAcceleration(2, 1));

            this.numericUpDownT8.Accelerations.Add(new NumericUpDownAcceleration(4, 2));

            this.numericUpDownT8.Accelerations.Add(new NumericUpDownAcceleration(6, 5));
        }

        private void numericUpDownT9_ValueChanged(object sender, EventArgs e)     //Установка "быстрой прокрутки" для значения времени
        {
            this.numericUpDownT9.Accelerations.Add(new NumericUpDownAcceleration(2, 1));

            this.numericUpDownT9.Accelerations.Add(new NumericUpDownAcceleration(4, 2));

            this.numericUpDownT9.Accelerations.Add(new NumericUpDownAcceleration(6, 5));
        }

        private void numericUpDownT10_ValueChanged(object sender, EventArgs e)      //Установка "быстрой прокрутки" для значения времени
        {
            this.numericUpDownT10.Accelerations.Add(new NumericUpDownAcceleration(2, 1));

            this.numericUpDownT10.Accelerations.Add(new NumericUpDownAcceleration(4, 2));

            this.numericUpDownT10.Accelerations.Add(new NumericUpDownAcceleration(6, 5));
        }

        /// <summary>
        /// Turns the two daily switch times and two pressure entries into fields and checks the
        /// entries against the sensor range. Only then does it start backgroundWorkerPressureTime.
        /// </summary>
        private void buttonPressureTimeSet_Click(object sender, EventArgs e)     //Функция изменения давления по времени
        {
            this.timerIndication.Enabled = false;
            this.labelState.Text = "";
            this.labelWorkF.Text = "Дисплей пульта отключен";
            this.labelSetF.Text = "на время работы функции";
            this.labelOutU.Text = "изменения задания ПИД по времени";
            this.labelOutI.Text = "";

            // A running PLC program is asked to cancel with the same 50 ms wait. Whether it
            // actually stopped is not checked before going on.
            if (this.backgroundWorkerPLC.IsBusy)
            {
                this.backgroundWorkerPLC.CancelAsync();
                Thread.Sleep(50);
            }

            // Set to 3 on every press, before any validation.
            this.timeIntervalOld = 3;

            // Only this button stays highlighted, marking the timed function as the active mode.
            this.buttonPressureTimeSet.BackColor = System.Drawing.Color.LightGreen;
            this.buttonPressureSet.BackColor = System.Drawing.Color.Transparent;
            this.buttonStartPLC1.BackColor = System.Drawing.Color.Transparent;

            // The DateTime constructor throws for hours outside 0-23 or minutes outside 0-59, and
            // Convert throws on text that is not a number; neither is caught. The date part is
            // dropped by the HH:mm format.
            DateTime pressureTime = new DateTime(2017, 7, 7, Convert.ToInt16(this.comboBoxPressureH1.Text), Convert.ToInt16(this.comboBoxPressureM1.Text), 0);
            string pressureTimeText = pressureTime.ToString("HH:mm", System.Globalization.CultureInfo.InvariantCulture);
            // Putting '0' in place of the colon turns HH:mm into HH0mm, which equals hours * 1000
            // + minutes. For example, 07:05 becomes 7005 and 23:59 becomes 23059, which fits Int16
            // and keeps times of day in order.
            this.pressureTimeInt1 = Convert.ToInt16(pressureTimeText.Replace(':', '0'));

            pressureTime = new DateTime(2017, 7, 7, Convert.ToInt16(this.comboBoxPressureH2.Text), Convert.ToInt16(this.comboBoxPressureM2.Text), 0);
            pressureTimeText = pressureTime.ToString("HH:mm", System.Globalization.CultureInfo.InvariantCulture);
            this.pressureTimeInt2 = Convert.ToInt16(pressureTimeText.Replace(':', '0'));

            // Both entries go through the same division and per-range formula as
            // buttonPressureSet_Click, giving 100 + 400 * p / range. The fields are stored even if
            // the range check then rejects the input.
            double pressureSet1 = Convert.ToDouble(this.numericUpDownPressure1.Value) / 1.01325;
            double pressureSet2 = Convert.ToDouble(this.numericUpDownPressure2.Value) / 1.01325;
            decimal sensorRangeMaximum = 0;

            if (this.comboBoxSensorRange.Text == "0 - 6 бар")
            {
                this.pressureSetPercent1 = Convert.ToUInt16(10 * (10 + 6.666666666666667 * pressureSet1));
                this.pressureSetPercent2 = Convert.ToUInt16(10 * (10 + 6.666666666666667 * pressureSet2));
                sensorRangeMaximum = 6;
            }
            else if (this.comboBoxSensorRange.Text == "0 - 10 бар")
            {
                this.pressureSetPercent1 = Convert.ToUInt16(10 * (10 + 4 * pressureSet1));
                this.pressureSetPercent2 = Convert.ToUInt16(10 * (10 + 4 * pressureSet2));
                sensorRangeMaximum = 10;
            }
            else if (this.comboBoxSensorRange.Text == "0 - 16 бар")
            {
                this.pressureSetPercent1 = Convert.ToUInt16(10 * (10 + 2.5 * pressureSet1));
                this.pressureSetPercent2 = Convert.ToUInt16(10 * (10 + 2.5 * pressureSet2));
                sensorRangeMaximum = 16;
            }
            else if (this.comboBoxSensorRange.Text == "0 - 25 бар")
            {
                this.pressureSetPercent1 = Convert.ToUInt16(10 * (10 + 1.6 * pressureSet1));
                this.pressureSetPercent2 = Convert.ToUInt16(10 * (10 + 1.6 * pressureSet2));
                sensorRangeMaximum = 25;
            }

            // Either entry above the maximum rejects both. With an unmatched range text the
            // maximum is 0, so only two zero entries pass, and they carry the earlier reference
            // values.
            if ((this.numericUpDownPressure1.Value > sensorRangeMaximum) || (this.numericUpDownPressure2.Value > sensorRangeMaximum))
            {
                MessageBox.Show("Задание давления не может быть больше верхней границы диапазона датчика", "Ошибка!");
            }
            else
            {
                try
                {
                    // If the timed function is already running, nothing restarts and no message
                    // appears, though the new times and references are already stored in the
                    // fields.
                    if (!this.backgroundWorkerPressureTime.IsBusy)
                    {
                        this.backgroundWorkerPressureTime.RunWorkerAsync();
                    }
                }
                catch
                {
                    MessageBox.Show("Произошел сбой, ведомое устройство не подключено или функция ПИД по времени уже запущена", "Внимание!");
                }
            }
            Thread.Sleep(1);
        }

        /// <summary>
        /// Like numericUpDownPressureSet_ValueChanged but without the 0.1 step: each change appends
        /// two more acceleration entries.
        /// </summary>
        private void numericUpDownPressure1_ValueChanged(object sender, EventArgs e)     //Установка "быстрой прокрутки" для значения давления 1
        {

            this.numericUpDownPressure1.Accelerations.Add(new NumericUpDownAcceleration(2, 1));

            this.numericUpDownPressure1.Accelerations.Add(new NumericUpDownAcceleration(4, 2));
        }

        /// <summary>
        /// Same as the first pressure box, for the second setpoint.
        /// </summary>
        private void numericUpDownPressure2_ValueChanged(object sender, EventArgs e)     //Установка "быстрой прокрутки" для значения давления 2
        {
            this.numericUpDownPressure2.Accelerations.Add(new NumericUpDownAcceleration(2, 1));

            this.numericUpDownPressure2.Accelerations.Add(new NumericUpDownAcceleration(4, 2));
        }
    }
}
