/*
 * Tests what the form shows at start, the restore from the settings file, the help menu texts, and
 * saving then loading the settings. xUnit makes a new instance for each test, so the constructor
 * and Dispose delete the file before and after each test. No test sees a file left by another.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ESModbus.Tests
{
    public class StartAndSettingsTests : IDisposable
    {
        /// <summary>
        /// The file sits in the folder the tests run from, where the form finds it when it starts.
        /// </summary>
        private static readonly string settings = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Settings.txt");

        public StartAndSettingsTests()
        {
            File.Delete(settings);
        }

        public void Dispose()
        {
            File.Delete(settings);
        }

        [Fact]
        public void StartShowsTabsAndMenusAndRestoresSavedSettings()
        {
            // The file has 40 lines with one setting each. All start as "0", and those checked
            // here are set: 0 port, 1 device number, 2 baud rate, 3 data bits, 4 parity, 5 stop
            // bits, 6 first frequency preset, 34 first pressure hour.
            var lines = Enumerable.Repeat("0", 40).ToArray();
            lines[0] = "/tmp/es-saved-port";
            lines[1] = "5";
            lines[2] = "19200";
            lines[3] = "8";
            lines[4] = "На четность";
            lines[5] = "2";
            // The comma is read as the decimal separator, so "-12,5" comes back as -12.5.
            lines[6] = "-12,5";
            lines[34] = "07";
            File.WriteAllLines(settings, lines);

            using (var panel = new Panel())
            {
                var tabs = panel.Get<TabControl>("tabControlMain").TabPages.Cast<TabPage>().Select(t => t.Text);
                Assert.Equal(new[] { "Пульт", "Скорости", "Настройки", "ПЛК", "ПИД", "Параметры" }, tabs);
                var menus = panel.Get<MenuStrip>("menuStripMain").Items.Cast<ToolStripItem>().Select(i => i.Text);
                Assert.Equal(new[] { "Файл", "Помощь" }, menus);

                Assert.Equal("/tmp/es-saved-port", panel.Text("comboBoxPort"));
                Assert.Equal(5, panel.Get<NumericUpDown>("numericUpDownDeviceNumber").Value);
                Assert.Equal("19200", panel.Text("domainUpDownBaudRate"));
                Assert.Equal("На четность", panel.Text("domainUpDownParity"));
                Assert.Equal(2, panel.Get<NumericUpDown>("numericUpDownStopBit").Value);
                Assert.Equal(-12.5m, panel.Get<NumericUpDown>("numericUpDownFreqSet1").Value);
                Assert.Equal("07", panel.Text("comboBoxPressureH1"));
            }
        }

        [Fact]
        public void HelpItemsAndAboutShowTheirTexts()
        {
            using (var panel = new Panel())
            using (var boxes = new MessageBoxes())
            {
                string[] items = { "установкаСоединенияToolStripMenuItem", "вкладкаПультToolStripMenuItem", "вкладкаСкоростиToolStripMenuItem",
                    "вкладкаПЛКToolStripMenuItem", "вкладкаПИДToolStripMenuItem", "вкладкаПараметрыToolStripMenuItem",
                    "telegramботToolStripMenuItem", "ToolStripMenuItemAbout" };
                // Waiting for each message before the next click keeps boxes.Texts[i] the text of
                // items[i].
                for (int i = 0; i < items.Length; i++)
                {
                    panel.Get<ToolStripMenuItem>(items[i]).PerformClick();
                    Panel.WaitUntil(() => boxes.Texts.Length == i + 1, 5000);
                }
                // Index 0 is the connection help, index 6 the bot's command list, and index 7 the
                // about box.
                Assert.Contains("ПОДКЛЮЧИТЬ", boxes.Texts[0]);
                Assert.Contains("/write P0.00 0 - записать значение параметра", boxes.Texts[6]);
                Assert.Contains("Версия", boxes.Texts[7]);
            }
        }

        [Fact]
        public void SavedSettingsComeBackOnLoadAndAMissingFileIsReported()
        {
            using (var panel = new Panel())
            using (var boxes = new MessageBoxes())
            {
                // The constructor deleted the file, so this load must report it missing.
                panel.Get<ToolStripMenuItem>("загрузитьНастройкиToolStripMenuItem").PerformClick();
                Panel.WaitUntil(() => boxes.Texts.Length == 1, 5000);
                Assert.Equal("Файл настроек не обнаружен", boxes.Texts[0]);

                panel.Get<ComboBox>("comboBoxPort").Text = "/tmp/es-port";
                panel.Get<NumericUpDown>("numericUpDownFreqSet3").Value = 33.33m;
                panel.Get<NumericUpDown>("numericUpDownT10").Value = 86400;
                panel.Get<ComboBox>("comboBoxSensorRange").Text = "0 - 16 бар";
                panel.Get<NumericUpDown>("numericUpDownPressure2").Value = 2.5m;
                panel.Get<ToolStripMenuItem>("сохранитьНастройкиToolStripMenuItem").PerformClick();

                // Each value is changed away from what was saved, so the load must bring every one
                // of them back.
                panel.Get<ComboBox>("comboBoxPort").Text = "";
                panel.Get<NumericUpDown>("numericUpDownFreqSet3").Value = 0;
                panel.Get<NumericUpDown>("numericUpDownT10").Value = 0;
                panel.Get<ComboBox>("comboBoxSensorRange").Text = "0 - 6 бар";
                panel.Get<NumericUpDown>("numericUpDownPressure2").Value = 0;
                panel.Get<ToolStripMenuItem>("загрузитьНастройкиToolStripMenuItem").PerformClick();

                Assert.Equal("/tmp/es-port", panel.Text("comboBoxPort"));
                Assert.Equal(33.33m, panel.Get<NumericUpDown>("numericUpDownFreqSet3").Value);
                Assert.Equal(86400, panel.Get<NumericUpDown>("numericUpDownT10").Value);
                Assert.Equal("0 - 16 бар", panel.Text("comboBoxSensorRange"));
                Assert.Equal(2.5m, panel.Get<NumericUpDown>("numericUpDownPressure2").Value);
                // The missing-file message is the only one, so the save and the later load show
                // none.
                Assert.Single(boxes.Texts);
            }
        }
    }
}
