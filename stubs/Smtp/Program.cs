// Stand-in for a mail server, which cannot be had here: a small SMTP server on 127.0.0.1 that keeps
// every message it receives as a .eml file (the DATA as sent) in its folder, and writes one line
// (from, to, file) on standard output.
// - EHLO/HELO, STARTTLS (with the certificate given by --cert/--key, PEM; without one it is not
//   offered), AUTH PLAIN and LOGIN (any non-empty user and password), MAIL FROM, RCPT TO, DATA,
//   RSET, NOOP, QUIT. A message is refused (530) before STARTTLS when a certificate is given, as a
//   submission server does.
//
// Start: dotnet stubs/Smtp/bin/Debug/net10.0/SmtpStandIn.dll --port 2304 --cert cert.pem --key key.pem --dir /tmp/SmtpStandIn
// Settings may also come from the environment: SMTPSTANDIN_PORT, SMTPSTANDIN_CERT, SMTPSTANDIN_KEY,
// SMTPSTANDIN_DIR (the folder defaults to SmtpStandIn in the temporary folder). SIGTERM/SIGINT stop it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;

namespace SmtpStandIn
{
    public static class Program
    {
        private static X509Certificate2 certificate;
        private static string folder;

        public static int Main(string[] args)
        {
            int port = int.Parse(Setting(args, "--port", "SMTPSTANDIN_PORT", "2304"));
            string cert = Setting(args, "--cert", "SMTPSTANDIN_CERT", null);
            string key = Setting(args, "--key", "SMTPSTANDIN_KEY", null);
            // Before OpenSSL starts: Mono's SmtpClient speaks TLS 1.0 only (see openssl.cnf).
            if (Environment.GetEnvironmentVariable("OPENSSL_CONF") == null)
                setenv("OPENSSL_CONF", Path.Combine(AppContext.BaseDirectory, "openssl.cnf"), 1);
            folder = Setting(args, "--dir", "SMTPSTANDIN_DIR", Path.Combine(Path.GetTempPath(), "SmtpStandIn"));
            Directory.CreateDirectory(folder);
            if (cert != null)
            {
                // Exported once so that the key is usable by SslStream on every platform.
                using (X509Certificate2 pem = X509Certificate2.CreateFromPemFile(cert, key))
                    certificate = X509CertificateLoader.LoadPkcs12(pem.Export(X509ContentType.Pkcs12), null);
            }

            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SMTP stand-in listening on 127.0.0.1:" + port + (certificate != null ? " (STARTTLS)" : "") + ", messages in " + folder);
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

        private static void Serve(Stream stream)
        {
            bool secure = false;
            string user = null, from = null;
            List<string> recipients = new List<string>();
            Reply(stream, "220 localhost SMTP stand-in ready");
            while (true)
            {
                string line = ReadLine(stream);
                if (line == null)
                    return;
                string verb = (line.Length < 4 ? line : line.Substring(0, 4)).ToUpperInvariant();
                string argument = line.Length > 5 ? line.Substring(5).Trim() : "";
                if (line.ToUpperInvariant().StartsWith("STARTTLS"))
                    verb = "STARTTLS";
                switch (verb)
                {
                    // EHLO is answered here without clearing from, user or recipients, so a
                    // transaction begun before it carries on; RFC 5321 has a server reset its
                    // state, as on RSET, when EHLO comes again later in a session.
                    case "EHLO":
                        Reply(stream, "250-localhost" + (certificate != null && !secure ? "\r\n250-STARTTLS" : "") + "\r\n250-AUTH PLAIN LOGIN\r\n250 8BITMIME");
                        break;
                    case "HELO":
                        Reply(stream, "250 localhost");
                        break;
                    case "STARTTLS":
                        if (certificate == null || secure)
                        {
                            Reply(stream, "502 Command not implemented");
                            break;
                        }
                        Reply(stream, "220 Ready to start TLS");
                        SslStream tls = new SslStream(stream);
                        // Mono's SmtpClient offers TLS 1.0 only (SslProtocols.Default), 1.2 and 1.3 for others.
#pragma warning disable SYSLIB0039
                        tls.AuthenticateAsServer(certificate, false, SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12 | SslProtocols.Tls13, false);
#pragma warning restore SYSLIB0039
                        stream = tls;
                        secure = true;
                        user = from = null;
                        recipients.Clear();
                        break;
                    // AUTH is accepted here any number of times, and a failed attempt drops a user
                    // already authenticated; RFC 4954 has a server reject any further AUTH with
                    // 503 once one has succeeded.
                    case "AUTH":
                        user = Authenticate(stream, argument);
                        Reply(stream, user != null ? "235 Authentication successful" : "535 Authentication failed");
                        break;
                    case "MAIL":
                        if (certificate != null && !secure)
                            Reply(stream, "530 Must issue a STARTTLS command first");
                        else
                        {
                            from = Address(argument);
                            recipients.Clear();
                            Reply(stream, "250 OK");
                        }
                        break;
                    case "RCPT":
                        if (from == null)
                            Reply(stream, "503 Need MAIL command");
                        else
                        {
                            recipients.Add(Address(argument));
                            Reply(stream, "250 OK");
                        }
                        break;
                    case "DATA":
                        if (recipients.Count == 0)
                        {
                            Reply(stream, "503 Need RCPT command");
                            break;
                        }
                        Reply(stream, "354 End data with <CR><LF>.<CR><LF>");
                        StringBuilder data = new StringBuilder();
                        for (string text = ReadLine(stream); text != null && text != "."; text = ReadLine(stream))
                            data.Append(text.StartsWith("..") ? text.Substring(1) : text).Append("\r\n");
                        string file = Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd-HHmmss-") + Guid.NewGuid().ToString("N") + ".eml");
                        // The file holds only the data the client sent; RFC 5321 has a receiving
                        // server add a Received trace header, which is never written here.
                        File.WriteAllText(file, data.ToString());
                        Console.WriteLine("Message from " + from + " (user " + user + ") to " + string.Join(", ", recipients) + ": " + file);
                        from = null;
                        recipients.Clear();
                        Reply(stream, "250 OK: queued");
                        break;
                    case "RSET":
                        from = null;
                        recipients.Clear();
                        Reply(stream, "250 OK");
                        break;
                    case "NOOP":
                        Reply(stream, "250 OK");
                        break;
                    case "QUIT":
                        Reply(stream, "221 Bye");
                        return;
                    default:
                        Reply(stream, "502 Command not implemented");
                        break;
                }
            }
        }

        // AUTH PLAIN [initial] or AUTH LOGIN: the user name, when user and password are not empty.
        private static string Authenticate(Stream stream, string argument)
        {
            // A "*" sent by the client to cancel is not recognised here: it decodes to nothing, so
            // PLAIN fails with 535 and LOGIN goes on to ask for the password, where RFC 4954 has
            // the server answer 501.
            string[] parts = argument.Split(' ');
            string user, password;
            if (parts[0].ToUpperInvariant() == "PLAIN")
            {
                string initial = parts.Length > 1 ? parts[1] : null;
                if (initial == null)
                {
                    Reply(stream, "334 ");
                    initial = ReadLine(stream);
                }
                string[] fields = Decode(initial).Split('\0');
                if (fields.Length != 3)
                    return null;
                user = fields[1];
                password = fields[2];
            }
            else if (parts[0].ToUpperInvariant() == "LOGIN")
            {
                if (parts.Length > 1)
                    user = Decode(parts[1]);
                else
                {
                    Reply(stream, "334 " + Convert.ToBase64String(Encoding.ASCII.GetBytes("Username:")));
                    user = Decode(ReadLine(stream));
                }
                Reply(stream, "334 " + Convert.ToBase64String(Encoding.ASCII.GetBytes("Password:")));
                password = Decode(ReadLine(stream));
            }
            else
                return null;
            return string.IsNullOrEmpty(user) || string.IsNullOrEmpty(password) ? null : user;
        }

        private static string Decode(string base64)
        {
            try
            {
                return Encoding.UTF8.GetString(Convert.FromBase64String(base64 ?? ""));
            }
            catch (FormatException)
            {
                return "";
            }
        }

        // "FROM:<a@b>" or "TO:<a@b> ..." gives a@b.
        private static string Address(string argument)
        {
            int open = argument.IndexOf('<'), close = argument.IndexOf('>');
            return open >= 0 && close > open ? argument.Substring(open + 1, close - open - 1) : argument.Substring(argument.IndexOf(':') + 1).Trim();
        }

        private static string ReadLine(Stream stream)
        {
            List<byte> line = new List<byte>();
            for (int b = stream.ReadByte(); b != '\n'; b = stream.ReadByte())
            {
                if (b < 0)
                    return line.Count > 0 ? Encoding.UTF8.GetString(line.ToArray()) : null;
                if (b != '\r')
                    line.Add((byte)b);
            }
            return Encoding.UTF8.GetString(line.ToArray());
        }

        private static void Reply(Stream stream, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text + "\r\n");
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }

        [DllImport("libc")]
        private static extern int setenv(string name, string value, int overwrite);

        private static string Setting(string[] args, string name, string variable, string fallback)
        {
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == name)
                    return args[i + 1];
            }
            return Environment.GetEnvironmentVariable(variable) ?? fallback;
        }
    }
}
