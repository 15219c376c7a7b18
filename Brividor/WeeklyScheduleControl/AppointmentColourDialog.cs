/*
 * A modal form that edits one appointment colour category: its fill brush (back colour, fore
 * colour and hatch), its border colour, its meaning text and an optional default practitioner. The
 * constructor loads these values into the preview, the fill button, the text box and the
 * practitioner list. Clicking the preview opens a brush dialog that updates the preview in place.
 * Clicking the fill button copies its custom colour palette into the shared options object, so
 * later colour pickers see the same custom colours. Nothing reaches the category until the OK
 * handler copies the control values back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Brividor.DorriVio;
using Brividor.GenericDatabaseLibrary;

namespace Brividor.WeeklyScheduleControl
{
    public class AppointmentColourDialog : Form
    {
        private AppointmentColour colour;
        /// <summary>
        /// Shared options whose custom colour palette is read and updated by both colour pickers,
        /// so custom colours persist beyond this dialog.
        /// </summary>
        private ScheduleControlOptions options;

        private IContainer components = null;
        private Button btnOK;
        private Button btnCancel;
        private TextBox txtMeaning;
        private Label label1;
        private BrushPreview colourPreview;
        private Label label2;
        private ColourButton colourBtnFill;
        private ComboBox cbDoctors;
        private Label label3;

        #region Standard Form

        public AppointmentColourDialog(AppointmentColour colour, ScheduleControlOptions options, List<Doctor> doctors)
        {
            this.colour = colour;
            this.options = options;

            InitializeComponent();

            // The preview and the button hold the working colours until OK copies them back to the
            // category.
            this.colourPreview.AlphaBackColour = colour.BoxColourSetting.backFillColour;
            this.colourPreview.AlphaForeColour = colour.BoxColourSetting.foreFillColour;
            this.colourPreview.HatchStyle = colour.BoxColourSetting.hatchStyle;
            // The border colour is kept as the fill button's BackColor, which the OK handler later
            // reads back as the border colour.
            this.colourBtnFill.BackColor = colour.BoxColourSetting.borderColour;
            this.txtMeaning.Text = colour.Meaning;

            // The blank first entry stands for "no default practitioner", so it must be added
            // before the practitioners to stay at index 0, which the OK handler reads as zero.
            this.cbDoctors.Items.Add("");
            this.cbDoctors.Items.AddRange(doctors.ToArray());

            // A value above zero names a practitioner by DoctorIndex; zero or less selects the
            // blank entry.
            if (colour.DefaultForDoctorIndex > 0)
            {
                // If no listed practitioner has this DoctorIndex, Find returns null and the list
                // ends with no selection (index -1); OK then matches neither branch, so a stored
                // value such as 5 is kept unchanged.
                this.cbDoctors.SelectedItem = doctors.Find(delegate(Doctor d) { return d.DoctorIndex == colour.DefaultForDoctorIndex; });
            }
            else
            {
                this.cbDoctors.SelectedIndex = 0;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        #region Windows Form Designer generated code

        /// <summary>
        /// Because btnOK and btnCancel become AcceptButton and CancelButton, Enter runs btnOKclick
        /// and closes the form with OK, while Escape closes it with Cancel without touching the
        /// category.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AppointmentColourDialog));
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.txtMeaning = new TextBox();
            this.label1 = new Label();
            this.colourPreview = new BrushPreview();
            this.label2 = new Label();
            this.colourBtnFill = new ColourButton();
            this.cbDoctors = new ComboBox();
            this.label3 = new Label();
            ((ISupportInitialize)this.colourPreview).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            resources.ApplyResources(this.btnOK, Scheduling.ResourceStrings.GetString(722));
            this.btnOK.Name = Scheduling.ResourceStrings.GetString(722);
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOKclick);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, Scheduling.ResourceStrings.GetString(739));
            this.btnCancel.Name = Scheduling.ResourceStrings.GetString(739);
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // txtMeaning
            // 
            resources.ApplyResources(this.txtMeaning, Scheduling.ResourceStrings.GetString(764));
            this.txtMeaning.Name = Scheduling.ResourceStrings.GetString(764);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, Scheduling.ResourceStrings.GetString(483));
            this.label1.Name = Scheduling.ResourceStrings.GetString(483);
            // 
            // colourPreview
            // 
            this.colourPreview.AlphaBackColour = Color.White;
            this.colourPreview.AlphaForeColour = Color.Gray;
            this.colourPreview.BorderStyle = BorderStyle.FixedSingle;
            this.colourPreview.HatchStyle = null;
            resources.ApplyResources(this.colourPreview, Scheduling.ResourceStrings.GetString(793));
            this.colourPreview.Name = Scheduling.ResourceStrings.GetString(793);
            this.colourPreview.TabStop = false;
            this.colourPreview.Click += new EventHandler(this.colourPreviewMouseUp);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, Scheduling.ResourceStrings.GetString(251));
            this.label2.Name = Scheduling.ResourceStrings.GetString(251);
            // 
            // colourBtnFill
            // 
            this.colourBtnFill.ColourDialogCustomColours = null;
            resources.ApplyResources(this.colourBtnFill, Scheduling.ResourceStrings.GetString(826));
            this.colourBtnFill.HasAlpha = true;
            this.colourBtnFill.Name = Scheduling.ResourceStrings.GetString(826);
            this.colourBtnFill.UseVisualStyleBackColor = true;
            this.colourBtnFill.Click += new EventHandler(this.btnFillClick);
            // 
            // cbDoctors
            // 
            this.cbDoctors.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDoctors.FormattingEnabled = true;
            resources.ApplyResources(this.cbDoctors, Scheduling.ResourceStrings.GetString(863));
            this.cbDoctors.Name = Scheduling.ResourceStrings.GetString(863);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, Scheduling.ResourceStrings.GetString(408));
            this.label3.Name = Scheduling.ResourceStrings.GetString(408);
            // 
            // AppointmentColourDialog
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, Scheduling.ResourceStrings.GetString(662));
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbDoctors);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.colourPreview);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtMeaning);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.colourBtnFill);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = Scheduling.ResourceStrings.GetString(882);
            ((ISupportInitialize)this.colourPreview).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        #region Event Handlers

        /// <summary>
        /// This writes straight into the category passed in, and only on OK. Cancel leaves the
        /// category as it was, even after colours were picked.
        /// </summary>
        private void btnOKclick(object sender, EventArgs e)
        {
            this.colour.BoxColourSetting.backFillColour = this.colourPreview.AlphaBackColour;
            this.colour.BoxColourSetting.foreFillColour = this.colourPreview.AlphaForeColour;
            this.colour.BoxColourSetting.hatchStyle = colourPreview.HatchStyle;
            this.colour.BoxColourSetting.borderColour = this.colourBtnFill.BackColor;
            this.colour.Meaning = this.txtMeaning.Text;
            // Index 0 is the blank entry, so it stores zero, which the constructor reads back as
            // "no default practitioner".
            if (cbDoctors.SelectedIndex == 0)
                colour.DefaultForDoctorIndex = 0;
            else if (cbDoctors.SelectedIndex > 0)
                colour.DefaultForDoctorIndex = (cbDoctors.SelectedItem as Doctor).DoctorIndex;
        }

        /// <summary>
        /// Despite its name, this runs on the preview's Click event. It seeds the brush dialog with
        /// the current preview values and the shared palette. On Cancel, both the preview and the
        /// palette stay as they were, and the dialog is disposed either way.
        /// </summary>
        private void colourPreviewMouseUp(object sender, EventArgs e)
        {
            BrushDialog dlg = new BrushDialog(colourPreview.AlphaBackColour, colourPreview.AlphaForeColour, colourPreview.HatchStyle
                , options.ColourDialogCustomColours);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Custom colours are saved to the shared options only when the brush dialog
                // returns OK.
                this.options.ColourDialogCustomColours = dlg.CustomColours;

                this.colourPreview.AlphaForeColour = dlg.AlphaForeColour;
                this.colourPreview.AlphaBackColour = dlg.AlphaBackColour;
                this.colourPreview.HatchStyle = dlg.HatchStyle;
                // Redraws the preview once, after all three brush values have been set.
                this.colourPreview.ColourChanged();
            }
            dlg.Dispose();
        }

        /// <summary>
        /// Runs on every click of the fill button and checks no dialog result, so the palette is
        /// copied whether or not the border colour changed.
        /// </summary>
        private void btnFillClick(object sender, EventArgs e)
        {
            // Copies the button's custom colours into the shared options.
            options.ColourDialogCustomColours = colourBtnFill.ColourDialogCustomColours;
        }

        #endregion
    }
}
