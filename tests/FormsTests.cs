/*
 * Opens the client choice dialog with two clients and checks the list view it fills: one row per
 * client, with surname then name as the text and the birth date in the second column. Find walks
 * the dialog's control tree to reach the list without relying on its name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brividor.ClientClassLibrary;
using Xunit;

namespace Brividor.Tests
{
    public class FormsTests
    {
        /// <summary>
        /// Depth-first: each child is tried, then its own children, so the first match in control
        /// order wins; null when nothing matches.
        /// </summary>
        static T Find<T>(Control parent) where T : Control
        {
            foreach (Control control in parent.Controls)
            {
                T found = control as T ?? Find<T>(control);
                if (found != null)
                    return found;
            }
            return null;
        }

        [Fact]
        public void ClientChoiceDialogListsTheClientsToChooseFrom()
        {
            using (ClientChoiceDialog dialog = new ClientChoiceDialog())
            {
                dialog.Clients = new List<Client>
                {
                    new Client(1, "Rossi", "Anna", new DateTime(1980, 5, 2), DateTime.Today, Color.Black),
                    new Client(2, "Bianchi", "Luca", new DateTime(1975, 1, 9), DateTime.Today, Color.Black)
                };
                ListView list = Find<ListView>(dialog);
                // The texts are sorted before comparing, so the order in which the dialog adds its
                // rows does not matter.
                Assert.Equal(new[] { "Bianchi Luca", "Rossi Anna" }, list.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t).ToArray());
                Assert.Equal("02/05/1980", list.Items.Cast<ListViewItem>().Single(i => ((Client)i.Tag).ID == 1).SubItems[1].Text);
            }
        }
    }
}
