/*
 * Delegate type for callbacks that take an int index and return a string.
 */
namespace Brividor.WarehouseClassLibrary
{
    public delegate string DoctorNameHandler(int doctorIndex);
}
