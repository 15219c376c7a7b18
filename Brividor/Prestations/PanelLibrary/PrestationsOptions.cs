using System;

namespace Brividor.Prestations.PanelLibrary
{
    /// <summary>
    /// Saved options of the prestations panel, kept in the program's options file.
    /// </summary>
    [Serializable]
    public class PrestationsOptions
    {
        public bool autoShowHints = true;
    }
}
