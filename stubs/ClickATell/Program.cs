// Stand-in for the ClickATell SMS provider, which cannot be had here: a small HTTP server on
// 127.0.0.1 answering the provider's HTTP API as 011's gateway calls it with the new API option
// off (http://api.clickatell.com/http/...): sendmsg, getbalance, querymsg and delmsg, by GET or by
// POST form. The gateway's host is fixed: the host table names this machine for api.clickatell.com
// and the stand-in takes port 80. A request naming the full address, as to the HTTP proxy that the
// gateway's appSettings ProxyAddress/ProxyPort can name (another --port, e.g. 2303), is answered the same.
// - Any non-empty api_id, user and password form an account; it starts with 100 credits and each
//   message sent costs one. Otherwise "ERR: 001, Authentication failed".
// - sendmsg keeps every message (to, from, text, climsgid, deliv_time) and answers "ID: <id>",
//   or one "ID: <id> To: <number>" line a number when several are given.
// - getbalance answers "Credit: <n>"; querymsg and delmsg find a message by climsgid or apimsgid
//   and answer "ID: <id> Status: <code>" (004 received, 011 queued for later delivery, 006
//   cancelled: delmsg cancels a message still queued).
// - GET /received lists what it kept, one message a line (id, climsgid, to, from, status, text,
//   tab-separated), so a test reads back what the provider received.
//
// Start: dotnet stubs/ClickATell/bin/Debug/net10.0/ClickATellStandIn.dll --port 80 [--port 2303]
// The port may also come from the environment: CLICKATELLSTANDIN_PORT. SIGTERM/SIGINT stop it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace ClickATellStandIn
{
    public static class Program
    {
        private class Message
        {
            public string ApiMsgId, CliMsgId, Account, To, From, Text;
            public DateTime DeliverAt;
            public bool Cancelled;

            public string Status
            {
                get { return Cancelled ? "006" : DeliverAt > DateTime.Now ? "011" : "004"; }
            }
        }

        private static readonly List<Message> messages = new List<Message>();
        private static readonly Dictionary<string, int> credits = new Dictionary<string, int>();

        public static int Main(string[] args)
        {
            // Each --port is one more listener on the same messages (80 as api.clickatell.com, another as a proxy).
            List<string> ports = new List<string>();
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "--port")
                    ports.Add(args[i + 1]);
            }
            if (ports.Count == 0)
                ports.Add(Environment.GetEnvironmentVariable("CLICKATELLSTANDIN_PORT") ?? "80");

            List<TcpListener> listeners = ports.Select(port => new TcpListener(IPAddress.Loopback, int.Parse(port))).ToList();
            listeners.ForEach(listener => listener.Start());
            Console.WriteLine("ClickATell stand-in listening on 127.0.0.1:" + string.Join(", ", ports));
            Task.WaitAll(listeners.Select(listener => Task.Run(() => Accept(listener))).ToArray());
            return 0;
        }

        private static void Accept(TcpListener listener)
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Task.Run(() =>
                {
                    try
                    {
                        using (client)
                            Serve(client.GetStream());
                    }
                    catch (Exception ex)
                    {
                        Console.Error.WriteLine(ex.Message);
                    }
                });
            }
        }

        // One request a connection: the request line, the headers, a form body by Content-Length.
        private static void Serve(NetworkStream stream)
        {
            string requestLine = ReadLine(stream);
            string[] parts = requestLine.Split(' ');
            if (parts.Length < 3)
                return;
            Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (string line = ReadLine(stream); line.Length > 0; line = ReadLine(stream))
            {
                int colon = line.IndexOf(':');
                if (colon > 0)
                    headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
            }
            string body = "";
            string length;
            if (headers.TryGetValue("Content-Length", out length) && int.Parse(length) > 0)
            {
                if (headers.ContainsKey("Expect"))
                    Write(stream, "HTTP/1.1 100 Continue\r\n\r\n");
                byte[] bytes = new byte[int.Parse(length)];
                for (int read = 0; read < bytes.Length; )
                {
                    int n = stream.Read(bytes, read, bytes.Length - read);
                    if (n == 0)
                        break;
                    read += n;
                }
                body = Encoding.ASCII.GetString(bytes);
            }

            // The proxy form (http://api.clickatell.com/http/sendmsg?...) or a plain path.
            string target = parts[1];
            if (target.StartsWith("http://", StringComparison.OrdinalIgnoreCase))
                target = new Uri(target).PathAndQuery;
            int question = target.IndexOf('?');
            string path = question < 0 ? target : target.Substring(0, question);
            Dictionary<string, string> form = ParseForm(question < 0 ? "" : target.Substring(question + 1));
            foreach (KeyValuePair<string, string> field in ParseForm(body))
                form[field.Key] = field.Value;

            string answer;
            int status = 200;
            lock (messages)
                answer = Answer(path, form, ref status);
            Console.WriteLine(parts[0] + " " + path + ": " + answer.Replace("\n", " | "));
            byte[] content = Encoding.UTF8.GetBytes(answer);
            Write(stream, "HTTP/1.1 " + status + (status == 200 ? " OK" : " Not Found") + "\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: "
                + content.Length + "\r\nConnection: close\r\n\r\n");
            stream.Write(content, 0, content.Length);
        }

        private static string Answer(string path, Dictionary<string, string> form, ref int status)
        {
            if (path == "/received")
                return string.Join("", messages.Select(m => string.Join("\t", m.ApiMsgId, m.CliMsgId, m.To, m.From, m.Status, m.Text.Replace("\n", " ")) + "\n"));

            string account = Account(form);
            switch (path)
            {
                case "/http/sendmsg":
                    if (account == null)
                        return "ERR: 001, Authentication failed";
                    string[] numbers = Field(form, "to").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    if (numbers.Length == 0 || numbers.Any(n => !n.All(char.IsDigit)))
                        return "ERR: 105, Invalid Destination Address";
                    string text = Field(form, "text");
                    if (text.Length == 0)
                        return "ERR: 101, Invalid or missing parameters";
                    if (credits[account] < numbers.Length)
                        return "ERR: 301, No Credit Left";
                    int delay;
                    int.TryParse(Field(form, "deliv_time"), out delay);
                    List<string> lines = new List<string>();
                    foreach (string number in numbers)
                    {
                        Message m = new Message
                        {
                            ApiMsgId = Guid.NewGuid().ToString("N"), CliMsgId = Field(form, "climsgid"), Account = account, To = number,
                            From = Field(form, "from"), Text = text, DeliverAt = DateTime.Now.AddMinutes(delay)
                        };
                        messages.Add(m);
                        credits[account]--;
                        lines.Add(numbers.Length == 1 ? "ID: " + m.ApiMsgId : "ID: " + m.ApiMsgId + " To: " + number);
                    }
                    return string.Join("\n", lines);
                case "/http/getbalance":
                    if (account == null)
                        return "ERR: 001, Authentication failed";
                    return "Credit: " + credits[account].ToString("0.0", CultureInfo.InvariantCulture);
                case "/http/querymsg":
                case "/http/delmsg":
                    if (account == null)
                        return "ERR: 001, Authentication failed";
                    Message found = messages.LastOrDefault(m => m.Account == account
                        && ((Field(form, "climsgid").Length > 0 && m.CliMsgId == Field(form, "climsgid")) || m.ApiMsgId == Field(form, "apimsgid")));
                    if (found == null)
                        return "ERR: 116, Invalid Unique Identifier";
                    if (path == "/http/delmsg" && found.Status == "011")
                        found.Cancelled = true;
                    return "ID: " + found.ApiMsgId + " Status: " + found.Status;
            }
            status = 404;
            return "Not found";
        }

        // The account the credentials name, made on first use; null when one of them is missing.
        private static string Account(Dictionary<string, string> form)
        {
            if (Field(form, "api_id").Length == 0 || Field(form, "user").Length == 0 || Field(form, "password").Length == 0)
                return null;
            string account = Field(form, "api_id") + "/" + Field(form, "user") + "/" + Field(form, "password");
            if (!credits.ContainsKey(account))
                credits[account] = 100;
            return account;
        }

        private static string Field(Dictionary<string, string> form, string name)
        {
            string value;
            return form.TryGetValue(name, out value) ? value : "";
        }

        private static Dictionary<string, string> ParseForm(string text)
        {
            Dictionary<string, string> form = new Dictionary<string, string>();
            foreach (string pair in text.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int equals = pair.IndexOf('=');
                string name = equals < 0 ? pair : pair.Substring(0, equals);
                form[WebUtility.UrlDecode(name)] = equals < 0 ? "" : WebUtility.UrlDecode(pair.Substring(equals + 1));
            }
            return form;
        }

        private static string ReadLine(Stream stream)
        {
            StringBuilder line = new StringBuilder();
            for (int b = stream.ReadByte(); b >= 0 && b != '\n'; b = stream.ReadByte())
            {
                if (b != '\r')
                    line.Append((char)b);
            }
            return line.ToString();
        }

        private static void Write(Stream stream, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
