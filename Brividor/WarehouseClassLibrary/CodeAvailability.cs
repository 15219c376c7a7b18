/*
 * Enum of three code states; the Serializable attribute lets its values be stored along with
 * serialized objects.
 */
namespace Brividor.WarehouseClassLibrary
{
    [System.Serializable]
    public enum CodeAvailability { Available, UsedInTasks, UsedInWarehouse }
}
