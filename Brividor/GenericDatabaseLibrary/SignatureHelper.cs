/*
 * Places a patient's signature image into an AdvRichTextBox. It finds a signature label and the
 * underscores after it, clears the patient's SignatureData in tblAppointments, and stores a
 * request with the document as HTML. SignatureWaitDialog then polls the same SqlConnection every
 * 500 ms until SignatureData is no longer DBNull. The returned bytes are decoded, turned to
 * landscape, scaled to 150 px wide and pasted over the label line through the clipboard. The
 * connection is opened only if it was closed, and then closed again after the dialog.
 */
using Resources;
using Brividor.ClientClassLibrary;
using Brividor.RichEditorControls;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;
using RtfPipe;

namespace Brividor.GenericDatabaseLibrary
{
    public static class SignatureHelper
    {
        /// <summary>
        /// Both label spellings are searched in turn. If neither is found, the signature goes in at
        /// the caret.
        /// </summary>
        public static void RequestAndInsertSignature(AdvRichTextBox advRichTextBox, Client client, SqlConnection connection)
        {
            int signatureLineIndex, signatureLineLength;

            string signatureLinePlaceholder = "Unterschrein des Patienten:";

            int placeholderIndex = advRichTextBox.Find(signatureLinePlaceholder); //if it's not the new markup, try the old one.

            if (placeholderIndex == -1)
            {
                signatureLinePlaceholder = "Unterschrift des Patienten:";
                placeholderIndex = advRichTextBox.Find(signatureLinePlaceholder);
            }

            if (placeholderIndex != -1) //if found..
            {
                int placeholderlength = signatureLinePlaceholder.Length - 1;// lenght -1  because there is line end on the end
                signatureLineIndex = placeholderIndex + placeholderlength;
                signatureLineLength = 1;
                // The length starts at 1 to cover that character and then extends over the
                // underscores after it. Example: a 27-character label at index 10 followed by
                // "___" gives index 36 and length 4. The scan stops at the end of the text.
                while (signatureLineIndex + signatureLineLength < advRichTextBox.Text.Length && advRichTextBox.Text[signatureLineIndex + signatureLineLength] == '_')
                {
                    signatureLineLength++;
                }
            }
            else
            {
                signatureLineIndex = advRichTextBox.SelectionStart;
                // Length 0 makes the paste insert at the caret without replacing any text.
                signatureLineLength = 0;
            }

            RequestAndInsertSignature(advRichTextBox, client, signatureLineIndex, signatureLineLength, connection);
        }


