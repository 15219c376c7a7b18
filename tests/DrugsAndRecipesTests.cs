/*
 * Checks that a new recipe created from the settings takes the default recipe's header but today's
 * date, and that adding posology lines or setting flags on it leaves the default recipe unchanged,
 * so the two cannot share those collections.
 */
using System;
using System.Runtime.Serialization;
using Brividor.DrugsAndRecipes;
using Xunit;

namespace Brividor.Tests
{
    public class DrugsAndRecipesTests
    {
        [Fact]
        public void NewRecipeIsACopyOfTheDefaultDatedToday()
        {
            // The settings' constructor asks the printer for its paper sizes, and none is installed
            // here.
            RecipesControlSettings settings = (RecipesControlSettings)FormatterServices.GetUninitializedObject(typeof(RecipesControlSettings));
            settings.DefaultRecipe = new DrugRecipeFields();
            settings.DefaultRecipe.Intestazione = "Dr. Rossi";
            settings.DefaultRecipe.PosologyLines.Add("1 cp");
            settings.DefaultRecipe.Date = new DateTime(2020, 1, 2, 14, 35, 0);

            DrugRecipeFields recipe = DrugRecipeFields.CreateNewRecipe(settings);
            recipe.PosologyLines.Add("2 cp");
            recipe.Flags[0] = true;

            Assert.Equal("Dr. Rossi", recipe.Intestazione);
            // DateTime.Now.Date has a zero time of day, so the default's date and afternoon time
            // must both be replaced rather than copied.
            Assert.Equal(DateTime.Now.Date, recipe.Date);
            Assert.Single(settings.DefaultRecipe.PosologyLines);
            Assert.False(settings.DefaultRecipe.Flags[0]);
        }
    }
}
