namespace Brividor.LabInterfaceLibrary
{
    partial class LabFileTestsFoundDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LabFileTestsFoundDialog));
            this.exportButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.viewFileButton = new System.Windows.Forms.Button();
            this.labFileTestList1 = new LabFileTestListControl();
            this.SuspendLayout();
            // 
            // exportButton
            // 
            this.exportButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.exportButton.Image = A.Resources.printer21;
            this.exportButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.exportButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.exportButton.Location = new System.Drawing.Point(889, 364);
            this.exportButton.Name = "exportButton";
            this.exportButton.Size = new System.Drawing.Size(103, 41);
            this.exportButton.TabIndex = 16;
            this.exportButton.Text = A.Resources.ExportOrPrint;
            this.exportButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.exportButton.UseVisualStyleBackColor = true;
            this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cancelButton.Location = new System.Drawing.Point(121, 364);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 41);
            this.cancelButton.TabIndex = 15;
            this.cancelButton.Text = A.Resources.Cancel;
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // viewFileButton
            // 
            this.viewFileButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.viewFileButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.viewFileButton.Enabled = false;
            this.viewFileButton.Image = A.Resources.potion_blue1;
            this.viewFileButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.viewFileButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.viewFileButton.Location = new System.Drawing.Point(12, 364);
            this.viewFileButton.Name = "viewFileButton";
            this.viewFileButton.Size = new System.Drawing.Size(103, 41);
            this.viewFileButton.TabIndex = 14;
            this.viewFileButton.Text = A.Resources.ViewSelected;
            this.viewFileButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.viewFileButton.UseVisualStyleBackColor = true;
            this.viewFileButton.Click += new System.EventHandler(this.viewFileButton_Click);
            // 
            // labFileTestList1
            // 
            this.labFileTestList1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.labFileTestList1.Location = new System.Drawing.Point(13, 13);
            this.labFileTestList1.Name = "labFileTestList1";
            this.labFileTestList1.Size = new System.Drawing.Size(977, 345);
            this.labFileTestList1.TabIndex = 17;
            // 
            // LabFileTestsFoundDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1002, 417);
            this.Controls.Add(this.labFileTestList1);
            this.Controls.Add(this.exportButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.viewFileButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LabFileTestsFoundDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LabFileTestsFoundDialog";
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button exportButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button viewFileButton;
        private LabFileTestListControl labFileTestList1;
    }
}
