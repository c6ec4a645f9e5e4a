// Stand-in for the Telegram Bot API server, which these machines cannot reach: getUpdates (with
// offset) and sendMessage on http://127.0.0.1:PORT/bot<token>/. Each line typed on standard input
// is a chat message from one user, delivered as the next update; each message the bot sends is
// printed on standard output as "> text". Each request is logged on standard error.
// Usage: TelegramBotApi.exe PORT
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace TelegramBotApi
{
    static class Program
    {
        const int UserId = 1001;
        static readonly List<JObject> updates = new List<JObject>();
        static int lastUpdateId = 0;

        static void Main(string[] args)
        {
            Console.InputEncoding = Console.OutputEncoding = new UTF8Encoding(false);
            var listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", args[0]));
            listener.Start();
            Console.WriteLine("Telegram Bot API stand-in on http://127.0.0.1:{0}: type a chat message and press Enter.", args[0]);
            new Thread(ReadChat) { IsBackground = true }.Start();
            while (true)
            {
                Serve(listener.GetContext());
            }
        }

        static void ReadChat()
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                lock (updates)
                {
                    lastUpdateId++;
                    updates.Add(new JObject
                    {
                        ["update_id"] = lastUpdateId,
                        ["message"] = new JObject
                        {
                            ["message_id"] = lastUpdateId,
                            ["from"] = new JObject { ["id"] = UserId, ["is_bot"] = false, ["first_name"] = "User" },
                            ["chat"] = new JObject { ["id"] = UserId, ["type"] = "private" },
                            ["date"] = DateTimeOffset.UtcNow.ToUnixTimeSeconds(),
                            ["text"] = line
                        }
                    });
                }
            }
        }

        static void Serve(HttpListenerContext context)
        {
            // Only the last path segment is read, so any token is accepted, unlike the real Bot
            // API, which answers 401 to a token it does not know.
            string method = context.Request.Url.AbsolutePath.Split('/').Last();
            var query = context.Request.QueryString;
            Console.Error.WriteLine("{0} {1}", method, context.Request.Url.Query);
            JToken result;
            if (method == "getUpdates")
            {
                // A timeout parameter is ignored and the answer comes at once, where the real Bot
                // API holds a long poll open until an update arrives or the timeout ends.
                int offset = Convert.ToInt32(query["offset"] ?? "0");
                lock (updates)
                {
                    // Updates below the offset are confirmed, so they are gone.
                    updates.RemoveAll(u => (int)u["update_id"] < offset);
                    result = new JArray(updates);
                }
            }
            else if (method == "sendMessage")
            {
                string text = query["text"] ?? "";
                Console.WriteLine("> " + text.Replace("\n", "\n  "));
                // message_id is always 0 here, whereas the real API gives each sent message its
                // own id.
                result = new JObject
                {
                    ["message_id"] = 0,
                    ["chat"] = new JObject { ["id"] = Convert.ToInt64(query["chat_id"]), ["type"] = "private" },
                    ["text"] = text
                };
            }
            else
            {
                Reply(context, 404, new JObject { ["ok"] = false, ["error_code"] = 404, ["description"] = "Not Found" });
                return;
            }
            Reply(context, 200, new JObject { ["ok"] = true, ["result"] = result });
        }

        static void Reply(HttpListenerContext context, int status, JObject body)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(body.ToString());
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
