/*
 * Tests the ПЛК step program, the PID pressure target and the pressure set by time of day through
 * the panel, checking the register writes the Drive logs. Each check takes a start index from
 * drive.Log.Length so that Writes(start) leaves out the writes made while connecting. The PLC and
 * the pressure-by-time work run on BackgroundWorkers while the indication timer is off. The tests
 * wait for IsBusy to clear and then check that the timer is back on.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ESModbus.Tests
{
    /// <summary>The ПЛК program, the PID pressure target and the pressure by time of day.</summary>
    public class PlcAndPidTests
    {
        /// <summary>
        /// Fills the frequency in Hz and the hold time in seconds of one numbered PLC step; steps
        /// not set keep their values in the form.
        /// </summary>
        private static void Step(Panel panel, int step, decimal frequency, decimal seconds)
        {
            panel.Get<NumericUpDown>("numericUpDownF" + step).Value = frequency;
            panel.Get<NumericUpDown>("numericUpDownT" + step).Value = seconds;
        }

        [Fact]
        public void PlcRunsItsStepsInOrderAndReportsAStepOverTheMaximum()
        {
            using (var drive = new Drive())
            using (var panel = new Panel())
            using (var boxes = new MessageBoxes())
            {
                panel.Connect(drive);
                panel.Tick();
                Step(panel, 1, 10, 1);
                Step(panel, 2, 60, 1);
                Step(panel, 4, -20, 1);
                // Writes(start) then returns only the writes logged after this point.
                int start = drive.Log.Length;
                panel.Click("buttonStartPLC1");
                // Starting the program turns the indication timer off before the worker finishes,
                // and the last assertion checks it is turned back on.
                Assert.False(panel.Get<Timer>("timerIndication").Enabled);
                var worker = panel.Get<BackgroundWorker>("backgroundWorkerPLC");
                Panel.WaitUntil(() => !worker.IsBusy, 10000);

                // Traced with a 50 Hz maximum: 10 Hz is 2000, written with forward (1) and then 5.
                // The -20 Hz step writes its absolute value, 4000, with reverse (2) and then 5.
                // The 60 Hz step writes no frequency, and one extra 5 stands between the two runs.
                Assert.Equal(new[] { "0x1000=5", "0x2000=2000", "0x1000=1", "0x1000=5", "0x1000=5", "0x2000=4000", "0x1000=2", "0x1000=5" }, drive.Writes(start));
                // The 60 Hz step is reported once, and the program goes on to the later steps.
                Assert.Equal(new[] { "Задание не может быть больше максимальной частоты" }, boxes.Texts);
                Assert.True(panel.Get<Timer>("timerIndication").Enabled);
            }
        }

        [Fact]
        public void PlcRepeatsItsCycleUntilStopped()
        {
            // The worker must leave the controls to the thread that made them.
            Control.CheckForIllegalCrossThreadCalls = true;
            // Disposing Finally after the loop sets the check back to false, also when an
            // assertion throws.
            using (new Finally(() => Control.CheckForIllegalCrossThreadCalls = false))
            foreach (string stop in new[] { "buttonStopPLC1", "buttonStop" })
            {
                using (var drive = new Drive())
                using (var panel = new Panel())
                {
                    panel.Connect(drive);
                    panel.Tick();
                    panel.Get<CheckBox>("checkBoxCyclePLC").Checked = true;
                    var worker = panel.Get<BackgroundWorker>("backgroundWorkerPLC");
                    // A cycle whose times are all 0 holds nowhere, and stops all the same.
                    panel.Click("buttonStartPLC1");
                    // Stop follows start at once, so the worker must notice the stop even while no
                    // step holds.
                    panel.Click(stop);
                    Panel.WaitUntil(() => !worker.IsBusy, 5000);

                    Step(panel, 1, 25, 1);
                    int start = drive.Log.Length;
                    panel.Click("buttonStartPLC1");
                    // Two writes of 5000 (25 Hz of the 50 Hz maximum) show that the one-step cycle
                    // has started over at least once.
                    Panel.WaitUntil(() => drive.Writes(start).Count(w => w == "0x2000=5000") == 2, 10000);
                    panel.Click(stop);
                    Panel.WaitUntil(() => !worker.IsBusy, 10000);

                    // After the stop the last write is 5 on 0x1000. At most one more pass (three
                    // 5000 writes in all) may slip in between the wait and the stop.
                    Assert.Equal("0x1000=5", drive.Writes(start).Last());
                    Assert.True(drive.Writes(start).Count(w => w == "0x2000=5000") <= 3);
                    Assert.True(panel.Get<Timer>("timerIndication").Enabled);
                }
            }
        }

        /// <summary>
        /// Each row gives a model, a sensor range and the four writes expected for 3 bar. Model 257
        /// uses 0x0073 to 0x0076 and writes 5 to 0x0003, and model 1 uses 0x00C8 to 0x00CB and
        /// writes 6 there. The target count depends on the range: 297 for 3 of 6 bar and 218 for 3
        /// of 10 bar.
        /// </summary>
        [Theory]
        [InlineData(257, "0 - 6 бар", new[] { "0x0073=0", "0x0076=0", "0x0074=297", "0x0003=5" })]
        [InlineData(1, "0 - 10 бар", new[] { "0x00C8=0", "0x00CB=0", "0x00C9=218", "0x0003=6" })]
        public void PressureTargetIsWrittenToThePidRegisters(int model, string range, string[] writes)
        {
            using (var drive = new Drive(model))
            using (var panel = new Panel())
            using (var boxes = new MessageBoxes())
            {
                panel.Connect(drive);
                panel.Get<ComboBox>("comboBoxSensorRange").Text = range;
                panel.Get<NumericUpDown>("numericUpDownPressureSet").Value = 3;
                int start = drive.Log.Length;
                panel.Click("buttonPressureSet");
                Assert.Equal(writes, drive.Writes(start));

                // 10.5 bar is above the top of either range, so the refusal comes before any write
                // and the log stays empty.
                panel.Get<NumericUpDown>("numericUpDownPressureSet").Value = 10.5m;
                start = drive.Log.Length;
                panel.Click("buttonPressureSet");
                Panel.WaitUntil(() => boxes.Texts.Length == 1, 5000);
                Assert.Equal("Задание давления не может быть больше верхней границы диапазона датчика", boxes.Texts[0]);
                Assert.Empty(drive.Writes(start));
            }
        }

        [Fact]
        public void PressureByTimeWritesTheTargetOfTheIntervalNowAndStopsOnCancel()
        {
            // In a 12-hour culture too, whose short times end in AM or PM.
            var thread = System.Threading.Thread.CurrentThread;
            var culture = thread.CurrentCulture;
            // DefaultThreadCurrentCulture is set as well so that the worker's threads also format
            // times in en-US. Finally restores both when disposed.
            thread.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("en-US");
            using (new Finally(() => { thread.CurrentCulture = culture; CultureInfo.DefaultThreadCurrentCulture = null; }))
            using (var drive = new Drive())
            using (var panel = new Panel())
            {
                panel.Connect(drive);
                // Now lies in the interval from the first time (an hour ago) to the second (in an hour).
                DateTime now = DateTime.Now;
                // "HH" gives a two-digit 24-hour value, e.g. at 15:20 the interval runs from "14"
                // to "16".
                panel.Get<ComboBox>("comboBoxPressureH1").Text = now.AddHours(-1).ToString("HH");
                panel.Get<ComboBox>("comboBoxPressureH2").Text = now.AddHours(1).ToString("HH");
                panel.Get<ComboBox>("comboBoxSensorRange").Text = "0 - 6 бар";
                panel.Get<NumericUpDown>("numericUpDownPressure1").Value = 3;
                panel.Get<NumericUpDown>("numericUpDownPressure2").Value = 1.5m;
                int start = drive.Log.Length;
                panel.Click("buttonPressureTimeSet");
                Assert.False(panel.Get<Timer>("timerIndication").Enabled);
                // The worker makes the same four writes for 3 bar on 0 - 6 бар as the 257 row of
                // the theory above.
                Panel.WaitUntil(() => drive.Writes(start).Length == 4, 5000);
                Assert.Equal(new[] { "0x0073=0", "0x0076=0", "0x0074=297", "0x0003=5" }, drive.Writes(start));

                // The clock crossing into the other interval is a change of the switch times.
                panel.Set("pressureTimeInt2", panel.Get<int>("pressureTimeInt1"));
                // The worker then writes a new set of four. The seventh write overall is 199, the
                // target for the second interval's 1.5 bar.
                Panel.WaitUntil(() => drive.Writes(start).Length == 8, 5000);
                Assert.Equal("0x0074=199", drive.Writes(start)[6]);

                start = drive.Log.Length;
                // Cancel writes only 6 to 0x0003, where the pressure target had put 5.
                panel.Click("buttonPressureTimeCancel");
                var worker = panel.Get<BackgroundWorker>("backgroundWorkerPressureTime");
                Panel.WaitUntil(() => !worker.IsBusy, 5000);
                Assert.Equal(new[] { "0x0003=6" }, drive.Writes(start));
                Assert.True(panel.Get<Timer>("timerIndication").Enabled);

                // A drive that does not answer the cancel is reported.
                using (var boxes = new MessageBoxes())
                {
                    panel.Get<Timer>("timerIndication").Enabled = false;
                    // With the timer off and device 2 unanswered, the message must come from the
                    // cancel's own write, and it is shown before Click returns.
                    panel.Form.slaveID = 2;
                    panel.Click("buttonPressureTimeCancel");
                    Assert.Equal(new[] { "Перевести преобразователь в режим задания частоты через интерфейс не удалось" }, boxes.Texts);
                }
            }
        }
    }
}
