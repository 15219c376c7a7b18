/*
 * Exports each given patient into a folder under a user-chosen root, holding a details text, the
 * profile, the patient's bills as a spreadsheet and, when e-invoice options exist, as XML files,
 * plus, for users with visit permission, one dated folder per visit with memo, letter, numbered
 * media files and a technical summary. Control users are turned away before any dialog opens. The
 * errors string carries a status text that the finally block appends to a desktop file after both
 * success and failure. A failure in any patient stops the whole export, and files already written
 * are left in place.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;

using Brividor.VelriTra;
using Brividor.ClientClassLibrary;
using Brividor.MedicalVisitControl;
using Brividor.Billing.BillingControlLibrary;
using Brividor.Billing;
using Brividor.AppointmentClassLibrary;

namespace OutlookSync
{
    public static class PatientExporter
    {
        public static void ExportPatientsToFolder(IMedicalVisitDatabase db, List<Patient> patients, VisitControlOptions vco, BillingControl bc)
        {
            // Starts as a start header; on success it is replaced by a completion line, and on
            // failure the exception text is appended to this header instead.
            string errors = "Eseguito Backup Massivo Pazienti\r\n" + DateTime.Now.ToShortDateString() + " alle " + DateTime.Now.ToShortTimeString() + "\r\n\r\n";                 
            // Control users get a message and nothing is written, so the log file is not
            // touched either.
            if (db.MainDB.CurrentUserDetails.UserType == Brividor.GenericDatabaseLibrary.UserType.Control)
            {
                DialogResult r = MessageBox.Show("Attenzione, l'utente attuale non ha accesso in scrittura ai pazienti");
                return;
            }
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            // Cancelling disposes the dialog and leaves before the try block, so the desktop log
            // is not written.
            if (fbd.ShowDialog() == DialogResult.Cancel) { fbd.Dispose(); return; } 
            string backupRootFolder = fbd.SelectedPath;
            fbd.Dispose();

            bool firstTime = true;
            try
            {
                foreach (Patient p in patients)
                {
                    #region Clean name from invalid characters

                    Char[] invalidFileChars = Path.GetInvalidFileNameChars();
                    // Splitting on invalid file-name characters and joining with spaces turns each
                    // run of them into one space, so "Rossi/Mario" becomes "Rossi Mario"; trailing
                    // dots are then trimmed.
                    String[] noBadCharacters = p.ToString().Split(invalidFileChars, StringSplitOptions.RemoveEmptyEntries);
                    String patientName = String.Join(" ", noBadCharacters).TrimEnd('.');

                    #endregion

                    #region Create current patient folder

                    // Two patients whose cleaned names match share this folder, and the later
                    // patient's files replace same-named ones from the earlier patient.
                    String currentPatientNameFolder = String.Format(@"{0}\{1}", backupRootFolder, patientName);
                    Directory.CreateDirectory(currentPatientNameFolder); 

                    #endregion

                    File.WriteAllText(String.Format(@"{0}\AzioneFoglio.SabbathScript", currentPatientNameFolder), p.GetCompleteDetailsWithFullName(false));

                    File.WriteAllText(String.Format(@"{0}\Patient.Profile", currentPatientNameFolder), p.Profile);

                    #region Download and save Bills: as Excel and XML

                    BillFindData bfd = new BillFindData();
                    bfd.clientID = p.ID;

                    String backupPatientBillsFile = String.Format(@"{0}\PatientBills.xlsx", currentPatientNameFolder);
                    List<Bill> allBills = db.MainDB.BillingDB.FindBillsSynchronous(bfd);
                    // Gets the negation of firstTime, so the first patient passes false and every
                    // later patient passes true.
                    Brividor.Billing.BillingControlLibrary.ExportHelper.ExportToExcelOrCSV(ExportHelper.ExportLevel.BillsOnly, allBills, bc, !firstTime, backupPatientBillsFile);

                    #region Export datasheet XMLs
                    
                    if (bc.Options.FatturaElettronicaOptions != null)
                    {
                        // Works on the clone, pointing its export folder at this patient's
                        // PatientBillsXML subfolder and turning off sub-folder creation and
                        // opening the folder after export.
                        FatturaElettronicaOptions feo = (FatturaElettronicaOptions)bc.Options.FatturaElettronicaOptions.Clone();
                        feo.ExportFolder = currentPatientNameFolder + @"\PatientBillsXML";
                        feo.CreateSubFolder = false;
                        feo.OpenFolderAfterExporting = false;
                        XmlExportHelper.ExportFattureElettroniche(allBills, feo, db.ClientSupplier, false);
                    }

                    #endregion

                    #endregion

                    #region Save and export all visits

                    // Without visit permission only the details, profile and bills are written for
                    // each patient.
                    if (db.MainDB.CurrentUserDetails.VisitsPermission)
                    {
                        List<MedicalVisit> patientMedicalVisits = db.GetClientMedicalVisits(p.ID, false);
    
                        foreach (MedicalVisit mv in patientMedicalVisits)
                        {
                            // Visit folders are named by date in year-month-day form, so two
                            // visits on the same day share a folder and the later visit's memo,
                            // letter and technical details replace the earlier ones.
                            String currentVisitNameFolder = String.Format(@"{0}\{1:yyyy-MM-dd}", currentPatientNameFolder, mv.DateTime);
                            DirectoryInfo visitFolderInfo = Directory.CreateDirectory(currentVisitNameFolder);
                            DirectoryInfo visitMediaFolderInfo = Directory.CreateDirectory(String.Format(@"{0}\Media", currentVisitNameFolder));
    
                            File.WriteAllText(String.Format(@"{0}\Memo.html", currentVisitNameFolder), mv.Memo);
                            File.WriteAllText(String.Format(@"{0}\Lettera.html", currentVisitNameFolder), mv.Letter);

                            #region Save media files

                            // Counts only non-null media; the four-digit prefix (0001, 0002, ...)
                            // keeps media with the same file name apart within one visit folder,
                            // and each details file shares its media file's prefix.
                            int mediaNumber = 1;
                            foreach (VisitMedia vm in mv.Medias)
                            {
                                if (vm != null)
                                {
                                    String mediaDetails = String.Format(
                                        "{0}\r\n{1}\r\n\r\nFile name: {2}",
                                        vm.Title,
                                        vm.LongDescription,
                                        vm.MediaFileNameOnly);

                                    File.WriteAllText(String.Format(@"{0}\{1:0000}_{2}-details.txt", visitMediaFolderInfo.FullName, mediaNumber, vm.MediaFileNameOnly), mediaDetails);
    
                                    String mediaFile = String.Format(@"{0}\{1:0000}_{2}", visitMediaFolderInfo.FullName, mediaNumber, vm.MediaFileNameOnly);
                                    Byte[] rawData = db.GetMediaRaw(vm.ID);
                                    File.WriteAllBytes(mediaFile, rawData);
    
                                    mediaNumber++;
                                }
                            }

                            #endregion
    
                            #region Save general info of the visit

                            String exportAllVisitMemosString = mv.ToString() + "\r\n\r\n";
                            String[] printableDataInAColumn = new PrintableMedicalVisit(mv, vco, patientMedicalVisits).GetAllHeadersAndVisitFieldsForPrinting(mv, vco);
                            // The array is read as pairs, each header at an even index followed by
                            // its value at the next index, and each pair is written as header,
                            // blank line, value.
                            for (Int32 i = 0; i < printableDataInAColumn.Length; i += 2)
                            { exportAllVisitMemosString += printableDataInAColumn[i] + "\r\n\r\n" + printableDataInAColumn[i + 1] + "\r\n"; }
    
                            File.WriteAllText(String.Format(@"{0}\Technical-details.txt", currentVisitNameFolder), exportAllVisitMemosString);

                            #endregion
                        }
                    }

                    #endregion

                    // Set only after a patient is fully exported, so the bill export of every
                    // later patient sees the flipped value.
                    firstTime = false;
                }

                #region Automatically open the explorer
                try
                {
                    // Explorer is opened at the backup root; on failure the same call is tried
                    // once more, and if that also fails only a message is shown, so the backup
                    // still counts as successful.
                    Process explorer = System.Diagnostics.Process.Start(@"C:\Windows\explorer.exe", String.Format(@"\e,/root,""{0}""", backupRootFolder));
                }
                catch
                {
                    try { Process.Start(@"C:\Windows\explorer.exe", String.Format(@"\e,/root,""{0}""", backupRootFolder)); }
                    catch { MessageBox.Show("Backup eseguito, ma non e' stato possibile aprire una finestra di esplorazione navigando alla cartella contenente il backup"); }
                }
                #endregion

                errors = "Backup Massivo Pazienti completato con successo alle " + DateTime.Now.ToShortDateString() + " alle " + DateTime.Now.ToShortTimeString() + "\r\n\r\n";

            }
            catch (Exception ex)
            {
                // Reached from any patient's failure, so the remaining patients are not exported.
                errors += ExceptionHelper.MakeExceptionTextual(ex) + "\r\n\r\n";
                MessageBox.Show(String.Format("Il Backup non e' andato a buon fine.\r\n{0}", ex.Message), "Errore di Backup");
                return;
            }
            finally
            {
                // Runs after success and after the caught failure's return alike, adding this
                // run's status text to the end of DiscountPackage.txt on the desktop.
                File.AppendAllText(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + @"\DiscountPackage.txt", errors);
            }

            Process.Start(backupRootFolder);

            DialogResult res = MessageBox.Show(String.Format("Backup dei {0} pazienti completato con successo!\r\nVuoi chiudere questa finestra?", patients.Count));
        }
    }
}
