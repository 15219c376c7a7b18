/*
 * Shows a consent form; the caller shows it modally, then reads Agreed, which mirrors the
 * checkbox, while OK closes it with DialogResult.OK.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Brividor.GenericDatabaseLibrary;

namespace OutlookSync
{
    public partial class ConsentDialog : Form
    {
        public ConsentDialog()
        {
            InitializeComponent();
        }

        private void ManualButton_Click(object sender, EventArgs e)
        {
            DatabaseHelper.OpenManual(DatabaseHelper.ManualSections.MEDICAL_OFFICE);
        }

        /// <summary>
        /// Setting this before showing pre-checks the box.
        /// </summary>
        public bool Agreed
        {
            get { return agreeCheckBox.Checked; }
            set { agreeCheckBox.Checked = value; }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // Assigning DialogResult closes a modally shown form.
            DialogResult = DialogResult.OK;
        }
    }
}
