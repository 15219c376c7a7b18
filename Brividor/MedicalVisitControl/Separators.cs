namespace Brividor.MedicalVisitControl
{
    /// <summary>
    /// Separators of the visit control: a multi-line address becomes one line by turning each
    /// line break into a comma and space.
    /// </summary>
    internal static class Separators
    {
        public const string sep = "\r\n";
        public const string comma = ", ";
    }
}
