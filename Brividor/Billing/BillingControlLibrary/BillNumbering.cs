/*
 * Holds one bill numbering definition: an ID, the bill table index it belongs to, a display name
 * and its configuration options. Each is a plain settable property. ToString formats the table
 * index and the name through a resource format string, passing the index as argument 0 and the
 * name as argument 1.
 */
using Brividor.Billing.BillingControlLibrary;

namespace Brividor.Billing.BillingControlLibrary
{
    public class BillNumbering
    {
        private int id;

        private int billTableIndex;

        private string name;

        private BillConfigurationOptions options;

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

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        public BillConfigurationOptions Options
        {
            get
            {
                return options;
            }
            set
            {
                options = value;
            }
        }

        /// <summary>
        /// If Name is null, string.Format inserts empty text for it instead of throwing.
        /// </summary>
        public override string ToString()
        {
            return string.Format(BillPrinting.ResourceStrings.GetString(13293), BillTableIndex, Name);
        }
    }
}
