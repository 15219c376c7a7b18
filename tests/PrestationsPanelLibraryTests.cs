/*
 * Exercises three parts of the prestations panel library through real WinForms controls and the
 * shared static Prestation.Categories list. The categories dialog keeps edits in its own copy
 * until GetCategories writes them back. The discounted price list control keeps its rows ordered
 * by name after a column click. The queue person dialog builds each person from its queue's
 * standard duration and its own fields. The first test clears the static list before and after it
 * runs, so that list starts and ends empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Brividor.Prestations;
using Brividor.Prestations.PanelLibrary;
using Xunit;

namespace Brividor.Tests
{
    /// <summary>
    /// xUnit runs tests that share a collection one after another, so the forms and the static
    /// category list are never used by two tests of the "Forms" collection at once.
    /// </summary>
    [Collection("Forms")]
    public class PrestationsPanelLibraryTests
    {
        [Fact]
        public void CategoriesDialogWritesItsListBackAndPrestationsFindTheirCategory()
        {
            Category first = new Category { ID = 1, Name = "Surgery" };
            Category second = new Category { ID = 2, Name = "Hygiene" };
            // Clearing first leaves exactly these two categories in the list that the dialog loads
            // when it is constructed.
            Prestation.Categories.Clear();
            Prestation.Categories.Add(first);
            Prestation.Categories.Add(second);

            using (CategoriesDialog dialog = new CategoriesDialog())
            {
                // An edit left by selecting another category stays in the dialog until it is confirmed.
                dialog.Show();
                ListView list = JobDialogs.Find<ListView>(dialog);
                // Selecting the first row loads "Surgery" into the name box, so the text set next
                // edits that category.
                list.Items[0].Selected = true;
                JobDialogs.Find<TextBox>(dialog, t => t.Name == "txtCategoryName").Text = "Surgery 2";
                // Moving the selection keeps the edit in the dialog's copy; the check below shows
                // the Category object itself is still unchanged.
                list.Items[1].Selected = true;
                Assert.Equal("Surgery", first.Name);
                // Emptying the static list here proves that the content checked after the dialog
                // is disposed was rebuilt by GetCategories, not left over from before.
                Prestation.Categories.Clear();
                dialog.GetCategories();
            }

            // Both the order and the identity of the objects are kept: GetCategories puts the same
            // two instances back, now with the pending rename applied.
            Assert.Equal(new[] { first, second }, Prestation.Categories);
            Assert.Equal("Surgery 2", first.Name);
            // Category is found by CategoryID in the static list, so ID 2 gives back the very same
            // "Hygiene" instance.
            Assert.Same(second, new Prestation(1, 1, "Cleaning") { CategoryID = 2 }.Category);
            // An ID missing from the list falls back to the shared Category.NoCategory instance
            // rather than null.
            Assert.Same(Category.NoCategory, new Prestation(2, 1, "Other") { CategoryID = 9 }.Category);
            Prestation.Categories.Clear();
        }

        [Fact]
        public void DiscountedPricesAreListedByNameAscendingAfterAnotherColumnWasSorted()
        {
            // The prestation that both price lists discount; the control is given it together with
            // the prices.
            Prestation visit = new Prestation(1, 1, "Visit", 30, 100, "V1", "", "", "", 0, 0, 0, 22, 0, false, 0, false, false);
            List<DiscountedPrice> prices = new List<DiscountedPrice>
            {
                new DiscountedPrice(visit, new DiscountedPriceList(1, "Beta") { DefaultDiscountPercent = 50 }),
                new DiscountedPrice(visit, new DiscountedPriceList(2, "Alfa") { DefaultDiscountPercent = 10 }),
            };
            using (Form form = new Form())
            {
                DiscountedPriceListsControl control = new DiscountedPriceListsControl();
                form.Controls.Add(control);
                form.Show();
                ListView list = JobDialogs.Find<ListView>(control);
                control.SetDiscountedPrices(visit, prices);
                // The rows come out "Alfa" then "Beta" although "Beta" was added first, so the
                // order follows the name, not the input order.
                Assert.Equal(SortOrder.Ascending, list.Sorting);
                Assert.Equal(new[] { "Alfa", "Beta" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));

                // The cost column's header clicked, then the list filled again.
                typeof(ListView).GetMethod("OnColumnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { new ColumnClickEventArgs(1) });
                // Filling the list again after a column click must bring back ascending order by
                // name; a sort left over from the clicked column would change the row order.
                control.SetDiscountedPrices(visit, prices);
                Assert.Equal(new[] { "Alfa", "Beta" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
            }
        }

        [Fact]
        public void QueuePersonDialogTakesQueueDurationAndDoorStepHasNoStartTime()
        {
            // The standard duration is 1 h 30 min, and the first person built below is expected to
            // take it as its duration.
            PrestationQueue queue = new PrestationQueue(1) { StandardDuration = new TimeSpan(1, 30, 0) };

            using (PrestationQueuePersonDialog dialog = new PrestationQueuePersonDialog(queue))
            {
                // The names are hidden strings: the name and the door step are the last text and check boxes.
                dialog.Controls.OfType<TextBox>().Last().Text = "Rossi";
                // Each read of PrestationQueuePerson builds the person from the dialog's current
                // fields, so it is read again after the check box changes.
                PrestationQueuePerson person = dialog.PrestationQueuePerson;
                Assert.Equal("Rossi", person.FullName);
                Assert.Equal(new TimeSpan(1, 30, 0), person.Duration);
                // The start time defaults to a value whose seconds are zero.
                Assert.Equal(0, person.StartTime.Value.Second);

                dialog.Controls.OfType<CheckBox>().Last().Checked = true;
                person = dialog.PrestationQueuePerson;
                // Once the door step box is checked, the built person gets no start time and a
                // zero duration instead of the queue's 1 h 30 min.
                Assert.Null(person.StartTime);
                Assert.Equal(TimeSpan.Zero, person.Duration);
            }

            // Edited and confirmed unchanged, a door-step person keeps no start time.
            using (PrestationQueuePersonDialog dialog = new PrestationQueuePersonDialog(queue))
            {
                // A person made from a name alone has no start time, and setting it into the
                // dialog must not give it one when it is read back.
                dialog.PrestationQueuePerson = new PrestationQueuePerson("Bianchi");
                Assert.Null(dialog.PrestationQueuePerson.StartTime);
            }
        }
    }
}
