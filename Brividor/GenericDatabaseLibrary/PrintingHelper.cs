/*
 * Prints a PrintDocument to a PDF file and reports whether PDF output and printers are available.
 * PrintToPdf first tries the Windows "Microsoft Print to PDF" printer. If that throws, it falls
 * back to a PDFCreator COM object, which is created on demand and kept in a static field shared by
 * all instances. The document's own printer settings are saved before printing and put back
 * afterwards. WaitForPdfPrinting and IsFileLocked let a caller block until the file at the
 * returned path exists and can be opened exclusively.
 */
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Drawing.Printing;
using System.IO;
using PDFCreator;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Data;
using App.Resources;

namespace Brividor.GenericDatabaseLibrary
{
    public class PrintingHelper
    {
        
        /// <summary>
        /// Shared by every instance; it stays null until InitializePdfPrinting succeeds, and
        /// PdfPrintingAvailable reports false while it is null.
        /// </summary>
        private static _clsPDFCreator clsPDFCreatorInstance = null;
        /// <summary>
        /// Cache of HasInstalledPrinters: -1 not yet checked, 0 no printers, 1 printers present.
        /// </summary>
        private static int _HasPrinters = -1;


        /// <summary>
        /// On Windows 10 the COM object is not created. Elsewhere each construction creates a new
        /// one into the static field. Any failure is swallowed, so construction never throws on
        /// PDFCreator's account.
        /// </summary>
        public PrintingHelper()
        {
            if (IsWindows10) return;
            try { InitializePdfPrinting(); } catch { }
        }
        /// <summary>
        /// Creates the COM object from its CLSID, resets one stored option to 0 if it is non-zero,
        /// then starts the program. Failures in the option step are ignored. Any other exception
        /// reaches the caller: the constructor swallows it, and PrintToPdf shows its message.
        /// </summary>
        private static void InitializePdfPrinting()
        {
            
            try
            {
                clsPDFCreatorInstance = (_clsPDFCreator)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("{B4E825A9-3DDD-4996-B3C0-74DA9667D583}")));

                try
                {
                    if ((int)clsPDFCreatorInstance[StringTable.Get(4367)] != 0)
                    {
                        clsPDFCreatorInstance[StringTable.Get(4367)] = 0;
                        clsPDFCreatorInstance.cSaveOptions(Type.Missing, "");
                    }
                }
                catch { }

