/*
 * Shows the options in a property grid that edits a separate copy made in the constructor. The
 * caller's object changes only if the caller takes Options after OK.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Brividor.DrugsAndRecipes
{
    /// <summary>
    /// Edits a copy of the drugs database options, so Cancel leaves the caller's options as they
    /// were; OK hands the edited copy back through Options.
    /// </summary>
    internal class OptionsDialog : Form
    {
        private DrugsDatabaseOptions options;
        private PropertyGrid propertyGrid;
        private Button buttonOK;
        private Button buttonCancel;

        public OptionsDialog(DrugsDatabaseOptions options)
        {
            // The copy is an XML round trip, so only what XmlSerializer writes (public read/write
            // members) carries over. Other members keep the values the type's constructor gives
            // them.
            XmlSerializer serializer = new XmlSerializer(typeof(DrugsDatabaseOptions));
            using (MemoryStream ms = new MemoryStream())
            {
                serializer.Serialize(ms, options);
                // Rewinds the stream so Deserialize reads from the start of what was just written.
                ms.Position = 0;
                this.options = (DrugsDatabaseOptions)serializer.Deserialize(ms);
            }
            InitializeComponent();
            propertyGrid.SelectedObject = this.options;
        }

        public DrugsDatabaseOptions Options
        {
            get { return options; }
        }

        private void InitializeComponent()
        {
            this.propertyGrid = new PropertyGrid();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            this.propertyGrid.Location = new System.Drawing.Point(12, 12);
            this.propertyGrid.Size = new System.Drawing.Size(360, 300);
            this.propertyGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.buttonOK.Location = new System.Drawing.Point(216, 322);
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.Text = "OK";
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCancel.Location = new System.Drawing.Point(297, 322);
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.Text = "Annulla";
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(384, 357);
            this.Controls.Add(this.propertyGrid);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Opzioni";
            this.ResumeLayout(false);
        }
    }
}
