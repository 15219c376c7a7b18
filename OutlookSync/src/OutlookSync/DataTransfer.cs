/*
 * Moves patients, visits, appointments and their media between the database and a single save
 * file. Export gathers records into a DOSaveFile, with FillPatientsVisits and FillVisits doing the
 * gathering and SaveIntoFile confirming and serializing the result. Import runs the other way:
 * LoadSaveFile reads a binary, text or spreadsheet file into a DOSaveFile, and ImportFile writes
 * its contents back. ImportFile handles patients without visits first, then each visit with its
 * patient, prestations, colour, appointment and media. Records are matched by name, birth date,
 * code, colour meaning or time and client, not by their stored IDs. The whole flow is driven from
 * modal dialogs, so it is meant to run on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using Brividor.DoctorsOffice;
using Brividor.MedicalCabinetDatabase;
using Brividor.WeeklyScheduleControl;
using Brividor.VelriTra;
using Brividor.GenericDatabaseLibrary;
using Brividor.AppointmentClassLibrary;
using System.IO;
using Brividor.ClientClassLibrary;
using Brividor.Prestations;
using Brividor.CommonElleliaHelpers;

namespace OutlookSync
{
    public static class DataTransfer
    {
        /// <summary>
        /// Each patient's visits are gathered into the file; a patient with none is stored on its
        /// own, so no patient is lost.
        /// </summary>
        public static bool ExportPatients(MainDatabase data, List<Patient> patients)
        {
            DOSaveFile toSave = new DOSaveFile(data);
            FillPatientsVisits(toSave, data, patients);
            return SaveIntoFile(toSave);
        }

        public static bool ExportVisits(MainDatabase data, List<MedicalVisit> visits)
        {
            // The DOSaveFile is built from the database before any records are added.
            DOSaveFile toSave = new DOSaveFile(data);

            List<MedicalVisit> visitsWithMedia = new List<MedicalVisit>();
            // Users with visit permission get each visit reloaded by its ID from the visits
            // database; other users export the visit object they passed in.
            foreach (MedicalVisit visit in visits)
                visitsWithMedia.Add(data.CurrentUserDetails.VisitsPermission ? data.VisitsDB.GetVisit(visit.ID) : visit);

            FillVisits(toSave, data, visitsWithMedia);
            return SaveIntoFile(toSave);
        }

        public static bool ExportAppointments(MainDatabase data, List<Appointment> appointments)
        {
            // Appointments are turned into visits here so the export path is the same for both.
            List<MedicalVisit> visits = new List<MedicalVisit>();

            foreach (Appointment appointment in appointments)
            {
                MedicalVisit visit = null;
                // The visit is loaded with the appointment's ID, so the two share IDs; without
                // visit permission the appointment is wrapped in a new MedicalVisit instead.
                if (data.CurrentUserDetails.VisitsPermission)
                    visit = data.VisitsDB.GetVisit(appointment.ID);
                else
                    visit = new MedicalVisit(appointment);
                visits.Add(visit);
            }

            return ExportVisits(data, visits);
        }

        private static void FillPatientsVisits(DOSaveFile toSave, MainDatabase data, List<Patient> patients)
        {
            foreach (Patient patient in patients)
            {
                List<MedicalVisit> visits = null;

                // Without visit permission the patient's appointments stand in for visits, each
                // wrapped in a MedicalVisit.
                if (data.CurrentUserDetails.VisitsPermission)
                    visits = data.VisitsDB.GetClientMedicalVisits(patient.ID, true);
                else
                {
                    List<Appointment> schedule = data.ScheduleDB.GetClientAppointments(patient.ID, true);
                    visits = new List<MedicalVisit>();
                    foreach (Appointment ap in schedule)
                        visits.Add(new MedicalVisit(ap));
                }

                // Patients with no visits go to a separate list; all other patients reach the file
                // only through their visits' Client field.
                if (visits == null || visits.Count == 0)
                    toSave.patientsWithoutVisits.Add(patient);
                else
                {
                    // Each visit's Client is set to the full patient object, so the importer can
                    // read name and birth date from it.
                    foreach (MedicalVisit visit in visits)
                        visit.Client = patient;
                    FillVisits(toSave, data, visits);
                }
            }
        }

        private static void FillVisits(DOSaveFile toSave, MainDatabase data, List<MedicalVisit> visits)
        {
            foreach (MedicalVisit visit in visits)
            {
                if (visit.Client != null)
                {
                    // A client that is not a Patient instance is replaced by the patient loaded
                    // with the same ID, so every stored visit client is a Patient where the
                    // database has one.
                    if (!(visit.Client is Patient)) //sanity check
                        visit.Client = data.ClientDB.GetPatient(visit.Client.ID, false);
                }
                

                // Media bytes are stored keyed by media ID, and ImportFile looks them up by that
                // same ID.
                foreach (VisitMedia media in visit.Medias)
                    toSave.medias.Add(media.ID, data.VisitsDB.GetMediaRaw(media.ID));
            }
            toSave.visits.AddRange(visits.ToArray());
        }

        private static bool SaveIntoFile(DOSaveFile toSave)
        {
            // The summary dialog comes first; cancelling it, or the file dialog after it, returns
            // false and writes nothing.
            SaveFileImportForm dlg = new SaveFileImportForm(toSave);
            if (dlg.ShowDialog() == DialogResult.Cancel)
            {
                dlg.Dispose();
                return false;
            }
            dlg.Dispose();

            SaveFileDialog dialog = new SaveFileDialog();
            dialog.DefaultExt = ResourceStrings.SaveFileExtension;
            dialog.Filter = ResourceStrings.SaveFilesFilter;
            dialog.FilterIndex = 0;
            dialog.Title = ResourceStrings.SerializedFileTitle;
            dialog.AddExtension = true;
            if (dialog.ShowDialog() == DialogResult.Cancel)
            {
                dialog.Dispose();
                return false;
            }

            string path = dialog.FileName;
            dialog.Dispose();

            // The file name without its extension is stored inside the file; LoadSaveFile sets it
            // again on load.
            toSave.fileName = Path.GetFileNameWithoutExtension(path);

            BinaryFormatter serializer = new BinaryFormatter();
            // File.Create overwrites any existing file at the chosen path.
            Stream stream = File.Create(path);
            serializer.Serialize(stream, toSave);
            stream.Close();
            stream.Dispose();

            return true;
        }

        [Serializable]
        public enum ImportExistingMode
        {
            /// <summary>
            /// DontCheck always creates new records, CheckAndSkip leaves a matching record as it
            /// is, and CheckAndModify overwrites it.
            /// </summary>
            DontCheck, //new data will come with different ID's than before, as expected
            CheckAndSkip, //look for an existint data - by name, patient data, etc - and skip the item if the data already exists
            CheckAndModify //look for an existing data and overwrite the old one
        }
        public static bool ImportFile(MainForm parentWindow, MainDatabase data)
        {
            DOSaveFile toLoad = LoadSaveFile();
            if (toLoad == null)
                return false;

            //Verify Patients
            foreach (Patient patient in toLoad.patientsWithoutVisits)
            {
                // Field lengths are checked for every stand-alone patient before anything is
                // written, so one overflowing patient stops the whole import with nothing changed.
                string error = patient.CheckFieldsLength();
                if (!string.IsNullOrEmpty(error))
                {
                    MessageBox.Show(string.Format(ResourceStrings.PatientDataFieldOverflowString, error, patient.ToString()), ResourceStrings.TitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            SaveFileImportForm dlg = new SaveFileImportForm(toLoad);
            if (dlg.ShowDialog() == DialogResult.Cancel)
            {
                dlg.Dispose();
                return false;
            }

            // The mode and doctor are read before Dispose, since the dialog holds them.
            ImportExistingMode mode = dlg.ImportMode;
            Doctor SelectedDoctor = dlg.SelectedDoctor;

            dlg.Dispose();
            SplashScreen.StatusText = ResourceStrings.PleaseWaitString;
            SplashScreen.Position = SplashScreen.PositionPresets.Center;
            SplashScreen.StartSplashScreen(true, true, true);
            SplashScreen.AutoAdvanceProgress = 2;
            SplashScreen.ProgressOverflowToZero = true;

            // If a doctor was picked, the main window switches to it first. The loop then polls
            // every two seconds until the switch is done, so the records below go to that doctor.
            if (SelectedDoctor != null)
            {
                parentWindow.ChangeDoctor(SelectedDoctor);
                System.Threading.Thread.Sleep(2000); //waits for the operation to start
                while (parentWindow.ChangingDoctor)
                    System.Threading.Thread.Sleep(2000);
            }

            // Prestations and colours are loaded once and held for the whole import; new ones are
            // added to these lists, so later visits reuse them instead of creating them again.
            List<Prestation> prestations = data.PrestationsDB.GetPrestationList(true);
            List<AppointmentColour> colours = data.ScheduleDB.GetAppointmentColours(true);

            //First the patients
            foreach (Patient patient in toLoad.patientsWithoutVisits)
            {
                Client baseClient = null;
                switch (mode)
                {
                    case ImportExistingMode.CheckAndSkip:
                        // A patient is matched by surname, name and birth date; in CheckAndSkip a
                        // match means the patient is not imported.
                        baseClient = data.GetBaseClient(patient.Surname, patient.Name, patient.BirthDate);
                        if (baseClient == null)
                            data.ClientDB.CreateNewClientSynchronous(patient, false, true);
                        break;
                    case ImportExistingMode.CheckAndModify:
                        baseClient = data.GetBaseClient(patient.Surname, patient.Name, patient.BirthDate);
                        if (baseClient == null)
                        {
                            data.ClientDB.CreateNewClientSynchronous(patient, false, true);
                            break;
                        }
                        // Taking the existing ID makes ModifyPatient overwrite the matched record
                        // with the imported data.
                        patient.ID = baseClient.ID;
                        bool res = data.ClientDB.ModifyPatient(patient, false);
                        break;
                    case ImportExistingMode.DontCheck:
                    default:
                        bool res2 = data.ClientDB.CreateNewClientSynchronous(patient, false, true);
                        break;
                }
            }

            //Then the visits
            int totalVisitsImported = 0;
            foreach (MedicalVisit newVisit in toLoad.visits)
            {
                // With a doctor picked, every visit and its prestations are moved to that doctor's
                // index.
                if (SelectedDoctor != null)
                    newVisit.DoctorIndex = SelectedDoctor.DoctorIndex;

                totalVisitsImported++;

                // Each visit has its own try block, so a failure affects only that visit; the user
                // is asked whether to go on.
                try
                {
                    // Patients are always matched by surname, name and birth date here, whatever
                    // the import mode.
                    Patient existingPatient = data.GetPatient(newVisit.Client.Surname, newVisit.Client.Name, newVisit.Client.BirthDate, false);
                    if (existingPatient == null)
                        data.ClientDB.CreateNewClientSynchronous((Patient)newVisit.Client, false, false);
                    else
                    {
                        // On a match the visit takes the existing patient's ID, and that patient's
                        // surname, birth date and first name are set from the visit's values.
                        newVisit.Client.ID = existingPatient.ID;
                        existingPatient.Surname = newVisit.ClientSurname;
                        existingPatient.BirthDate = newVisit.ClientBirthDate;
                        existingPatient.Name = newVisit.ClientFirstName;
                        bool res = data.ClientDB.ModifyPatient(existingPatient, false);
                    }

                    int originalID = newVisit.ID;

                    if (newVisit.Prestations != null && newVisit.Prestations.Count > 0)
                    {
                        // The imported prestations are copied aside and the list is rebuilt, so
                        // each new entry points at a local base prestation rather than one from
                        // the file.
                        List<PrestationInApp> oldPrestations = new List<PrestationInApp>(newVisit.Prestations.ToArray());
                        newVisit.Prestations = new List<PrestationInApp>();
                        foreach (PrestationInApp prestation in oldPrestations)
                        {
                            if (SelectedDoctor != null)
                                prestation.DoctorIndex = SelectedDoctor.DoctorIndex;
                            // Only the doctor index and the code-matched base prestation carry
                            // over into the new PrestationInApp.
                            PrestationInApp p = new PrestationInApp(prestation.DoctorIndex);
                            //ATTENTION with prestations not existing in the first place
                            Prestation existing = FindPrestationByCode(prestation.Code, prestations);
                            // A code with no local match gets a clone of the imported prestation,
                            // which is created in the database and added to the cached list.
                            if (existing == null)
                            {
                                Prestation newPrestation = prestation.ClonePrestation();
                                int prestationCreatedId = data.PrestationsDB.CreatePrestation(newPrestation, null, false);
                                prestations.Add(newPrestation);
                                p.BasePrestation = newPrestation;
                            }
                            else
                                p.BasePrestation = existing;

                            newVisit.Prestations.Add(p);
                        }
                    }

                    // The colour ID in the file is mapped by meaning. For example, if a visit has
                    // colour 7 and colour 7 in the file means "Urgent", a local "Urgent" colour
                    // with ID 3 sets the visit to 3. With no local match the colour is created and
                    // the ID held by oldColour afterwards is used.
                    if (newVisit.CustomColourID != 0)
                    {
                        AppointmentColour oldColour = FindColourById(newVisit.CustomColourID, toLoad.scheduleCustomColours);
                        AppointmentColour newColour = FindColourByMeaning(oldColour.Meaning, colours);
                        int newColourID = 0;
                        if (newColour == null)
                        {
                            data.ScheduleDB.CreateNewColour(oldColour, data.CurrentDoctor);
                            colours.Add(oldColour);
                            newColourID = oldColour.ID;
                        }
                        else
                            newColourID = newColour.ID;
                        newVisit.CustomColourID = newColourID;
                    }

                    // Both ends of the interval are the visit's DateTime. An appointment there
                    // whose client compares equal counts as the same appointment, and its ID is
                    // reused instead of creating a duplicate.
                    List<Appointment> existingApps = data.ScheduleDB.GetAppointmentsInInterval(newVisit.DateTime, newVisit.DateTime, true);
                    Appointment theSameApp = null;
                    for (int i = 0; i < existingApps.Count; i++)
                    {
                        if (Client.CompareClients(existingApps[i].Client, newVisit.Client) == 0)
                        {
                            theSameApp = existingApps[i];
                            break;
                        }
                    }
                    if (theSameApp == null)
                        data.ScheduleDB.CreateAppointmentSynchronous(newVisit, false);
                    else
                        newVisit.ID = theSameApp.ID;

                    // Visit details and media are written only for users with visit permission;
                    // the others get just the appointment.
                    if (data.CurrentUserDetails.VisitsPermission)
                    {
                        int newID = newVisit.ID;
                        List<MedicalVisit> existingVisits = data.VisitsDB.LoadVisitsSynchronous(newVisit.Client.ID, true);
                        bool success2 = data.VisitsDB.ModifyVisit(newVisit);
                        if (newVisit.Medias != null)
                        {
                            foreach (VisitMedia newMedia in newVisit.Medias)
                            {
                                // The bytes come from the file's media store by the media ID
                                // recorded at export, and are attached to the visit under its
                                // current, possibly new, ID.
                                byte[] mediaBytes = toLoad.medias[newMedia.ID];
                                int newMediaID = data.VisitsDB.AddThumbnailAndMediaToVisit(newVisit.ID, newVisit.DoctorIndex, mediaBytes, newMedia.Thumbnail, newMedia.Title, newMedia.LongDescription, newMedia.Tags, newMedia.MediaType, Path.GetExtension(newMedia.MediaFileName), newMedia.MediaFileName);
                            }
                        }
                    }
                }
                catch (Exception ex)
                    {
                        // Answering No ends the loop, so the rest of the visits are skipped, but
                        // the method still returns true.
                        if (MessageBox.Show(string.Format(ResourceStrings.ImportErrorString, totalVisitsImported + 1, ex.Message), "", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
                            break;
                    }
            }

            SplashScreen.CloseForm();

            return true;
        }

        /// <summary>
        /// Returns null when the user cancels or loading fails; the error message is shown to the
        /// user here.
        /// </summary>
        private static DOSaveFile LoadSaveFile()
        {
            DOSaveFile toLoad = null;
            Stream stream = null;
            try
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.DefaultExt = ResourceStrings.SaveFileExtension;
                dialog.Filter = ResourceStrings.AllImportFilesFilter;
                dialog.FilterIndex = 0;
                dialog.Title = ResourceStrings.FileToImportString;
                if (dialog.ShowDialog() == DialogResult.Cancel)
                {
                    dialog.Dispose();
                    return null;
                }

                string path = dialog.FileName;
                dialog.Dispose();

                SplashScreen.StatusText = ResourceStrings.PleaseWaitString;
                SplashScreen.Position = SplashScreen.PositionPresets.Center;
                SplashScreen.StartSplashScreen(true, true, true);
                SplashScreen.AutoAdvanceProgress = 2;
                SplashScreen.ProgressOverflowToZero = true;

                // The format is picked by extension, ignoring case under the invariant culture:
                // XML or encoded XML, encrypted (read as a spreadsheet), or anything else as
                // binary.
                if (path.EndsWith(ResourceStrings.XmlFileExtension, true, System.Globalization.CultureInfo.InvariantCulture) || path.EndsWith(ResourceStrings.EncodedXlmFileExtension, true, System.Globalization.CultureInfo.InvariantCulture))
                {
                    // The dialog starts with a default character, and only the first character of
                    // what the user enters is passed to LoadFromTextFile.
                    SimpleTextInputDialog decodeDlg = new SimpleTextInputDialog(ResourceStrings.DecodeXLMTitle, ResourceStrings.DecodeXLMTitle, null);
                    decodeDlg.TextInput = ResourceStrings.DefaultEncodingCharString;
                    decodeDlg.ShowDialog();
                    char encodingChar = decodeDlg.TextInput[0];
                    decodeDlg.Dispose();

                    toLoad = DOSaveFile.LoadFromTextFile(path, new char[] { encodingChar });
                }
                else if (path.EndsWith(ResourceStrings.EncryptedFileExtension, true, System.Globalization.CultureInfo.InvariantCulture) || path.EndsWith(ResourceStrings.EncryptedFileExtensionOld, true, System.Globalization.CultureInfo.InvariantCulture))
                    toLoad = DOSaveFile.LoadFromExcelFile(path);
                else
                {
                    BinaryFormatter deserializer = new BinaryFormatter();
                    // The binder lets only the types of a save file's graph be read back.
                    deserializer.Binder = new Brividor.VelriTra.Serialization.AllowedTypesBinder(saveFileTypes);
                    stream = File.OpenRead(path);
                    toLoad = (DOSaveFile)deserializer.Deserialize(stream);
                }

                toLoad.fileName = Path.GetFileNameWithoutExtension(path);
            }
            catch (Exception ex)
            {
                SplashScreen.CloseForm();
                DialogResult result = Win32MessageBox.Show(ex.Message, "", true);
            }
            finally
            {
                // The splash screen is closed here on every path, since it was started before the
                // file was read.
                SplashScreen.CloseForm();
                if (stream != null)
                    stream.Dispose();
            }

            if (toLoad == null)
                return null;

            return toLoad;
        }

        /// <summary>
        /// Linear search that returns the first colour with the given ID, or null if there is none.
        /// </summary>
        public static AppointmentColour FindColourById(int colourID, List<AppointmentColour> colours)
        {
            foreach (AppointmentColour colour in colours)
            {
                if (colour.ID == colourID)
                    return colour;
            }
            return null;
        }

        /// <summary>
        /// Returns the first colour whose meaning equals the given string exactly, including case,
        /// or null.
        /// </summary>
        public static AppointmentColour FindColourByMeaning(string meaning, List<AppointmentColour> colours)
        {
            foreach (AppointmentColour colour in colours)
            {
                if (colour.Meaning == meaning)
                    return colour;
            }
            return null;
        }
        public static Prestation FindPrestationById(int id, List<Prestation> prestations)
        {
            foreach (Prestation presta in prestations)
            {
                if (presta.ID == id)
                    return presta;
            }
            return null;
        }
        /// <summary>
        /// The codes are compared in upper case, so "ab12" matches "AB12". The first match is
        /// returned, or null if there is none.
        /// </summary>
        public static Prestation FindPrestationByCode(string code, List<Prestation> prestations)
        {
            foreach (Prestation presta in prestations)
            {
                if (presta.Code.ToUpper() == code.ToUpper())
                    return presta;
            }
            return null;
        }

        // The types of a save file's graph.
        private static readonly Type[] saveFileTypes = new Type[] {
            typeof(DOSaveFile),
            typeof(Version),
            typeof(Doctor),
            typeof(Doctor.DoctorFeeMethod),
            typeof(System.Drawing.Bitmap),
            typeof(System.Drawing.Color),
            typeof(Brividor.VelriTra.Serialization.SerializableDictionary<DoctorTables, int>),
            typeof(DoctorTables),
            typeof(KeyValuePair<DoctorTables, int>),
            typeof(KeyValuePair<DoctorTables, int>[]),
            EqualityComparer<DoctorTables>.Default.GetType(),
            typeof(List<Patient>),
            typeof(Patient),
            typeof(Patient[]),
            typeof(List<PatientCategoryLink>),
            typeof(PatientCategoryLink),
            typeof(PatientCategoryLink[]),
            typeof(PatientCategory),
            typeof(List<ContactLink>),
            typeof(ContactLink),
            typeof(ContactLink[]),
            typeof(Client),
            typeof(BillingClient),
            typeof(Gender),
            typeof(List<MedicalVisit>),
            typeof(MedicalVisit),
            typeof(MedicalVisit[]),
            typeof(VisitType),
            typeof(BookingState),
            typeof(List<VisitMedia>),
            typeof(VisitMedia),
            typeof(VisitMedia[]),
            typeof(List<PrestationInApp>),
            typeof(PrestationInApp),
            typeof(PrestationInApp[]),
            typeof(List<Prestation>),
            typeof(Prestation),
            typeof(Prestation[]),
            typeof(List<AutoCallback>),
            typeof(AutoCallback),
            typeof(AutoCallback[]),
            typeof(List<DiscountedPrice>),
            typeof(DiscountedPrice),
            typeof(DiscountedPrice[]),
            typeof(DiscountedPriceList),
            typeof(Dictionary<int, byte[]>),
            typeof(KeyValuePair<int, byte[]>),
            typeof(KeyValuePair<int, byte[]>[]),
            EqualityComparer<int>.Default.GetType(),
            typeof(List<Brividor.Billing.Bill>),
            typeof(Brividor.Billing.Bill),
            typeof(Brividor.Billing.Bill[]),
            typeof(Brividor.Billing.BillType),
            typeof(Brividor.Billing.TaxIDType),
            typeof(DateTime?),
            typeof(List<Brividor.Billing.BillItem>),
            typeof(Brividor.Billing.BillItem),
            typeof(Brividor.Billing.BillItem[]),
            typeof(List<Brividor.Billing.TotalRow>),
            typeof(Brividor.Billing.TotalRow),
            typeof(Brividor.Billing.TotalRow[]),
            typeof(Brividor.Billing.Operation),
            typeof(Brividor.Billing.ArithmeticOperation),
            typeof(List<AppointmentColour>),
            typeof(AppointmentColour),
            typeof(AppointmentColour[]),
            typeof(BoxColourSetting),
            typeof(System.Drawing.Drawing2D.HatchStyle?),
            typeof(System.Drawing.Drawing2D.HatchStyle)
        };
    }
}
