namespace Brividor.RichEditorControls {
    partial class LetterDialog {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LetterDialog));
            this.topGroupBox = new System.Windows.Forms.GroupBox();
            this.dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.customStringTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.letterControl = new Brividor.RichEditorControls.LetterControl();
            this.topGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // topGroupBox
            // 
            this.topGroupBox.Controls.Add(this.dateTimePicker);
            this.topGroupBox.Controls.Add(this.label3);
            this.topGroupBox.Controls.Add(this.customStringTextBox);
            this.topGroupBox.Controls.Add(this.label2);
            resources.ApplyResources(this.topGroupBox, "topGroupBox");
            this.topGroupBox.Name = "topGroupBox";
            this.topGroupBox.TabStop = false;
            // 
            // dateTimePicker
            // 
            resources.ApplyResources(this.dateTimePicker, "dateTimePicker");
            this.dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker.Name = "dateTimePicker";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // customStringTextBox
            // 
            this.customStringTextBox.AcceptsReturn = true;
            resources.ApplyResources(this.customStringTextBox, "customStringTextBox");
            this.customStringTextBox.Name = "customStringTextBox";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // letterControl
            // 
            this.letterControl.CustomString = null;
            this.letterControl.DatePageAndCustomFont = new System.Drawing.Font("Lucida Console", 12F);
            resources.ApplyResources(this.letterControl, "letterControl");
            this.letterControl.LetterDate = new System.DateTime(2006, 6, 3, 17, 5, 13, 578);
            this.letterControl.LetterPlace = "";
            this.letterControl.Name = "letterControl";
            this.letterControl.UseCustomString = true;
            this.letterControl.UseDate = true;
            this.letterControl.UseLetterPlace = true;
            this.letterControl.UsePageNumber = true;
            // 
            // LetterDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.letterControl);
            this.Controls.Add(this.topGroupBox);
            this.Name = "LetterDialog";
            this.topGroupBox.ResumeLayout(false);
            this.topGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox topGroupBox;
        private System.Windows.Forms.DateTimePicker dateTimePicker;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox customStringTextBox;
        private System.Windows.Forms.Label label2;
        private LetterControl letterControl;


    }
}
