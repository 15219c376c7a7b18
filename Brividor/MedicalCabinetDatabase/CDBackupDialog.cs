/*
 * Backs up a directory onto one or more recordable CDs through an XPBurnCD recorder. The
 * constructor totals the size of the files to copy, which is every file or only .mdb files.
 * cdRwStatusProcess reads the inserted disc and stores its free space in remainingMedia.
 * backupButton_Click then adds files, starting where the last disc stopped, until that space runs
 * out, and starts recording. Recorder events update the labels and the progress bar.
 * filesCopiedSoFar and remainingMedia carry state between clicks, so a status check has to run
 * before each burn; until one finds a writable disc, the backup button stays hidden.
 */
using System;
using System.Windows.Forms;
using Brividor.VelriTra;
using Strings;
using XPBurn;
using Brividor.CommonElleliaHelpers;

namespace Brividor.MedicalCabinetDatabase
{
    public partial class CDBackupDialog : Form
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="backupFilesDirectory"></param>
        /// <param name="backupMedia"></param>
        public CDBackupDialog(string backupFilesDirectory, bool backupMedia)
        {
            InitializeComponent();

            this.backupFilesDirectory = backupFilesDirectory;

            this.copyEverything = backupMedia;

            this.backupButton.Visible = false;

            try
            {
                // If the recorder cannot be created, the dialog result is set to Cancel and the
                // constructor returns before the handler wiring below.
                xPBurnCD = new XPBurnCD();
            }
            catch
            {
                DialogResult result = Win32MessageBox.Show(LocalizedResources.CDNotPresentString);
                // The caller can read this Cancel result to see that no recorder was available;
                // the form then has no handlers and no size total.
                this.DialogResult = DialogResult.Cancel;
                return;
            }

            // add in handlers:

            xPBurnCD.AddProgress += new NotifyCDProgress(AddProgressEventHandler);
            xPBurnCD.BlockProgress += new NotifyCDProgress(BlockProgressEventHandler);
            xPBurnCD.BurnComplete += new NotifyCompletionStatus(BurnCompleteEventHandler);
            xPBurnCD.ClosingDisc += new NotifyEstimatedTime(ClosingDiscEventHandler);
            xPBurnCD.PreparingBurn += new NotifyEstimatedTime(PreparingBurnEventHandler);
            xPBurnCD.RecorderChange += new NotifyPnPActivity(RecorderChangeEventHandler);

            // Calculate total amount of media needed:

            string[] files;

            // backupButton_Click uses the same filter, so the total shown here covers the same
            // files that get burned.
            if (backupMedia)
            {
                files = System.IO.Directory.GetFiles(backupFilesDirectory, "*.*", System.IO.SearchOption.AllDirectories);
            }
            else
            {
                files = System.IO.Directory.GetFiles(backupFilesDirectory, "*.mdb", System.IO.SearchOption.AllDirectories);
            }

            foreach (string file in files)
            {
                try
                {
                    // A file that cannot be opened adds nothing to the total and is also left
                    // out of the burn in backupButton_Click.
                    System.IO.FileStream fs = System.IO.File.OpenRead(file);
                    neededMedia += fs.Length;
                    fs.Close();
                }
                catch
                {
                    // don't need to do anything since the file was not opened before, in which
                    // case it will not be copied.
                }
            }

            // Sizes are summed in bytes and divided once, so truncation happens only here. For
            // example, 1,500,000 bytes shows as 1464 KB.
            neededMedia /= 1024; // size is in KB.

            cdProgressBar.Visible = false;
            spaceStatusLabel.Visible = true;
            spaceStatusLabel.Text = LocalizedResources.SpaceNeededString + neededMedia.ToString() + " KB.";

            mainStatusLabel.Text = LocalizedResources.InsertCDString + " #" + (foldersCopiedSoFar + 1).ToString() + ".";
        }

        /// <summary>
        /// Fires when the recorder hardware changes, so the disc status and the button visibility
        /// are refreshed.
        /// </summary>
        private void RecorderChangeEventHandler()
        {
            cdRwStatusProcess();
        }

        /// <summary>
        /// Used to display the current status of the CD-RW.
        /// </summary>
        private void cdRwStatusProcess()
        {
            try
            {
                // Any failure while reading the media info or the free space falls to the catch
                // below, which shows "--" instead of a status.
                Media cdMedia = xPBurnCD.MediaInfo;

                if (cdMedia.isWritable)
                {
                    backupButton.Visible = true;
                    backupButton.Enabled = true;
                    spaceStatusLabel.Text = "CD #" + (foldersCopiedSoFar + 1).ToString() + ": " + LocalizedResources.FreeDiscSpaceString + xPBurnCD.FreeDiscSpace.ToString() + " KB. " + LocalizedResources.SpaceNeededString + neededMedia.ToString() + " KB.";
                    mainStatusLabel.Text = LocalizedResources.PressBackupString;
                    // This KB budget is what backupButton_Click spends. Only this writable branch
                    // sets it, so a burn can only follow a successful check.
                    remainingMedia = xPBurnCD.FreeDiscSpace;
                }
                else
                {
                    backupButton.Visible = false;
                    spaceStatusLabel.Text = LocalizedResources.SpaceNeededString + neededMedia.ToString() + " KB.";
                    mainStatusLabel.Text = LocalizedResources.CDNotWritableString;
                }
            }
            catch
            {
                spaceStatusLabel.Text = LocalizedResources.SpaceNeededString + neededMedia.ToString() + " KB.";
                mainStatusLabel.Text = "--";
            }
        }

