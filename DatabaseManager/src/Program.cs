using System;
using System.Windows.Forms;

namespace DatabaseManager
{
    static class Program
    {
        /// <summary>
        /// With -ScheduledBackup (the task that 002 schedules) runs the backup with the saved
        /// backup options; otherwise opens the main window.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (Array.IndexOf(args, "-ScheduledBackup") != -1)
            {
                MainForm.PerformScheduledBackup();
                return;
            }
            Application.Run(new MainForm());
        }
    }
}
