/*
 * Offers a modal choice of one field separator character, either one of five fixed characters or
 * any single character typed into the Other box, plus the QuotesAsTextQualifier checkbox. A caller
 * can preset both properties, show the form, and read them back after it closes with
 * DialogResult.OK. Separator converts between the radio buttons and a char in both directions. The
 * OK button, which is also the AcceptButton for Enter, closes the form only when Other is not left
 * empty. Texts and positions come from the form's resource file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Brividor.VelriTra.Office
{
    /// <summary>
    /// Summary description for SeparatorCharDialog.
    /// </summary>
    public class SeparatorCharDialog : System.Windows.Forms.Form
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
        private CheckBox cQuotesAsTextQualifier;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public SeparatorCharDialog()
        {
            InitializeComponent();

            // many people use semicolon as separator by default
            cParSeparator.Checked = true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The getter checks the radio buttons in a fixed order and returns the character of the
        /// first checked one, falling back to ';' if none is checked. With Other checked and an
        /// empty text box, Text[0] throws IndexOutOfRangeException.
        /// </summary>
        public char Separator
        {
            get
            {
                if (cCommaSeparator.Checked)
                    return ',';
                else if (cParSeparator.Checked)
                    return ';';
                else if (cSpaceSeparator.Checked)
                    return ' ';
                else if (cStrich.Checked)
                    return '-';
                else if (cStrichpunktSeparator.Checked)
                    return '§';
                else if (cOtherSeparator.Checked)
                    return ctxtOther.Text[0];
                return ';';
            }
            // Any character outside the five fixed ones selects Other and is written into the text
            // box, so a tab round-trips: setting '\t' checks Other, and the getter then returns
            // ctxtOther.Text[0], the tab.
            set
            {
                if (value == ',')
                    cCommaSeparator.Checked = true;
                else if (value == ';')
                    cParSeparator.Checked = true;
                else if (value == ' ')
                    cSpaceSeparator.Checked = true;
                else if (value == '-')
                    cStrich.Checked = true;
                else if (value == '§')
                    cStrichpunktSeparator.Checked = true;
                else
                {
                    cOtherSeparator.Checked = true;
                    ctxtOther.Text = value.ToString();
                }
            }
        }

        public bool QuotesAsTextQualifier
        {
            get
            {
                return cQuotesAsTextQualifier.Checked;
            }
            set
            {
                cQuotesAsTextQualifier.Checked = value;
            }
        }

        private void ccmdOK_Click(object sender, EventArgs e)
        {
            // Returning without setting DialogResult keeps the modal form open, so Other cannot be
            // confirmed while its box is empty.
            if (cOtherSeparator.Checked && ctxtOther.Text.Length == 0)
                return;

            this.DialogResult = DialogResult.OK;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SeparatorCharDialog));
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
            this.cQuotesAsTextQualifier = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.ctxtOther);
            this.groupBox1.Controls.Add(this.cOtherSeparator);
            this.groupBox1.Controls.Add(this.cStrichpunktSeparator);
            this.groupBox1.Controls.Add(this.cStrich);
            this.groupBox1.Controls.Add(this.cSpaceSeparator);
            this.groupBox1.Controls.Add(this.cCommaSeparator);
            this.groupBox1.Controls.Add(this.cParSeparator);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // ctxtOther
            // 
            resources.ApplyResources(this.ctxtOther, "ctxtOther");
            this.ctxtOther.Name = "ctxtOther";
            // 
            // cOtherSeparator
            // 
            resources.ApplyResources(this.cOtherSeparator, "cOtherSeparator");
            this.cOtherSeparator.Name = "cOtherSeparator";
            this.cOtherSeparator.TabStop = true;
            this.cOtherSeparator.UseVisualStyleBackColor = true;
            // 
            // cStrichpunktSeparator
            // 
            resources.ApplyResources(this.cStrichpunktSeparator, "cStrichpunktSeparator");
            this.cStrichpunktSeparator.Name = "cStrichpunktSeparator";
            this.cStrichpunktSeparator.TabStop = true;
            this.cStrichpunktSeparator.UseVisualStyleBackColor = true;
            // 
            // cStrich
            // 
            resources.ApplyResources(this.cStrich, "cStrich");
            this.cStrich.Name = "cStrich";
            this.cStrich.TabStop = true;
            this.cStrich.UseVisualStyleBackColor = true;
            // 
            // cSpaceSeparator
            // 
            resources.ApplyResources(this.cSpaceSeparator, "cSpaceSeparator");
            this.cSpaceSeparator.Name = "cSpaceSeparator";
            this.cSpaceSeparator.TabStop = true;
            this.cSpaceSeparator.UseVisualStyleBackColor = true;
            // 
            // cCommaSeparator
            // 
            resources.ApplyResources(this.cCommaSeparator, "cCommaSeparator");
            this.cCommaSeparator.Name = "cCommaSeparator";
            this.cCommaSeparator.TabStop = true;
            this.cCommaSeparator.UseVisualStyleBackColor = true;
            // 
            // cParSeparator
            // 
            resources.ApplyResources(this.cParSeparator, "cParSeparator");
            this.cParSeparator.Name = "cParSeparator";
            this.cParSeparator.TabStop = true;
            this.cParSeparator.UseVisualStyleBackColor = true;
            // 
            // ccmdOK
            // 
            resources.ApplyResources(this.ccmdOK, "ccmdOK");
            this.ccmdOK.Name = "ccmdOK";
            this.ccmdOK.UseVisualStyleBackColor = true;
            this.ccmdOK.Click += new System.EventHandler(this.ccmdOK_Click);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.cQuotesAsTextQualifier);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // cQuotesAsTextQualifier
            // 
            resources.ApplyResources(this.cQuotesAsTextQualifier, "cQuotesAsTextQualifier");
            this.cQuotesAsTextQualifier.Name = "cQuotesAsTextQualifier";
            this.cQuotesAsTextQualifier.UseVisualStyleBackColor = true;
            // 
            // SeparatorCharDialog
            // 
            this.AcceptButton = this.ccmdOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.ccmdOK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "SeparatorCharDialog";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
