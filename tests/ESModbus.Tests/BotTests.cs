using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace ESModbus.Tests
{
    /// <summary>The Telegram bot in both modes and off, against the Bot API stand-in.</summary>
    public class BotTests
    {
        [Fact]
        public void MonitoringAnswersStateAndHintsOtherwise()
        {
            // 2500 at 0x3000 must appear as 25 Гц, so the value is read as hundredths of a hertz.
            using (var drive = new Drive(257, "0x3000=2500", "0x1001=3"))
            using (var api = new BotApi())
            using (var panel = new Panel())
            {
                panel.Connect(drive);
                panel.Tick();
                panel.Click("buttonBotMonitoringOn");
                // Waiting for the bot's second poll keeps /state from falling among the updates it
                // skips at its start.
                api.WaitForPolling();
                string state = api.Say("/state");
                Assert.Contains("Остановлен", state);
                Assert.Contains("Рабочая частота 25 Гц", state);
                Assert.Contains("Ток на выходе", state);
                Assert.StartsWith("Недействительная команда", api.Say("привет"));
            }
        }

        [Fact]
        public void MonitoringOutlivesAFailedPollAndAnswersOnlyMessages()
        {
            // A Bot API of the test's own: the poll after the skip fails, and the next brings an
            // edited message, which has no "message", and then a message from user 7.
            string url = "http://127.0.0.1:" + BotApi.FreePort();
            var listener = new HttpListener();
            listener.Prefixes.Add(url + "/");
            listener.Start();
            var chats = new List<string>();
            int polls = 0;
            // Polls are counted atomically, and sendMessage calls are not counted as polls.
            new System.Threading.Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext context = listener.GetContext();
                    string result = "[]";
                    if (context.Request.Url.AbsolutePath.EndsWith("sendMessage"))
                        lock (chats) chats.Add(context.Request.QueryString["chat_id"]);
                    else if (System.Threading.Interlocked.Increment(ref polls) == 2)
                        context.Response.StatusCode = 502;
                    else if (polls == 3)
                        result = "[{'update_id':1,'edited_message':{'from':{'id':5},'text':'/state'}},{'update_id':2,'message':{'from':{'id':7},'text':'/state'}}]";
                    byte[] body = Encoding.UTF8.GetBytes("{'ok':true,'result':" + result + "}");
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
            Environment.SetEnvironmentVariable("TELEGRAM_API_URL", url);
            // Finally clears the variable even when an assertion throws, so later tests do not
            // reach a dead listener.
            using (new Finally(() => Environment.SetEnvironmentVariable("TELEGRAM_API_URL", null)))
            using (var drive = new Drive())
            using (var panel = new Panel())
            {
                panel.Connect(drive);
                panel.Click("buttonBotMonitoringOn");
                // A fourth poll shows that the bot outlived the 502 and went past the third batch.
                // A reply only to chat 7 shows that the edited message went unanswered.
                Panel.WaitUntil(() => polls >= 4, 10000);
                lock (chats) Assert.Equal(new[] { "7" }, chats);
            }
        }

        [Fact]
        public void ControlModeCarriesOutTheCommandsOfItsHelp()
        {
            using (var drive = new Drive(257, "0x1000=5"))
            using (var api = new BotApi())
            using (var panel = new Panel())
            {
                panel.Connect(drive);
                panel.Tick();
                panel.Click("buttonBotOn");
                // In control mode the display timer stays off.
                Assert.False(panel.Get<Timer>("timerIndication").Enabled);
                api.WaitForPolling();

                Assert.Contains("Задание частоты", api.Say("/setF 25,00"));
                // Both frequencies fit |F| / Fmax × 10000, with Fmax 5000 (50,00 Hz) at register 4
                // for model 257. 25/50 gives 5000, and 10/50 gives 2000.
                Assert.Equal(5000, panel.Register(0x2000));
                Assert.Contains("Рабочая частота", api.Say("/go"));
                Assert.Equal(1, panel.Register(0x1000));
                api.Say("/setF -10,00");
                Assert.Equal(2000, panel.Register(0x2000));
                // A negative frequency also changes 0x1000, from 1 to 2.
                Assert.Equal(2, panel.Register(0x1000));
                api.Say("/stopOff");
                Assert.Equal(6, panel.Register(0x1000));

                // For model 257, P0.04 reads register 4 and P0.03 writes register 3.
                Assert.Equal("P0.04 Максимальная частота = 5000", api.Say("/read P0.04"));
                Assert.Equal("P0.03 Способ задания частоты A = 7", api.Say("/write P0.03 7"));
                Assert.Equal(7, panel.Register(3));
                Assert.Contains("/setF 50,00", api.Say("/помощь"));
            }
        }

        [Fact]
        public void BotOffAnswersNoMoreAndTheDisplayRunsAgain()
        {
            using (var drive = new Drive())
            using (var api = new BotApi())
            using (var panel = new Panel())
            {
                panel.Connect(drive);
                panel.Tick();
                panel.Click("buttonBotOn");
                api.WaitForPolling();
                api.Say("/state");
                panel.Click("buttonBotOff");
                var worker = panel.Get<BackgroundWorker>("backgroundWorkerBot");
                // The count is taken only after the worker has stopped, so a late answer to the
                // earlier /state cannot count as an answer to the new one.
                Panel.WaitUntil(() => !worker.IsBusy, 5000);
                Assert.True(panel.Get<Timer>("timerIndication").Enabled);
                int answered = api.Replies.Length;
                api.Type("/state");
                var clock = Stopwatch.StartNew();
                // This works as a 3-second pause that keeps pumping messages. The 5000 ms limit is
                // never reached first.
                Panel.WaitUntil(() => clock.ElapsedMilliseconds > 3000, 5000);
                Assert.Equal(answered, api.Replies.Length);
            }
        }
    }
}