        private void PreparingBurnEventHandler(int estimatedTime)
        {
            mainStatusLabel.Text = LocalizedResources.PreparingBurnString + estimatedTime;
        }

        private void ClosingDiscEventHandler(int estimatedTime)
        {
            mainStatusLabel.Text = LocalizedResources.ClosingDiscString + estimatedTime;
        }

        private void BurnCompleteEventHandler(uint status)
        {
            this.cancelButton.Enabled = true;

            this.backupButton.Enabled = false;

            // Despite its name, copiedEverything is true when the add loop stopped for lack of
            // space, meaning files are still left for another disc.
            if (copiedEverything)
            {
                mainStatusLabel.Text = LocalizedResources.InsertNextCDString + " #" + (foldersCopiedSoFar + 1).ToString() + ".";
            }
            else
            {
                mainStatusLabel.Text = LocalizedResources.BackupCompleteString;
            }

            cdProgressBar.Visible = false;
            spaceStatusLabel.Visible = true;
            spaceStatusLabel.Text = LocalizedResources.BurnCompletedString + " Status: " + status;

        }

        private void BlockProgressEventHandler(int progress, int finalProgress)
        {
            mainStatusLabel.Text = LocalizedResources.BurnProgressString + " " + progress
                    + " of " + finalProgress;
            // Maximum is set before Value because ProgressBar throws if Value ever exceeds
            // Maximum.
            cdProgressBar.Maximum = finalProgress;
            cdProgressBar.Value = progress;
        }

        private void AddProgressEventHandler(int progress, int finalProgress)
        {
            mainStatusLabel.Text = LocalizedResources.AddingProgressString + " " + progress
                    + " of " + finalProgress;
        }

        /// <summary>
        /// Used to handle the backup button click.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backupButton_Click(object sender, EventArgs e)
        {
            // Cancel stays disabled for the whole burn and is turned back on only in
            // BurnCompleteEventHandler.
            this.cancelButton.Enabled = false;

            this.backupButton.Enabled = false;

            string[] files;

            // The list is rebuilt on every click, and filesCopiedSoFar indexes into it. Resuming
            // on a later disc therefore depends on GetFiles returning the same files in the same
            // order.
            if (copyEverything)
            {
                files = System.IO.Directory.GetFiles(backupFilesDirectory, "*.*", System.IO.SearchOption.AllDirectories);
            }
            else
            {
                files = System.IO.Directory.GetFiles(backupFilesDirectory, "*.mdb", System.IO.SearchOption.AllDirectories);
            }

            // Cutting after the last backslash keeps the backup folder's own name on the disc.
            // With directory C:\Data\Backup, index is 8, and C:\Data\Backup\a.mdb is added as
            // Backup\a.mdb. If the directory ends with a backslash, the folder name is dropped.
            int index = backupFilesDirectory.LastIndexOf('\\') + 1;

            // Reset on each click, so it reflects only this disc's run.
            copiedEverything = false;

            long fileSize = 0;

            // Starts at the first file not yet burned, so each disc continues the sequence from
            // the previous one.
            for (long i = filesCopiedSoFar; i < files.Length; i++)
            {
                string file = files[i];
                // first find the file size.
                try
                {
                    System.IO.FileStream fs = System.IO.File.OpenRead(file);
                    // Truncated per file, so a 500-byte file costs 0 KB of the budget.
                    fileSize = fs.Length / 1024;
                    fs.Close();
                }
                catch
                {
                    // if we can't open this file, then leave it out, as the space needed does, and
                    // go on adding the next ones.
                    filesCopiedSoFar++;
                    continue;
                }

                // The comparison uses <= 0, so a file that would exactly fill the disc is left for
                // the next one. For example, remainingMedia 100 and fileSize 100 stop the loop.
                // filesCopiedSoFar is not advanced here, so the next click retries this same file
                // first.
                if ((remainingMedia - fileSize) <= 0)
                {
                    copiedEverything = true;
                    break;
                }

                remainingMedia -= fileSize;

                totalCopiedSoFar += fileSize;

                filesCopiedSoFar++;

                // The path on the disc is relative to the backup folder's parent, as computed from
                // index.
                string fileAdded = file.Substring(index);

                xPBurnCD.AddFile(file, fileAdded);
            }

            cdProgressBar.Visible = true;
            cdProgressBar.Width = 400;
            spaceStatusLabel.Visible = false;

            // The eject and auto-close options come straight from the checkboxes. The end of the
            // burn is reported through BurnCompleteEventHandler.
            xPBurnCD.RecordDisc(ejectCheckBox.Checked, autoCloseCheckBox.Checked);

        }

        /// <summary>
        /// Used to handle the Form closing event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CDBackupDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Event handler for the backup cd button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backupCDButton_Click(object sender, EventArgs e)
        {
            // Lets the user re-check the drive, for example after inserting a new disc, which
            // refreshes remainingMedia and shows the backup button.
            cdRwStatusProcess();
        }
    }
}
