/*
 * Runs a Telegram chat bot that lets the drive behind the Modbus link be watched or controlled
 * from a chat. Each of the two start buttons cancels the other mode's BackgroundWorker and starts
 * its own. Both workers run RunBot, which polls the Bot API about once a second and passes each
 * message text to an answer function for its mode. The monitoring answer only formats the display
 * labels for /state. The control answer moves the text onto the UI thread with Invoke into
 * BotCommand, which drives the same click handlers and Modbus registers as the form; because
 * control mode turns off the display timer, BotCommand refreshes the labels itself before
 * replying.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;
using Modbus;
using Modbus.Device;
using Modbus.Utility;

using System.Net;
using Newtonsoft.Json.Linq;
using System.Linq;


namespace ESModbus
{
    public partial class Form_ES_Modbus : Form
    {
        /// <summary>
        /// Designer container; Dispose releases it.
        /// </summary>
        private IContainer components;



        //Телеграм-бот управления
        //Запуск
        private void buttonBotOn_Click(object sender, EventArgs e)
        {
            // Only one bot button is lit at a time, marking the running mode.
            buttonBotMonitoringOn.BackColor = Color.Transparent;
            buttonBotOn.BackColor = Color.LightGreen;
            timerIndication.Enabled = false; //Выключаем обновление информации на дисплее
            labelState.Text = "";
            labelWorkF.Text = "Дисплей пульта отключен";
            labelSetF.Text = "на время управления";
            labelOutU.Text = "с помощью Telegram-бота";
            labelOutI.Text = "";
            // Repaints the cleared display now, since this handler holds the UI thread until it
            // returns.
            Application.DoEvents();
            if (backgroundWorkerBotMonitoring.IsBusy)
            {
                // CancelAsync only sets a flag, which RunBot reads once after each poll.
                backgroundWorkerBotMonitoring.CancelAsync();
                Thread.Sleep(50);
            }
            try
            {
                // The IsBusy check keeps RunWorkerAsync from being called on a running worker; the
                // catch shows the message for any failure to start.
                if (backgroundWorkerBot.IsBusy != true)
                {
                    backgroundWorkerBot.RunWorkerAsync();
                }
            }
            catch
            {
                MessageBox.Show("Произошел сбой, ведомое устройство не подключено или бот уже запущен в режиме управления", "Внимание!");
            }
        }

        //Остановка
        private void buttonBotOff_Click(object sender, EventArgs e)
        {
            buttonBotOn.BackColor = Color.Transparent;
            buttonBotMonitoringOn.BackColor = Color.Transparent;
            if (backgroundWorkerBot.IsBusy)
            {
                backgroundWorkerBot.CancelAsync();
                // RunBot checks the flag once per loop and then sleeps 1000 ms, so the 1050 ms
                // wait gives the loop time to see the flag and return.
                Thread.Sleep(1050);
            }
            if (backgroundWorkerBotMonitoring.IsBusy)
            {
                backgroundWorkerBotMonitoring.CancelAsync();
                Thread.Sleep(1050);
            }
            try
            {
                timerIndication.Enabled = true; //Включаем обновление информации на дисплее
            }
            catch
            {
                MessageBox.Show("Произошел сбой или ведомое устройство не подключено", "Ошибка!");
            }
        }

        /// <summary>
        /// Converts a frequency in display units to the device's integer form and writes it to
        /// register FReg, unless the device reports a step state or the value is over the maximum.
        /// </summary>
        private void SetF(decimal numericUpDownFValue)
        {
            buttonPressureSet.BackColor = Color.Transparent;
            radioButtonFreq1.Checked = false;
            radioButtonFreq2.Checked = false;
            radioButtonFreq3.Checked = false;
            radioButtonFreq4.Checked = false;
            radioButtonFreq5.Checked = false;
            radioButtonFreq6.Checked = false;
            try
            {
                // Scales to an integer: 50.00 becomes 5000, and for model 3 or 4 it is then
                // divided by 10, giving 500.
                frequencySet = Convert.ToInt32(numericUpDownFValue * 100);
                if (model == 3 || model == 4)
                {
                    frequencySet = frequencySet / 10;
                }

                // Fills the shared Steparr, which BotCommand reads right after this call to choose
                // the direction.
                Steparr = Master.ReadHoldingRegisters(slaveID, 4096, 1);
                Thread.Sleep(delay);

                int step = Convert.ToInt16(Steparr[0]);
                // A read value of 3 or 4 refuses the change with the step-mode message.
                if (step != 3 && step != 4)
                {
                    // Only the upper bound is checked; a negative value passes and its magnitude
                    // is written, leaving the sign to the caller.
                    if (frequencySet <= frequencyMaximum)
                    {
                        if (FReg == 8192)
                        {
                            // Writes the frequency as a share of the maximum scaled to 10000: with
                            // a maximum of 5000 and -2500 requested, 10000 * 2500 / 5000 = 5000.
                            frequencySetModbus = Convert.ToUInt16(10000 * Math.Abs(frequencySet) / frequencyMaximum);
                        }
                        else
                        {
                            // Other registers take the raw magnitude, e.g. 5000 for 50.00.
                            frequencySetModbus = Convert.ToUInt16(Math.Abs(frequencySet));
                        }
                        Master.WriteSingleRegister(slaveID, FReg, frequencySetModbus);
                        Thread.Sleep(delay);
                    }
                    else
                    {
                        MessageBox.Show("Задание не может быть больше максимальной частоты", "Ошибка!");
                        // Puts the maximum back in display units: 5000 / 100 = 50, or for model 3
                        // or 4 with a maximum of 500, 500 / 10 = 50.
                        numericUpDownF.Value = Convert.ToDecimal(frequencyMaximum) / ((model == 3 || model == 4) ? 10 : 100);
                    }
                }
                else
                {
                    MessageBox.Show("В режиме ШАГ задание частоты изменить нельзя", "Ошибка!");
                }
            }
            catch
            {
                // Errors are shown and not rethrown, so a bot /setF that fails still replies with
                // the display lines, and the reply waits until the box is closed.
                MessageBox.Show("Произошел сбой или ведомое устройство не подключено", "Ошибка!");
            }
        }

        private void buttonBotMonitoringOn_Click(object sender, EventArgs e)
        {
            buttonBotOn.BackColor = Color.Transparent;
            buttonBotMonitoringOn.BackColor = Color.LightGreen;
            if (backgroundWorkerBot.IsBusy)
            {
                backgroundWorkerBot.CancelAsync();
                Thread.Sleep(50);
            }
            try
            {
                if (backgroundWorkerBotMonitoring.IsBusy != true)
                {
                    // Same IsBusy guard as the control start.
                    backgroundWorkerBotMonitoring.RunWorkerAsync();
                }
            }
            catch
            {
                MessageBox.Show("Произошел сбой, ведомое устройство не подключено или бот уже запущен в режиме мониторинга", "Внимание!");
            }

            try
            {
                // Unlike control mode, monitoring keeps the timer running, since the /state reply
                // reads the labels the timer updates.
                timerIndication.Enabled = true; //Включаем обновление информации на дисплее
            }
            catch
            {
                MessageBox.Show("Произошел сбой или ведомое устройство не подключено", "Ошибка!");
            }
        }

        //Телеграм-бот в режиме мониторинга
        private void backgroundWorkerBotMonitoring_DoWork(object sender, DoWorkEventArgs e)
        {
            RunBot(backgroundWorkerBotMonitoring, text =>
            {
                // Any other text, compared case-insensitively, gets the usage hint.
                if (text.ToLower() == "/state")
                {
                    text = string.Format("{0} \n{1} \n{2} \n{3} \n{4}", labelState.Text, labelWorkF.Text, labelSetF.Text, labelOutU.Text, labelOutI.Text);
                }
                else
                {
                    text = "Недействительная команда. В режиме мониторинга воспользуйтесь командой /state для получения информации о текущем состоянии преобразователя.";
                }
                return text;
            });
        }

        /// <summary>
        /// The bot of either mode: skips the chat messages already waiting, then polls for new ones
        /// each second until the worker is cancelled, and sends each the reply that answer gives.
        /// </summary>
        private void RunBot(BackgroundWorker worker, Func<string, string> answer)
        {
            Thread.CurrentThread.Priority = ThreadPriority.Normal;
            JToken[] result;
            string from = "";
            string text = "";
            string botToken = "YOUR_TELEGRAM_BOT_TOKEN";

            var client = new WebClient();
            // Every API method is called as a GET on this base plus the method name.
            string url = string.Format("{0}/bot{1}", TelegramApiUrl, botToken);

            int offset = 0;
            // Startup pass: the loop leaves offset at the last pending update_id, so the first
            // poll asks only for newer updates and messages sent while the bot was off get no
            // answer. With nothing pending, offset stays 0 and polling starts from 1. This request
            // is outside the try, so a network failure here ends the worker.
            string url_p = string.Format("{0}/getUpdates?offset={1}", url, offset + 1);
            string json = client.DownloadString(url_p);
            result = JObject.Parse(json)["result"].ToArray();
            foreach (var message in result)
            {
                offset = Convert.ToInt32(message["update_id"]);
            }

            while (true)
            {
                // A request that fails, as while the network is down, is tried again at the next
                // poll, so the bot goes on answering.
                try
                {
                    // Asking from the last id + 1 makes the Bot API drop the updates already
                    // handled, so each is answered once. Only WebException is absorbed below; any
                    // other exception, such as a reply that does not parse, ends the worker.
                    url_p = string.Format("{0}/getUpdates?offset={1}", url, offset + 1);
                    json = client.DownloadString(url_p);
                    result = JObject.Parse(json)["result"].ToArray();

                    foreach (JToken message in result)
                    {
                        // The offset advances even for updates that are skipped or fail, so they
                        // are not fetched again.
                        offset = Convert.ToInt32(message["update_id"]);
                        // An update without a message, such as an edited one, has no sender to answer.
                        if (message["message"] == null)
                        {
                            continue;
                        }
                        // A failure in answer, including one BotCommand raises through Invoke such
                        // as a missing /setF value, is reported back to the chat.
                        try
                        {
                            from = message["message"]["from"]["id"].ToString();
                            text = message["message"]["text"].ToString();
                            text = answer(text);
                            url_p = string.Format("{0}/sendMessage?chat_id={1}&text={2}", url, from, text);
                            json = client.DownloadString(url_p);
                        }
                        catch
                        {
                            text = "Произошел сбой или ведомое устройство не подключено. Пожалуйста, повторите команду.";
                            url_p = string.Format("{0}/sendMessage?chat_id={1}&text={2}", url, from, text);
                            // This send has no inner guard; a WebException here reaches the outer
                            // catch and drops the rest of this batch.
                            json = client.DownloadString(url_p);
                        }
                    }
                }
                catch (WebException)
                {
                }
                // Cancellation is seen only here, after a whole poll, so stopping takes up to the
                // request time plus one second.
                if (worker.CancellationPending)
                {
                    return;
                }
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// The Bot API address: the environment variable TELEGRAM_API_URL, else the real one.
        /// </summary>
        private static string TelegramApiUrl
        {
            // Read each time the property is used; RunBot uses it once, when it builds its base
            // URL.
            get { return Environment.GetEnvironmentVariable("TELEGRAM_API_URL") ?? "https://api.telegram.org"; }
        }

        /// <summary>
        /// The commands of the control mode, as the help lists them and the bot replies them.
        /// </summary>
        private const string botCommands = "    /state - получение информации о текущем состоянии преобразователя;\n    /setF 50,00 - установка задания частоты (отрицательное значение задания означает вращение в обратном направлении);\n    /go - запуск;\n    /stepF - ШАГ вперед;\n    /stepR - ШАГ назад;\n    /stop - останов;\n    /stopOff - останов выбегом;\n    /startPLC - запустить один цикл ПЛК;\n    /startPLCm - запустить ПЛК с повторением цикла;\n    /setP 2,5 - задать давление (в приложении заранее должен быть настроен диапазон датчика);\n    /read P0.00 - прочитать значение параметра;\n    /write P0.00 0 - записать значение параметра;\n    /errRes - сброс ошибки.\n";

        //Телеграм-бот в режиме управления
        private void backgroundWorkerBot_DoWork(object sender, DoWorkEventArgs e)
        {
            // Invoke runs BotCommand on the UI thread, where it can set controls and call click
            // handlers, and blocks this worker until the reply returns; exceptions pass back
            // through Invoke into RunBot's catch.
            RunBot(backgroundWorkerBot, text => (string)Invoke(new Func<string, string>(BotCommand), text));
        }

        /// <summary>
        /// Carries out one command of the control mode through the handler that does it, on the UI
        /// thread, and returns the reply: the display lines, or the parameter for /read and /write.
        /// </summary>
        private string BotCommand(string command)
        {
            // Splits on single spaces, so two spaces before a value leave an empty word and the
            // conversion fails with the failure reply.
            string[] words = command.Split(' ');
            // Commands match case-insensitively; /state only falls through to the display reply
            // below.
            switch (words[0].ToLower())
            {
                case "/state":
                    break;
                case "/setf":
                    // Convert.ToDecimal uses the current culture, which sets whether the comma
                    // shown in the help is read as the decimal separator.
                    decimal frequency = Convert.ToDecimal(words[1]);
                    SetF(frequency);
                    // The direction follows the sign, as a preset speed sets it, by the state SetF read.
                    if ((Steparr[0] == 1) || (Steparr[0] == 2))
                    {
                        // Writes to the same register SetF read: 2 for a negative frequency, 1
                        // otherwise.
                        Master.WriteSingleRegister(slaveID, 0x1000, (ushort)(frequency < 0 ? 2 : 1));
                        Thread.Sleep(delay);
                    }
                    else { domainUpDownStart.Text = frequency < 0 ? "Вращение НАЗАД" : "Вращение ВПЕРЕД"; }
                    break;
                case "/go":
                    // The direction follows the sign of the last frequency SetF stored.
                    domainUpDownStart.Text = frequencySet < 0 ? "Вращение НАЗАД" : "Вращение ВПЕРЕД";
                    buttonStart_Click(this, EventArgs.Empty);
                    break;
                case "/stepf":
                    domainUpDownStart.Text = "ШАГ вперед";
                    buttonStart_Click(this, EventArgs.Empty);
                    break;
                case "/stepr":
                    domainUpDownStart.Text = "ШАГ назад";
                    buttonStart_Click(this, EventArgs.Empty);
                    break;
                case "/stop":
                    domainUpDownStop.Text = "Плавный останов";
                    buttonStop_Click(this, EventArgs.Empty);
                    break;
                case "/stopoff":
                    domainUpDownStop.Text = "Останов выбегом";
                    buttonStop_Click(this, EventArgs.Empty);
                    break;
                case "/errres":
                    domainUpDownStop.Text = "Сброс ошибки";
                    buttonStop_Click(this, EventArgs.Empty);
                    break;
                case "/startplc":
                case "/startplcm":
                    // Both PLC commands use the same handler; only the cycle checkbox differs.
                    checkBoxCyclePLC.Checked = words[0].ToLower() == "/startplcm";
                    buttonStartPLC1_Click(this, EventArgs.Empty);
                    break;
                case "/setp":
                    numericUpDownPressureSet.Value = Convert.ToDecimal(words[1]);
                    buttonPressureSet_Click(this, EventArgs.Empty);
                    break;
                case "/read":
                case "/write":
                    // P0.00 splits at the dot into P0 and 00 for the two selectors; a name without
                    // a dot throws and the failure reply is sent.
                    comboBoxParameterSym1.Text = words[1].Split('.')[0];
                    comboBoxParameterSym2.Text = words[1].Split('.')[1];
                    // A third word makes this a write; words past it are ignored.
                    if (words.Length > 2)
                    {
                        textBoxParameterValue.Text = words[2];
                        buttonWrite_Click(this, EventArgs.Empty);
                    }
                    else
                    {
                        buttonRead_Click(this, EventArgs.Empty);
                    }
                    // Replies with the parameter name label and the value box as the read or write
                    // handler left them.
                    return string.Format("{0} {1} = {2}", words[1], labelParameterName.Text, textBoxParameterValue.Text);
                default:
                    // Unknown commands get the command list and send nothing to the device.
                    return "Команды режима управления:\n" + botCommands;
            }
            // The display timer is off in control mode, so its tick handler is called once here to
            // refresh the labels that form the reply.
            timerIndication_Tick(this, EventArgs.Empty);
            return string.Format("{0} \n{1} \n{2} \n{3} \n{4}", labelState.Text, labelWorkF.Text, labelSetF.Text, labelOutU.Text, labelOutI.Text);
        }

        //Справка по Telegram-боту
        private void telegramботToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The help ends with the same botCommands list the bot sends.
            MessageBox.Show("    Telegram-бот позволяет удаленно управлять преобразователем с Вашего мобильного устройства или удаленного компьютера. В бесплатной версии для знакомства с данной функцией используется бот с именем @Drive_Panel_Demo_bot. Для того чтобы Вашим преобразователем не могли управлять посторонние для каждой платной версии создается свой собственный бот. \n    Бот может работать в двух режимах - мониторинга (позволяет просмотреть состояние преобразователя с помощью команды /state) и управления. В режиме управления дисплей вкладки 'Пульт' блокируется, однако кнопки приложения сохраняют функциональность. \n    Формат команд режима управления приведен ниже. Запоминать команды нет необходимости, так как их список выводится ботом при вводе любого символа или некорректной команды. \n" + botCommands, "Справка - Telegram-бот");
        }

        /// <summary>
        /// Releases the designer components on an explicit dispose, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
