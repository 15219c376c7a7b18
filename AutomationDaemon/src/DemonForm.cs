/*
 * Shows pending and sent automation schedules in a list and runs background loops that trigger
 * automation rules and send scheduled messages. Setup waits until the form is first shown:
 * Initialize loads options, tries a saved login or shows a login dialog, fills the list and wires
 * the status combo, whose index 1 starts three background threads. The rules and schedule threads
 * store their counts and next-check times in shared fields. UpdateStatus, marshaled to the UI
 * thread through Invoke, turns these into status bar text every five seconds. Each list row
 * carries its AutomationSchedule in Tag, which the delete, details and sort code read back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SortOrder = System.Windows.Forms.SortOrder;

namespace AutomationDaemon
{
    public partial class DemonForm : Form
    {
        #region Private Variables

        /// <summary>
        /// Read once in Initialize: when true, the saved password is tried and, if the login check
        /// passes, automatic mode is selected without showing the login dialog.
        /// </summary>
        public static bool StartEnabled { get; set; }
        /// <summary>
        /// Null until Initialize runs on first visibility; the thread jobs and handlers read their
        /// intervals and settings from it.
        /// </summary>
        private Options options;

        /// <summary>
        /// Null rules and schedule threads mean automation is off; combo case 1 starts threads only
        /// while both are null.
        /// </summary>
        private Thread rulesThread, scheduleThread, updateThread;

        NotifyIcon notifyIcon;

        /// <summary>
        /// GetTempFileName creates a file at the returned path, so appending ".pdf" names a
        /// separate file, which the help button writes and FormClosing deletes.
        /// </summary>
        private string tempDocPath = Path.GetTempFileName() + ".pdf";

        // this object will do the sorting for a ListView control
        private ListViewColumnSorter lvwColumnSorter;

        #endregion

        #region Constructors

        public DemonForm()
        {
            // Must run first, because the following lines touch listView1 and the status combo.
            InitializeComponent();

            // Initialize debug
            AutomationDaemon.Options.StartTime = DateTime.Now;

            // this object will do the sorting for a ListView control
            lvwColumnSorter = new ListViewColumnSorter();

            // assign the sorter to the listview
            this.listView1.ListViewItemSorter = lvwColumnSorter;

            // Runs before Initialize attaches SelectedIndexChanged, so no handler fires and the
            // form starts in the disabled state.
            statusToolStripComboBox.SelectedIndex = 0;

            this.Text += " v. " + System.Reflection.Assembly.GetEntryAssembly().GetName().Version.ToString(4);

            // Initialize is deferred to the first VisibleChanged, so the login dialog and list
            // load happen once the window is being shown.
            this.VisibleChanged += DemonForm_VisibleChanged;
            this.SizeChanged += DemonForm_SizeChanged;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Minimizing hides the form from the taskbar and shows a tray icon. The icon is created on
        /// the first minimize only, together with a one-time message box, and is hidden again on
        /// restore.
        /// </summary>
        private void DemonForm_SizeChanged(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                if (notifyIcon == null)
                {
                    notifyIcon = new NotifyIcon();
                    notifyIcon.Icon = Properties.Resources.branch1;
                    notifyIcon.DoubleClick += NotifyIcon_DoubleClick;
                    MessageBox.Show("Applicazione minimizzata nella tray del sistema in basso a destra. Fare doppio click sull'icona per ripristinare");
                }

                ShowInTaskbar = false;
                notifyIcon.Visible = true;
            }
            else
            {
                if (notifyIcon != null)
                {
                    notifyIcon.Visible = false;
                }

                ShowInTaskbar = true;
            }
        }

        /// <summary>
        /// Setting WindowState raises SizeChanged, whose else branch also hides the tray icon.
        /// </summary>
        private void NotifyIcon_DoubleClick(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Normal;
            ShowInTaskbar = true;
        }

        /// <summary>
        /// DateTime.MaxValue means no check is planned. The worker threads write these values, and
        /// UpdateStatus reads them on the UI thread.
        /// </summary>
        DateTime nextRulesCheck = DateTime.MaxValue, nextScheduledCheck = DateTime.MaxValue;
        /// <summary>
        /// Results of the most recent rules pass and send pass, shown in the right status label.
        /// </summary>
        int lastRulesActivated = 0, lastSchedulesSent = 0;

        /// <summary>
        /// Loops until the thread is aborted or the process ends. Each pass checks rules with
        /// MinutesBetweenRulesCheck, refreshes the list and status, then sleeps RulesThreadTimeout
        /// minutes; e.g. a timeout of 5 sleeps 300000 ms.
        /// </summary>
        public void RulesThreadJob()
        {
            while (true)
            {
                Helpers.LogMe("Controllo Regole");

                lastRulesActivated = AutomationHelpers.CheckAutomationRulesToTrigger(false, options.MinutesBetweenRulesCheck);

                // Invoke runs RefreshList on the UI thread that owns listView1; false skips the
                // splash screen.
                if(Visible) this.Invoke(new BoolAction(RefreshList), false);

                // Set before the sleep, so the countdown shown by UpdateStatus ends when the next
                // pass starts.
                nextRulesCheck = DateTime.Now.AddMinutes(options.RulesThreadTimeout);
                
                if(Visible) this.Invoke(new Action(UpdateStatus));
                
                Thread.Sleep(60000 * options.RulesThreadTimeout);

            }
        }

        /// <summary>
        /// Lets Invoke call RefreshList with its bool argument.
        /// </summary>
        private delegate void BoolAction(bool b);

        /// <summary>
        /// Waits 30 seconds before the first pass. The last argument to CheckScheduledAutomations
        /// is false while the form is visible and true while it is hidden. When visible, the list
        /// is refreshed both before and after the check.
        /// </summary>
        public void ScheduleThreadJob()
        {
            Thread.Sleep(30 * 1000);

            while (true)
            {
                Helpers.LogMe("Controllo Invii");

                if (Visible)
                {
                    this.Invoke(new BoolAction(RefreshList), false);

                    lastSchedulesSent = AutomationHelpers.CheckScheduledAutomations(false, options, false);
                }
                else
                    lastSchedulesSent = AutomationHelpers.CheckScheduledAutomations(false, options, true);

                if(Visible) this.Invoke(new BoolAction(RefreshList), false);

                nextScheduledCheck = DateTime.Now.AddMinutes(options.ScheduleThreadTimeout);
                if(Visible) this.Invoke(new Action(UpdateStatus));

                Thread.Sleep(60000 * options.ScheduleThreadTimeout);
            }
        }

        /// <summary>
        /// Started by StartThreads and never cleared by case 0, so the status text keeps updating
        /// every 5 seconds.
        /// </summary>
        public void UpdateThreadJob()
        {
            while (true)
            {
                this.Invoke(new Action(UpdateStatus));

                Thread.Sleep(5000);
            }
        }

        /// <summary>
        /// Both times unset gives "In attesa" and returns early, leaving the right label as it was.
        /// Under two minutes, the text shows minutes and seconds; e.g. 90 s left gives "1m e 30s".
        /// Otherwise it shows only the Minutes component of the span, which is not its total.
        /// </summary>
        private void UpdateStatus()
        {
            string left = "";
            
            // Only the rules time is set here, so the left part reports that no send check is
            // planned.
            if (this.nextScheduledCheck == DateTime.MaxValue)
            {
                if (this.nextRulesCheck == DateTime.MaxValue)
                {
                    leftToolStripStatusLabel.Text = "In attesa";
                    return;
                }
                else
                    left = "Nessun controllo invii pianificato";
            }
            else
            {
                if ((this.nextScheduledCheck - DateTime.Now).TotalMinutes < 2)
                {
                    left = string.Format("Invio messaggi in {0}m e {1}s", (this.nextScheduledCheck - DateTime.Now).Minutes, (this.nextScheduledCheck - DateTime.Now).Seconds);
                }
                else
                {
                    left = string.Format("Invio messaggi in {0}m", (this.nextScheduledCheck - DateTime.Now).Minutes);
                }
            }
            
            // The separator is added even when no rules time follows it.
            left += " - ";

            if (this.nextRulesCheck != DateTime.MaxValue)
            {
                if ((this.nextRulesCheck - DateTime.Now).TotalMinutes < 2)
                {
                    left += string.Format("Controllo regole in {0}m e {1}s", (this.nextRulesCheck - DateTime.Now).Minutes, (this.nextRulesCheck - DateTime.Now).Seconds);
                }
                else
                {
                    left += string.Format("Controllo regole in {0}m", (this.nextRulesCheck - DateTime.Now).Minutes);
                }
            }

            leftToolStripStatusLabel.Text = left;

            string right = "";

            right = string.Format("Ultimo controllo - Regole attivate: {0} - Messaggi inviati: {1}", lastRulesActivated, lastSchedulesSent);

            rightToolStripStatusLabel.Text = right;
        }

        /// <summary>
        /// VisibleChanged fires on every show and hide; firstVisible makes Initialize run only on
        /// the first.
        /// </summary>
        private void DemonForm_VisibleChanged(object sender, EventArgs e)
        {
            if (firstVisible)
            {
                firstVisible = false;
                Initialize();
            }
        }

        bool firstVisible = true;

        /// <summary>
        /// Order matters: options must load before the saved password can be read from them. The
        /// combo handler is attached only after the first list fill. Setting index 1 at the end
        /// raises that handler, which starts the threads, and only after a login has succeeded.
        /// </summary>
        private void Initialize()
        {
            options = Options.LoadOptions();

            bool enabled = StartEnabled;

            if (enabled)
            {
                // A failed check clears enabled, so the code falls through to the interactive
                // login dialog.
                DatabaseHelpers.AdminPassword = options.GetSavedPassword();

                if (!DatabaseHelpers.CheckLogin())
                    enabled = false;
            }

            if (!enabled)
            {
                var dlg = new LoginDialog(options);
                // Cancelling the login exits the application; the return keeps the rest of setup
                // from running.
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    Application.Exit();
                    return;
                }

                dlg.Dispose();
            }

            // Column 1 is the scheduled date/time, which Compare orders by the schedule's
            // DateTime. Order is still None here, so Compare returns 0 for every pair until a
            // header click sets a direction.
            this.lvwColumnSorter.SortColumn = 1;

            RefreshList(true);

            ((Brividor.SmsProviderGateway.SmsBaseGateway)SmsHelpers.Gateway).Options = (Brividor.SmsProviderGateway.BaseSmsOptions)options.SmsHostingOptions;

            // Case 0 aborts both worker threads and clears their references, so case 1 can later
            // start new ones. Case 1 does nothing while the threads exist, so selecting it again
            // never duplicates them. Case 2 runs one rules pass and one send pass on the UI
            // thread, passing -1 as the rules interval and true as the first send argument, and
            // leaves any running threads alone.
            this.statusToolStripComboBox.SelectedIndexChanged += (o, e) =>
            {
                switch (statusToolStripComboBox.SelectedIndex)
                {
                    case 0: // DISABLED
                        if(this.rulesThread != null)
                            this.rulesThread.Abort();

                        if (this.scheduleThread != null)
                            this.scheduleThread.Abort();

                        this.scheduleThread = rulesThread = null;
                        this.UpdateStatus();

                        break;

                    case 1: // AUTOMATIC
                        if (this.rulesThread == null && this.scheduleThread == null)
                            this.StartThreads();

                        break;

                    case 2: // MANUAL (RE)START
                        lastRulesActivated = AutomationHelpers.CheckAutomationRulesToTrigger(false, -1);
                        RefreshList(true);

                        lastSchedulesSent = AutomationHelpers.CheckScheduledAutomations(true, options, false);
                        RefreshList(true);
                        UpdateStatus();

                        break;
                }
            };

            if (enabled)
                statusToolStripComboBox.SelectedIndex = 1;
        }

        /// <summary>
        /// Hides the list while clearing and refilling it. Schedules are reloaded, then each
        /// becomes one row whose subitems follow the six designer columns: name, date and time,
        /// subject or text, recipient, name, result. When showSplash is true, the splash screen is
        /// started and closed as a pair.
        /// </summary>
        private void RefreshList(bool showSplash)
        {
            if (showSplash)
            {
                Brividor.CommonElleliaHelpers.SplashScreen.StatusText = "Aggiornamento...";
                Brividor.CommonElleliaHelpers.SplashScreen.AutoAdvanceProgress = 2;
                Brividor.CommonElleliaHelpers.SplashScreen.StartSplashScreen(true, true, true);
            }

            listView1.Visible = false;
            listView1.Items.Clear();

            AutomationHelpers.ReloadScheduledAutomations(options);

            foreach (var item in AutomationHelpers.ScheduleList)
            {
                var itm = listView1.Items.Add(item.AutomationName);
                itm.SubItems.Add(item.ScheduleSendDateTime.ToShortDateString() + " " + item.ScheduleSendDateTime.ToShortTimeString());

                if (item.IsEmail)
                    itm.SubItems.Add(item.Subject);
                else
                    itm.SubItems.Add(item.TextToSend);

                itm.SubItems.Add(item.Recipient);
                itm.SubItems.Add(item.RecipientName);

                itm.SubItems.Add(item.Result);
                itm.Tag = item;

                // The image index follows imageList1 order: 0 "clock.png" for unsent, 1 "mail.png"
                // for a sent email, 2 for a sent non-email item, 3 "error.png" for a failed send.
                if (!item.SentOn.HasValue)
                    itm.ImageIndex = 0;
                else
                    if (item.SentOK)
                    itm.ImageIndex = item.IsEmail ? 1 : 2;
                else
                    itm.ImageIndex = 3;
            }

            listView1.Visible = true;

            if (showSplash)
                Brividor.CommonElleliaHelpers.SplashScreen.CloseForm(true);
        }

        /// <summary>
        /// With more than five rows selected, one prompt confirms them all; otherwise each row is
        /// confirmed on its own. E.g. three rows give three prompts and six rows give one. A single
        /// open connection serves every parameterized DELETE by ID, and the list is reloaded
        /// afterwards.
        /// </summary>
        private void deleteToolStripButton_Click(object sender, EventArgs e)
        {

            bool confirmAll = false;

            if (this.listView1.SelectedItems.Count > 5)
            {
                if(MessageBox.Show(string.Format("Confermare l'eliminazione di: {0} programmazioni", this.listView1.SelectedItems.Count), "", MessageBoxButtons.YesNo) == DialogResult.No)
                    return;

                confirmAll = true;
            }


            var conn = DatabaseHelpers.GetConnection();
            conn.Open();

            foreach (ListViewItem item in listView1.SelectedItems)
            {
                var toDelete = (item.Tag as AutomationSchedule);

                if (!confirmAll && MessageBox.Show(string.Format("Confermare l'eliminazione di: {0} a {1}", toDelete.AutomationName, toDelete.Recipient), "", MessageBoxButtons.YesNo) == DialogResult.No)
                    continue;

                SqlCommand cmd = new SqlCommand("DELETE FROM AutomationSchedule WHERE ID=@ID", conn);
                cmd.Parameters.AddWithValue("@ID", toDelete.ID);

                cmd.ExecuteNonQuery();

                cmd.Dispose();
            }

            conn.Dispose();

            RefreshList(true);
        }

        /// <summary>
        /// The dialog gets an already open connection, which is disposed only after the dialog
        /// closes.
        /// </summary>
        private void rulesToolStripButton1_Click(object sender, EventArgs e)
        {
            var conn = DatabaseHelpers.GetConnection();
            conn.Open();
            AutomationsDialog dlg = new AutomationsDialog(conn);
            dlg.ShowDialog();
            dlg.Dispose();
            conn.Dispose();
        }

        /// <summary>
        /// Only on OK are the gateway options copied again from options and the options saved.
        /// </summary>
        private void settingsToolStripButton_Click(object sender, EventArgs e)
        {
            var dlg = new SettingsDialog(options, SmsHelpers.Gateway);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                ((Brividor.SmsProviderGateway.SmsBaseGateway)SmsHelpers.Gateway).Options = (Brividor.SmsProviderGateway.BaseSmsOptions)options.SmsHostingOptions;
                options.SaveOptions();
            }
            dlg.Dispose();
        }

        /// <summary>
        /// Answering No cancels the close. options is null if the form closes before its first
        /// Initialize, so saving is skipped then. Failures to delete the temporary help file are
        /// ignored.
        /// </summary>
        private void DemonForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (MessageBox.Show("Uscire dal programma ? Gli invii non verranno più programmati o eseguiti. ", "", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                e.Cancel = true;
                return;
            }

            if (options != null)
                options.SaveOptions();

            if (File.Exists(tempDocPath))
            {
                try
                {
                    File.Delete(tempDocPath);
                }
                catch { }
            }
        }

        /// <summary>
        /// Uses the first selected row. Message text longer than 100 characters is cut to its first
        /// 100, plus a marker; e.g. 250 characters show the first 100. The box title depends on
        /// whether SentOn has a value.
        /// </summary>
        private void listView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (listView1.SelectedItems.Count == 0)
                return;

            AutomationSchedule automationSchedule = listView1.SelectedItems[0].Tag as AutomationSchedule;

            string details = string.Format("Destinatario: {0} ({1})\r\nMessaggio: {2}\r\nInviato il: {3}\r\nResponso Invio: {4}\r\nInvio programmato: {5}",
                automationSchedule.RecipientName, automationSchedule.Recipient, automationSchedule.TextToSend.Length > 100 ? (automationSchedule.TextToSend.Substring(0, 100) + "... (continua)") : automationSchedule.TextToSend,
                automationSchedule.SentOn.HasValue ? automationSchedule.SentOn.Value.ToString("dd/MM HH:mm:ss") : "NON INVIATO", automationSchedule.Result, automationSchedule.ScheduleSendDateTime);

            if (automationSchedule.SentOn.HasValue)
                MessageBox.Show(details, "Inviato");
            else
                MessageBox.Show(details, "NON Inviato ");
        }

        #endregion

        #region Threads

        /// <summary>
        /// Next-check times are set before the threads start, so the status countdown appears at
        /// once. IsBackground keeps these threads from holding the process open after the form
        /// closes.
        /// </summary>
        private void StartThreads()
        {
            nextRulesCheck = DateTime.Now.AddMinutes(options.RulesThreadTimeout);
            nextScheduledCheck = DateTime.Now.AddMinutes(options.ScheduleThreadTimeout);

            this.rulesThread = new Thread(RulesThreadJob) { IsBackground = true };
            rulesThread.Start();

            this.scheduleThread = new Thread(ScheduleThreadJob) { IsBackground = true };
            scheduleThread.Start();

            this.updateThread = new Thread(UpdateThreadJob) { IsBackground = true };
            updateThread.Start();
        }

        #endregion

        private void updateToolStripButton_Click(object sender, EventArgs e)
        {
            RefreshList(true);
        }

        /// <summary>
        /// Clicking the sorted column flips its direction, and clicking another column sorts it
        /// ascending. The list is hidden during Sort to avoid repainting.
        /// </summary>
        private void listView1_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            listView1.Visible = false;

            // Determine if clicked column is already the column that is being sorted.
            if (e.Column == lvwColumnSorter.SortColumn)
            {
                // Reverse the current sort direction for this column.
                if (lvwColumnSorter.Order == SortOrder.Ascending)
                {
                    lvwColumnSorter.Order = SortOrder.Descending;
                }
                else
                {
                    lvwColumnSorter.Order = SortOrder.Ascending;
                }
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                lvwColumnSorter.SortColumn = e.Column;
                lvwColumnSorter.Order = SortOrder.Ascending;
            }

            // Perform the sort with these new sort options.
            this.listView1.Sort();

            listView1.Visible = true;
        }

        #region Sorter Class

        // Implements the manual sorting of items by columns.
        public class ListViewColumnSorter : System.Collections.IComparer
        {
            /// <summary>
            /// Subitem index being compared; index 0 is the item's own text.
            /// </summary>
            private int ColumnToSort;
            private SortOrder OrderOfSort;
            private System.Collections.CaseInsensitiveComparer ObjectCompare;

            public ListViewColumnSorter()
            {
                ColumnToSort = 0;

                OrderOfSort = SortOrder.None;

                ObjectCompare = new System.Collections.CaseInsensitiveComparer();
            }

            /// <summary>
            /// Rows missing the sorted subitem come first, whatever the order. Column 1 compares
            /// the Tag schedules' DateTime values, because text comparison of the short date
            /// strings would not be chronological. Other columns compare text case-insensitively.
            /// Any exception counts as equal. Descending negates the result, and None returns 0.
            /// </summary>
            public int Compare(object x, object y)
            {
                int compareResult;

                ListViewItem listviewX, listviewY;

                listviewX = (ListViewItem)x;
                listviewY = (ListViewItem)y;

                // Checked for x before y, so when both lack the column the result is -1.
                if(listviewX.SubItems.Count <= ColumnToSort)
                    return -1;

                if (listviewY.SubItems.Count <= ColumnToSort)
                    return 1;

                // Compare the two items
                try
                {
                    if (this.ColumnToSort != 1)
                        compareResult = ObjectCompare.Compare(listviewX.SubItems[ColumnToSort].Text, listviewY.SubItems[ColumnToSort].Text);
                    else
                    {
                        var xSchedule = listviewX.Tag as AutomationSchedule;
                        var ySchedule = listviewY.Tag as AutomationSchedule;
                        compareResult = DateTime.Compare(xSchedule.ScheduleSendDateTime, ySchedule.ScheduleSendDateTime);
                    }
                }
                catch
                {
                    return 0;
                }

                // Calculate correct return value based on object comparison
                if (OrderOfSort == SortOrder.Ascending)
                {
                    // Ascending sort is selected, return normal result of compare operation
                    return compareResult;
                }
                else if (OrderOfSort == SortOrder.Descending)
                {
                    // Descending sort is selected, return negative result of compare operation
                    return (-compareResult);
                }
                else
                {
                    // Return '0' to indicate they are equal
                    return 0;
                }
            }

            /// <summary>
            /// Read by listView1_ColumnClick to tell whether the clicked column is already sorted.
            /// </summary>
            public int SortColumn
            {
                set
                {
                    ColumnToSort = value;
                }
                get
                {
                    return ColumnToSort;
                }
            }

            public SortOrder Order
            {
                set
                {
                    OrderOfSort = value;
                }
                get
                {
                    return OrderOfSort;
                }
            }

        }

        #endregion

        /// <summary>
        /// Writes the embedded resource to the temporary ".pdf" path, overwriting any earlier copy,
        /// then passes that path to Process.Start to be opened.
        /// </summary>
        private void helpToolStripButton_Click(object sender, EventArgs e)
        {
            File.WriteAllBytes(tempDocPath, Properties.Resources.Automazioni_Programmabili);

            System.Diagnostics.Process.Start(tempDocPath);
        }
    }
}
