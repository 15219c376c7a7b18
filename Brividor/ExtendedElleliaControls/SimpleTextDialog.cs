/*
 * A text entry form whose constructor wires OK and Cancel results to the two buttons, makes Enter
 * press OK, and stores the caller's font and shows it in the label. The font button lets the user
 * replace that font. After the form closes, callers read ContainedText and TextFont.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using A;

namespace Brividor.ExtendedElleliaControls
{
    public partial class SimpleTextDialog : System.Windows.Forms.Form
    {
        private Font textFont;
        private Button button1;
        private Button button2;
        private TextBox textBox1;
        private GroupBox groupBox1;
        private Button button3;
        private Label lblFontName;
        private GroupBox groupBox2;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Creates a new Simple Dialog box with string result.
        /// </summary>
        /// <param name="textFont">Font of the displayed TextBox.</param>
        public SimpleTextDialog(Font textFont)
        {
            InitializeComponent();
            // Setting DialogResult on the buttons means a click closes a form shown with
            // ShowDialog and returns that result, with no click handler needed.
            button1.DialogResult = DialogResult.OK;
            button2.DialogResult = DialogResult.Cancel;
            AcceptButton = button1;
            // textFont must not be null, because UpdateFontLabel reads its FontFamily and Size
            // straight away.
            this.textFont = textFont;
            UpdateFontLabel();
        }
        /// <summary>
        /// Contains the text result that the dialog returns.
        /// </summary>
        public string ContainedText
        {
            get
            {
                return textBox1.Text;
            }
            set
            {
                textBox1.Text = value;
            }
        }

        /// <summary>
        /// Font of the editable TextBox.
        /// </summary>
        public Font TextFont {
            get
            {
                return textFont;
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            FontDialog dialog = new FontDialog();
            // The picker opens on the current font; only an OK result replaces textFont, so
            // TextFont always holds the last accepted choice.
            dialog.Font = textFont;
            if(dialog.ShowDialog() == DialogResult.OK)
            {
                textFont = dialog.Font;
                UpdateFontLabel();
            }
            // Reached after both OK and cancel, so the picker is disposed either way.
            dialog.Dispose();
        }

        private void UpdateFontLabel()
        {
            lblFontName.Font = textFont;
            // Shows the family name, then a fixed text, then Size formatted with the current
            // culture; for example, a 12-unit Arial font shows "Arial", that text, then "12".
            lblFontName.Text = textFont.FontFamily.Name + cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(7055) + textFont.Size.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose call, not from the finalizer
            // path; Form then releases the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
