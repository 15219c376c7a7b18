/*
 * Serializable settings object holding a hint flag, two integer arrays exposed through properties,
 * an alert day count and a threshold warning flag.
 */
using System;
using System.Windows.Forms;

namespace Brividor.WarehousePanelLibrary
{
    [Serializable]
    public class WarehouseOptions
    {
        public bool autoShowHints = true;
        /// <summary>
        /// The getter hands back the stored array itself, so changing its elements changes these
        /// options.
        /// </summary>
        public int[] ColumnWidths
        {
            set { columnWidths = value; }
            get { return columnWidths; }
        }
        public int[] ColumnOrders
        {
            set { columnOrders = value; }
            get { return columnOrders; }
        }

        public int DaysBeforeExpirationAlert { get; set; }
        /// <summary>
        /// Only code in this assembly can set this flag.
        /// </summary>
        public bool ShowWarningForQuantityTresholds { get; internal set; }
        private int[] columnWidths;
        private int[] columnOrders;
    }
}
