using System.ComponentModel;

using System.Windows.Forms;

using A;

namespace Brividor.ExtendedElleliaControls
{
    partial class SimpleTextDialog
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimpleTextDialog));
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button3 = new System.Windows.Forms.Button();
            this.lblFontName = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(4223));
            this.button1.Name = cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(4223);
            this.button1.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(4355));
            this.button2.Name = cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(4355);
            this.button2.UseVisualStyleBackColor = true;
            // 
            // textBox1
            // 
            this.textBox1.AcceptsReturn = true;
            this.textBox1.AcceptsTab = true;
            resources.ApplyResources(this.textBox1, cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(7062));
            this.textBox1.Name = cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(7062);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBox1);
            resources.ApplyResources(this.groupBox1, cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(82));
            this.groupBox1.Name = cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(82);
            this.groupBox1.TabStop = false;
            // 
            // button3
            // 
            resources.ApplyResources(this.button3, cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(7079));
            this.button3.Name = cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(7079);
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // lblFontName
            // 
            resources.ApplyResources(this.lblFontName, cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(7100));
            this.lblFontName.Name = cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(7100);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblFontName);
            this.groupBox2.Controls.Add(this.button3);
            resources.ApplyResources(this.groupBox2, cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(4669));
            this.groupBox2.Name = cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(4669);
            this.groupBox2.TabStop = false;
            // 
            // SimpleTextDialog
            // 
            resources.ApplyResources(this, cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(148));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(7119);
            this.TopMost = true;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
