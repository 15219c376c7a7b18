/*
 * Runs the main form's startup wiring. It builds the status indicator and then connects each panel
 * (billing, schedule, client listing, medical visits, prestations, warehouse, sticky notes and
 * recipes) to its section of the database object, both ways. It also subscribes the form's
 * handlers to the panels' events and copies the current user's permissions onto the controls. The
 * order matters: the billing options must be settled before the currency symbols are copied from
 * them, and each database section must be assigned before its events are subscribed through the
 * control. A running counter numbers the startup log entries so progress through the stages shows
 * in the log.
 */
using System;
using System.Windows.Forms;
using Brividor.DoctorsOffice;

namespace OutlookSync
{
	public partial class MainForm : System.Windows.Forms.Form
	{
        private void InitializeApplication()
        {
            // Stage counter appended to each numbered startup log entry. Each post-increment
            // yields the next number, so the entries run 0 here, 1 after billing, and so on up to
            // 9 at the end.
            int i = 0;
            LogHelper.LogApplicationStarting(ResourceStrings.ApplicationStarting + i++);
            // The indicator gets the status label, progress bar, ready text and this form; its
            // StatusText is then set right away to show that options are being applied.
            loaderState = new LoadingIndicator(statusMessageLabel, progressBar, ResourceStrings.ReadyString, this);
            loaderState.StatusText = ResourceStrings.SettingOptionsString;

            // These are static splash screen settings, so they apply to every splash screen drawn
            // afterwards, not just one instance.
            Brividor.CommonElleliaHelpers.SplashScreen.ProgressBarColour1 = System.Drawing.Color.AliceBlue;
            Brividor.CommonElleliaHelpers.SplashScreen.ProgressBarColour2 = System.Drawing.Color.Chartreuse;

            // Busy start and end are wired before any panel is connected, so busy notifications
            // raised by database calls later in this method already reach the status handlers.
            database.BusyStart += new Brividor.MedicalCabinetDatabase.MainDatabase.BusyStartHandler(SetStatusMessage);
            database.BusyEnd += new Brividor.MedicalCabinetDatabase.MainDatabase.BusyEndHandler(EndStatusUpdate);


            // initialize the billing control
            billingControl.BillingDB = database.BillingDB;
            // This subscribes through billingControl.BillingDB, which was assigned from
            // database.BillingDB on the line above; that assignment must come first or the event
            // would be attached to the wrong object.
            billingControl.BillingDB.BillDeleted += new Brividor.Billing.BillingControlLibrary.BillIDHandler(OnBillDeleted);
            billingControl.PrestationsSupplier = database.PrestationsDB;
            billingControl.WarehouseSupplier = database.WarehouseDB;
            billingControl.ShowPatientDetailsPopupEvent += new Brividor.ClientClassLibrary.PatientInfoHandler(FindOrCreatePatient);
            billingControl.GoToPatient += new Brividor.ClientClassLibrary.PatientInfoIDHandler(SelectClientById);
            // Bill deletion, patient lookups and appointment lookups from the billing panel are
            // all routed back to handlers on this form.
            billingControl.FindLinkedAppointments += new Brividor.Billing.BillingControlLibrary.BillIDHandler(FindAppointmentsForBill);
            billingControl.SendEmail += SendEmailAsync;
            
            // This completes the two-way link between the billing data and its control before the
            // bill numberings are set up, so SetupBillNumberings runs with both sides connected.
            database.BillingDB.BillingControl = billingControl;
            billingControl.SetupBillNumberings();


            // The options are replaced only when saved billing options exist. Otherwise the
            // control keeps its current Options, and those are what the currency symbol copies
            // further down read.
            if (billConfigOptions != null)
            {
                billingControl.Options = billConfigOptions;
            }
            // The billing recap permission is passed to the control after the options, so it
            // applies to whichever options object is now in place.
            billingControl.OptionsPermissionChanged(database.CurrentUserDetails.BillingRecapPermission);

            LogHelper.LogApplicationStarting(ResourceStrings.ApplicationStarting + i++);
            // -----------------------------
            // set up the schedule database
            // -----------------------------

            scheduleControl.GoToClientRequest += new Brividor.WeeklyScheduleControl.ScheduleControl.ClientHandler(SelectClientAndOpen);
            // Schedule requests such as opening a client, checking for overlaps, creating bills
            // and jumping to a bill are all routed back to handlers on this form.
            scheduleControl.OnClientDetailsRequest += new Brividor.ClientClassLibrary.PatientInfoHandler(FindOrCreatePatient);
            scheduleControl.OkToDeleteAppointment += ConfirmAppointmentDelete;
            scheduleControl.CheckMultiDoctorsAppointmentOverlapping += new Brividor.WeeklyScheduleControl.AppointmentCreationHandler(HasOverlappingAppointment);
            scheduleControl.SetAppointmentAlert += new Brividor.WeeklyScheduleControl.AppointmentAlertHandler(CreateAppointmentNote);
            scheduleControl.ExportAppointmentsToDOSaveFile += new Brividor.WeeklyScheduleControl.ScheduleControl.AppointmentsHandler(ValidateAppointments);
            scheduleControl.SelectBillForAppointment += new Brividor.WeeklyScheduleControl.SelectBillHandler(FindBillForAppointment);
            scheduleControl.GetBillDetailsByID += new Brividor.WeeklyScheduleControl.BillDetailsHandler(GetBillDescription);
            scheduleControl.GetBillToClientDetailsByID += new Brividor.WeeklyScheduleControl.BillDetailsHandler(GetClientFullName);
            scheduleControl.CreateGroupedBill += new Brividor.WeeklyScheduleControl.BillCreationHandler(CreateBill);
            scheduleControl.CloseAllBills += new EventHandler(OnCloseBillsClick);
            scheduleControl.GoToBillByID += ShowBill;

            scheduleControl.ScheduleDB = database.ScheduleDB;
            scheduleControl.PrestationsSupplier = database.PrestationsDB;
            // Read-only is the inverse of the edit permission: a user without
            // ScheduleEditPermission gets a schedule they cannot change.
            scheduleControl.ReadOnly = !database.CurrentUserDetails.ScheduleEditPermission;

            scheduleControl.GenericExportPermission = database.CurrentUserDetails.GenericExportPermission;
            scheduleControl.BillingPermission = database.CurrentUserDetails.BillingPermission;

            // Schedule e-mails go through StartAsyncOperation, while billing e-mails use
            // SendEmailAsync.
            scheduleControl.SendEmail += StartAsyncOperation;

            // This makes the schedule data point back at its control and share the same
            // prestations source the control received above.
            database.ScheduleDB.ScheduleControl = scheduleControl;
            database.ScheduleDB.PrestationsSupplier = database.PrestationsDB;
    
            // Appointment create, modify, delete and range-delete events from the schedule data
            // all feed back into this form.
            database.ScheduleDB.AppointmentCreated += new Brividor.WeeklyScheduleControl.AppointmentHandler(OnAppointmentCreated);
            database.ScheduleDB.AppointmentModified += new Brividor.WeeklyScheduleControl.AppointmentHandler(OnAppointmentUpdated);
            database.ScheduleDB.AppointmentDeleted += new Brividor.GenericDatabaseLibrary.IDDoubleHandler(OnAppointmentDeleted);
            database.ScheduleDB.AppointmentRangeDeleted += new Brividor.WeeklyScheduleControl.AppointmentRangeHandler(OnAppointmentsRemoved);
            database.ScheduleDB.GetAppointmentColours(true);


            // Initialize Locations
            options.ScheduleOptions.Locations = database.ScheduleDB.LoadLocations();
            // The locations and location groups are stored in the options before
            // ConfigureScheduleControl runs, so the configuration step can see them.
            options.ScheduleOptions.LocationGroups = database.ScheduleDB.LoadLocationGroups();

            ConfigureScheduleControl(true);


            LogHelper.LogApplicationStarting(ResourceStrings.ApplicationStarting + i++);


            // Wait here for the database to finish updating itself if the database is on a remote sql server.
            SplashForm.StatusText = ResourceStrings.LoadingCurrentAppointmentString;
            // The loop runs at most ten one-second sleeps while the connection reports Open and
            // stops at the first check where it does not. For example, if the connection is closed
            // on the first pass, there is no delay at all.
            for (int i1 = 0; i1 < 10; i1++)
            {
                if (database.Connection.State != System.Data.ConnectionState.Open)
                    break;
                System.Threading.Thread.Sleep(1000);
            }

            LogHelper.LogApplicationStarting(ResourceStrings.ApplicationStarting + i++);

            // This raises the button's Click as if the user had pressed it, so its handler runs as
            // part of startup.
            newButton.PerformClick();


            LogHelper.LogApplicationStarting(ResourceStrings.ApplicationStarting + i++);
            // The client listing is handed the schedule and billing controls configured above,
            // plus the prestations panel, whose data source is only assigned later in this method.
            clientListing.ClientDB = database.ClientDB;
            clientListing.ScheduleControl = scheduleControl;
            clientListing.BillingControl = billingControl;
            clientListing.PrestationsControl = prestationsPanel;
            
            database.ClientDB.ClientsControl = clientListing;
            // Client creation and modification share one refresh handler, while deletion has its
            // own handler that receives only an ID.
            database.ClientDB.PageChanged += new EventHandler(HandleNoOpChange);
            database.ClientDB.ClientCreated += new Brividor.ClientListingControlLibrary.ClientHandler(RefreshClientViews);
            database.ClientDB.ClientModified += new Brividor.ClientListingControlLibrary.ClientHandler(RefreshClientViews);
            database.ClientDB.ClientDeleted +=new Brividor.ClientListingControlLibrary.ClientIDHandler(OnClientDeleted);
            // The deleting event fires before a client is removed and is handled by the form's
            // media cleanup, separately from the post-delete handler above.
            database.ClientDB.ClientDeleting += DeleteClientMedia;

            ClientListing.GenericExportPermission = database.CurrentUserDetails.GenericExportPermission;
            clientListing.ExportBilledPatients += new EventHandler(FindBilledClientsClick);
            clientListing.OnPrintMultiLetter += new Brividor.ClientListingControlLibrary.ClientListingControl.MultiPatientHandler(PrintPatientLetters);
            clientListing.CopyClientToDoctor += MatchIds;
            clientListing.ExportToSaveFile += new Brividor.ClientListingControlLibrary.ClientListingControl.MultiPatientHandler(ValidatePatients);

            clientListing.ExportCompleteData += new Brividor.ClientListingControlLibrary.ClientListingControl.MultiPatientHandler(ShowPatientVisitReport);

            // Filtering by unpaid bills and by clients without appointments is answered by this
            // form, which has access to the billing and schedule data.
            clientListing.FindPatientsWithUnpaidBills += new Brividor.ClientListingControlLibrary.ClientListingControl.ClientIDListHandler(GetClientIdsFromUnpaidBills);

            clientListing.FindClientsWithoutAppointmentsSince += new Brividor.ClientListingControlLibrary.ClientListingControl.ClientListHandler(PromptClientsWithoutAppointments);

            clientListing.TextTemplatesChanged += new EventHandler(LoadAllTemplates);

            clientListing.QuickBillingReport += CreateClientBillingReport;
            clientListing.ShowMe += new EventHandler(OnSurveyButtonClick);

            clientListing.SaveMediaToDatabase += new Brividor.ClientListingControlLibrary.ClientListingControl.SaveMediaHandler(SaveMediaToDatabase);

            clientListing.LoadMediaFromDatabase += new Brividor.ClientListingControlLibrary.ClientListingControl.LoadMediaHandler(LoadMediaFromDatabase);
            
            // The SMS gateway and profile templates are set up once all the events are connected,
            // and ConfigureClientListing runs last so it sees the finished wiring.
            clientListing.InitializeSmsServices(smsGateway);

            clientListing.LoadProfileTemplates();

            ConfigureClientListing();


            LogHelper.LogApplicationStarting(ResourceStrings.ApplicationStarting + i++);
            SplashForm.StatusText = ResourceStrings.LoadingMedicalVisitString;
            // The whole visits section depends on a static permission flag. The log calls inside
            // it do not append the counter, so they all write the same undecorated text.
            if (Brividor.MedicalVisitControl.MedicalVisitControl.VisitPermission)
            {
                // Sets up the medical visit control
                LogHelper.LogApplicationStarting(ResourceStrings.ApplicationStarting);
                medicalVisitControl.ScheduleControl = scheduleControl;
                medicalVisitControl.GoToClient += new Brividor.MedicalVisitControl.MedicalVisitControl.ClientHandler(SelectClientAndOpen);
                medicalVisitControl.GoToAppointment += OpenAppointmentAndWait;
                medicalVisitControl.CreateBillFromAppointment += CreateBillForAppointment;
                medicalVisitControl.CreateRecipeFromAppointment += OpenPatientRecord;
                medicalVisitControl.ChooseDrug += new Brividor.DrugsAndRecipes.OpenDrugsDBHandler(GetSelectedDrug);
                medicalVisitControl.ExportVisitsToDOSaveFile += new Brividor.MedicalVisitControl.VisitsHandler(ProcessMedicalVisits);
                medicalVisitControl.SendEmailEvent += SendNotification;

                LogHelper.LogApplicationStarting(ResourceStrings.ApplicationStarting);
                medicalVisitControl.TextTemplatesChanged += new EventHandler(LoadAllTemplates);

                // The visits data must be initialised here before medicalVisitControl.VisitsDB is
                // used a few lines below.
                medicalVisitControl.InitVisitsDBOneTimeOnly(database.VisitsDB);

                LogHelper.LogApplicationStarting(ResourceStrings.ApplicationStarting);
                medicalVisitControl.VisitsDB.ScheduleControl = scheduleControl;
                medicalVisitControl.ScheduleEditPermission = database.CurrentUserDetails.ScheduleEditPermission;
                medicalVisitControl.GenericExportPermission = database.CurrentUserDetails.GenericExportPermission;
                medicalVisitControl.WarehouseSupplier = database.WarehouseDB;
                LogHelper.LogApplicationStarting(ResourceStrings.ApplicationStarting);
                // This is the reverse link, from the visits data to its control, matching how the
                // other panels are connected.
                database.VisitsDB.VisitsControl = medicalVisitControl;
                LogHelper.LogApplicationStarting(ResourceStrings.ApplicationStarting);
                database.VisitsDB.PageChanged += new EventHandler(HandleNoOpChange);
                // A deleted visit marks data for reloading rather than refreshing it immediately.
                database.VisitsDB.VisitDeleted += new Brividor.MedicalVisitControl.VisitIDHandler(MarkDataForReload);

                 LogHelper.LogApplicationStarting(ResourceStrings.ApplicationStarting);
                ConfigureMedicalVisit();

                LogHelper.LogApplicationStarting(ResourceStrings.ApplicationStarting);
                medicalVisitControl.AllowDrop = true;

                medicalVisitControl.InitializeVisitCustomForms();

                LogHelper.LogApplicationStarting(ResourceStrings.ApplicationStarting);
                medicalVisitControl.LoadEditorTemplates();

                LogHelper.LogApplicationStarting(ResourceStrings.ApplicationStarting);
            }


            LogHelper.LogApplicationStarting(ResourceStrings.ApplicationStarting + i++);
            SplashForm.StatusText = ResourceStrings.LoadingOthersString;
            // A change to the prestation list marks the appointments for reload, since
            // appointments refer to prestations.
            database.PrestationsDB.PrestationListModified += new EventHandler(MarkAppointmentsForReload);
            prestationsPanel.PrestationsDB = database.PrestationsDB;
            database.PrestationsDB.PrestationsControl = prestationsPanel;
            // The currency symbol is copied into a static field on Prestation, so it takes the
            // billing options chosen at startup. Later changes to the billing options are not
            // copied by this line.
            Brividor.Prestations.Prestation.CurrencySymbol = billingControl.Options.CurrencySymbol;
            Brividor.Prestations.PanelLibrary.PrestationListDialog.BillingPermission = database.CurrentUserDetails.BillingPermission;


            // Warehouse changes are routed to HandleNoOpClick. The warehouse items' static
            // currency symbol is copied from the same billing options as the prestations.
            database.WarehouseDB.WarehouseModified += new EventHandler(HandleNoOpClick);
            warehousePanel.WarehouseDB = database.WarehouseDB;
            database.WarehouseDB.WarehouseControl = warehousePanel;
            Brividor.WarehouseClassLibrary.WarehouseItem.CurrencySymbol = billingControl.Options.CurrencySymbol;

            // Initialize sticky notes control
            stickyNotesPanel.Initialize(database);
            // The panel must be initialised with the database before its notes are reloaded.
            bool b = stickyNotesPanel.ReloadStickyNotes();

            stickyNotesPanel.TurnOffAutoHints += new EventHandler(OnDisableHintsClick);
            
            // Tooltips are attached only when the auto-hints option is true. The TurnOffAutoHints
            // event above lets the panel switch that option off.
            if (options.AutoShowHintsStickyNotes == true)
            {
                stickyNotesPanel.InitToolTips();
            }


            prestationsPanel.Options = options.PrestationsOptions;
            prestationsPanel.SetBillingPermission(database.CurrentUserDetails.BillingPermission);
            prestationsPanel.EditPermission = database.CurrentUserDetails.PrestationsEditPermission;
            prestationsPanel.FeesPermission = database.CurrentUserDetails.FeesPermission;

            warehousePanel.Options = options.WarehouseOptions;
            warehousePanel.BillingPermission = database.CurrentUserDetails.BillingPermission;



            LogHelper.LogApplicationStarting(ResourceStrings.ApplicationStarting + i++);
            // Initialize the recipe control
            // ------------------------------

            bool b2 = clientPanelState.LoadSavedRecipes(database, options.RecipeControlOptions);
            // Settings receives the same recipe options object that LoadSavedRecipes was given on
            // the line above.
            clientPanelState.Settings = options.RecipeControlOptions;
            clientPanelState.PatientSelectRequested += new Brividor.DrugsAndRecipes.SelectPatientHandler(FindPatient);
            clientPanelState.NewLetterRequested += new Brividor.DrugsAndRecipes.NewLetterHandler(ShowLetterDialog);
            // Patient selection, new letters and custom descriptions requested by the recipe panel
            // are answered by this form's dialogs.
            clientPanelState.CustomDescriptionRequested += new Brividor.DrugsAndRecipes.CustomDescriptionHandler(SelectPrestationDescription);
            
            if (options.AutoShowHints == true)
                clientPanelState.InitializeToolTips();


            // Options are applied only after every panel has been connected, so ApplyOptions
            // reaches fully wired controls.
            ApplyOptions();


            clockTimer.Enabled = true;

            // The warehouse menu item is only ever made visible here, when DatabaseLogPermission
            // is true; otherwise it keeps its designer visibility.
            if (database.CurrentUserDetails.DatabaseLogPermission == true)
                warehouseMenuItem.Visible = true;


            LogHelper.LogApplicationStarting(ResourceStrings.ApplicationStarting + i++);
            // Turn off stuffz
            billingEnabled = database.CurrentUserDetails.BillingPermission;
            // Without billing permission, the billing control and its button are hidden, but the
            // control stays wired to its data and events.
            if (!billingEnabled)
            {
                billingControl.Visible = false;
                billingButton.Visible = false;
            }

            // Don't allow any visit ability if they dont have visit permission
            scheduleControl.CustomAction1MenuStripItemVisible = clientListing.CustomAction1ButtonVisible = medicalVisitButton.Enabled = medicalVisitButton.Visible = database.CurrentUserDetails.VisitsPermission;


            // Whether the client profile is shown follows the user's ClientProfilePermission. The
            // chained assignment above ties four visit-related items to the single
            // VisitsPermission value.
            clientListing.ClientProfileShown = database.CurrentUserDetails.ClientProfilePermission;

            communicationsButton.ToolTipText = "";
            // The second billing button is given a refresh image and shows both the image and its
            // text.
            billingButton2.Image = ResourceStrings.nav_refresh_blue;
            billingButton2.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

            // This is the last numbered startup entry, stage 9, logged once the whole sequence has
            // finished.
            LogHelper.LogApplicationStarting(ResourceStrings.ApplicationStarting + i++);
        }
    }
}
