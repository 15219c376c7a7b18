/*
 * Runs end-to-end scenarios against the main database that wire together the schedule, the SMS
 * gateway, Outlook sync and the prestations panel the same way the main form does. Results are
 * read back from the database, from a local HTTP endpoint or from Outlook's calendar. Modal
 * dialogs opened by a click are driven by WinForms timers that tick inside the modal message loop
 * and act on matching open forms. Objects whose constructors cannot finish are allocated without a
 * constructor and their fields are filled by reflection. Each name gets a GUID fragment, so rows
 * from different runs never match each other's queries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Net;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using Brividor.AppointmentClassLibrary;
using Brividor.ClientListingControlLibrary;
using Brividor.DoctorsOffice;
using Brividor.MedicalCabinetDatabase;
using Brividor.Prestations;
using Brividor.Prestations.PanelLibrary;
using Brividor.VelriTra.Office;
using Brividor.WeeklyScheduleControl;
using Outlook = Microsoft.Office.Interop.Outlook;
using Xunit;
using ClickATellGateway = Brividor.ClickATellProviderGateway.ClickATellProviderGateway;
using ClickATellOptions = Brividor.ClickATellProviderGateway.Options;

namespace Brividor.Tests
{
    // Prestations, SMS reminders and sync, joined as MainForm (MainForm.Panels.cs, MainForm.Configuration.cs) joins them,
    // against the SQL Server stand-in (2301) and the ClickATell provider stand-in (2303, the gateway's proxy).
    [Collection("Forms")]
    public class PrestationsSmsSyncTests
    {
        /// <summary>The schedule control: its constructor stops where the fingerprint check reads its hidden
        /// registry key (ScheduleControl.EventsFieldsAndConstructor.cs:128); the constructor runs to there on the object.</summary>
        private static ScheduleControl NewScheduleControl()
        {
            // GetUninitializedObject allocates the object with every field at its default and runs
            // no constructor.
            object control = FormatterServices.GetUninitializedObject(typeof(ScheduleControl));
            try
            {
                // Invoking the ConstructorInfo on an existing instance runs the constructor body
                // on that object, so every field assigned before the throw stays set.
                typeof(ScheduleControl).GetConstructor(Type.EmptyTypes).Invoke(control, null);
            }
            catch (TargetInvocationException)
            {
            }
            // The partly built control is returned; members the constructor never reached stay at
            // their defaults, which is why the caller then sets the database, supplier and options
            // itself.
            return (ScheduleControl)control;
        }

        [Fact]
        public void AppointmentReminderReachesTheProviderThroughClickATell()
        {
            // The gateway encodes its text with System.Web, which under Mono swaps System.Web's configuration
            // in for the program's own (and its appSettings, the proxy) the first time: that happens here,
            // and the opener below puts the test's own back.
            System.Web.HttpUtility.UrlEncode("Promemoria Rossi", System.Text.Encoding.ASCII);
            MainDatabase mainDB = MainDatabaseTests.OpenMainDatabase();
            mainDB.ScheduleDB.PrestationsSupplier = mainDB.PrestationsDB;
            // Six hex characters from a new GUID make the surname unique, so the provider's lines
            // and the database queries pick out only this run's patients.
            string surname = "Sms" + Guid.NewGuid().ToString("N").Substring(0, 6);
            int clientID = ScheduleDatabaseTests.MakePatient(surname);
            // A second patient whose number has the country prefix in its "00" form and a space after it.
            string spaced = "Sms" + Guid.NewGuid().ToString("N").Substring(0, 6);
            int spacedID = ScheduleDatabaseTests.MakePatient(spaced);
            using (SqlConnection connection = new SqlConnection(MainDatabaseTests.ConnectionString))
            {
                connection.Open();
                // One command updates both patients: after the first run only the number and the
                // ID parameters change, so the second patient gets the same tax codes.
                SqlCommand mobile = new SqlCommand("UPDATE Clients SET MobileNumber = @MobileNumber, TaxIDNumber = @TaxIDNumber, TaxIDNumber2 = @TaxIDNumber2 WHERE ID = @ID", connection);
                mobile.Parameters.AddWithValue("@MobileNumber", "+393331234567");
                mobile.Parameters.AddWithValue("@TaxIDNumber", "RSSPLA70A02H501X");
                mobile.Parameters.AddWithValue("@TaxIDNumber2", "01234567890");
                mobile.Parameters.AddWithValue("@ID", clientID);
                mobile.ExecuteNonQuery();
                mobile.Parameters["@MobileNumber"].Value = "0039 3331234568";
                mobile.Parameters["@ID"].Value = spacedID;
                mobile.ExecuteNonQuery();
            }
            // An appointment three working days ahead, inside the reminders' window (a week ahead) and booked
            // more than a day before its reminder.
            DateTime start = DateTime.Today.AddDays(3).AddHours(11);
            // Each pass moves the appointment one day later; for example, if today plus three days
            // is a Sunday, it moves to the Monday at 11:00, or further if that day is a holiday.
            while (start.DayOfWeek == DayOfWeek.Sunday || Brividor.VelriTra.DatesHelper.IsHoliday(start))
                start = start.AddDays(1);
            Appointment appointment = new Appointment(0, start, TimeSpan.FromMinutes(30), clientID, surname, "Paolo",
                new DateTime(1970, 1, 2), new DateTime(2020, 5, 6), System.Drawing.Color.Empty, "Controllo", 1);
            mainDB.ScheduleDB.CreateAppointmentSynchronous(appointment, false);
            // A second patient's appointment the same day, without a mobile number: no reminder for it.
            string noMobile = "NoSms" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // This patient is made without a mobile number, so its appointment must never reach
            // the provider.
            Appointment unsent = new Appointment(0, start.AddHours(1), TimeSpan.FromMinutes(30), ScheduleDatabaseTests.MakePatient(noMobile), noMobile, "Paolo",
                new DateTime(1970, 1, 2), new DateTime(2020, 5, 6), System.Drawing.Color.Empty, "Controllo", 1);
            mainDB.ScheduleDB.CreateAppointmentSynchronous(unsent, false);
            // Two hours after the first appointment, for the patient whose number is written as
            // "0039 " followed by a space.
            mainDB.ScheduleDB.CreateAppointmentSynchronous(new Appointment(0, start.AddHours(2), TimeSpan.FromMinutes(30), spacedID, spaced, "Paolo",
                new DateTime(1970, 1, 2), new DateTime(2020, 5, 6), System.Drawing.Color.Empty, "Controllo", 1), false);

            // The schedule as MainForm.Panels.cs joins it (the SMS services need none of the constructor's steps
            // after the fingerprint check).
            ScheduleControl scheduleControl = NewScheduleControl();
            // The schedule control and the schedule database point at each other, the same two-way
            // link the sync form relies on for its data.
            scheduleControl.ScheduleDB = mainDB.ScheduleDB;
            scheduleControl.PrestationsSupplier = mainDB.PrestationsDB;
            mainDB.ScheduleDB.ScheduleControl = scheduleControl;
            ScheduleControlOptions options = new ScheduleControlOptions();
            // Each brace token is filled per appointment; the check on the message text expects,
            // in order, the surname, the first tax code, the second tax code and the appointment's
            // ID, followed by the time.
            options.AutoSmsOptions.presetTextToSend = "Promemoria {COGNOME} {CODICE_FISCALE} {PARTITA_IVA} {ID_APPUNTAMENTO_PER_CLIENTE} {ORA_APPUNTAMENTO}";
            // The reminder window here is six days ahead, so the appointment, three or more
            // working days away, falls inside it.
            options.AutoSmsOptions.DaysScheduleAhead = 6;
            // With automatic scheduling on, the first pass sends the reminders once the gateway
            // has been handed to the schedule.
            options.AutoSmsOptions.automaticPerformScheduling = true;
            scheduleControl.Options = options;

            // The gateway as its options dialog sets it up: the plain HTTP API, an account.
            ClickATellGateway gateway = new ClickATellGateway();
            // With a two-digit default prefix of 39, both numbers are expected to leave without
            // "+" or "00" and without the space: "+393331234567" becomes "393331234567".
            ClickATellOptions gatewayOptions = new ClickATellOptions { UseNewApiUrl = false, TwoDigitDefaultPrefix = "39" };
            gatewayOptions.Credentials.Add("from", "DocOffice");
            gatewayOptions.Credentials.Add("api_id", "1234");
            gatewayOptions.Credentials.Add("user", "studio");
            gatewayOptions.Credentials.Add("password", "segreto");
            gateway.Options = gatewayOptions;
            // It stands as MainForm's gateway where the plug-in's would (its name is hidden, README), whose login
            // MainForm checks as it makes it; then MainForm's own step hands it on, and the schedule's first pass sends.
            Brividor.DoctorsOffice.LogHelper.Initialize();
            // Only the four fields set below are filled on this MainForm; nothing else of its
            // constructor has run.
            OutlookSync.MainForm mainForm = (OutlookSync.MainForm)FormatterServices.GetUninitializedObject(typeof(OutlookSync.MainForm));
            ClientListingControl listing = new ClientListingControl();
            SetField(mainForm, "options", new Brividor.DoctorsOffice.Configuration.Options { ScheduleOptions = options });
            SetField(mainForm, "scheduleControl", scheduleControl);
            SetField(mainForm, "clientListing", listing);
            SetField(mainForm, "smsGateway", gateway);
            // The login check must succeed before the gateway is handed on; the test stops here if
            // the gateway rejects its credentials.
            Assert.True(mainForm.CheckSmsLogin(true));
            // InitializeSmsGateway is private, so it is called through reflection, just as
            // MainForm's own setup would call it.
            typeof(OutlookSync.MainForm).GetMethod("InitializeSmsGateway", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(mainForm, null);
            // Handing the gateway on is checked on the client listing's private field, which must
            // hold the very same instance.
            Assert.Same(gateway, typeof(ClientListingControl).GetField("smsGateway", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(listing));

            // Read back from the provider stand-in.
            string received = "";
            // Polls at most 100 times about 100 ms apart, roughly ten seconds, and stops early
            // once both patients' surnames have arrived.
            for (int i = 0; i < 100 && !(received.Contains(surname) && received.Contains(spaced)); i++)
            {
                
                Thread.Sleep(100);
                // DoEvents runs pending window messages and timer ticks on this thread, which is
                // where the schedule's sending pass runs.
                Application.DoEvents();
                // Each GET returns everything received so far, so received is replaced, not
                // appended to.
                using (WebClient client = new WebClient())
                    received = client.DownloadString("http://127.0.0.1:2303/received");
            }
            // The message carries the appointment as its client ID, the patient's number and the filled text.
            string line = Array.Find(received.Split('\n'), l => l.Contains(surname));
            // The fields are tab-separated: index 1 is the client message ID, index 2 the number
            // and index 5 the text.
            string[] fields = line.Split('\t');
            Assert.Equal(appointment.MultiDoctorAppointmentID.ToString(), fields[1]);
            Assert.Equal("393331234567", fields[2]);
            // StartsWith is used because the time of the appointment, written after the ID,
            // depends on the local time format.
            Assert.StartsWith("Promemoria " + surname + " RSSPLA70A02H501X 01234567890 " + appointment.ID + " ", fields[5]);
            Assert.DoesNotContain(noMobile, received);
            string spacedLine = Array.Find(received.Split('\n'), l => l.Contains(spaced));
            Assert.NotNull(spacedLine);
            // The "0039 3331234568" form is normalised to the same plain "39" form as the "+39"
            // number.
            Assert.Equal("393331234568", spacedLine.Split('\t')[2]);
            // The sent reminder is marked on its appointment, the other stays unsent.
            object sent = null;
            // SmsScheduled reads as DBNull until the reminder is marked, so the loop stops once it
            // reads a bool, after at most about five seconds.
            for (int i = 0; i < 50 && !(sent is bool); i++)
            {
                Thread.Sleep(100);
                Application.DoEvents();
                sent = DatabaseManagerTests.Scalar("SELECT SmsScheduled FROM Appointments WHERE AppointmentID = @p0", appointment.RealAppointmentID);
            }
            Assert.Equal(true, sent);
            // The appointment without a mobile number never had a reminder, so its column stays
            // NULL.
            Assert.Equal(DBNull.Value, DatabaseManagerTests.Scalar("SELECT SmsScheduled FROM Appointments WHERE AppointmentID = @p0", unsent.RealAppointmentID));
        }
    
        /// <summary>
        /// GetField with these flags searches only non-public instance fields of the runtime type;
        /// a missing name returns null and SetValue then throws NullReferenceException.
        /// </summary>
        private static void SetField(object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
        }

        /// <summary>Confirms the dialog of type T as soon as it is shown (its accept button).</summary>
        private static System.Windows.Forms.Timer ConfirmWhenShown<T>() where T : Form
        {
            // A WinForms timer ticks on the UI thread, including inside a modal dialog's message
            // loop, which is how the accept button gets clicked while ShowDialog is blocking.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // The open forms are copied first, because clicking the accept button can close a
                // form and change Application.OpenForms during the loop.
                foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
                {
                    // No form is recorded as done, so a dialog that is still visible on a later
                    // tick is confirmed again; the timer keeps running until the caller disposes
                    // it.
                    if (form is T && form.Visible)
                        ((IButtonControl)form.AcceptButton).PerformClick();
                }
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void TwoAppointmentsAreSyncedIntoOutlook()
        {
            MainDatabase mainDB = MainDatabaseTests.OpenMainDatabase();
            mainDB.ScheduleDB.PrestationsSupplier = mainDB.PrestationsDB;
            string surname = "Outlook" + Guid.NewGuid().ToString("N").Substring(0, 6);
            int clientID = ScheduleDatabaseTests.MakePatient(surname);
            // The two starts fall on different days and times, so each synced item can be matched
            // by its start time alone.
            DateTime first = DateTime.Today.AddDays(3).AddHours(9);
            DateTime second = DateTime.Today.AddDays(4).AddHours(15).AddMinutes(30);
            foreach (DateTime start in new[] { first, second })
            {
                mainDB.ScheduleDB.CreateAppointmentSynchronous(new Appointment(0, start, TimeSpan.FromMinutes(40), clientID, surname, "Paolo",
                    new DateTime(1970, 1, 2), new DateTime(2020, 5, 6), System.Drawing.Color.Empty, "Visita " + surname, 1), false);
            }

            // The sync form on the schedule's data; this week's and next month's appointments, each created in Outlook.
            OutlookSyncOptions options = new OutlookSyncOptions();
            options.doOuFromDatePreset = FromDatePreset.Today;
            options.doOuToDatePreset = ToDatePreset.OneMonthFromNow;
            // Patients are not synced; appointments are created and modified but nothing is
            // deleted in Outlook.
            options.doOuPatientsToSync = TriState.No;
            options.doOuHowCreate = TriState.Yes;
            options.doOuHowModify = TriState.Yes;
            options.doOuHowDelete = TriState.No;
            // The timer confirms the recap dialog that opens during the sync; both are disposed
            // when the using block ends, which stops the timer.
            using (OutlookSyncForm form = new OutlookSyncForm(new ScheduleSyncDataProvider(mainDB.ScheduleDB, 1)))
            using (System.Windows.Forms.Timer confirm = ConfirmWhenShown<OutlookRecapDialog>())
            {
                // The options must be set before Show so the form loads with this date range and
                // these choices.
                form.Options = options;
                form.Show();
                ((Button)form.Controls.Find("button3", true)[0]).PerformClick();
            }

            // Read back from Outlook's calendar.
            Outlook.MAPIFolder calendar = new Outlook.ApplicationClass().Session.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderCalendar);
            // Only items whose subject matches this run's surname are collected, so older items in
            // the same calendar are ignored.
            List<Outlook._AppointmentItem> synced = new List<Outlook._AppointmentItem>();
            foreach (Outlook._AppointmentItem item in calendar.Items)
            {
                // The patient's name leads the subject.
                if (item.Subject == surname + " Paolo - Visita " + surname)
                    synced.Add(item);
            }
            // Exactly two items must match: one per appointment, with no duplicates.
            Assert.Equal(2, synced.Count);
            // Outlook's Duration is in minutes, matching the 40-minute appointments.
            Assert.Contains(synced, item => item.Start == first && item.Duration == 40);
            Assert.Contains(synced, item => item.Start == second && item.Duration == 40);
        }
    
        /// <summary>Runs the action once on each dialog of type T as it is shown.</summary>
        private static System.Windows.Forms.Timer WhenShown<T>(Action<T> action) where T : Form
        {
            // Forms already handled are remembered, so the action runs only once for each dialog
            // instance even while it stays visible across several ticks.
            List<Form> handled = new List<Form>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
                {
                    // A dialog is acted on only once it is visible, so the controls the action
                    // fills already exist and the dialog's modal loop is running.
                    if (form is T && form.Visible && !handled.Contains(form))
                    {
                        handled.Add(form);
                        action((T)form);
                    }
                }
            };
            timer.Start();
            return timer;
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // The search covers every nested child; indexing [0] throws IndexOutOfRangeException
            // when no control has that name.
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>The prestations panel as MainForm.Panels.cs joins it, for a user with every permission.</summary>
        private static PrestationsPanelControl NewPrestationsPanel(MainDatabase mainDB)
        {
            // The panel and the prestations database point at each other, as in the main form.
            PrestationsPanelControl panel = new PrestationsPanelControl();
            panel.PrestationsDB = mainDB.PrestationsDB;
            mainDB.PrestationsDB.PrestationsControl = panel;
            panel.Options = new PrestationsOptions();
            // Billing, edit and fee permissions are all granted, so every toolbar button the tests
            // click is enabled.
            panel.SetBillingPermission(true);
            panel.EditPermission = true;
            panel.FeesPermission = true;
            return panel;
        }

        private static void Click(PrestationsPanelControl panel, string button)
        {
            // Items[button] looks the item up by its Name on the panel's first tool strip; a
            // missing name gives null and the click throws.
            panel.Controls.OfType<ToolStrip>().First().Items[button].PerformClick();
        }

        // An item of the price lists dialog's toolbar menus.
        private static ToolStripItem PriceListsMenuItem(DiscountedPriceListsDialog dialog, string name)
        {
            // Only one level of drop-down items is searched; First throws
            // InvalidOperationException when no item has the name.
            return dialog.Controls.OfType<ToolStrip>().First().Items.OfType<ToolStripDropDownItem>()
                .SelectMany(d => d.DropDownItems.OfType<ToolStripItem>()).First(i => i.Name == name);
        }

        [Fact]
        public void PrestationAddedInThePanelIsSaved()
        {
            MainDatabase mainDB = MainDatabaseTests.OpenMainDatabase();
            PrestationsPanelControl panel = NewPrestationsPanel(mainDB);
            string name = "Detartrasi" + Guid.NewGuid().ToString("N").Substring(0, 6);
            string code = "D" + Guid.NewGuid().ToString("N").Substring(0, 8);

            // The dialog opened by the new-prestation button is filled and accepted from the timer
            // while the button's click is still waiting on it.
            using (WhenShown<PrestationDialog2>(dialog =>
            {
                Find<TextBox>(dialog, "nameTextBox").Text = name;
                Find<TextBox>(dialog, "codeTextBox").Text = code;
                Find<NumericUpDown>(dialog, "costNumericUpDown").Value = 80;
                dialog.AcceptButton.PerformClick();
            }))
            {
                // Saved, then the list's reload stops at its hidden text (README, "Prestations, SMS, sync").
                Assert.Throws<ArgumentException>(() => Click(panel, "newPrestationButton"));
            }

            // The list is read again from the database, and Single requires exactly one prestation
            // with this unique name.
            Prestation saved = mainDB.PrestationsDB.GetPrestationList(true).Single(p => p.Name == name);
            Assert.True(saved.ID > 0);
            Assert.Equal(code, saved.Code);
            Assert.Equal(80, saved.Cost);
        }

        [Fact]
        public void CategoryAddedInThePanelIsSavedAndReadBack()
        {
            MainDatabase mainDB = MainDatabaseTests.OpenMainDatabase();
            PrestationsPanelControl panel = NewPrestationsPanel(mainDB);
            string name = "Igiene" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // The categories as the database holds them (they load with the prestations).
            mainDB.PrestationsDB.GetPrestationList(true);
            // The count is taken after loading from the database, so the check after the dialog
            // measures the database's categories.
            int before = Prestation.Categories.Count;

            using (WhenShown<CategoriesDialog>(dialog =>
            {
                ((ToolStrip)Find<ToolStrip>(dialog, "tsCommands")).Items["tsAddCategory"].PerformClick();
                Find<TextBox>(dialog, "txtCategoryName").Text = name;
                Find<Button>(dialog, "btnCategoriesOk").PerformClick();
            }))
            {
                Click(panel, "categoriesButton");
            }

            // Read again from the database: the earlier categories stay, the new one is there with its ID.
            mainDB.PrestationsDB.GetPrestationList(true);
            // Exactly one category more than before shows that the new one was saved and none was
            // duplicated or lost.
            Assert.Equal(before + 1, Prestation.Categories.Count);
            Assert.NotEqual(0, Prestation.Categories.Single(c => c.Name == name).ID);
        }

        [Fact]
        public void DiscountedPriceListAddedInThePanelIsSavedAndReadBack()
        {
            MainDatabase mainDB = MainDatabaseTests.OpenMainDatabase();
            PrestationsPanelControl panel = NewPrestationsPanel(mainDB);
            string name = "Convenzione" + Guid.NewGuid().ToString("N").Substring(0, 6);

            // Two timers nest: the price lists dialog opens first, and its new-list item opens the
            // single-list dialog modally, which the first timer fills and accepts before the outer
            // dialog is closed.
            using (WhenShown<DiscountedPriceListDialog>(dialog =>
            {
                // The name box and the discount are taken as the dialog's last text box and last
                // numeric box.
                dialog.Controls.OfType<TextBox>().Last().Text = name;
                dialog.Controls.OfType<NumericUpDown>().Last().Value = 15;
                dialog.AcceptButton.PerformClick();
            }))
            using (WhenShown<DiscountedPriceListsDialog>(dialog =>
            {
                PriceListsMenuItem(dialog, "mNewPriceListMIt").PerformClick();
                dialog.Close();
            }))
            {
                Click(panel, "discountedPriceListsButton");
            }

            // Reading back with LoadDiscountedPriceListsOnly checks the saved discount, 15
            // percent, under the new name.
            DiscountedPriceList saved = mainDB.PrestationsDB.LoadDiscountedPriceListsOnly().Single(l => l.Name == name);
            Assert.Equal(15, saved.DefaultDiscountPercent);
        }
    
        [Fact]
        public void DiscountedPriceListEditedInThePanelIsSavedAndReadBack()
        {
            MainDatabase mainDB = MainDatabaseTests.OpenMainDatabase();
            PrestationsPanelControl panel = NewPrestationsPanel(mainDB);
            string name = "Convenzione" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // The list is saved with ID 0 and a 10 percent discount, so the dialog has an existing
            // list to pick before editing it.
            mainDB.PrestationsDB.SaveDiscountedPriceLists(new List<DiscountedPriceList> { new DiscountedPriceList(0, name) { DefaultDiscountPercent = 10 } }, null, null, null);

            // The list chosen in the dialog's list box, renamed and given another discount through its edit item.
            using (WhenShown<DiscountedPriceListDialog>(dialog =>
            {
                dialog.Controls.OfType<TextBox>().Last().Text = name + " bis";
                dialog.Controls.OfType<NumericUpDown>().Last().Value = 25;
                dialog.AcceptButton.PerformClick();
            }))
            using (WhenShown<DiscountedPriceListsDialog>(dialog =>
            {
                ToolStrip toolStrip = dialog.Controls.OfType<ToolStrip>().First();
                ToolStripComboBox lists = toolStrip.Items.OfType<ToolStripComboBox>().First();
                // The saved list is picked by its unique name from the dialog's combo box, so the
                // edit item applies to it.
                lists.SelectedItem = lists.Items.OfType<DiscountedPriceList>().Single(l => l.Name == name);
                PriceListsMenuItem(dialog, "mEditPriceListMIt").PerformClick();
                dialog.Close();
            }))
            {
                Click(panel, "discountedPriceListsButton");
            }

            // Only the renamed list is looked up; finding it with 25 percent shows that both the
            // name and the discount reached the database.
            DiscountedPriceList saved = mainDB.PrestationsDB.LoadDiscountedPriceListsOnly().Single(l => l.Name == name + " bis");
            Assert.Equal(25, saved.DefaultDiscountPercent);
        }

        [Fact]
        public void ScheduleAddedAndEditedInThePanelIsSavedAndReadBack()
        {
            MainDatabase mainDB = MainDatabaseTests.OpenMainDatabase();
            PrestationsPanelControl panel = NewPrestationsPanel(mainDB);
            string name = "Ortodonzia" + Guid.NewGuid().ToString("N").Substring(0, 6);

            using (WhenShown<ScheduleDialog>(dialog =>
            {
                Find<TextBox>(dialog, "nameTextBox").Text = name;
                Find<TextBox>(dialog, "descriptionTextBox").Text = "Controlli mensili";
                dialog.AcceptButton.PerformClick();
            }))
            using (WhenShown<SchedulesDialog>(dialog =>
            {
                // Adding opens the schedule dialog modally; the first timer fills and accepts it
                // before the click returns here.
                Find<ToolStrip>(dialog, "m_Toolbar").Items["m_addSchedule"].PerformClick();
                // The new schedule, the list's last, edited again before the dialog closes.
                ListView list = Find<ListView>(dialog, "m_lv_SchedulesList");
                // The newly added schedule is taken to be the list's last row, so editing it opens
                // the schedule dialog a second time.
                list.Items[list.Items.Count - 1].Selected = true;
                Find<ToolStrip>(dialog, "m_Toolbar").Items["m_editSchedule"].PerformClick();
                dialog.Close();
            }))
            {
                Click(panel, "schedulesButton");
            }

            // LoadSchedules is given true, and Single requires exactly one schedule with the new
            // name, so the second edit must not have created a copy.
            Schedule saved = mainDB.PrestationsDB.LoadSchedules(true).Single(s => s.Name == name);
            Assert.True(saved.ID > 0);
            Assert.Equal("Controlli mensili", saved.Description);
        }
    }
}
