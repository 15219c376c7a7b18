namespace Brividor.MedicalCabinetDatabase
{
    /// <summary>
    /// The category of a row of the GenericSubjects table, which tells whether that kind of data
    /// is shared by all doctors. The number is stored in the database.
    /// </summary>
    public enum GenericSubjectGroup
    {
        Billing = 0,
        Prestations = 1,
        AppointmentLocations = 2,
        Colours = 3,
        WarehouseArticles = 4
    }
}
