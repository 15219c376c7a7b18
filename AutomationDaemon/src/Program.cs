/*
 * Entry point that runs the daemon either headless or through the DemonForm window. It first
 * offers to end other running copies of the same executable. With -Background it loads the saved
 * Options, logs in to the database with the stored password and starts two background loops: one
 * triggers automation rules and one performs scheduled sends. Each loop sleeps a configured number
 * of minutes between passes. Any other start opens the form, with -Enabled setting
 * DemonForm.StartEnabled first.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Brividor.ClientClassLibrary;
using System.Diagnostics;
using System.Reflection;
using System.IO;
using Brividor.VelriTra;
using System.Threading;
using Brividor.ClickATellProviderGateway;
using System.Security.Cryptography;

namespace AutomationDaemon
{
    static class Program
    {
        /// <summary>
        /// Assigned only on the background path, before either thread starts; both loops read their
        /// timeouts from it on every pass.
        /// </summary>
        private static Options options;
        private static Thread rulesThread;
        private static Thread scheduleThread;

        /// <summary>
        /// Punto di ingresso principale dell'applicazione.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // ======================================================= ACCERTIAMOCI CHE IL PROGRAMMA SIA GIA' ESEGUITO O MENO ======================================
            Process currentProcess = Process.GetCurrentProcess();
            // The list includes this process, because matching is by the entry assembly's file
            // name, so a count above one means another copy exists.
            Process[] myProcesses = Process.GetProcessesByName(Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().Location));
            bool sameApplicationRunning = myProcesses.Count() > 1;
            if (sameApplicationRunning)
            {
                Helpers.LogMe("Programma già avviato, chiuderlo ?");
                // Yes kills every other copy and this instance then keeps starting; No leads to a
                // second question.
                if (MessageBox.Show("Attenzione: il programma è già in esecuzione, probabilmente in background, si desidera chiuderlo ?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    for (int i = 0; i < myProcesses.Length; ++i)
                        if (myProcesses[i].Id != currentProcess.Id)
                        {
                            Helpers.LogMe("Programma già avviato, chiusura vecchia istanza");
                            myProcesses[i].Kill();
                        }
                }
                else
                {
                    // Answering No here as well lets this instance run alongside the existing
                    // copy.
                    if (MessageBox.Show("Uscire dal programma ?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        Application.Exit();
                        return;
                    }
                }
            }
            // ======================================================================================================================================================

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // =========================================================== SE SONO IN BACKGROUND ====================================================================
            if (args.Length != 0 && String.Compare(args[0], "-Background", true) == 0)
            {
                Helpers.LogMe("Avvio programma in background");
                options = Options.LoadOptions();
                // Null when nothing was saved or decryption fails, in which case CheckLogin
                // decides the outcome.
                DatabaseHelpers.AdminPassword = options.GetSavedPassword();
                bool adminLogin = DatabaseHelpers.CheckLogin();
                if (!adminLogin)
                {
                    // Returning ends the process, leaving only this log line as a trace.
                    Helpers.LogMe("Errore in avvio , password errata");
                    return;
                }

                // The SMS gateway gets the saved options before the schedule thread can send
                // anything.
                SmsHelpers.Gateway.Options = options.SmsHostingOptions;
                Helpers.LogMe("Avvio regole");
                // The thread is marked background, so it would stop as soon as Main returned.
                rulesThread = new Thread(RulesThreadJob) { IsBackground = true };
                rulesThread.Start();
                Helpers.LogMe("Avvio invii");
                scheduleThread = new Thread(ScheduleThreadJob) { IsBackground = true };
                scheduleThread.Start();
                Helpers.LogMe("Programma avviato");
                // Keeps Main alive so the two background threads keep running.
                while (true)
                {
                    Thread.Sleep(2000);
                }
            }
            // ======================================================================================================================================================

            Helpers.LogMe("Avvio programma normale");
            if (args.Length!=0 && string.Compare(args[0], "-Enabled", true) == 0) DemonForm.StartEnabled = true;  // l'applicazione partirà con attive le regole se successivamente lanciata senza argomenti
            DemonForm form = new DemonForm();
            Application.Run(form);
        }

        /// <summary>
        /// Each pass passes MinutesBetweenRulesCheck to the rule check and then sleeps
        /// RulesThreadTimeout minutes; with 30 that is 60000 × 30 = 1,800,000 ms. Exceptions from
        /// the check are not caught here.
        /// </summary>
        public static void RulesThreadJob()
        {
            while (true)
            {
                Helpers.LogMe("Controllo Regole");
                int cnt = AutomationHelpers.CheckAutomationRulesToTrigger(false, options.MinutesBetweenRulesCheck);
                Helpers.LogMe(String.Format("regole attivate per {0} pazienti", cnt));
                DateTime next = DateTime.Now.AddMinutes(options.RulesThreadTimeout);
                Thread.Sleep(60000 * options.RulesThreadTimeout);
            }
        }

        public static void ScheduleThreadJob()
        {
            // The first send pass starts 30 seconds after launch, after the first rules check has
            // begun.
            Thread.Sleep(30000);  // aspettiamo un pò
            while (true)
            {
                Helpers.LogMe("Controllo Invii");
                int cnt = AutomationHelpers.CheckScheduledAutomations(false, options, true);
                Helpers.LogMe(String.Format("{0} invii effettuati", cnt));
                DateTime next = DateTime.Now.AddMinutes(options.ScheduleThreadTimeout);
                // Sleeps ScheduleThreadTimeout minutes between passes, for example 5 → 300,000 ms.
                Thread.Sleep(60000 * options.ScheduleThreadTimeout);
            }
        }
    }
}
