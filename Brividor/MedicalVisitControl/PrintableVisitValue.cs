using System;

namespace Brividor.MedicalVisitControl
{
    /// <summary>
    /// One visit value of a PrintableMedicalVisit, with its history across all visits; the
    /// property names are the fields the visit report reads.
    /// </summary>
    [Serializable]
    public class PrintableVisitValue
    {
        public int ValueIndex { get; set; }
        public Decimal Value { get; set; }
        public string Name { get; set; }
        public string Unit { get; set; }
        public string ReferenceValue { get; set; }
        public GraphTableValues[] History { get; set; }
    }
}
