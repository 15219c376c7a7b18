/*
 * Builds the chat window in code. The caller sets User, sets ReceivedMessage and ReceivedTime when
 * a message came in, shows the dialog, and on OK reads ReplyMessage. Both boxes hold RTF, so text
 * passes in and out with its formatting markup.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Brividor.MedicalCabinetDatabase;

namespace OutlookSync
{
    /// <summary>
    /// Chat with another connected user: shows the message received (when opened for one) and
    /// takes the reply, sent by the caller when the dialog ends with OK.
    /// </summary>
    public class ChatMessageDialog : Form
    {
        private ConnectedUser user;
        private DateTime receivedTime;
        private RichTextBox receivedBox;
        private RichTextBox replyBox;

        /// <param name="received">True when a message was received and is shown above the reply.</param>
        public ChatMessageDialog(bool received)
        {
            receivedBox = new RichTextBox();
            receivedBox.Location = new Point(12, 12);
            receivedBox.Size = new Size(360, 120);
            receivedBox.ReadOnly = true;
            receivedBox.Visible = received;

            replyBox = new RichTextBox();
            // Without a received message the reply box takes the top slot. The buttons follow
            // replyBox.Bottom: with the box at 140 they sit at 268, and with it at 12 they sit at
            // 140.
            replyBox.Location = new Point(12, received ? 140 : 12);
            replyBox.Size = new Size(360, 120);

            Button buttonOk = new Button();
            buttonOk.Text = "OK";
            buttonOk.Location = new Point(216, replyBox.Bottom + 8);
            buttonOk.DialogResult = DialogResult.OK;

            Button buttonCancel = new Button();
            buttonCancel.Text = "Cancel";
            buttonCancel.Location = new Point(297, replyBox.Bottom + 8);
            buttonCancel.DialogResult = DialogResult.Cancel;

            Controls.AddRange(new Control[] { receivedBox, replyBox, buttonOk, buttonCancel });
            // The height is the OK button's bottom plus a 12 margin, so the window is shorter when
            // the received box is hidden.
            ClientSize = new Size(384, buttonOk.Bottom + 12);
            // Only a cancel button is set: Escape closes with Cancel, while Enter stays with the
            // text boxes.
            CancelButton = buttonCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
        }

        public ConnectedUser User
        {
            get { return user; }
            set
            {
                user = value;
                // This sets the title alone. ReceivedTime rebuilds the title from user, so set
                // User first, or the name drops out of the title.
                Text = user == null ? "" : user.ToString();
            }
        }

        public string ReceivedMessage
        {
            get { return receivedBox.Rtf; }
            // Rtf must be given valid RTF, because RichTextBox throws ArgumentException on plain
            // text.
            set { receivedBox.Rtf = value; }
        }

        public DateTime ReceivedTime
        {
            get { return receivedTime; }
            set
            {
                receivedTime = value;
                Text = (user == null ? "" : user.ToString() + " - ") + receivedTime.ToString();
            }
        }

        public string ReplyMessage
        {
            // The returned text is RTF markup, not plain text.
            get { return replyBox.Rtf; }
        }
    }
}
