/*
 * Handles the option controls for two sync directions, named doOu and ouDo. Choosing the
 * custom-date entry in a date combo opens a DateDialog; on OK the entry's label is rewritten to
 * show the chosen date and the date is kept in a field. On closing, SaveOptions copies every combo
 * index and radio choice into syncOptions. UpdateGroupsEnabled enables and highlights the group
 * for each direction from its enabling radio button.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

using Brividor;
using Brividor.DoctorsOffice;
using Brividor.WeeklyScheduleControl;
using Brividor.VelriTra;
using Brividor.WarehouseClassLibrary;
using Brividor.DrugsAndRecipes;
using Brividor.Prestations.PanelLibrary;
using Brividor.Prestations;
using Brividor.WarehousePanelLibrary;
using Brividor.MedicalVisitControl;
using Brividor.Billing;
using Brividor.Billing.BillingControlLibrary;
using Brividor.StickyNotesPanel;
using Brividor.LabClassLibrary;
namespace OutlookSync
{
	public partial class OutlookSyncForm : Form
	{
		void OuDoToComboChanged(object sender, EventArgs e)
		{
			// Setting SelectedIndex and editing Items below can raise this handler again; the
			// guard makes those nested calls return at once. DoOuToComboChanged uses the same
			// flag, so neither can run inside the other.
			if(!changeGuard) return;
			changeGuard = false;
			if(ouDoToCombo.SelectedIndex == (int)ToDatePreset.CustomDate)
			{
				DateDialog dialog = new DateDialog();
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					// Inserting at 7 and then removing index 8 (the old entry, shifted down by the
					// insert) replaces the label at index 7 with one that shows the date.
					ouDoToCombo.Items.Insert(7, ResourceStrings.CustomDateString + string.Format(ResourceStrings2.GetString(47621), dialog.Date));
					ouDoCustomToDate = dialog.Date;
					ouDoToCombo.Items.RemoveAt(8);
					// The old entry's removal can move the selection, so the custom entry is
					// selected again.
					ouDoToCombo.SelectedIndex = (int)ToDatePreset.CustomDate;
				}
				dialog.Dispose();
			}
			changeGuard = true;
		}
		
		/// <summary>
		/// Uses its own guard, not changeGuard. It enables the to-combo first, so every choice
		/// except DontSynchronize leaves it usable.
		/// </summary>
		void DoOuFromComboChanged(object sender, EventArgs e)
		{
			if(!doOuFromGuard) return;
			doOuFromGuard = false;
			doOuToCombo.Enabled = true;
			
			if(doOuFromCombo.SelectedIndex == (int)FromDatePreset.CustomDate)
			{
				DateDialog dialog = new DateDialog();
				
				DialogResult result = dialog.ShowDialog();
				if (result == DialogResult.OK)
				{
					// Same replace-in-place step as the to-combos, but at index 9; removing index
					// 10 drops the old entry after the insert.
					doOuFromCombo.Items.Insert(9, ResourceStrings.CustomDateString + string.Format(ResourceStrings2.GetString(47621), dialog.Date));
					doOuCustomDate = dialog.Date;
					doOuFromCombo.Items.RemoveAt(10);
					doOuFromCombo.SelectedIndex = (int)FromDatePreset.CustomDate;
				}
				dialog.Dispose();
			}
			else if(doOuFromCombo.SelectedIndex == (int)FromDatePreset.DontSynchronize)
			{
				// With no from-date there is no range, so the to-combo is locked.
				doOuToCombo.Enabled = false;
			}
			
			doOuFromGuard = true;
		}
		
		void DoOuToComboChanged(object sender, EventArgs e)
		{
			if(!changeGuard) return;
			changeGuard = false;
			if(doOuToCombo.SelectedIndex == (int)ToDatePreset.CustomDate)
			{
				DateDialog dialog = new DateDialog();
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					doOuToCombo.Items.Insert(7, ResourceStrings.CustomDateString + string.Format(ResourceStrings2.GetString(47621), dialog.Date));
					loadedAt = dialog.Date;
					doOuToCombo.Items.RemoveAt(8);
					doOuToCombo.SelectedIndex = (int)ToDatePreset.CustomDate;
				}
				dialog.Dispose();
			}
			changeGuard = true;
		}
		
		
		void OnOkClicked(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
		}
		
		
		/// <summary>
		/// Runs while the form closes. Each combo index is cast straight to its enum, so the item
		/// order in each combo must match its enum's order.
		/// </summary>
		void SaveOptions(object sender, FormClosingEventArgs e)
		{
			syncOptions.doOuFromDatePreset = (FromDatePreset)doOuFromCombo.SelectedIndex;
			syncOptions.doOuToDatePreset = (ToDatePreset)doOuToCombo.SelectedIndex;
			// If none of the three radios is checked, the field keeps the value it held before.
			if(doOuPatientsYesRadio.Checked) syncOptions.doOuPatientsToSync = TriState.Yes;
			else if(doOuPatientsSomeRadio.Checked) syncOptions.doOuPatientsToSync = TriState.Some;
			else if(doOuPatientsNoRadio.Checked) syncOptions.doOuPatientsToSync = TriState.No;
			if(doOuCreateYesRadio.Checked) syncOptions.doOuHowCreate = TriState.Yes;
			else if(doOuCreateSomeRadio.Checked) syncOptions.doOuHowCreate = TriState.Some;
			else if(doOuCreateNoRadio.Checked) syncOptions.doOuHowCreate = TriState.No;

			if(doOuModifyYesRadio.Checked) syncOptions.doOuHowModify = TriState.Yes;
			else if(doOuModifySomeRadio.Checked) syncOptions.doOuHowModify = TriState.Some;
			else if(doOuModifyNoRadio.Checked) syncOptions.doOuHowModify = TriState.No;

			if(doOuDeleteYesRadio.Checked) syncOptions.doOuHowDelete = TriState.Yes;
			else if(doOuDeleteSomeRadio.Checked) syncOptions.doOuHowDelete = TriState.Some;
			else if(doOuDeleteNoRadio.Checked) syncOptions.doOuHowDelete = TriState.No;

			syncOptions.ouDoFromDatePreset = (FromDatePreset)ouDoFromCombo.SelectedIndex;
			syncOptions.ouDoToDatePreset = (ToDatePreset)ouDoToCombo.SelectedIndex;
			if(ouDoPatientsYesRadio.Checked) syncOptions.ouDoPatientsToSync = TriState.Yes;
			else if(ouDoPatientsSomeRadio.Checked) syncOptions.ouDoPatientsToSync = TriState.Some;
			else if(ouDoPatientsNoRadio.Checked) syncOptions.ouDoPatientsToSync = TriState.No;
			if(ouDoCreateYesRadio.Checked) syncOptions.ouDoHowCreate = TriState.Yes;
			else if(ouDoCreateSomeRadio.Checked) syncOptions.ouDoHowCreate = TriState.Some;
			else if(ouDoCreateNoRadio.Checked) syncOptions.ouDoHowCreate = TriState.No;

			if(ouDoModifyYesRadio.Checked) syncOptions.ouDoHowModify = TriState.Yes;
			else if(ouDoModifySomeRadio.Checked) syncOptions.ouDoHowModify = TriState.Some;
			else if(ouDoModifyNoRadio.Checked) syncOptions.ouDoHowModify = TriState.No;

			if(ouDoDeleteYesRadio.Checked) syncOptions.ouDoHowDelete = TriState.Yes;
			else if(ouDoDeleteSomeRadio.Checked) syncOptions.ouDoHowDelete = TriState.Some;
			else if(ouDoDeleteNoRadio.Checked) syncOptions.ouDoHowDelete = TriState.No;
		}
		
		void UpdateGroupsEnabled(object sender, EventArgs e)
		{
			ouDoGroup.Enabled = ouDoEnabledRadio.Checked;
			
			doOuGroup.Enabled = doOuEnabledRadio.Checked;
			
			// Only one group gets the lighter background. When ouDo is not enabled, doOu is
			// highlighted even if it is disabled too.
			if(ouDoEnabledRadio.Checked)
			{
				ouDoGroup.BackColor = SystemColors.ControlLightLight;
				doOuGroup.BackColor = SystemColors.Control;
			}
			else
			{
				doOuGroup.BackColor = SystemColors.ControlLightLight;
				ouDoGroup.BackColor = SystemColors.Control;
			}
		}
		/// <summary>
		/// Disposes the designer's component container only on explicit disposal, not from a
		/// finalizer, and then lets the base Form release its handle.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
