using System;
using System.Text;

namespace Brividor.Prestations
{
    /// <summary>
    /// The doctor's fee for one prestation of an appointment or one bill item (ReferenceID).
    /// </summary>
    [Serializable()]
    public class DoctorFee
    {
        public enum DoctorFeeType
        {
            AssociatedWithAppointment,
            AssociatedWithBill,
            PrestationPrice,
            PrestationPriceWith80Percent,
            PerHourAndPerMinute,
            PrestationFee
        }

        public int ID { get; set; }
        public float Amount { get; set; }
        public int DoctorIndex { get; set; }
        public int ReferenceID { get; set; }
        public int VATPercent { get; set; }
        public DoctorFeeType FeeType { get; set; }
        public int DiscountedPriceID { get; set; }
        public int ExtraValue { get; set; }

        /// <summary>
        /// The capital letters of the fee type's name, for a narrow column: PrestationFee gives "PF".
        /// </summary>
        public string FeeTypeLetters
        {
            get
            {
                StringBuilder letters = new StringBuilder();
                foreach (char c in FeeType.ToString())
                {
                    if (char.IsUpper(c))
                    {
                        letters.Append(c);
                    }
                }
                return letters.ToString();
            }
        }
    }
}
