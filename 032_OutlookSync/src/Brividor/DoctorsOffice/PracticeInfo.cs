using System;

namespace Brividor.DoctorsOffice
{
    /// <summary>
    /// Name and contacts of the practice, stored with the options. Default holds the one in use.
    /// </summary>
    [Serializable()]
    public class PracticeInfo
    {
        public static PracticeInfo Default { get; set; }

        public string Name { get; set; }

        public string Address { get; set; }

        public string Phone { get; set; }

        public string Email { get; set; }
    }
}
