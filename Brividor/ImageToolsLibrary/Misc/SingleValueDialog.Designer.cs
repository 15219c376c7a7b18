using System;
using System.Windows.Forms;
using System.Resources;

namespace Brividor.ImageToolsLibrary.Misc
{
	partial class SingleValueDialog
	{
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SingleValueDialog));
            okBtn = new System.Windows.Forms.Button();
            cancelBtn = new System.Windows.Forms.Button();
            groupBox = new System.Windows.Forms.GroupBox();
            valueBox = new System.Windows.Forms.NumericUpDown();
            disableCB = new System.Windows.Forms.CheckBox();
            descriptionLabel = new System.Windows.Forms.Label();
            groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(valueBox)).BeginInit();
            this.SuspendLayout();
            // 
            // okBtn
            // 
            resources.ApplyResources(okBtn, "okBtn");
            okBtn.Name = "okBtn";
            okBtn.UseVisualStyleBackColor = true;
            // 
            // cancelBtn
            // 
            resources.ApplyResources(cancelBtn, "cancelBtn");
            cancelBtn.Name = "cancelBtn";
            cancelBtn.UseVisualStyleBackColor = true;
            // 
            // groupBox
            // 
            resources.ApplyResources(groupBox, "c392904d85e3b5421c90aa8323f7807a4");
            groupBox.Controls.Add(valueBox);
            groupBox.Controls.Add(disableCB);
            groupBox.Controls.Add(descriptionLabel);
            groupBox.Name = "c392904d85e3b5421c90aa8323f7807a4";
            groupBox.TabStop = false;
            // 
            // valueBox
            // 
            resources.ApplyResources(valueBox, "valueBox");
            valueBox.Name = "valueBox";
            // 
            // disableCB
            // 
            resources.ApplyResources(disableCB, "disableCB");
            disableCB.Name = "disableCB";
            disableCB.UseVisualStyleBackColor = true;
            disableCB.CheckedChanged += new System.EventHandler(RowNumDisabler_CheckedChanged);
            // 
            // descriptionLabel
            // 
            resources.ApplyResources(descriptionLabel, "c4711b891a6dbe6f4db9d46d515ca7a44");
            descriptionLabel.Name = "c4711b891a6dbe6f4db9d46d515ca7a44";
            // 
            // SingleValueDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(groupBox);
            this.Controls.Add(cancelBtn);
            this.Controls.Add(okBtn);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            this.Name = "SingleValueDialog";
            groupBox.ResumeLayout(false);
            groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(valueBox)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
