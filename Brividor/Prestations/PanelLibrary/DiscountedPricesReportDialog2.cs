using System.Collections.Generic;
using System.Windows.Forms;

namespace Brividor.Prestations.PanelLibrary
{
    /// <summary>
    /// Shows the prices of a discounted price list in a read-only grid, one row per prestation.
    /// </summary>
    public class DiscountedPricesReportDialog2 : Form
    {
        public DiscountedPricesReportDialog2(List<SimpleDiscountedPrice> prices)
        {
            DataGridView grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.DataSource = prices;
            Controls.Add(grid);
        }
    }
}
