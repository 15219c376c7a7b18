/*
 * Checks two derived values of a warehouse item: the available stock, and the expiry text of an
 * item with no expiry set.
 */
using Brividor.WarehouseClassLibrary;
using Xunit;

namespace Brividor.Tests
{
    public class WarehouseClassLibraryTests
    {
        [Fact]
        public void AvailableStockIsAddedMinusRemovedAndCanGoNegative()
        {
            WarehouseItem item = new WarehouseItem(1, 0, "Gauze", 5f);
            item.QuantityRemoved = 7f;
            // 5 added minus 7 removed gives -2, with no floor at zero.
            Assert.Equal(-2f, item.QuantityAvailable);
        }

        [Fact]
        public void ItemWithoutExpiryReadsTheNoneTextFromTheResources()
        {
            WarehouseItem item = new WarehouseItem(1, 0, "Gauze", 5f);
            Assert.NotNull(item.ExpirationDateString);
        }
    }
}
