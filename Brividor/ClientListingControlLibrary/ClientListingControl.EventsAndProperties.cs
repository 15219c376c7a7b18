/*
 * Forwards the control's public events to private delegate fields, wraps client-database calls in
 * small provider methods, and exposes properties that configure child controls. Setting Options
 * pushes stored layout and behaviour (page settings, splitter distances, column widths, card
 * reader, background) onto the UI. StoreOptions copies the same layout values back into that
 * options object, so the two round-trip. The provider methods all go through ClientDB, and setting
 * ClientDB immediately reloads the text presets.
 */
#region Using Directives
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Collections.Generic;

using System.Web;

using Brividor.ClientClassLibrary;
using Brividor.Prestations;
using Brividor.Prestations.PanelLibrary;
using Brividor.WeeklyScheduleControl;
using Brividor.Billing.BillingControlLibrary;
using SabRtfEditor=Brividor.RichEditorControls;

using Brividor.CommonElleliaHelpers;

using System.Windows.Forms.VisualStyles;


#endregion

namespace Brividor.ClientListingControlLibrary
{
	public partial class ClientListingControl : System.Windows.Forms.UserControl 
	{
		#region Events

		/// <summary>
		/// Each event here uses explicit accessors that attach handlers to a private delegate field
		/// whose name differs from the event's. Subscribers to CustomAction5 land in clientChanged,
		/// so whatever raises clientChanged reaches them.
		/// </summary>
		public event ClientInfoHandler CustomAction5
		{
			add { this.clientChanged += value; }
			remove { this.clientChanged -= value; }
		}

		public event ClientInfoHandler CustomAction6
		{
			add { this.clientExported += value; }
			remove { this.clientExported -= value; }
		}

		public event Brividor.Billing.BillingReportHandler QuickBillingReport
		{
			add { this.billingReportHandler += value; }
			remove { this.billingReportHandler -= value; }
		}


		public event MultiPatientHandler OnPrintMultiLetter
		{
			add { this.multiPatientHandler += value; }
			remove { this.multiPatientHandler -= value; }
		}

		/// <summary>
		/// ExportBilledPatients subscribers are stored in clientChanged2, and
		/// ExportNonBilledPatients subscribers in closeRequestedHandler.
		/// </summary>
		public event EventHandler ExportBilledPatients
		{
			add { this.clientChanged2 += value; }
			remove { this.clientChanged2 -= value; }
		}

		public event EventHandler ExportNonBilledPatients
		{
			add { this.closeRequestedHandler += value; }
			remove { this.closeRequestedHandler -= value; }
		}


		public event ClientIDListHandler FindPatientsWithUnpaidBills
		{
			add { this.clientIdListHandler += value; }
			remove { this.clientIdListHandler -= value; }
		}


		public event ClientListHandler FindClientsWithoutAppointmentsSince
		{
			add { this.clientListHandler += value; }
			remove { this.clientListHandler -= value; }
		}


		public event SaveMediaHandler SaveMediaToDatabase
		{
			add { this.saveMediaHandler += value; }
			remove { this.saveMediaHandler -= value; }
		}


		public event LoadMediaHandler LoadMediaFromDatabase
		{
			add { this.loadMediaHandler += value; }
			remove { this.loadMediaHandler -= value; }
		}

		public event ClientCopyHandler CopyClientToDoctor
		{
			add { this.clientCopyHandler += value; }
			remove { this.clientCopyHandler -= value; }
		}

		public event MultiPatientHandler ExportToSaveFile
		{
			add { this.exportPatientsHandler += value; }
			remove { this.exportPatientsHandler -= value; }
		}

		public event MultiPatientHandler ExportCompleteData
		{
			add { this.exportCompleteDataHandler += value; }
			remove { this.exportCompleteDataHandler -= value; }
		}

		/// <summary>
		/// ShowMe subscribers are stored in hideRequestHandler.
		/// </summary>
		public event EventHandler ShowMe
		{
			add { this.hideRequestHandler += value; }
			remove { this.hideRequestHandler -= value; }
		}

		public event EventHandler TextTemplatesChanged
		{
			add { this.templatesChanged += value; }
			remove { this.templatesChanged -= value; }
		}
		#endregion

		#region Provider Methods

		/// <summary>
		/// These provider methods pass straight through to ClientDB or its
		/// MainDB.PrestationsSupplier. If ClientDB is null when one is called, it throws a
		/// NullReferenceException.
		/// </summary>
		void SavePatientCategoryLinks( List<PatientCategoryLink> addList, List<PatientCategoryLink> removeList )
		{
			this.ClientDB.SavePatientCategoriesLinks( addList, removeList );
		}

