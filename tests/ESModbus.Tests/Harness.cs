using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ESModbus;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ESModbus.Tests
{
    /// <summary>The converter's stand-in (stubs/Drive) behind a socat pty of its own.</summary>
    public sealed class Drive : IDisposable
    {
        public readonly string Port = Path.Combine(Path.GetTempPath(), "es-test-" + Guid.NewGuid().ToString("N").Substring(0, 8));
        private readonly Process socat;
        private readonly StringBuilder log = new StringBuilder();

        public Drive(int model = 257, params string[] registers)
        {
            string drive = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Drive.exe");
            var start = new ProcessStartInfo("socat", string.Format("PTY,link={0},raw,echo=0 \"EXEC:mono {1} --model {2} {3}\"", Port, drive, model, string.Join(" ", registers)))
            {
                UseShellExecute = false,
                RedirectStandardError = true
            };
            socat = Process.Start(start);
            socat.ErrorDataReceived += (sender, e) => { lock (log) log.AppendLine(e.Data); };
            socat.BeginErrorReadLine();
            Panel.WaitUntil(() => File.Exists(Port) && Log.Contains("Drive stand-in"), 10000);
        }

        /// <summary>Every request the drive served, one line each.</summary>
        public string Log
        {
            get { lock (log) return log.ToString(); }
        }

        /// <summary>The registers written since the log held the given number of characters, as "address=value".</summary>
        public string[] Writes(int from = 0)
        {
            return Log.Substring(from).Split('\n').Where(l => l.StartsWith("06 write"))
                .Select(l => l.Split(' ')).Select(w => w[2] + "=" + w[5]).ToArray();
        }

        public void Dispose()
        {
            try { socat.Kill(); } catch (InvalidOperationException) { }
        }
    }

    /// <summary>The Telegram Bot API stand-in (stubs/TelegramBotApi) on a free port of 127.0.0.1.</summary>
    public sealed class BotApi : IDisposable
    {
        public readonly string Url;
        private readonly Process server;
        private readonly List<string> replies = new List<string>();
        private int polls;
        private volatile bool listening;

        /// <summary>A port of 127.0.0.1 that nothing listens on.</summary>
        public static int FreePort()
        {
            var free = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            free.Start();
            int port = ((System.Net.IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            return port;
        }

        public BotApi()
        {
            int port = FreePort();
            Url = "http://127.0.0.1:" + port;
            var start = new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TelegramBotApi.exe") + " " + port)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            start.StandardOutputEncoding = Encoding.UTF8;
            server = Process.Start(start);
            server.OutputDataReceived += (sender, e) =>
            {
                lock (replies)
                {
                    if (e.Data != null && e.Data.StartsWith("Telegram Bot API stand-in"))
                        listening = true;
                    else if (e.Data != null && e.Data.StartsWith("> "))
                        replies.Add(e.Data.Substring(2));
                    else if (e.Data != null && e.Data.StartsWith("  ") && replies.Count > 0)
                        replies[replies.Count - 1] += "\n" + e.Data.Substring(2);
                }
            };
            server.ErrorDataReceived += (sender, e) => { if (e.Data != null && e.Data.StartsWith("getUpdates")) Interlocked.Increment(ref polls); };
            server.BeginOutputReadLine();
            server.BeginErrorReadLine();
            Panel.WaitUntil(() => listening, 10000);
            Environment.SetEnvironmentVariable("TELEGRAM_API_URL", Url);
        }

        /// <summary>The bot's replies so far.</summary>
        public string[] Replies
        {
            get { lock (replies) return replies.ToArray(); }
        }

        /// <summary>Waits until the bot polls again past the updates it skips at its start.</summary>
        public void WaitForPolling()
        {
            int now = polls;
            Panel.WaitUntil(() => polls >= Math.Max(now + 1, 2), 10000);
        }

        /// <summary>Types a chat message.</summary>
        public void Type(string text)
        {
            server.StandardInput.WriteLine(text);
            server.StandardInput.Flush();
        }

        /// <summary>Types a chat message and waits for the bot's answer to it.</summary>
        public string Say(string text)
        {
            int answered = Replies.Length;
            Type(text);
            Panel.WaitUntil(() => Replies.Length > answered, 10000);
            return Replies[answered];
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("TELEGRAM_API_URL", null);
            try { server.Kill(); } catch (InvalidOperationException) { }
        }
    }

    /// <summary>The real form, shown, with access to its private members.</summary>
    public sealed class Panel : IDisposable
    {
        public readonly Form_ES_Modbus Form = new Form_ES_Modbus();

        public Panel()
        {
            Form.Show();
            Application.DoEvents();
        }

        public T Get<T>(string name)
        {
            return (T)typeof(Form_ES_Modbus).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);
        }

        public void Set(string name, object value)
        {
            typeof(Form_ES_Modbus).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(Form, value);
        }

        public string Text(string control)
        {
            return Get<Control>(control).Text;
        }

        /// <summary>Brings the button's tab to the front, as a user must, and clicks it.</summary>
        public void Click(string button)
        {
            Button control = Get<Button>(button);
            Get<TabControl>("tabControlMain").SelectedTab = (TabPage)control.Parent;
            Application.DoEvents();
            control.PerformClick();
        }

        /// <summary>Types the drive's port on Настройки and presses ПОДКЛЮЧИТЬ.</summary>
        public void Connect(Drive drive)
        {
            Get<ComboBox>("comboBoxPort").Text = drive.Port;
            Click("buttonConnect");
        }

        /// <summary>One display refresh, as the timer does it.</summary>
        public void Tick()
        {
            typeof(Form_ES_Modbus).GetMethod("timerIndication_Tick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Form, new object[] { null, EventArgs.Empty });
        }

        public ushort Register(ushort address)
        {
            return Form.Master.ReadHoldingRegisters(Form.slaveID, address, 1)[0];
        }

        public void Write(ushort address, ushort value)
        {
            Form.Master.WriteSingleRegister(Form.slaveID, address, value);
        }

        /// <summary>Pumps the window's messages until the condition holds; fails after the timeout.</summary>
        public static void WaitUntil(Func<bool> condition, int milliseconds)
        {
            var clock = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(clock.ElapsedMilliseconds < milliseconds, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public void Dispose()
        {
            Get<System.Windows.Forms.Timer>("timerIndication").Enabled = false;
            Get<System.ComponentModel.BackgroundWorker>("backgroundWorkerBot").CancelAsync();
            Get<System.ComponentModel.BackgroundWorker>("backgroundWorkerBotMonitoring").CancelAsync();
            Form.Dispose();
        }
    }

    /// <summary>Runs its action when disposed: undoes a setting of the whole process after a test.</summary>
    public sealed class Finally : IDisposable
    {
        private readonly Action action;

        public Finally(Action action)
        {
            this.action = action;
        }

        public void Dispose()
        {
            action();
        }
    }

    /// <summary>Closes each message box as it opens, on whatever thread showed it, and keeps its text.</summary>
    public sealed class MessageBoxes : IDisposable
    {
        private readonly List<string> texts = new List<string>();
        private readonly HashSet<Form> seen = new HashSet<Form>();
        private readonly System.Threading.Timer timer;

        public MessageBoxes()
        {
            timer = new System.Threading.Timer(state => Close(), null, 100, 100);
        }

        private void Close()
        {
            try
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                {
                    lock (texts)
                    {
                        if (!seen.Add(box))
                            continue;
                        texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                    }
                    box.BeginInvoke(new Action(box.Close));
                }
            }
            catch (InvalidOperationException)
            {
                // The list of open forms changed while it was read; the next round sees it again.
            }
        }

        public string[] Texts
        {
            get { lock (texts) return texts.ToArray(); }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
