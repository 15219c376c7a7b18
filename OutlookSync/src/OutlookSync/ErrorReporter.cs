/*
 * Handles application errors by logging them, closing the splash screen, ending the database busy
 * state and, on request, offering the user a report. LogAndOfferReport asks with a Yes/No box; on
 * Yes, SendErrorReport shows ErrorReportForm prefilled with PrepareMessage's text. It then sends
 * that text, the user's comment, registry values, file version, doctor count and logs in one
 * LogWebServicev2 call. ShowError first shows a connection-error message, then takes the same path
 * with a fixed resource string as root.
 */
using System;
using System.Text;
using Brividor.MedicalCabinetDatabase;
using System.Windows.Forms;
using Brividor.VelriTra;
using Brividor.GenericDatabaseLibrary;
using Brividor.DoctorsOffice;
using System.Diagnostics;
using Brividor.CommonElleliaHelpers;
using LogHelper = Brividor.DoctorsOffice.LogHelper;

namespace OutlookSync
{
    public class ErrorReporter : IErrorHelper
    {
        MainForm mainForm;
        /// <summary>
        /// Registry key that SendErrorReport reads for the product key, timestamp and trial flag.
        /// </summary>
        static readonly string REG_PATH = ResourceStrings2.GetString(25388);
        public ErrorReporter(MainForm mForm)
        {
            mainForm = mForm;
        }
        #region IErrorHelper Members

        public void ShowError(string root, Exception dataException)
        {
            SplashScreen.CloseForm(true);
            try
            {
                mainForm.Database.BusyProcessingDataEnd(null);
            }
            catch{}
            // The modal box is shown before the report offer, so the user acknowledges the error
            // before deciding whether to send it.
            System.Windows.Forms.DialogResult defRes = MessageBox.Show(null, ResourceStrings.ErrorConnectionString, ResourceStrings.ErrorConnectionTitleString, MessageBoxButtons.OK);
            LogAndOfferReport(ResourceStrings2.GetString(31901), dataException, true);
        }
        public void DataExceptionCaught(Exception dataException)
        {
            ShowError("", dataException);            
        }
        public void LogException(Exception dataException)
        {
            LogAndOfferReport("", dataException, true);
        }
        public void LogException(Exception dataException, bool toWebService)
        {
            LogAndOfferReport("", dataException, toWebService);
        }
        public void LogAndOfferReport(string root, Exception dataException, bool toWebService)
        {
            SplashScreen.CloseForm(true);
            LogHelper.LogError(dataException);
            // As in ShowError, this call is guarded so that an exception here does not stop the
            // report offer.
            try
            {
                mainForm.Database.BusyProcessingDataEnd(null);
            }
            catch{}
            // When toWebService is false, the exception is only logged and the user sees no
            // dialog.
            if (toWebService)
            {
                if (MessageBox.Show(ResourceStrings.SendErrorString + "\r\n" + dataException.Message, ResourceStrings.ErrorEncounteredString, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // An empty root selects one fixed type string; otherwise root is appended to a
                    // different prefix, as with the root ShowError passes.
                    if (string.IsNullOrEmpty(root))
                        SendErrorReport(ResourceStrings2.GetString(31930), dataException);
                    else
                        SendErrorReport(ResourceStrings2.GetString(31965) + root, dataException);
                }
            }
        }
        public void LogErrorSilent(string error)
        {
            LogHelper.LogError(error);
        }

        #endregion
        internal static void SendErrorReport(string type, Exception e)
        {
            SplashScreen.CloseForm(true);
            string str = PrepareMessage(e);
            ErrorReportForm dlg = new ErrorReportForm(str);
            string ht = "";
            // Cancel does not stop the report: it is still sent, with a fixed comment string in
            // place of the form's text.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                ht = ResourceStrings2.GetString(32002) + dlg.ReportText;
            }
            else
            {
                ht = ResourceStrings2.GetString(32027);
            }
            // ReportText has been read by now, so the form is disposed before the network call.
            dlg.Dispose();            
            Brividor.DoctorsOffice.it.doctorsoffice.www.SurveyService ass = null;
            try
            {
                // GetValue returns the supplied default when the value is absent under REG_PATH.
                // The timestamp default uses the current local time in a 12-hour "hh" format.
                string productKey = (string)Microsoft.Win32.Registry.GetValue(REG_PATH, "RegKey", "");
                SplashScreen.StatusText = ResourceStrings.PleaseWaitString;
                SplashScreen.StartSplashScreen(false,true,true);
                string lastPayment = (string)Microsoft.Win32.Registry.GetValue(REG_PATH,
                    "RegTimestamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
                Version version = new Version(FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).FileVersion);
                int dc = DatabaseHelper.DoctorCount;
                // RegTrial is sent as a boolean: 1 gives true, any other number false.
                int rr = (int)Microsoft.Win32.Registry.GetValue(REG_PATH, "RegTrial", 0);
                ass = new Brividor.DoctorsOffice.it.doctorsoffice.www.SurveyService();
                string serviceRes = ass.LogWebServicev2(type, e.GetType().ToString(), e.Message + " || Comment: " + ht,
                    str + " || Log: " + LogHelper.GetLog() + " || Message: " + LogHelper.GetErrorLog(),
                    productKey, lastPayment, rr == 1, dc, MainForm.CurrentKey, version.ToString(4),
                    DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Unspecified), "Note");
                return;
            }
            catch { return; }
            finally
            {
                // Runs after the call or after the empty catch has swallowed any failure. It
                // disposes the proxy and closes the splash screen started above.
                if (ass != null) ass.Dispose();
                SplashScreen.CloseForm(true);
            }
        }
        /// <summary>
        /// Builds the text recursively, filling {4} with the inner exception's own block and no
        /// separator. With one inner exception, the result holds two
        /// Message/StackTrace/TargetSite/Source blocks, outer first.
        /// </summary>
        private static string PrepareMessage(Exception e)
        {
            string str = "Message: {0}\r\nStackTrace:\r\n{1}\r\nTargetSite:\r\n{2}" + "\r\nSource:\r\n{3}" + "{4}";
            return string.Format(str, e.Message, e.StackTrace,
                e.TargetSite, e.Source,
                null == e.InnerException ? "" : PrepareMessage(e.InnerException));
        }
    }
}
