/*
 * Two IComparer matchers check a VisitMedia in x against an int key in y, giving 0 on a match and
 * 1 otherwise.
 */
using System.Windows.Forms;

using Brividor.AppointmentClassLibrary;
using System.Collections;

namespace App.Appointments
{
    class VisitIdComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            VisitMedia mediaX = x as VisitMedia;
            // A non-VisitMedia x or a null y counts as no match.
            if (mediaX == null || y == null)
            {
                return 1;
            }

            if (mediaX.VisitID != (int)y)
                return 1;
            else
                return 0;
        }
    }

    class MediaIdComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            if ((x as VisitMedia).ID == (int)y)
                return 0;
            else
                return 1;
        }
    }
}
