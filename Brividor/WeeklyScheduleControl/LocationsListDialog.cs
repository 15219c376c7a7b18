/*
 * Shows a dialog in which the user picks one location or, when a schedule control is supplied,
 * ticks several locations for a multi-location view. Each constructor runs the parameterless one
 * first, so the shared icon list is in place before rows are added. The schedule-control
 * constructor pre-selects the control's current location, or pre-checks its stored multi-location
 * set. The list constructor pre-selects a given index and hides the multi-view controls. The OK
 * button or a double click calls apply, which writes the choice back to the schedule control or,
 * without one, into SelectedLocation.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brividor.AppointmentClassLibrary;
using Brividor.IconsProvider;
using Scheduling;

namespace Brividor.WeeklyScheduleControl
{
  public class LocationsListDialog : Form
  {
		/// <summary>
		/// Null when built from a plain list; apply branches on this to decide where the result
		/// goes.
		/// </summary>
		ScheduleControl _scheduleControl;
    byte _selectedLocation;
    public byte SelectedLocation
    {
      get { return _selectedLocation; }
      private set { _selectedLocation = value; }
    }

    #region Constructor

    public LocationsListDialog()
    {
      InitializeComponent();

      // Slots 0–9 hold standard icons 1–10 and slot 10 holds the All icon; a location's IconIndex
      // and the ImageIndex 10 used in AddAllLocationsItem point into this list.
      ImageList imageList = new ImageList();
      imageList.ColorDepth = ColorDepth.Depth32Bit;
      imageList.ImageSize = new System.Drawing.Size(32, 32);
      for (int i = 0; i < 10; i++)
        imageList.Images.Add(ScheduleIconsProvider.GetStandardIcon((StandardIcon)(i + 1), IconSize.Size32));
      imageList.Images.Add(ScheduleIconsProvider.GetStandardIcon(StandardIcon.All, IconSize.Size32));
      locationsListView.SmallImageList = imageList;
    }

    public LocationsListDialog(ScheduleControl scheduleControl)
      : this()
    {
      _scheduleControl = scheduleControl;

			foreach (AppointmentLocation l in scheduleControl.Options.Locations)
			{
				ListViewItem lvi = new ListViewItem(l.Name);
				lvi.ImageIndex = l.IconIndex;
				ListViewItem.ListViewSubItem subItem = lvi.SubItems.Add(l.IndexBaseOne.ToString());
          ListViewItem item=locationsListView.Items.Add(lvi);
          // The Tag carries the zero-based index, which the check-box handler and apply read back.
          lvi.Tag = l.IndexBaseZero;

        // In multi-location mode rows are checked from the stored set instead of selected.
        if (scheduleControl.CurrentLocation != AppointmentLocation.MultiLocationValue)
        {
          lvi.Selected = scheduleControl.CurrentLocation == lvi.Index ;
        }
        else
          lvi.Checked = scheduleControl.Options.multiLocations.Contains(lvi.Index);
      }

      // Changing Checked from false raises CheckedChanged, which shows the group box, turns on
      // checkboxes and re-checks rows from the stored set.
      if (scheduleControl.CurrentLocation == AppointmentLocation.MultiLocationValue)
        showMultiView.Checked = true;
		}

    public LocationsListDialog(List<AppointmentLocation> locations, byte selectedLocation)
      : this()
    {
      foreach (AppointmentLocation loc in locations)
      {
        ListViewItem lvi = new ListViewItem(loc.Name);
        lvi.ImageIndex = loc.IconIndex;
        ListViewItem.ListViewSubItem subItem = lvi.SubItems.Add(loc.IndexBaseOne.ToString());
        ListViewItem item = locationsListView.Items.Add(lvi);
        lvi.Tag = loc.IndexBaseZero;
        lvi.Selected = selectedLocation == loc.IndexBaseZero;
      }

      // With no schedule control the check box is hidden, so the user cannot switch to checkbox
      // mode.
      showMultiView.Checked = false;
      showMultiView.Visible = multiLocationsGroupBox.Visible = false;
    }

    /// <summary>
    /// Appends a row with the All icon and MultiLocationValue as its Tag; it only takes effect when
    /// called after construction.
    /// </summary>
    internal void AddAllLocationsItem()
    {
      ListViewItem lvi = new ListViewItem(SchedulerResources.AllLocationsString);
      lvi.ImageIndex = 10;
      ListViewItem.ListViewSubItem subItem = lvi.SubItems.Add("($)");
			ListViewItem item = this.locationsListView.Items.Add(lvi);
			lvi.Tag = AppointmentLocation.MultiLocationValue;
		}

    #endregion

    #region Event Handling

    /// <summary>
    /// Entering checkbox mode refreshes every row's check state from the stored set.
    /// </summary>
    void showMultiView_CheckedChanged(object sender, EventArgs e)
    {
      if (showMultiView.Checked)
      {
        multiLocationsGroupBox.Visible = true;
        locationsListView.CheckBoxes = true;

        foreach (ListViewItem cc in locationsListView.Items)
        {
          byte tmp =(byte)cc.Tag;
          cc.Checked = _scheduleControl.Options.multiLocations.Contains (tmp);
        }
      }
      else
      {
        multiLocationsGroupBox.Visible = false;
        locationsListView.CheckBoxes = false;
      }
    }

    void btSelectAll_Click(object sender, EventArgs e)
    {
      foreach (ListViewItem cc in locationsListView.Items)
        cc.Checked = true;
    }

    void btUnSelectAll_Click(object sender, EventArgs e)
    {
      foreach (ListViewItem cc in locationsListView.Items)
        cc.Checked = false;
    }

    /// <summary>
    /// Multi mode rebuilds the stored set from the checked row positions, then sets
    /// MultiLocationValue. Single mode passes the selected row's position. Without a control, the
    /// selected row's Tag goes into SelectedLocation. Single mode needs a selected row.
    /// </summary>
    void apply()
    {
      if (_scheduleControl != null)
      {
        if (showMultiView.Checked)
        {
          _scheduleControl.Options.multiLocations.Clear();
          foreach (int index in locationsListView.CheckedIndices)
            _scheduleControl.Options.multiLocations.Add(index);

          _scheduleControl.SetSelectedLocation(AppointmentLocation.MultiLocationValue);
        }
        else
        {
          _scheduleControl.SetSelectedLocation((byte)(locationsListView.SelectedItems[0].Index));
        }
      }
      else
      {
        SelectedLocation = (byte)(locationsListView.SelectedItems[0].Tag);
      }
    }

    /// <summary>
    /// In checkbox mode a double click does not commit.
    /// </summary>
    void locationsListView_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      if (showMultiView.Checked)
        return;

      apply();
      DialogResult = DialogResult.OK;
    }

    private void okButton_Click(object sender, EventArgs e)
    {
      // If nothing is checked or selected, DialogResult None keeps the dialog open; Enter also
      // reaches here because this is the AcceptButton.
      if ((showMultiView.Checked && (locationsListView.CheckedItems.Count == 0))
        || (!showMultiView.Checked && (locationsListView.SelectedItems.Count == 0)))
      {
        MessageBox.Show(SchedulerResources.NoLocationSelectedString);
        DialogResult = DialogResult.None;
        return;
      }

      apply();
      DialogResult = DialogResult.OK;
    }
    #endregion

    #region Clean-up
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion

    #region Windows Form Designer generated code

    System.ComponentModel.IContainer components = null;
    ListView locationsListView;
    ColumnHeader nameColumnHeader;
    ColumnHeader numberColumnHeader;
    Button btSelectAll;
    GroupBox multiLocationsGroupBox;
    Button btUnSelectAll;
    CheckBox showMultiView;
    Button okButton;

    /// <summary>
    /// MultiSelect is false, so SelectedItems holds at most one row and apply reads index 0.
    /// </summary>
    void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocationsListDialog));
      this.locationsListView = new ListView();
      this.nameColumnHeader = new ColumnHeader();
      this.numberColumnHeader = new ColumnHeader();
      this.btSelectAll = new Button();
      this.multiLocationsGroupBox = new GroupBox();
      this.btUnSelectAll = new Button();
      this.showMultiView = new CheckBox();
      this.okButton = new Button();
      this.multiLocationsGroupBox.SuspendLayout();
      this.SuspendLayout();
      // 
      // locationsListView
      // 
      resources.ApplyResources(this.locationsListView, ResourceStrings.GetString(1148));
      this.locationsListView.Columns.AddRange(new ColumnHeader[] {
        this.nameColumnHeader,
        this.numberColumnHeader});
      this.locationsListView.FullRowSelect = true;
      this.locationsListView.GridLines = true;
      this.locationsListView.HideSelection = false;
      this.locationsListView.MultiSelect = false;
      this.locationsListView.Name = ResourceStrings.GetString(1148);
      this.locationsListView.UseCompatibleStateImageBehavior = false;
      this.locationsListView.View = View.Details;
      this.locationsListView.MouseDoubleClick += new MouseEventHandler(this.locationsListView_MouseDoubleClick);
      // 
      // nameColumnHeader
      // 
      resources.ApplyResources(this.nameColumnHeader, ResourceStrings.GetString(5278));
      // 
      // numberColumnHeader
      // 
      resources.ApplyResources(this.numberColumnHeader, ResourceStrings.GetString(5305));
      // 
      // btSelectAll
      // 
      resources.ApplyResources(this.btSelectAll, ResourceStrings.GetString(326));
      this.btSelectAll.Name = ResourceStrings.GetString(326);
      this.btSelectAll.UseVisualStyleBackColor = true;
      this.btSelectAll.Click += new EventHandler(this.btSelectAll_Click);
      // 
      // multiLocationsGroupBox
      // 
      resources.ApplyResources(this.multiLocationsGroupBox, ResourceStrings.GetString(1506));
      this.multiLocationsGroupBox.Controls.Add(this.btUnSelectAll);
      this.multiLocationsGroupBox.Controls.Add(this.btSelectAll);
      this.multiLocationsGroupBox.Name = ResourceStrings.GetString(1506);
      this.multiLocationsGroupBox.TabStop = false;
      // 
      // btUnSelectAll
      // 
      resources.ApplyResources(this.btUnSelectAll, ResourceStrings.GetString(341));
      this.btUnSelectAll.Name = ResourceStrings.GetString(341);
      this.btUnSelectAll.UseVisualStyleBackColor = true;
      this.btUnSelectAll.Click += new EventHandler(this.btUnSelectAll_Click);
      // 
      // showMultiView
      // 
      resources.ApplyResources(this.showMultiView, ResourceStrings.GetString(9212));
      this.showMultiView.Image = SchedulerResources.cabinet_all_2;
      this.showMultiView.Name = ResourceStrings.GetString(9212);
      this.showMultiView.UseVisualStyleBackColor = true;
      this.showMultiView.CheckedChanged += new EventHandler(this.showMultiView_CheckedChanged);
      // 
      // okButton
      // 
      resources.ApplyResources(this.okButton, ResourceStrings.GetString(5586));
      this.okButton.Name = ResourceStrings.GetString(5586);
      this.okButton.UseVisualStyleBackColor = true;
      this.okButton.Click += new EventHandler(this.okButton_Click);
      // 
      // LocationsListDialog
      // 
      this.AcceptButton = this.okButton;
      resources.ApplyResources(this, ResourceStrings.GetString(662));
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.okButton);
      this.Controls.Add(this.showMultiView);
      this.Controls.Add(this.multiLocationsGroupBox);
      this.Controls.Add(this.locationsListView);
      this.Name = ResourceStrings.GetString(9251);
      this.multiLocationsGroupBox.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion
  }
}
