using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using AutomationDaemon;
using Brividor.ClientClassLibrary;
using PatientDatabaseLibrary;
using Xunit;
using DaemonOptions = AutomationDaemon.Options;

namespace Brividor.Tests
{
    // The automation daemon (036) as its form and its -Background threads join it, against the SQL
    // Server stand-in (2301), the ClickATell stand-in (api.clickatell.com on this machine by its host table)
    // and the SMTP stand-in (2304, STARTTLS with the certificate .ci/run makes Mono trust).
    public class AutomationDaemonTests
    {
        /// <summary>What the installer writes: the folder of DoctorsOffice.exe.config, which names the
        /// database computer; then the login dialog as the form opens it (sa's password).</summary>
        private static DaemonOptions Login()
        {
            // Points the installation folder at the test's base directory, with any trailing '/'
            // trimmed ("/x/bin/" becomes "/x/bin"); this has to be written before LoadOptions
            // reads it.
            Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\ZalvazoDordalin\DoctorsOffice", "InstallationDirectory", AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/'));
            DaemonOptions options = DaemonOptions.LoadOptions();
            using (LoginDialog dialog = new LoginDialog(options))
            {
                // Single throws unless exactly one text box sits among the dialog's direct
                // controls.
                dialog.Controls.OfType<TextBox>().Single().Text = "sa";
                // Shown first because PerformClick does nothing on a button that cannot be
                // selected, which is the case on a form never shown. PerformClick then runs the
                // accept handler synchronously, and OK means the login was taken.
                dialog.Show();
                dialog.AcceptButton.PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
            return options;
        }

        /// <summary>Answers the modal dialogs a click opens: each step runs, in order, once the form it
        /// expects is the last one open. Posted to the form, so that a dialog a step opens gets the next
        /// ticks; after a minute every form is closed, so a stuck dialog fails the test.</summary>
        private static Timer Answer(params Func<Form, bool>[] steps)
        {
            Queue<Func<Form, bool>> queue = new Queue<Func<Form, bool>>(steps);
            // One minute from the start, not from the last step, so the whole sequence shares one
            // deadline.
            DateTime end = DateTime.Now.AddMinutes(1);
            // True from posting a step until that step starts, so a busy UI thread never gets two
            // copies of the same step queued.
            bool posted = false;
            // A Windows Forms timer ticks on the UI thread, and only while a message loop runs,
            // such as the one inside ShowDialog. The caller's using disposes it, which stops the
            // ticks.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (o, e) =>
            {
                // The last visible entry in OpenForms is the most recently opened form still
                // shown, taken as the one on top.
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                if (DateTime.Now > end)
                {
                    timer.Stop();
                    // Closed newest first, so each nested modal loop ends from the inside out.
                    // BeginInvoke keeps the closes out of this tick.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToList())
                        form.BeginInvoke(new Action(form.Close));
                    return;
                }
                if (top == null || posted || queue.Count == 0)
                    return;
                posted = true;
                top.BeginInvoke(new Action(() =>
                {
                    // Cleared before the step runs. A step that opens a modal dialog does not
                    // return until that dialog closes, and the ticks pumped inside it must be free
                    // to post the next step.
                    posted = false;
                    // A step is dequeued only when it returns true. One that returns false stays
                    // at the head and is offered to whatever form is on top at a later tick.
                    // Because the dequeue waits for the step to return, a step still blocked in a
                    // modal dialog is also the step offered to that dialog.
                    if (queue.Peek()(top))
                        queue.Dequeue();
                }));
            };
            timer.Start();
            return timer;
        }

        private static Button ButtonOf(Form form, string text)
        {
            // Looks only at the form's direct controls and matches the caption exactly. Single
            // throws when none or several match, which fails the test at that step.
            return form.Controls.OfType<Button>().Single(b => b.Text == text);
        }

        /// <summary>The add command's editor: the rule in its property grid, as the user fills it in.</summary>
        private static Func<Form, bool> AddRule(Action<AutomationRule> fill)
        {
            return form =>
            {
                // On the rules list the step clicks Add and returns false, so it stays queued. The
                // editor that Add opens becomes the top form, and the same step, offered to it,
                // fills and accepts the rule and returns true.
                if (form is AutomationsDialog)
                {
                    ButtonOf(form, "Add").PerformClick();
                    return false;
                }
                PropertyGrid grid = form.Controls.OfType<PropertyGrid>().Single();
                // The grid's selected object is the rule being edited, so the fill changes it in
                // place. Refresh shows the new values before the accept button is clicked.
                fill((AutomationRule)grid.SelectedObject);
                grid.Refresh();
                form.AcceptButton.PerformClick();
                return true;
            };
        }

        [Fact]
        public void RulesAreMadeListedEnabledAndDeletedInTheRulesDialog()
        {
            Login();
            // Random suffixes keep these names apart from rules stored by other runs, which the IN
            // query below depends on.
            string kept = "Compleanno " + Guid.NewGuid().ToString("N").Substring(0, 8), deleted = "Richiamo " + Guid.NewGuid().ToString("N").Substring(0, 8);
            List<string> listed = null;
            // As the form's rules button opens it (DemonForm itself needs the entry assembly, which the test host lacks).
            using (SqlConnection connection = new SqlConnection(MainDatabaseTests.ConnectionString))
            {
                connection.Open();
                // ShowDialog blocks until the third step clicks OK. Meanwhile the timer answers
                // the editor twice, then the list.
                using (AutomationsDialog rulesDialog = new AutomationsDialog(connection))
                using (Answer(
                    AddRule(rule => { rule.Name = kept; rule.TriggerBirthdayToday = true; rule.ActionSendSms = true; rule.ActionSmsContent = "Auguri [name]"; rule.FixedSendTime = new TimeSpan(9, 30, 0); }),
                    AddRule(rule => { rule.Name = deleted; rule.ActionSendEmail = true; rule.ActionEmailSubject = "Richiamo"; rule.ActionEmailContent = "Richiamo [name]"; }),
                    dialog =>
                    {
                        ListView list = dialog.Controls.OfType<ListView>().Single();
                        listed = list.Items.Cast<ListViewItem>().Select(i => i.Text).ToList();
                        // The kept rule's fill never sets Enabled, so checking its list item is
                        // what the Enabled assertion below tests.
                        list.Items.Cast<ListViewItem>().Single(i => i.Text == kept).Checked = true;
                        // The deleted rule is selected, not checked, for the Delete button.
                        list.Items.Cast<ListViewItem>().Single(i => i.Text == deleted).Selected = true;
                        ButtonOf(dialog, "Delete").PerformClick();
                        ButtonOf(dialog, "OK").PerformClick();
                        return true;
                    }))
                    rulesDialog.ShowDialog();
            }

            // Both names were listed before the delete, so a missing row below comes from Delete
            // and not from a failed add.
            Assert.Contains(kept, listed);
            Assert.Contains(deleted, listed);
            using (SqlConnection connection = new SqlConnection(MainDatabaseTests.ConnectionString))
            {
                connection.Open();
                // No ORDER BY: at most one row is expected.
                SqlCommand select = new SqlCommand("SELECT Name, Enabled, TriggerBirthdayToday, ActionSendSms, ActionSmsContent, FixedSendTime FROM AutomationRules WHERE Name IN (@Kept, @Deleted)", connection);
                select.Parameters.AddWithValue("@Kept", kept);
                select.Parameters.AddWithValue("@Deleted", deleted);
                using (SqlDataReader reader = select.ExecuteReader())
                {
                    Assert.True(reader.Read());
                    Assert.Equal(kept, reader["Name"]);
                    Assert.True((bool)reader["Enabled"]);
                    Assert.True((bool)reader["TriggerBirthdayToday"]);
                    Assert.True((bool)reader["ActionSendSms"]);
                    Assert.Equal("Auguri [name]", reader["ActionSmsContent"]);
                    // FixedSendTime comes back as a TimeSpan equal to the 9:30 set in the editor.
                    Assert.Equal(new TimeSpan(9, 30, 0), reader["FixedSendTime"]);
                    // A second row would mean the deleted rule is still stored.
                    Assert.False(reader.Read());
                }
            }
        }

        [Fact]
        public void WrongPasswordKeepsTheLoginDialogOpenAndSavesNothing()
        {
            // The good login runs first, so a password is saved before the wrong one is tried.
            DaemonOptions options = Login();
            Form shown = null;
            using (LoginDialog dialog = new LoginDialog(options))
            using (Answer(box =>
                {
                    // The login error, shown by CheckLogin.
                    shown = box;
                    // Closing the box ends its modal loop, which lets PerformClick below return.
                    box.Close();
                    return true;
                }))
            {
                dialog.Controls.OfType<TextBox>().Single().Text = "wrong";
                dialog.Show();
                dialog.AcceptButton.PerformClick();
                // None means the dialog neither accepted nor closed.
                Assert.Equal(DialogResult.None, dialog.DialogResult);
            }
            // The step must have run, and on a form other than the login dialog itself. Had it run
            // on the login dialog, it would have closed that dialog instead of the error.
            Assert.False(shown == null || shown is LoginDialog);
            // The password saved by the good login stays.
            Assert.Equal(options.SavedPassword, DaemonOptions.LoadOptions().SavedPassword);
        }

        [Fact]
        public void CycleSendsTheSmsToTheProviderAndTheEmailToTheMailServerAndMarksThemSent()
        {
            DaemonOptions options = Login();
            string marker = Guid.NewGuid().ToString("N").Substring(0, 10);
            int clientID;
            int ruleID;
            int memoRuleID;
            int noVisitRuleID;
            int appointmentID;
            using (SqlConnection connection = new SqlConnection(MainDatabaseTests.ConnectionString))
            {
                connection.Open();
                SqlCommand patient = new SqlCommand("INSERT INTO Clients (Surname, Name, BirthDate, MobileNumber, Email, CreationDate, PaintColour, referralID) "
                    + "VALUES (@Surname, 'Lucia', @BirthDate, '333 1234567', @Email, @CreationDate, 0, 0); SELECT SCOPE_IDENTITY()", connection);
                patient.Parameters.AddWithValue("@Surname", "Neri" + marker);
                // Born on this day forty years ago, so today is her birthday for the birthday
                // rules.
                patient.Parameters.AddWithValue("@BirthDate", DateTime.Today.AddYears(-40));
                patient.Parameters.AddWithValue("@Email", "lucia." + marker + "@example.org");
                patient.Parameters.AddWithValue("@CreationDate", DateTime.Today);
                // SCOPE_IDENTITY returns a decimal, so the value goes through Convert rather than
                // a cast.
                clientID = Convert.ToInt32(patient.ExecuteScalar());
                // The rule as the rules dialog saves it (CreateNewAutomationRule), enabled.
                SqlCommand rule = new SqlCommand("INSERT INTO AutomationRules (Name, Enabled, TriggerPrestationID1, TriggerPrestationInterval1, TriggerPrestationPresent1, "
                    + "TriggerPrestationID2, TriggerPrestationInterval2, TriggerPrestationPresent2, TriggerPrestationID3, TriggerPrestationInterval3, TriggerPrestationPresent3, "
                    + "TriggerBirthdayToday, FilterPatientCategoryID1, FilterPatientCategoryInclude1, FilterPatientCategoryID2, FilterPatientCategoryInclude2, "
                    + "FilterPatientCategoryID3, FilterPatientCategoryInclude3, ActionSendSms, ActionSendEmail, ActionEmailContent, ActionEmailSubject, "
                    + "ActionEmailMessageInterval, ActionSmsContent, ActionSmsMessageInterval, CooldownInterval, MemoStyleTrigger) "
                    + "VALUES (@Name, 1, @Prestation, @Interval, 0, 0, 0, 0, 0, 0, 0, @Birthday, 0, 0, 0, 0, 0, 0, 1, @SendEmail, @Email, @Subject, 1, @Sms, 1, 0, @Memo); SELECT SCOPE_IDENTITY()", connection);
                rule.Parameters.AddWithValue("@Name", "Compleanno " + marker);
                rule.Parameters.AddWithValue("@Prestation", 0);
                rule.Parameters.AddWithValue("@Interval", 0);
                rule.Parameters.AddWithValue("@Birthday", true);
                rule.Parameters.AddWithValue("@SendEmail", true);
                rule.Parameters.AddWithValue("@Email", "Tanti auguri [name] " + marker);
                rule.Parameters.AddWithValue("@Subject", "Auguri " + marker);
                rule.Parameters.AddWithValue("@Sms", "Auguri [name] " + marker);
                rule.Parameters.AddWithValue("@Memo", false);
                ruleID = Convert.ToInt32(rule.ExecuteScalar());
                // A memo rule (an SMS for the appointments of the next 24 hours) and the patient's appointment in 3 hours.
                rule.Parameters["@Name"].Value = "Promemoria " + marker;
                rule.Parameters["@Interval"].Value = 24;
                rule.Parameters["@Birthday"].Value = false;
                rule.Parameters["@SendEmail"].Value = false;
                rule.Parameters["@Sms"].Value = "Promemoria [name] " + marker;
                rule.Parameters["@Memo"].Value = true;
                memoRuleID = Convert.ToInt32(rule.ExecuteScalar());
                // A birthday rule for the patients with no appointment (any prestation, -1, absent) in the next 24 hours: not her.
                rule.Parameters["@Name"].Value = "Compleanno senza visita " + marker;
                rule.Parameters["@Prestation"].Value = -1;
                rule.Parameters["@Birthday"].Value = true;
                rule.Parameters["@Memo"].Value = false;
                noVisitRuleID = Convert.ToInt32(rule.ExecuteScalar());
            }

            // The appointment made as the schedule makes it.
            Brividor.AppointmentClassLibrary.Appointment appointment = new Brividor.AppointmentClassLibrary.Appointment(0, DateTime.Now.AddHours(3),
                TimeSpan.FromMinutes(30), clientID, "Neri" + marker, "Lucia", DateTime.Today.AddYears(-40), DateTime.Today, System.Drawing.Color.Empty, "Controllo", 1);
            Brividor.MedicalCabinetDatabase.MainDatabase mainDB = MainDatabaseTests.OpenMainDatabase();
            // The supplier is set before the create. The test then reads the stored ID back from
            // the object, which was built with ID 0.
            mainDB.ScheduleDB.PrestationsSupplier = mainDB.PrestationsDB;
            mainDB.ScheduleDB.CreateAppointmentSynchronous(appointment, false);
            appointmentID = appointment.ID;

            // The settings dialog as the form's settings button opens it; its SMS button opens the gateway's options.
            using (SettingsDialog dialog = new SettingsDialog(options, SmsHelpers.Gateway))
            using (Answer(gatewayDialog =>
                {
                    // Boxes are taken in control order. The fifth, "39", ends up in front of the
                    // mobile number, as the received line below shows: "333 1234567" arrives as
                    // "393331234567". The first, "Studio", is the field that follows it.
                    TextBox[] boxes = gatewayDialog.Controls.OfType<TextBox>().ToArray();
                    boxes[0].Text = "Studio";
                    boxes[1].Text = "api" + marker;
                    boxes[2].Text = "studio";
                    boxes[3].Text = "secret";
                    boxes[4].Text = "39";
                    gatewayDialog.Controls.OfType<CheckBox>().First().Checked = false;
                    gatewayDialog.AcceptButton.PerformClick();
                    return true;
                }))
            {
                TextBox[] boxes = dialog.Controls.OfType<TableLayoutPanel>().Single().Controls.OfType<TextBox>().ToArray();
                boxes[0].Text = "studio@example.org";
                boxes[1].Text = "secret";
                boxes[2].Text = "localhost";
                boxes[3].Text = "2304";
                boxes[4].Text = "Studio Test";
                foreach (CheckBox logOnly in dialog.Controls.OfType<TableLayoutPanel>().Single().Controls.OfType<CheckBox>())
                    logOnly.Checked = false;
                // Shown so its buttons can be clicked. The SMS button opens the gateway dialog
                // modally, and the timer step fills and accepts it before the settings dialog
                // itself is accepted.
                dialog.Show();
                ButtonOf(dialog, "SMS...").PerformClick();
                dialog.AcceptButton.PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                // Saved explicitly, because the checks below reload the options from storage, as
                // -Background does, and do not use this object.
                options.SaveOptions();
            }

            // As -Background runs it: the saved options, the gateway's options, a rules check, a send check.
            options = DaemonOptions.LoadOptions();
            // The gateway takes the reloaded SMS options, not the ones the dialog set in memory.
            SmsHelpers.Gateway.Options = options.SmsHostingOptions;
            Assert.True(AutomationHelpers.CheckAutomationRulesToTrigger(false, options.MinutesBetweenRulesCheck) >= 2);
            // Only lower bounds are checked. This test's own sends are three: the birthday SMS,
            // the birthday email and the memo SMS, which the queries below check one by one.
            Assert.True(AutomationHelpers.CheckScheduledAutomations(false, options, true) >= 3);

            using (SqlConnection connection = new SqlConnection(MainDatabaseTests.ConnectionString))
            {
                connection.Open();
                // ORDER BY IsEmail puts false first, so the SMS row is read before the email row.
                SqlCommand select = new SqlCommand("SELECT IsEmail, Recipient, SentOn, SentOk, Result FROM AutomationSchedule WHERE AutomationRuleID = @ID AND ClientID = @ClientID ORDER BY IsEmail", connection);
                select.Parameters.AddWithValue("@ID", ruleID);
                select.Parameters.AddWithValue("@ClientID", clientID);
                using (SqlDataReader reader = select.ExecuteReader())
                {
                    Assert.True(reader.Read());
                    Assert.False((bool)reader["IsEmail"]);
                    Assert.Equal("333 1234567", reader["Recipient"]);
                    Assert.NotEqual(DBNull.Value, reader["SentOn"]);
                    Assert.True((bool)reader["SentOk"]);
                    Assert.StartsWith("ID: ", (string)reader["Result"]);
                    Assert.True(reader.Read());
                    Assert.True((bool)reader["IsEmail"]);
                    Assert.True((bool)reader["SentOk"]);
                    Assert.Equal("OK", reader["Result"]);
                    Assert.False(reader.Read());
                }
                // Same query for the no-visit rule. It gives no row, since her appointment three
                // hours ahead keeps that rule off her.
                select.Parameters["@ID"].Value = noVisitRuleID;
                using (SqlDataReader reader = select.ExecuteReader())
                    Assert.False(reader.Read());
            }
            using (SqlConnection connection = new SqlConnection(MainDatabaseTests.ConnectionString))
            {
                connection.Open();
                // Both the appointment's SmsScheduled flag and exactly one sent memo SMS for her
                // client must be found.
                SqlCommand memo = new SqlCommand("SELECT A.SmsScheduled, S.SentOk FROM Appointments A INNER JOIN AutomationSchedule S ON S.ClientID = A.ClientID "
                    + "WHERE A.AppointmentID = @AppointmentID AND S.AutomationRuleID = @ID AND S.IsEmail = 0", connection);
                memo.Parameters.AddWithValue("@AppointmentID", appointmentID);
                memo.Parameters.AddWithValue("@ID", memoRuleID);
                using (SqlDataReader reader = memo.ExecuteReader())
                {
                    Assert.True(reader.Read());
                    Assert.True((bool)reader["SmsScheduled"]);
                    Assert.True((bool)reader["SentOk"]);
                    Assert.False(reader.Read());
                }
            }
            string received = new WebClient().DownloadString("http://api.clickatell.com/received");
            // [name] arrives as "lucia", in lower case, though the patient's Name is 'Lucia'.
            Assert.Contains("393331234567\tStudio\t004\tAuguri lucia " + marker, received);
            string mail = Directory.GetFiles(Path.Combine(Path.GetTempPath(), "SmtpStandIn"), "*.eml").Select(File.ReadAllText)
                .Single(m => m.Contains("Subject: Auguri " + marker) && m.Contains("<lucia." + marker + "@example.org>"));
            Assert.Contains("From: \"Studio Test\" <studio@example.org>", mail);
        }

        [Fact]
        public void CycleSchedulesACategoryRuleForThePatientsOfItsCategoryAndTheOtherRuleForTheRest()
        {
            Login();
            string marker = Guid.NewGuid().ToString("N").Substring(0, 10);
            int clientID;
            using (SqlConnection connection = new SqlConnection(MainDatabaseTests.ConnectionString))
            {
                connection.Open();
                // No Email column: both rules here send SMS only.
                SqlCommand patient = new SqlCommand("INSERT INTO Clients (Surname, Name, BirthDate, MobileNumber, CreationDate, PaintColour, referralID) "
                    + "VALUES (@Surname, 'Marco', @BirthDate, '333 7654321', @CreationDate, 0, 0); SELECT SCOPE_IDENTITY()", connection);
                patient.Parameters.AddWithValue("@Surname", "Verdi" + marker);
                patient.Parameters.AddWithValue("@BirthDate", DateTime.Today.AddYears(-30));
                patient.Parameters.AddWithValue("@CreationDate", DateTime.Today);
                clientID = Convert.ToInt32(patient.ExecuteScalar());
            }

            // Two categories, and the patient given both, as the patient database (007) saves them.
            PatientDatabase clientDB = (PatientDatabase)MainDatabaseTests.OpenMainDatabase().ClientDB;
            // Loaded first, so the list passed to the save keeps the existing categories and adds
            // the two new ones.
            clientDB.LoadPatientCategories();
            clientDB.SavePatientCategories(new List<PatientCategory>(clientDB.PatientCategories) { new PatientCategory { Name = "Sportivi " + marker }, new PatientCategory { Name = "Fumatori " + marker } }, new List<int>());
            // Looked up by name after the save, which the test depends on to give the new category
            // its ID.
            PatientCategory category = clientDB.PatientCategories.Single(c => c.Name == "Sportivi " + marker);
            // Marco gets both categories, but only the first is named in the rules below.
            clientDB.SavePatientCategoriesLinks(new List<PatientCategoryLink> { new PatientCategoryLink { PatientID = clientID, Category = category },
                new PatientCategoryLink { PatientID = clientID, Category = clientDB.PatientCategories.Single(c => c.Name == "Fumatori " + marker) } }, new List<PatientCategoryLink>());

            // Two birthday rules made in the rules dialog: one for the category's patients (two SMS a day apart, at midnight, already
            // passed today), one for the others.
            using (SqlConnection connection = new SqlConnection(MainDatabaseTests.ConnectionString))
            {
                connection.Open();
                using (AutomationsDialog rulesDialog = new AutomationsDialog(connection))
                using (Answer(
                    AddRule(rule => { rule.Name = "Sportivi " + marker; rule.Enabled = true; rule.TriggerBirthdayToday = true; rule.ActionSendSms = true; rule.FixedSendTime = TimeSpan.Zero; rule.ActionSmsMessageInterval = 24;
                        // Two texts for two messages. With FixedSendTime zero and
                        // ActionSmsMessageInterval 24, they fall at midnight tomorrow and midnight
                        // the day after, as asserted below.
                        rule.ActionSmsContent = AutomationRule.GenerateSplittedContentToSave(new[] { "Auguri [name]", "Ancora auguri [name]" }); rule.FilterPatientCategoryID1 = category.ID; rule.FilterPatientCategoryInclude1 = true; }),
                    AddRule(rule => { rule.Name = "Altri " + marker; rule.Enabled = true; rule.TriggerBirthdayToday = true; rule.ActionSendSms = true; rule.ActionSmsContent = "Auguri [name]"; rule.FilterPatientCategoryID1 = category.ID; rule.FilterPatientCategoryInclude1 = false; }),
                    dialog =>
                    {
                        ButtonOf(dialog, "OK").PerformClick();
                        return true;
                    }))
                    rulesDialog.ShowDialog();
            }

            // As -Background checks the rules.
            AutomationHelpers.CheckAutomationRulesToTrigger(false, DaemonOptions.LoadOptions().MinutesBetweenRulesCheck);

            using (SqlConnection connection = new SqlConnection(MainDatabaseTests.ConnectionString))
            {
                connection.Open();
                // LIKE '%marker' matches both rule names, since each ends with the marker, so rows
                // of either rule would be read here.
                SqlCommand select = new SqlCommand("SELECT R.Name, S.ScheduledDateTime FROM AutomationSchedule S INNER JOIN AutomationRules R ON R.ID = S.AutomationRuleID WHERE S.ClientID = @ClientID AND R.Name LIKE @Marker ORDER BY S.ScheduledDateTime", connection);
                select.Parameters.AddWithValue("@ClientID", clientID);
                select.Parameters.AddWithValue("@Marker", "%" + marker);
                using (SqlDataReader reader = select.ExecuteReader())
                {
                    Assert.True(reader.Read());
                    Assert.Equal("Sportivi " + marker, reader["Name"]);
                    Assert.Equal(DateTime.Today.AddDays(1), reader["ScheduledDateTime"]);
                    Assert.True(reader.Read());
                    Assert.Equal("Sportivi " + marker, reader["Name"]);
                    Assert.Equal(DateTime.Today.AddDays(2), reader["ScheduledDateTime"]);
                    // No third row: the other rule scheduled nothing for him.
                    Assert.False(reader.Read());
                }
            }
        }
    }
}
