/*
 * Lets the user compose an SMS, manage stored presets and send the message through a gateway
 * object to one recipient or to a list of recipients. Sending runs on a background thread. The
 * send methods and the gateway's log event only append timestamped lines to a shared trace string,
 * and a 100 ms form timer copies that string into the read-only trace box whenever it changes.
 * Presets live both in the gateway's Options.Presets collection and in the list box, and the add
 * and remove handlers update both. Recipient mode, recipients and message text are set from
 * outside through write-only properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Threading;

namespace Brividor.SmsProviderGateway
{
    public class SendSmsDialog :  System.Windows.Forms.Form
	{
        /// <summary>
        /// Gateway that does placeholder processing and sending and keeps the PendingSms counter.
        /// The constructor subscribes to its log event.
        /// </summary>
        private SmsBaseGateway DefaultSMS;
        /// <summary>
        /// Recipient list used only in multiple-recipient mode. DoSendMultiSms reads its Length and
        /// indexes it.
        /// </summary>
        private string[] Recipients;

        private SmsRequestResult
            smsRequestResult = new SmsRequestResult(); // result from SendSms

        private GroupBox groupBox1;
        private TextBox textBoxMessage;
        private TextBox textBoxTrace;
        private TextBox textBoxRecipient;
        private Label labelRecipient;
        private GroupBox groupBox3;
        private Button btnCancel;
        private Button btnOptions;
        private Button btnSendRequest;
        private Button btnPlaceholders;

        private System.Windows.Forms.Timer queryTraceDisplay
            = new System.Windows.Forms.Timer ();  // scheduled refresh of the trace display
        private Label labelCounter;
        private GroupBox groupBox2;
        private Button buttonPerformPlaceholders;

        /// <summary>
        /// Accumulated trace text that log lines are appended to. It starts with the
        /// LogMessage.ConstLogFile constant, and the timer shows it in the trace box.
        /// </summary>
        private string CurrTraceContent = LogMessage.ConstLogFile;
        /// <summary>
        /// Last text pushed to the trace box. The timer compares against it so the box is only
        /// rewritten when something new was logged.
        /// </summary>
        private string LastTraceContent = "";
        private Button buttonEditPreset;
        private ListBox listBoxPresets;
        private Button buttonAddPreset;
        private Button buttonRemovePreset;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem;
        private ToolStripMenuItem editToolStripMenuItem;

        /// <summary>
        /// Passed unchanged to each SmsPresetDialog opened for adding or editing.
        /// </summary>
        Placeholder[] Placeholders = null;
        /// <summary>
        /// Chooses between DoSendSingleSms and DoSendMultiSms when Send is clicked.
        /// </summary>
        bool multipleRecipientsMode = false;

        private System.ComponentModel.IContainer components = null;

        public SendSmsDialog(SmsBaseGateway gateway, Placeholder[] placeholders, bool topmost)
		{
			// Must run first, because every later step touches controls that it creates.
			InitializeComponent();

            TopMost = topmost;

            DefaultSMS = gateway;
            gateway.LogMessageExternal += new LogHandler(gateway_LogMessageExternal);
            Placeholders = placeholders;

            // scheduled trace display refresh
            queryTraceDisplay.Tick += new EventHandler(TimerEventExpired);
            // The trace box is refreshed from the UI thread on this tick rather than directly from
            // the sending thread.
            queryTraceDisplay.Interval = 100;
            queryTraceDisplay.Start();
            // show charactercount
            UpdateCharacterCounter();

            // The list box holds the preset objects themselves, so the remove and edit handlers
            // can cast SelectedItem back to SmsPreset.
            foreach (SmsPreset preset in gateway.Options.Presets)
            {
                int index = listBoxPresets.Items.Add(preset);
            }

            FormClosing +=new FormClosingEventHandler(SendSmsDialog_FormClosing);
		}

        private void SendSmsDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        public string MessageText
        {
            set { textBoxMessage.Text = value; }
        }

        public string Destination
        {
            set { textBoxRecipient.Text = value; }
        }

        public bool UseMultipleRecipients
        {
            set
            {
                multipleRecipientsMode = value;
                // Locks the recipient box and shows a marker text in it. Turning the mode off
                // re-enables the box but leaves its current text as is.
                if (multipleRecipientsMode)
                {
                    textBoxRecipient.Enabled = false;
                    textBoxRecipient.Text = "MULTIPLE";
                }
                else
                {
                    textBoxRecipient.Enabled = true;
                }
            }
        }



        public SmsRequestResult SmsResult
        {
            get { return smsRequestResult; }
        }

        public string[] MultipleRecipients
        {
            set
            {
                Recipients = value;
            }
        }

        #region Presets

        /// <summary>
        /// Copies the text of the selected preset into the message box.
        /// </summary>
        private void CopyPresetToClipBoard()
        {
            // With no selection there is nothing to copy, and the message box is left untouched.
            if (listBoxPresets.SelectedItems.Count == 0)
            {
                return;
            }

            // copy the text to the message box..
            try
            {
                SmsPreset preset = (SmsPreset)listBoxPresets.SelectedItem;
                textBoxMessage.Text = preset.MessageText;
            }
            catch
            {
            }
        }
        
        #endregion

        private void UpdateCharacterCounter()
        {
            // Shows the number of 140-character parts and the characters left in the last part.
            // For 150 characters that is 150/140+1 = 2 parts and 140-10 = 130 left. For exactly
            // 140 it is 2 parts and 140 left. For empty text it is 1 part and 140 left.
            int len = textBoxMessage.Text.Length;
            labelCounter.Text = Localization.STR_CHARACTERCOUNT +
                (textBoxMessage.Text.Length / 140 + 1).ToString() +
                Localization.STR_CHARACTERCOUNT_SMSREMAINING +
                (140 - (len % 140)).ToString();
        }

        private void DoSendSingleSms()
        {
            // Counts this message as pending on the gateway for the length of the send.
            DefaultSMS.PendingSms++;

            string MessageContent = textBoxMessage.Text;

            // Placeholders are expanded only in the text that is sent. The message box keeps the
            // raw text.
            MessageContent = DefaultSMS.DoProcessPlaceholders(MessageContent);

            SmsRequestResult result = DefaultSMS.SendSms(MessageContent, textBoxRecipient.Text);

            inClassLogMessage(Localization.STR_RESULT + result.response + ", sent=" + result.status.ToString());

            DefaultSMS.PendingSms--;
        }

        private void DoSendMultiSms()
        {
            // Counts one pending message per recipient up front. Each branch below takes them off
            // again as the messages are sent.
            DefaultSMS.PendingSms += Recipients.Length;

            string originalMessageContent = textBoxMessage.Text;
            string[] messages = DefaultSMS.DoProcessPlaceholdersMulti(originalMessageContent);

            // If expanding placeholders left the first message equal to the typed text, the text
            // is treated as identical for everyone and goes out in one bulk call. Otherwise each
            // recipient i gets messages[i], so the processed array must be at least as long as
            // Recipients.
            if (textBoxMessage.Text == messages[0])
            {
                // standard
                SmsRequestResult result = DefaultSMS.SendBulkSms(originalMessageContent, Recipients);
                
                inClassLogMessage(Localization.STR_RESULT + result.response + ", sent=" + result.status.ToString());

                DefaultSMS.PendingSms -= Recipients.Length;
            }
            else
            {
                // particular
                for (int i = 0; i < Recipients.Length; i++)
                {
                    SmsRequestResult result = DefaultSMS.SendSms(messages[i], Recipients[i]);

                    inClassLogMessage(Localization.STR_RESULT + result.response + ", sent=" + result.status.ToString());

                    DefaultSMS.PendingSms--;
                }
            }

        }

        /// <summary>
        /// Routes gateway log output into the same trace as this dialog's own result lines.
        /// </summary>
        private void gateway_LogMessageExternal(string aMessage)
        {
            inClassLogMessage(aMessage);
        }

        private void inClassLogMessage(string aMessage)
        {
            // Each entry goes on a new CRLF line, prefixed with the local time as HH:mm:ss.
            CurrTraceContent = CurrTraceContent + "\r\n" + DateTime.Now.ToString("HH:mm:ss") + " " + aMessage;
        }

        // display scheduler (100ms) served here
        private void TimerEventExpired(Object myObject, EventArgs myEventArgs)
        {
            // Skips the update when nothing new was logged. When there is new text, the box is
            // refilled and the caret is moved to the end so the latest line scrolls into view.
            if (LastTraceContent != CurrTraceContent)
            {
                LastTraceContent = CurrTraceContent;
                textBoxTrace.Text = CurrTraceContent;
                textBoxTrace.SelectionStart = CurrTraceContent.Length;
                textBoxTrace.ScrollToCaret();
                textBoxTrace.SelectionLength = 0;
            }
        }

        #region Buttons

        private void btnSend_Click(object sender, EventArgs e)
        {

            // Delegate BeginInvoke runs the send method on a thread-pool thread, so the dialog
            // stays responsive while the gateway sends. Results appear only through the trace.
            if (!multipleRecipientsMode)
            {
                // send current SMS..
                ThreadStart starter = new ThreadStart(DoSendSingleSms);
                starter.BeginInvoke(null, null);
            }
            else
            {
                // send current SMS..
                ThreadStart starter = new ThreadStart(DoSendMultiSms);
                IAsyncResult res = starter.BeginInvoke(null, null);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modal dialog with Cancel.
            DialogResult = DialogResult.Cancel;
        }

        private void btnOptions_Click(object sender, EventArgs e)
        {
            // open the options..
            if (DefaultSMS.ShowOptionsDialog(false))
            {
            }
        }

        private void SendSstextBoxMessageTextChanged(object sender, EventArgs e)
        {
            UpdateCharacterCounter();
        }

        private void buttonAddPreset_Click(object sender, EventArgs e)
        {
            // A fresh SmsPreset is edited. It is added to the gateway options and to the list only
            // when the dialog returns OK.
            SmsPresetDialog SmsPresetDialog = new SmsPresetDialog(Placeholders, TopMost);
            SmsPresetDialog.Preset = new SmsPreset();
            if (SmsPresetDialog.ShowDialog() == DialogResult.OK)
            {
                DefaultSMS.Options.Presets.Add(SmsPresetDialog.Preset);
                int index = listBoxPresets.Items.Add(SmsPresetDialog.Preset);
            }
            SmsPresetDialog.Dispose();
        }

        private void buttonRemovePreset_Click(object sender, EventArgs e)
        {
            // Any exception here, for example from an empty selection, is swallowed, and the list
            // and options stay as they were.
            try
            {
                SmsPreset preset = (SmsPreset)listBoxPresets.SelectedItem;
                bool result = DefaultSMS.Options.Presets.Remove(preset);
                listBoxPresets.Items.Remove(preset);
            }
            catch
            {
            }
        }

        private void buttonEditPreset_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog edits the selected object itself. Assigning it back to the same list
                // index makes the list box redraw its text.
                SmsPreset preset = (SmsPreset)listBoxPresets.SelectedItem;

                // bring up edit dialog
                SmsPresetDialog SmsPresetDialog = new SmsPresetDialog(Placeholders, TopMost);
                SmsPresetDialog.Preset = preset;
                if (SmsPresetDialog.ShowDialog() == DialogResult.OK)
                {
                    listBoxPresets.Items[listBoxPresets.SelectedIndex] = SmsPresetDialog.Preset;
                }
                SmsPresetDialog.Dispose();
            }
            catch
            {
            }
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // With no selected preset, deleteToolStripMenuItem and toolStripMenuItem are disabled
            // before the menu opens.
            if (listBoxPresets.SelectedItems.Count == 0)
            {
                deleteToolStripMenuItem.Enabled = toolStripMenuItem.Enabled = false;
                return;
            }
        }

        private void listBoxPresets_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The copy button is usable only while a preset is selected.
            if (listBoxPresets.SelectedItems.Count == 0)
            {
                buttonPerformPlaceholders.Enabled = false;
                return;
            }
            buttonPerformPlaceholders.Enabled = true;
        }

        private void buttonPerformPlaceholders_Click(object sender, EventArgs e)
        {
            CopyPresetToClipBoard();
        }

        private void listBoxPresets_DoubleClick(object sender, EventArgs e)
        {
            CopyPresetToClipBoard();
        }

        private void btnPlaceholders_Click(object sender, EventArgs e)
        {
            // Shows the message with placeholders expanded, without sending it.
            string denormalized = DefaultSMS.DoProcessPlaceholders(textBoxMessage.Text);
            MessageBox.Show(denormalized, Localization.STR_DEBUGINFO);
        }

        #endregion

        /// <summary>
        /// The designer container owns contextMenuStrip1, which was created with this.components,
        /// so disposing the container releases it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SendSmsDialog));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnPlaceholders = new System.Windows.Forms.Button();
            this.labelCounter = new System.Windows.Forms.Label();
            this.textBoxMessage = new System.Windows.Forms.TextBox();
            this.textBoxTrace = new System.Windows.Forms.TextBox();
            this.textBoxRecipient = new System.Windows.Forms.TextBox();
            this.labelRecipient = new System.Windows.Forms.Label();
            this.btnSendRequest = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOptions = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.buttonRemovePreset = new System.Windows.Forms.Button();
            this.buttonEditPreset = new System.Windows.Forms.Button();
            this.buttonAddPreset = new System.Windows.Forms.Button();
            this.buttonPerformPlaceholders = new System.Windows.Forms.Button();
            this.listBoxPresets = new System.Windows.Forms.ListBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnPlaceholders);
            this.groupBox1.Controls.Add(this.labelCounter);
            this.groupBox1.Controls.Add(this.textBoxMessage);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnPlaceholders
            // 
            this.btnPlaceholders.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.btnPlaceholders, "btnPlaceholders");
            this.btnPlaceholders.Name = "btnPlaceholders";
            this.btnPlaceholders.UseVisualStyleBackColor = false;
            this.btnPlaceholders.Click += new System.EventHandler(this.btnPlaceholders_Click);
            // 
            // labelCounter
            // 
            resources.ApplyResources(this.labelCounter, "labelCounter");
            this.labelCounter.Name = "labelCounter";
            // 
            // textBoxMessage
            // 
            resources.ApplyResources(this.textBoxMessage, "textBoxMessage");
            this.textBoxMessage.Name = "textBoxMessage";
            this.textBoxMessage.TextChanged += new System.EventHandler(this.SendSstextBoxMessageTextChanged);
            // 
            // textBoxTrace
            // 
            resources.ApplyResources(this.textBoxTrace, "textBoxTrace");
            this.textBoxTrace.Name = "textBoxTrace";
            this.textBoxTrace.ReadOnly = true;
            // 
            // textBoxRecipient
            // 
            resources.ApplyResources(this.textBoxRecipient, "textBoxRecipient");
            this.textBoxRecipient.Name = "textBoxRecipient";
            // 
            // labelRecipient
            // 
            resources.ApplyResources(this.labelRecipient, "labelRecipient");
            this.labelRecipient.Name = "labelRecipient";
            // 
            // btnSendRequest
            // 
            resources.ApplyResources(this.btnSendRequest, "btnSendRequest");
            this.btnSendRequest.Name = "btnSendRequest";
            this.btnSendRequest.UseVisualStyleBackColor = true;
            this.btnSendRequest.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.textBoxTrace);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOptions
            // 
            resources.ApplyResources(this.btnOptions, "btnOptions");
            this.btnOptions.Name = "btnOptions";
            this.btnOptions.UseVisualStyleBackColor = true;
            this.btnOptions.Click += new System.EventHandler(this.btnOptions_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.buttonRemovePreset);
            this.groupBox2.Controls.Add(this.buttonEditPreset);
            this.groupBox2.Controls.Add(this.buttonAddPreset);
            this.groupBox2.Controls.Add(this.buttonPerformPlaceholders);
            this.groupBox2.Controls.Add(this.listBoxPresets);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // buttonRemovePreset
            // 
            this.buttonRemovePreset.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.buttonRemovePreset, "buttonRemovePreset");
            this.buttonRemovePreset.Name = "buttonRemovePreset";
            this.buttonRemovePreset.UseVisualStyleBackColor = false;
            this.buttonRemovePreset.Click += new System.EventHandler(this.buttonRemovePreset_Click);
            // 
            // buttonEditPreset
            // 
            this.buttonEditPreset.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.buttonEditPreset, "buttonEditPreset");
            this.buttonEditPreset.Name = "buttonEditPreset";
            this.buttonEditPreset.UseVisualStyleBackColor = false;
            this.buttonEditPreset.Click += new System.EventHandler(this.buttonEditPreset_Click);
            // 
            // buttonAddPreset
            // 
            this.buttonAddPreset.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.buttonAddPreset, "buttonAddPreset");
            this.buttonAddPreset.Name = "buttonAddPreset";
            this.buttonAddPreset.UseVisualStyleBackColor = false;
            this.buttonAddPreset.Click += new System.EventHandler(this.buttonAddPreset_Click);
            // 
            // buttonPerformPlaceholders
            // 
            this.buttonPerformPlaceholders.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.buttonPerformPlaceholders, "buttonPerformPlaceholders");
            this.buttonPerformPlaceholders.Name = "buttonPerformPlaceholders";
            this.buttonPerformPlaceholders.UseVisualStyleBackColor = false;
            this.buttonPerformPlaceholders.Click += new System.EventHandler(this.buttonPerformPlaceholders_Click);
            // 
            // listBoxPresets
            // 
            this.listBoxPresets.FormattingEnabled = true;
            resources.ApplyResources(this.listBoxPresets, "listBoxPresets");
            this.listBoxPresets.Name = "listBoxPresets";
            this.listBoxPresets.DoubleClick += new System.EventHandler(this.listBoxPresets_DoubleClick);
            this.listBoxPresets.SelectedIndexChanged += new System.EventHandler(this.listBoxPresets_SelectedIndexChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editToolStripMenuItem,
            this.toolStripMenuItem,
            this.deleteToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            resources.ApplyResources(this.editToolStripMenuItem, "editToolStripMenuItem");
            this.editToolStripMenuItem.Click += new System.EventHandler(this.buttonAddPreset_Click);
            // 
            // toolStripMenuItem
            // 
            this.toolStripMenuItem.Name = "toolStripMenuItem";
            resources.ApplyResources(this.toolStripMenuItem, "toolStripMenuItem");
            this.toolStripMenuItem.Click += new System.EventHandler(this.buttonRemovePreset_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.buttonEditPreset_Click);
            // 
            // SendSmsDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnOptions);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnSendRequest);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.textBoxRecipient);
            this.Controls.Add(this.labelRecipient);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "SendSmsDialog";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
