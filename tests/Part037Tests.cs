using Brividor.Prestations;
using Brividor.Prestations.PanelLibrary;
using Xunit;

namespace Brividor.Tests
{
    public class Part037Tests
    {
        [Fact]
        public void CategoriesDialogWritesItsListBackAndPrestationsFindTheirCategory()
        {
            Category first = new Category { ID = 1, Name = "Surgery" };
            Category second = new Category { ID = 2, Name = "Hygiene" };
            Prestation.Categories.Clear();
            Prestation.Categories.Add(first);
            Prestation.Categories.Add(second);

            using (CategoriesDialog dialog = new CategoriesDialog())
            {
                Prestation.Categories.Clear();
                dialog.GetCategories();
            }

            Assert.Equal(new[] { first, second }, Prestation.Categories);
            Assert.Same(second, new Prestation(1, 1, "Cleaning") { CategoryID = 2 }.Category);
            Assert.Same(Category.NoCategory, new Prestation(2, 1, "Other") { CategoryID = 9 }.Category);
            Prestation.Categories.Clear();
        }
    }
}
