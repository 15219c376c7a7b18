using App.Resources;

namespace Brividor.ClientListingControlLibrary
{
    partial class PatientInfoMergeSwitch
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbl_value2 = new System.Windows.Forms.Label();
            this.lbl_value1 = new System.Windows.Forms.Label();
            this.lbl_filed = new System.Windows.Forms.Label();
            this.trk_select = new System.Windows.Forms.TrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.trk_select)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_value2
            // 
            this.lbl_value2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_value2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_value2.Location = new System.Drawing.Point(180, 21);
            this.lbl_value2.Name = StringPool.ReadPooledString(24974);
            this.lbl_value2.Size = new System.Drawing.Size(105, 25);
            this.lbl_value2.TabIndex = 8;
            this.lbl_value2.Text = StringPool.ReadPooledString(16120);
            this.lbl_value2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_value1
            // 
            this.lbl_value1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_value1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_value1.Location = new System.Drawing.Point(5, 21);
            this.lbl_value1.Name = StringPool.ReadPooledString(24997);
            this.lbl_value1.Size = new System.Drawing.Size(105, 25);
            this.lbl_value1.TabIndex = 6;
            this.lbl_value1.Text = StringPool.ReadPooledString(16120);
            this.lbl_value1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_filed
            // 
            this.lbl_filed.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lbl_filed.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_filed.Location = new System.Drawing.Point(29, 4);
            this.lbl_filed.Name = StringPool.ReadPooledString(25018);
            this.lbl_filed.Size = new System.Drawing.Size(232, 11);
            this.lbl_filed.TabIndex = 7;
            this.lbl_filed.Text = StringPool.ReadPooledString(21591);
            this.lbl_filed.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // trk_select
            // 
            this.trk_select.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.trk_select.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.trk_select.Location = new System.Drawing.Point(108, 13);
            this.trk_select.Maximum = 1;
            this.trk_select.Name = StringPool.ReadPooledString(25039);
            this.trk_select.Size = new System.Drawing.Size(74, 42);
            this.trk_select.TabIndex = 5;
            this.trk_select.TickStyle = System.Windows.Forms.TickStyle.Both;
            // 
            // PatientInfoMergeSwitch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbl_value2);
            this.Controls.Add(this.lbl_value1);
            this.Controls.Add(this.lbl_filed);
            this.Controls.Add(this.trk_select);
            this.Name = StringPool.ReadPooledString(25058);
            this.Size = new System.Drawing.Size(290, 58);
            this.SizeChanged += new System.EventHandler(this.PatientInfoMergeSwitch_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.trk_select)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbl_value2;
        private System.Windows.Forms.Label lbl_value1;
        private System.Windows.Forms.Label lbl_filed;
        private System.Windows.Forms.TrackBar trk_select;
    }
}
