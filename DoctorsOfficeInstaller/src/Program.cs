/*
 * Starts the installer as a Windows Forms app on an STA thread with visual styles enabled, running
 * the DoctorsOfficeSetup window until it closes.
 */
using System;
using System.Windows.Forms;

namespace DoctorsOfficeInstaller
{
    static class Program
    {
        /// <summary>
        /// Opens the setup wizard.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new DoctorsOfficeSetup());
        }
    }
}
