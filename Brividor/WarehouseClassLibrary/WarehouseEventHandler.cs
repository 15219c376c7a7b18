/*
 * Delegate type for callbacks that receive a WarehouseItem and return a bool.
 */
namespace Brividor.WarehouseClassLibrary
{
    public delegate bool WarehouseEventHandler(WarehouseItem item);    
}
