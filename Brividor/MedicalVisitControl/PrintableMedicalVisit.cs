/*
 * Builds a print-ready snapshot of one medical visit. The constructor copies the visit's date,
 * client and location, takes the section titles from the options, lays out header/detail text
 * pairs and flags which details are empty. For each measured value it records the name, unit and
 * reference value from the settings, plus that value's history across the supplied list of visits.
 * The header/detail pairs must exist before the hidden flags are computed, so the constructor sets
 * them first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Brividor.AppointmentClassLibrary;


namespace Brividor.MedicalVisitControl
{
    [Serializable]
    public class PrintableMedicalVisit
    {
        public PrintableMedicalVisit(MedicalVisit theVisit, VisitControlOptions options, List<MedicalVisit> allVisits)
        {
            this.DateTime = theVisit.DateTime;
            this.ClientFullName = theVisit.ClientFullName;
            this.LocationString = theVisit.LocationString;
            this.SectionTitles = options.detailsSectionNames;
            this.HeadersAndDetailsForPrinting = GetAllHeadersAndVisitFieldsForPrinting(theVisit, options);
            // Must follow the assignment above, because it reads HeadersAndDetailsForPrinting to
            // size and fill DetailHidden.
            CalculateIfDetailHidden();

            this.PrintableValues = new PrintableVisitValue[theVisit.Values.Length];

            for (int i = 0; i < theVisit.Values.Length; i++)
            {
                // Settings are taken by position i, so options.VisitValuesSettings needs at least
                // as many entries as the visit has values; the value itself is then read through
                // settings.generalIndex, not i.
                VisitDetailSettings settings = options.VisitValuesSettings[i];
                this.PrintableValues[i] = new PrintableVisitValue()
                {
                    ValueIndex = i,
                    Value = theVisit.Values[settings.generalIndex],
                    Name = settings.text,
                    Unit = settings.text2,
                    ReferenceValue = settings.text3
                };

                int valueHistoryIndex = 0;
                // One history entry per visit in allVisits, kept in that list's order; an empty
                // list gives an empty history array.
                this.PrintableValues[i].History = new GraphTableValues[allVisits.Count];

                foreach (MedicalVisit eachVisit in allVisits)
                {
                    GraphTableValues visitValues = new GraphTableValues();
                    visitValues.ID = eachVisit.ID;
                    visitValues.DateTime = eachVisit.DateTime;
                    visitValues.Value = eachVisit.Values[settings.generalIndex];
                    this.PrintableValues[i].History[valueHistoryIndex++] = visitValues;
                }
            }
        }

        public DateTime DateTime { get; set; }
        public string LocationString { get; set; }
        public string ClientFullName { get; set; }
        public string[] SectionTitles { get; private set; }
        public string[] HeadersAndDetailsForPrinting { get; private set; }
        public bool[] DetailHidden { get; private set; }
        public PrintableVisitValue[] PrintableValues { get; private set; }

        private void CalculateIfDetailHidden()
        {
            // Slots alternate header then text, so half the array length gives one flag per
            // detail; a detail is hidden when its text slot is null or empty, e.g. flag 3 checks
            // slot 7.
            this.DetailHidden = new bool[this.HeadersAndDetailsForPrinting.Length / 2];
            for (int i = 0; i < this.DetailHidden.Length; i++)
            {
                this.DetailHidden[i] = String.IsNullOrEmpty(this.HeadersAndDetailsForPrinting[i * 2 + 1]);
            }
        }

        public string[] GetAllHeadersAndVisitFieldsForPrinting(MedicalVisit visit, VisitControlOptions options)
        {
            int i = 0;
            int length = 24; //24 since we had a max of 24 visit detail headers
            VisitDetailSettings vds;
            string valueText;
            string valueHeader;

            // Fixed layout of 24 pairs in 48 slots; options.AllKindOfVisitDetailsSettings must
            // hold at least 24 entries.
            string[] VisitFieldsForPrinting = new string[length * 2];

            // fill headers and texts
            for (i = 0; i < length; i++)
            {
                vds = options.AllKindOfVisitDetailsSettings[i];
                // Details that generate no text leave both slots null, which later marks them
                // hidden.
                if (vds.generatesText == false)
                {
                    valueText = null;
                    valueHeader = null;
                }
                else
                {
                    // get header from visit settings
                    valueHeader = vds.text3;
                    // get value from visit details
                    valueText = visit.GetVisitDetail(vds.detailType);
                }

                //put header and value in separated cells of the array to print
                VisitFieldsForPrinting[i * 2] = valueHeader;
                VisitFieldsForPrinting[i * 2 + 1] = valueText;
            }
            return VisitFieldsForPrinting;
        }
    }
}
