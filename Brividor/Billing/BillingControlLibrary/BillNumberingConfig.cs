/*
 * Plain data record that links a bill table index to a location index and a doctor index, with its
 * own ID. It holds no logic. Every property reads and writes its backing field without checks, so
 * zero or negative values are stored as given.
 */
namespace Brividor.Billing.BillingControlLibrary
{
    public class BillNumberingConfig
    {
        private int id;

        private int billTableIndex;

        private int locationIndex;

        private int doctorIndex;

        public int ID
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        public int BillTableIndex
        {
            get
            {
                return billTableIndex;
            }
            set
            {
                billTableIndex = value;
            }
        }

        public int LocationIndex
        {
            get
            {
                return locationIndex;
            }
            set
            {
                locationIndex = value;
            }
        }

        public int DoctorIndex
        {
            get
            {
                return doctorIndex;
            }
            set
            {
                doctorIndex = value;
            }
        }
    }
}
