/*
 * Shows the audit log kept by MainDatabase in a list view and lets the user narrow it by
 * application section, action kind, doctor, action date, item date and a free-text box. The menu
 * click handlers only update filter fields; FillLog reads all of them at once, asks GetLog for
 * matching entries, drops those outside the item date range, and rebuilds the rows. The
 * constructor does not fill the list, so rows appear only after Refresh or after clearing the log.
 * Each row keeps its LogEntry in Tag, and the nested sorter compares those entries, so row
 * building and sorting must agree on column order.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Brividor.VelriTra;
using Brividor.GenericDatabaseLibrary;
using Brividor.MedicalCabinetDatabase;

using Action = Brividor.GenericDatabaseLibrary.Action;

#endregion

namespace OutlookSync
{
	public class AuditLogForm : Form
	{
		#region Private Fields

		/// <summary>
		/// Section passed to GetLog; it keeps the enum's default value until a section item is
		/// clicked, and the "All" item sets it back to the value 0.
		/// </summary>
		private AppSection AppSection_Filter;
		/// <summary>
		/// Doctor index passed to GetLog, where 0 is the all-doctors value set by the "All" item.
		/// </summary>
		private int DoctorIndex_Filter = 0;
		/// <summary>
		/// Lower bound of the action date range sent to GetLog; set together with Date_Maximum by
		/// the time menu handlers.
		/// </summary>
		private DateTime Date_Minimum;
		/// <summary>
		/// Upper bound of the action date range, always a midnight one day after the last day the
		/// user chose.
		/// </summary>
		private DateTime Date_Maximum;
		/// <summary>
		/// Item date bounds are not sent to the database; FillLog applies them itself, keeping
		/// entries with Minimum &lt;= ItemDateTime &lt; Maximum.
		/// </summary>
		private DateTime Date_Item_Minimum;
		private DateTime Date_Item_Maximum;
		/// <summary>
		/// Holds the current sort column and direction, changed by header clicks and reapplied
		/// after each refill.
		/// </summary>
		private ListViewColumnSorter ColumHeaderSorter;
		/// <summary>
		/// The four action check items, which share the section drop-down; the section handler uses
		/// this list to skip them.
		/// </summary>
		private List<ToolStripMenuItem> ActionSelectionItems;
		private MainDatabase _MainDatabase;
		/// <summary>
		/// Display names for AppSection values, indexed by the enum's numeric value in FillLog.
		/// </summary>
		private string[] AppSectionStrings;
		/// <summary>
		/// Display names for Action values, indexed by the enum's numeric value in FillLog.
		/// </summary>
		private string[] ActionStrings;

		#endregion

		private IContainer components;
		private ListView ListViewLog;
		private ToolStrip ToolStripFilters;
		private ToolStripDropDownButton ToolStripDropDownButtonSettings;
		private ToolStripMenuItem ToolStripMenuItemLoggingEnabled;
		private ToolStripButton RefreshMenuItem;
		private ToolStripDropDownButton ToolStripDropDownButtonAppSection;
		private ToolStripMenuItem ToolStripMenuItemAppSection1;
		private ToolStripMenuItem ToolStripMenuItemAppSection3;
		private ToolStripSeparator ToolStripSeparator2;
		private ToolStripMenuItem ToolStripMenuItem_ActionSelection_Created;
		private ToolStripMenuItem ToolStripMenuItem_ActionSelection_Updated;
		private ToolStripMenuItem ToolStripMenuItem_ActionSelection_Deleted;
		private ToolStripMenuItem ToolStripMenuItem_ActionSelection_GministikiExepesis;
		private ToolStripDropDownButton ToolStripDropDownButtonTime;
		private ToolStripMenuItem ToolStripMenuItemToday;
		private ToolStripMenuItem ToolStripMenuItemYesterday;
		private ToolStripMenuItem ToolStripMenuItemLastWeek;
		private ToolStripMenuItem ToolStripMenuItemDateInterval4;
		private ToolStripMenuItem ToolStripMenuItemCustomDateInterval;
		private ToolStripSeparator ToolStripSeparator4;
		private ToolStripDropDownButton ToolStripDropDownButtonDoctor;
		private ToolStripMenuItem ToolStripMenuItemAllDoctors;
		private ToolStripMenuItem ToolStripMenuItemDateInterval5;
		private ToolStripMenuItem ToolStripMenuItemDateInterval6;
		private ToolStripDropDownButton ToolStripDropDownButton_DateInterval_ItemsCreation;
		private ToolStripMenuItem ToolStripMenuItemItemsDateInterval1;
		private ToolStripMenuItem ToolStripMenuItemItemsDateInterval2;
		private ToolStripMenuItem ToolStripMenuItemItemsDateInterval3;
		private ToolStripMenuItem ToolStripMenuItemItemsDateInterval4;
		private ToolStripMenuItem ToolStripMenuItemItemsDateInterval5;
		private ToolStripMenuItem ToolStripMenuItemItemsDateInterval6;
		private ToolStripMenuItem ToolStripMenuItemCustomDateInterval2;
		private ColumnHeader ColumnHeaderID;
		private ColumnHeader ColumnHeaderDateTime;
		private ColumnHeader ColumnHeaderAppSection;
		private ColumnHeader ColumnHeaderAction;
		private ColumnHeader ColumnHeaderDoctor;
		private ColumnHeader ColumnHeaderDateTimeOfItem;
		private ColumnHeader ColumnHeaderClient;
		private ColumnHeader ColumnHeaderIDOrNumber;
		private ColumnHeader ColumnHeaderTasks;
		private ColumnHeader ColumnHeaderMoreDetails;
		private ToolStripSeparator ToolStripSeparator6;
		private ColumnHeader ColumnHeaderUser;
		private ToolStripSeparator ToolStripSeparator5;
		private ToolStripMenuItem ToolStripMenuItemAll;
		private ToolStripSeparator ToolStripSeparator1;
		private ToolStripSeparator ToolStripSeparator0;
		private ToolStripSeparator ToolStripSeparator3;
		private ToolStripButton ToolStripButtonClearLog;
		private ToolStripLabel ToolStripLabelFilter;
		private ToolStripTextBox ToolStripTextBoxToTextBox;
		private ToolStripSeparator ToolStripSeparator7;
		private ToolStripMenuItem ToolStripMenuItemAll2;
		private ToolStripMenuItem ToolStripMenuItemAppSection2;

		/// <summary>
		/// InitializeComponent must run first, since every later step touches controls it creates.
		/// </summary>
		public AuditLogForm(MainDatabase mainDatabase)
		{
			InitializeComponent();

			_MainDatabase = mainDatabase;

			// The sorter is attached before any rows exist and starts on the ID column, newest
			// first.
			ColumHeaderSorter = new ListViewColumnSorter();
			ListViewLog.ListViewItemSorter = ColumHeaderSorter;
			ColumHeaderSorter.SortColumn = 0;
			ColumHeaderSorter.SortDirection = SortOrder.Descending;

			// Only membership in this list is used, by the section handler.
			ActionSelectionItems = new List<ToolStripMenuItem>(new ToolStripMenuItem[] {
				ToolStripMenuItem_ActionSelection_Created, ToolStripMenuItem_ActionSelection_Updated,
				ToolStripMenuItem_ActionSelection_Deleted, ToolStripMenuItem_ActionSelection_GministikiExepesis,
			});

			// The check box shows the database's current logging flag; the click handler writes
			// changes back.
			ToolStripMenuItemLoggingEnabled.Checked = mainDatabase.LoggingEnabled;

			// Splitting on commas means a section name cannot itself contain a comma without
			// shifting every later index.
			AppSectionStrings = ResourceStrings.AppSectionsString.Split(new[] { ',' });
			ActionStrings = ResourceStrings.ActionsString.Split(new[] { ',' });

			// The log initially covers today only, from midnight to midnight, which agrees with
			// the Today item being checked by default.
			Date_Minimum = DateTime.Now.Date;
			Date_Maximum = DateTime.Now.Date.AddDays(1);
			// The item date range runs from 150 years before now (a patient's birth date is an item
			// date) to 50 years after, which matches the "All" choice.
			Date_Item_Maximum = DateTime.Now.AddYears(+50);
			// Both item bounds keep the current time of day, unlike the action range, which is cut
			// to midnight.
			Date_Item_Minimum = DateTime.Now.AddYears(-150);
			{
				// Doctor items are appended after the "All" item and its separator, and share one
				// click handler.
				foreach (Doctor doctor in Doctor.List_Enabled_NoAllDoctors)
				{
					var menuItem_new = new ToolStripMenuItem(doctor.FullNameNoTitle);
					ToolStripDropDownButtonDoctor.DropDownItems.Add(menuItem_new);
					menuItem_new.CheckOnClick = true;
					// The doctor's index is stored in Tag and read back as an int when the item is
					// clicked.
					menuItem_new.Tag = doctor.DoctorIndex;
					menuItem_new.Click += new EventHandler(toolStripDropDownButtonDoctorMenuItemNonAll_Click);
				}
			}
		}

		#region toolStripDropDownButtonDoctorMenuItemNonAll_Click - Select the selected doctor from the others

		/// <summary>
		/// With CheckOnClick, a click on "All" that unchecks it leaves DoctorIndex_Filter unchanged
		/// while the loop still clears every other doctor, so the menu can show nothing checked.
		/// </summary>
		private void toolStripDropDownButtonDoctorMenuItemAll_Click(object sender, EventArgs e)
		{
			// Index 0 stands for all doctors and is what the log query receives when no single
			// doctor is chosen.
			if (ToolStripMenuItemAllDoctors.Checked)
				DoctorIndex_Filter = 0;

			// Separators fail the type test and are skipped; every other menu item but the sender
			// is unchecked.
			foreach (var item in ToolStripDropDownButtonDoctor.DropDownItems)
			{
				if (item != sender)
				{
					if (item is ToolStripMenuItem)
						((ToolStripMenuItem)item).Checked = false;
				}
			}
		}

		/// <summary>
		/// The same single-selection loop as the "All" handler, but the index comes from the Tag
		/// set in the constructor.
		/// </summary>
		private void toolStripDropDownButtonDoctorMenuItemNonAll_Click(object sender, EventArgs e)
		{
			var senderMenuItem = sender as ToolStripMenuItem;

			// Unchecking a doctor leaves the previous index in place, so the filter only changes
			// when an item becomes checked.
			if (senderMenuItem.Checked)
				DoctorIndex_Filter = (int)senderMenuItem.Tag;

			foreach (var item in ToolStripDropDownButtonDoctor.DropDownItems)
			{
				if (item != sender)
				{
					if (item is ToolStripMenuItem)
						((ToolStripMenuItem)item).Checked = false;
				}
			}
		}
		#endregion

		/// <summary>
		/// The only path besides clearing the log that calls FillLog, so filter changes take effect
		/// only here.
		/// </summary>
		private void toolStripButtonRefresh_Click(object sender, EventArgs e)
		{
			FillLog();
		}

		#region FillLog

		/// <summary>
		/// Builds the action list from the four check items, queries the database, filters locally
		/// by item date, and replaces all rows.
		/// </summary>
		private void FillLog()
		{
			#region Fill the actions

			// If no action item is checked, the empty list is passed to GetLog as it is.
			var actions = new List<Action>();
			if (ToolStripMenuItem_ActionSelection_Created.Checked)
				actions.Add(Action.Create);

			if (ToolStripMenuItem_ActionSelection_Updated.Checked)
				actions.Add(Action.Modify);
			
			if (ToolStripMenuItem_ActionSelection_Deleted.Checked)
				actions.Add(Action.Delete);
			
			if (ToolStripMenuItem_ActionSelection_GministikiExepesis.Checked)
				actions.Add(Action.Access);
			#endregion

			#region Fill ListViewLog

			// Action dates, section, doctor, text and actions are filtered by GetLog; the item
			// date range is applied in the loop below.
			List<LogEntry> log = _MainDatabase.GetLog( Date_Minimum,  Date_Maximum, 
														AppSection_Filter, 
														DoctorIndex_Filter, 
														ToolStripTextBoxToTextBox.Text,
		                                                actions);
			var listViewItems = new List<ListViewItem>();

			foreach (LogEntry logEntry in log)
			{
				// With the "All" item range of now-150 years to now+50 years, an entry whose item
				// date is five years old passes; a one-day item range drops it.
				if (logEntry.ItemDateTime < Date_Item_Minimum || logEntry.ItemDateTime >= Date_Item_Maximum)
					continue;
				var newItem = new ListViewItem(logEntry.EntryID.ToString());
				listViewItems.Add(newItem);
				// The format string comes from the resources and is also used for the item date
				// column.
				newItem.SubItems.Add(logEntry.ActionDateTime.ToString(ResourceStrings2.GetString(7352)));
				// The enum value is used as an index into the comma-separated resource list, so
				// the list must hold one name per AppSection value in enum order.
				ListViewItem.ListViewSubItem subItem_AppSection = newItem.SubItems.Add(AppSectionStrings[(int)logEntry.AppSection]);
				// Same rule for actions: ActionStrings must have an entry for every Action value
				// at its numeric position.
				ListViewItem.ListViewSubItem subItem_Action = newItem.SubItems.Add(ActionStrings[(int)logEntry.Action]);

				// Sections not listed here keep the list view's default background.
				switch (logEntry.AppSection)
				{
					case AppSection.Clients:
						newItem.BackColor = Color.AliceBlue;
						break;
					case AppSection.Aptms:
						newItem.BackColor = Color.LightGreen;
						break;
					case AppSection.Receipts:
						newItem.BackColor = Color.AntiqueWhite;
						break;
					case AppSection.ComputersConnector:
						newItem.BackColor = Color.LightBlue;
						break;
				}

				{
					string doctorShortName;
					// Entries with no doctor (index 0) show an empty cell rather than a lookup
					// result.
					if (logEntry.DoctorIndex == 0)
						doctorShortName = "";
					else
					{
						// A doctor index that cannot be resolved shows "?" instead of stopping the
						// whole fill.
						try
						{
							doctorShortName = Doctor.GetByDoctorIndex(logEntry.DoctorIndex).ShortName;
						}
						catch
						{
							doctorShortName = @"?";
						}
					}
					ListViewItem.ListViewSubItem subItem_Doctor = newItem.SubItems.Add(doctorShortName);
				}
				ListViewItem.ListViewSubItem subItem_DateTimeOfItem = newItem.SubItems.Add(logEntry.ItemDateTime.ToString(ResourceStrings2.GetString(7352)));
				ListViewItem.ListViewSubItem subItem_ClientFullName = newItem.SubItems.Add(logEntry.ClientFullName);

				// A missing number still adds an empty sub-item, so every row has the same eleven
				// cells as the columns.
				if (logEntry.IDOrNumber.HasValue)
				{
					ListViewItem.ListViewSubItem subItem_IDorNumber = newItem.SubItems.Add(logEntry.IDOrNumber.Value.ToString());
				}
				else
				{
					ListViewItem.ListViewSubItem subItem_IDorNumber = newItem.SubItems.Add("");
				}

				newItem.SubItems.Add(logEntry.Tasks);

				newItem.SubItems.Add(logEntry.MoreDetails);
				ListViewItem.ListViewSubItem subItem_User = newItem.SubItems.Add(logEntry.User);

				// The sorter reads this Tag, so a row without it cannot be compared.
				newItem.Tag = logEntry;
			}
			// Items are built first and added in one AddRange so the list is cleared and refilled
			// in a single step.
			ListViewLog.Items.Clear();
			ListViewLog.Items.AddRange(listViewItems.ToArray());
			// Re-sorting applies the current column and direction to the freshly loaded rows.
			ListViewLog.Sort();
			#endregion
		}
		#endregion


		/// <summary>
		/// Each section item carries its enum value as text in Tag; int.Parse throws if a Tag is
		/// not a whole number, and the cast does not check that the number is a defined AppSection.
		/// </summary>
		private void toolStripMenuItemAppSection_Click(object sender, EventArgs e)
		{
			var senderMenuItem = sender as ToolStripMenuItem;
			// Tags hold the numeric section value as text; the "All" item carries "0".
			AppSection_Filter = (AppSection)int.Parse(senderMenuItem.Tag.ToString());
			// Separators are not ToolStripMenuItems, so the cast yields null and they are skipped.
			foreach (var item in ToolStripDropDownButtonAppSection.DropDown.Items)
			{
				var toolStripMenuItem = item as ToolStripMenuItem;
				if (toolStripMenuItem != null)
				{
					if (toolStripMenuItem != senderMenuItem)
					{
						// The action check items share this drop-down with the section items; they
						// are left alone so that choosing a section does not clear the action
						// selection.
						if (ActionSelectionItems.Contains(toolStripMenuItem) == false)
							toolStripMenuItem.Checked = false;
					}
				}
			}
		}

		/// <summary>
		/// Logging is switched at once, without waiting for Refresh.
		/// </summary>
		private void ToolStripMenuItemLoggingEnabled_Click(object sender, EventArgs e)
		{
			// CheckOnClick has already flipped the check state by the time this runs, so the new
			// state is written straight to the database setting.
			_MainDatabase.LoggingEnabled = ToolStripMenuItemLoggingEnabled.Checked;
		}

		#region toolStripButtonClearLog_Click - Clear the database log

		/// <summary>
		/// Asks for confirmation, clears the stored log and refills so the list matches the emptied
		/// log.
		/// </summary>
		private void toolStripButtonClearLog_Click(object sender, EventArgs e)
		{
			DialogResult dr = MessageBox.Show(ResourceStrings.ConfirmString, @"", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
			// Only an explicit No stops the clear; any other result goes ahead.
			if (dr == DialogResult.No)
				return;

			_MainDatabase.ClearDatabaseLog();

			FillLog();
		}
		#endregion

		/// <summary>
		/// Wired to the list view's ColumnClick event in InitializeComponent; e.Column is the index
		/// the sorter's switch uses.
		/// </summary>
		private void columnHeader_sorter_Click(object sender, ColumnClickEventArgs e)
		{
			if (ColumHeaderSorter.SortColumn == e.Column)
			{
				ColumHeaderSorter.ToggleSortDirection();
			}
			else
			{
				// Clicking a new column always starts it in ascending order; clicking the same
				// column again flips the direction.
				ColumHeaderSorter.SortDirection = SortOrder.Ascending;
				ColumHeaderSorter.SortColumn = e.Column;
			}
			ListViewLog.Sort();
		}

		/// <summary>
		/// With a Tag of 1, Date_Maximum is tomorrow at midnight and Date_Minimum is today at
		/// midnight, which is the same range the constructor sets.
		/// </summary>
		private void toolStripMenuItemDateInterval_Click(object sender, EventArgs e)
		{
			var senderMenuItem = sender as ToolStripMenuItem;
			// The Tag holds the number of days to go back from the end of today.
			int days = int.Parse(senderMenuItem.Tag.ToString());
			// The upper bound is midnight at the start of tomorrow, so the range includes all of
			// today. With a Tag of 7, the range starts six full days before today.
			Date_Maximum = DateTime.Now.Date.AddDays(1);
			Date_Minimum = Date_Maximum.AddDays(-days);
			// The range is set even if CheckOnClick has just unchecked the clicked item, and every
			// other menu item in the drop-down is unchecked.
			foreach (var item in ToolStripDropDownButtonTime.DropDown.Items)
			{
				var toolStripMenuItem = item as ToolStripMenuItem;
				if (toolStripMenuItem != senderMenuItem)
				{
					if (toolStripMenuItem != null) toolStripMenuItem.Checked = false;
				}
			}
		}

		#region toolStripMenuItemDateIntervalCustom_Click

		/// <summary>
		/// Asks for the start date, then reuses the same dialog for the end date; each Cancel
		/// disposes the dialog before returning.
		/// </summary>
		private void toolStripMenuItemDateIntervalCustom_Click(object sender, EventArgs e)
		{
			var dateDialog = new DateDialog { Text = ResourceStrings2.GetString(7395), Date = Date_Minimum };

			if (dateDialog.ShowDialog() == DialogResult.Cancel)
			{
				dateDialog.Dispose();
				return;
			}
			// The start date is kept exactly as the dialog returns it, while the end date below is
			// cut to midnight.
			DateTime dateMinimum = dateDialog.Date;

			dateDialog.Text = ResourceStrings2.GetString(7418);
			dateDialog.Date = Date_Maximum;

			if (dateDialog.ShowDialog() == DialogResult.Cancel)
			{
				dateDialog.Dispose();
				return;
			}
			// The fields are only written after both dialogs are confirmed, so cancelling either
			// one leaves the previous range as it was.
			Date_Minimum = dateMinimum;
			// One day is added to the chosen end date so that the whole of that day lies inside
			// the range.
			Date_Maximum = dateDialog.Date.Date.AddDays(1);

			dateDialog.Dispose();

			// The item text shows both stored bounds, so the end shown is the exclusive midnight
			// after the chosen day.
			ToolStripMenuItemCustomDateInterval.Text = String.Format(ResourceStrings2.GetString(7437), Date_Minimum, Date_Maximum);

			foreach (var item in ToolStripDropDownButtonTime.DropDown.Items)
			{
				var toolStripMenuItem = item as ToolStripMenuItem;

				// This loop has no null check, so it assumes every item in the time drop-down is a
				// ToolStripMenuItem.
				if (toolStripMenuItem != ToolStripMenuItemCustomDateInterval)
					toolStripMenuItem.Checked = false;
			}
		}
		#endregion

		#region toolStripMenuItem2DateInterval_Click - Date interval of the items

		/// <summary>
		/// The "All" item resets the wide item range; the other items count days back from the end
		/// of today, as the action date handler does.
		/// </summary>
		private void ToolStripMenuItem2DateInterval_Click(object sender, EventArgs e)
		{
			var senderMenuItem = sender as ToolStripMenuItem;
			//
			if (senderMenuItem == ToolStripMenuItemAll2)
			{
				Date_Item_Maximum = DateTime.Now.AddYears(+50);
				Date_Item_Minimum = DateTime.Now.AddYears(-150);
			}
			else
			{
				// Parsing fails with an exception if a Tag is missing or not numeric; only the
				// "All" item skips this path.
				var days = int.Parse(senderMenuItem.Tag.ToString());
				Date_Item_Maximum = DateTime.Now.Date.AddDays(1);
				Date_Item_Minimum = Date_Item_Maximum.AddDays(-days);
			}
			// Clears every other menu item in the item date drop-down so that one range appears
			// selected.
			foreach (var item in ToolStripDropDownButton_DateInterval_ItemsCreation.DropDown.Items)
			{
				var toolStripMenuItem = item as ToolStripMenuItem;

				if (toolStripMenuItem != senderMenuItem)
				{
					if (toolStripMenuItem != null) toolStripMenuItem.Checked = false;
				}
			}
		}
		#endregion

		#region toolStripMenuItemDateIntervalCustom2_Click

		/// <summary>
		/// Works like the action date custom handler but writes the item date bounds and labels the
		/// second custom item.
		/// </summary>
		private void toolStripMenuItemDateIntervalCustom2_Click(object sender, EventArgs e)
		{
			var dateDialog = new DateDialog { Text = ResourceStrings2.GetString(7395), Date = Date_Item_Minimum };

			if (dateDialog.ShowDialog() == DialogResult.Cancel)
			{
				dateDialog.Dispose();
				return;
			}
			DateTime dateMinimum = dateDialog.Date;

			dateDialog.Text = ResourceStrings2.GetString(7418);
			dateDialog.Date = Date_Item_Maximum;

			if (dateDialog.ShowDialog() == DialogResult.Cancel)
			{
				dateDialog.Dispose();
				return;
			}
			Date_Item_Minimum = dateMinimum;
			Date_Item_Maximum = dateDialog.Date.Date.AddDays(1);

			dateDialog.Dispose();

			ToolStripMenuItemCustomDateInterval2.Text = String.Format(ResourceStrings2.GetString(7437), Date_Item_Minimum, Date_Item_Maximum);

			// Unlike the action date version, this loop checks for null, so non-menu items in the
			// drop-down are passed over.
			foreach (var item in ToolStripDropDownButton_DateInterval_ItemsCreation.DropDown.Items)
			{
				var toolStripMenuItem = item as ToolStripMenuItem;

				if (toolStripMenuItem != ToolStripMenuItemCustomDateInterval2)
					if (toolStripMenuItem != null) toolStripMenuItem.Checked = false;
			}
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Releases the designer component container when the form is disposed, then lets Form
		/// release the controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
		#region InitializeComponent

		/// <summary>
		/// Builds the controls, wires every click handler and sets the numeric Tags that the
		/// handlers parse; the action items get no handler and are only read by FillLog.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(AuditLogForm));
			ListViewLog = new System.Windows.Forms.ListView();
			ColumnHeaderID = new System.Windows.Forms.ColumnHeader();
			ColumnHeaderDateTime = new System.Windows.Forms.ColumnHeader();
			ColumnHeaderAppSection = new System.Windows.Forms.ColumnHeader();
			ColumnHeaderAction = new System.Windows.Forms.ColumnHeader();
			ColumnHeaderDoctor = new System.Windows.Forms.ColumnHeader();
			ColumnHeaderDateTimeOfItem = new System.Windows.Forms.ColumnHeader();
			ColumnHeaderClient = new System.Windows.Forms.ColumnHeader();
			ColumnHeaderIDOrNumber = new System.Windows.Forms.ColumnHeader();
			ColumnHeaderTasks = new System.Windows.Forms.ColumnHeader();
			ColumnHeaderMoreDetails = new System.Windows.Forms.ColumnHeader();
			ColumnHeaderUser = new System.Windows.Forms.ColumnHeader();
			ToolStripFilters = new System.Windows.Forms.ToolStrip();
			ToolStripDropDownButtonSettings = new System.Windows.Forms.ToolStripDropDownButton();
			ToolStripMenuItemLoggingEnabled = new System.Windows.Forms.ToolStripMenuItem();
			ToolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			ToolStripButtonClearLog = new System.Windows.Forms.ToolStripButton();
			ToolStripSeparator0 = new System.Windows.Forms.ToolStripSeparator();
			RefreshMenuItem = new System.Windows.Forms.ToolStripButton();
			ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			ToolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			ToolStripDropDownButtonAppSection = new System.Windows.Forms.ToolStripDropDownButton();
			ToolStripMenuItemAll = new System.Windows.Forms.ToolStripMenuItem();
			ToolStripMenuItemAppSection1 = new System.Windows.Forms.ToolStripMenuItem();
			ToolStripMenuItemAppSection2 = new System.Windows.Forms.ToolStripMenuItem();
			ToolStripMenuItemAppSection3 = new System.Windows.Forms.ToolStripMenuItem();
			ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			ToolStripMenuItem_ActionSelection_Created = new System.Windows.Forms.ToolStripMenuItem();
			ToolStripMenuItem_ActionSelection_Updated = new System.Windows.Forms.ToolStripMenuItem();
			ToolStripMenuItem_ActionSelection_Deleted = new System.Windows.Forms.ToolStripMenuItem();
			ToolStripMenuItem_ActionSelection_GministikiExepesis = new System.Windows.Forms.ToolStripMenuItem();
			ToolStripDropDownButtonTime = new System.Windows.Forms.ToolStripDropDownButton();
			ToolStripMenuItemToday = new System.Windows.Forms.ToolStripMenuItem();
			ToolStripMenuItemYesterday = new System.Windows.Forms.ToolStripMenuItem();
			ToolStripMenuItemLastWeek = new System.Windows.Forms.ToolStripMenuItem();
			ToolStripMenuItemDateInterval4 = new System.Windows.Forms.ToolStripMenuItem();
			ToolStripMenuItemDateInterval5 = new System.Windows.Forms.ToolStripMenuItem();
			ToolStripMenuItemDateInterval6 = new System.Windows.Forms.ToolStripMenuItem();
			ToolStripMenuItemCustomDateInterval = new System.Windows.Forms.ToolStripMenuItem();
			ToolStripDropDownButtonDoctor = new System.Windows.Forms.ToolStripDropDownButton();
			ToolStripMenuItemAllDoctors = new System.Windows.Forms.ToolStripMenuItem();
			ToolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			ToolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			ToolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			ToolStripDropDownButton_DateInterval_ItemsCreation = new System.Windows.Forms.ToolStripDropDownButton();
			ToolStripMenuItemAll2 = new System.Windows.Forms.ToolStripMenuItem();
			ToolStripMenuItemItemsDateInterval1 = new System.Windows.Forms.ToolStripMenuItem();
			ToolStripMenuItemItemsDateInterval2 = new System.Windows.Forms.ToolStripMenuItem();
			ToolStripMenuItemItemsDateInterval3 = new System.Windows.Forms.ToolStripMenuItem();
			ToolStripMenuItemItemsDateInterval4 = new System.Windows.Forms.ToolStripMenuItem();
			ToolStripMenuItemItemsDateInterval5 = new System.Windows.Forms.ToolStripMenuItem();
			ToolStripMenuItemItemsDateInterval6 = new System.Windows.Forms.ToolStripMenuItem();
			ToolStripMenuItemCustomDateInterval2 = new System.Windows.Forms.ToolStripMenuItem();
			ToolStripLabelFilter = new System.Windows.Forms.ToolStripLabel();
			ToolStripTextBoxToTextBox = new System.Windows.Forms.ToolStripTextBox();
			ToolStripFilters.SuspendLayout();
			SuspendLayout();
			//
			// ListViewLog
			//
			resources.ApplyResources(ListViewLog, "ListViewLog");
			ListViewLog.Columns.AddRange(new[] {
            ColumnHeaderID,
            ColumnHeaderDateTime,
            ColumnHeaderAppSection,
            ColumnHeaderAction,
            ColumnHeaderDoctor,
            ColumnHeaderDateTimeOfItem,
            ColumnHeaderClient,
            ColumnHeaderIDOrNumber,
            ColumnHeaderTasks,
            ColumnHeaderMoreDetails,
            ColumnHeaderUser});
			ListViewLog.GridLines = true;
			ListViewLog.Name = "ListViewLog";
			ListViewLog.UseCompatibleStateImageBehavior = false;
			ListViewLog.View = System.Windows.Forms.View.Details;
			ListViewLog.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(columnHeader_sorter_Click);
			//
			// ColumnHeaderID
			//
			resources.ApplyResources(ColumnHeaderID, "ColumnHeaderID");
			//
			// ColumnHeaderDateTime
			//
			resources.ApplyResources(ColumnHeaderDateTime, "ColumnHeaderDateTime");
			//
			// ColumnHeaderAppSection
			//
			resources.ApplyResources(ColumnHeaderAppSection, "ColumnHeaderAppSection");
			//
			// ColumnHeaderAction
			//
			resources.ApplyResources(ColumnHeaderAction, "ColumnHeaderAction");
			//
			// ColumnHeaderDoctor
			//
			resources.ApplyResources(ColumnHeaderDoctor, "ColumnHeaderDoctor");
			//
			// ColumnHeaderDateTimeOfItem
			//
			resources.ApplyResources(ColumnHeaderDateTimeOfItem, "ColumnHeaderDateTimeOfItem");
			//
			// ColumnHeaderClient
			//
			resources.ApplyResources(ColumnHeaderClient, "ColumnHeaderClient");
			//
			// ColumnHeaderIDOrNumber
			//
			resources.ApplyResources(ColumnHeaderIDOrNumber, "ColumnHeaderIDOrNumber");
			//
			// ColumnHeaderTasks
			//
			resources.ApplyResources(ColumnHeaderTasks, "ColumnHeaderTasks");
			//
			// ColumnHeaderMoreDetails
			//
			resources.ApplyResources(ColumnHeaderMoreDetails, "ColumnHeaderMoreDetails");
			//
			// ColumnHeaderUser
			//
			resources.ApplyResources(ColumnHeaderUser, "ColumnHeaderUser");
			//
			// ToolStripFilters
			//
			ToolStripFilters.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                                                                                         	ToolStripDropDownButtonSettings,
                                                                                         	ToolStripSeparator0,
                                                                                         	RefreshMenuItem,
                                                                                         	ToolStripSeparator1,
                                                                                         	ToolStripSeparator4,
                                                                                         	ToolStripDropDownButtonAppSection,
                                                                                         	ToolStripDropDownButtonTime,
                                                                                         	ToolStripDropDownButtonDoctor,
                                                                                         	ToolStripSeparator6,
                                                                                         	ToolStripSeparator7,
                                                                                         	ToolStripDropDownButton_DateInterval_ItemsCreation,
                                                                                         	ToolStripLabelFilter,
                                                                                         	ToolStripTextBoxToTextBox
                                                                                         });
			resources.ApplyResources(ToolStripFilters, "ToolStripFilters");
			ToolStripFilters.Name = "ToolStripFilters";
			//
			// ToolStripDropDownButtonSettings
			//
			ToolStripDropDownButtonSettings.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			ToolStripDropDownButtonSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                                                                                                          		ToolStripMenuItemLoggingEnabled,
                                                                                                          		ToolStripSeparator3,
                                                                                                          		ToolStripButtonClearLog
                                                                                                          	});
			ToolStripDropDownButtonSettings.Image = ImageResources.preferences;
			resources.ApplyResources(ToolStripDropDownButtonSettings, "ToolStripDropDownButtonSettings");
			ToolStripDropDownButtonSettings.Name = "ToolStripDropDownButtonSettings";
			//
			// ToolStripMenuItemLoggingEnabled
			//
			ToolStripMenuItemLoggingEnabled.CheckOnClick = true;
			ToolStripMenuItemLoggingEnabled.Name = "ToolStripMenuItemLoggingEnabled";
			resources.ApplyResources(ToolStripMenuItemLoggingEnabled, "ToolStripMenuItemLoggingEnabled");
			ToolStripMenuItemLoggingEnabled.Click += new System.EventHandler(ToolStripMenuItemLoggingEnabled_Click);
			//
			// ToolStripSeparator3
			//
			ToolStripSeparator3.Name = "ToolStripSeparator3";
			resources.ApplyResources(ToolStripSeparator3, "ToolStripSeparator3");
			//
			// ToolStripButtonClearLog
			//
			ToolStripButtonClearLog.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			ToolStripButtonClearLog.Image = ResourceStrings.delete;
			resources.ApplyResources(ToolStripButtonClearLog, "ToolStripButtonClearLog");
			ToolStripButtonClearLog.Name = "ToolStripButtonClearLog";
			ToolStripButtonClearLog.Click += new System.EventHandler(toolStripButtonClearLog_Click);
			//
			// ToolStripSeparator0
			//
			ToolStripSeparator0.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			ToolStripSeparator0.Name = "ToolStripSeparator0";
			resources.ApplyResources(ToolStripSeparator0, "ToolStripSeparator0");
			//
			// RefreshMenuItem
			//
			RefreshMenuItem.Image = ResourceStrings.nav_refresh_blue;
			resources.ApplyResources(RefreshMenuItem, "ToolStripButtonRefresh");
			RefreshMenuItem.Name = "ToolStripButtonRefresh";
			RefreshMenuItem.Click += new System.EventHandler(toolStripButtonRefresh_Click);
			//
			// ToolStripSeparator1
			//
			ToolStripSeparator1.Name = "ToolStripSeparator1";
			resources.ApplyResources(ToolStripSeparator1, "ToolStripSeparator1");
			//
			// ToolStripSeparator4
			//
			ToolStripSeparator4.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
			ToolStripSeparator4.Name = "ToolStripSeparator4";
			resources.ApplyResources(ToolStripSeparator4, "ToolStripSeparator4");
			//
			// ToolStripDropDownButtonAppSection
			//
			ToolStripDropDownButtonAppSection.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                                                                                                          		ToolStripMenuItemAll,
                                                                                                          		ToolStripMenuItemAppSection1,
                                                                                                          		ToolStripMenuItemAppSection2,
                                                                                                          		ToolStripMenuItemAppSection3,
                                                                                                          		ToolStripSeparator2,
                                                                                                          		ToolStripMenuItem_ActionSelection_Created,
                                                                                                          		ToolStripMenuItem_ActionSelection_Updated,
                                                                                                          		ToolStripMenuItem_ActionSelection_Deleted,
                                                                                                          		ToolStripMenuItem_ActionSelection_GministikiExepesis
                                                                                                          	});
			ToolStripDropDownButtonAppSection.Image = ResourceStrings.gear;
			resources.ApplyResources(ToolStripDropDownButtonAppSection, "ToolStripDropDownButtonAppSection");
			ToolStripDropDownButtonAppSection.Name = "ToolStripDropDownButtonAppSection";
			//
			// ToolStripMenuItemAll
			//
			ToolStripMenuItemAll.Checked = true;
			ToolStripMenuItemAll.CheckOnClick = true;
			ToolStripMenuItemAll.CheckState = System.Windows.Forms.CheckState.Checked;
			ToolStripMenuItemAll.Name = "ToolStripMenuItemAll";
			resources.ApplyResources(ToolStripMenuItemAll, "ToolStripMenuItemAll");
			ToolStripMenuItemAll.Tag = "0";
			ToolStripMenuItemAll.Click += new System.EventHandler(toolStripMenuItemAppSection_Click);
			//
			// ToolStripMenuItemAppSection1
			//
			ToolStripMenuItemAppSection1.CheckOnClick = true;
			ToolStripMenuItemAppSection1.Name = "ToolStripMenuItemAppSection1";
			resources.ApplyResources(ToolStripMenuItemAppSection1, "ToolStripMenuItemAppSection1");
			ToolStripMenuItemAppSection1.Tag = ResourceStrings2.GetString(8369);
			ToolStripMenuItemAppSection1.Click += new System.EventHandler(toolStripMenuItemAppSection_Click);
			//
			// ToolStripMenuItemAppSection2
			//
			ToolStripMenuItemAppSection2.CheckOnClick = true;
			ToolStripMenuItemAppSection2.Name = "ToolStripMenuItemAppSection2";
			resources.ApplyResources(ToolStripMenuItemAppSection2, "ToolStripMenuItemAppSection2");
			ToolStripMenuItemAppSection2.Tag = ResourceStrings2.GetString(8423);
			ToolStripMenuItemAppSection2.Click += new System.EventHandler(toolStripMenuItemAppSection_Click);
			//
			// ToolStripMenuItemAppSection3
			//
			ToolStripMenuItemAppSection3.CheckOnClick = true;
			ToolStripMenuItemAppSection3.Name = "ToolStripMenuItemAppSection3";
			resources.ApplyResources(ToolStripMenuItemAppSection3, "ToolStripMenuItemAppSection3");
			ToolStripMenuItemAppSection3.Tag = ResourceStrings2.GetString(8471);
			ToolStripMenuItemAppSection3.Click += new System.EventHandler(toolStripMenuItemAppSection_Click);
			//
			// ToolStripSeparator2
			//
			ToolStripSeparator2.Name = "ToolStripSeparator2";
			resources.ApplyResources(ToolStripSeparator2, "ToolStripSeparator2");
			//
			// ToolStripMenuItem_ActionSelection_Created
			//
			ToolStripMenuItem_ActionSelection_Created.Checked = true;
			ToolStripMenuItem_ActionSelection_Created.CheckOnClick = true;
			ToolStripMenuItem_ActionSelection_Created.CheckState = System.Windows.Forms.CheckState.Checked;
			ToolStripMenuItem_ActionSelection_Created.Name = "ToolStripMenuItem_ActionSelection_Created";
			resources.ApplyResources(ToolStripMenuItem_ActionSelection_Created, "ToolStripMenuItem_ActionSelection_Created");
			//
			// ToolStripMenuItem_ActionSelection_Updated
			//
			ToolStripMenuItem_ActionSelection_Updated.Checked = true;
			ToolStripMenuItem_ActionSelection_Updated.CheckOnClick = true;
			ToolStripMenuItem_ActionSelection_Updated.CheckState = System.Windows.Forms.CheckState.Checked;
			ToolStripMenuItem_ActionSelection_Updated.Name = "ToolStripMenuItem_ActionSelection_Updated";
			resources.ApplyResources(ToolStripMenuItem_ActionSelection_Updated, "ToolStripMenuItem_ActionSelection_Updated");
			//
			// ToolStripMenuItem_ActionSelection_Deleted
			//
			ToolStripMenuItem_ActionSelection_Deleted.Checked = true;
			ToolStripMenuItem_ActionSelection_Deleted.CheckOnClick = true;
			ToolStripMenuItem_ActionSelection_Deleted.CheckState = System.Windows.Forms.CheckState.Checked;
			ToolStripMenuItem_ActionSelection_Deleted.Name = "ToolStripMenuItem_ActionSelection_Deleted";
			resources.ApplyResources(ToolStripMenuItem_ActionSelection_Deleted, "ToolStripMenuItem_ActionSelection_Deleted");
			//
			// ToolStripMenuItem_ActionSelection_GministikiExepesis
			//
			ToolStripMenuItem_ActionSelection_GministikiExepesis.Checked = true;
			ToolStripMenuItem_ActionSelection_GministikiExepesis.CheckOnClick = true;
			ToolStripMenuItem_ActionSelection_GministikiExepesis.CheckState = System.Windows.Forms.CheckState.Checked;
			ToolStripMenuItem_ActionSelection_GministikiExepesis.Name = "ToolStripMenuItem_ActionSelection_GministikiExepesis";
			resources.ApplyResources(ToolStripMenuItem_ActionSelection_GministikiExepesis, "ToolStripMenuItem_ActionSelection_GministikiExepesis");
			//
			// ToolStripDropDownButtonTime
			//
			ToolStripDropDownButtonTime.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                                                                                                    		ToolStripMenuItemToday,
                                                                                                    		ToolStripMenuItemYesterday,
                                                                                                    		ToolStripMenuItemLastWeek,
                                                                                                    		ToolStripMenuItemDateInterval4,
                                                                                                    		ToolStripMenuItemDateInterval5,
                                                                                                    		ToolStripMenuItemDateInterval6,
                                                                                                    		ToolStripMenuItemCustomDateInterval
                                                                                                    	});
			ToolStripDropDownButtonTime.Image = ResourceStrings.clock;
			resources.ApplyResources(ToolStripDropDownButtonTime, "ToolStripDropDownButtonTime");
			ToolStripDropDownButtonTime.Name = "ToolStripDropDownButtonTime";
			//
			// ToolStripMenuItemToday
			//
			ToolStripMenuItemToday.Checked = true;
			ToolStripMenuItemToday.CheckOnClick = true;
			ToolStripMenuItemToday.CheckState = System.Windows.Forms.CheckState.Checked;
			ToolStripMenuItemToday.Name = "ToolStripMenuItemToday";
			resources.ApplyResources(ToolStripMenuItemToday, "ToolStripMenuItemToday");
			ToolStripMenuItemToday.Tag = ResourceStrings2.GetString(8369);
			ToolStripMenuItemToday.Click += new System.EventHandler(toolStripMenuItemDateInterval_Click);
			//
			// ToolStripMenuItemYesterday
			//
			ToolStripMenuItemYesterday.CheckOnClick = true;
			ToolStripMenuItemYesterday.Name = "ToolStripMenuItemYesterday";
			resources.ApplyResources(ToolStripMenuItemYesterday, "ToolStripMenuItemYesterday");
			ToolStripMenuItemYesterday.Tag = ResourceStrings2.GetString(8423);
			ToolStripMenuItemYesterday.Click += new System.EventHandler(toolStripMenuItemDateInterval_Click);
			//
			// ToolStripMenuItemLastWeek
			//
			ToolStripMenuItemLastWeek.CheckOnClick = true;
			ToolStripMenuItemLastWeek.Name = "ToolStripMenuItemLastWeek";
			resources.ApplyResources(ToolStripMenuItemLastWeek, "ToolStripMenuItemLastWeek");
			ToolStripMenuItemLastWeek.Tag = ResourceStrings2.GetString(8939);
			ToolStripMenuItemLastWeek.Click += new System.EventHandler(toolStripMenuItemDateInterval_Click);
			//
			// ToolStripMenuItemDateInterval4
			//
			ToolStripMenuItemDateInterval4.CheckOnClick = true;
			ToolStripMenuItemDateInterval4.Name = "ToolStripMenuItemDateInterval4";
			resources.ApplyResources(ToolStripMenuItemDateInterval4, "ToolStripMenuItemDateInterval4");
			ToolStripMenuItemDateInterval4.Tag = ResourceStrings2.GetString(8997);
			ToolStripMenuItemDateInterval4.Click += new System.EventHandler(toolStripMenuItemDateInterval_Click);
			//
			// ToolStripMenuItemDateInterval5
			//
			ToolStripMenuItemDateInterval5.CheckOnClick = true;
			ToolStripMenuItemDateInterval5.Name = "ToolStripMenuItemDateInterval5";
			resources.ApplyResources(ToolStripMenuItemDateInterval5, "ToolStripMenuItemDateInterval5");
			ToolStripMenuItemDateInterval5.Tag = ResourceStrings2.GetString(9057);
			ToolStripMenuItemDateInterval5.Click += new System.EventHandler(toolStripMenuItemDateInterval_Click);
			//
			// ToolStripMenuItemDateInterval6
			//
			ToolStripMenuItemDateInterval6.CheckOnClick = true;
			ToolStripMenuItemDateInterval6.Name = "ToolStripMenuItemDateInterval6";
			resources.ApplyResources(ToolStripMenuItemDateInterval6, "ToolStripMenuItemDateInterval6");
			ToolStripMenuItemDateInterval6.Tag = ResourceStrings2.GetString(9119);
			ToolStripMenuItemDateInterval6.Click += new System.EventHandler(toolStripMenuItemDateInterval_Click);
			//
			// ToolStripMenuItemCustomDateInterval
			//
			ToolStripMenuItemCustomDateInterval.Name = "ToolStripMenuItemCustomDateInterval";
			resources.ApplyResources(ToolStripMenuItemCustomDateInterval, "ToolStripMenuItemCustomDateInterval");
			ToolStripMenuItemCustomDateInterval.Click += new System.EventHandler(toolStripMenuItemDateIntervalCustom_Click);
			//
			// ToolStripDropDownButtonDoctor
			//
			ToolStripDropDownButtonDoctor.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                                                                                                    		ToolStripMenuItemAllDoctors,
                                                                                                    		ToolStripSeparator5
                                                                                                    	});
			ToolStripDropDownButtonDoctor.Image = ImageResources.doctor1;
			resources.ApplyResources(ToolStripDropDownButtonDoctor, "ToolStripDropDownButtonDoctor");
			ToolStripDropDownButtonDoctor.Name = "ToolStripDropDownButtonDoctor";
			//
			// ToolStripMenuItemAllDoctors
			//
			ToolStripMenuItemAllDoctors.Checked = true;
			ToolStripMenuItemAllDoctors.CheckOnClick = true;
			ToolStripMenuItemAllDoctors.CheckState = System.Windows.Forms.CheckState.Checked;
			ToolStripMenuItemAllDoctors.Name = "ToolStripMenuItemAllDoctors";
			resources.ApplyResources(ToolStripMenuItemAllDoctors, "ToolStripMenuItemAllDoctors");
			ToolStripMenuItemAllDoctors.Tag = "0";
			ToolStripMenuItemAllDoctors.Click += new System.EventHandler(toolStripDropDownButtonDoctorMenuItemAll_Click);
			//
			// ToolStripSeparator5
			//
			ToolStripSeparator5.Name = "ToolStripSeparator5";
			resources.ApplyResources(ToolStripSeparator5, "ToolStripSeparator5");
			//
			// ToolStripSeparator6
			//
			ToolStripSeparator6.Name = "ToolStripSeparator6";
			resources.ApplyResources(ToolStripSeparator6, "ToolStripSeparator6");
			//
			// ToolStripSeparator7
			//
			ToolStripSeparator7.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
			ToolStripSeparator7.Name = "ToolStripSeparator7";
			resources.ApplyResources(ToolStripSeparator7, "ToolStripSeparator7");
			//
			// ToolStripDropDownButton_DateInterval_ItemsCreation
			//
			ToolStripDropDownButton_DateInterval_ItemsCreation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                                                                                                                        		ToolStripMenuItemAll2,
                                                                                                                        		ToolStripMenuItemItemsDateInterval1,
                                                                                                                        		ToolStripMenuItemItemsDateInterval2,
                                                                                                                        		ToolStripMenuItemItemsDateInterval3,
                                                                                                                        		ToolStripMenuItemItemsDateInterval4,
                                                                                                                        		ToolStripMenuItemItemsDateInterval5,
                                                                                                                        		ToolStripMenuItemItemsDateInterval6,
                                                                                                                        		ToolStripMenuItemCustomDateInterval2
                                                                                                                        	});
			ToolStripDropDownButton_DateInterval_ItemsCreation.Image = ImageResources.calendar;
			resources.ApplyResources(ToolStripDropDownButton_DateInterval_ItemsCreation, "ToolStripDropDownButton_DateInterval_ItemsCreation");
			ToolStripDropDownButton_DateInterval_ItemsCreation.Name = "ToolStripDropDownButton_DateInterval_ItemsCreation";
			//
			// ToolStripMenuItemAll2
			//
			ToolStripMenuItemAll2.Checked = true;
			ToolStripMenuItemAll2.CheckState = System.Windows.Forms.CheckState.Checked;
			ToolStripMenuItemAll2.Name = "ToolStripMenuItemAll2";
			resources.ApplyResources(ToolStripMenuItemAll2, "ToolStripMenuItemAll2");
			ToolStripMenuItemAll2.Tag = "0";
			ToolStripMenuItemAll2.Click += new System.EventHandler(ToolStripMenuItem2DateInterval_Click);
			//
			// ToolStripMenuItemItemsDateInterval1
			//
			ToolStripMenuItemItemsDateInterval1.CheckOnClick = true;
			ToolStripMenuItemItemsDateInterval1.Name = "ToolStripMenuItemItemsDateInterval1";
			resources.ApplyResources(ToolStripMenuItemItemsDateInterval1, "ToolStripMenuItemItemsDateInterval1");
			ToolStripMenuItemItemsDateInterval1.Tag = ResourceStrings2.GetString(8369);
			ToolStripMenuItemItemsDateInterval1.Click += new System.EventHandler(ToolStripMenuItem2DateInterval_Click);
			//
			// ToolStripMenuItemItemsDateInterval2
			//
			ToolStripMenuItemItemsDateInterval2.CheckOnClick = true;
			ToolStripMenuItemItemsDateInterval2.Name = "ToolStripMenuItemItemsDateInterval2";
			resources.ApplyResources(ToolStripMenuItemItemsDateInterval2, "ToolStripMenuItemItemsDateInterval2");
			ToolStripMenuItemItemsDateInterval2.Tag = ResourceStrings2.GetString(8423);
			ToolStripMenuItemItemsDateInterval2.Click += new System.EventHandler(ToolStripMenuItem2DateInterval_Click);
			//
			// ToolStripMenuItemItemsDateInterval3
			//
			ToolStripMenuItemItemsDateInterval3.CheckOnClick = true;
			ToolStripMenuItemItemsDateInterval3.Name = "ToolStripMenuItemItemsDateInterval3";
			resources.ApplyResources(ToolStripMenuItemItemsDateInterval3, "ToolStripMenuItemItemsDateInterval3");
			ToolStripMenuItemItemsDateInterval3.Tag = ResourceStrings2.GetString(8939);
			ToolStripMenuItemItemsDateInterval3.Click += new System.EventHandler(ToolStripMenuItem2DateInterval_Click);
			//
			// ToolStripMenuItemItemsDateInterval4
			//
			ToolStripMenuItemItemsDateInterval4.CheckOnClick = true;
			ToolStripMenuItemItemsDateInterval4.Name = "ToolStripMenuItemItemsDateInterval4";
			resources.ApplyResources(ToolStripMenuItemItemsDateInterval4, "ToolStripMenuItemItemsDateInterval4");
			ToolStripMenuItemItemsDateInterval4.Tag = ResourceStrings2.GetString(8997);
			ToolStripMenuItemItemsDateInterval4.Click += new System.EventHandler(ToolStripMenuItem2DateInterval_Click);
			//
			// ToolStripMenuItemItemsDateInterval5
			//
			ToolStripMenuItemItemsDateInterval5.CheckOnClick = true;
			ToolStripMenuItemItemsDateInterval5.Name = "ToolStripMenuItemItemsDateInterval5";
			resources.ApplyResources(ToolStripMenuItemItemsDateInterval5, "ToolStripMenuItemItemsDateInterval5");
			ToolStripMenuItemItemsDateInterval5.Tag = ResourceStrings2.GetString(9057);
			ToolStripMenuItemItemsDateInterval5.Click += new System.EventHandler(ToolStripMenuItem2DateInterval_Click);
			//
			// ToolStripMenuItemItemsDateInterval6
			//
			ToolStripMenuItemItemsDateInterval6.CheckOnClick = true;
			ToolStripMenuItemItemsDateInterval6.Name = "ToolStripMenuItemItemsDateInterval6";
			resources.ApplyResources(ToolStripMenuItemItemsDateInterval6, "ToolStripMenuItemItemsDateInterval6");
			ToolStripMenuItemItemsDateInterval6.Tag = ResourceStrings2.GetString(9119);
			ToolStripMenuItemItemsDateInterval6.Click += new System.EventHandler(ToolStripMenuItem2DateInterval_Click);
			//
			// ToolStripMenuItemCustomDateInterval2
			//
			ToolStripMenuItemCustomDateInterval2.Name = "ToolStripMenuItemCustomDateInterval2";
			resources.ApplyResources(ToolStripMenuItemCustomDateInterval2, "ToolStripMenuItemCustomDateInterval2");
			ToolStripMenuItemCustomDateInterval2.Click += new System.EventHandler(toolStripMenuItemDateIntervalCustom2_Click);
			//
			// ToolStripLabelFilter
			//
			ToolStripLabelFilter.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
			ToolStripLabelFilter.Name = "ToolStripLabelFilter";
			resources.ApplyResources(ToolStripLabelFilter, "ToolStripLabelFilter");
			//
			// ToolStripTextBoxToTextBox
			//
			ToolStripTextBoxToTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			ToolStripTextBoxToTextBox.Name = "ToolStripTextBoxToTextBox";
			resources.ApplyResources(ToolStripTextBoxToTextBox, "ToolStripTextBoxToTextBox");
			//
			// AuditLogForm
			//
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(ToolStripFilters);
			Controls.Add(ListViewLog);
			Name = "DatabaseLog";
			ToolStripFilters.ResumeLayout(false);
			ToolStripFilters.PerformLayout();
			ResumeLayout(false);
			PerformLayout();

		}

		#region ListViewColumnSorter class

		/// <summary>
		/// This class is an implementation of the 'IComparer' interface.
		/// </summary>
		private class ListViewColumnSorter : IComparer
		{
			#region Class Specific Code

			/// <summary>
			/// Case insensitive comparer object
			/// </summary>
			private CaseInsensitiveComparer ObjectCompare;

			/// <summary>
			/// Specifies the order in which to sort (i.e. 'Ascending').
			/// </summary>
			private SortOrder OrderOfSort = SortOrder.Ascending;

			/// <summary>
			/// Specifies the column to be sorted
			/// </summary>
			private int ColumnToSort = 0;

			/// <summary>
			/// Class constructor.  Initializes various elements
			/// </summary>
			public ListViewColumnSorter()
			{
				// Initialize the CaseInsensitiveComparer object
				ObjectCompare = new CaseInsensitiveComparer();
			}

			/// <summary>
			/// Gets or sets the column to be sorted
			/// </summary>
			public int SortColumn
			{
				// Read by Compare on every comparison, so a change takes effect on the next Sort
				// call.
				get { return ColumnToSort; }
				set { ColumnToSort = value; }
			}

			/// <summary>
			/// Gets or sets the order of sorting
			/// </summary>
			public SortOrder SortDirection
			{
				// SortOrder.None makes Compare return 0 for every pair.
				get { return OrderOfSort; }
				set { OrderOfSort = value; }
			}
			#endregion

			#region IComparer Members

			/// <summary>
			/// Function override from the IComparer interface.
			/// </summary>
			/// <param name="x">First object to be compared.</param>
			/// <param name="y">Second object to be compared.</param>
			/// <returns></returns>
			public int Compare(object x, object y)
			{
				// Compares the two rows by the LogEntry fields behind the chosen column, then
				// applies the direction.
				int compareResult;

				// The casts assume the list view only hands ListViewItem objects to the comparer.
				var listViewX = (ListViewItem)x;
				var listViewY = (ListViewItem)y;

				// The comparer reads the LogEntry stored in Tag by FillLog rather than the
				// displayed text, so every item added to the list must carry its entry in Tag.
				var logEntry_X = listViewX.Tag as LogEntry;
				// The as cast gives null for a row whose Tag is not a LogEntry, and the field
				// reads below would then throw.
				var logEntry_Y = listViewY.Tag as LogEntry;

				// Compare the two items

				switch (ColumnToSort)
				{
					// Entry IDs compare numerically, so 9 sorts before 10, which a text comparison
					// of the cell would not do.
					case 0:
						// Subtraction gives the sign of the order; it relies on the two values
						// being far enough apart not to overflow int.
						compareResult = logEntry_X.EntryID - logEntry_Y.EntryID;
						break;
					case 1:
						// The difference is truncated to whole seconds, so two entries less than a
						// second apart compare as equal and keep no defined order between them.
						compareResult = (int)(logEntry_X.ActionDateTime - logEntry_Y.ActionDateTime).TotalSeconds;
						break;
					case 2:
						// Sections sort by their numeric enum value, not by the display name in
						// the cell.
						compareResult = (int)logEntry_X.AppSection - (int)logEntry_Y.AppSection;
						break;
					case 3:
						compareResult = (int)logEntry_X.Action - (int)logEntry_Y.Action;
						break;
					case 4:
						// Doctors sort by index, not by the short name shown, and entries with no
						// doctor (0) come first in ascending order.
						compareResult = logEntry_X.DoctorIndex - logEntry_Y.DoctorIndex;
						break;
					case 5:
						// Item dates use the same whole-second difference as the action date
						// column.
						compareResult = (int)(logEntry_X.ItemDateTime - logEntry_Y.ItemDateTime).TotalSeconds;
						break;
					case 6:
						// CaseInsensitiveComparer uses the current culture and places a null name
						// before any text.
						compareResult = ObjectCompare.Compare(logEntry_X.ClientFullName, logEntry_Y.ClientFullName);
						break;
					case 7:
						// An entry with a number sorts after one without it in ascending order;
						// when both lack a number the result is -1 rather than 0.
						if (logEntry_X.IDOrNumber != null && logEntry_Y.IDOrNumber != null)
						{
							// With both numbers present the plain difference decides, so 3 and 7
							// give -4.
							compareResult = logEntry_X.IDOrNumber.Value - logEntry_Y.IDOrNumber.Value;
						}
						else if (logEntry_X.IDOrNumber != null)
						{
							// Only X has a number, so X sorts after Y in ascending order.
							compareResult = 1;
						}
						else compareResult = -1;
						break;
					case 8:
						// Text columns from here on are compared case-insensitively through the
						// same comparer.
						compareResult = ObjectCompare.Compare(logEntry_X.Tasks, logEntry_Y.Tasks);
						break;
					case 9:
						compareResult = ObjectCompare.Compare(logEntry_X.MoreDetails, logEntry_Y.MoreDetails);
						break;
					case 10:
						compareResult = ObjectCompare.Compare(logEntry_X.User, logEntry_Y.User);
						break;
					// Unreachable with the eleven columns defined in InitializeComponent unless
					// columns are added.
					default:
						// Columns beyond the eleven known ones fall back to comparing the
						// displayed sub-item text.
						compareResult = ObjectCompare.Compare(listViewX.SubItems[ColumnToSort].Text,
						                                      listViewY.SubItems[ColumnToSort].Text);
						break;
				}

				// Calculate correct return value based on object comparison
				if (OrderOfSort == SortOrder.Descending)
				{
					// Descending sort is selected, invert the result of the compare operation
					compareResult *= -1;
				}
				else if (OrderOfSort == SortOrder.None)
				{
					// With no sort order every pair compares equal, so the list keeps whatever
					// order the sort leaves it in.
					compareResult = 0;
				}

				// The sign alone matters to the list view; the size of the value is not used.
				return compareResult;
			}

			/// <summary>
			/// Called by the header click handler when the same column is clicked again; it flips
			/// between ascending and descending.
			/// </summary>
			internal void ToggleSortDirection()
			{
				if (this.OrderOfSort == SortOrder.Ascending)
				{
					this.OrderOfSort = SortOrder.Descending;
				}
				else if (this.OrderOfSort == SortOrder.Descending)
				{
					this.OrderOfSort = SortOrder.Ascending;
				}
				else if (this.OrderOfSort == SortOrder.None)
				{
					// From the unsorted state, a toggle goes to ascending.
					this.OrderOfSort = SortOrder.Ascending;
				}
			}
			#endregion
		}
		#endregion

		#endregion
	}
}
