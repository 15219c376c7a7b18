using System;

namespace Brividor.MedicalVisitControl
{
    /// <summary>
    /// A directory offered in the quick media menu: its files are imported into the visit as
    /// images, or as video files, with the given media name prefix.
    /// </summary>
    [Serializable]
    public class QuickMediaDirectory
    {
        public string Name { get; set; }
        public string Directory { get; set; }
        public string MediaNamePrefix { get; set; }
        public bool VideoFiles { get; set; }
    }
}
