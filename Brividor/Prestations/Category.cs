using System;

namespace Brividor.Prestations
{
    /// <summary>
    /// A group of prestations; ID 0 is NoCategory, a new category until it is saved.
    /// </summary>
    [Serializable()]
    public class Category
    {
        public static readonly Category NoCategory = new Category { Name = "" };

        public int ID { get; set; }
        public string Name { get; set; }
        public string Notes { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
