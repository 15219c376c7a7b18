/*
 * Lets the user choose which parts of a medical visit to email and to whom. On send it writes each
 * chosen part to a file in the temp folder and hands the files either to Outlook or to the owning
 * control's send event. The constructor fills the recipient list and disables options that cannot
 * apply. The click handler relies only on the visit, database and control captured at
 * construction.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Microsoft.Office.Interop.Outlook;
using System.Threading;
using System.Text;

using Brividor.AppointmentClassLibrary;
using Brividor.ClientClassLibrary;
using Brividor.GenericDatabaseLibrary;

using App.Appointments;
using App;

namespace Brividor.MedicalVisitControl
{
    public partial class SendVisitByEmailDialog : Form
    {
        MedicalVisit visit;
        IMedicalVisitDatabase db;
        MedicalVisitControl visitsControl;

        public SendVisitByEmailDialog(MedicalVisit visit, MedicalVisitControl visitsControl)
        {
            InitializeComponent();

            this.visitsControl = visitsControl;
            this.db = visitsControl.VisitsDB;
            this.visit = visit;

            this.btnSendAndCreate.DialogResult = DialogResult.OK;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.btnSendAndCreate;
            this.CancelButton = this.btnCancel;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = this.MinimizeBox = false;

            cboEmails.Items.Clear();

            // Doctors are added as objects so the click handler can read their Email and FullName,
            // while the patient's address, if any, is added as a plain string.
            foreach (Doctor d in Doctor.List_Enabled_NoAllDoctors)
                cboEmails.Items.Add(d);

            Patient p = this.db.ClientSupplier.GetPatient(visit.Client.ID, false);
            if (p != null)
                if (!string.IsNullOrEmpty(p.Email))
                    cboEmails.Items.Add(p.Email);

            try
            {
                // The instance serves only as a probe: if constructing the Outlook application
                // object throws, the classic email option is forced and the Outlook choice
                // disabled.
                new Microsoft.Office.Interop.Outlook.ApplicationClass();
            }

            catch
            {
                rdbClassicEmail.Checked = true;
                rdbOutlook.Enabled = false;
            }

            // A visit without media has nothing to attach, so the media option is unchecked and
            // locked.
            if (visit.Medias.Count == 0)
            {
                chkMedias.Enabled = false;
                chkMedias.Checked = false;
            }
        }

        void btn_Click(object sender, EventArgs e)
        {
            List<string> tempFiles = new List<string>();

            bool sendIt = rdbOutlook.Checked;

            if (chkMedias.Checked)
                foreach (VisitMedia vm in visit.Medias)
                {
                    VisitMedia media = vm;

                    byte[] bytes = db.GetMediaRaw(media.ID);
                    // Each media file keeps its own file name inside the system temp folder, and
                    // its bytes come from the database by media ID.
                    string path = Path.GetTempPath() + Path.GetFileName(media.MediaFileName);

                    File.WriteAllBytes(path, bytes);
                    tempFiles.Add(path);
                }

            if (chkMemo.Checked)
            {
                string path = Path.GetTempPath() + EncodedStringTable.ReadString(10659);
                System.IO.File.WriteAllText(path, visit.Memo);
                tempFiles.Add(path);
            }

            if (chkLetter.Checked)
            {
                string path = null;
                // Plain letter text goes straight to a file, while the rich text branch asks the
                // control for a printable letter file and waits for it to appear.
                if (!chkLetterRichText.Checked)
                {
                    path = Path.GetTempPath() + EncodedStringTable.ReadString(10676);
                    System.IO.File.WriteAllText(path, visit.Letter);
                    tempFiles.Add(path);
                }

                else
                {
                    path = visitsControl.GetPrintableLetterText();

                    // Polls once a second for at most ten seconds and stops as soon as the file
                    // exists.
                    for (int i = 0; i < 10; i++)
                    {
                        Thread.Sleep(1000); // we let some time to the form to generate the letter

                        if (File.Exists(path))
                            break;
                    }

                    // If the file still does not exist, a message is shown and the letter is left
                    // out while the other parts still go.
                    if (!File.Exists(path))
                    {
                        DialogResult dr = MessageBox.Show(EncodedStringTable.ReadString(10697));
                    }

                    else
                        tempFiles.Add(path);
                }
            }

            if (chkPrescriptions.Checked)
            {
                StringBuilder ordonnances_vaccins = visitsControl.BuildChartSectionText();
                StringBuilder ordonnances_drogues = visitsControl.BuildVisitSectionText();
                StringBuilder ordonnances_optiques = visitsControl.BuildDismissionSectionText();
                StringBuilder ordonnances_extras = visitsControl.BuildPatientSectionText();

                // The four sections are joined in a fixed order, each followed by the same
                // separator string, into one text file.
                string mess = ordonnances_vaccins.ToString() + EncodedStringTable.ReadString(10776) +
                                ordonnances_drogues.ToString() + EncodedStringTable.ReadString(10776) +
                                ordonnances_optiques.ToString() + EncodedStringTable.ReadString(10776) +
                                ordonnances_extras.ToString() + EncodedStringTable.ReadString(10776);

                string path = Path.GetTempPath() + EncodedStringTable.ReadString(10813);
                System.IO.File.WriteAllText(path, mess);
                tempFiles.Add(path);
            }

            string recipientName = null;
            string recipientAddress = null;

            // A selected Doctor supplies both address and display name; a selected patient address
            // or any typed text is used as both, so typed text becomes name and address alike.
            if (cboEmails.SelectedItem != null)
            {
                if (cboEmails.SelectedItem is Doctor)
                {
                    recipientAddress = (cboEmails.SelectedItem as Doctor).Email;
                    recipientName = (cboEmails.SelectedItem as Doctor).FullName;
                }

                else
                    recipientName = recipientAddress = cboEmails.Text;
            }

            else
                recipientName = recipientAddress = cboEmails.Text;

            // With no address the dialog closes as cancelled and nothing is sent.
            if (string.IsNullOrEmpty(recipientAddress))
            {
                DialogResult = DialogResult.Cancel;
                return;
            }

            string subject = EncodedStringTable.ReadString(10836);
            string name = visit.Client.FullName;
            DateTime date = visit.DateTime;

            // The subject template receives the patient's full name as {0} and the visit's short
            // date as {1}.
            subject = string.Format(subject, name, date.ToShortDateString());

            string fullname;
            // When checked, the bare name is replaced by the patient's complete details, fetched
            // again from the database.
            if (chkPatientName.Checked)
                fullname = db.ClientSupplier.GetPatient(visit.ClientID, false).GetCompleteDetailsWithFullName(true);
            else
                fullname = visit.Client.FullName;

            string textBody = EncodedStringTable.ReadString(10905);
            // The body template arguments are, in order, the patient text, visit date, visit time
            // and the current user's login name.
            textBody = string.Format(textBody, fullname, visit.DateTime.ToShortDateString(), visit.DateTime.ToShortTimeString(), db.MainDB.CurrentUserDetails.LoginName);
            textBody += EncodedStringTable.ReadString(11057);

            if (sendIt) // send it with Outlook
            {
                Microsoft.Office.Interop.Outlook.Application app = new Microsoft.Office.Interop.Outlook.Application();
                MailItem myMessage = (MailItem)app.CreateItem(OlItemType.olMailItem);

                myMessage.To = recipientAddress;
                myMessage.Subject = subject;

                myMessage.Body = textBody;


                // An attachment that fails is reported in a message box and skipped, so the
                // remaining files still attach.
                foreach (string file in tempFiles)
                {
                    try
                    {
                        myMessage.Attachments.Add(file, OlAttachmentType.olByValue, 2, Path.GetFileName(file));
                    }

                    catch (System.Exception ex)
                    {
                        DialogResult x = MessageBox.Show(ex.Message);
                    }
                }

                // The message is displayed for the user to review and send rather than sent
                // directly.
                myMessage.Display(OlItemType.olMailItem);
            }

            else // use the classic method
            {
                // The files are deleted right after this call, so whatever handles the event must
                // read them before it returns.
                visitsControl.RaiseSendEmail(textBody, recipientAddress, recipientName, subject, tempFiles);
            }

            // Deletion errors are ignored so one locked file does not stop cleanup of the rest.
            foreach (string s in tempFiles)
            {
                try
                {
                    File.Delete(s);
                }
                catch
                {
                }
            }
        }
    }
}
