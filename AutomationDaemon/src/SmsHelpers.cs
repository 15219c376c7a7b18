using System;
using Brividor.SmsProviderGateway;
using Brividor.ClickATellProviderGateway;

namespace AutomationDaemon
{
    /// <summary>
    /// The SMS gateway of the daemon and the single send of a scheduled message.
    /// </summary>
    public static class SmsHelpers
    {
        public static SmsBaseGateway Gateway = new ClickATellProviderGateway();

        /// <summary>
        /// Sends the text to the number. With SmsOnlyLog set, the send is written to the log
        /// instead and answered as a success.
        /// </summary>
        public static SmsRequestResult SendSms(string text, string recipient, string recipientName, Options options)
        {
            if (options.SmsOnlyLog)
            {
                Helpers.LogFakeSms(string.Format("{0} ({1}): {2}", recipientName, recipient, text));
                return new SmsRequestResult { responseCode = System.Net.HttpStatusCode.OK, response = "OK" };
            }
            return Gateway.SendSms(text, recipient);
        }
    }

    /// <summary>
    /// The single send of a scheduled e-mail through the SMTP account of the options. With
    /// EmailOnlyLog set, the send is written to the log instead.
    /// </summary>
    public static class EmailHelper
    {
        public static void SendEmail(string text, string recipient, string recipientName, string subject, Options options)
        {
            if (options.EmailOnlyLog)
            {
                Helpers.LogFakeEmail(string.Format("{0} ({1}): {2}\r\n{3}", recipientName, recipient, subject, text));
                return;
            }
            using (var message = new System.Net.Mail.MailMessage(new System.Net.Mail.MailAddress(options.EmailAccount, options.OfficeName), new System.Net.Mail.MailAddress(recipient, recipientName)))
            using (var client = new System.Net.Mail.SmtpClient(options.EmailSmtpServer, int.Parse(options.EmailSmtpPort)))
            {
                message.Subject = subject;
                message.Body = text;
                message.IsBodyHtml = text.Contains("<");
                client.EnableSsl = true;
                client.Credentials = new System.Net.NetworkCredential(options.EmailAccount, options.EmailPassword);
                client.Send(message);
            }
        }
    }
}
