using System;
using Microsoft.Office.Interop.Outlook;
using System.Windows.Forms;

namespace Brividor.MedicalVisitControl
{
    /// <summary>
    /// The static fields are replaced and released on every call, so they hold nothing between
    /// calls.
    /// </summary>
    public static class OfficeAutomationHelper
    {
        private static Microsoft.Office.Interop.Outlook.Application app;
        private static NameSpace ns;

        /// <summary>
        /// Opens an MS Outlook window, to a new, unsaved message, filled with the specified arguments. Returns true if it succeed.
        /// </summary>
        public static bool SendEmailThroughOutlook(string to, string subject, string bodyPlainText, string attachment, string attachmentName)
        {
            // Wraps the single attachment and name into one-element arrays.
            return SendEmailThroughOutlook(to, subject, bodyPlainText, new string[] { attachment }, new string[] { attachmentName });
        }

        /// <summary>
        /// Opens an MS Outlook window, to a new, unsaved message, filled with the specified arguments. Returns true if it succeed.
        /// </summary>
        public static bool SendEmailThroughOutlook(string to, string subject, string bodyPlainText, string[] attachments, string[] attachmentNames)
        {
            app = new Microsoft.Office.Interop.Outlook.Application();
            ns = app.GetNamespace("MAPI");
            // Shows the profile dialog if needed and starts a new MAPI session.
            ns.Logon(null, null, true, true);

            MailItem item = (MailItem)app.CreateItem(OlItemType.olMailItem);
            // If an attachment fails, a message is shown and the mail still opens with the
            // attachments added before the failure. attachmentNames must be at least as long as
            // attachments.
            try
            {
                for (int a = 0; a < attachments.Length; a++)
                {
                    string attachment = attachments[a];
                    string attachmentName = attachmentNames[a];
                    Attachment oAttch = item.Attachments.Add(attachment, OlAttachmentType.olByValue, 2, attachmentName);
                }
            }
            catch (System.Exception ex)
            {
                DialogResult sorry = MessageBox.Show(ex.Message, "sorry");
            }
            // Recipient, subject and body are set after the attachments and regardless of their
            // outcome.
            item.To = to;
            item.Subject = subject;
            item.Body = bodyPlainText;
            item.Display(OlItemType.olMailItem);
            // Releases the COM references so Outlook is not held by this process once the window
            // is open.
            System.Runtime.InteropServices.Marshal.ReleaseComObject(item);
            ns.Logoff();

            System.Runtime.InteropServices.Marshal.ReleaseComObject(ns);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(app);
            // Returns true whenever no exception escapes, including when attachments failed.
            return true;
        }
    }
}
