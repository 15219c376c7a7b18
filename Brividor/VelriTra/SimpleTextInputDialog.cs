/*
 * Shows a modal prompt for one line of text. The constructor builds the fixed layout and then sets
 * the window title, the explanatory label and the group box caption. The caller presets or reads
 * TextInput. OK and Cancel set the dialog result and are the form's accept and cancel buttons, so
 * Enter and Escape close the dialog with those results.
 */
namespace Brividor.VelriTra
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Dialog for entering one line of text.
    /// </summary>
    public class SimpleTextInputDialog : Form
    {
        private Button btnOk;
        private Button btnCancel;
        private GroupBox groupBox1;
        private Label lblSubtitle;
        private TextBox txtInput;
        private IContainer components = null;

        /// <summary>
        /// Create a text input dialog
        /// </summary>
        /// <param name="title">title of the dialog</param>
        /// <param name="subtitle">sub-title or explanation text</param>
        /// <param name="groupboxTitle">optional title of the box which holds sub-title and input</param>
        public SimpleTextInputDialog(string title, string subtitle, string groupboxTitle = null)
        {
            // Must run first, because the controls whose texts are set below are created here.
            InitializeComponent();
            this.Text = title;
            this.lblSubtitle.Text = subtitle;
            // When no group box title is passed, the box is shown without a caption.
            this.groupBox1.Text = groupboxTitle;
        }

        /// <summary>
        /// Get or set the text shown in the input
        /// </summary>
        public string TextInput
        {
            get
            {
                return this.txtInput.Text;
            }
            set
            {
                this.txtInput.Text = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.groupBox1 = new GroupBox();
            this.txtInput = new TextBox();
            this.lblSubtitle = new Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(172, 96);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(253, 96);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Annulla";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtInput);
            this.groupBox1.Controls.Add(this.lblSubtitle);
            this.groupBox1.Location = new Point(8, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(320, 86);
            this.groupBox1.TabStop = false;
            // 
            // lblSubtitle
            // 
            this.lblSubtitle.Location = new Point(8, 16);
            this.lblSubtitle.Name = "lblSubtitle";
            this.lblSubtitle.Size = new Size(304, 32);
            // 
            // txtInput
            // 
            this.txtInput.Location = new Point(8, 52);
            this.txtInput.Name = "txtInput";
            this.txtInput.Size = new Size(304, 20);
            // 
            // SimpleTextInputDialog
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(336, 126);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "SimpleTextInputDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
