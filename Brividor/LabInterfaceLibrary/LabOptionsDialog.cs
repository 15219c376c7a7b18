/*
 * Loads the values of a LabOptions object into the dialog's controls when it is built, and writes
 * them back into that same object in btnOk_Click, so the caller's reference sees the new values.
 * The location list starts with a blank entry, then the database's lab locations. The entry whose
 * ID equals PresetLabLocationID is selected; if none matches, the blank entry stays selected. A
 * signature picked from a file is shown at once but kept in a field, and it reaches the options
 * only on OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Brividor.LabClassLibrary;
using Brividor.LabDatabaseLibrary;

namespace Brividor.LabInterfaceLibrary
{
    /// <summary>
    /// Edits the lab options: the preset lab location, whether a saved search goes straight to its
    /// results, the quick test insertion, the e-mail subject, the report's director name, default
    /// row text and signature image. The given options are changed only when OK is pressed; Options
    /// then holds them.
    /// </summary>
    public class LabOptionsDialog : Form
    {
        private LabOptions options;
        private Image signatureImage;
        private ComboBox cboPresetLabLocation;
        private CheckBox chkSavedSearchSkipsFindWindow;
        private CheckBox chkQuickInsertLabTestOpen;
        private TextBox txtEmailSubject;
        private TextBox txtDirectorName;
        private TextBox txtDefaultReportRowText;
        private PictureBox picSignature;
        private Button btnSelectSignature;
        private Button btnOk;
        private Button btnCancel;

        public LabOptionsDialog(LabDatabase labDB, LabOptions options)
        {
            InitializeComponent();
            this.options = options;

            // The blank entry at index 0 means no preset location. On OK its SelectedItem is a
            // string, so the `as LabLocation` cast gives null and the ID stored is 0.
            cboPresetLabLocation.Items.Add("");
            cboPresetLabLocation.Items.AddRange(labDB.LabLocations.ToArray());
            cboPresetLabLocation.SelectedIndex = 0;
            // Starts at 1 to skip the blank string, which the direct LabLocation cast would
            // reject. If several locations share the ID, the last one wins.
            for (int i = 1; i < cboPresetLabLocation.Items.Count; i++)
                if (((LabLocation)cboPresetLabLocation.Items[i]).ID == options.PresetLabLocationID)
                    cboPresetLabLocation.SelectedIndex = i;
            chkSavedSearchSkipsFindWindow.Checked = options.SavedSearchSkipsFindWindow;
            chkQuickInsertLabTestOpen.Checked = options.QuickInsertLabTestOpen;
            txtEmailSubject.Text = options.EmailSubject;
            txtDirectorName.Text = options.DirectorName;
            txtDefaultReportRowText.Text = options.DefaultReportRowText;
            // Kept in a field so btnSelectSignature_Click can replace the shown image without
            // touching options until OK is pressed.
            signatureImage = options.SignatureImage;
            picSignature.Image = signatureImage;
        }

        /// <summary>
        /// The options given to the constructor, with the dialog's values once OK was pressed.
        /// </summary>
        public LabOptions Options
        {
            get { return options; }
        }

        /// <summary>
        /// btnOk carries DialogResult.OK, so this handler runs and then the modal dialog closes
        /// with OK. Cancel closes the dialog without it.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            LabLocation location = cboPresetLabLocation.SelectedItem as LabLocation;
            options.PresetLabLocationID = location == null ? 0 : location.ID;
            options.SavedSearchSkipsFindWindow = chkSavedSearchSkipsFindWindow.Checked;
            options.QuickInsertLabTestOpen = chkQuickInsertLabTestOpen.Checked;
            options.EmailSubject = txtEmailSubject.Text;
            options.DirectorName = txtDirectorName.Text;
            options.DefaultReportRowText = txtDefaultReportRowText.Text;
            options.SignatureImage = signatureImage;
        }

        private void btnSelectSignature_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Images|*.png;*.jpg;*.jpeg;*.bmp;*.gif";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // If loading fails, the message box is shown and the previous image stays
                        // in both the field and the picture box.
                        signatureImage = Image.FromFile(dlg.FileName);
                        picSignature.Image = signatureImage;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(A.Resources.ErroreCaricamentoImmagine + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Places the label at x 12 and 3 pixels below y, so its text lines up with the input at
        /// the same y in the column starting at x 180.
        /// </summary>
        private static Label MakeLabel(string text, int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(12, y + 3);
            label.Text = text;
            return label;
        }

        /// <summary>
        /// Laid out by hand in rows 28 pixels apart. AcceptButton and CancelButton let Enter and
        /// Esc act like the OK and Cancel buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboPresetLabLocation = new ComboBox();
            this.chkSavedSearchSkipsFindWindow = new CheckBox();
            this.chkQuickInsertLabTestOpen = new CheckBox();
            this.txtEmailSubject = new TextBox();
            this.txtDirectorName = new TextBox();
            this.txtDefaultReportRowText = new TextBox();
            this.picSignature = new PictureBox();
            this.btnSelectSignature = new Button();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.cboPresetLabLocation.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboPresetLabLocation.Location = new Point(180, 12);
            this.cboPresetLabLocation.Width = 260;
            this.chkSavedSearchSkipsFindWindow.Location = new Point(12, 42);
            this.chkSavedSearchSkipsFindWindow.Width = 428;
            this.chkSavedSearchSkipsFindWindow.Text = A.Resources.SavedSearchesSkipFindWindowAndGoStraightToResults;
            this.chkQuickInsertLabTestOpen.Location = new Point(12, 68);
            this.chkQuickInsertLabTestOpen.Width = 428;
            this.chkQuickInsertLabTestOpen.Text = A.Resources.QuickAddLabTest;
            this.txtEmailSubject.Location = new Point(180, 96);
            this.txtEmailSubject.Width = 260;
            this.txtDirectorName.Location = new Point(180, 124);
            this.txtDirectorName.Width = 260;
            this.txtDefaultReportRowText.Location = new Point(180, 152);
            this.txtDefaultReportRowText.Width = 260;
            this.picSignature.Location = new Point(180, 180);
            this.picSignature.Size = new Size(260, 80);
            this.picSignature.SizeMode = PictureBoxSizeMode.Zoom;
            this.picSignature.BorderStyle = BorderStyle.FixedSingle;
            this.btnSelectSignature.Location = new Point(12, 180);
            this.btnSelectSignature.AutoSize = true;
            this.btnSelectSignature.Text = A.Resources.SelectSignature;
            this.btnSelectSignature.Click += new EventHandler(this.btnSelectSignature_Click);
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(284, 274);
            this.btnOk.Text = A.Resources.Ok;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(365, 274);
            this.btnCancel.Text = A.Resources.Cancel;
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(452, 310);
            this.Controls.AddRange(new Control[] {
                MakeLabel(A.Resources.PresetLabLocation, 12), this.cboPresetLabLocation,
                this.chkSavedSearchSkipsFindWindow, this.chkQuickInsertLabTestOpen,
                MakeLabel(A.Resources.UseThisSubjectInEmail, 96), this.txtEmailSubject,
                MakeLabel(A.Resources.DirectorName, 124), this.txtDirectorName,
                MakeLabel(A.Resources.DefaultTestDescription, 152), this.txtDefaultReportRowText,
                this.btnSelectSignature, this.picSignature, this.btnOk, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LabOptionsDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = A.Resources.Options;
            this.ResumeLayout(false);
        }
    }
}
