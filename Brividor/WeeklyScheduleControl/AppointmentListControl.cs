/*
 * Shows a list of appointments in a details-view ListView, one row per appointment, and keeps
 * running totals of booked minutes and prestation value for a summary string. Initialize must run
 * first: it stores the ScheduleControl, tags each column with its AppointmentField, installs the
 * sorter and then calls SetAppointmentList. SetAppointmentList rebuilds the icon list and the
 * optional doctor column, then builds every row through the static CreateAppointmentListViewItem,
 * which also adds to the two static totals. Row Tags hold the Appointment objects that
 * SelectedAppointment returns, and a double-click on a selected row raises SelectionOK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Brividor.AppointmentClassLibrary;
using Brividor.GenericDatabaseLibrary;
using Brividor.Prestations;
using Brividor.ClientClassLibrary;
using Brividor.IconsProvider;
using Scheduling;

namespace Brividor.WeeklyScheduleControl
{
	public class AppointmentListControl : UserControl
	{
		/// <summary>
		/// Compares rows by the AppointmentField stored in the Tag of the clicked column header.
		/// </summary>
		private AppointmentListSorter lvwColumnSorter;
		private ScheduleControl scheduleControl;
		private List<Appointment> appointmentList;
		private List<Prestation> prestationList;
		private System.Windows.Forms.ColumnHeader doctorColumn;
		private System.ComponentModel.IContainer components = null;
		private ListView listAppointments;
		private ColumnHeader columnDate;
		private ColumnHeader columnTime;
		private ColumnHeader columnSurname;
		private ColumnHeader columnName;
		private ColumnHeader columnDesc;
		private ColumnHeader columnPrestations;
		private ColumnHeader columnPrice;
		private ColumnHeader columnLength;
		private ColumnHeader columnLocation;
		public event EventHandler SelectionOK;
		public event EventHandler SelectionCancelled;

		public AppointmentListControl()
		{
			InitializeComponent();

			// Arms the one-time delayed redraw done by HandleForInvalidateListViewOnce.
			this.InvalidateListViewOnce = true;
		}

		/// <summary>
		/// Cleared by the first qualifying VisibleChanged, so the delayed invalidate runs once per
		/// control unless a caller sets it again.
		/// </summary>
		bool invalidateListViewOnce;
		public bool InvalidateListViewOnce
		{
			get { return invalidateListViewOnce; }
			set { invalidateListViewOnce = value; }
		}

		/// <summary>
		/// Set by SetAppointmentList to the localized summary built from the row count, total
		/// minutes and total prestation value.
		/// </summary>
		string info;
		public string Info
		{
			get { return info; }
			private set { info = value; }
		}

		/// <summary>
		/// The scheduleControl must not be null, since it is dereferenced right away and again by
		/// every later SetAppointmentList call.
		/// </summary>
		public void Initialize (List<Appointment> appointmentList, ScheduleControl scheduleControl)
		{
			this.scheduleControl = scheduleControl;

			if (scheduleControl.PrestationsSupplier != null)
			{
				prestationList = scheduleControl.PrestationsSupplier.GetPrestationList(false);
			}

			listAppointments.HideSelection = false;

			// Created here but only inserted into the ListView by SetAppointmentList when the
			// schedule is in overview mode.
			this.doctorColumn = new ColumnHeader();
			this.doctorColumn.Text = SchedulerResources.DoctorString;
			this.doctorColumn.Width = 100;
			this.doctorColumn.TextAlign = HorizontalAlignment.Left;
			this.doctorColumn.Tag = AppointmentField.Doctor;

			this.lvwColumnSorter = new AppointmentListSorter();
			this.listAppointments.ListViewItemSorter = this.lvwColumnSorter;

			// The tags follow the order in which InitializeComponent adds the columns, where
			// Length comes fifth, before Description; reordering either list makes the sorter
			// compare the wrong field.
			var i = 0;
			this.listAppointments.Columns[i++].Tag =  AppointmentField.Date;
			this.listAppointments.Columns[i++].Tag =  AppointmentField.Time;
			this.listAppointments.Columns[i++].Tag =  AppointmentField.PatientSurname;
			this.listAppointments.Columns[i++].Tag =  AppointmentField.PatientName;
			this.listAppointments.Columns[i++].Tag =  AppointmentField.Duration;
			this.listAppointments.Columns[i++].Tag =  AppointmentField.Description;
			this.listAppointments.Columns[i++].Tag =  AppointmentField.Tasks;
			this.listAppointments.Columns[i++].Tag =  AppointmentField.TasksPrice;
			this.listAppointments.Columns[i++].Tag =  AppointmentField.Location;

			this.listAppointments.VisibleChanged += new System.EventHandler(HandleForInvalidateListViewOnce);

			this.SetAppointmentList(appointmentList);
		}


		public Appointment SelectedAppointment
		{
			get
			{
				if (listAppointments.SelectedItems.Count > 0)
				{
					return (Appointment)listAppointments.SelectedItems[0].Tag;
				}
				return null;
			}
		}

		/// <summary>
		/// Static, so the totals are shared by every instance, and any outside call to
		/// CreateAppointmentListViewItem also adds to them.
		/// </summary>
		static  private  int  monthMinutesPrestations=0;
		static  private  double  monthValuePrestations=0.0;

		public void SetAppointmentList (List<Appointment> appointmentList)
		{
			// Reset first, because building the rows below adds each appointment's minutes and
			// price to these totals.
			monthMinutesPrestations = 0;
			monthValuePrestations = 0.0;
			 this.appointmentList = appointmentList;

			// Icon indexes: 0 is the date/time icon, 1 the forbidden icon for unavailable times,
			// and 2 onward one icon per configured location; CreateAppointmentListViewItem relies
			// on this layout.
			ImageList imageList = new ImageList();
			imageList.ColorDepth = ColorDepth.Depth32Bit;
			imageList.ImageSize = new Size(16, 16);
			imageList.Images.Add(SchedulerResources.datetime);
			imageList.Images.Add(ScheduleIconsProvider.GetStandardIcon(StandardIcon.Forbidden, IconSize.Size16));

			for (int i = 0; i < scheduleControl.Options.Locations.Count; i++)
			{
				imageList.Images.Add(scheduleControl.Options.GetLocationIcon((byte)i, IconSize.Size16));
			}
			listAppointments.SmallImageList = imageList;

			// A null list returns after the icons are replaced, but the existing rows and Info are
			// left unchanged.
			if (appointmentList == null)
				return;

			if (scheduleControl.OverviewMode)
			{
				if (!listAppointments.Columns.Contains(doctorColumn))
				{
					// Taking 50 pixels from the last column when adding the doctor column, and
					// giving them back when removing it, keeps the total width stable; the
					// Contains checks stop repeated calls from resizing again.
					listAppointments.Columns[listAppointments.Columns.Count - 1].Width -= 50;
					int doctorIndex = listAppointments.Columns.Add(doctorColumn);
				}
			}
			else
			{
				if (listAppointments.Columns.Contains(doctorColumn))
				{
					listAppointments.Columns.Remove(doctorColumn);
					listAppointments.Columns[listAppointments.Columns.Count - 1].Width += 50;
				}
			}

			List<ListViewItem> items = new List<ListViewItem>();

			foreach (Appointment appointment in appointmentList)
			{
				ListViewItem item = CreateAppointmentListViewItem(scheduleControl, appointment, listAppointments.Font);
				items.Add(item);
			}
			// Rows are built first and then swapped in with one AddRange, so the list is never
			// left half-filled if building a row throws.
			listAppointments.Items.Clear();
			listAppointments.Items.AddRange(items.ToArray());

			Info = string.Format(Resource.LocRm.GetString("DisplayedAppointments"), appointmentList.Count, monthMinutesPrestations, monthValuePrestations);
		}

		/// <summary>
		/// Sub-items are added in column order: Date, Time, Surname, Name, Duration, Description,
		/// Prestations, Price, Location and, in overview mode only, Doctor. Unavailable times stop
		/// after Description.
		/// </summary>
		public static  ListViewItem  CreateAppointmentListViewItem(ScheduleControl scheduleControl, Appointment appointment, Font font)
		{
			ListViewItem  item;

			var datetime =  appointment.DateTime;
			item = new ListViewItem(datetime.ToString ("ddd dd.MM.yyyy"));
			// set it to false to set individual colours
			item.UseItemStyleForSubItems = false;

			item.SubItems.Add(string.Format("{0:t}", appointment.DateTime));

			// prepare for unavailable times
			if (appointment is UnavailableTime)
			{
				// These two red-on-grey blank cells fill the surname and name columns, so the
				// duration and description that follow stay under their own headers.
				item.SubItems.Add ("", Color.Red, Color.Gainsboro, font);
				item.SubItems.Add ("", Color.Red, Color.Gainsboro, font);
				// For unavailable times the Time column is followed by two blank cells in place of
				// the patient's surname and name, then the duration and the description.
				item.SubItems.Add (appointment.Duration.TotalMinutes.ToString());
				if (appointment.Description!="")
				{item.SubItems.Add (appointment.Description.Replace ("\n\r","   • "), Color.Red, Color.Gainsboro, font);}
				else 
				{item.SubItems.Add ("-" + SchedulerResources.UnavailableTimeString + "-", Color.Red, Color.Gainsboro, font);}

				// Uses the forbidden icon at index 1.
				item.ImageIndex = 1;
			}
			else
			{
				Color backFillColour;
				Color borderColour;
				// Appointments that start before now are drawn in cyan with blue text.
				if (appointment.DateTime < DateTime.Now)
				{
					backFillColour = Color.LightCyan;
					borderColour = Color.Blue;
				}
				else
				{
					backFillColour = Color.White;
					borderColour = Color.Black;
				}

				item.SubItems.Add(appointment.ClientSurname, borderColour, backFillColour, font);
				item.SubItems.Add(appointment.ClientFirstName, borderColour, backFillColour, font);
				item.SubItems.Add(appointment.Duration.TotalMinutes.ToString());
				// Adds to the static minute total read by SetAppointmentList for Info.
				AppointmentListControl.monthMinutesPrestations+=appointment.DurationMinutes;

				if (appointment.CustomColourID != 0)
				{
					// The surname and name cells already have their colours, so a custom colour
					// only affects the description cell. If the lookup or its settings access
					// throws, the empty catch keeps the past/future colours.
					AppointmentColour customColour = AppointmentColour.FindInList (scheduleControl.ScheduleDB.GetAppointmentColours (false), appointment.CustomColourID);
					try
					{
						backFillColour = customColour.BoxColourSetting.backFillColour;
						borderColour = customColour.BoxColourSetting.borderColour;
					}
					catch (Exception)
					{			
					}

				}

				string desc;
				desc = appointment.Description;
				if (!string.IsNullOrEmpty(desc))
				{
					desc = desc.Replace ("\n\r","   • ");
				}
				item.SubItems.Add(desc, borderColour, backFillColour, font);

				if (scheduleControl.PrestationsSupplier!=null)
				{
					double priceFloat = 0;
					string priceString = scheduleControl.PrestationsSupplier.GetPrestationsString(appointment.Prestations, out priceFloat, false);
					item.SubItems.Add(priceString);
					// The price is added to the static value total; without a supplier both cells
					// stay empty and nothing is added.
					item.SubItems.Add(priceFloat.ToString(", 0.00"));
					AppointmentListControl.monthValuePrestations+=priceFloat;
				}
				else
				{
					item.SubItems.Add ("");
					item.SubItems.Add ("");
				}

				string locationName = "";
				if (scheduleControl.Options.Locations.Count > 0)
				{
					// Location IDs 0 to 8 map to icons 2 to 10; any higher ID uses index 11.
					if (appointment.LocationID	< 9)
					{item.ImageIndex = 2 + (int)appointment.LocationID;}
					else{item.ImageIndex = 11;}
					// If the ID has no matching entry in Locations, the cell shows "ERROR" rather
					// than throwing.
					try
					{						
						locationName = scheduleControl.Options.Locations[(int)appointment.LocationID].Name;
					}
					catch
					{
						locationName = "ERROR";
					}
				}
				else
				{
					// With no locations configured, the row falls back to the date/time icon.
					item.ImageIndex = 0;
				}
				item.SubItems.Add(locationName);

				// Fills the doctor column, which SetAppointmentList adds only in overview mode.
				if (scheduleControl.OverviewMode)
				{
					item.SubItems.Add(Doctor.GetByDoctorIndex(appointment.DoctorIndex).Surname);
				}
			}
			// Every row, unavailable time or not, carries its Appointment for SelectedAppointment.
			item.Tag = appointment;

			return  item;
		}

		private void HandleForInvalidateListViewOnce(object sender, System.EventArgs e)
		{
			//  There is a bug in the listview that prevents correct redraw of the columns, which leads to garbled display when scrolling the listviewcolumns.
			//  We cannot fix that, but we can work around it, as it only occurs when the window is shown and there seems to be a race condition.
			//  Workaround: invalidate when first shown only, once, with a 100ms delay
			if (InvalidateListViewOnce)
			{
				// The delayed redraw is only queued while the control sits directly on a Form, and
				// the flag is cleared so it is queued just once.
				if (this.Parent is Form)
				{
					InvalidateListViewOnce = false;

					// BeginInvoke on the delegate runs the wait off the UI thread, so the 100 ms
					// delay does not block the form while it is shown.
					ThreadStart threadStart = new ThreadStart (HandleForInvalidateListViewOnceThreaded);
					IAsyncResult asyncResult = threadStart.BeginInvoke(null, null);
				}
			}
		}

		private void  HandleForInvalidateListViewOnceThreaded ()
		{
			Thread.Sleep (100);
			// Control.Invoke marshals the redraw back onto the UI thread, since the ListView must
			// only be touched from the thread that created it.
			object o = listAppointments.Invoke (new ThreadStart (HandleForInvalidateListViewOnceThreadedInvoked));
		}

		private void  HandleForInvalidateListViewOnceThreadedInvoked ()
		{
			listAppointments.Invalidate();
		}

		/// <summary>
		/// A double-click with no selected row is ignored; subscribers get null event args.
		/// </summary>
		private void HandleListAppointmentsMouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (listAppointments.SelectedItems.Count > 0)
			{
				if (SelectionOK != null)
					SelectionOK.Invoke(this, null);
			}
		}

		/// <summary>
		/// The clicked header itself is passed, so the sorter can read the AppointmentField from
		/// its Tag.
		/// </summary>
		private void HandleListAppointmentsColumnClick(object sender, ColumnClickEventArgs e)
		{
			// Set the click column
			this.lvwColumnSorter.HandleColumnClick(listAppointments.Columns[e.Column]);

			// Perform the sort with these new sort options.
			listAppointments.Sort();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The order in which columns are added here fixes the column indexes that Initialize tags
		/// and that the sub-item order in CreateAppointmentListViewItem must match.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppointmentListControl));
			this.listAppointments = new System.Windows.Forms.ListView();
			this.columnDate = new System.Windows.Forms.ColumnHeader();
			this.columnTime = new System.Windows.Forms.ColumnHeader();
			this.columnSurname = new System.Windows.Forms.ColumnHeader();
			this.columnName = new System.Windows.Forms.ColumnHeader();
			this.columnDesc = new System.Windows.Forms.ColumnHeader();
			this.columnPrestations = new System.Windows.Forms.ColumnHeader();
			this.columnPrice = new System.Windows.Forms.ColumnHeader();
			this.columnLength = new System.Windows.Forms.ColumnHeader();
			this.columnLocation = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// listAppointments
			// 
			resources.ApplyResources(this.listAppointments, "listAppointments");
			this.listAppointments.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnDate,
				this.columnTime,
				this.columnSurname,
				this.columnName,
				this.columnLength,
				this.columnDesc,
				this.columnPrestations,
				this.columnPrice,
				this.columnLocation});
			this.listAppointments.FullRowSelect = true;
			this.listAppointments.GridLines = true;
			this.listAppointments.HideSelection = false;
			this.listAppointments.MultiSelect = false;
			this.listAppointments.Name = "listAppointments";
			this.listAppointments.UseCompatibleStateImageBehavior = false;
			this.listAppointments.View = System.Windows.Forms.View.Details;
			this.listAppointments.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.HandleListAppointmentsColumnClick);
			this.listAppointments.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.HandleListAppointmentsMouseDoubleClick);
			// 
			// columnDate
			// 
			resources.ApplyResources(this.columnDate, "columnDate");
			// 
			// columnTime
			// 
			resources.ApplyResources(this.columnTime, "columnTime");
			// 
			// columnSurname
			// 
			resources.ApplyResources(this.columnSurname, "columnSurname");
			// 
			// columnName
			// 
			resources.ApplyResources(this.columnName, "columnName");
			// 
			// columnDesc
			// 
			resources.ApplyResources(this.columnDesc, "columnDesc");
			// 
			// columnPrestations
			// 
			resources.ApplyResources(this.columnPrestations, "columnPrestations");
			// 
			// columnPrice
			// 
			resources.ApplyResources(this.columnPrice, "columnPrice");
			// 
			// columnLength
			// 
			resources.ApplyResources(this.columnLength, "columnLength");
			// 
			// columnLocation
			// 
			resources.ApplyResources(this.columnLocation, "columnLocation");
			// 
			// AppointmentListControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.listAppointments);
			this.Name = "AppointmentListControl";
			this.ResumeLayout(false);
		}
	}
}
