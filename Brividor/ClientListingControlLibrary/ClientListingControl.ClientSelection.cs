/*
 * Keeps the client list view, the client info panel and the rich-text profile editor in step with
 * the client database. Selecting a letter or a client first saves the client being edited through
 * GetAndStoreCurrentClient, then sends a request to the database. SelectClientResponse and
 * FindClientsResponse take the results and fill the view. The shared flags
 * acceptSelectionChangedEvents and isPatientListLoaded stop list changes made by code from
 * starting another selection or save while the view is rebuilt. The file also sets up profile
 * printing with a header and footer on every page, and exposes properties that tie pairs of menu
 * items to slots of columnVisibility.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

using App.Resources;

using Brividor;
using Brividor.ClientClassLibrary;
using Brividor.ExtendedElleliaControls;
using Brividor.GenericDatabaseLibrary;
using Brividor.RichEditorControls;

namespace Brividor.ClientListingControlLibrary
{
	public partial class ClientListingControl : UserControl
	{
		#region Public Properties
		/// <summary>
		/// Uses slot 1 of columnVisibility. The setter shows and enables importMenuItem, but only
		/// changes the visibility of restoreMenuItem and leaves its Enabled state as it is.
		/// </summary>
		public bool CustomAction2ButtonVisible
		{
			get
			{
				return columnVisibility[ 1 ];
			}
			set
			{
				columnVisibility[ 1 ] = value;
				importMenuItem.Visible = ( value );
				importMenuItem.Enabled = ( value );
				restoreMenuItem.Visible = ( value );
			}
		}
		
		/// <summary>
		/// The image is written to both import and restore items, but the getter reads it back from
		/// importMenuItem only.
		/// </summary>
		public Image CustomAction2ButtonImage
		{
			get
			{
				return importMenuItem.Image;
			}
			set
			{
				importMenuItem.Image = value;
				restoreMenuItem.Image = value;
			}
		}
		
		public string CustomAction2ButtonText
		{
			get
			{
				return importMenuItem.Text;
			}
			set
			{
				importMenuItem.Text = value;
				restoreMenuItem.Text = value;
			}
		}
		
		/// <summary>
		/// Same pattern as CustomAction2 on slot 3, pairing printMenuItem (shown and enabled) with
		/// backupMenuItem (shown only).
		/// </summary>
		public bool CustomAction4ButtonVisible
		{
			get
			{
				return columnVisibility[ 3 ];
			}
			set
			{
				columnVisibility[ 3 ] = value;
				printMenuItem.Visible = ( value );
				printMenuItem.Enabled = ( value );
				backupMenuItem.Visible = ( value );
			}
		}
		
		public Image CustomAction4ButtonImage
		{
			get
			{
				return printMenuItem.Image;
			}
			set
			{
				printMenuItem.Image = value;
				backupMenuItem.Image = value;
			}
		}
		
		public string CustomAction4ButtonText
		{
			get
			{
				return printMenuItem.Text;
			}
			set
			{
				printMenuItem.Text = value;
				backupMenuItem.Text = value;
			}
		}
		
		/// <summary>
		/// Same pattern on slot 4, pairing exportMenuItem with auditMenuItem.
		/// </summary>
		public bool CustomAction5ButtonVisible
		{
			get
			{
				return columnVisibility[ 4 ];
			}
			set
			{
				columnVisibility[ 4 ] = value;
				exportMenuItem.Visible = ( value );
				exportMenuItem.Enabled = ( value );
				auditMenuItem.Visible = ( value );
			}
		}
		
		public Image CustomAction5ButtonImage
		{
			get
			{
				return exportMenuItem.Image;
			}
			set
			{
				exportMenuItem.Image = value;
				auditMenuItem.Image = value;
			}
		}
		
		public string CustomAction5ButtonText
		{
			get
			{
				return exportMenuItem.Text;
			}
			set
			{
				exportMenuItem.Text = value;
				auditMenuItem.Text = value;
			}
		}
		
		/// <summary>
		/// Slot 5 drives only logMenuItem's visibility, and no image or text properties go with it.
		/// </summary>
		public bool CustomAction6ButtonVisible
		{
			get
			{
				return columnVisibility[ 5 ];
			}
			set
			{
				columnVisibility[ 5 ] = value;
				logMenuItem.Visible = ( value );
			}
		}
		
		public bool ExportBilledVisible
		{
			set
			{			
				clientsMenuItem.Visible = value;
			}
		}
		
		/// <summary>
		/// The setter shows or hides the editor and the group box together, but the getter reports
		/// only the group box.
		/// </summary>
		public bool ClientProfileShown
		{
			get
			{
				return clientGroupBox.Visible;
			}
			set
			{
				richEditor.Visible = clientGroupBox.Visible = value;
			}
		}
		
		public bool ShowRefreshButton
		{
			get
			{
				return zoomButton.Visible;
			}
			set
			{
				zoomButton.Visible = value;
			}
		}

		/// <summary>
		/// Setting true on a visible control reloads at once and leaves isRefreshing unchanged. In
		/// every other case the value is stored, and ControlAboutToBeShown reloads later. Example:
		/// set true while hidden, isRefreshing becomes true, and the next ControlAboutToBeShown
		/// clears it and reloads.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool NeedsUpdateFromDB
		{
			get
			{
				return isRefreshing;
			}
			set
			{
				if ( this.Visible )
				{
					if ( value == true )
					{
						ReloadLetterAndClient( false );
						return;
					}
				}
				isRefreshing = value;
			}
		}
		
		public IMainDatabase MainDatabase
		{
			get
			{
				return ClientDB.MainDB;
			}
		}
		#endregion

		#region Public Members

		public bool GetAndStoreCurrentClient()
		{
			// Returns false only while SetCurrentPatient is loading a patient, so callers such as
			// OnClientSelectionChanged stop. It returns true in every other case, even when
			// ModifyPatient fails.
			if ( isPatientListLoaded )
				return false;

			// We need to get an updated value for currentPatient field if the traitement was changed.
			if ( clientInfoPanel.ClientIsNull || !clientInfoPanel.ClientInfoChanged )
				return true;

			Patient currentPatient = GetCurrentPatient();

			// Update treeview entry if needed
			ListViewItem newItem = FindListViewItem( currentPatient.ID );
			// The list row is refreshed before the database write, so it shows the edit even if
			// ModifyPatient fails. In that case ClientInfoChanged stays true and the save is tried
			// again on the next call.
			if ( newItem != null )
			{
				newItem.Text = currentPatient.Surname;
				newItem.SubItems[ 1 ].Text = currentPatient.Name;
				newItem.SubItems[ 2 ].Text = currentPatient.BirthDate.ToString( ResourceStrings.BirthDateMask );
				newItem.ImageIndex = 0;
			}

			// Modify patient in the database
			if ( clientDatabase.ModifyPatient( currentPatient, true ) )
			{
				// Modification request succedeed.  This means we don't have a pending modification.
				clientInfoPanel.ClientInfoChanged = false;
			}
			return true;
		}

		// Called by database interface when the find client request is completed.
		public void FindClientsResponse( List<Client> clientList )
		{
			// Keeps the found list in the field and lets the user pick from it. A pick is loaded
			// through SelectClient using the first character of the surname, so an empty surname
			// would throw IndexOutOfRangeException there.
			this.clientList = clientList;

			ClientsFoundDialog smallDialog = new ClientsFoundDialog( this );
			smallDialog.ClientList = clientList;

			if ( smallDialog.ShowDialog() == DialogResult.OK )
			{
				if ( smallDialog.SelectedClient != null )
					SelectClient( smallDialog.SelectedClient.ID, smallDialog.SelectedClient.Surname[ 0 ], false );
			}

			smallDialog.Dispose();
		}

		public void CreateNewClient()
		{
			// When the doctor menu is locked and the patient list is not shared, a doctor must be
			// chosen (a result above zero) before the dialog opens. Otherwise the method returns
			// without doing anything.
			if ( isDoctorMenuLocked )
			{
				if ( this.clientDatabase.MainDB.PatientListIsShared == false )
				{
					if ( Doctor.SelectDoctorIndex( false, (DoctorGroup) null, 0 ) <= 0 )
						return;
				}
			}

			NewClientDialog newClientDialog = new NewClientDialog( this );

			if ( newClientDialog.ShowDialog() == DialogResult.OK )
			{
				// The new record starts with ID 0, the current time as its creation date, and
				// black as its colour.
				Patient newPatient = new Patient( 0, newClientDialog.ClientSurname, newClientDialog.ClientName, newClientDialog.ClientBirthDate, DateTime.Now, Color.Black );
				newPatient.IsSociety = newClientDialog.IsCompany;

				// Check if client exists with that name
				Client existingPatient = this.clientDatabase.GetPatient( newPatient.Surname, newPatient.Name, newPatient.BirthDate, false );

				// A match on surname, name and birth date counts as a duplicate. The existing
				// client is selected instead and nothing is created. The dialog is disposed here
				// because this branch returns before the Dispose at the end.
				if ( existingPatient != null )
				{
					DialogResult result = MessageBox.Show( this,
					ResourceStrings.ExistingClientString,
					ResourceStrings.NewClient, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );

					newClientDialog.Dispose();

					// The MessageBox will block this execution 
					SelectClient( existingPatient.ID, existingPatient.Surname[ 0 ], false );
					return;
				}

				bool queryStarted = clientDatabase.CreateNewClientSynchronous( newPatient, true, false );

				// If the new client's letter is the one already shown, the list is reloaded
				// synchronously and the client is picked from it. Otherwise SelectClient loads the
				// other letter.
				if ( GetIndexFromLetter( newPatient.Surname[ 0 ] ) == currentLetterIndex )
				{
					ReloadClientsSynchronous( false );
					bool success = SelectClientFromListView( newPatient.ID );
				}
				else
					SelectClient( newPatient.ID, newPatient.Surname[ 0 ], false );
			}

			newClientDialog.Dispose();
		}

		// Called by UI when user clicks on a letter or selects a client
		public bool SelectClient( int clientID, short letterIndex, bool forceReload )
		{
			// A letterIndex equal to MaxVisibleRows clears the list and returns false without
			// asking the database. Every other index returns true, whatever the request returns.
			if ( letterIndex == MaxVisibleRows )
			{
				ClearClientList();
				return false;
			}

			// Clears the search text when it does not start with the requested letter, ignoring
			// case. Example: with "Du" typed and a request for 'M', the box is emptied so the
			// request is not narrowed by a prefix that cannot match.
			if ( this.letterSearchBox.Text.StartsWith( GetCharFromLetterIndex( letterIndex ).ToString(), StringComparison.CurrentCultureIgnoreCase ) == false )
				SetLetterTextSilently( "" );

			bool success = GetAndStoreCurrentClient();

			// Query database for client names and profile.  DB Interface will call SelectClientResponse when query is completed
			success = clientDatabase.ChangeLetterAndClientRequest( letterIndex, this.letterSearchBox.Text, clientID, forceReload );

			return true;
		}

		public void SelectClient( int clientID, char firstLetter, bool forceReload )
		{
			// Converts the surname's first character to its letter index and discards the result.
			bool success = SelectClient( clientID, GetIndexFromLetter( firstLetter ), forceReload );
		}
		
		// Called by Database interface when client is ready to be selected
		public void SelectClientResponse( Patient patient, short letterIndex, List<Client> clientList )
		{
			// Selection events stay off while the list is rebuilt, so filling and selecting rows
			// cannot fire OnClientSelectionChanged and start another SelectClient. The earlier
			// value is restored, not forced to true, so an outer caller that turned events off
			// keeps them off. A null clientList keeps the current rows and changes only the
			// patient.
			bool prevval = this.acceptSelectionChangedEvents;
			this.acceptSelectionChangedEvents = false;

			if ( clientList != null )
				SetCurrentLetter( letterIndex, clientList );

			// Drops a search prefix that does not match the loaded patient. Example: with "Mar"
			// typed and the surname "Moreau", the box is cleared.
			if ( null != patient && this.letterSearchBox.Text.Length != 0 )
			{
			    if ( !patient.Surname.StartsWith( this.letterSearchBox.Text, StringComparison.CurrentCultureIgnoreCase ) )
					SetLetterTextSilently( "" );
			}
			
			SetCurrentPatient( patient );
	
			this.acceptSelectionChangedEvents = prevval;
		}
		
		public void SelectClientResponse( Patient patient, char letter, List<Client> clientList )
		{
			SelectClientResponse( patient, GetIndexFromLetter( letter ), clientList );
		}
		
		public void ControlAboutToBeShown()
		{
			// Uses up the deferred refresh flag set through NeedsUpdateFromDB while the control
			// was hidden.
			if ( isRefreshing )
			{
				isRefreshing = false;
				ReloadClientsSynchronous( false );
			}
		}

		public void ReloadClientsSynchronous( bool checkForPendingModifications )
		{
			// When asked to check, the user chooses whether pending edits are saved first.
			// Answering No reloads without saving them. ReloadEverything runs in both cases.
			if ( checkForPendingModifications )
			{
				if( this.ModificationsPending )
				{
					DialogResult dialogResult = MessageBox.Show( ResourceStrings.AskGetClientChangesBeforeRefreshString,
											ResourceStrings.ChangesPendingString, 
											MessageBoxButtons.YesNo, MessageBoxIcon.Question );
					if ( dialogResult == DialogResult.Yes )
					{
						bool success = GetAndStoreCurrentClient();
					}
				}
			}

			bool started = clientDatabase.ReloadEverything();
		}

		public void ReloadLetterAndClient( bool fromDatabase )
		{
			// The client and letter are captured before the list is cleared, because
			// ClearClientList resets both. If saving or committing fails, the error is shown and
			// the reload is skipped so the pending edits are kept.
			Client oldClient = clientInfoPanel.Patient;
			short letterIndex = this.currentLetterIndex;

			// Pending edits are saved and committed before the list is cleared, so the reload
			// cannot overwrite them.
			try
			{
				bool success = GetAndStoreCurrentClient();
				success = clientDatabase.CommitChanges();
			}
			catch ( Exception ex )
			{
				MessageBox.Show( this, ex.Message, ResourceStrings.WarningString,
									MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
				return;
			}

			// Reinitialize last known stuff
			ClearClientList();

			// Select client
			if ( oldClient != null )
			{
				// fromDatabase is passed on as forceReload, so the caller decides whether the
				// letter's list is fetched again.
				bool success = SelectClient( oldClient.ID, letterIndex, fromDatabase );
			}
			else
			{
				// Client ID 0 is passed when no client was shown, and only the letter index is
				// reused.
				bool success = SelectClient( 0, letterIndex, fromDatabase );
			}
		}

		public List<Patient> GetPatientListFromClientList( List<Client> clientList, bool reload )
		{
			return clientDatabase.GetPatientList( clientList );
		}

		#endregion Methods
		
		#region Private methods

		private Patient GetCurrentPatient()
		{
			// Builds the patient from the panel fields and copies the editor's RTF into Profile
			// when the patient implements IHasProfile. Returns null when no client is loaded.
			if ( this.clientInfoPanel.ClientIsNull )
				return null;

			Patient currentPatient = this.clientInfoPanel.GetClientInfo();
			
			IHasProfile profClient = currentPatient as IHasProfile;

			if ( profClient != null )
				profClient.Profile = this.richEditor.RTFText;

			return currentPatient;
		}

		private void SetCurrentPatient( Patient clientInfo )
		{
			// The outgoing client is saved before isPatientListLoaded is set, because once it is
			// set GetAndStoreCurrentClient refuses to save. Saves fired by the panel or editor
			// while the new patient loads are then turned away.
			bool success = GetAndStoreCurrentClient();

			// Set flag to ignore selected index changed events
			isPatientListLoaded = true;
			this.clientInfoPanel.Patient = clientInfo;

			HideRecap();
			
			if ( clientInfo != null )
			{
				ListViewItem selectedItem = FindListViewItem( clientInfo.ID );

				// If the patient has no row in the list, the method stops here. The panel already
				// holds the patient, but the profile is not loaded and ClientInfoChanged is not
				// reset.
				if ( selectedItem == null )
				{
					isPatientListLoaded = false;
					return;
				}

				SelectListViewItem( selectedItem );

				this.richEditor.Enabled = true;
				
				// The profile is tried as RTF first. An ArgumentException makes it load as plain
				// text instead, and an empty RTF result gets the default font.
				try
				{				
					// Try and set text using RTF
					this.richEditor.RTFText = clientInfo.Profile;
					if ( this.richEditor.RTFTextLength == 0 )
						this.richEditor.SelectDefaultFont();
				}
				catch ( ArgumentException )
				{
					// Normal text
					this.richEditor.PlainText = clientInfo.Profile;
				}
			}
			else
			{
				ClearProfile();
				this.richEditor.SelectDefaultFont();
			}

			// Cleared so the values just loaded do not count as user edits on the next save.
			this.clientInfoPanel.ClientInfoChanged = false;
			
			isPatientListLoaded = false;
		}

		/// <summary>
		/// Saves first, pre-fills the dialog with the previous search, and on OK keeps the criteria
		/// in defaultSearch. The results are handled by FindClientsResponse.
		/// </summary>
		private void ShowFindClientDialog( FindClientData previousFindData )
		{
			// Store modifications to current client in database
			bool success = GetAndStoreCurrentClient();

			// Find Client dialog
			FindClientDialog findClientDialog = new FindClientDialog( this.clientGroupBox.Visible, this );
			
			if ( previousFindData != null )
				findClientDialog.FindClientData = previousFindData;
				
			if ( findClientDialog.ShowDialog() == DialogResult.OK )
			{
				// Store in main window for future use
				defaultSearch = findClientDialog.FindClientData;

				success = this.clientDatabase.FindClientsRequest( findClientDialog.FindClientData );
			}
			
			findClientDialog.Dispose();
		}

		private void SelectListViewItem( ListViewItem itemToSelect )
		{
			// Selection events stay off while the row is highlighted, so this only changes the
			// display and does not start another load.
			bool prevval = acceptSelectionChangedEvents;
			acceptSelectionChangedEvents = false;
			
			itemToSelect.Selected = true;
			itemToSelect.EnsureVisible();
			
			acceptSelectionChangedEvents = prevval;
		}

		private bool SelectClientFromListView( int clientID )
		{
			// Returns false when the client has no row. Otherwise it goes through the full
			// SelectClient request rather than just highlighting the row.
			ListViewItem selectedItem = FindListViewItem( clientID );
			
			if ( selectedItem == null )
				return false;

			Client selectedClient = (Client) selectedItem.Tag;
			SelectClient( selectedClient.ID, selectedClient.Surname[ 0 ], false );
			return true;
		}

		private ListViewItem FindListViewItem( int clientID )
		{
			// Linear scan. Rows whose Tag is not a Client are skipped, and the first row with a
			// matching ID is returned.
			Client client = null;
			
			foreach ( ListViewItem item in clientListView.Items )
			{			
				client = item.Tag as Client;
				
				if ( null != client
				&&   client.ID == clientID )
				   	return item;
			}
			return null;
		}

		#endregion Private Methods

		#region Events

		private void SaveClientOnValidated( object sender, EventArgs e )
		{
			bool success = GetAndStoreCurrentClient();
		}

		private void SaveAndPrepareSms( object sender, EventArgs e )
		{
			// Saves first, so the edits are stored before singlePatientToSendSmsTo is taken from
			// CurrentClientInfo.
			bool success = GetAndStoreCurrentClient();

			singlePatientToSendSmsTo = CurrentClientInfo;
		}

		private Client FindClientSafely( string surname, string name )
		{
			// Only a cancelled search is turned into null. Any other exception reaches the caller.
			try
			{
				return clientDatabase.FindBaseClient( surname, name );
			}
			catch ( FindClientCancelledException )
			{
			}

			// Client not defined
			return null;
		}

		private List<ContactLink> GetContactLinks( int clientID )
		{
			return clientDatabase.GetAllContactLinks( clientID );
		}

		private void SelectClientAfterEdit( Client contactAdded, bool hasNameVariations )
		{
			SelectClient( contactAdded.ID, contactAdded.Surname[ 0 ], false );
		}

		/// <summary>
		/// Replaces the editor's own print handlers. BeginPrint resets the page state, so every
		/// print job starts at the first character and page 1.
		/// </summary>
		private void SetupPrinting()
		{
			// Get the print document of the profile
			printDocument = richEditor.PrintDocumentRTF;

			// Remove normal print handlers and add custom handlers
			richEditor.RemoveDefaultPrintingHandlers();
			printDocument.BeginPrint += new PrintEventHandler( ResetPrintState );
			printDocument.PrintPage += new PrintPageEventHandler( PrintProfilePage );
		}

		private void ResetPrintState( object sender, PrintEventArgs e )
		{
			currentPageIndex = 0;
			pageCount = 0;
		}


		private void PrintProfilePage( object sender, PrintPageEventArgs e )
		{
			// Each page prints the header on the left and the footer, with its page number
			// increased, on the right of the same top line. The rich text then fills the margin
			// area below them.
			float profileHeaderHeight;

			// Calculate the number of pixels in 100th of an inch mesured in the X axis
			// This is used to move RectangleFs (which are in 100th of an inch) by the right amount of pixels.
			double hundrethOfAnInch = 100.0f / (double) e.Graphics.DpiX;

			Patient currentPatientInfo = CurrentClientInfo;
			
			string headerString = string.Format( ResourceStrings.PrintProfileHeader, 
															currentPatientInfo.Surname, 
															currentPatientInfo.Name, 
															ResourceStrings.BornString, 
															currentPatientInfo.BirthDate,
															ResourceStrings.BornInString,
															currentPatientInfo.BirthPlace );

			e.Graphics.DrawString( headerString, clientOptions.ProfileHeaderFont, Brushes.Black, e.MarginBounds.Left, e.MarginBounds.Top ); 

			string profileHeaderFooter = string.Format( ResourceStrings.PrintProfileFooter, ResourceStrings.DateString, DateTime.Now, ResourceStrings.PageString, ++pageCount );
			SizeF footerSize = e.Graphics.MeasureString( profileHeaderFooter, clientOptions.ProfileHeaderFont );
			e.Graphics.DrawString( profileHeaderFooter, clientOptions.ProfileHeaderFont, Brushes.Black, e.MarginBounds.Right - footerSize.Width, e.MarginBounds.Top );

			// Header height is the footer height plus 30 times 100/DpiX. Example: at a DpiX of 600
			// that adds 30 × 0.1667 = 5.
			profileHeaderHeight = (float) ( footerSize.Height + ( 30.0 * hundrethOfAnInch ) );
			
			// MarginBounds is in hundredths of an inch, and multiplying by 14.4 turns it into
			// twips (1440 per inch). Example: a left margin of 100 becomes 1440.
			RectangleF profileRect = new RectangleF();
			profileRect.X = (float) (int) ( e.MarginBounds.Left * 14.4 );
			profileRect.Y = (float) (int) ( e.MarginBounds.Top * 14.4 );
			profileRect.Width = (float) (int) ( ( e.MarginBounds.Right - e.MarginBounds.Left ) * 14.4 );
			profileRect.Height = (float) (int) ( ( e.MarginBounds.Bottom - e.MarginBounds.Top ) * 14.4 );

			// Account for header height
			profileRect.Y += (float) ( profileHeaderHeight * 14.4 );
			profileRect.Height -= (float) ( profileHeaderHeight * 14.4 );

			AdvRichTextBox rtbprint = richEditor.AdvRichEditComponent;

			// Print returns the index of the next character to print. Example: with 5000
			// characters and a first page that ends at 2100, HasMorePages is true and the next
			// page starts at 2100.
			currentPageIndex = rtbprint.Print( currentPageIndex, rtbprint.TextLength, profileRect, e );

			if ( currentPageIndex < rtbprint.TextLength )
				e.HasMorePages = true;
			else
				e.HasMorePages = false;
		}

		/// <summary>
		/// Images wider or taller than 100 are refused with a warning. Smaller ones still need a
		/// Yes from the user. Example: 100×100 gets the question, while 101×50 is refused.
		/// </summary>
		private bool ConfirmImageSize( Image sizedPatientImage )
		{
			// Don't accept big images
			if ( sizedPatientImage.Width > 100 || sizedPatientImage.Height > 100 )
			{
				MessageBox.Show( ResourceStrings.ImageTooBigString, ResourceStrings.WarningString, 
									MessageBoxButtons.OK, MessageBoxIcon.Exclamation ); 
				return false;
			}
			else
			{
				if ( MessageBox.Show( ResourceStrings.BigImageWarningString, ResourceStrings.WarningString, 
										MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation ) == DialogResult.Yes )
					return true;
				else
					return false;
			}

		}

		/// <summary>
		/// Patients that throw while loading are skipped silently, so the list given to
		/// multiPatientHandler can be shorter than clientList.
		/// </summary>
		internal void LoadPatientsForClients( List<Client> clientList )
		{
			List<Patient> patientList = new List<Patient>();

			// Fetch full patient records of proposed clients
			foreach ( Client client in clientList )
			{
				try
				{
					Patient clientPatient = clientDatabase.GetPatient( client.ID, false );
					patientList.Add( clientPatient );
				}
				catch
				{
				}
			}

			this.multiPatientHandler( patientList );
		}

		/// <summary>
		/// Resets the panel and the editor, and clears ClientInfoChanged so the empty state is
		/// never saved.
		/// </summary>
		private void ClearProfile()
		{
			clientInfoPanel.Patient = null;
			richEditor.PlainText = "";
			richEditor.Enabled = false;
			clientInfoPanel.ClientInfoChanged = false;
		}

		private void ClearClientList()
		{
			// Selection events are off while the rows are removed, so losing the selected row does
			// not start a load. The profile is cleared afterwards.
			this.currentLetterIndex = 30;

			bool prevval = acceptSelectionChangedEvents;
			acceptSelectionChangedEvents = false;
			
			// Clear all items
			clientListView.Items.Clear();
			
			acceptSelectionChangedEvents = prevval;

			ClearProfile();
		}

		private void OnClientSelectionChanged( object sender, ListViewItemSelectionChangedEventArgs e )
		{
			// Ignores changes made by code and deselection events, and stops when
			// GetAndStoreCurrentClient refuses to save. A row whose Tag is null clears the profile
			// instead of loading a client.
			if ( !acceptSelectionChangedEvents )
				return;

			if ( e.Item == null )
				return;

			if ( e.IsSelected )
			{
				if ( GetAndStoreCurrentClient() == false )
					return;

				Client selectedClient = (Client) e.Item.Tag;
				if ( selectedClient != null )
					SelectClient( selectedClient.ID, selectedClient.Surname[ 0 ], false );
				else
					SetCurrentPatient( null );
			}
		}

		private void MarkClientInfoChanged( object sender, EventArgs e )
		{
			// Set modified flag to force a profile save on next client selection
			if ( !clientInfoPanel.ClientIsNull )
				clientInfoPanel.ClientInfoChanged = true;
		}

		private void FocusWhenNoClient( object sender, EventArgs e )
		{
			// Set focus when the mouse enters while no client is selected.
			// This helps users who forget to click on the program before starting to type.
			if ( clientInfoPanel.ClientIsNull && ( sender is Control ) )
			{
				bool hasFocus = this.letterToolStrip.Focus();
			}
		}

		private void ShowClientContextMenu( object sender, MouseEventArgs e )
		{
			// Only a right-click on a row opens the menu. The row's client is stored in the menu's
			// Tag so the menu's item handlers can find it.
			if ( e.Button == MouseButtons.Right )
			{
				ListViewHitTestInfo info = clientListView.HitTest( e.Location );

				// info is null if the click wasn't actually on an item:
				if ( info.Item != null )
				{
					Client clickedClient = (Client) info.Item.Tag;

					// The only reason we're setting this up is subsequent actions
					clientContextMenu.Tag = clickedClient;
					
					clientContextMenu.Show( Cursor.Position );
				}
			}
		}

		#endregion Events
	}
}
