namespace Brividor.VelriTra.Office
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using Brividor.DoctorsOffice;
    using Brividor.WeeklyScheduleControl;
    using Resources = App.Resources.LocalizedStrings;

    public partial class OutlookSyncForm : Form
    {
        /// <summary>
        /// Custom date for the to-date combo (index 7). The guard flag is cleared while the items
        /// change, because editing Items and SelectedIndex inside this handler raises the same
        /// event again.
        /// </summary>
        private void HandleToDateComboBox(object sender, EventArgs e)
        {
            // Reentrant calls made while the items are being rewritten return here without doing
            // anything.
            if (!this.c503ed161617959b61f887f371b2ccee8)
            {
                return;
            }
            this.c503ed161617959b61f887f371b2ccee8 = false;
            if(this.cf0a6ee9148f45f51b06466746483e24e.SelectedIndex == 7) //Custom Date
            {
                DateDialog dateSelection = new DateDialog();
                DialogResult result = dateSelection.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // The new label goes in at 7 and pushes the old entry to 8. That entry is then
                    // removed, so the item count and the positions of the other presets stay the same.
                    // Example: "Custom Date" at 7 becomes the label with the chosen date at 7, and the
                    // old entry at 8 is removed.
                    this.cf0a6ee9148f45f51b06466746483e24e.Items.Insert(7,Resources.CustomDateString + string.Format("({0:d})", dateSelection.Date));
                    this.ce7a737fb7dba99f8f34c75d8da0abd46 = dateSelection.Date;
                    this.cf0a6ee9148f45f51b06466746483e24e.Items.RemoveAt(8);
                    // Inserting and removing items can move the selection, so index 7 is selected
                    // again.
                    this.cf0a6ee9148f45f51b06466746483e24e.SelectedIndex = 7;
                }
                dateSelection.Dispose();
            }
            // Turn the guard back on so the next change made by the user is handled.
            this.c503ed161617959b61f887f371b2ccee8 = true;
        }        
        private void HandleFromDateComboBox(object sender, EventArgs e)
        {
            // Reentrant calls made while the items are being rewritten return here.
            if (!this.c381d2c704ad40c440016fa971aea3735)
            {
                return;
            }
            this.c381d2c704ad40c440016fa971aea3735 = false;
            // Re-enable the to-date combo first, so that any choice other than "Sync all dates"
            // undoes a disable made earlier.
            this.ca805d7fc2c42f16e3e776f91c43e5ec5.Enabled = true;
            if(this.cc1bc46c39f267f6c3c6a91a476c7c26d.SelectedIndex == 9) //Custom Date
            {
                DateDialog dateSelection = new DateDialog();
                DialogResult result = dateSelection.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // Same insert-then-remove swap as for the to-date combo. Here the custom slot is
                    // index 9 and the old entry moves to 10 before it is removed. The list keeps its
                    // length, so index 10 is still "Sync all dates".
                    this.cc1bc46c39f267f6c3c6a91a476c7c26d.Items.Insert(9,Resources.CustomDateString + string.Format("({0:d})", dateSelection.Date));
                    this.cb8ad2a207b3a1b6e1862f25d928b6c3f = dateSelection.Date;
                    this.cc1bc46c39f267f6c3c6a91a476c7c26d.Items.RemoveAt(10);
                    this.cc1bc46c39f267f6c3c6a91a476c7c26d.SelectedIndex = 9;
                }
                dateSelection.Dispose();
            }
            else if(this.cc1bc46c39f267f6c3c6a91a476c7c26d.SelectedIndex == 10) //Sync all dates
            {
                // With every date included, no end date applies, so the to-date combo is disabled.
                this.ca805d7fc2c42f16e3e776f91c43e5ec5.Enabled = false;
            }
            this.c381d2c704ad40c440016fa971aea3735 = true;
        }
        private void HandleOutlookToDateComboBox(object sender, EventArgs e)
        {
            if (!this.c503ed161617959b61f887f371b2ccee8)
            {
                return;
            }
            this.c503ed161617959b61f887f371b2ccee8 = false;
            // Custom date (index 7) for this combo, handled with the same guard flag and the same
            // insert-then-remove swap.
            if (this.ca805d7fc2c42f16e3e776f91c43e5ec5.SelectedIndex == 7) //Custom Date
            {
                DateDialog dateSelection = new DateDialog();
                DialogResult result = dateSelection.ShowDialog();
                if (result == DialogResult.OK)
                {
                    this.ca805d7fc2c42f16e3e776f91c43e5ec5.Items.Insert(7, Resources.CustomDateString + string.Format("({0:d})", dateSelection.Date));
                    this.ce7a737fb7dba99f8f34c75d8da0abd46 = dateSelection.Date;
                    this.ca805d7fc2c42f16e3e776f91c43e5ec5.Items.RemoveAt(8);
                    this.ca805d7fc2c42f16e3e776f91c43e5ec5.SelectedIndex = 7;
                }
                dateSelection.Dispose();
            }
            this.c503ed161617959b61f887f371b2ccee8 = true;
        }
        private void HandleOkButtonClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// Copies every control into the settings object whenever the form closes, whatever the
        /// dialog result.
        /// </summary>
        private void HandleSettingsFormClosing(object sender, FormClosingEventArgs e)
        {
            //Save the dates settings
            this.c94ae5cf0fb9dcb81bbd44b793f934f9a.doOuFromDatePreset = (FromDatePreset)this.cc1bc46c39f267f6c3c6a91a476c7c26d.SelectedIndex;
            // SelectedIndex is cast straight to the enum, so the combo items must stay in the same
            // order as the enum members. If nothing is selected, the -1 is cast as is.
            this.c94ae5cf0fb9dcb81bbd44b793f934f9a.doOuToDatePreset = (ToDatePreset)this.ca805d7fc2c42f16e3e776f91c43e5ec5.SelectedIndex;
            //Save the contact sync settings
            if (this.c508e50a8edd61d655de9b56d2eedfc50.Checked)
                this.c94ae5cf0fb9dcb81bbd44b793f934f9a.doOuPatientsToSync = TriState.Yes;
            else if (this.c76249af90f10ed6eb219bfcfd78c3c06.Checked)
                this.c94ae5cf0fb9dcb81bbd44b793f934f9a.doOuPatientsToSync = TriState.Some;
            else if (this.c2ce27b7c13b90ddae98e4ac0a0bff973.Checked)
                this.c94ae5cf0fb9dcb81bbd44b793f934f9a.doOuPatientsToSync = TriState.No;
            //Save the Create settings
            if (this.c31ea4062e11c9fbb849dbef9b676fe0f.Checked)
                this.c94ae5cf0fb9dcb81bbd44b793f934f9a.doOuHowCreate = TriState.Yes;
            else if (this.c1a4993eeffce5c47c649003a3ced54a4.Checked)
                this.c94ae5cf0fb9dcb81bbd44b793f934f9a.doOuHowCreate = TriState.Some;
            else if (this.c561ed957645f37decfb5c1eb8959239e.Checked)
                this.c94ae5cf0fb9dcb81bbd44b793f934f9a.doOuHowCreate = TriState.No;
            //Save the modify settings
            if (this.cab2c562e1461d91e0af4a3e2cc3815cc.Checked)
                this.c94ae5cf0fb9dcb81bbd44b793f934f9a.doOuHowModify = TriState.Yes;
            else if (this.cb53d45af317f9cce10a9854c38168c6b.Checked)
                this.c94ae5cf0fb9dcb81bbd44b793f934f9a.doOuHowModify = TriState.Some;
            else if (this.c355304fdae4d35b8f23d9d15cc777473.Checked)
                this.c94ae5cf0fb9dcb81bbd44b793f934f9a.doOuHowModify = TriState.No;
            //Save the delete settings
            if (this.c1d6462c8d6ff3cb1b66608b9c2b2789e.Checked)
                this.c94ae5cf0fb9dcb81bbd44b793f934f9a.doOuHowDelete = TriState.Yes;
            else if (this.ce11bd47902b9187809d8910c49cca1c3.Checked)
                this.c94ae5cf0fb9dcb81bbd44b793f934f9a.doOuHowDelete = TriState.Some;
            else if (this.c0ba9c8da17000c95cdaee4bd27e0726e.Checked)
                this.c94ae5cf0fb9dcb81bbd44b793f934f9a.doOuHowDelete = TriState.No;

            //Dates
            this.c94ae5cf0fb9dcb81bbd44b793f934f9a.ouDoFromDatePreset = (FromDatePreset)this.cd7b4c76027a5c626b1232d44c4bb4e43.SelectedIndex;
            // The position cast applies here too. The custom-date slot keeps its index because the
            // swap never changes the item count.
            this.c94ae5cf0fb9dcb81bbd44b793f934f9a.ouDoToDatePreset = (ToDatePreset)this.cf0a6ee9148f45f51b06466746483e24e.SelectedIndex;
            //Contacts
            if (this.cd6d5dbc88a49876a3fef505463728f8f.Checked)
                this.c94ae5cf0fb9dcb81bbd44b793f934f9a.ouDoPatientsToSync = TriState.Yes;
            else if (this.c02752f40adefdbbef60ad98d58ff16ee.Checked)
                this.c94ae5cf0fb9dcb81bbd44b793f934f9a.ouDoPatientsToSync = TriState.Some;
            else if (this.c4987bb0fb495b6e9c068ad4442d6f328.Checked)
                this.c94ae5cf0fb9dcb81bbd44b793f934f9a.ouDoPatientsToSync = TriState.No;
            //Create
            if (this.cd4f66be18ab2c8f62ef95b83ef508c71.Checked)
                this.c94ae5cf0fb9dcb81bbd44b793f934f9a.ouDoHowCreate = TriState.Yes;
            else if (this.cfd3eb1836cd8d1c219b94339e772e46f.Checked)
                this.c94ae5cf0fb9dcb81bbd44b793f934f9a.ouDoHowCreate = TriState.Some;
            else if (this.c95ae0c1b77a3617557f3da6d7342e066.Checked)
                this.c94ae5cf0fb9dcb81bbd44b793f934f9a.ouDoHowCreate = TriState.No;
            //Modify
            if (this.c5e9e1fd2ff18baa617d1ba55bd47da6b.Checked)
                this.c94ae5cf0fb9dcb81bbd44b793f934f9a.ouDoHowModify = TriState.Yes;
            else if (this.c4dcf3d1c71c3feda1c16bc0f5a966bc0.Checked)
                this.c94ae5cf0fb9dcb81bbd44b793f934f9a.ouDoHowModify = TriState.Some;
            else if (this.c5b8cfb8d844a6fb5d4351b787ea6f69a.Checked)
                this.c94ae5cf0fb9dcb81bbd44b793f934f9a.ouDoHowModify = TriState.No;
            //Delete
            if (this.c7dede24825cae285c50be6f9dcaf04ce.Checked)
                this.c94ae5cf0fb9dcb81bbd44b793f934f9a.ouDoHowDelete = TriState.Yes;
            else if (this.cb6d3017ff74876ba70b6b3a19fe07a1a.Checked)
                this.c94ae5cf0fb9dcb81bbd44b793f934f9a.ouDoHowDelete = TriState.Some;
            else if (this.c996606abb8ddd6f920067550f6cb7f11.Checked)
                this.c94ae5cf0fb9dcb81bbd44b793f934f9a.ouDoHowDelete = TriState.No;
        }
        /// <summary>
        /// Only the side whose direction is checked can be edited. It also gets the lighter
        /// background so the active side stands out.
        /// </summary>
        private void HandleSwitchSyncDirection(object sender, EventArgs e)
        {
            // Each side is enabled according to its own check box, so both sides or neither may be
            // enabled.
            this.c27cb5734d12ab1bf16c9241f74400532.Enabled = this.c1a3341e54e7085e6a184a253c1990bea.Checked;
            this.c0aec3dfeadfe9e2fea90dfeb7d69e90f.Enabled = this.c07e5acf86644f18fe5ba90b53da4f12d.Checked;
            // The background follows only the first check box. When it is not checked, the second
            // side is highlighted.
            if(this.c1a3341e54e7085e6a184a253c1990bea.Checked)
            {
                this.c27cb5734d12ab1bf16c9241f74400532.BackColor = SystemColors.ControlLightLight;
                this.c0aec3dfeadfe9e2fea90dfeb7d69e90f.BackColor = SystemColors.Control;
            }
            else
            {
                this.c0aec3dfeadfe9e2fea90dfeb7d69e90f.BackColor = SystemColors.ControlLightLight;
                this.c27cb5734d12ab1bf16c9241f74400532.BackColor = SystemColors.Control;
            }
        }

        /// <summary>
        /// Returns a new list of the appointments whose DateTime falls between dateFrom and dateTo,
        /// with both ends included. The source list is not modified. If nothing matches, the list
        /// is empty.
        /// </summary>
        private List<GenericAppointment> TrimAppointmentListByDate(DateTime dateFrom, DateTime dateTo)
        {
            List<GenericAppointment> retListAppts = new List<GenericAppointment>();
            foreach (GenericAppointment appt in this.cb6a09748d9b85c05f1a81d73981d582c)
            {
                // Both bounds are inclusive, so an appointment exactly at dateTo is kept.
                if (appt.DateTime >= dateFrom && appt.DateTime <= dateTo)
                    retListAppts.Add(appt);
            }
            return retListAppts;
        }

        protected override void Dispose(bool disposing)
        {
            // Release the held field only on an explicit dispose and only when it was set. The
            // base class then disposes the form's components.
            if (disposing && this.c4994da1460caaa755f7b9044d19f3231 != null)
            {
                this.c4994da1460caaa755f7b9044d19f3231.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