		List<PatientCategoryLink> GetPatientCategoryLinks( int clientID )
		{
			return this.ClientDB.GetPatientCategoriesLinks( clientID );
		}
		
		List<PatientCategory> GetPatientCategories()
		{
			return this.ClientDB.PatientCategories;
		}

		void SaveReferralLevel( ReferralLevel referralSource )
		{
			bool saved = this.ClientDB.SaveNewReferral( referralSource );
		}
				

		/// <summary>
		/// Adds an entry with text s to the sort context submenu, drawn in colour c on white. The
		/// Tag keeps c as an ARGB int so the click handler can persist it directly.
		/// </summary>
		void AddColourMenuItem( Color c, string s )
		{
			ToolStripItem item = this.contextSortMenuItem.DropDownItems.Add( s );
			item.BackColor = Color.White;
			item.ForeColor = c;
			item.Tag = c.ToArgb();
			item.Click += new EventHandler( OnColourMenuItemClick );
		}

		/// <summary>
		/// Does nothing without a selection. Otherwise it recolours only the first selected row and
		/// saves the clicked item's Tag value for that row's client. It assumes sender is a
		/// ToolStripItem whose Tag is an int, as AddColourMenuItem sets up.
		/// </summary>
		void OnColourMenuItemClick( object sender, EventArgs e )
		{
			if ( clientListView.SelectedItems.Count == 0 )
				return;

			ToolStripItem item = sender as ToolStripItem;
			
			clientListView.SelectedItems[0].ForeColor = item.ForeColor;

			// The row's Tag must be a Client, or this cast throws InvalidCastException.
			Client client = (Client)clientListView.SelectedItems[0].Tag;
			this.ClientDB.ChangeColour( client.ID, (int)item.Tag );
		}

		private List<Schedule> GetSchedules()
		{
			return this.ClientDB.MainDB.PrestationsSupplier.LoadSchedules( false );
		}

		private List<DiscountedPriceList> GetDiscountedPriceLists()
		{
			return this.ClientDB.MainDB.PrestationsSupplier.LoadDiscountedPriceListsOnly();
		}

		void SavePatientDiscountPriceList(Patient patient)
		{
			this.ClientDB.SavePatientDiscountedPriceList( patient );
		}

		#endregion

		#region Control Properties

		/// <summary>
		/// Getter and setter both use isDoctorMenuLocked. True adds the doctor column and false
		/// removes it; the Contains checks keep repeated sets from adding the column twice or
		/// removing a missing one.
		/// </summary>
		public bool OverviewMode
		{
			get
			{
				return this.isDoctorMenuLocked;
			}
			set
			{
				isDoctorMenuLocked = value;

				if ( this.isDoctorMenuLocked )
				{
					if ( !clientListView.Columns.Contains( doctorColumnHeader ) )
					{
						clientListView.Columns.Add( doctorColumnHeader );
					}
				}
				else if ( !this.isDoctorMenuLocked )
				{
					if ( clientListView.Columns.Contains( doctorColumnHeader ) )
					{
						clientListView.Columns.Remove( doctorColumnHeader );
					}

					
				}
			}
		}

		public WeeklyScheduleControl.ScheduleControl ScheduleControl
		{
			get
			{
				return scheduleControl;
			}
			set
			{
				this.scheduleControl = value;
			}
		}

		public Brividor.Billing.BillingControlLibrary.BillingControl BillingControl
		{
			get
			{
				return billingControl;
			}
			set
			{
				this.billingControl = value;
			}
		}

		public PrestationsPanelControl PrestationsControl
		{
			get
			{
				return prestationsPanel;
			}
			set
			{
				this.prestationsPanel = value;
			}
		}

		/// <summary>
		/// Permits the plain export of client data. The default is false.
		/// </summary>
		public bool GenericExportPermission
		{
			get
			{
				return this.genericExportAllowed;
			}
			set
			{
				this.genericExportAllowed = value;
			}
		}
		#endregion

		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		public IClientDatabase ClientDB
		{
			get
			{
				return this.clientDatabase;
			}
			set
			{
				// The presets are reloaded right after assignment, so they come from the newly set
				// database.
				this.clientDatabase = value;
				this.ReloadTextPresets();
			}
		}

