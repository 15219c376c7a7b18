/*
 * Wraps a LabTestListControl filled once from labDB.LabTestCache. Every text change in any of the
 * three boxes refilters it with all three values together. After the dialog closes, the caller
 * reads SelectedLabTest, which passes on the control's current selection.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Brividor.LabClassLibrary;
using Brividor.LabDatabaseLibrary;

namespace Brividor.LabInterfaceLibrary
{
    /// <summary>
    /// Picks one lab test from the lab database's test list, narrowed while typing by description,
    /// regional code and numeric code. A double-click or Enter on a test confirms it like OK.
    /// </summary>
    public class LabTestSelectionDialog : Form
    {
        private TextBox txtDescription;
        private TextBox txtRegionalCode;
        private TextBox txtNumericCode;
        private LabTestListControl labTestList;
        private Button btnOk;
        private Button btnCancel;

        /// <param name="selectedTest">Test selected at start; null selects none.</param>
        public LabTestSelectionDialog(LabDatabase labDB, LabTest selectedTest)
        {
            InitializeComponent();
            labTestList.SetList(labDB.LabTestCache, selectedTest);
        }

        /// <summary>
        /// The test chosen, or null when none is selected.
        /// </summary>
        public LabTest SelectedLabTest
        {
            get { return labTestList.SelectedLabTest; }
        }

        /// <summary>
        /// One handler serves all three boxes and always sends all three texts, so the filters
        /// combine.
        /// </summary>
        private void filter_TextChanged(object sender, EventArgs e)
        {
            labTestList.FilterList(txtDescription.Text, txtRegionalCode.Text, txtNumericCode.Text);
        }

        /// <summary>
        /// Setting DialogResult on the modal form closes it, just as the OK button does.
        /// </summary>
        private void labTestList_SelectionOK(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Labels sit at y 8 above the text boxes at y 26, and share each box's x.
        /// </summary>
        private static Label MakeLabel(string text, int x)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(x, 8);
            label.Text = text;
            return label;
        }

        private void InitializeComponent()
        {
            this.txtDescription = new TextBox();
            this.txtRegionalCode = new TextBox();
            this.txtNumericCode = new TextBox();
            this.labTestList = new LabTestListControl();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.txtDescription.Location = new Point(12, 26);
            this.txtDescription.Width = 300;
            this.txtDescription.TextChanged += new EventHandler(this.filter_TextChanged);
            this.txtRegionalCode.Location = new Point(320, 26);
            this.txtRegionalCode.Width = 120;
            this.txtRegionalCode.TextChanged += new EventHandler(this.filter_TextChanged);
            this.txtNumericCode.Location = new Point(448, 26);
            this.txtNumericCode.Width = 100;
            this.txtNumericCode.TextChanged += new EventHandler(this.filter_TextChanged);
            this.labTestList.Location = new Point(12, 56);
            this.labTestList.Size = new Size(640, 340);
            this.labTestList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.labTestList.SelectionOK += new EventHandler(this.labTestList_SelectionOK);
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(496, 406);
            this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOk.Text = A.Resources.Ok;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(577, 406);
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.Text = A.Resources.Cancel;
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(664, 442);
            this.Controls.AddRange(new Control[] {
                MakeLabel(A.Resources.Description, 12), this.txtDescription,
                MakeLabel(A.Resources.RegionalCode, 320), this.txtRegionalCode,
                MakeLabel(A.Resources.NumericCode, 448), this.txtNumericCode,
                this.labTestList, this.btnOk, this.btnCancel });
            this.Name = "LabTestSelectionDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = A.Resources.SelectLabTest;
            this.ResumeLayout(false);
        }
    }
}
