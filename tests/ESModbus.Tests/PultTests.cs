/*
 * Tests the Пульт and Скорости controls: connecting to a Drive of a given model, the display that
 * panel.Tick fills from the drive's registers, and the commands written to 0x1000 and the
 * frequency to 0x2000. The expected values show a command code for each start and stop choice: 1
 * to 4 for the start modes and 5 to 7 for the stops. A frequency is written as a share of the
 * maximum, with 10000 standing for the full 50 Hz. MessageBoxes collects the texts of the message
 * boxes shown, so refusals can be checked as strings.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace ESModbus.Tests
{
    /// <summary>Connect, display and the controls of Пульт and Скорости against the drive stand-in.</summary>
    public class PultTests
    {
        /// <summary>
        /// Each row gives the model the drive reports, the name shown, the register for the
        /// frequency source, and the value Connect writes to it.
        /// </summary>
        [Theory]
        [InlineData(257, "ES022", 0x0003, 6)]
        [InlineData(514, "ES025", 0x0007, 7)]
        [InlineData(1, "ES024", 0x0003, 7)]
        public void ConnectReadsTheModelAndTakesInterfaceControl(int model, string name, ushort sourceRegister, ushort interfaceSource)
        {
            using (var drive = new Drive(model))
            using (var panel = new Panel())
            {
                panel.Connect(drive);
                Assert.Equal("ПОДКЛЮЧЕН", panel.Text("labelConnected"));
                Assert.Equal(name, panel.Text("labelModel"));
                // Connect writes 2 to 0x0001, the value P0.01 lists as control through the
                // interface.
                Assert.Equal(2, panel.Register(0x0001));
                Assert.Equal(interfaceSource, panel.Register(sourceRegister));
                Assert.True(panel.Get<Timer>("timerIndication").Enabled);
            }
        }

        [Fact]
        public void AFailedConnectGivesItsMessageAndTheNextConnectClosesTheOldPort()
        {
            using (var drive = new Drive(257))
            using (var panel = new Panel())
            {
                using (var boxes = new MessageBoxes())
                {
                    // A port name with a suffix that matches no port and an empty name must each
                    // fail to open.
                    foreach (string port in new[] { drive.Port + "-nope", "" })
                    {
                        panel.Get<ComboBox>("comboBoxPort").Text = port;
                        panel.Click("buttonConnect");
                    }
                    // The drive answers device number 1 only.
                    panel.Get<NumericUpDown>("numericUpDownDeviceNumber").Value = 2;
                    panel.Connect(drive);
                    // The messages come in this order: two port failures, then the no-answer
                    // message from a port that did open.
                    Assert.Equal(new[] { "Не удалось подключиться к порту", "Не удалось подключиться к порту", "Произошел сбой или ведомое устройство не подключено" }, boxes.Texts);
                }
                Assert.NotEqual("ПОДКЛЮЧЕН", panel.Text("labelConnected"));

                // The port opened for the unanswered connect is kept so the test can check that
                // the next connect closed it.
                var unanswered = panel.Form.SerialPort;
                panel.Get<NumericUpDown>("numericUpDownDeviceNumber").Value = 1;
                panel.Connect(drive);
                Assert.Equal("ES022", panel.Text("labelModel"));
                Assert.False(unanswered.IsOpen);
                Assert.True(panel.Form.SerialPort.IsOpen);
            }
        }

        [Fact]
        public void DisplayShowsStateFrequenciesVoltageAndCurrent()
        {
            // Registers start as address=value strings. 2500 and 5000 are hundredths of a hertz,
            // 380 volts and 57 tenths of an ampere. 0x1001=2 is the running-in-reverse state and
            // 0x1000=2 the reverse command.
            using (var drive = new Drive(257, "0x3000=2500", "0x3001=5000", "0x3003=380", "0x3004=57", "0x1001=2", "0x1000=2"))
            using (var panel = new Panel())
            {
                panel.Connect(drive);
                panel.Tick();
                Assert.Equal("Вращение НАЗАД", panel.Text("labelState"));
                Assert.Equal("Рабочая частота 25 Гц", panel.Text("labelWorkF"));
                Assert.Equal("Задание частоты 50 Гц", panel.Text("labelSetF"));
                Assert.Equal("Напряжение на выходе 380 В", panel.Text("labelOutU"));
                Assert.Equal("Ток на выходе 5,7 А", panel.Text("labelOutI"));
                Assert.Equal("РЕВЕРС", panel.Text("labelReverse"));

                // Writing 3 to the state register makes the next tick show the stopped state.
                panel.Write(0x1001, 3);
                panel.Tick();
                Assert.Equal("Остановлен", panel.Text("labelState"));

                // A drive that stops answering stops the display with one message.
                using (var boxes = new MessageBoxes())
                {
                    // The timer is still on here, so its next tick gets no answer, shows the
                    // message once and turns the timer off.
                    panel.Form.slaveID = 2;
                    Panel.WaitUntil(() => boxes.Texts.Length == 1, 5000);
                    Assert.False(panel.Get<Timer>("timerIndication").Enabled);
                    Assert.Equal("Произошел сбой или ведомое устройство не подключено", boxes.Texts[0]);
                }
            }
            // ES026 counts frequencies in tenths of a hertz.
            using (var drive = new Drive(3, "0x3000=255", "0x1001=1", "0x1000=1"))
            using (var panel = new Panel())
            {
                panel.Connect(drive);
                panel.Tick();
                Assert.Equal("Вращение ВПЕРЕД", panel.Text("labelState"));
                // For this model 255 means 25.5 Hz, shown with a comma.
                Assert.Equal("Рабочая частота 25,5 Гц", panel.Text("labelWorkF"));
                // Command 1 (forward) leaves the reverse label empty.
                Assert.Equal("", panel.Text("labelReverse"));
            }
        }

        [Fact]
        public void StartWritesTheChosenModeAndJogRefusesANormalStart()
        {
            using (var drive = new Drive())
            using (var panel = new Panel())
            using (var boxes = new MessageBoxes())
            {
                panel.Connect(drive);
                // Mode index i writes command i + 1: forward 1, reverse 2, jog forward 3, jog
                // reverse 4.
                string[] modes = { "Вращение ВПЕРЕД", "Вращение НАЗАД", "ШАГ вперед", "ШАГ назад" };
                for (int i = 0; i < modes.Length; i++)
                {
                    // Writing 5 before each start clears the previous command, because a jog
                    // command left in 0x1000 refuses the next normal start, as the end of this
                    // test shows.
                    panel.Write(0x1000, 5);
                    panel.Get<DomainUpDown>("domainUpDownStart").Text = modes[i];
                    panel.Click("buttonStart");
                    Assert.Equal(i + 1, panel.Register(0x1000));
                }
                // The last mode started, jog reverse, also sets the reverse label.
                Assert.Equal("РЕВЕРС", panel.Text("labelReverse"));

                panel.Get<DomainUpDown>("domainUpDownStart").Text = "Вращение ВПЕРЕД";
                panel.Click("buttonStart");
                Panel.WaitUntil(() => boxes.Texts.Length == 1, 5000);
                Assert.Equal("Выход из режима ШАГ только через останов", boxes.Texts[0]);
                // The refused start writes nothing, so the jog command 4 stays.
                Assert.Equal(4, panel.Register(0x1000));
            }
        }

        [Fact]
        public void StopWritesTheChosenStopAndClearsReverse()
        {
            using (var drive = new Drive())
            using (var panel = new Panel())
            {
                panel.Connect(drive);
                // Stop index i writes 5 + i: 5 smooth stop, 6 coast to a stop, 7 fault reset.
                string[] stops = { "Плавный останов", "Останов выбегом", "Сброс ошибки" };
                for (int i = 0; i < stops.Length; i++)
                {
                    // Each pass first starts in reverse, so that every stop choice is seen
                    // clearing the label.
                    panel.Get<DomainUpDown>("domainUpDownStart").Text = "Вращение НАЗАД";
                    panel.Click("buttonStart");
                    Assert.Equal("РЕВЕРС", panel.Text("labelReverse"));
                    panel.Get<DomainUpDown>("domainUpDownStop").Text = stops[i];
                    panel.Click("buttonStop");
                    Assert.Equal(5 + i, panel.Register(0x1000));
                    Assert.Equal("", panel.Text("labelReverse"));
                }
            }
        }

        [Fact]
        public void ReverseSwapsRunAndJogDirections()
        {
            using (var drive = new Drive())
            using (var panel = new Panel())
            {
                panel.Connect(drive);
                // The start uses the control's initial mode. The first reverse writes 2 and marks
                // the label yellow, and a second reverse writes 1 again.
                panel.Click("buttonStart");
                panel.Click("buttonRev");
                Assert.Equal(2, panel.Register(0x1000));
                Assert.Equal(Color.Yellow, panel.Get<Label>("labelReverse").BackColor);
                panel.Click("buttonRev");
                Assert.Equal(1, panel.Register(0x1000));

                // Reverse works the same way for jogging: 3 becomes 4 and back.
                panel.Get<DomainUpDown>("domainUpDownStart").Text = "ШАГ вперед";
                panel.Click("buttonStart");
                panel.Click("buttonRev");
                Assert.Equal(4, panel.Register(0x1000));
                panel.Click("buttonRev");
                Assert.Equal(3, panel.Register(0x1000));
            }
        }

        [Fact]
        public void SetFrequencyWritesItsShareOfTheMaximumAndRefusesMore()
        {
            using (var drive = new Drive())
            using (var panel = new Panel())
            using (var boxes = new MessageBoxes())
            {
                panel.Connect(drive);
                panel.Tick();
                panel.Get<NumericUpDown>("numericUpDownF").Value = 12.5m;
                panel.Click("buttonEnter");
                // 12.5 Hz of a 50 Hz maximum is a quarter, and 10000 × 0.25 = 2500.
                Assert.Equal(2500, panel.Register(0x2000));

                panel.Get<NumericUpDown>("numericUpDownF").Value = 60;
                panel.Click("buttonEnter");
                Panel.WaitUntil(() => boxes.Texts.Length == 1, 5000);
                Assert.Equal("Задание не может быть больше максимальной частоты", boxes.Texts[0]);
                Assert.Equal(2500, panel.Register(0x2000));
                // After the refusal the field is set back to the 50 Hz maximum, while the register
                // keeps 2500.
                Assert.Equal(50, panel.Get<NumericUpDown>("numericUpDownF").Value);
            }
        }

        [Fact]
        public void PresetWritesItsFrequencyAndANegativeOneReverses()
        {
            using (var drive = new Drive())
            using (var panel = new Panel())
            {
                panel.Connect(drive);
                panel.Tick();
                panel.Get<NumericUpDown>("numericUpDownFreqSet2").Value = 25;
                panel.Get<NumericUpDown>("numericUpDownFreqSet3").Value = -10;
                // Checking a preset's radio button writes at once, with no button click. 25 Hz
                // gives 5000 and is copied into numericUpDownF.
                panel.Get<RadioButton>("radioButtonFreq2").Checked = true;
                Assert.Equal(5000, panel.Register(0x2000));
                Assert.Equal(25, panel.Get<NumericUpDown>("numericUpDownF").Value);

                panel.Get<RadioButton>("radioButtonFreq3").Checked = true;
                // -10 Hz writes its absolute value, 2000, and switches the start choice to
                // reverse.
                Assert.Equal(2000, panel.Register(0x2000));
                Assert.Equal("Вращение НАЗАД", panel.Text("domainUpDownStart"));

                panel.Click("buttonStart");
                panel.Get<RadioButton>("radioButtonFreq2").Checked = true;
                // While the drive runs, switching presets also writes the direction: 1 for the
                // positive preset and 2 for the negative one.
                Assert.Equal(1, panel.Register(0x1000));
                panel.Get<RadioButton>("radioButtonFreq3").Checked = true;
                Assert.Equal(2, panel.Register(0x1000));
            }
        }
    }
}
