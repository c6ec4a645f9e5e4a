/*
 * Drives a frequency converter over Modbus RTU from a Windows Forms window: connecting, start,
 * stop and reverse commands, preset speeds, reading one parameter, and saving or loading the
 * window's settings. buttonConnect_Click opens the serial port and fills the shared fields Master,
 * slaveID, delay and model, which the later Modbus handlers read, so those handlers depend on a
 * connect having run first. The model code read at connect picks per-model registers: the
 * frequency-source register is 0x0003 for codes 257, 1, 3 and 4 and 0x0007 for 514, and
 * buttonRead_Click picks its parameter table from the same codes. Start, stop and reverse write
 * command codes to register 0x1000 and keep the reverse field and labelReverse in step with what
 * they wrote. Each Modbus request here is followed by Thread.Sleep(delay) on the UI thread, which
 * paces requests to the baud rate. The save and load handlers share one 40-line file layout in
 * which only the position of a line identifies its value.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using Modbus.Device;
using System.Threading;
using System.IO;

namespace ESModbus
{
    public partial class Form_ES_Modbus : Form
    {
        #region Загрузка формы и выход из программы
        /// <summary>
        /// Reuses the load-menu handler; the File.Exists check keeps a first start without a
        /// settings file from showing the not-found message.
        /// </summary>
        private void Form_ES_Modbus_Load(object sender, EventArgs e)
        {
            // Saved settings come back at start, as the help text promises.
            if (File.Exists(fileName))
            {
                загрузитьНастройкиToolStripMenuItem_Click(sender, e);
            }
        }

        private void numericUpDownF_ValueChanged(object sender, EventArgs e)
        {
            // Each change sets a step of 0.01 and adds speed-ups for a held arrow:
            // NumericUpDownAcceleration(seconds, increment) makes the step 1 after 2 seconds, 2
            // after 4 and 5 after 6, so holding the arrow moves in hundredths at first and then in
            // whole units.
            numericUpDownF.Increment = (decimal)0.01;
            numericUpDownF.Accelerations.Add(new NumericUpDownAcceleration(2, 1));
            numericUpDownF.Accelerations.Add(new NumericUpDownAcceleration(4, 2));
            numericUpDownF.Accelerations.Add(new NumericUpDownAcceleration(6, 5));
        }

        private void ToolStripMenuItemExit_Click(object sender, EventArgs e)
        {
            // Each of the two writes sits in its own try, so a failed return to panel control
            // still lets the frequency source be restored before the program ends.
            try
            {
                // Register 0x0001 gets 0 here, while buttonConnect_Click writes 2 to it; the
                // message below calls 0 control from the panel.
                Master.WriteSingleRegister(slaveID, 0x0001, 0x0000);
                Thread.Sleep(delay);
            }
            catch
            {
                MessageBox.Show("Перевести преобразователь в режим управления с пульта не удалось. При необходимости выполните соответствующую настройку вручную.", "Ошибка!");
            }
            try
            {
                // The frequency-source register gets 0 here, the value that buttonConnect_Click
                // and buttonStop_Click replace with 6 or 7; a model code outside these five skips
                // the write without a message.
                if (model == 257)
                {
                    Master.WriteSingleRegister(slaveID, 0x0003, 0x0000);
                    Thread.Sleep(delay);
                }
                else if (model == 1)
                {
                    Master.WriteSingleRegister(slaveID, 0x0003, 0x0000);
                    Thread.Sleep(delay);
                }                
                else if (model == 3 || model == 4)
                {
                    Master.WriteSingleRegister(slaveID, 0x0003, 0x0000);
                    Thread.Sleep(delay);
                }
                else if (model == 514)
                {
                    Master.WriteSingleRegister(slaveID, 0x0007, 0x0000);
                    Thread.Sleep(delay);
                }
            }
            catch
            {
                MessageBox.Show("Перевести преобразователь в режим задания частоты с пульта не удалось. При необходимости выполните соответствующую настройку вручную.", "Ошибка!");
            }
            // Environment.Exit(0) ends the whole process after Close, including any background
            // work still running.
            this.Close();
            System.Environment.Exit(0);
        }
        #endregion

        /// <summary>
        /// Only shows a fixed message box; it touches neither the port nor the device.
        /// </summary>
        private void ToolStripMenuItemAbout_Click(object sender, EventArgs e)
        {
             MessageBox.Show("Программа для управления\nпреобразователями частоты\nсерий ES022, ES024, ES025 и ES026\nпо протоколу Modbus.\n\nВерсия 2.07.0000\n\nТребуется ПЛК на тысячу шагов, \nв том числе с привязкой к реальному времени, \nежеминутное изменение задания ПИД и т.п.? \nОбращайтесь, сделаем!\n\nООО 'Пример'\nТел./Факс +7 (000) 000-00-00\nemail: info@vendor.example\nwww.vendor.example", "О программе");
        }

        #region Вкладка Пульт управления
        private void tabPagePult_Click(object sender, EventArgs e)
        {

        }

#region Обработчики кнопок

        /// <summary>
        /// Swaps the direction of a running drive on register 0x1000: code 1 (forward run) and 2
        /// (backward run) swap with each other, as do 3 (step forward) and 4 (step backward). Codes
        /// 0, 5, 6 and 8 leave the register, reverse and the label unchanged. A write happens only
        /// when the reverse field agrees with the code read: for example reverse 1 with code 1
        /// writes 2, after which reverse becomes 2 and labelReverse shows РЕВЕРС on yellow.
        /// </summary>
        private void buttonRev_Click(object sender, EventArgs e)
        {
            // Clears the highlight of the pressure-set button, as Start and Stop also do before
            // they touch the drive.
            buttonPressureSet.BackColor = Color.Transparent;
            try
            {
                // The swap is chosen from the command code the drive reports, read fresh on every
                // click.
                var runRegister = Master.ReadHoldingRegisters(slaveID, 0x1000, 1);
                Thread.Sleep(delay);

                if (runRegister[0] != 0x0000 && runRegister[0] != 0x0005 && runRegister[0] != 0x0006 && runRegister[0] != 0x0008)
                {
                    if (reverse == 0x0001 && runRegister[0] == 0x0001)
                    {
                        Master.WriteSingleRegister(slaveID, 0x1000, 0x0002);
                        Thread.Sleep(delay);

                    }
                    else if (reverse == 0x0002 && runRegister[0] == 0x0002)
                    {
                        Master.WriteSingleRegister(slaveID, 0x1000, 0x0001);
                        Thread.Sleep(delay);
                    }
                    else if (reverse == 0x0001 && runRegister[0] == 0x0003)
                    {
                        // Step codes swap the same way, for example reverse 1 with code 3 writes
                        // 4, and reverse 2 with code 4 writes 3.
                        Master.WriteSingleRegister(slaveID, 0x1000, 0x0004);
                        Thread.Sleep(delay);
                    }
                    else if (reverse == 0x0002 && runRegister[0] == 0x0004)
                    {
                        Master.WriteSingleRegister(slaveID, 0x1000, 0x0003);
                        Thread.Sleep(delay);
                    }
                    if (reverse == 0x0002)
                    {
                        this.labelReverse.Text = "";
                        this.labelReverse.BackColor = Color.White;
                        reverse = 0x0001;
                    }
                    else if (reverse == 0x0001)
                    {
                        this.labelReverse.Text = "РЕВЕРС";
                        this.labelReverse.BackColor = Color.Yellow;
                        reverse = 0x0002;
                    }
                }

            }
            catch
            {
                // A failed read or write ends the handler here; if it failed before the toggle,
                // reverse and the label keep their earlier state.
                System.Windows.Forms.MessageBox.Show("Произошел сбой или ведомое устройство не подключено", "Ошибка!");
            }
        }

        /// <summary>
        /// Starts the drive in the direction or step mode chosen in domainUpDownStart, writing
        /// codes 1 to 4 to register 0x1000 and recording the direction in reverse (1 forward, 2
        /// backward) for buttonRev_Click. Normal forward or backward run is refused while the drive
        /// reports step code 3 or 4, so leaving step mode takes a stop first; the step modes
        /// themselves are written without that check.
        /// </summary>
        private void buttonStart_Click(object sender, EventArgs e)
        {
            buttonPressureSet.BackColor = Color.Transparent;
            try
            {
                // Steparr is a field, so the last code read here stays available after the handler
                // returns.
                Steparr = Master.ReadHoldingRegisters(slaveID, 0x1000, 1);
                Thread.Sleep(delay);
                // Convert.ToInt16 throws OverflowException for register values above 32767, which
                // the catch below reports as a device failure.
                int step = Convert.ToInt16(Steparr[0]);
                // The comparisons use the exact item texts; a text matching none of the four
                // writes nothing, and the label is then redrawn from the earlier reverse value.
                if (domainUpDownStart.Text == "Вращение ВПЕРЕД")
                {
                    if (step != 0x0003 && step != 0x0004)
                    {
                        Master.WriteSingleRegister(slaveID, 0x1000, 0x0001);
                        Thread.Sleep(delay);
                        reverse = 0x0001;
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Выход из режима ШАГ только через останов", "Ошибка!");
                    }

                }
                else if (domainUpDownStart.Text == "Вращение НАЗАД")
                {
                    if (step != 0x0003 && step != 0x0004)
                    {
                        Master.WriteSingleRegister(slaveID, 0x1000, 0x0002);
                        Thread.Sleep(delay);
                        reverse = 0x0002;
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Выход из режима ШАГ только через останов", "Ошибка!");
                    }
                }
                else if (domainUpDownStart.Text == "ШАГ вперед")
                {
                    Master.WriteSingleRegister(slaveID, 0x1000, 0x0003);
                    Thread.Sleep(delay);
                    // 0x001 and 0x0001 are the same value, so step forward counts as forward for
                    // the label and for buttonRev_Click.
                    reverse = 0x001;
                }
                else if (domainUpDownStart.Text == "ШАГ назад")
                {
                    Master.WriteSingleRegister(slaveID, 0x1000, 0x0004);
                    Thread.Sleep(delay);
                    reverse = 0x002;
                }
                if (reverse == 0x0001)
                {
                    this.labelReverse.Text = "";
                    this.labelReverse.BackColor = Color.White;
                }
                else if (reverse == 0x0002)
                {
                    this.labelReverse.Text = "РЕВЕРС";
                    this.labelReverse.BackColor = Color.Yellow;
                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Произошел сбой или ведомое устройство не подключено", "Ошибка!");
            }
        }

    /// <summary>
    /// Stops the drive: cancels both background workers, resets the highlights, turns the
    /// indication timer on, puts the frequency source back on the interface and writes the stop
    /// code chosen in domainUpDownStop. The two Modbus parts have separate try blocks, so a failed
    /// source write still lets the stop command go out.
    /// </summary>
    private void buttonStop_Click(object sender, EventArgs e)
        {
            if (backgroundWorkerPLC.IsBusy)
            {
                // CancelAsync only sets CancellationPending; the worker has to notice it itself,
                // hence the short sleep before the next step.
                backgroundWorkerPLC.CancelAsync();
                Thread.Sleep(50); //пауза на отработку прерывания
            }
            // The ten numericUpDownF boxes and three buttons get their idle colors before any
            // device access, so the form looks stopped even if the writes below fail.
            numericUpDownF1.BackColor = Color.White;
            numericUpDownF2.BackColor = Color.White;
            numericUpDownF3.BackColor = Color.White;
            numericUpDownF4.BackColor = Color.White;
            numericUpDownF5.BackColor = Color.White;
            numericUpDownF6.BackColor = Color.White;
            numericUpDownF7.BackColor = Color.White;
            numericUpDownF8.BackColor = Color.White;
            numericUpDownF9.BackColor = Color.White;
            numericUpDownF10.BackColor = Color.White;
            buttonStartPLC1.BackColor = Color.Transparent;
            buttonPressureTimeSet.BackColor = Color.Transparent;
            buttonPressureSet.BackColor = Color.Transparent;

            if (backgroundWorkerPressureTime.IsBusy)
            {
                backgroundWorkerPressureTime.CancelAsync();
                Thread.Sleep(100);
            }
            // The indication timer is switched on whether or not the device answers below.
            timerIndication.Enabled = true;

            try
            {
                // Same model-to-register choice as buttonConnect_Click: code 257 gets 6 in 0x0003,
                // code 514 gets 7 in 0x0007, codes 1, 3 and 4 get 7 in 0x0003; any other code
                // writes nothing.
                if (model == 257)
                {
                    Master.WriteSingleRegister(slaveID, 0x0003, 0x0006);
                    Thread.Sleep(delay);
                }
                else if (model == 514)
                {
                    Master.WriteSingleRegister(slaveID, 0x0007, 0x0007);
                    Thread.Sleep(delay);
                }
                else if (model == 1 || model == 3 || model == 4)
                {
                    Master.WriteSingleRegister(slaveID, 0x0003, 0x0007);
                    Thread.Sleep(delay);
                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Перевести преобразователь в режим задания частоты через интерфейс не удалось", "Ошибка!");
            }

            try
            {
                // 'Плавный останов' writes 5, 'Останов выбегом' writes 6, and any other text falls
                // through to 7.
                if (domainUpDownStop.Text == "Плавный останов")
                {
                    Master.WriteSingleRegister(slaveID, 0x1000, 0x0005);
                    Thread.Sleep(delay);
                }
                else if (domainUpDownStop.Text == "Останов выбегом")
                {
                    Master.WriteSingleRegister(slaveID, 0x1000, 0x0006);
                    Thread.Sleep(delay);
                }
                else
                {
                    Master.WriteSingleRegister(slaveID, 0x1000, 0x0007);
                    Thread.Sleep(delay);
                }
                // After a successful stop, reverse returns to 1 (forward), matching the cleared
                // label.
                this.labelReverse.Text = "";
                this.labelReverse.BackColor = Color.White;
                reverse = 0x0001;
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Произошел сбой или ведомое устройство не подключено", "Ошибка!");
            }
        }

        private void buttonEnter_Click(object sender, EventArgs e)
        {
            // Passes the value of the main frequency box to SetF unchanged.
            SetF(numericUpDownF.Value);
        }

#endregion

#endregion

#region Вкладка Подключение

        private void comboBoxPort_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void numericUpDownDeviceNumber_ValueChanged(object sender, EventArgs e)
        {

        }

        private void domainUpDownBaudRate_SelectedItemChanged(object sender, EventArgs e)
        {

        }

        private void numericUpDownDataBit_ValueChanged(object sender, EventArgs e)
        {

        }

        private void domainUpDownParity_SelectedItemChanged(object sender, EventArgs e)
        {

        }

        private void numericUpDownStopBit_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the chosen serial port, creates the RTU master on it and identifies the converter
        /// by its model code, then switches the converter to interface control and starts the
        /// indication timer. A port that fails to open ends the handler before serialPort and
        /// Master are replaced, though the earlier port is already closed by then. A failed model
        /// read ends it after Master, slaveID and delay have been replaced, and an unsupported
        /// model ends the whole program.
        /// </summary>
        public void buttonConnect_Click(object sender, EventArgs e)
        {
            FormPortName = comboBoxPort.Text;
            FormSlaveID = Convert.ToByte(numericUpDownDeviceNumber.Value);
            // Convert.ToInt32 parses the baud-rate item text, for example "9600" becomes 9600; the
            // same number later sets delay.
            FormBaudRate = Convert.ToInt32(domainUpDownBaudRate.Text);
            FormDataBits = Convert.ToByte(numericUpDownDataBit.Value);
            // A parity text that matches none of the three items leaves iParity at the value it
            // held before.
            if (domainUpDownParity.Text == "Без проверки")
            {
                iParity = Parity.None;
            }
            else if (domainUpDownParity.Text == "На четность")
            {
                iParity = Parity.Even;
            }
            else if (domainUpDownParity.Text == "На нечетность")
            {
                iParity = Parity.Odd;
            }
            byte stopBitCount = Convert.ToByte(numericUpDownStopBit.Value);
            // Only a value of exactly 1 gives one stop bit; every other value gives two.
            if (stopBitCount == 0x01)
            {
                iStopBits = StopBits.One;
            }
            else
            {
                iStopBits = StopBits.Two;
            }
            // PortName is set later, inside the try, because an invalid name throws
            // ArgumentException there and is then reported like a failed open.
            SerialPort port = new SerialPort
            {
                BaudRate = FormBaudRate,
                DataBits = FormDataBits,
                Parity = iParity,
                StopBits = iStopBits
            };
            // The port of an earlier connect is closed first, so that the same port can be opened again.
            if (serialPort != null)
            {
                serialPort.Close();
            }
            // A port that is not given, missing or busy ends the handler after its message, so another
            // port can be tried.
            try
            {
                port.PortName = FormPortName;
                port.Open();
            }
            catch (Exception ex) when (ex is System.IO.IOException || ex is UnauthorizedAccessException || ex is ArgumentException)
            {
                MessageBox.Show("Не удалось подключиться к порту");
                return;
            }
            // Kept so that the next connect can close this port before opening one again.
            serialPort = port;
            // The new RTU master replaces the old one for every later handler in the form.
            Master = ModbusSerialMaster.CreateRtu(port);
            slaveID = FormSlaveID;
            // delay is 28 bit times in whole milliseconds, since one bit lasts 1000/baud ms: 9600
            // gives 28000/9600 = 2.92, rounded up to 3 ms; 19200 gives 1.46, rounded up to 2;
            // 115200 gives 0.24, rounded up to 1.
            delay = Convert.ToInt16(Math.Ceiling(28000d / FormBaudRate));
            // Register 0x3026 holds the model code that picks the register layout and parameter
            // table used everywhere else.
            // No answer ends the handler after its message, so the device number can be corrected.
            try
            {
                modelarr = Master.ReadHoldingRegisters(slaveID, 0x3026, 1);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Произошел сбой или ведомое устройство не подключено", "Ошибка!");
                return;
            }
            Thread.Sleep(delay);
            // Only the first register is read; a code of 0 leaves the connected label unchanged
            // and then ends the program through the unsupported-model branch.
            model = modelarr[0x0000];
            if (model != 0x0000)
            {
                labelConnected.Text = "ПОДКЛЮЧЕН";
                labelConnected.BackColor = Color.Green;
            }
            // FReg is 8192 (0x2000) for every supported model, while FMaxReg is 4, 7, 7 or 3;
            // codes 257, 1, 3 or 4, and 514 are shown as ES022, ES024, ES026 and ES025.
            if (model == 257)
            {
                FMaxReg = 4;
                FReg = 8192;
                labelModel.Text = "ES022";
            }
            else if (model == 1)
            {
                FMaxReg = 7;
                FReg = 8192;
                labelModel.Text = "ES024";
            }
            else if (model == 3 || model == 4)
            {
                FMaxReg = 7;
                FReg = 8192;
                labelModel.Text = "ES026";
            }
            else if (model == 514)
            {
                FMaxReg = 3;
                FReg = 8192;
                labelModel.Text = "ES025";
            }
            else
            {
                // Close followed by Environment.Exit stops the process at once, so nothing after
                // this branch runs for an unknown code.
                MessageBox.Show("Устройство не поддерживается", "Ошибка!");
                this.Close();
                System.Environment.Exit(0);
            }
            // Register 0x0001 is set to 2 here and back to 0 by the exit handler.
            Master.WriteSingleRegister(slaveID, 0x0001, 0x0002);
            Thread.Sleep(delay);
            try
            {
                if (model == 257)
                {
                    Master.WriteSingleRegister(slaveID, 0x0003, 0x0006);
                    Thread.Sleep(delay);
                }
                else if (model == 514)
                {
                    Master.WriteSingleRegister(slaveID, 0x0007, 0x0007);
                    Thread.Sleep(delay);
                }
                else if (model == 1 || model == 3 || model == 4)
                {
                    Master.WriteSingleRegister(slaveID, 0x0003, 0x0007);
                    Thread.Sleep(delay);
                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Перевести преобразователь в режим задания частоты через интерфейс не удалось", "Ошибка!");
            }
            // Reached only after a successful model read of a supported model, so the timer starts
            // once Master, slaveID and model are all set.
            timerIndication.Enabled = true;
        }

private void справкаToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        #endregion

        #region Вкладка Скоростные режимы

        /// <summary>
        /// CheckedChanged fires for both the button losing its check and the one gaining it, so
        /// SetPresetF is called twice per switch.
        /// </summary>
        private void radioButtonFreq1_CheckedChanged(object sender, EventArgs e)
        {
            SetPresetF(numericUpDownFreqSet1.Value);
        }

        private void radioButtonFreq2_CheckedChanged(object sender, EventArgs e)
        {
            // Like the first handler, this one sends its preset without looking at Checked, so the
            // button being unchecked also sends its own value.
            SetPresetF(numericUpDownFreqSet2.Value);
        }

        private void radioButtonFreq3_CheckedChanged(object sender, EventArgs e)
        {
            SetPresetF(numericUpDownFreqSet3.Value);
        }

        private void radioButtonFreq4_CheckedChanged(object sender, EventArgs e)
        {
            SetPresetF(numericUpDownFreqSet4.Value);
        }

        private void radioButtonFreq5_CheckedChanged(object sender, EventArgs e)
        {
            SetPresetF(numericUpDownFreqSet5.Value);
        }

        private void radioButtonFreq6_CheckedChanged(object sender, EventArgs e)
        {
            SetPresetF(numericUpDownFreqSet6.Value);
        }

        private void numericUpDownFreqSet1_ValueChanged(object sender, EventArgs e)
        {
            // Same stepping as numericUpDownF: 0.01 per click, then 1, 2 and 5 once the arrow has
            // been held 2, 4 and 6 seconds.
            numericUpDownFreqSet1.Increment = (decimal)0.01;
            numericUpDownFreqSet1.Accelerations.Add(new NumericUpDownAcceleration(2, 1));
            numericUpDownFreqSet1.Accelerations.Add(new NumericUpDownAcceleration(4, 2));
            numericUpDownFreqSet1.Accelerations.Add(new NumericUpDownAcceleration(6, 5));
        }

        private void numericUpDownFreqSet2_ValueChanged(object sender, EventArgs e)
        {
            numericUpDownFreqSet2.Increment = (decimal)0.01;
            numericUpDownFreqSet2.Accelerations.Add(new NumericUpDownAcceleration(2, 1));
            numericUpDownFreqSet2.Accelerations.Add(new NumericUpDownAcceleration(4, 2));
            numericUpDownFreqSet2.Accelerations.Add(new NumericUpDownAcceleration(6, 5));
        }

        private void numericUpDownFreqSet3_ValueChanged(object sender, EventArgs e)
        {
            numericUpDownFreqSet3.Increment = (decimal)0.01;
            numericUpDownFreqSet3.Accelerations.Add(new NumericUpDownAcceleration(2, 1));
            numericUpDownFreqSet3.Accelerations.Add(new NumericUpDownAcceleration(4, 2));
            numericUpDownFreqSet3.Accelerations.Add(new NumericUpDownAcceleration(6, 5));
        }

        private void numericUpDownFreqSet4_ValueChanged(object sender, EventArgs e)
        {
            numericUpDownFreqSet4.Increment = (decimal)0.01;
            numericUpDownFreqSet4.Accelerations.Add(new NumericUpDownAcceleration(2, 1));
            numericUpDownFreqSet4.Accelerations.Add(new NumericUpDownAcceleration(4, 2));
            numericUpDownFreqSet4.Accelerations.Add(new NumericUpDownAcceleration(6, 5));
        }

        private void numericUpDownFreqSet5_ValueChanged(object sender, EventArgs e)
        {
            numericUpDownFreqSet5.Increment = (decimal)0.01;
            numericUpDownFreqSet5.Accelerations.Add(new NumericUpDownAcceleration(2, 1));
            numericUpDownFreqSet5.Accelerations.Add(new NumericUpDownAcceleration(4, 2));
            numericUpDownFreqSet5.Accelerations.Add(new NumericUpDownAcceleration(6, 5));
        }

        private void numericUpDownFreqSet6_ValueChanged(object sender, EventArgs e)
        {
            numericUpDownFreqSet6.Increment = (decimal)0.01;
            numericUpDownFreqSet6.Accelerations.Add(new NumericUpDownAcceleration(2, 1));
            numericUpDownFreqSet6.Accelerations.Add(new NumericUpDownAcceleration(4, 2));
            numericUpDownFreqSet6.Accelerations.Add(new NumericUpDownAcceleration(6, 5));
        }

        #endregion

        #region Вкладка Выбор параметров

        /// <summary>
        /// Writes 40 lines, one control value each, in the order the load handler reads them by
        /// index, so a new value has to be added at the same position in both handlers. Decimals
        /// are written with the current culture's separator, which Convert.ToDecimal in the load
        /// handler also expects.
        /// </summary>
        private void сохранитьНастройкиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both branches write the same 40 lines with FileMode.Create; the check only decides
            // which branch runs.
            if (!System.IO.File.Exists(fileName)) //если файл не существует, создаем
            {
                using (StreamWriter sw = new StreamWriter(new FileStream(fileName, FileMode.Create, FileAccess.Write)))
                {
                    // Position 0 is the port name, 1 the device number, 2 the baud text, 3 data
                    // bits, 4 the parity text, 5 stop bits, 6 to 11 the six preset frequencies, 12
                    // the sensor range and 13 the pressure set point.
                    sw.WriteLine(comboBoxPort.Text);
                    sw.WriteLine(numericUpDownDeviceNumber.Value);
                    sw.WriteLine(domainUpDownBaudRate.Text);
                    sw.WriteLine(numericUpDownDataBit.Value);
                    sw.WriteLine(domainUpDownParity.Text);
                    sw.WriteLine(numericUpDownStopBit.Value);
                    sw.WriteLine(numericUpDownFreqSet1.Value);
                    sw.WriteLine(numericUpDownFreqSet2.Value);
                    sw.WriteLine(numericUpDownFreqSet3.Value);
                    sw.WriteLine(numericUpDownFreqSet4.Value);
                    sw.WriteLine(numericUpDownFreqSet5.Value);
                    sw.WriteLine(numericUpDownFreqSet6.Value);
                    sw.WriteLine(comboBoxSensorRange.Text);
                    sw.WriteLine(numericUpDownPressureSet.Value);
                    // Positions 14 to 33 alternate the F and T boxes 1 to 10, 34 to 37 hold
                    // comboBoxPressureH1, M1, H2 and M2, and 38 and 39 the two pressure boxes.
                    sw.WriteLine(numericUpDownF1.Value);
                    sw.WriteLine(numericUpDownT1.Value);
                    sw.WriteLine(numericUpDownF2.Value);
                    sw.WriteLine(numericUpDownT2.Value);
                    sw.WriteLine(numericUpDownF3.Value);
                    sw.WriteLine(numericUpDownT3.Value);
                    sw.WriteLine(numericUpDownF4.Value);
                    sw.WriteLine(numericUpDownT4.Value);
                    sw.WriteLine(numericUpDownF5.Value);
                    sw.WriteLine(numericUpDownT5.Value);
                    sw.WriteLine(numericUpDownF6.Value);
                    sw.WriteLine(numericUpDownT6.Value);
                    sw.WriteLine(numericUpDownF7.Value);
                    sw.WriteLine(numericUpDownT7.Value);
                    sw.WriteLine(numericUpDownF8.Value);
                    sw.WriteLine(numericUpDownT8.Value);
                    sw.WriteLine(numericUpDownF9.Value);
                    sw.WriteLine(numericUpDownT9.Value);
                    sw.WriteLine(numericUpDownF10.Value);
                    sw.WriteLine(numericUpDownT10.Value);
                    sw.WriteLine(comboBoxPressureH1.Text);
                    sw.WriteLine(comboBoxPressureM1.Text);
                    sw.WriteLine(comboBoxPressureH2.Text);
                    sw.WriteLine(comboBoxPressureM2.Text);
                    sw.WriteLine(numericUpDownPressure1.Value);
                    sw.WriteLine(numericUpDownPressure2.Value);
                    sw.Close();
                }
            }
            else //иначе перезаписываем
            {
                // FileMode.Create empties the file first, so no bytes of a longer old text stay.
                using (StreamWriter sw = new StreamWriter(new FileStream(fileName, FileMode.Create, FileAccess.Write)))
                {
                    sw.WriteLine(comboBoxPort.Text);
                    sw.WriteLine(numericUpDownDeviceNumber.Value);
                    sw.WriteLine(domainUpDownBaudRate.Text);
                    sw.WriteLine(numericUpDownDataBit.Value);
                    sw.WriteLine(domainUpDownParity.Text);
                    sw.WriteLine(numericUpDownStopBit.Value);
                    sw.WriteLine(numericUpDownFreqSet1.Value);
                    sw.WriteLine(numericUpDownFreqSet2.Value);
                    sw.WriteLine(numericUpDownFreqSet3.Value);
                    sw.WriteLine(numericUpDownFreqSet4.Value);
                    sw.WriteLine(numericUpDownFreqSet5.Value);
                    sw.WriteLine(numericUpDownFreqSet6.Value);
                    sw.WriteLine(comboBoxSensorRange.Text);
                    sw.WriteLine(numericUpDownPressureSet.Value);
                    sw.WriteLine(numericUpDownF1.Value);
                    sw.WriteLine(numericUpDownT1.Value);
                    sw.WriteLine(numericUpDownF2.Value);
                    sw.WriteLine(numericUpDownT2.Value);
                    sw.WriteLine(numericUpDownF3.Value);
                    sw.WriteLine(numericUpDownT3.Value);
                    sw.WriteLine(numericUpDownF4.Value);
                    sw.WriteLine(numericUpDownT4.Value);
                    sw.WriteLine(numericUpDownF5.Value);
                    sw.WriteLine(numericUpDownT5.Value);
                    sw.WriteLine(numericUpDownF6.Value);
                    sw.WriteLine(numericUpDownT6.Value);
                    sw.WriteLine(numericUpDownF7.Value);
                    sw.WriteLine(numericUpDownT7.Value);
                    sw.WriteLine(numericUpDownF8.Value);
                    sw.WriteLine(numericUpDownT8.Value);
                    sw.WriteLine(numericUpDownF9.Value);
                    sw.WriteLine(numericUpDownT9.Value);
                    sw.WriteLine(numericUpDownF10.Value);
                    sw.WriteLine(numericUpDownT10.Value);
                    sw.WriteLine(comboBoxPressureH1.Text);
                    sw.WriteLine(comboBoxPressureM1.Text);
                    sw.WriteLine(comboBoxPressureH2.Text);
                    sw.WriteLine(comboBoxPressureM2.Text);
                    sw.WriteLine(numericUpDownPressure1.Value);
                    sw.WriteLine(numericUpDownPressure2.Value);
                    sw.Close();
                }
            }
        }

        /// <summary>
        /// Reads the 40-line settings file back into the controls by position. The StreamReader
        /// only opens the file, which makes a missing file throw FileNotFoundException; the values
        /// themselves come from File.ReadAllLines, whose read-only access is compatible with the
        /// open stream.
        /// </summary>
        private void загрузитьНастройкиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                using (StreamReader sr = new StreamReader(new FileStream(fileName, FileMode.Open, FileAccess.Read)))
                {
                    // A file with fewer than 40 lines throws IndexOutOfRangeException, and bad
                    // numbers throw FormatException; both are reported as a damaged file.
                    string[] allLines = File.ReadAllLines(fileName);
                    comboBoxPort.Text = allLines[0];
                    // Device number and data bits were saved as whole decimals, so Convert.ToInt16
                    // reads them back; a fractional text throws FormatException.
                    numericUpDownDeviceNumber.Value = Convert.ToInt16(allLines[1]);
                    domainUpDownBaudRate.Text = allLines[2];
                    numericUpDownDataBit.Value = Convert.ToInt16(allLines[3]);
                    domainUpDownParity.Text = allLines[4];
                    numericUpDownStopBit.Value = Convert.ToByte(allLines[5]);
                    // A changed Value fires the box's ValueChanged handler, so loading also sets
                    // the increment and speed-ups of the frequency boxes.
                    numericUpDownFreqSet1.Value = Convert.ToDecimal(allLines[6]);
                    numericUpDownFreqSet2.Value = Convert.ToDecimal(allLines[7]);
                    numericUpDownFreqSet3.Value = Convert.ToDecimal(allLines[8]);
                    numericUpDownFreqSet4.Value = Convert.ToDecimal(allLines[9]);
                    numericUpDownFreqSet5.Value = Convert.ToDecimal(allLines[10]);
                    numericUpDownFreqSet6.Value = Convert.ToDecimal(allLines[11]);
                    comboBoxSensorRange.Text = allLines[12];
                    numericUpDownPressureSet.Value = Convert.ToDecimal(allLines[13]);
                    numericUpDownF1.Value = Convert.ToDecimal(allLines[14]);
                    numericUpDownT1.Value = Convert.ToDecimal(allLines[15]);
                    numericUpDownF2.Value = Convert.ToDecimal(allLines[16]);
                    numericUpDownT2.Value = Convert.ToDecimal(allLines[17]);
                    numericUpDownF3.Value = Convert.ToDecimal(allLines[18]);
                    numericUpDownT3.Value = Convert.ToDecimal(allLines[19]);
                    numericUpDownF4.Value = Convert.ToDecimal(allLines[20]);
                    numericUpDownT4.Value = Convert.ToDecimal(allLines[21]);
                    numericUpDownF5.Value = Convert.ToDecimal(allLines[22]);
                    numericUpDownT5.Value = Convert.ToDecimal(allLines[23]);
                    numericUpDownF6.Value = Convert.ToDecimal(allLines[24]);
                    numericUpDownT6.Value = Convert.ToDecimal(allLines[25]);
                    numericUpDownF7.Value = Convert.ToDecimal(allLines[26]);
                    numericUpDownT7.Value = Convert.ToDecimal(allLines[27]);
                    numericUpDownF8.Value = Convert.ToDecimal(allLines[28]);
                    numericUpDownT8.Value = Convert.ToDecimal(allLines[29]);
                    numericUpDownF9.Value = Convert.ToDecimal(allLines[30]);
                    numericUpDownT9.Value = Convert.ToDecimal(allLines[31]);
                    numericUpDownF10.Value = Convert.ToDecimal(allLines[32]);
                    numericUpDownT10.Value = Convert.ToDecimal(allLines[33]);
                    comboBoxPressureH1.Text = allLines[34];
                    comboBoxPressureM1.Text = allLines[35];
                    comboBoxPressureH2.Text = allLines[36];
                    comboBoxPressureM2.Text = allLines[37];
                    numericUpDownPressure1.Value = Convert.ToDecimal(allLines[38]);
                    numericUpDownPressure2.Value = Convert.ToDecimal(allLines[39]);
                    sr.Close();
                }
            }
            catch (FileNotFoundException)
            {
                // Raised when the FileStream is opened, before any control has changed.
                MessageBox.Show("Файл настроек не обнаружен", "Ошибка!");
            }
            catch (Exception ex) when (ex is IndexOutOfRangeException || ex is FormatException)
            {
                // A short or damaged file may already have filled the controls before the failing
                // position, since the values are set one by one.
                MessageBox.Show("Файл настроек поврежден", "Ошибка!");
            }
        }


        #endregion


        private void tabPageParameters_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Looks up the parameter key made of two parts joined by a dot in the current model's
        /// table, shows its description columns and colors buttonWrite by column 7, then reads its
        /// register from the device. Columns used: 0 register number, 3 key, 4 name, 5 allowed
        /// values, 6 default, 7 a status text.
        /// </summary>
        private void buttonRead_Click(object sender, EventArgs e)
        {
            // An unknown model keeps the table it held before, or the empty one it starts with.
            if (model == 257)
            {
                parameterTable = parameterTableES022;
            }
            else if (model == 1)
            {
                parameterTable = parameterTableES024;
            }
            else if (model == 3 || model == 4)
            {
                parameterTable = parameterTableES026;
            }
            else if (model == 514)
            {
                parameterTable = parameterTableES025;
            }
            // For example the parts "2" and "05" give the key "2.05", which is compared exactly
            // with column 3.
            string parameterKey = comboBoxParameterSym1.Text + '.' + comboBoxParameterSym2.Text;
            // 500 marks "not found"; it is reset on every click so that an earlier hit does not
            // carry over.
            ParameterNumber = 500;
            // parameterTable.Length / 8 is the number of rows in a table with 8 columns.
            for (int i = 0; i <= parameterTable.Length / 8 - 1; i++)
            {
                if (parameterTable[i, 3] == parameterKey)
                {
                    // Column 0 is parsed as a decimal number, for example "4097" gives register
                    // 4097.
                    ParameterNumber = Convert.ToUInt16(parameterTable[i, 0]);
                    labelParameterName.Text = Convert.ToString(parameterTable[i, 4]);
                    textBoxParameterValues.Text = Convert.ToString(parameterTable[i, 5]);
                    labelParameterMainValue.Text = "По умолчанию " + Convert.ToString(parameterTable[i, 6]);

                    if (parameterTable[i, 7] == "Standby")
                    {
                        this.buttonWrite.BackColor = Color.Yellow;
                    }
                    else if (parameterTable[i, 7] == "Yes")
                    {
                        this.buttonWrite.BackColor = Color.Green;
                    }
                    else this.buttonWrite.BackColor = Color.Red;
                                        // break keeps the first matching row, so a duplicate key
                                        // further down is never shown.
                                        break;
                }
            }
            if (ParameterNumber != 500)
            {
                try
                {
                    var registers = Master.ReadHoldingRegisters(slaveID, ParameterNumber, 1);
                    Thread.Sleep(delay);
                    // The raw 16-bit register value is shown without scaling.
                    this.textBoxParameterValue.Text = Convert.ToString(registers[0]);
                }
                catch
                {
                    MessageBox.Show("Произошел сбой или ведомое устройство не подключено", "Ошибка!");
                }
            }
            else
            {
                // Resets the write button to its default look and clears every field an earlier
                // successful lookup filled.
                this.buttonWrite.UseVisualStyleBackColor = true;
                this.labelParameterName.Text = "";
                textBoxParameterValues.Text = "";
                this.labelParameterMainValue.Text = "";
                this.textBoxParameterValue.Text = "";
                MessageBox.Show("Такого параметра не существует либо он зарезервирован", "Ошибка!");
            }
        }
    }
}
