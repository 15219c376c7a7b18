namespace Brividor.MedicalCabinetDatabase
{
}
