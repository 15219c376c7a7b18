using System.Collections.Generic;
using System.Windows.Forms;

namespace Brividor.WarehouseClassLibrary
{
    /// <summary>
    /// Shows a list of warehouse items as given, for reading; the caller has already blanked
    /// what the user may not see.
    /// </summary>
    public class WarehouseReportDialog : Form
    {
        private WarehouseListControl warehouseListControl;

        public WarehouseReportDialog(List<WarehouseItem> items)
        {
            this.warehouseListControl = new WarehouseListControl();
            this.SuspendLayout();
            this.warehouseListControl.Dock = DockStyle.Fill;
            this.warehouseListControl.Name = "warehouseListControl";
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.warehouseListControl);
            this.Name = "WarehouseReportDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Warehouse";
            this.ResumeLayout(false);
            this.warehouseListControl.WarehouseList = items;
        }
    }
}
