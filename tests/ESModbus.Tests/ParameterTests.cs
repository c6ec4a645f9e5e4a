/*
 * Tests reading and writing drive parameters by group and number, with Choose picking the pair in
 * two combo boxes before a button click. A read fills the name, description and value from the
 * connected model's table and colours the write button, green for P0.01 and yellow for P0.04. An
 * unconnected panel, a number outside the table or a drive that does not answer each end in a
 * message box. A write puts the value box into the register and refuses text that is not a number,
 * leaving the register as it was.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace ESModbus.Tests
{
    /// <summary>Считать and Записать on the Параметры tab, through the tables of Parameters.json.</summary>
    public class ParameterTests
    {
        /// <summary>
        /// Sets the group (e.g. "P0") before the number ("01") and clicks nothing, so each use is
        /// followed by a read or write click.
        /// </summary>
        private static void Choose(Panel panel, string group, string number)
        {
            panel.Get<ComboBox>("comboBoxParameterSym1").Text = group;
            panel.Get<ComboBox>("comboBoxParameterSym2").Text = number;
        }

        [Fact]
        public void ReadShowsAKnownParameterAndRefusesAnUnknownOne()
        {
            using (var drive = new Drive())
            using (var panel = new Panel())
            using (var boxes = new MessageBoxes())
            {
                // Before a connect no model's table is known.
                Choose(panel, "P0", "01");
                // The assertion does not wait, so this refusal must already be shown when Click
                // returns.
                panel.Click("buttonRead");
                Assert.Equal(new[] { "Такого параметра не существует либо он зарезервирован" }, boxes.Texts);

                // After Connect the same P0.01 is found and read from the drive: 2, the value its
                // description gives for control through the interface.
                panel.Connect(drive);
                panel.Click("buttonRead");
                Assert.Equal("Способ управления", panel.Text("labelParameterName"));
                Assert.Equal("0 - пульт, 2 - интерфейс", panel.Text("textBoxParameterValues"));
                Assert.Equal("2", panel.Text("textBoxParameterValue"));
                Assert.Equal(Color.Green, panel.Get<Button>("buttonWrite").BackColor);

                Choose(panel, "P0", "04");
                panel.Click("buttonRead");
                Assert.Equal("Максимальная частота", panel.Text("labelParameterName"));
                Assert.Equal("5000", panel.Text("textBoxParameterValue"));
                Assert.Equal(Color.Yellow, panel.Get<Button>("buttonWrite").BackColor);

                Choose(panel, "P5", "55");
                panel.Click("buttonRead");
                // The count of 2 includes the refusal from before the connect, and the wait allows
                // up to 5000 ms for the second one.
                Panel.WaitUntil(() => boxes.Texts.Length == 2, 5000);
                Assert.Equal("Такого параметра не существует либо он зарезервирован", boxes.Texts[1]);
                // A refused read also clears the name and value left over from P0.04.
                Assert.Equal("", panel.Text("labelParameterName"));
                Assert.Equal("", panel.Text("textBoxParameterValue"));

                // A drive that does not answer is reported.
                panel.Get<Timer>("timerIndication").Enabled = false;
                // With the indication timer off, only this read talks to the drive, so the
                // no-answer message for device 2 comes from the read itself.
                panel.Form.slaveID = 2;
                Choose(panel, "P0", "04");
                panel.Click("buttonRead");
                Assert.Equal("Произошел сбой или ведомое устройство не подключено", boxes.Texts[2]);
            }
        }

        [Fact]
        public void WriteStoresTheValueAndRefusesText()
        {
            // ES025 numbers its groups by the register's high byte: 2305 = 0x0901 is P9.01.
            using (var drive = new Drive(514))
            using (var panel = new Panel())
            using (var boxes = new MessageBoxes())
            {
                panel.Connect(drive);
                Choose(panel, "P9", "01");
                // The value typed here is written on the click and then read back from register
                // 2305.
                panel.Get<TextBox>("textBoxParameterValue").Text = "300";
                panel.Click("buttonWrite");
                Assert.Equal(300, panel.Register(2305));
                // The write leaves 300 in the box and also shows the parameter's name, without a
                // separate read.
                Assert.Equal("300", panel.Text("textBoxParameterValue"));
                Assert.Equal("Задание ПИД-регулятора A", panel.Text("labelParameterName"));

                panel.Get<TextBox>("textBoxParameterValue").Text = "три";
                panel.Click("buttonWrite");
                Panel.WaitUntil(() => boxes.Texts.Length == 1, 5000);
                Assert.Equal("Задано некорректное значение параметра", boxes.Texts[0]);
                // "три" does not parse as a number, so nothing is written and the register keeps
                // 300.
                Assert.Equal(300, panel.Register(2305));
            }
        }
    }
}