        /// <summary>
        /// Everything happens only if the user answers Yes to the German prompt. On No, nothing is
        /// written or shown.
        /// </summary>
        public static void RequestAndInsertSignature(AdvRichTextBox advRichTextBox, Client client, int signatureLineIndex, int signatureLineLength, SqlConnection connection)
        {
            if (MessageBox.Show("Bitte unterschreiben Sie das Dokument im Wartezimmer auf dem Bildschirm.", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // This clears all of the patient's appointment rows first. Otherwise the dialog,
                // which stops on the first non-null value, could pick up an earlier signature.
                string query = @"UPDATE [tblAppointments] SET SignatureData = null WHERE PatID=@PatID";

                SqlCommand command = new SqlCommand(query, connection);

                // openHere is true when the caller had already opened the connection. The
                // connection is opened and later closed only when it was not, so the caller's
                // state is left as found.
                bool openHere = connection.State == ConnectionState.Open;

                if (!openHere) connection.Open();

                SqlParameter sqlParameter = command.Parameters.AddWithValue("@PatID", client.ID);

                command.ExecuteNonQuery();
                command.Dispose();

                query = @"INSERT INTO [tblSignaturesRequests] (ClientId, ClientName, ClientBirthDate, Date, Content) VALUES(@PatID, @PatName, @PatBirthDate, @Date, @Content)";

                command = new SqlCommand(query, connection);
                sqlParameter = command.Parameters.AddWithValue("@PatID", client.ID);
                SqlParameter sqlParameter1 = command.Parameters.AddWithValue("@PatName", client.Initials);
                command.Parameters.AddWithValue("@PatBirthDate", client.BirthDate);
                var y = command.Parameters.AddWithValue("@Date", DateTime.Now);
                // The request stores the patient ID, initials, birth date, the current time and
                // the current RTF converted to HTML with RtfPipe.
                string html = Rtf.ToHtml(new RtfSource(new StringReader(advRichTextBox.Rtf)));
                command.Parameters.AddWithValue("@Content", html);


                int b = command.ExecuteNonQuery();
                command.Dispose();

                // The dialog shares this connection, which is open at this point. Its timer skips
                // the query while the connection is closed.
                SignatureWaitDialog waitForSignatureDialog = new SignatureWaitDialog(client.ID, connection);

                byte[] SignatureData = null;
                // Data is taken only on OK, which is set once a value has arrived. Cancel or
                // closing the window leaves SignatureData null, so nothing is inserted.
                if (waitForSignatureDialog.ShowDialog() == DialogResult.OK)
                    SignatureData = waitForSignatureDialog.Data;

                // The timer is stopped again because closing the window any other way leaves it
                // running.
                waitForSignatureDialog.StopPolling();
                waitForSignatureDialog.Dispose();

                if (!openHere) connection.Close();

                if (SignatureData != null)
                {
                    Image img;
                    using (var ms = new MemoryStream(SignatureData))
                    {
                        // The image is copied into a new Bitmap so it no longer depends on the
                        // MemoryStream, which is disposed when the block ends.
                        using (var streamImage = Image.FromStream(ms))
                            img = new Bitmap(streamImage);
                    }
                    // A portrait image is turned 270 degrees so that it lies landscape.
                    if (img.Width < img.Height)
                        img.RotateFlip(RotateFlipType.Rotate270FlipNone);

                    // The width is fixed at 150 px and the aspect ratio kept. Example: 600x200
                    // gives scaling 4 and a height of 50.
                    float newWidth = 150f;

                    float scaling = (img.Width / newWidth);

                    float newHeight = img.Height / scaling;

                    Image newImage = ImageScaling.ResizeImage(img, (int)newWidth, (int)newHeight);

                    using (var ms = new MemoryStream())
                    {
                        newImage.Save(ms, ImageFormat.Png);
                    }
                    img.Dispose();
                    // Selecting the label line and pasting replaces that selection with the image.
                    // Any earlier clipboard content is overwritten.
                    advRichTextBox.Select(signatureLineIndex, signatureLineLength);
                    Clipboard.SetImage(newImage);
                    advRichTextBox.Paste();
                    newImage.Dispose();
                }
            }
        }

        /// <summary>
        /// Uses the same label search as the first overload, but does nothing when no label is
        /// found. Only documents with a label start a request.
        /// </summary>
        public static void CheckForSignatureTemplate(Client client, AdvRichTextBox advRichTextBox, SqlConnection connection)
        {
            string placeholder = "Unterschrein des Patienten:";

            int placeholderIndex = advRichTextBox.Find(placeholder); //if it's not the new markup, try the old one.

            if (placeholderIndex == -1)
            {
                placeholder = "Unterschrift des Patienten:";
                placeholderIndex = advRichTextBox.Find(placeholder);
            }

            if (placeholderIndex != -1)
            {
                int index = placeholder.Length - 1;
                int signatureLineIndex = placeholderIndex + index;
                int signatureLineLength = 1;
                while (signatureLineIndex + signatureLineLength < advRichTextBox.Text.Length && advRichTextBox.Text[signatureLineIndex + signatureLineLength] == '_')
                {
                    signatureLineLength++;
                }

                RequestAndInsertSignature(advRichTextBox, client, signatureLineIndex, signatureLineLength, connection);

            }
        }
    }

    /// <summary>
    /// Modal window whose WinForms timer queries the database every 500 ms on the UI thread.
    /// Closing it with OK means Data holds the signature bytes.
    /// </summary>
    public class SignatureWaitDialog : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private Button button1;
        private Label label1;
        private Button button2;

        private int ClientID;
        private System.Windows.Forms.Timer timer;
        private SqlConnection connection;

        public SignatureWaitDialog(int clientID, SqlConnection connection)
        {
            InitializeComponent();
            ClientID = clientID;
            this.connection = connection;
            timer = new System.Windows.Forms.Timer();
            this.timer.Tick += new System.EventHandler(this.timer1_Tick);
            timer.Interval = 500;
            timer.Start();
        }

        private byte[] data;
        public byte[] Data { get => data; private set => data = value; }

        /// <summary>
        /// The command is built before the open check, but it is only executed while the connection
        /// is open. The first result other than DBNull stops the timer, stores the bytes and closes
        /// the window with OK.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            string query = @"SELECT SignatureData From [tblAppointments] WHERE PatID = @PatID";

            SqlCommand command = new SqlCommand(query, connection);
            SqlParameter sqlParameter = command.Parameters.AddWithValue("@PatID", ClientID);

            if (connection.State != ConnectionState.Open)
                return;

            object result = command.ExecuteScalar();
            command.Dispose();
            if (result != System.DBNull.Value)
            {
                timer.Stop();
                Data = (byte[])result;
                // Setting DialogResult in ClosePlease ends ShowDialog in the caller.
                var view1 = this.Invoke(new System.Threading.ThreadStart(ClosePlease));
            }

        }

        private void button2_Click(object sender, EventArgs e)
        {
            DialogResult def = MessageBox.Show("Diese Funktion ist noch nicht erledigt");
        }

        /// <summary>
        /// Stops polling and closes with Cancel, leaving Data null.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            timer.Stop();
            DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// Lets the caller stop the timer after ShowDialog has returned, however the window was
        /// closed.
        /// </summary>
        internal void StopPolling()
        {
            timer.Stop();
        }
        #region Components Supreconstructed

        /// <summary>
        /// The designer container is disposed only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SignatureWaitDialog));
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // SignatureWaitDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SignatureWaitDialog";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void ClosePlease()
        {
            DialogResult = DialogResult.OK;
        }
    }
}
