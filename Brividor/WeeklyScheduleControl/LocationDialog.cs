/*
 * Edits one AppointmentLocation through a name box, an icon button, an optional group list filled
 * from the constructor's groups, and an internet-booking check box. The chosen icon index is kept
 * in btnIcon.Tag: LoadIcon sets it with the image, the click handler advances it and the
 * AppointmentLocation getter reads it back. The setter fills the controls from an existing
 * location, and the getter builds a new location from them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brividor.AppointmentClassLibrary;
using Brividor.IconsProvider;

namespace Brividor.WeeklyScheduleControl
{
    public partial class LocationDialog : Form
    {
        private Button btnOk;
        private Button btnCancel;
        private GroupBox locationsGroupBox;
        private GroupBox namegroupBox;
        private Button btnIcon;
        private TextBox txLocationName;
        private GroupBox locationGroupsGroupBox;
        private ComboBox cbLocationGroups;
        private CheckBox chbInternetBooking;

        public LocationDialog(List<AppointmentLocationGroup> groups)
        {
            this.InitializeComponent();
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = this.MinimizeBox = false;

            // Must run before any click or getter call, since both cast btnIcon.Tag to int and Tag
            // holds nothing until LoadIcon sets it.
            LoadIcon(0);

            // With no groups the list stays empty and disabled, so SelectedItem is null and the
            // getter stores LocationGroupID 0.
            if (groups == null || groups.Count == 0)
            {
                this.cbLocationGroups.Enabled = false;
            }
            else
            {
                foreach (AppointmentLocationGroup g in groups)
                    this.cbLocationGroups.Items.Add(g);
            }
        }

        private void btnIcon_Click(object sender, EventArgs e)
        {
            int index = (int)this.btnIcon.Tag;
            index++;
            //The icons available in resources have indexes from 0 to 9
            if (index >= 10)
            {
                index = 0;
            }

            LoadIcon(index);
        }

        private void LoadIcon(int index)
        {
            // Index 0 maps to StandardIcon value 1 and index 9 to value 10.
            this.btnIcon.Image = ScheduleIconsProvider.GetStandardIcon((StandardIcon)(1 + index), IconSize.Size32);
            this.btnIcon.Tag = index;
        }

        public AppointmentLocation AppointmentLocation
        {
            get
            {
                // The ID is always 0 here, whatever location was passed to the setter.
                AppointmentLocation location = new AppointmentLocation(0, txLocationName.Text, (int)this.btnIcon.Tag);
                if (this.cbLocationGroups.SelectedItem != null)
                {
                    AppointmentLocationGroup group = (AppointmentLocationGroup)this.cbLocationGroups.SelectedItem;
                    location.LocationGroupID = group.ID;
                }
                else location.LocationGroupID = 0;

                location.InternetBooking = this.chbInternetBooking.Checked;

                return location;
            }
            set
            {
                this.txLocationName.Text = value.Name;
                this.LoadIcon(value.IconIndex);

                // Cleared first, so no group stays selected when no listed group's ID matches, for
                // example a LocationGroupID of 0.
                this.cbLocationGroups.SelectedItem = null;
                foreach (Object o in this.cbLocationGroups.Items)
                {
                    if (((AppointmentLocationGroup)o).ID == value.LocationGroupID)
                    {
                        this.cbLocationGroups.SelectedItem = o;
                        break;
                    }
                }

                this.chbInternetBooking.Checked = value.InternetBooking;
            }
        }

        public bool InternetBooking
        {
            get { return this.chbInternetBooking.Checked; }
        }
    }
}
