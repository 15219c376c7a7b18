/*
 * Builds a fixed-size help form whose picture boxes pair each panel icon with a label, plus a
 * manual button and a check box. The constructor makes the OK button the accept button and gives
 * it a default result. The OK Click handler then rewrites that result from the check box, so the
 * caller gets the check box state back as a single value.
 */
using System;
using System.Windows.Forms;
using Brividor.StickyNotesPanel.Properties;
using Brividor.GenericDatabaseLibrary;

namespace Brividor.StickyNotesPanel
{
    /// <summary>
    /// Explains the panel's icons and opens the manual. The result reports the check box state:
    /// Cancel when it is checked, OK otherwise.
    /// </summary>
    public class IntroductionDialog : Form
    {
        private System.ComponentModel.IContainer components;
        private Button buttonOk;
        private Label labelIntro;
        private PictureBox pictureBoxNote;
        private Label labelNote;
        private PictureBox pictureBoxPinned;
        private Label labelPinned;
        private Label labelEdit;
        private PictureBox pictureBoxEdit;
        private Label labelNew;
        private PictureBox pictureBoxNew;
        private Label labelDateTime;
        private PictureBox pictureBoxDateTime;
        private Button manualButton;
        private CheckBox checkBoxIntro;

        // constructors
        public IntroductionDialog()
        {
            InitializeComponent();
            // Button.OnClick assigns this result before raising Click, so buttonOk_Click runs
            // afterwards and can replace it.
            this.buttonOk.DialogResult = DialogResult.OK;
            // Enter clicks buttonOk, so it goes through the same check box test as a mouse click.
            this.AcceptButton = this.buttonOk;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = this.MinimizeBox = false;
        }

        // events
        private void manualButton_Click(object sender, EventArgs e)
        {
            // The manual opens without closing this dialog.
            DatabaseHelper.OpenManual(DatabaseHelper.ManualSections.StickyNotesPanel);
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // A checked box turns the OK click into Cancel, so callers must read the check box
            // state from the result, not treat it as a user cancel.
            if (this.checkBoxIntro.Checked)
            {
                // On a form shown with ShowDialog, setting DialogResult also closes the form.
                this.DialogResult = DialogResult.Cancel;
            }
            else
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose, not from the finalizer,
            // because other managed objects may already be gone by then.
            if (disposing)
                if (components != null)
                    components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each control takes its text and layout from the form's resource file under a key that
        /// also becomes its Name. SuspendLayout and BeginInit hold off layout until every property
        /// is set.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IntroductionDialog));
            this.buttonOk = new Button();
            this.labelIntro = new Label();
            this.labelNote = new Label();
            this.labelPinned = new Label();
            this.labelEdit = new Label();
            this.labelNew = new Label();
            this.labelDateTime = new Label();
            this.pictureBoxDateTime = new PictureBox();
            this.pictureBoxNew = new PictureBox();
            this.pictureBoxEdit = new PictureBox();
            this.pictureBoxPinned = new PictureBox();
            this.pictureBoxNote = new PictureBox();
            this.manualButton = new Button();
            this.checkBoxIntro = new CheckBox();
            ((System.ComponentModel.ISupportInitialize)this.pictureBoxDateTime).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureBoxNew).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureBoxEdit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureBoxPinned).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureBoxNote).BeginInit();
            this.SuspendLayout();
            resources.ApplyResources(this.buttonOk, ResourceKeys.Get(117));
            this.buttonOk.Name = ResourceKeys.Get(117);
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            resources.ApplyResources(this.labelIntro, ResourceKeys.Get(49));
            this.labelIntro.Name = ResourceKeys.Get(49);
            resources.ApplyResources(this.labelNote, ResourceKeys.Get(134));
            this.labelNote.Name = ResourceKeys.Get(134);
            resources.ApplyResources(this.labelPinned, ResourceKeys.Get(147));
            this.labelPinned.Name = ResourceKeys.Get(147);
            resources.ApplyResources(this.labelEdit, ResourceKeys.Get(160));
            this.labelEdit.Name = ResourceKeys.Get(160);
            resources.ApplyResources(this.labelNew, ResourceKeys.Get(173));
            this.labelNew.Name = ResourceKeys.Get(173);
            resources.ApplyResources(this.labelDateTime, ResourceKeys.Get(186));
            this.labelDateTime.Name = ResourceKeys.Get(186);
            this.pictureBoxDateTime.Image = Resources2.date_time;
            resources.ApplyResources(this.pictureBoxDateTime, ResourceKeys.Get(199));
            this.pictureBoxDateTime.Name = ResourceKeys.Get(199);
            this.pictureBoxDateTime.TabStop = false;
            this.pictureBoxNew.Image = Resources2.new_document;
            resources.ApplyResources(this.pictureBoxNew, ResourceKeys.Get(222));
            this.pictureBoxNew.Name = ResourceKeys.Get(222);
            this.pictureBoxNew.TabStop = false;
            this.pictureBoxEdit.Image = Resources2.note_edit;
            resources.ApplyResources(this.pictureBoxEdit, ResourceKeys.Get(245));
            this.pictureBoxEdit.Name = ResourceKeys.Get(245);
            this.pictureBoxEdit.TabStop = false;
            this.pictureBoxPinned.Image = Resources2.note_pinned;
            resources.ApplyResources(this.pictureBoxPinned, ResourceKeys.Get(268));
            this.pictureBoxPinned.Name = ResourceKeys.Get(268);
            this.pictureBoxPinned.TabStop = false;
            this.pictureBoxNote.Image = Resources2.NoteIcon;
            resources.ApplyResources(this.pictureBoxNote, ResourceKeys.Get(291));
            this.pictureBoxNote.Name = ResourceKeys.Get(291);
            this.pictureBoxNote.TabStop = false;
            this.manualButton.Image = Resources2.book_open2;
            resources.ApplyResources(this.manualButton, ResourceKeys.Get(314));
            this.manualButton.Name = ResourceKeys.Get(314);
            this.manualButton.UseVisualStyleBackColor = true;
            this.manualButton.Click += new EventHandler(this.manualButton_Click);
            resources.ApplyResources(this.checkBoxIntro, ResourceKeys.Get(339));
            this.checkBoxIntro.Name = ResourceKeys.Get(339);
            this.checkBoxIntro.UseVisualStyleBackColor = true;
            resources.ApplyResources(this, ResourceKeys.Get(77));
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.checkBoxIntro);
            this.Controls.Add(this.manualButton);
            this.Controls.Add(this.labelDateTime);
            this.Controls.Add(this.pictureBoxDateTime);
            this.Controls.Add(this.labelNew);
            this.Controls.Add(this.pictureBoxNew);
            this.Controls.Add(this.labelEdit);
            this.Controls.Add(this.pictureBoxEdit);
            this.Controls.Add(this.labelPinned);
            this.Controls.Add(this.pictureBoxPinned);
            this.Controls.Add(this.labelNote);
            this.Controls.Add(this.pictureBoxNote);
            this.Controls.Add(this.labelIntro);
            this.Controls.Add(this.buttonOk);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = ResourceKeys.Get(358);
            ((System.ComponentModel.ISupportInitialize)this.pictureBoxDateTime).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureBoxNew).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureBoxEdit).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureBoxPinned).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureBoxNote).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
