/*
 * Orders ListView items by the VisitMedia held in each item's Tag, so they can sort as a list view
 * sorter. Earlier media dates come first, and equal dates fall back to the media ID.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Brividor.ClientClassLibrary;

namespace App.Appointments
{
    class MediaDateComparer : System.Collections.IComparer  {
        public int Compare(object x, object y) {
            ListViewItem itemA = x as ListViewItem;
            ListViewItem itemB = y as ListViewItem;
            Brividor.AppointmentClassLibrary.VisitMedia a = itemA.Tag as Brividor.AppointmentClassLibrary.VisitMedia;
            Brividor.AppointmentClassLibrary.VisitMedia b = itemB.Tag as Brividor.AppointmentClassLibrary.VisitMedia;

            // An item without media sorts before any item with media, and two such items compare
            // as equal.
            if (a == null)
                return b == null ? 0 : -1;

            if (b == null)
                return 1;
            
            if (a.DateTime > b.DateTime)
                return 1;

            // Example: two items with the same DateTime and IDs 7 and 4 give 7 - 4 = 3, so ID 4
            // sorts first.
            if (a.DateTime < b.DateTime)
                return -1;

            else
                return a.ID - b.ID;
            
        }
    }
}
