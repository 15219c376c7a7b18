namespace Brividor.WarehouseClassLibrary
{
    /// <summary>
    /// Represents an item selected for a new location.
    /// </summary>
    public class SelectedWarehouseItem
    {
        /// <summary>
        /// Quantity selected.
        /// </summary>
        private float quantitySelected;

        /// <summary>
        /// The warehouse item.
        /// </summary>
        private WarehouseItem item;

        /// <summary>
        /// Create a new instance of this class with the given parameters.
        /// </summary>
        /// <param name="item">The warehouse item</param>
        /// <param name="quantitySelected">The selected quantity</param>
        public SelectedWarehouseItem(WarehouseItem item, float quantitySelected)
        {
            // Both values are stored exactly as given, with no null check on the item and no check
            // that the quantity is positive or within the item's stock.
            this.item = item;
            this.quantitySelected = quantitySelected;
        }

        /// <summary>
        /// Gets or sets the selected item.
        /// </summary>
        public WarehouseItem SelectedItem
        {
            get
            {
                return item;
            }
            set
            {
                // The pairing can be changed after construction, so a holder of this object must
                // not assume the item or quantity stay fixed.
                item = value;
            }
        }

        /// <summary>
        /// Gets or sets the quantity selected.
        /// </summary>
        public float QuantitySelected
        {
            get
            {
                return quantitySelected;
            }
            set
            {
                quantitySelected = value;
            }
        }
    }
}
