using System;

namespace Brividor.WeeklyScheduleControl
{
    /// <summary>
    /// Name and contacts of the practice, written into e-mail templates. Default holds the
    /// settings in use; the program replaces it when the options are loaded or saved.
    /// </summary>
    [Serializable()]
    public class PracticeInfo
    {
        private static PracticeInfo defaultInfo = new PracticeInfo();

        public static PracticeInfo Default
        {
            get { return defaultInfo; }
            set { defaultInfo = value ?? new PracticeInfo(); }
        }

        public string Name { get; set; } = "";

        public string Address { get; set; } = "";

        public string Phone { get; set; } = "";

        public string Email { get; set; } = "";
    }
}
