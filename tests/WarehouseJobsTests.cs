/*
 * Drives the warehouse panel against the main database: articles are created, stock is added and
 * removed through the panel's own quantity dialogs, and the list is then filtered by supplier and
 * exported to the report. BillingJobsTests.AnswerDialogs runs each action and passes the forms it
 * opens to a callback, here MoveStock or an inline lambda. The strings it returns are searched for
 * the low-stock warning. The panel and WarehouseDB are linked both ways before any reload. A
 * second test queries FindItems directly with two pathologies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brividor.MedicalCabinetDatabase;
using Brividor.WarehouseClassLibrary;
using Brividor.WarehousePanelLibrary;
using Xunit;

namespace Brividor.Tests
{
    // The warehouse panel joined as MainForm joins it (MainForm.Panels.cs), its jobs through the 028 dialogs, against
    // the SQL Server stand-in on 2301.
    [Collection("Forms")]
    public class WarehouseJobsTests
    {
        /// <summary>Types the quantity in the add or remove dialog and presses its button.</summary>
        private static void MoveStock(Form form, string dialog, string number, string button, decimal quantity)
        {
            // The callback can be given forms other than the wanted dialog, so any form whose Name
            // differs is left untouched.
            if (form.Name != dialog)
                return;
            ((NumericUpDown)form.Controls.Find(number, true).Single()).Value = quantity;
            ((Button)form.Controls.Find(button, true).Single()).PerformClick();
        }

        [Fact]
        public void ArticlesAreMadeStockedAndReportedThroughThePanelDialogs()
        {
            MainDatabase database = MainDatabaseTests.OpenMainDatabase();
            WarehousePanelControl warehousePanel = new WarehousePanelControl();
            // The panel in its window, shown, as the main window holds it.
            Form mainWindow = new Form();
            mainWindow.Controls.Add(warehousePanel);
            mainWindow.Show();
            // Both links are set: the panel reads and writes through WarehouseDB, and WarehouseDB
            // points back at the panel.
            warehousePanel.WarehouseDB = database.WarehouseDB;
            database.WarehouseDB.WarehouseControl = warehousePanel;
            warehousePanel.Options = new WarehouseOptions();
            warehousePanel.BillingPermission = true;
            ToolStrip toolStrip = (ToolStrip)warehousePanel.Controls.Find("toolStrip", true).Single();
            WarehouseListControl list = (WarehouseListControl)warehousePanel.Controls.Find("warehouseListControl", true).Single();
            string gauze = "Garza" + Guid.NewGuid().ToString("N").Substring(0, 6);
            string gloves = "Guanti" + Guid.NewGuid().ToString("N").Substring(0, 6);
            string supplier = "Farmacia " + gauze;
            // This first reload, and the one after the inserts, run under AnswerDialogs so that
            // any form they open is answered instead of blocking the test.
            BillingJobsTests.AnswerDialogs(() => warehousePanel.ReloadWarehouse());
            // The article dialog stops at a hidden resource name (README); the articles are saved as the panel
            // saves the dialog's article.
            database.WarehouseDB.CreateWarehouseItem(new WarehouseItem(0, database.WarehouseDB.WarehouseTableIndex, gauze, 10f) { SupplierName = supplier, WarningTreshold = 3f });
            database.WarehouseDB.CreateWarehouseItem(new WarehouseItem(0, database.WarehouseDB.WarehouseTableIndex, gloves, 100f) { SupplierName = "Medical Nord", WarningTreshold = 20f });
            BillingJobsTests.AnswerDialogs(() => warehousePanel.ReloadWarehouse());

            // The add button works on the selected article, so the gauze is picked first.
            // SelectSingleItem returns false if it cannot select the item.
            Assert.True(list.SelectSingleItem(list.WarehouseList.Single(i => i.Name == gauze)));
            BillingJobsTests.AnswerDialogs(() => ((Button)warehousePanel.Controls.Find("buttonAddQuantity", true).Single()).PerformClick(),
                form => MoveStock(form, "AddQuantityDialog", "numericUpDownAddAvailability", "btnAddAvailability", 5));
            // The gauze is selected again so that the remove button also acts on it.
            Assert.True(list.SelectSingleItem(list.WarehouseList.Single(i => i.Name == gauze)));
            List<string> lowStock = BillingJobsTests.AnswerDialogs(() => ((Button)warehousePanel.Controls.Find("buttonRemoveQuantity", true).Single()).PerformClick(),
                form => MoveStock(form, "RemoveQuantityDialog", "numericUpDownRemoveAvailability", "btnRemoveAvailability", 12));

            // 10 + 5 - 12 is under the threshold of 3: the panel warns.
            Assert.Contains(lowStock, d => d.EndsWith("Low quantity"));
            List<WarehouseItem> saved = database.WarehouseDB.FindItems(new WarehouseItemFindData());
            // The database holds the moved stock, 10 + 5 - 12 = 3, while the gloves, never moved,
            // keep 100.
            Assert.Equal(3f, saved.Single(i => i.Name == gauze).QuantityAvailable);
            Assert.Equal(100f, saved.Single(i => i.Name == gloves).QuantityAvailable);

            // The find dialog by supplier (its seventh text box) leaves the one article in the list.
            BillingJobsTests.AnswerDialogs(() => ((ToolStripButton)toolStrip.Items["toolStripButtonFilter"]).Checked = true,
                form => { if (form is FindWarehouseItemDialog) form.Controls.Find("layoutPanel", true).Single().Controls.OfType<TextBox>().ElementAt(6).Text = supplier; });
            // The supplier name holds the unique gauze name, so exactly one article matches. Its
            // threshold of 3 is read back unchanged.
            WarehouseItem found = Assert.Single(list.WarehouseList);
            Assert.Equal(gauze, found.Name);
            Assert.Equal(3f, found.WarningTreshold);

            // The warehouse report lists the articles found.
            List<WarehouseItem> reported = null;
            // The menu path is Import/Export, then Export, then Report.
            BillingJobsTests.AnswerDialogs(() => ((ToolStripDropDownItem)((ToolStripDropDownItem)((ToolStripDropDownItem)toolStrip.Items["toolStripDropDownButtonImportExport"]).DropDownItems["exportToolStripMenuItem"]).DropDownItems["exportReportMenu"]).PerformClick(),
                form => { if (form is WarehouseReportDialog) reported = ((WarehouseListControl)form.Controls.Find("warehouseListControl", true).Single()).WarehouseList; });
            // Only the gauze is reported, because the supplier filter set above is still on.
            Assert.Equal(gauze, Assert.Single(reported).Name);
            // Disposing the window also disposes the panel it holds.
            mainWindow.Dispose();
        }

        [Fact]
        public void ArticlesAreFoundByAnyOfTwoPathologies()
        {
            MainDatabase database = MainDatabaseTests.OpenMainDatabase();
            string asthma = "Asma" + Guid.NewGuid().ToString("N").Substring(0, 6);
            string cough = "Tosse" + Guid.NewGuid().ToString("N").Substring(0, 6);
            database.WarehouseDB.CreateWarehouseItem(new WarehouseItem(0, database.WarehouseDB.WarehouseTableIndex, "Spray", 5f) { Pathology = asthma }, false);
            database.WarehouseDB.CreateWarehouseItem(new WarehouseItem(0, database.WarehouseDB.WarehouseTableIndex, "Sciroppo", 5f) { Pathology = cough }, false);
            WarehouseItemFindData findData = new WarehouseItemFindData();
            // Each pathology name is fresh, so only the two articles made here can match, one for
            // each name.
            findData.pathologies.AddRange(new[] { asthma, cough });

            // Both articles are returned, Sciroppo before Spray even though Spray was created
            // first, so the assertion depends on the order FindItems returns.
            Assert.Equal(new[] { "Sciroppo", "Spray" }, database.WarehouseDB.FindItems(findData).ConvertAll(i => i.Name));
        }
    }
}
