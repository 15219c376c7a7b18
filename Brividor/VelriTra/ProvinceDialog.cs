namespace Brividor.VelriTra
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Asks which province is meant when several towns share a name. townCodes maps town code to
    /// province, as returned by CodiceFiscaleCalculator.GetTownCodes.
    /// </summary>
    public class ProvinceDialog : SimpleListInputDialog
    {
        private Dictionary<string, string> townCodes;

        public ProvinceDialog(string town, Dictionary<string, string> townCodes)
            : base(town, "Provincia", townCodes.Values.Cast<object>().ToArray())
        {
            this.townCodes = townCodes;
        }

        /// <summary>
        /// The town code of the chosen province, or null when none is chosen.
        /// </summary>
        public string SelectedCode
        {
            get
            {
                foreach (KeyValuePair<string, string> entry in townCodes)
                {
                    if (object.Equals(entry.Value, SelectedObject))
                        return entry.Key;
                }
                return null;
            }
        }
    }
}
