/*
 * Runs two background jobs that drive a Modbus slave through the shared Master, slaveID, model and
 * delay fields, plus two buttons that stop them. The first job steps through up to ten pairs of
 * frequency and hold time, writing a command, the frequency and a direction to the device for each
 * step, optionally repeating the whole list. The second job polls the clock every three seconds
 * and, when the time crosses either of two stored switch times, writes one of two pressure
 * setpoints using register sets chosen by model. The stop buttons only raise cancellation flags,
 * so each job ends at its next check. Every write is followed by a sleep of delay to space
 * requests on the bus.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO.Ports;
using System.Threading;
using System.Drawing;
using Modbus.Device;

namespace ESModbus
{
    public partial class Form_ES_Modbus : Form
    {
        /// <summary>
        /// Runs the ten timed speed steps on the worker thread, once or repeatedly while
        /// checkBoxCyclePLC stays checked and no stop is asked for; colours are set on the UI
        /// thread. Each step with a non-zero time writes 5 to register
        /// 4096, then the frequency to FReg, then 1 or 2 to 4096 depending on sign, then holds for
        /// the step time. After the loop it writes 5 to 4096 once more.
        /// </summary>
        private void backgroundWorkerPLC_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            //Запуск ПЛК. Задание частот. Время выполнения заданий.
            Invoke(new Action(() =>
            {
                // Controls belong to the UI thread, so every colour change from this worker goes
                // through Invoke, which blocks until the UI thread has run it.
                buttonPressureTimeSet.BackColor = Color.Transparent;
                buttonPressureSet.BackColor = Color.Transparent;
                buttonStartPLC1.BackColor = Color.LightGreen;
            }));
            // The body runs at least once even when checkBoxCyclePLC is unchecked, because the
            // checkbox is only read in the while test at the end of a pass.
            do
            {
                // A step with time 0 is skipped entirely, so its frequency is never checked
                // against the maximum and no register is written for it; so is every step once a
                // stop is asked for.
                if (numericUpDownT1.Value != 0 && !backgroundWorkerPLC.CancellationPending)
                {
                    // Each step has its own try, so a failed write or conversion ends only that
                    // step; the loop then moves on to the next step rather than leaving the
                    // worker.
                    try
                    {
                        // The green highlight is cleared only after a full hold, so a step that
                        // fails its range check or throws stays green until the closing reset
                        // after the loop.
                        Invoke(new Action(() => numericUpDownF1.BackColor = Color.LightGreen));
                        // The 5 written to 4096 always comes before the new frequency, so the
                        // device receives it and one delay passes before the value in FReg
                        // changes.
                        Master.WriteSingleRegister(slaveID, 4096, 5);
                        Thread.Sleep(delay);
                        // The control value is taken in hundredths, for example 25.5 gives 2550,
                        // and for models 3 and 4 it is cut to tenths, giving 255. Convert.ToInt32
                        // on a decimal rounds halves to even, so 12.345 gives 1234.
                        frequencySet = Convert.ToInt32(numericUpDownF1.Value * 100);
                        if (model == 3 || model == 4)
                            frequencySet = frequencySet/10;
                        // The limit is compared against the absolute value, so a negative entry
                        // such as -30.00 passes when 3000 does; the sign is only used below to
                        // pick the direction.
                        if (Math.Abs(frequencySet) <= frequencyMaximum)
                        {
                            // With FReg 8192 the value is sent as a share of frequencyMaximum in
                            // units where 10000 is the maximum, for example frequencySet 2500 with
                            // frequencyMaximum 5000 gives 5000. Any other FReg gets the absolute
                            // value as is, such as 2550. Because the range check passed, the
                            // scaled value is at most 10000, so the UInt16 conversion cannot
                            // overflow in this branch.
                            if (FReg == 8192)
                                frequencySetModbus = Convert.ToUInt16(10000 * Math.Abs(frequencySet) / frequencyMaximum);
                            else
                                frequencySetModbus = Convert.ToUInt16(Math.Abs(frequencySet));
                            // Only the magnitude reaches FReg; the direction is carried separately
                            // by the value written to 4096 next.
                            Master.WriteSingleRegister(slaveID, FReg, frequencySetModbus);
                            Thread.Sleep(delay);
                            // A negative frequency writes 2, while zero or positive writes 1, so a
                            // 0 entry with a non-zero time still sends 1 and holds for the step
                            // time.
                            if (frequencySet < 0)
                            {
                                Master.WriteSingleRegister(slaveID, 4096, 2);
                                Thread.Sleep(delay);
                            }
                            else
                            {
                                Master.WriteSingleRegister(slaveID, 4096, 1);
                                Thread.Sleep(delay);
                            }
                            // Cancellation is checked here, after the drive has been commanded and
                            // before the hold, as well as before each step. The break leaves the
                            // whole do-while, so the remaining steps and any further passes are
                            // skipped and control goes straight to the closing writes.
                            if (backgroundWorkerPLC.CancellationPending == true)
                                break;
                            // The hold is a plain sleep of the step time in seconds, for example
                            // 30 gives 30000 ms. A stop request made during it takes effect when it
                            // ends, before the next step is written to the drive.
                            Thread.Sleep(Convert.ToInt32(numericUpDownT1.Value) * 1000);
                            // Reached only after the full hold, so a step that was interrupted by
                            // the cancellation break keeps its highlight until the closing reset.
                            Invoke(new Action(() => numericUpDownF1.BackColor = Color.White));
                        }
                        else
                        {
                            // MessageBox.Show here runs on the worker thread and blocks it until
                            // the message is closed. Only the 5 has been written, and the next
                            // step starts without any hold for this one.
                            MessageBox.Show("Задание не может быть больше максимальной частоты", "Ошибка!");
                        }
                    }
                    catch
                    {
                        // Catches any exception from the writes, the conversions or Invoke. The
                        // step is abandoned wherever it stopped, so the device may hold the 5
                        // command or the new frequency without the direction write.
                        MessageBox.Show("Произошел сбой или ведомое устройство не подключено", "Ошибка!");
                    }
                }

                // Steps 2 to 10 repeat step 1 exactly, each reading its own F and T controls, so a
                // change to the write order or scaling has to be made in all ten blocks.
                if (numericUpDownT2.Value != 0 && !backgroundWorkerPLC.CancellationPending)
                {
                    try
                    {
                        Invoke(new Action(() => numericUpDownF2.BackColor = Color.LightGreen));
                        Master.WriteSingleRegister(slaveID, 4096, 5);
                        Thread.Sleep(delay);
                        // Same hundredths conversion as step 1, with the same division by 10 for
                        // models 3 and 4.
                        frequencySet = Convert.ToInt32(numericUpDownF2.Value * 100);
                        if (model == 3 || model == 4)
                            frequencySet = frequencySet / 10;
                        if (Math.Abs(frequencySet) <= frequencyMaximum)
                        {
                            // Same two scalings as step 1, picked by FReg alone and not by model.
                            if (FReg == 8192)
                                frequencySetModbus = Convert.ToUInt16(10000 * Math.Abs(frequencySet) / frequencyMaximum);
                            else
                                frequencySetModbus = Convert.ToUInt16(Math.Abs(frequencySet));
                            Master.WriteSingleRegister(slaveID, FReg, frequencySetModbus);
                            Thread.Sleep(delay);
                            if (frequencySet < 0)
                            {
                                Master.WriteSingleRegister(slaveID, 4096, 2);
                                Thread.Sleep(delay);
                            }
                            else
                            {
                                Master.WriteSingleRegister(slaveID, 4096, 1);
                                Thread.Sleep(delay);
                            }
                            if (backgroundWorkerPLC.CancellationPending == true)
                                break;
                            // A step therefore lasts its time in seconds plus about three delay
                            // periods for the writes, so a cycle of ten steps runs longer than the
                            // sum of the T values.
                            Thread.Sleep(Convert.ToInt32(numericUpDownT2.Value) * 1000);
                            Invoke(new Action(() => numericUpDownF2.BackColor = Color.White));
                        }
                        else
                        {
                            MessageBox.Show("Задание не может быть больше максимальной частоты", "Ошибка!");
                        }
                    }
                    catch
                    {
                        MessageBox.Show("Произошел сбой или ведомое устройство не подключено", "Ошибка!");
                    }
                }


                // A step with T3 set to 0 is skipped, and step 4 follows directly after step 2.
                if (numericUpDownT3.Value != 0 && !backgroundWorkerPLC.CancellationPending)
                {
                    try
                    {
                        Invoke(new Action(() => numericUpDownF3.BackColor = Color.LightGreen));
                        Master.WriteSingleRegister(slaveID, 4096, 5);
                        Thread.Sleep(delay);
                        frequencySet = Convert.ToInt32(numericUpDownF3.Value * 100);
                        if (model == 3 || model == 4)
                            frequencySet = frequencySet / 10;
                        // An out-of-range F3 shows the message and leaves step 3 green, as in step
                        // 1.
                        if (Math.Abs(frequencySet) <= frequencyMaximum)
                        {
                            if (FReg == 8192)
                                frequencySetModbus = Convert.ToUInt16(10000 * Math.Abs(frequencySet) / frequencyMaximum);
                            else
                                frequencySetModbus = Convert.ToUInt16(Math.Abs(frequencySet));
                            Master.WriteSingleRegister(slaveID, FReg, frequencySetModbus);
                            Thread.Sleep(delay);
                            if (frequencySet < 0)
                            {
                                Master.WriteSingleRegister(slaveID, 4096, 2);
                                Thread.Sleep(delay);
                            }
                            else
                            {
                                Master.WriteSingleRegister(slaveID, 4096, 1);
                                Thread.Sleep(delay);
                            }
                            if (backgroundWorkerPLC.CancellationPending == true)
                                break;
                            // The hold is in whole seconds; Convert.ToInt32 on the decimal T value
                            // rounds any fraction to the nearest integer, halves to even.
                            Thread.Sleep(Convert.ToInt32(numericUpDownT3.Value) * 1000);
                            Invoke(new Action(() => numericUpDownF3.BackColor = Color.White));
                        }
                        else
                        {
                            MessageBox.Show("Задание не может быть больше максимальной частоты", "Ошибка!");
                        }
                    }
                    catch
                    {
                        MessageBox.Show("Произошел сбой или ведомое устройство не подключено", "Ошибка!");
                    }
                }

                // Each step tests CancellationPending again before it starts, so after a stop
                // request the remaining steps fall through without writing.
                if (numericUpDownT4.Value != 0 && !backgroundWorkerPLC.CancellationPending)
                {
                    try
                    {
                        Invoke(new Action(() => numericUpDownF4.BackColor = Color.LightGreen));
                        Master.WriteSingleRegister(slaveID, 4096, 5);
                        Thread.Sleep(delay);
                        frequencySet = Convert.ToInt32(numericUpDownF4.Value * 100);
                        if (model == 3 || model == 4)
                            frequencySet = frequencySet / 10;
                        if (Math.Abs(frequencySet) <= frequencyMaximum)
                        {
                            if (FReg == 8192)
                                frequencySetModbus = Convert.ToUInt16(10000 * Math.Abs(frequencySet) / frequencyMaximum);
                            else
                                frequencySetModbus = Convert.ToUInt16(Math.Abs(frequencySet));
                            Master.WriteSingleRegister(slaveID, FReg, frequencySetModbus);
                            Thread.Sleep(delay);
                            // Direction write as in step 1: 2 for negative, 1 for zero or
                            // positive.
                            if (frequencySet < 0)
                            {
                                Master.WriteSingleRegister(slaveID, 4096, 2);
                                Thread.Sleep(delay);
                            }
                            else
                            {
                                Master.WriteSingleRegister(slaveID, 4096, 1);
                                Thread.Sleep(delay);
                            }
                            if (backgroundWorkerPLC.CancellationPending == true)
                                break;
                            Thread.Sleep(Convert.ToInt32(numericUpDownT4.Value) * 1000);
                            Invoke(new Action(() => numericUpDownF4.BackColor = Color.White));
                        }
                        else
                        {
                            MessageBox.Show("Задание не может быть больше максимальной частоты", "Ошибка!");
                        }
                    }
                    catch
                    {
                        MessageBox.Show("Произошел сбой или ведомое устройство не подключено", "Ошибка!");
                    }
                }

                // Step 5, like the others, commands the device only if its time is non-zero.
                if (numericUpDownT5.Value != 0 && !backgroundWorkerPLC.CancellationPending)
                {
                    try
                    {
                        Invoke(new Action(() => numericUpDownF5.BackColor = Color.LightGreen));
                        Master.WriteSingleRegister(slaveID, 4096, 5);
                        Thread.Sleep(delay);
                        frequencySet = Convert.ToInt32(numericUpDownF5.Value * 100);
                        if (model == 3 || model == 4)
                            frequencySet = frequencySet / 10;
                        if (Math.Abs(frequencySet) <= frequencyMaximum)
                        {
                            if (FReg == 8192)
                                frequencySetModbus = Convert.ToUInt16(10000 * Math.Abs(frequencySet) / frequencyMaximum);
                            else
                                frequencySetModbus = Convert.ToUInt16(Math.Abs(frequencySet));
                            Master.WriteSingleRegister(slaveID, FReg, frequencySetModbus);
                            Thread.Sleep(delay);
                            if (frequencySet < 0)
                            {
                                Master.WriteSingleRegister(slaveID, 4096, 2);
                                Thread.Sleep(delay);
                            }
                            else
                            {
                                Master.WriteSingleRegister(slaveID, 4096, 1);
                                Thread.Sleep(delay);
                            }
                            if (backgroundWorkerPLC.CancellationPending == true)
                                break;
                            // A stop request during this hold is only seen at the next step's
                            // test, so a stop can wait up to the full T5 seconds.
                            Thread.Sleep(Convert.ToInt32(numericUpDownT5.Value) * 1000);
                            Invoke(new Action(() => numericUpDownF5.BackColor = Color.White));
                        }
                        else
                        {
                            MessageBox.Show("Задание не может быть больше максимальной частоты", "Ошибка!");
                        }
                    }
                    catch
                    {
                        MessageBox.Show("Произошел сбой или ведомое устройство не подключено", "Ошибка!");
                    }
                }

                // Step 6 follows the same order: 5 to 4096, frequency to FReg, direction to 4096,
                // then the hold.
                if (numericUpDownT6.Value != 0 && !backgroundWorkerPLC.CancellationPending)
                {
                    try
                    {
                        Invoke(new Action(() => numericUpDownF6.BackColor = Color.LightGreen));
                        Master.WriteSingleRegister(slaveID, 4096, 5);
                        Thread.Sleep(delay);
                        frequencySet = Convert.ToInt32(numericUpDownF6.Value * 100);
                        if (model == 3 || model == 4)
                            frequencySet = frequencySet / 10;
                        if (Math.Abs(frequencySet) <= frequencyMaximum)
                        {
                            if (FReg == 8192)
                                frequencySetModbus = Convert.ToUInt16(10000 * Math.Abs(frequencySet) / frequencyMaximum);
                            else
                                frequencySetModbus = Convert.ToUInt16(Math.Abs(frequencySet));
                            Master.WriteSingleRegister(slaveID, FReg, frequencySetModbus);
                            Thread.Sleep(delay);
                            if (frequencySet < 0)
                            {
                                Master.WriteSingleRegister(slaveID, 4096, 2);
                                Thread.Sleep(delay);
                            }
                            else
                            {
                                Master.WriteSingleRegister(slaveID, 4096, 1);
                                Thread.Sleep(delay);
                            }
                            if (backgroundWorkerPLC.CancellationPending == true)
                                break;
                            // While this sleep runs the worker cannot respond to anything,
                            // including a change of the cycle checkbox.
                            Thread.Sleep(Convert.ToInt32(numericUpDownT6.Value) * 1000);
                            Invoke(new Action(() => numericUpDownF6.BackColor = Color.White));
                        }
                        else
                        {
                            MessageBox.Show("Задание не может быть больше максимальной частоты", "Ошибка!");
                        }
                    }
                    catch
                    {
                        MessageBox.Show("Произошел сбой или ведомое устройство не подключено", "Ошибка!");
                    }
                }

                // Step 7 shares the frequencySet and frequencySetModbus fields with every other
                // step, and those fields keep the last step's values after the loop.
                if (numericUpDownT7.Value != 0 && !backgroundWorkerPLC.CancellationPending)
                {
                    try
                    {
                        Invoke(new Action(() => numericUpDownF7.BackColor = Color.LightGreen));
                        Master.WriteSingleRegister(slaveID, 4096, 5);
                        Thread.Sleep(delay);
                        frequencySet = Convert.ToInt32(numericUpDownF7.Value * 100);
                        if (model == 3 || model == 4)
                            frequencySet = frequencySet / 10;
                        if (Math.Abs(frequencySet) <= frequencyMaximum)
                        {
                            if (FReg == 8192)
                                frequencySetModbus = Convert.ToUInt16(10000 * Math.Abs(frequencySet) / frequencyMaximum);
                            else
                                frequencySetModbus = Convert.ToUInt16(Math.Abs(frequencySet));
                            Master.WriteSingleRegister(slaveID, FReg, frequencySetModbus);
                            Thread.Sleep(delay);
                            if (frequencySet < 0)
                            {
                                Master.WriteSingleRegister(slaveID, 4096, 2);
                                Thread.Sleep(delay);
                            }
                            else
                            {
                                Master.WriteSingleRegister(slaveID, 4096, 1);
                                Thread.Sleep(delay);
                            }
                            if (backgroundWorkerPLC.CancellationPending == true)
                                break;
                            // Hold for T7 seconds, reached only if no stop was asked for after the
                            // writes.
                            Thread.Sleep(Convert.ToInt32(numericUpDownT7.Value) * 1000);
                            Invoke(new Action(() => numericUpDownF7.BackColor = Color.White));
                        }
                        else
                        {
                            MessageBox.Show("Задание не может быть больше максимальной частоты", "Ошибка!");
                        }
                    }
                    catch
                    {
                        MessageBox.Show("Произошел сбой или ведомое устройство не подключено", "Ошибка!");
                    }
                }

                // Step 8 repeats the same sequence with F8 and T8.
                if (numericUpDownT8.Value != 0 && !backgroundWorkerPLC.CancellationPending)
                {
                    try
                    {
                        Invoke(new Action(() => numericUpDownF8.BackColor = Color.LightGreen));
                        Master.WriteSingleRegister(slaveID, 4096, 5);
                        Thread.Sleep(delay);
                        frequencySet = Convert.ToInt32(numericUpDownF8.Value * 100);
                        if (model == 3 || model == 4)
                            frequencySet = frequencySet / 10;
                        if (Math.Abs(frequencySet) <= frequencyMaximum)
                        {
                            if (FReg == 8192)
                                frequencySetModbus = Convert.ToUInt16(10000 * Math.Abs(frequencySet) / frequencyMaximum);
                            else
                                frequencySetModbus = Convert.ToUInt16(Math.Abs(frequencySet));
                            Master.WriteSingleRegister(slaveID, FReg, frequencySetModbus);
                            Thread.Sleep(delay);
                            if (frequencySet < 0)
                            {
                                Master.WriteSingleRegister(slaveID, 4096, 2);
                                Thread.Sleep(delay);
                            }
                            else
                            {
                                Master.WriteSingleRegister(slaveID, 4096, 1);
                                Thread.Sleep(delay);
                            }
                            if (backgroundWorkerPLC.CancellationPending == true)
                                break;
                            // The T value is read again here, on the worker thread, so an edit
                            // made during the step's writes changes the hold length.
                            Thread.Sleep(Convert.ToInt32(numericUpDownT8.Value) * 1000);
                            Invoke(new Action(() => numericUpDownF8.BackColor = Color.White));
                        }
                        else
                        {
                            MessageBox.Show("Задание не может быть больше максимальной частоты", "Ошибка!");
                        }
                    }
                    catch
                    {
                        MessageBox.Show("Произошел сбой или ведомое устройство не подключено", "Ошибка!");
                    }
                }

                // Step 9 repeats the same sequence with F9 and T9.
                if (numericUpDownT9.Value != 0 && !backgroundWorkerPLC.CancellationPending)
                {
                    try
                    {
                        Invoke(new Action(() => numericUpDownF9.BackColor = Color.LightGreen));
                        Master.WriteSingleRegister(slaveID, 4096, 5);
                        Thread.Sleep(delay);
                        frequencySet = Convert.ToInt32(numericUpDownF9.Value * 100);
                        if (model == 3 || model == 4)
                            frequencySet = frequencySet / 10;
                        if (Math.Abs(frequencySet) <= frequencyMaximum)
                        {
                            if (FReg == 8192)
                                frequencySetModbus = Convert.ToUInt16(10000 * Math.Abs(frequencySet) / frequencyMaximum);
                            else
                                frequencySetModbus = Convert.ToUInt16(Math.Abs(frequencySet));
                            Master.WriteSingleRegister(slaveID, FReg, frequencySetModbus);
                            Thread.Sleep(delay);
                            if (frequencySet < 0)
                            {
                                Master.WriteSingleRegister(slaveID, 4096, 2);
                                Thread.Sleep(delay);
                            }
                            else
                            {
                                Master.WriteSingleRegister(slaveID, 4096, 1);
                                Thread.Sleep(delay);
                            }
                            if (backgroundWorkerPLC.CancellationPending == true)
                                break;
                            // Hold for T9 seconds after the direction write.
                            Thread.Sleep(Convert.ToInt32(numericUpDownT9.Value) * 1000);
                            Invoke(new Action(() => numericUpDownF9.BackColor = Color.White));
                        }
                        else
                        {
                            MessageBox.Show("Задание не может быть больше максимальной частоты", "Ошибка!");
                        }
                    }
                    catch
                    {
                        MessageBox.Show("Произошел сбой или ведомое устройство не подключено", "Ошибка!");
                    }
                }

                // Step 10 is the last step of a pass; after it the loop sleeps once and then tests
                // the cycle checkbox.
                if (numericUpDownT10.Value != 0 && !backgroundWorkerPLC.CancellationPending)
                {
                    try
                    {
                        Invoke(new Action(() => numericUpDownF10.BackColor = Color.LightGreen));
                        Master.WriteSingleRegister(slaveID, 4096, 5);
                        Thread.Sleep(delay);
                        frequencySet = Convert.ToInt32(numericUpDownF10.Value * 100);
                        if (model == 3 || model == 4)
                            frequencySet = frequencySet / 10;
                        if (Math.Abs(frequencySet) <= frequencyMaximum)
                        {
                            if (FReg == 8192)
                                frequencySetModbus = Convert.ToUInt16(10000 * Math.Abs(frequencySet) / frequencyMaximum);
                            else
                                frequencySetModbus = Convert.ToUInt16(Math.Abs(frequencySet));
                            Master.WriteSingleRegister(slaveID, FReg, frequencySetModbus);
                            Thread.Sleep(delay);
                            if (frequencySet < 0)
                            {
                                Master.WriteSingleRegister(slaveID, 4096, 2);
                                Thread.Sleep(delay);
                            }
                            else
                            {
                                Master.WriteSingleRegister(slaveID, 4096, 1);
                                Thread.Sleep(delay);
                            }
                            if (backgroundWorkerPLC.CancellationPending == true)
                                break;
                            // After this hold the pass ends, and if cycling is still checked, step
                            // 1 starts again at once.
                            Thread.Sleep(Convert.ToInt32(numericUpDownT10.Value) * 1000);
                            Invoke(new Action(() => numericUpDownF10.BackColor = Color.White));
                        }
                        else
                        {
                            MessageBox.Show("Задание не может быть больше максимальной частоты", "Ошибка!");
                        }
                    }
                    catch
                    {
                        MessageBox.Show("Произошел сбой или ведомое устройство не подключено", "Ошибка!");
                    }
                }
                // A pass that holds no step, as when every time is 0, would otherwise spin at full
                // CPU.
                Thread.Sleep(delay);
            }
            while (checkBoxCyclePLC.Checked && !backgroundWorkerPLC.CancellationPending);

            // Runs after the loop however it ended, whether by the checkbox, a stop request or the
            // break, and clears every step highlight and the start button colour.
            Invoke(new Action(() =>
            {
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
            }));
            Application.DoEvents();
            // The closing 5 is sent outside any try. An exception here ends DoWork, and
            // BackgroundWorker then passes it to RunWorkerCompleted in e.Error instead of showing
            // a message.
            Master.WriteSingleRegister(slaveID, 4096, 5);
            Thread.Sleep(delay);
        }

        /// <summary>
        /// Only raises the cancellation flag; the PLC worker stops at its next check, which may be
        /// after the current step's hold has run out.
        /// </summary>
        private void buttonStopPLC1_Click(object sender, EventArgs e)
        {
            //Остановка ПЛК.
            if (backgroundWorkerPLC.IsBusy)
            {
                // CancelAsync throws InvalidOperationException unless the worker's
                // WorkerSupportsCancellation is true.
                backgroundWorkerPLC.CancelAsync();
                // This short sleep blocks the UI thread, and it does not wait for the worker to
                // finish.
                Thread.Sleep(50);
            }
            // The indication timer is enabled whether or not the worker was running.
            timerIndication.Enabled = true;
        }

        /// <summary>
        /// Loops until cancelled, checking the clock about every three seconds and writing the
        /// pressure setpoint that belongs to the current time interval whenever the interval
        /// changes.
        /// </summary>
        private void backgroundWorkerPressureTime_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            while (true)
            {
                // DateTime.Now is local time, so the switch times are compared against the
                // machine's local clock.
                DateTime dateTime = DateTime.Now;
                // The 24-hour time, whatever the culture, is turned into a number by replacing the
                // colon with 0, for example "14:30" gives 14030 and "09:05" gives 9005. This keeps
                // the order of times, and 23:59 gives 23059, which fits in Int16. The stored switch
                // times must use the same encoding.
                string timeString = dateTime.ToString("HH:mm", System.Globalization.CultureInfo.InvariantCulture);
                // Convert.ToInt16 parses the digit string, and the result is widened to int for
                // the comparisons.
                int timeInt = Convert.ToInt16(timeString.Replace(':', '0'));
                // Interval 1 runs from pressureTimeInt1 up to pressureTimeInt2 and interval 2 from
                // pressureTimeInt2 up to pressureTimeInt1, wrapping past midnight. With 8000 and
                // 20000, 14030 lies between them and gives 1, while 22000 and 6000 give 2. With
                // 20000 and 8000, 22000 is at or past both and gives 1. When the two times are
                // equal, this test is always true, so the interval is always 2.
                if (timeInt < pressureTimeInt1 && timeInt < pressureTimeInt2 || (timeInt >= pressureTimeInt1 && timeInt >= pressureTimeInt2))
                {
                    if (pressureTimeInt1 <= pressureTimeInt2)
                        timeIntervalCurrent = 2;
                    else
                        timeIntervalCurrent = 1;
                }
                else
                {
                    if (pressureTimeInt1 <= pressureTimeInt2)
                        timeIntervalCurrent = 1;
                    else
                        timeIntervalCurrent = 2;
                }
                // Writes happen only when the interval differs from the previous poll, so the
                // device is not rewritten every three seconds.
                if (timeIntervalCurrent != timeIntervalOld)
                {
                    // Interval 2 writes pressureSetPercent2, and interval 1 below writes
                    // pressureSetPercent1.
                    if (timeIntervalCurrent == 2)
                    {
                        try
                        {
                            // Each supported model gets four writes in the same order: two
                            // registers set to 0, the setpoint, then a mode value. A model outside
                            // 257, 514, 1, 3 and 4 gets no write, but the interval is still
                            // recorded as handled.
                            if (model == 257)
                            {
                                // Model 257 uses registers 115, 118 and 116 and then writes 5 to
                                // register 3.
                                Master.WriteSingleRegister(slaveID, 115, 0);
                                Thread.Sleep(delay);
                                Master.WriteSingleRegister(slaveID, 118, 0);
                                Thread.Sleep(delay);
                                Master.WriteSingleRegister(slaveID, 116, pressureSetPercent2);
                                Thread.Sleep(delay);
                                Master.WriteSingleRegister(slaveID, 3, 5);
                                Thread.Sleep(delay);
                            }
                            else if (model == 514)
                            {
                                // Model 514 uses registers 2304, 2307 and 2305 and then writes 6
                                // to register 7.
                                Master.WriteSingleRegister(slaveID, 2304, 0);
                                Thread.Sleep(delay);
                                Master.WriteSingleRegister(slaveID, 2307, 0);
                                Thread.Sleep(delay);
                                Master.WriteSingleRegister(slaveID, 2305, pressureSetPercent2);
                                Thread.Sleep(delay);
                                Master.WriteSingleRegister(slaveID, 7, 6);
                                Thread.Sleep(delay);
                            }
                            else if (model == 1 || model == 3 || model == 4)
                            {
                                // Models 1, 3 and 4 use registers 200, 203 and 201 and then write
                                // 6 to register 3.
                                Master.WriteSingleRegister(slaveID, 200, 0);
                                Thread.Sleep(delay);
                                Master.WriteSingleRegister(slaveID, 203, 0);
                                Thread.Sleep(delay);
                                Master.WriteSingleRegister(slaveID, 201, pressureSetPercent2);
                                Thread.Sleep(delay);
                                Master.WriteSingleRegister(slaveID, 3, 6);
                                Thread.Sleep(delay);
                            }
                        }
                        catch
                        {
                            // The message blocks this worker until it is closed. The failed
                            // interval is still stored as handled below, so it is not retried
                            // until the interval changes again.
                            MessageBox.Show("Задание давления установить не удалось", "Ошибка!");
                        }
                    }
                    else
                    {
                        // Interval 1 uses the same registers and order as interval 2, with only
                        // the setpoint value changed.
                        try
                        {
                            if (model == 257)
                            {
                                Master.WriteSingleRegister(slaveID, 115, 0);
                                Thread.Sleep(delay);
                                Master.WriteSingleRegister(slaveID, 118, 0);
                                Thread.Sleep(delay);
                                // pressureSetPercent1 is written in the slot where interval 2
                                // writes pressureSetPercent2.
                                Master.WriteSingleRegister(slaveID, 116, pressureSetPercent1);
                                Thread.Sleep(delay);
                                Master.WriteSingleRegister(slaveID, 3, 5);
                                Thread.Sleep(delay);
                            }
                            else if (model == 514)
                            {
                                Master.WriteSingleRegister(slaveID, 2304, 0);
                                Thread.Sleep(delay);
                                Master.WriteSingleRegister(slaveID, 2307, 0);
                                Thread.Sleep(delay);
                                Master.WriteSingleRegister(slaveID, 2305, pressureSetPercent1);
                                Thread.Sleep(delay);
                                Master.WriteSingleRegister(slaveID, 7, 6);
                                Thread.Sleep(delay);
                            }
                            else if (model == 1 || model == 3 || model == 4)
                            {
                                Master.WriteSingleRegister(slaveID, 200, 0);
                                Thread.Sleep(delay);
                                Master.WriteSingleRegister(slaveID, 203, 0);
                                Thread.Sleep(delay);
                                Master.WriteSingleRegister(slaveID, 201, pressureSetPercent1);
                                Thread.Sleep(delay);
                                Master.WriteSingleRegister(slaveID, 3, 6);
                                Thread.Sleep(delay);
                            }
                        }
                        catch
                        {
                            MessageBox.Show("Задание давления установить не удалось", "Ошибка!");
                        }
                    }
                }
                // Set after every poll, including one whose writes failed or whose model matched
                // no branch.
                timeIntervalOld = timeIntervalCurrent;
                // Cancellation is checked only once per poll, after any writes, so a stop takes
                // effect within about three seconds plus the time of the writes.
                if (backgroundWorkerPressureTime.CancellationPending == true)
                {
                    return;
                }
                // Three-second polling with minute resolution in timeInt means a switch happens
                // within about three seconds after the minute begins.
                Thread.Sleep(3000);
            }
        }

        /// <summary>
        /// Stops the pressure-time worker and then writes a mode value of its own, one higher than
        /// the value the pressure worker writes for the same model: 6 instead of 5 to register 3
        /// for 257, 7 instead of 6 to register 7 for 514, and 7 instead of 6 to register 3 for 1, 3
        /// and 4.
        /// </summary>
        private void buttonPressureTimeCancel_Click(object sender, EventArgs e)
        {
            buttonPressureTimeSet.BackColor = Color.Transparent;
            // As with the PLC stop, CancelAsync only sets a flag, and the 100 ms sleep on the UI
            // thread does not wait for the worker's poll to end.
            if (backgroundWorkerPressureTime.IsBusy)
            {
                backgroundWorkerPressureTime.CancelAsync();
                Thread.Sleep(100);
            }
            // A bus failure here is reported as in СТОП, which writes the same values. Unknown
            // models get no write.
            try
            {
                if (model == 257)
                {
                    Master.WriteSingleRegister(slaveID, 3, 6);
                    Thread.Sleep(delay);
                }
                else if (model == 514)
                {
                    Master.WriteSingleRegister(slaveID, 7, 7);
                    Thread.Sleep(delay);
                }
                else if (model == 1 || model == 3 || model == 4)
                {
                    Master.WriteSingleRegister(slaveID, 3, 7);
                    Thread.Sleep(delay);
                }
            }
            catch
            {
                MessageBox.Show("Перевести преобразователь в режим задания частоты через интерфейс не удалось", "Ошибка!");
            }
            // Enabled after the mode write whether the write succeeded or failed.
            timerIndication.Enabled = true;
        }
    }
}
