/*
 * Builds a fixed-size settings form with two groups and an OK button below them. The first group
 * holds six separator radio buttons, the last of them paired with a text box that takes one
 * character. The second group holds a single checkbox for a heading row. The constructor only lays
 * out the controls through InitializeComponent, and no member of this class reads the selections
 * back or closes the form.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Brividor.VelriTra.Office
{
	/// <summary>
	/// Summary description for CSVImportSettingsDialog.
	/// </summary>
	public class CSVImportSettingsDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox ctxtOther;
        private System.Windows.Forms.RadioButton cOtherSeparator;
        private System.Windows.Forms.RadioButton cStrichpunktSeparator;
        private System.Windows.Forms.RadioButton cStrich;
        private System.Windows.Forms.RadioButton cSpaceSeparator;
        private System.Windows.Forms.RadioButton cCommaSeparator;
        private System.Windows.Forms.RadioButton cParSeparator;
		private System.Windows.Forms.Button ccmdOK;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox cFirstRowIsHeader;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public CSVImportSettingsDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Releases the component container only on an explicit Dispose call, not on the
			// finalizer path where disposing is false.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ctxtOther = new System.Windows.Forms.TextBox();
            this.cOtherSeparator = new System.Windows.Forms.RadioButton();
            this.cStrichpunktSeparator = new System.Windows.Forms.RadioButton();
            this.cStrich = new System.Windows.Forms.RadioButton();
            this.cSpaceSeparator = new System.Windows.Forms.RadioButton();
            this.cCommaSeparator = new System.Windows.Forms.RadioButton();
            this.cParSeparator = new System.Windows.Forms.RadioButton();
            this.ccmdOK = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cFirstRowIsHeader = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ctxtOther);
            this.groupBox1.Controls.Add(this.cOtherSeparator);
            this.groupBox1.Controls.Add(this.cStrichpunktSeparator);
            this.groupBox1.Controls.Add(this.cStrich);
            this.groupBox1.Controls.Add(this.cSpaceSeparator);
            this.groupBox1.Controls.Add(this.cCommaSeparator);
            this.groupBox1.Controls.Add(this.cParSeparator);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(268, 213);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Separator";
            // 
            // ctxtOther
            // 
            this.ctxtOther.Location = new System.Drawing.Point(101, 178);
            this.ctxtOther.MaxLength = 1;
            this.ctxtOther.Name = "ctxtOther";
            this.ctxtOther.Size = new System.Drawing.Size(37, 20);
            this.ctxtOther.TabIndex = 7;
            // 
            // cOtherSeparator
            // 
            this.cOtherSeparator.AutoSize = true;
            this.cOtherSeparator.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cOtherSeparator.Location = new System.Drawing.Point(20, 179);
            this.cOtherSeparator.Name = "cOtherSeparator";
            this.cOtherSeparator.Size = new System.Drawing.Size(75, 17);
            this.cOtherSeparator.TabIndex = 6;
            this.cOtherSeparator.TabStop = true;
            this.cOtherSeparator.Text = "Other";
            this.cOtherSeparator.UseVisualStyleBackColor = true;
            // 
            // cStrichpunktSeparator
            // 
            this.cStrichpunktSeparator.AutoSize = true;
            this.cStrichpunktSeparator.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cStrichpunktSeparator.Location = new System.Drawing.Point(20, 125);
            this.cStrichpunktSeparator.Name = "cStrichpunktSeparator";
            this.cStrichpunktSeparator.Size = new System.Drawing.Size(172, 17);
            this.cStrichpunktSeparator.TabIndex = 5;
            this.cStrichpunktSeparator.TabStop = true;
            this.cStrichpunktSeparator.Text = "§   (parıgraph character) ";
            this.cStrichpunktSeparator.UseVisualStyleBackColor = true;
            // 
            // cStrich
            // 
            this.cStrich.AutoSize = true;
            this.cStrich.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cStrich.Location = new System.Drawing.Point(20, 102);
            this.cStrich.Name = "cStrich";
            this.cStrich.Size = new System.Drawing.Size(68, 17);
            this.cStrich.TabIndex = 4;
            this.cStrich.TabStop = true;
            this.cStrich.Text = "-   (hyphen)";
            this.cStrich.UseVisualStyleBackColor = true;
            // 
            // cSpaceSeparator
            // 
            this.cSpaceSeparator.AutoSize = true;
            this.cSpaceSeparator.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cSpaceSeparator.Location = new System.Drawing.Point(20, 79);
            this.cSpaceSeparator.Name = "cSpaceSeparator";
            this.cSpaceSeparator.Size = new System.Drawing.Size(71, 17);
            this.cSpaceSeparator.TabIndex = 3;
            this.cSpaceSeparator.TabStop = true;
            this.cSpaceSeparator.Text = "Blank    ";
            this.cSpaceSeparator.UseVisualStyleBackColor = true;
            // 
            // cCommaSeparator
            // 
            this.cCommaSeparator.AutoSize = true;
            this.cCommaSeparator.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cCommaSeparator.Location = new System.Drawing.Point(20, 56);
            this.cCommaSeparator.Name = "cCommaSeparator";
            this.cCommaSeparator.Size = new System.Drawing.Size(92, 17);
            this.cCommaSeparator.TabIndex = 2;
            this.cCommaSeparator.TabStop = true;
            this.cCommaSeparator.Text = ",     (comma)";
            this.cCommaSeparator.UseVisualStyleBackColor = true;
            // 
            // cParSeparator
            // 
            this.cParSeparator.AutoSize = true;
            this.cParSeparator.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cParSeparator.Location = new System.Drawing.Point(20, 33);
            this.cParSeparator.Name = "cParSeparator";
            this.cParSeparator.Size = new System.Drawing.Size(78, 17);
            this.cParSeparator.TabIndex = 1;
            this.cParSeparator.TabStop = true;
            this.cParSeparator.Text = ";    (colon)";
            this.cParSeparator.UseVisualStyleBackColor = true;
            // 
            // ccmdOK
            // 
            this.ccmdOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ccmdOK.Location = new System.Drawing.Point(110, 289);
            this.ccmdOK.Name = "ccmdOK";
            this.ccmdOK.Size = new System.Drawing.Size(75, 23);
            this.ccmdOK.TabIndex = 2;
            this.ccmdOK.Text = "OK";
            this.ccmdOK.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cFirstRowIsHeader);
            this.groupBox2.Location = new System.Drawing.Point(12, 231);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(268, 52);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Header";
            // 
            // cFirstRowIsHeader
            // 
            this.cFirstRowIsHeader.AutoSize = true;
            this.cFirstRowIsHeader.Location = new System.Drawing.Point(18, 24);
            this.cFirstRowIsHeader.Name = "cFirstRowIsHeader";
            this.cFirstRowIsHeader.Size = new System.Drawing.Size(162, 17);
            this.cFirstRowIsHeader.TabIndex = 0;
            this.cFirstRowIsHeader.Text = "First row contains headings";
            this.cFirstRowIsHeader.UseVisualStyleBackColor = true;
            // 
            // CSVImportSettingsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(294, 326);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.ccmdOK);
            this.Controls.Add(this.groupBox1);
            this.Name = "CSVImportSettingsDialog";
            this.Text = "CSVImportSettingsDialog";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
