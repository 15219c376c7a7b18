/*
 * Holds the data of one drug prescription form: patient details, codes, notes, eight flags, drug
 * and posology lines, a header and a date. CreateNewRecipe starts from a clone of the default
 * recipe in the settings and stamps it with today's date, so the template itself is never changed.
 * Clone copies every field into a new instance, with fresh lists and a fresh flags array but the
 * same items inside them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brividor.DrugsAndRecipes
{
    [Serializable]
    public class DrugRecipeFields : ICloneable
    {
        /// <summary>
        /// Starts with the current time of day; CreateNewRecipe replaces it with midnight of the
        /// same day, so 14:35 becomes 00:00.
        /// </summary>
        DateTime date = DateTime.Now;

        #region Private Properities backend
        private string patientName;
        private string patientAddress;
        private string patientCodiceFiscale;
        private string siglaProvinciaCodiceZona;
        private string notaCUF;
        private string notaCUF2;
        /// <summary>
        /// The default is eight flags, but the setter accepts an array of any length.
        /// </summary>
        private bool[] flags = new bool[8];
        private string altro;
        private string codiceEsenzione;
        private string tipoRicetta;
        private int numeroConfezioni;

        private string intestazione;

        /// <summary>
        /// Typed as object, so any kind of item can be stored as a drug line.
        /// </summary>
        private List<object> drugLines = new List<object>();
        private List<string> posologyLines = new List<string>();
        private string description;
        private string altroCodice;

        #endregion

        #region Public Properities

        public static DrugRecipeFields CreateNewRecipe(RecipesControlSettings settings)
        {
            // The cast is needed because Clone returns object; settings and its DefaultRecipe must
            // be non-null or this line throws.
            DrugRecipeFields ret = (DrugRecipeFields)settings.DefaultRecipe.Clone();

            // Taking Date drops the time part, so recipes made on the same day carry equal dates.
            ret.Date = DateTime.Now.Date;

            return ret;
        }

        public string PatientName {
            get { return patientName; }
            set { patientName = value; }
        }

        public string PatientAddress {
            get { return patientAddress; }
            set { patientAddress = value; }
        }

        public string PatientCodiceFiscale
        {
            get { return patientCodiceFiscale; }
            set { patientCodiceFiscale = value; }
        }

        /// <summary>
        /// Unlike the other fields, this one has no explicit backing field and holds
        /// DateTime.MinValue until it is set.
        /// </summary>
        public DateTime PatientBirthDate
        {
            get;
            set;
        }

        public string SiglaProvinciaCodiceZona {
            get { return siglaProvinciaCodiceZona; }
            set { siglaProvinciaCodiceZona = value; }
        }

        public string NotaCUF {
            get { return notaCUF; }
            set { notaCUF = value; }
        }

        public string NotaCUF2
        {
            get { return notaCUF2; }
            set { notaCUF2 = value; }
        }

        /// <summary>
        /// Returns the live array, so writing into it changes this recipe directly.
        /// </summary>
        public bool[] Flags {
            get { return flags; }
            set { flags = value; }
        }

        public string Altro {
            get { return altro; }
            set { altro = value; }
        }

        public string CodiceEsenzione {
            get { return codiceEsenzione; }
            set { codiceEsenzione = value; }
        }

        public DateTime Date {
            get { return date; }
            set { date = value; }
        }

        public string TipoRicetta {
            get { return tipoRicetta; }
            set { tipoRicetta = value; }
        }

        public int NumeroConfezioni {
            get { return numeroConfezioni; }
            set { numeroConfezioni = value; }
        }

        public string Intestazione {
            get { return intestazione; }
            set { intestazione = value; }
        }

        /// <summary>
        /// Returns the live list, so adding or removing lines through it changes this recipe.
        /// </summary>
        public List<object> DrugLines {
            get { return drugLines; }
            set { drugLines = value; }
        }

        public List<string> PosologyLines {
            get { return posologyLines; }
            set { posologyLines = value; }
        }

        public string Description {
            get { return description; }
            set { description = value; }
        }

        public string AltroCodice {
            get { return altroCodice; }
            set { altroCodice = value; }
        }
        #endregion

        #region ICloneable Members

        public object Clone()
        {
            // Fills some fields in an object initializer and assigns the rest below. Clone
            // requires flags and both lists to be non-null.
            DrugRecipeFields ret = new DrugRecipeFields
                                    {
                                        altro = this.altro,
                                        altroCodice = this.altroCodice,
                                        codiceEsenzione = this.codiceEsenzione,
                                        date = this.date,
                                        description = this.description,
                                        drugLines = new List<object>(),
                                    };
            
            // Builds a new list with the same item references, so a mutable drug line changed
            // through the clone also changes in this recipe.
            ret.drugLines.AddRange(this.drugLines.ToArray());

            // Array Clone makes a shallow copy, but bools are values, so the two flag arrays are
            // fully independent.
            ret.flags = (bool[])this.flags.Clone();

            ret.intestazione = this.intestazione;
            ret.notaCUF = this.notaCUF;
            ret.notaCUF2 = this.notaCUF2;
            ret.numeroConfezioni = this.numeroConfezioni;
            ret.patientAddress = this.patientAddress;
            ret.patientCodiceFiscale = this.patientCodiceFiscale;
            ret.PatientBirthDate = this.PatientBirthDate;
            ret.patientName = this.patientName;
            // A new list keeps adding or removing posology lines on the clone from touching this
            // recipe, and strings are immutable, so sharing them is harmless.
            ret.posologyLines = new List<string>();
            ret.posologyLines.AddRange(this.posologyLines.ToArray());
            ret.siglaProvinciaCodiceZona = this.siglaProvinciaCodiceZona;
            ret.tipoRicetta = this.tipoRicetta;
            
            return ret;
        }

        #endregion
    }
}
