/*
 * Drives the billing control end to end against a database. Each test gets a main database and
 * builds the control by reflection, because its constructor stops at an activation check. The
 * control is joined to the billing, prestations and warehouse databases, and the tests create
 * bills from prestations. The billing cache is cleared before each read-back, so the checked
 * values come from storage and not from objects the control still holds. AnswerDialogs runs an
 * action while a UI timer inspects and answers every modal form, so commands that open dialogs run
 * unattended.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml;
using Brividor.Billing;
using Brividor.Billing.BillingControlLibrary;
using Brividor.ClientClassLibrary;
using Brividor.MedicalCabinetDatabase;
using Brividor.Prestations;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace Brividor.Tests
{
    // The billing jobs from the billing control, made and joined as MainForm joins it (MainForm.Panels.cs), against
    // the SQL Server stand-in on 2301. Where the README lists a hidden-string stop, the job is not tried past it.
    [Collection("Forms")]
    public class BillingJobsTests
    {
        /// <summary>
        /// Reads a private instance field by name; a wrong name makes GetField return null, and the
        /// GetValue call then throws NullReferenceException.
        /// </summary>
        private static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        /// <summary>The control's constructor, then its steps past the activation check (which refuses here).</summary>
        private static BillingControl MakeBillingControl()
        {
            // The object is allocated first and the constructor is then invoked on that same
            // instance, so the partly built control survives when the activation check throws and
            // the exception is swallowed.
            BillingControl billingControl = (BillingControl)FormatterServices.GetUninitializedObject(typeof(BillingControl));
            try { typeof(BillingControl).GetConstructor(Type.EmptyTypes).Invoke(billingControl, null); }
            catch (TargetInvocationException) { }
            // Runs the designer setup directly so the designer's controls exist wherever the
            // constructor stopped.
            typeof(BillingControl).GetMethod("InitializeComponent", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(billingControl, null);
            ComboBox paymentMethodCombo = (ComboBox)Field(billingControl, "paymentMethodCombo");
            // The combo gets one string per enum value; a later test checks that the count matches
            // the enum.
            paymentMethodCombo.Items.Clear();
            foreach (var paymentMethodType in Enum.GetValues(typeof(PaymentMethodType)))
                paymentMethodCombo.Items.Add(Bill.GetPaymentMethodString((PaymentMethodType)paymentMethodType));
            // The tab images come next; they are hidden (README, hidden-string stops).
            foreach (string heading in new[] { "footerHeading", "notesHeading" })
            {
                object pageHeading = Field(billingControl, heading);
                EventInfo opening = pageHeading.GetType().GetEvent("OpeningDialog");
                // Binds each heading's OpeningDialog event to the control's private handler by
                // name, so renaming that handler breaks this only when it runs.
                opening.AddEventHandler(pageHeading, Delegate.CreateDelegate(opening.EventHandlerType, billingControl, "OnHeadingEditRequested"));
            }
            return billingControl;
        }

        /// <summary>The control joined to the database as MainForm.Panels.cs joins it. SetupBillNumberings stops at
        /// the bill printer's hidden registry key (README), after the numbering, its options and the bill
        /// grid are set up.</summary>
        private static BillingControl JoinBillingControl(MainDatabase database)
        {
            BillingControl billingControl = MakeBillingControl();
            billingControl.BillingDB = database.BillingDB;
            billingControl.PrestationsSupplier = database.PrestationsDB;
            billingControl.WarehouseSupplier = database.WarehouseDB;
            database.BillingDB.BillingControl = billingControl;
            // The join depends on SetupBillNumberings throwing ArgumentException at this point; if
            // it stops throwing, every test that joins the control fails here.
            Assert.Throws<ArgumentException>(() => billingControl.SetupBillNumberings());
            // The bill shows the VAT columns (the user's column choice).
            billingControl.Options.BillColumnsToShow |= BillColumnFlags.Vat | BillColumnFlags.AmountPlusVat;
            return billingControl;
        }

        /// <summary>Runs the action; each dialog or message box it opens is looked at, then the project's
        /// dialogs are accepted (their accept button) and message boxes closed, as a user would.</summary>
        internal static List<string> AnswerDialogs(Action action, Action<Form> look = null)
        {
            List<string> seen = new List<string>();
            // A Windows Forms timer ticks through the message loop, so it still fires while a
            // modal dialog's own loop runs inside the action.
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                // The open forms are copied to a list first, because closing a form changes
                // Application.OpenForms during the loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    seen.Add(form.GetType().Name + ": " + form.Text);
                    look?.Invoke(form);
                    // A form that already has a DialogResult is closing; it is logged and shown to
                    // the callback but not clicked again.
                    if (form.DialogResult != DialogResult.None)
                        continue;
                    // Forms from the project's assemblies are accepted through their accept
                    // button; forms defined in the Windows Forms assembly, or forms with no accept
                    // button, are just closed.
                    if (form.AcceptButton != null && form.GetType().Assembly != typeof(Form).Assembly)
                        form.AcceptButton.PerformClick();
                    else
                        form.Close();
                }
            };
            timer.Start();
            // The timer is stopped and disposed in finally, so no ticks reach later tests even
            // when the action throws.
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        /// <summary>A command of one of the control's tool bar menus, by the names the designer gives them.</summary>
        private static ToolStripItem MenuItem(BillingControl billingControl, string menu, string item)
        {
            // Single throws when the tool strip is missing or when more than one control has that
            // name.
            ToolStrip toolStrip = (ToolStrip)billingControl.Controls.Find("toolStrip1", true).Single();
            return ((ToolStripDropDownItem)toolStrip.Items[menu]).DropDownItems[item];
        }

        private static List<PrestationInApp> Prestations(params Prestation[] prestations)
        {
            // A null discounted price makes each line bill at the prestation's full price.
            return prestations.Select(p => new PrestationInApp(p, null)).ToList();
        }

        /// <summary>
        /// By the later sums, the fifth argument is the price (80, 45.5, 30) and the thirteenth the
        /// VAT percent (22, 22, 0).
        /// </summary>
        private static readonly Prestation Visita = new Prestation(0, 1, "Visita", 30, 80, "V1", "", "Visita", "", 0, 0, 0, 22, 0, false, 0, false, false);
        private static readonly Prestation Ecg = new Prestation(0, 1, "ECG", 30, 45.5, "E1", "", "ECG", "", 0, 0, 0, 22, 0, false, 0, false, false);
        private static readonly Prestation Certificato = new Prestation(0, 1, "Certificato", 15, 30, "C1", "", "Certificato", "", 0, 0, 0, 0, 0, false, 0, false, false);

        private static Client MakeClient()
        {
            // A random six-character suffix gives each test its own patient, so the report test
            // finds only that test's bills.
            string surname = "Neri" + Guid.NewGuid().ToString("N").Substring(0, 6);
            return new Patient { ID = ScheduleDatabaseTests.MakePatient(surname), Surname = surname, Name = "Paolo" };
        }

        [Fact]
        public void TwoBillsFromPrestationsAreNumberedInTurnAndReadBackWithTheirVatAndDiscount()
        {
            MainDatabase database = MainDatabaseTests.OpenMainDatabase();
            BillingControl billingControl = JoinBillingControl(database);
            Client client = MakeClient();

            // The two Visita entries should become a single line of quantity 2.
            Bill first = (Bill)billingControl.CreateBillWithDetails(DateTime.Today, client, Prestations(Visita, Ecg, Visita, Certificato), null, BillType.Bill, null, false);
            // The second bill's visit is at the patient's price list, 10% off.
            DiscountedPriceList priceList = new DiscountedPriceList(1, "Convenzione") { DefaultDiscountPercent = 10 };
            // 10% off the 80 visit gives 72; with the untaxed 30 certificate, the second bill sums
            // to 102 with 72 × 0.22 = 15.84 of VAT.
            List<PrestationInApp> discounted = new List<PrestationInApp> { new PrestationInApp(Visita, new DiscountedPrice(Visita, priceList)), new PrestationInApp(Certificato, null) };
            // The extra arguments are expected to mark the bill paid with the given payment
            // method, as the assertions below check.
            Bill second = (Bill)billingControl.CreateBillWithDetails(DateTime.Today, client, discounted, null, BillType.Bill, null, false, null, true, (int)PaymentMethodType.Pagodil);

            // Two bills made in a row take consecutive numbers.
            Assert.Equal(first.Number + 1, second.Number);
            database.BillingDB.ClearCache(false);
            Bill firstFound = database.BillingDB.GetBillByID(first.ID);
            Bill secondFound = database.BillingDB.GetBillByID(second.ID);
            // The two visits are one line of quantity 2.
            Assert.Equal(new[] { "V1", "E1", "C1" }, firstFound.Items.Select(i => i.Code).ToArray());
            Assert.Equal(2, firstFound.Items[0].Quantity);
            // 2 × 80 + 45.5 + 30 = 235.5; only 205.5 of that carries 22% VAT, because the
            // certificate is at 0%.
            Assert.Equal(235.5, firstFound.AmountsSum, 6);
            Assert.Equal(205.5 * 0.22, firstFound.VatSum, 6);
            Assert.Equal(72 + 30, secondFound.AmountsSum, 6);
            Assert.Equal(72 * 0.22, secondFound.VatSum, 6);
            // The last payment method of the enum is shown and kept.
            Assert.True(secondFound.Paid);
            Assert.Equal((int)PaymentMethodType.Pagodil, secondFound.PaymentMethod);
            Assert.Equal(Bill.GetPaymentMethodString(PaymentMethodType.Pagodil), secondFound.PaymentMethodString);
            // The data combo must hold one entry for each payment method.
            Assert.Equal(Enum.GetValues(typeof(PaymentMethodType)).Length, ((ComboBox)billingControl.Controls.Find("dataComboBox", true).Single()).Items.Count);
        }

        [Fact]
        public void TotalRowLeftOffThePrintStaysOffAfterTheBillIsSavedAndReadBack()
        {
            MainDatabase database = MainDatabaseTests.OpenMainDatabase();
            BillingControl billingControl = JoinBillingControl(database);
            Bill bill = (Bill)billingControl.CreateBillWithDetails(DateTime.Today, MakeClient(), Prestations(Certificato), null, BillType.Bill, null, false);
            // As the total row dialog's "don't print" box leaves it.
            bill.TotalRows.Add(new TotalRow(bill.TotalRows.Count, "Bollo", Operation.Stamp, 2) { DontPrint = true });
            // ModifyBill writes the added row to the database; without it the read-back would not
            // contain the row.
            database.BillingDB.ModifyBill(bill);

            database.BillingDB.ClearCache(false);
            TotalRow found = database.BillingDB.GetBillByID(bill.ID).TotalRows.Last();
            Assert.Equal("Bollo", found.Name);
            Assert.True(found.DontPrint);
        }

        [Fact]
        public void DeletingABillLineKeepsTheDiscountsOfTheLinesBelowIt()
        {
            MainDatabase database = MainDatabaseTests.OpenMainDatabase();
            BillingControl billingControl = JoinBillingControl(database);
            DiscountedPriceList priceList = new DiscountedPriceList(1, "Convenzione") { DefaultDiscountPercent = 10 };
            List<PrestationInApp> prestations = new List<PrestationInApp> { new PrestationInApp(Certificato, null),
                new PrestationInApp(Visita, new DiscountedPrice(Visita, priceList)), new PrestationInApp(Ecg, null) };
            // The lines are C1, then V1 at the discounted price, then E1, so deleting the first
            // line moves a discounted line up to the top.
            Bill bill = (Bill)billingControl.CreateBillWithDetails(DateTime.Today, MakeClient(), prestations, null, BillType.Bill, null, false);

            // The first line's delete button, as the user clicks it: the two lines below move up.
            using (Form form = new Form())
            {
                form.Controls.Add(billingControl);
                // The control is hosted in a shown form because Button.PerformClick does nothing
                // when the button cannot be selected, which is the case for one that is not
                // visible.
                form.Show();
                TableLayoutPanel grid = (TableLayoutPanel)Field(billingControl, "billLayoutPanel");
                ((Button)grid.GetControlFromPosition(0, 1)).PerformClick();
                // Copies the grid's state back into the bill, so bill.Items shows the deletion.
                billingControl.GetBillChanges();
            }

            Assert.Equal(new[] { "V1", "E1" }, bill.Items.Select(i => i.Code).ToArray());
            // The discount has to move up with V1 and not stay on its old row position.
            Assert.NotNull(bill.Items[0].DiscountedPrice);
            Assert.Null(bill.Items[1].DiscountedPrice);
        }

        [Fact]
        public void CreditNoteFromABillCarriesItsItemsAndLinksBothWays()
        {
            // A cancelled bill is deleted, and the schedule clears it from its appointments: the schedule
            // control is joined too, as MainForm joins it.
            ScheduleJobsTests.MakeScheduleControl(out MainDatabase database);
            BillingControl billingControl = JoinBillingControl(database);
            Bill bill = (Bill)billingControl.CreateBillWithDetails(DateTime.Today, MakeClient(), Prestations(Visita, Certificato), null, BillType.Bill, null, false);

            // A new bill with no patient: its details dialog refuses the empty surname, then is cancelled.
            int visits = 0;
            Bill refused = null;
            // On its first sighting the details dialog is accepted and refuses the empty surname;
            // the callback closes it on a later tick, so a count above one shows that the refusal
            // kept the dialog open.
            AnswerDialogs(() => refused = billingControl.CreateBillWithDetails(DateTime.Today, null), form =>
            {
                if (form is BillDetailsDialog && visits++ > 0)
                    form.Close();
            });
            Assert.True(visits > 1);
            Assert.Null(refused);

            // The credit note command of the bill's menu; its details dialog is accepted.
            List<string> dialogs = AnswerDialogs(() => MenuItem(billingControl, "addSpecialButton", "addPaymentToolStripMenuItem").PerformClick());

            Assert.Contains(dialogs, d => d.StartsWith("BillDetailsDialog"));
            database.BillingDB.ClearCache(false);
            Bill found = database.BillingDB.GetBillByID(bill.ID);
            // The bill's IDRef points to the credit note, and the credit note's IDRef points back
            // to the bill.
            Bill credit = database.BillingDB.GetBillByID(found.IDRef);
            Assert.Equal(BillType.Refund, credit.Type);
            Assert.Equal(bill.ID, credit.IDRef);
            Assert.Equal(bill.ClientSurname, credit.ClientSurname);
            Assert.Equal(new[] { "V1", "C1" }, credit.Items.Select(i => i.Code).ToArray());
            // 80 + 30 = 110 in all, and only the visit is taxed: 80 × 0.22 = 17.6.
            Assert.Equal(110, credit.AmountsSum, 6);
            Assert.Equal(80 * 0.22, credit.VatSum, 6);
        }

        [Fact]
        public void PatientBillingReportFindsThePatientsBillsForTheReportViewer()
        {
            MainDatabase database = MainDatabaseTests.OpenMainDatabase();
            BillingControl billingControl = JoinBillingControl(database);
            Client client = MakeClient();
            billingControl.CreateBillWithDetails(DateTime.Today, client, Prestations(Visita, Ecg), null, BillType.Bill, null, false);
            billingControl.CreateBillWithDetails(DateTime.Today, client, Prestations(Certificato), null, BillType.Bill, null, false);
            string report = null;
            List<BillItem> reported = null;

            // As the patient listing's quick billing report asks it (MainForm's CreateClientBillingReport).
            List<string> dialogs = AnswerDialogs(() => billingControl.CreateBillingReport(client, 1), form =>
            {
                if (!(form is BillsReportDialog))
                    return;
                ReportViewer viewer = (ReportViewer)form.Controls.Find("reportViewer1", true).Single();
                report = viewer.LocalReport.ReportEmbeddedResource;
                // The first data source is read as a BindingSource of bill items, which is what
                // the report is given to show.
                reported = ((BindingSource)viewer.LocalReport.DataSources[0].Value).Cast<BillItem>().ToList();
            });

            // The message lists the dialogs seen, which helps when the report dialog never opened.
            Assert.True(report != null, string.Join("; ", dialogs));
            Assert.EndsWith("BillReport6.rdlc", report);
            // The items of the patient's two bills.
            Assert.Equal(new[] { "C1", "E1", "V1" }, reported.Select(i => i.Code).OrderBy(c => c).ToArray());
            Assert.Equal(155.5, reported.Sum(i => i.Amount), 6);
        }

        [Fact]
        public void ElectronicInvoiceOfABillFromTheDatabaseIsWrittenAndReadBack()
        {
            MainDatabase database = MainDatabaseTests.OpenMainDatabase();
            BillingControl billingControl = JoinBillingControl(database);
            Bill bill = (Bill)billingControl.CreateBillWithDetails(DateTime.Today, MakeClient(), Prestations(Visita, Certificato), null, BillType.Bill, null, false);
            string root = Path.Combine(Path.GetTempPath(), "b019-fe-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            FatturaElettronicaOptions options = new FatturaElettronicaOptions();
            options.UseClientPEC = false;
            options.ExportFolder = Path.Combine(root, "fe");
            options.PartitaIVAPaese = "IT";
            options.PartitaIVA = "01234567890";
            // A counter of "41" is expected back in the file name as _00041.
            options.ProgressivoInvio = "41";
            billingControl.Options.FatturaElettronicaOptions = options;
            try
            {
                // Closing the open bills and clearing the cache makes ShowBill load the bill from
                // the database.
                billingControl.CloseAllBills();
                database.BillingDB.ClearCache(false);
                Assert.True(billingControl.ShowBill(bill.ID));

                // The export command of the bill's menu; the missing-address alert and the completion message are answered.
                List<string> dialogs = AnswerDialogs(() => MenuItem(billingControl, "printButton", "simulateLaserPrintToolStripMenuItem").PerformClick());

                // No dialog seen may have the error word in its title.
                Assert.DoesNotContain(dialogs, d => d.Contains("Errore"));
                string file = Assert.Single(Directory.GetFiles(root, "*.xml", SearchOption.AllDirectories));
                Assert.EndsWith("IT01234567890_00041.xml", file);
                XmlDocument doc = new XmlDocument();
                using (FileStream stream = File.OpenRead(file))
                    doc.Load(stream);
                Assert.Equal(bill.Number.ToString(), doc.SelectSingleNode("//DatiGeneraliDocumento/Numero").InnerText);
                Assert.Equal(bill.ClientSurname, doc.SelectSingleNode("//CessionarioCommittente//Cognome").InnerText);
                Assert.Equal(2, doc.SelectNodes("//DettaglioLinee").Count);
                CultureInfo invariant = CultureInfo.InvariantCulture;
                // The summary for the 22% rate is picked out, and numbers are parsed with the
                // invariant culture because the XML uses dot decimals.
                XmlNode taxed = doc.SelectNodes("//DatiRiepilogo").Cast<XmlNode>().Single(n => double.Parse(n["AliquotaIVA"].InnerText, invariant) == 22);
                Assert.Equal(80, double.Parse(taxed["ImponibileImporto"].InnerText, invariant));
                Assert.Equal(17.6, double.Parse(taxed["Imposta"].InnerText, invariant));
            }
            finally
            {
                // Removes the temp folder and the exported file even when an assertion fails.
                Directory.Delete(root, true);
            }
        }
    }
}
