/*
 * Holds export settings: an output file path, eight fixed decimal parameters, a string-to-int code
 * map, flags and numeric codes. The class is Serializable, and XmlIgnore makes XmlSerializer skip
 * codeLinks, so that map is neither written nor read with the XML form.
 */
using System;
using System.Collections.Generic;
using Brividor.Billing;
using Brividor.Billing.BillingControlLibrary;

namespace Brividor.Billing.BillingControlLibrary
{
    [Serializable]
    public class TeamSystemExportSettings
    {
        public MissingCodeLinkBehaviour missingCodeLinkBehaviour;
        public string filePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop) + "//Pazienti.txt";
        public decimal[] fixedParamters = new decimal[8];
        [System.Xml.Serialization.XmlIgnore]
        public Dictionary<string, int> codeLinks = new Dictionary<string, int>();
        public bool showPhoneNumberFormatErrors = true;

        public TeamSystemExportSettings()
        {
            // Only these two codes get non-zero defaults; the other properties start at zero or
            // false.
            CodiceEsenteIVA = 308;
            CodiceBollo = 315;
        }

        public float StampValue { get; set; }
        public int CodiceEsenteIVA { get; set; }
        public int CodiceBollo { get; set; }
        public int ContoRicavoBollo { get; set; }

        public bool UseTesseraSanitaria { get; set; }
        public int TesseraSanitariaTipoSpesa { get; set; }
        public int TesseraSanitariaFlagSpesa { get; set; }
    }
}