                // Clearing the cache and un-stopping the printer happen only when cStart reports
                // success.
                if (clsPDFCreatorInstance.cStart("/NoProcessingAtStartup", false))
                {
                    clsPDFCreatorInstance.cClearCache();
                    clsPDFCreatorInstance.cPrinterStop = false;
                }
            }
            catch (COMException e) { throw e; }
            catch (Exception e) { throw e; };
        }

        #region Properties

        public bool IsCurrentOSContains(string name)
        {
            // Reads ProductName from the registry on every call and matches it as a case-sensitive
            // substring.
            return (((string)(Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion").GetValue("ProductName"))).Contains(name));
        }

        public bool IsWindows10 { get { return IsCurrentOSContains("Windows 10"); } }
        public bool PdfPrintingAvailable
        {
            get
            {
                // On Windows 10 this is true without checking PDFCreator, because the built-in
                // printer is used.
                if(IsWindows10)
                    return true;
                else
                    return clsPDFCreatorInstance == null ? false : clsPDFCreatorInstance.cProgramIsRunning;
            }
        }

        #endregion

        #region Public Members

        /// <summary>
        /// Returns the full path of the requested PDF, or null after the fallback fails and its
        /// message box is shown. Example: fileName "123456789.pdf" with no folder gives
        /// Personal\123456789.pdf.
        /// </summary>
        public string PrintToPdf( PrintDocument printDocument, //Regulär printDocument
                                            string fileName, //z.B: "123456789.pdf"
                                            string folder = null, //Der Ordner, in den die kommt; Default ist CSIDL_PERSONAL
                                            bool autoSave = true
                                            )
        {

            if (string.IsNullOrEmpty(folder))
                folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            string fullPath = Path.Combine(folder, fileName);

            try
            {
                // Any old file at the target is removed first, so a later WaitForPdfPrinting on
                // this path only sees new output. A failed delete is ignored.
                File.Delete(fullPath);
            }
            catch { };

            //Ok, let's back that up first, because we don't know what else we're going to be doing with this printer or how important it is.

            string currentPrinterName = null;
            PrinterSettings currentPrinterSettings = null;
            try { currentPrinterName = printDocument.PrinterSettings.PrinterName; } catch { }
            try { currentPrinterSettings = printDocument.PrinterSettings; } catch { }

            try
            {
                PrinterSettings printerSettings = new PrinterSettings();
                // Prints to the built-in PDF printer with its output redirected to fullPath. Any
                // exception in this block switches to the PDFCreator route.
                printerSettings.PrinterName = "Microsoft Print to PDF";

                printerSettings.PrintToFile = true;
                printerSettings.PrintFileName = fullPath;
                printDocument.PrinterSettings = printerSettings;
                printDocument.Print();
                printDocument.Dispose();
            }
            catch
            {
                // The COM object is created here only if the constructor did not manage to. If
                // creation fails the user sees the message and null is returned.
                if (clsPDFCreatorInstance == null)
                {
                    try { InitializePdfPrinting(); }
                    catch (Exception ex)
                    {
                        DialogResult result = MessageBox.Show(ex.Message, "Problem");
                        return null;
                    }
                }

                try
                {

                    // These settings are the ones assigned in the try block when it got that far,
                    // not the caller's saved ones.
                    printDocument.PrinterSettings.PrintToFile = false;
                    printDocument.PrinterSettings.PrinterName = "PDFCreator";
                    // Every ".pdf" in the name is removed. Example: "123456789.pdf" becomes
                    // "123456789".
                    printDocument.DocumentName = fileName.Replace(".pdf", ""); 

                    // Options keyed by StringTable entries receive the file name, the folder,
                    // fixed values, and the autoSave flag as 1 or 0, before printing to the
                    // "PDFCreator" printer.
                    clsPDFCreatorInstance[StringTable.Get(4704)] = fileName;
                    clsPDFCreatorInstance[StringTable.Get(4737)] = folder;
                    clsPDFCreatorInstance.cClearCache();
                    clsPDFCreatorInstance[StringTable.Get(4772)] = 0;
                    if (autoSave)
                        clsPDFCreatorInstance[StringTable.Get(4801)] = 1;
                    else
                        clsPDFCreatorInstance[StringTable.Get(4801)] = 0;

                    clsPDFCreatorInstance[StringTable.Get(4824)] = 1;

                    printDocument.Print();

                }
                catch (InvalidPrinterException efff)
                {
                    DialogResult result = MessageBox.Show(efff.Message, "Druckerfehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
                catch (Exception ff)
                {
                    DialogResult result = MessageBox.Show(ff.Message, "Unexected error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }

            }
            finally
            {
                // Runs on every exit, including the null returns above. It puts back the caller's
                // settings object and then its printer name.
                if (currentPrinterSettings != null)
                    printDocument.PrinterSettings = currentPrinterSettings;
                printDocument.PrinterSettings.PrinterName = currentPrinterName;
            }

            return fullPath;
        }

        /// <summary>
        /// The answer is computed once per process and kept in _HasPrinters. It is set to 0 before
        /// the query, so an exception while enumerating printers is cached as "no printers".
        /// </summary>
        internal static bool HasInstalledPrinters()
        {
            if (_HasPrinters == 1)
                return true;
            else if (_HasPrinters == 0)
                return false;
            else
            {
                _HasPrinters = 0;
                try
                {
                    _HasPrinters = PrinterSettings.InstalledPrinters.Count > 0 ? 1 : 0;
                }
                catch { }
                return 1 == _HasPrinters;
            }
        }        

        /// <summary>
        /// Asks in German whether to start a printer setup wizard. Only on Yes does it start the
        /// process named by a StringTable entry.
        /// </summary>
        internal static void PromptAndOpenLink()
        {
            if (MessageBox.Show("Sie scheinen keinen Drucker installiert zu haben. Möchten Sie den Assistenten starten, um einen Drucker zu installieren?", "PDFCreator", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                System.Diagnostics.Process.Start(StringTable.Get(5072));
            }            
        }

        #endregion

        /// <summary>
        /// Checks twice per second for seconds*2 rounds. With the default 5 that is 10 checks over
        /// about 5 seconds. With seconds at 0 or below it returns false at once. When waitForAccess
        /// is set, the file must also not be locked.
        /// </summary>
        public bool WaitForPdfPrinting(string fullPath, int seconds = 5, bool waitForAccess = true) //blockiert bis PDF da ist.
        {
            for(int i = 0; i < seconds * 2; i++)
            { 
                if(File.Exists(fullPath))
                {
                    if(waitForAccess)
                    {
                        if(!IsFileLocked(fullPath))
                            return true;
                    }
                    else
                        return true;
                }
                System.Threading.Thread.Sleep(500);
            }
            return false;
        }

        /// <summary>
        /// Opening with FileShare.None fails with an IOException while another process holds the
        /// file, and that counts as locked. Other exception types are not caught here.
        /// </summary>
        protected virtual bool IsFileLocked(string fileName)
        {
            var file = new FileInfo(fileName);
            try
            {
                using (FileStream stream = file.Open(FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    stream.Close();
                }
            }
            catch (IOException)
            {
                return true;
            }

            return false;
        }
    }
}
