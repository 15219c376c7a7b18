using System;
using Brividor.VelriTra;

namespace Brividor.Prestations
{
    /// <summary>
    /// Asks for one of the prestation categories held in Prestation.Categories.
    /// </summary>
    public class CategoryListDialog : SimpleListInputDialog
    {
        public CategoryListDialog()
            : base("Categorie", "Categoria", Prestation.Categories.ToArray())
        {
        }

        /// <summary>
        /// The chosen category, or null when none is chosen.
        /// </summary>
        public Category SelectedCategory
        {
            get { return SelectedObject as Category; }
        }
    }
}
