/*
 * Polls the drive over Modbus to refresh the status labels, and writes a new frequency preset with
 * its direction. The timer tick reads registers one request at a time with a delay pause after
 * each and stores the maximum frequency in frequencyMaximum. SetPresetF checks a preset against
 * that stored value. Both methods block the calling thread during the reads and pump messages with
 * Application.DoEvents.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using Modbus.Device;

namespace ESModbus
{
    public partial class Form_ES_Modbus : Form
    {
        /// <summary>
        /// Модель преобразователя 3,4,5
        /// </summary>
        public int model;
        /// <summary>
        /// Массив для максимальной частоты
        /// </summary>
        private ushort[] frequencyMax;
        /// <summary>
        /// Пауза
        /// </summary>
        public int delay;

        /// <summary>
        /// Чтение регистров для обновления информации о текущем состоянии преобразователя
        /// </summary>
        private void timerIndication_Tick(object sender, EventArgs e)
        {
            try
            {
                // Each register is fetched with its own single-register request and followed by a
                // pause of delay milliseconds; 0x1001 feeds step and 0x1000 feeds run below.
                ushort[] FSet_r = Master.ReadHoldingRegisters(slaveID, 0x3001, 1);
                Thread.Sleep(delay);
                ushort[] Work_r = Master.ReadHoldingRegisters(slaveID, 0x3000, 1);
                Thread.Sleep(delay);
                ushort[] OutU_r = Master.ReadHoldingRegisters(slaveID, 0x3003, 1);
                Thread.Sleep(delay);
                ushort[] OutI_r = Master.ReadHoldingRegisters(slaveID, 0x3004, 1);
                Thread.Sleep(delay);
                ushort[] Step_r = Master.ReadHoldingRegisters(slaveID, 0x1001, 1);
                Thread.Sleep(delay);
                ushort[] Run_r = Master.ReadHoldingRegisters(slaveID, 0x1000, 1);
                Thread.Sleep(delay);
                if (model == 3 || model == 4)
                {
                    // For models 3 and 4 the frequencies are multiplied by 10 so they share the
                    // display division by 100: a raw 500 becomes 5000 and shows as 50 Hz. A raw
                    // value above 6553 leaves the ushort range, so Convert throws and the tick
                    // ends in the catch.
                    FSet_r[0] = Convert.ToUInt16(FSet_r[0] * 10);
                    Work_r[0] = Convert.ToUInt16(Work_r[0] * 10);
                }
                // The maximum is read again on every tick. SetPresetF checks against the last value
                // stored here.
                frequencyMax = Master.ReadHoldingRegisters(slaveID, FMaxReg, 1);
                Thread.Sleep(delay);
                frequencyMaximum = frequencyMax[0];
                int run = Convert.ToInt32(Run_r[0]);
                int step = Convert.ToInt32(Step_r[0]);

                //Стоп
                if (step == 3)
                {
                    // A step/run pair that matches no branch leaves both labels with their
                    // previous text, and stop and error change only labelState.
                    labelState.Text = "Остановлен";
                    Application.DoEvents();
                }
                //Вращение вперед
                else if (step == 1 && run == 1)
                {
                    labelState.Text = "Вращение ВПЕРЕД";
                    labelReverse.Text = "";
                    labelReverse.BackColor = System.Drawing.Color.White;
                    Application.DoEvents();
                }
                //Замедление
                else if ((step == 1 && run == 5) || (step == 2 && run == 5) || (step == 2 && run == 1) || (step == 1 && run == 2) || (step == 2 && run == 3) || (step == 1 && run == 4))
                {
                    labelState.Text = "Замедление";
                    Application.DoEvents();
                }
                //Вращение назад
                else if (step == 2 && run == 2)
                {
                    labelState.Text = "Вращение НАЗАД";
                    labelReverse.Text = "РЕВЕРС";
                    labelReverse.BackColor = System.Drawing.Color.Yellow;
                    Application.DoEvents();
                }
                //Шаг вперед
                else if (step == 1 && run == 3)
                {
                    labelState.Text = "ШАГ вперед";
                    labelReverse.Text = "";
                    labelReverse.BackColor = System.Drawing.Color.White;
                    Application.DoEvents();
                }
                //Шаг назад
                else if (step == 2 && run == 4)
                {
                    labelState.Text = "ШАГ назад";
                    labelReverse.Text = "РЕВЕРС";
                    labelReverse.BackColor = System.Drawing.Color.Yellow;
                    Application.DoEvents();
                }

                //Ошибка
                else if (step == 4)
                {
                    labelState.Text = "Ошибка";
                    Application.DoEvents();
                }
                // Raw 123 current shows as 12.3 A, and raw 5000 frequency as 50 Hz.
                labelWorkF.Text = "Рабочая частота " + Convert.ToDouble(Work_r[0]) / 100 + " Гц";
                labelSetF.Text = "Задание частоты " + Convert.ToDouble(FSet_r[0]) / 100 + " Гц";
                labelOutU.Text = "Напряжение на выходе " + Convert.ToDouble(OutU_r[0]) + " В";
                labelOutI.Text = "Ток на выходе " + Convert.ToDouble(OutI_r[0]) / 10 + " А";
                Application.DoEvents();
            }
            catch when (sender == timerIndication)
            {
                // A failed read stops the display with one message, not one a tick; ПОДКЛЮЧИТЬ and
                // СТОП start it again. A bot command calls this itself and replies the failure.
                timerIndication.Enabled = false;
                MessageBox.Show("Произошел сбой или ведомое устройство не подключено", "Ошибка!");
            }
        }

        /// <summary>
        /// Restarts polling when the background worker finishes, whatever its outcome, since the
        /// event arguments are not inspected.
        /// </summary>
        private void backgroundWorkerPLC_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            timerIndication.Enabled = true;
        }

        /// <summary>
        /// Sends FreqSet in hertz, its sign giving the direction. Nothing happens unless one of the
        /// six frequency radio buttons is checked, and any Modbus failure shows one message.
        /// </summary>
        public void SetPresetF(decimal FreqSet)
        {
            buttonPressureSet.BackColor = System.Drawing.Color.Transparent;


            if ((!radioButtonFreq1.Checked) && (!radioButtonFreq2.Checked) && (!radioButtonFreq3.Checked) && (!radioButtonFreq4.Checked) && (!radioButtonFreq5.Checked) && (!radioButtonFreq6.Checked))
            {
                return;
            }
            try
            {
                // Converts hertz to hundredths; Convert.ToInt32 rounds a decimal half to even, so
                // 12.345 Hz gives 1234.
                frequencySet = Convert.ToInt32(FreqSet * 100);
                Steparr = Master.ReadHoldingRegisters(slaveID, 0x1000, 1);
                Thread.Sleep(delay);

                // Integer division truncates toward zero, so for these models -0.05 Hz becomes 0
                // and is then treated as forward.
                if ((model == 3) || (model == 4)) { frequencySet = frequencySet / 10; }
                // This value comes from 0x1000, the register the tick names run; 3 and 4 there
                // mean step mode.
                int step = Convert.ToInt16(Steparr[0]);

                //Режим ШАГ
                if ((step == 3) || (step == 4))
                {
                    MessageBox.Show("В режиме ШАГ задание частоты изменить нельзя", "Ошибка!");
                    return;
                }
                //Проверка задания частоты
                if (Math.Abs(frequencySet) > frequencyMaximum)
                {
                    MessageBox.Show("Задание не может быть больше максимальной частоты", "Ошибка!");
                    return;
                }
                if (FReg == 0x2000)
                {
                    // The preset goes out as a share of the maximum scaled to 10000: a maximum of
                    // 5000 and a preset of 2500 send 5000. Any other register receives the
                    // absolute value itself.
                    frequencySetModbus = Convert.ToUInt16((10000 * Math.Abs(frequencySet)) / frequencyMaximum);
                }
                else { frequencySetModbus = Convert.ToUInt16(Math.Abs(frequencySet)); }

                //Запись задания частоты
                Master.WriteSingleRegister(slaveID, FReg, frequencySetModbus);
                Thread.Sleep(delay);
                // The control shows the magnitude only; the direction goes to the drive or to
                // domainUpDownStart below.
                numericUpDownF.Value = Math.Abs(FreqSet);
                Application.DoEvents();
                //Изменение направления
                if (frequencySet < 0)
                {
                    // While 0x1000 holds 1 or 2 the new direction is written straight to it;
                    // otherwise only domainUpDownStart's text changes and nothing more is sent to
                    // the drive.
                    if ((step == 1) || (step == 2))
                    {
                        Master.WriteSingleRegister(slaveID, 0x1000, 2);
                        Thread.Sleep(delay);
                    }
                    else { domainUpDownStart.Text = "Вращение НАЗАД"; }
                }
                else
                {
                    if ((step == 1) || (step == 2))
                    {
                        Master.WriteSingleRegister(slaveID, 0x1000, 1);
                        Thread.Sleep(delay);
                    }
                    else { domainUpDownStart.Text = "Вращение ВПЕРЕД"; }
                }
            }
            catch
            {
                MessageBox.Show("Произошел сбой или ведомое устройство не подключено", "Ошибка!");
            }
            Thread.Sleep(1);
        }
    }
}
