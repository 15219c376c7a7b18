/*
 * Shows the given presets in a list view, where each item's Tag holds its TotalRowsPreset and a
 * check image marks the default preset. The create, clone and edit buttons open other dialogs and
 * add or update items; delete removes the selected item. The caller's list is cleared and refilled
 * from the items only when OK is clicked, so Cancel leaves that list as it was. DefaultPresetName
 * reads the checked item back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace Brividor.Billing.BillingControlLibrary
{
    public partial class BillFormatsDialog : Form
    {
        private List<TotalRowsPreset> m_PresetList;
        public BillFormatsDialog( List<TotalRowsPreset> presets,string defaultPresetName)
        {
            InitializeComponent();
            m_Ok.DialogResult = DialogResult.OK;
            m_Cancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = m_Ok;
            this.CancelButton = m_Cancel;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = this.MinimizeBox = false;
            m_PresetList = presets;
            foreach (TotalRowsPreset preset in presets)
            {
                ListViewItem item = new ListViewItem(preset.ToString());
                item.Tag = preset;
                ListViewItem.ListViewSubItem notesItem = item.SubItems.Add(preset.Notes);
                ListViewItem newItem = m_Presets.Items.Add(item);
                

                // The name match ignores case, so "Standard" matches "standard". If no preset
                // matches, no item is checked and DefaultPresetName returns null.
                if (string.Compare(preset.name, defaultPresetName, true) == 0)
                {
                    item.ImageIndex = 0;
                }
                else
                {
                    item.ImageIndex = -1;
                }
            }
            // The list holds only the check image, so ImageIndex 0 marks the default and -1 shows
            // no image.
            ImageList list = new ImageList();
            list.ColorDepth = ColorDepth.Depth32Bit;
            list.Images.Add(BillPrinting.ImageResources.check2);

            m_Presets.SmallImageList = list;

        }

        /// <summary>
        /// Acts only on the first selected item. On OK the item's Tag is replaced with the dialog's
        /// preset, and the name and notes columns are refreshed. On cancel the item is left
        /// unchanged.
        /// </summary>
        private void editCurrentPreset()
        {
            if (m_Presets.SelectedItems.Count > 0)
            {
                TotalRowsPreset preset = m_Presets.SelectedItems[0].Tag as TotalRowsPreset;
                TotalRowsDialog dlg = new TotalRowsDialog(preset);
                if(dlg.ShowDialog()==DialogResult.OK)
                {
                    preset=dlg.Preset;
                    m_Presets.SelectedItems[0].Tag=preset;
                    m_Presets.SelectedItems[0].Text = preset.name;
                    m_Presets.SelectedItems[0].SubItems[1].Text = preset.Notes;

                }
                dlg.Dispose();
            }
        }
        /// <summary>
        /// Assumes an item is selected; onCloneCurrent checks this first. The copy's name gets
        /// "(2)" appended, so "Basic" becomes "Basic(2)". The copy is appended as a new unchecked
        /// item only if its edit dialog returns OK.
        /// </summary>
        private void cloneCurrentPreset()
        {
            TotalRowsPreset preset = m_Presets.SelectedItems[0].Tag as TotalRowsPreset;
            TotalRowsPreset newPreset = (TotalRowsPreset)preset.Clone();
            newPreset.name = preset.name + "(2)";
            TotalRowsDialog dlg = new TotalRowsDialog(newPreset);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                newPreset = dlg.Preset;
                ListViewItem item = m_Presets.Items.Add(newPreset.name);
                item.Tag = newPreset;
                ListViewItem.ListViewSubItem notesItem = item.SubItems.Add(newPreset.Notes);
 
            }
            dlg.Dispose();
        }
        /// <summary>
        /// Clears every mark before setting the selected one, so at most one item is checked.
        /// </summary>
        private void onSetAsDefault(object sender, EventArgs e)
        {
            if (m_Presets.SelectedItems.Count > 0)
            {
                for (int i = 0; i < m_Presets.Items.Count; i++)
                {
                    m_Presets.Items[i].ImageIndex = -1;
                }
                m_Presets.SelectedItems[0].ImageIndex = 0;
            }

        }
        /// <summary>
        /// Runs in two steps, picking a template and then editing it. Cancelling either step adds
        /// nothing. A new item is not marked as the default.
        /// </summary>
        private void onCreateFromScratch(object sender, EventArgs e)
        {
            TotalRowsPreset preset=null;
            NewBillFormatDialog Templatedlg = new NewBillFormatDialog();

            if (Templatedlg.ShowDialog() == DialogResult.OK)
            {
                preset = Templatedlg.SelectedPreset;
            }
            Templatedlg.Dispose();
            if (preset == null)
            {
                return;
            }
            TotalRowsDialog dlg = new TotalRowsDialog(preset);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                preset = dlg.Preset;
                ListViewItem item = m_Presets.Items.Add(preset.name);
                item.Tag = preset;
                ListViewItem.ListViewSubItem notesItem = item.SubItems.Add(preset.Notes);

            }
            dlg.Dispose();
        }
        private void onEditPreset(object sender, EventArgs e)
        {
            editCurrentPreset();
        }
        /// <summary>
        /// The confirmation is shown even with no selection, and answering Yes then removes
        /// nothing. Deleting the checked item leaves no default, so DefaultPresetName returns null.
        /// </summary>
        private void onDelete(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, BillPrinting.BillingStrings.DeletePresetWarningString, "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                return;
            if (m_Presets.SelectedItems.Count > 0)
            {
                m_Presets.Items.Remove(m_Presets.SelectedItems[0]);
            }
        }
        /// <summary>
        /// Rebuilds the caller's list in the list view's display order. This runs because m_Ok
        /// carries DialogResult.OK, and the dialog then closes.
        /// </summary>
        private void onOk(object sender, EventArgs e)
        {
            m_PresetList.Clear();
            foreach(ListViewItem item in m_Presets.Items)
            {
                TotalRowsPreset preset = item.Tag as TotalRowsPreset;
                m_PresetList.Add(preset);
            }
 
        }
        #region properties
        /// <summary>
        /// Returns the same list object that was passed to the constructor.
        /// </summary>
        public List<TotalRowsPreset> Presets
        {
            get
            {
                return m_PresetList;
            }
        }
        /// <summary>
        /// Returns the name of the first item showing image 0, or null if no item is checked.
        /// </summary>
        public string DefaultPresetName 
        {
            get
            {
                foreach(ListViewItem item in m_Presets.Items)
                {
                    if (item.ImageIndex == 0)
                    {
                        return (item.Tag as TotalRowsPreset).name;
                    }
                }
                return null;
            }
        }
        #endregion

        /// <summary>
        /// Handles a double-click on the list, which edits the selection the same way as the edit
        /// button.
        /// </summary>
        private void onEditPreset(object sender, MouseEventArgs e)
        {
            editCurrentPreset();
        }

        private void onCloneCurrent(object sender, EventArgs e)
        {
            if (m_Presets.SelectedItems.Count == 0)
            {
                return;
            }
            cloneCurrentPreset();
        }
    }

    
}
