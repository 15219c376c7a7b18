/*
 * Holds settings for printed patient labels: row captions, four margins and a label count. The
 * class is marked serializable and two-way bindable.
 */
using System;
using System.ComponentModel;

namespace Brividor.ClientListingControlLibrary.Reports
{
    [Serializable]
    [Bindable(BindableSupport.Yes, BindingDirection.TwoWay)]
    public class PatientLabelSettings
    {
        private string[] rows = new string[]
        {"",
        "Nom",
        "Prénom",
        "Rue",
        "Code Postal",
        "Ville",
        "Tél.",
        "",
        "Né(e) le",
        "Alle\u00adrgies"};

        public float[] labelMargins = new float[4] { .15f, .15f, .15f, .15f };

        public int labelCount = 1;

        public PatientLabelSettings()
        {
        }



        [Bindable(BindableSupport.Yes, BindingDirection.TwoWay)]
        public string[] Rows
        {
            get { return this.rows; }
            set { this.rows = value; }
        }

    }
}
