/*
 * Builds one message from the options' account to one recipient, attaches each listed file, logs
 * in with the account's credentials, and awaits the SMTP send. The message and the client are both
 * disposed when the method ends.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Mail;
using System.Threading.Tasks;
using Brividor.DoctorsOffice.Configuration;

namespace OutlookSync
{
    /// <summary>
    /// Sends e-mail through the SMTP account of the options (EmailAccount, EmailPassword,
    /// EmailSmtpServer, EmailSmtpPort). A failed send throws to the caller.
    /// </summary>
    internal static class MailSender
    {
        internal static async Task<bool> SendEmailAsync(string body, string email, string toName, string subject, Options options, List<string> attachments)
        {
            using (MailMessage message = new MailMessage())
            using (SmtpClient client = new SmtpClient(options.EmailSmtpServer, int.Parse(options.EmailSmtpPort)))
            {
                message.From = new MailAddress(options.EmailAccount);
                message.To.Add(new MailAddress(email, toName));
                message.Subject = subject;
                message.Body = body;
                if (attachments != null)
                {
                    foreach (string file in attachments)
                        message.Attachments.Add(new Attachment(file));
                }
                client.Credentials = new NetworkCredential(options.EmailAccount, options.EmailPassword);
                await client.SendMailAsync(message);
                // Returns true only after the send completes. Any failure throws instead of
                // returning false.
                return true;
            }
        }
    }
}
