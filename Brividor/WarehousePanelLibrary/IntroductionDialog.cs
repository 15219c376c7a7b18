/*
 * A fixed-size modal form that introduces the toolbar icons: each picture box shows an image from
 * the library's resources beside a label whose text and position come from the form's resource
 * file. The okay button closes the form with a result that carries the don't-show-again choice,
 * while the manual button opens the manual and leaves the form open.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Brividor.GenericDatabaseLibrary;
using B = Brividor.WarehousePanelLibrary.Properties.Resources;



namespace Brividor.WarehousePanelLibrary
{
    public class IntroductionDialog: Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label introLabel;
        private System.Windows.Forms.PictureBox barcodePictureBox;
        private System.Windows.Forms.Label barcodeLabel;
        private System.Windows.Forms.PictureBox forklifterPictureBox;
        private System.Windows.Forms.Label forklifterLabel;
        private System.Windows.Forms.PictureBox refreshPictureBox;
        private System.Windows.Forms.Label refreshLabel;
        private System.Windows.Forms.PictureBox addPictureBox;
        private System.Windows.Forms.Label addLabel;
        private System.Windows.Forms.PictureBox editPictureBox;
        private System.Windows.Forms.Label editLabel;
        private System.Windows.Forms.PictureBox firstAidPictureBox;
        private System.Windows.Forms.Label firstAidLabel;
        private System.Windows.Forms.PictureBox helpPictureBox;
        private System.Windows.Forms.Label helpLabel;
        private System.Windows.Forms.Button okayButton;
        /// <summary>
        /// Its DialogResult is None, so clicking it never closes the dialog.
        /// </summary>
        private System.Windows.Forms.Button manualButton;
        private System.Windows.Forms.CheckBox dontShowAgainCheckBox;

/// <summary>
/// Every control field is null until InitializeComponent builds it, so nothing may touch the
/// controls before this call.
/// </summary>
public IntroductionDialog()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Opens the manual at the section that covers the toolbar buttons.
        /// </summary>
        void manualButton_Click(object sender, EventArgs e)
        {
            DatabaseHelper.OpenManual(DatabaseHelper.ManualSections.Bottoni);
        }

        private void okayButton_Click(object sender, EventArgs e)
        {
            // Cancel tells the caller not to show this dialog again, and OK means keep showing it.
            // The button already applies OK before this Click handler runs, so this assignment is
            // the one that takes effect.
            if(this.dontShowAgainCheckBox.Checked == true)
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
            else
                DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Disposes designer components only on an explicit dispose, then lets the form release its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended and each picture box is held in BeginInit until all controls are set
        /// up and added, so the form lays out once at the end. ApplyResources looks up each
        /// control's properties by the name string passed to it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IntroductionDialog));
            this.introLabel = new System.Windows.Forms.Label();
            this.barcodePictureBox = new System.Windows.Forms.PictureBox();
            this.barcodeLabel = new System.Windows.Forms.Label();
            this.forklifterPictureBox = new System.Windows.Forms.PictureBox();
            this.forklifterLabel = new System.Windows.Forms.Label();
            this.refreshPictureBox = new System.Windows.Forms.PictureBox();
            this.refreshLabel = new System.Windows.Forms.Label();
            this.addPictureBox = new System.Windows.Forms.PictureBox();
            this.addLabel = new System.Windows.Forms.Label();
            this.editPictureBox = new System.Windows.Forms.PictureBox();
            this.editLabel = new System.Windows.Forms.Label();
            this.firstAidPictureBox = new System.Windows.Forms.PictureBox();
            this.firstAidLabel = new System.Windows.Forms.Label();
            this.helpPictureBox = new System.Windows.Forms.PictureBox();
            this.helpLabel = new System.Windows.Forms.Label();
            this.okayButton = new System.Windows.Forms.Button();
            this.manualButton = new System.Windows.Forms.Button();
            this.dontShowAgainCheckBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.barcodePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.forklifterPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.refreshPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstAidPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // introLabel
            // 
            resources.ApplyResources(this.introLabel, "introLabel");
            this.introLabel.Name = "introLabel";
            // 
            // barcodePictureBox
            // 
            this.barcodePictureBox.Image = B.barcode;
            resources.ApplyResources(this.barcodePictureBox, "barcodePictureBox");
            this.barcodePictureBox.Name = "barcodePictureBox";
            this.barcodePictureBox.TabStop = false;
            // 
            // barcodeLabel
            // 
            resources.ApplyResources(this.barcodeLabel, "barcodeLabel");
            this.barcodeLabel.Name = "barcodeLabel";
            // 
            // forklifterPictureBox
            // 
            this.forklifterPictureBox.Image = B.forklifter;
            resources.ApplyResources(this.forklifterPictureBox, "forklifterPictureBox");
            this.forklifterPictureBox.Name = "forklifterPictureBox";
            this.forklifterPictureBox.TabStop = false;
            // 
            // forklifterLabel
            // 
            resources.ApplyResources(this.forklifterLabel, "forklifterLabel");
            this.forklifterLabel.Name = "forklifterLabel";
            // 
            // refreshPictureBox
            // 
            this.refreshPictureBox.Image = B.refresh;
            resources.ApplyResources(this.refreshPictureBox, "refreshPictureBox");
            this.refreshPictureBox.Name = "refreshPictureBox";
            this.refreshPictureBox.TabStop = false;
            // 
            // refreshLabel
            // 
            resources.ApplyResources(this.refreshLabel, "refreshLabel");
            this.refreshLabel.Name = "refreshLabel";
            // 
            // addPictureBox
            // 
            this.addPictureBox.Image = B.add22;
            resources.ApplyResources(this.addPictureBox, "addPictureBox");
            this.addPictureBox.Name = "addPictureBox";
            this.addPictureBox.TabStop = false;
            // 
            // addLabel
            // 
            resources.ApplyResources(this.addLabel, "addLabel");
            this.addLabel.Name = "addLabel";
            // 
            // editPictureBox
            // 
            this.editPictureBox.Image = B.edit;
            resources.ApplyResources(this.editPictureBox, "editPictureBox");
            this.editPictureBox.Name = "editPictureBox";
            this.editPictureBox.TabStop = false;
            // 
            // editLabel
            // 
            resources.ApplyResources(this.editLabel, "editLabel");
            this.editLabel.Name = "editLabel";
            // 
            // firstAidPictureBox
            // 
            this.firstAidPictureBox.Image = B.first_aid_box;
            resources.ApplyResources(this.firstAidPictureBox, "firstAidPictureBox");
            this.firstAidPictureBox.Name = "firstAidPictureBox";
            this.firstAidPictureBox.TabStop = false;
            // 
            // firstAidLabel
            // 
            resources.ApplyResources(this.firstAidLabel, "firstAidLabel");
            this.firstAidLabel.Name = "firstAidLabel";
            // 
            // helpPictureBox
            // 
            this.helpPictureBox.Image = B.first_aid_box;
            resources.ApplyResources(this.helpPictureBox, "helpPictureBox");
            this.helpPictureBox.Name = "helpPictureBox";
            this.helpPictureBox.TabStop = false;
            // 
            // helpLabel
            // 
            resources.ApplyResources(this.helpLabel, "helpLabel");
            this.helpLabel.Name = "helpLabel";
            // 
            // okayButton
            // 
            resources.ApplyResources(this.okayButton, "okayButton");
            this.okayButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okayButton.Name = "okayButton";
            this.okayButton.UseVisualStyleBackColor = true;
            this.okayButton.Click += new System.EventHandler(this.okayButton_Click);
            // 
            // manualButton
            // 
            this.manualButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.manualButton.Image = B.book_open2;
            resources.ApplyResources(this.manualButton, "manualButton");
            this.manualButton.Name = "manualButton";
            this.manualButton.UseVisualStyleBackColor = true;
            this.manualButton.Click += new System.EventHandler(this.manualButton_Click);
            // 
            // dontShowAgainCheckBox
            // 
            resources.ApplyResources(this.dontShowAgainCheckBox, "dontShowAgainCheckBox");
            this.dontShowAgainCheckBox.Name = "dontShowAgainCheckBox";
            this.dontShowAgainCheckBox.UseVisualStyleBackColor = true;
            // 
            // IntroductionDialog
            // 
            this.AcceptButton = this.okayButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dontShowAgainCheckBox);
            this.Controls.Add(this.manualButton);
            this.Controls.Add(this.introLabel);
            this.Controls.Add(this.barcodePictureBox);
            this.Controls.Add(this.barcodeLabel);
            this.Controls.Add(this.forklifterPictureBox);
            this.Controls.Add(this.forklifterLabel);
            this.Controls.Add(this.refreshPictureBox);
            this.Controls.Add(this.refreshLabel);
            this.Controls.Add(this.addPictureBox);
            this.Controls.Add(this.addLabel);
            this.Controls.Add(this.editPictureBox);
            this.Controls.Add(this.editLabel);
            this.Controls.Add(this.firstAidPictureBox);
            this.Controls.Add(this.firstAidLabel);
            this.Controls.Add(this.helpPictureBox);
            this.Controls.Add(this.helpLabel);
            this.Controls.Add(this.okayButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "IntroductionDialog";
            ((System.ComponentModel.ISupportInitialize)(this.barcodePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.forklifterPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.refreshPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstAidPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
