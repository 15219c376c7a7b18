/*
 * Holds two integer lists, column widths and an order, behind public read-write properties with a
 * default constructor so the object can be serialized. Nothing checks that the two lists match.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using Brividor.VelriTra;

namespace Brividor.VelriTra
{
    [Serializable]
    public class ColumnsState
    {
        List<int> widths = new List<int>();
        public List<int> Widths
        {
            get { return widths; }
            set { widths = value; }
        }

        List<int> order = new List<int>();
        public List<int> Order
        {
            get { return order; }
            set { order = value; }
        }

    }
}
