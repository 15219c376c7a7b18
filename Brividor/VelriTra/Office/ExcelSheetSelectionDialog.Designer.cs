namespace Brividor.VelriTra.Office
{
    partial class ExcelSheetSelectionDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExcelSheetSelectionDialog));
            this.m_ucbOK = new System.Windows.Forms.Button();
            this.m_nudSheet = new System.Windows.Forms.NumericUpDown();
            this.m_lbSheetNumber = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_nudSheet)).BeginInit();
            this.SuspendLayout();
            // 
            // m_ucbOK
            // 
            this.m_ucbOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.m_ucbOK, "m_ucbOK");
            this.m_ucbOK.Name = "m_ucbOK";
            this.m_ucbOK.UseVisualStyleBackColor = true;
            // 
            // m_nudSheet
            // 
            resources.ApplyResources(this.m_nudSheet, "m_nudSheet");
            this.m_nudSheet.Name = "m_nudSheet";
            // 
            // m_lbSheetNumber
            // 
            resources.ApplyResources(this.m_lbSheetNumber, "m_lbSheetNumber");
            this.m_lbSheetNumber.Name = "m_lbSheetNumber";
            // 
            // ExcelSheetSelectionDialog
            // 
            this.AcceptButton = this.m_ucbOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.m_lbSheetNumber);
            this.Controls.Add(this.m_nudSheet);
            this.Controls.Add(this.m_ucbOK);
            this.Name = "ExcelSheetSelectionDialog";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.m_nudSheet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button m_ucbOK;
        private System.Windows.Forms.NumericUpDown m_nudSheet;
        private System.Windows.Forms.Label m_lbSheetNumber;
    }
}
