/*
 * A form that pairs a date picker and a text box with a LetterControl and keeps the control's
 * letter date and custom string in step with them. The Date and CustomString setters write to both
 * the editor and the control. Heading and footer info pass straight through to the control. Just
 * before the control prints or saves, the handlers copy the picker's day and the box's text into
 * it, so user edits made after a setter ran still reach the output.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Resources;
using System.ComponentModel;

namespace Brividor.RichEditorControls
{
    public partial class LetterDialog : Form
    {
        public LetterDialog()
        {
            InitializeComponent();

            // Handlers are attached only after InitializeComponent, because letterControl is
            // created there.
            letterControl.Saving += new RichTextControlHandler(letterControl_Saving);
            letterControl.BeginPrinting += new PrintEventHandler(letterControl_BeginPrinting);
        }

        public DateTime Date
        {
            get { return dateTimePicker.Value; }
            set
            {
                dateTimePicker.Value = value;
                letterControl.LetterDate = value;
            }
        }

        public string CustomString
        {
            get { return customStringTextBox.Text; }
            set
            {
                customStringTextBox.Text = value;
                letterControl.CustomString = value;
            }
        }

        public LetterControl LetterControl
        {
            get { return letterControl; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public HeadingInfo HeadingInfo
        {
            get { return letterControl.LetterHeadingInfo; }
            set { letterControl.LetterHeadingInfo = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public HeadingInfo FooterInfo
        {
            get { return letterControl.LetterFooterInfo; }
            set { letterControl.LetterFooterInfo = value; }
        }


        private void letterControl_BeginPrinting(object sender, PrintEventArgs e)
        {
            // Value.Date drops the time of day, so picking 5:30 PM on a day gives the control
            // midnight of that day; the Date setter passes the full value instead.
            letterControl.LetterDate = dateTimePicker.Value.Date;
            letterControl.CustomString = customStringTextBox.Text;
        }

        private bool letterControl_Saving(string filename)
        {
            letterControl.LetterDate = dateTimePicker.Value.Date;
            letterControl.CustomString = customStringTextBox.Text;

            return true;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool TopGroupBoxVisible
        {
            get
            {
                return topGroupBox.Visible;
            }
            set
            {
                // Hiding the group does not stop syncing; the print and save handlers still read
                // the hidden picker and text box.
                topGroupBox.Visible = value;
            }
        }
    }
}