		/// <summary>
		/// Saves current window layout and Control options. Call before closing application.
		/// </summary>
		public void StoreOptions()
		{
			// Copies page settings, both splitter distances and the widths of the first three list
			// columns into clientOptions. The Options setter reads these same fields back. At
			// least three columns and three width slots must exist.
			this.clientOptions.ProfilePageSettings = richEditor.PageSettings;

			clientOptions.clientInfoSplitterDistance = clientInfoSplitter.SplitterDistance;
			clientOptions.clientListSplitterDistance = clientListSplitter.SplitterDistance;

			for ( int i = 0; i < 3; i++ )
			{
				clientOptions.ClientListColumnWidth[ i ] = clientListView.Columns[ i ].Width;
			}
		}

		[Browsable( false )]
		[DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		public ClientControlOptions Options
		{
			get
			{
				return this.clientOptions;
			}
			set
			{
				this.clientOptions = value;
				
				// The info panel receives the same options object, not a copy made here.
				clientInfoPanel.Options = clientOptions;

				richEditor.DefaultRTFFont = clientOptions.ProfileDefaultFont;

				// SelectDefaultFont is called only when the editor holds no RTF text.
				if ( richEditor.RTFTextLength == 0 )
				{
					richEditor.SelectDefaultFont();
				}

				if ( this.clientOptions.ProfilePageSettings != null )
					this.richEditor.PageSettings = clientOptions.ProfilePageSettings;

				// Help tips are subscribed only while isInitialized is false.
				if (!this.isInitialized)
					SubscribeHelpTipsOnShow();

				// select the reader control
				if ( clientOptions.UseCardReader )
				{
					InitializeSmartCardReader();
				}
				else 
				{
					ReleaseSmartCardReader();
				}

				// splitter if not 0
				if ( clientOptions.clientInfoSplitterDistance != 0 )
				{
					clientInfoSplitter.SplitterDistance = clientOptions.clientInfoSplitterDistance;
				}
				if ( clientOptions.clientListSplitterDistance != 0 )
				{
					clientListSplitter.SplitterDistance = clientOptions.clientListSplitterDistance;
				}

				// The same zero rule applies to the first three column widths: a stored 0 keeps
				// the current width, and a stored 120 sets it to 120.
				for ( int i = 0; i < 3; i++ )
				{
					if ( clientOptions.ClientListColumnWidth[ i ] != 0 )
					{
						clientListView.Columns[ i ].Width = clientOptions.ClientListColumnWidth[ i ];
					}
				}

				// reset patient referral source parent link thing
				clientInfoPanel.SetReferralComboBox( null );

				// HideBackground true clears the panel image; otherwise the built-in background
				// resource is assigned.
				if ( clientOptions.HideBackground )
				{
					backgroundPanel.BackgroundImage = null;
				}
				else
				{
					backgroundPanel.BackgroundImage = App.Resources.ResourceStrings.clientinfobackground;
				}

				// The saved-search menu is rebuilt last, after the new options are in place.
				RebuildSavedSearchMenu();
			}
		}

		#region Methods & Properties

		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		public short CurrentLetterIndex 
		{ 
			get { return currentLetterIndex; }
			set
			{
				// The setter stores nothing itself; it passes the value to SelectClient with 0 and
				// false. The getter returns the field currentLetterIndex, which this setter never
				// assigns directly.
				this.SelectClient( 0, value, false );
			}
		}

		[Browsable(false)]
		public bool ModificationsPending
		{
			get
			{
				// Reports the info panel's change flag, so it reflects unsaved edits in that panel
				// only.
				return clientInfoPanel.ClientInfoChanged;
			}
		}

		[Browsable(false)]
		public Patient CurrentClientInfo
		{
			// Calls GetCurrentPatient, then returns the patient held by clientInfoPanel.
			get
			{
				Patient cInfo = this.GetCurrentPatient();

				return clientInfoPanel.Patient;
			}
		}


		public bool CustomAction1ButtonVisible
		{
			get
			{
				// Slot 0 of columnVisibility records this action's visibility. The setter shows or
				// hides clientButton and archiveMenuItem together and also enables or disables the
				// button.
				return this.columnVisibility[0];
			}
			set
			{
				this.columnVisibility[0] = value;

				this.clientButton.Visible = this.archiveMenuItem.Visible = value;
				this.clientButton.Enabled = value;
			}
		}

		public Image CustomAction1ButtonImage
		{
			get
			{
				return this.clientButton.Image;
			}
			set
			{
				// The image is applied to both the button and the archive menu item; the getter
				// reads only the button.
				this.clientButton.Image = value;
				this.archiveMenuItem.Image = value;
			}
		}

		public string CustomAction1ButtonText
		{
			get
			{
				return this.clientButton.Text;
			}
			set
			{
				// The text is likewise assigned to both, and the getter returns only the button's
				// text.
				this.clientButton.Text = this.archiveMenuItem.Text = value;
			}
		}

		#endregion
	}
}
