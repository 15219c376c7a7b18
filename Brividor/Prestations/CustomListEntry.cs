using System;

namespace Brividor.Prestations
{
    /// <summary>
    /// One entry of a custom list, stored in CustomListEntries.
    /// </summary>
    [Serializable()]
    public class CustomListEntry
    {
        public int ID { get; set; }
        public int CustomListID { get; set; }
        public string Text { get; set; }
        public string Code { get; set; }
        public string Notes { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
