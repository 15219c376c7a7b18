/*
 * Delegate type for callbacks that take a SelectedWarehouseItem and return a bool.
 */
namespace Brividor.WarehouseClassLibrary
{
    public delegate bool SelectedWarehouseItemHandler(SelectedWarehouseItem selectedItem);
}
