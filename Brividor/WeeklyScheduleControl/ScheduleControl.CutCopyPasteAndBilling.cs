/*
 * Handles the appointment grid's clipboard, moving an appointment to another doctor,
 * unavailable-time editing, scheduling SMS for a whole day, and quick billing; the events only
 * store host callbacks that the Request methods later invoke. Cut, Copy and Paste share three
 * fields: clipboardAppointment (the source appointment), clipboardPrestations (clones of its
 * prestations) and clipboardCopied (false after a cut). Copy or Cut has to fill the clipboard
 * before Paste can rebuild an appointment at the clicked cell. Billing groups each prestation
 * under the client who should pay, lets the user confirm in a dialog, creates one bill per client
 * through billCreationHandler, and writes the returned bill ID back onto the source appointments.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using System.Linq;

// General (if commented is not needed)
using Brividor.ClientClassLibrary;
using Brividor.AppointmentClassLibrary;
using Brividor.Prestations;
using Brividor.GenericDatabaseLibrary;
using Scheduling;

// Specific
using Brividor.CommonElleliaHelpers;


namespace Brividor.WeeklyScheduleControl
{
    public partial class ScheduleControl : UserControl
    {
        #region handlers relative alla fatturazione rapida
        /// <summary>
        /// Handler relativo alla callback per la visualizzazione delle informazioni su una fattura
        /// </summary>
        public event IDHandler GoToBillByID
        {
            // Each event accessor adds or removes the subscriber on a private delegate field, and
            // the matching Request method further down invokes that field.
            add { this.goToBillHandler += value; }
            remove { this.goToBillHandler -= value; }
        }
        /// <summary>
        /// Handler relativo alla callback per ricevere le informazioni su una fattura dato l'identificativo unico
        /// </summary>
        public event BillDetailsHandler GetBillDetailsByID
        {
            add { this.billDetailsHandler += value; }
            remove { this.billDetailsHandler -= value; }
        }

        /// <summary>
        /// Subscribers are stored in billDetailsChangedHandler, which RequestBillToClientDetails
        /// invokes with a bill ID to get the details of the client the bill is made out to.
        /// </summary>
        public event BillDetailsHandler GetBillToClientDetailsByID
        {
            add { this.billDetailsChangedHandler += value; }
            remove { this.billDetailsChangedHandler -= value; }
        }
        /// <summary>
        /// Handler relativo alla scelta della fattura a cui collegare l'appuntamento appena creato
        /// </summary>
        public event SelectBillHandler SelectBillForAppointment
        {
            add { this.selectBillHandler += value; }
            remove { this.selectBillHandler -= value; }
        }
        #endregion

        /// <summary>
        /// Finds the location under a mouse position by splitting each day column evenly among the
        /// filtered locations. Example: gridBounds.X 50, column width 300 and 3 locations, with
        /// mouse X 480, gives daysX 430, unitX 130, dimX 100 and locIndex 1, so the second location
        /// is returned. Any exception, such as a division by zero when the location list is empty,
        /// returns 0.
        /// </summary>
        private byte LocationFromPoint(Point mousePos)
        {
            try
            {
                int daysX = mousePos.X - this.gridBounds.X;
                int unitX = (daysX % this.dayColumnSize.Width);
                int dimX = this.dayColumnSize.Width / options.MultiLocationsFiltered.Count;
                int locIndex = unitX / dimX;

                return (byte)options.MultiLocationsFiltered[locIndex];
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Matches the trace timer to the TraceAppointments option, builds the placeholder
        /// appointment for the next creation, and removes any drag preview.
        /// </summary>
        private void PrepareNewAppointment()
        {
            // Abilito o disabilito il timer
            if (this.refreshTimer == null)
            {
                // The timer is created stopped with a 3-second interval, and its tick clears the
                // drag preview.
                if (options.TraceAppointments)
                {
                    this.refreshTimer = new System.Windows.Forms.Timer();
                    this.refreshTimer.Interval = 3000;
                    this.refreshTimer.Tick += new EventHandler(OnTraceTimerTick);
                    this.refreshTimer.Stop();
                }
            }
            else
            {
                // When tracing is switched off, the timer is disposed and the field is nulled so
                // that a later call can create it again.
                if (!options.TraceAppointments)
                {
                    this.refreshTimer.Stop();
                    this.refreshTimer.Dispose();
                    this.refreshTimer = null;
                }
            }

            #region Set Appointment To Last Selected Date And Doctor
            TimeSpan duration;
            // A stored duration of 0 means no default has been set, so 20 minutes is used.
            if (options.DefaultAppointmentDuration == 0)
                duration = TimeSpan.FromMinutes(20);
            else
                duration = TimeSpan.FromMinutes(options.DefaultAppointmentDuration);

            // The placeholder has ID 0, DateTime.MinValue as its time, a blank client and the
            // database's current doctor. Its real date and time are set elsewhere.
            this.defaultAppointment = new Appointment(0, DateTime.MinValue, duration, new Client(0, String.Empty, String.Empty, DateTime.Now, DateTime.Now, Color.Black), String.Empty, 
                this.database.MainDB.CurrentDoctor.DoctorIndex);
            #endregion

            this.ClearDragPreview();
        }

        private void OnTraceTimerTick(object sender, EventArgs e)
        {
            // Stopping the timer first means each start produces at most one clear.
            this.refreshTimer.Stop();
            this.ClearDragPreview();
        }

        private void ClearDragPreview()
        {
            // The control is invalidated only when a preview actually existed, so it repaints
            // without the preview.
            if (dragPreview != null)
            {
                dragPreview.Dispose();
                dragPreview = null;
                this.Invalidate();
            }
        }

        internal void NotifyAppointments(List<Appointment> appointments)
        {
            if (this.appointmentsHandler != null)
            {
                // The handler's boolean result is not used.
                bool r = appointmentsHandler(appointments);
            }
        }

        private void OnPasteMenuClick(object sender, EventArgs e)
        {
            this.PasteAppointment();
        }

        private void OnCutMenuClick(object sender, EventArgs e)
        {
            this.CutAppointment();
        }

        private void OnCopyMenuClick(object sender, EventArgs e)
        {
            this.CopyAppointment();
        }

        private void OnContextMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // This menu item is shown only while the clipboard holds an appointment.
            this.historyForwardItem.Visible = (clipboardAppointment != null);
        }

        /// <summary>
        /// Clears the clipboard before calling CopyAppointment, so a non-null field afterwards
        /// shows that the copy went ahead.
        /// </summary>
        private void CutAppointment()
        {
            Appointment previousClipboard = clipboardAppointment;
            clipboardAppointment = null;
            this.CopyAppointment();
            if (clipboardAppointment == null)
            {
                // Copy was declined or nothing was selected: keep the previous clipboard entry.
                clipboardAppointment = previousClipboard;
                return;
            }
            // After a successful delete, clipboardCopied is set to false, so the next confirmed
            // paste empties the clipboard and a cut can be pasted only once.
            if (DeleteAppointment(this.selectedAppointment, true))
            {
                clipboardCopied = false;
            }
        }

        /// <summary>
        /// Does nothing when no appointment is selected. Copying an appointment whose time has
        /// already passed needs a Yes answer, and the dialog's default button is No.
        /// </summary>
        private void CopyAppointment()
        {
            if (this.selectedAppointment == null)
            {
                return;
            }

            if (this.selectedAppointment.DateTime < DateTime.Now)
            {
                if ((MessageBox.Show(SchedulerResources.CutWarningString, ResourceStrings.GetString(70141), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No))
                {
                    return;
                }
            }
            clipboardAppointment = selectedAppointment;
            
            this.clipboardPrestations = new List<PrestationInApp>();
            // A failed clone is reported in a message box but does not cancel the copy.
            // Prestations cloned before the failure stay in the list, and clipboardCopied is still
            // set to true.
            try
            {
                foreach (PrestationInApp prestation in clipboardAppointment.Prestations)
                {
                    clipboardPrestations.Add((PrestationInApp) prestation.Clone());
                }
            }
            catch (Exception e)
            {
                DialogResult r = MessageBox.Show(ResourceStrings.GetString(70208) + e.Message);
            }

            clipboardCopied = true;
        }

        /// <summary>
        /// Rebuilds the clipboard appointment at the right-clicked cell for the chosen doctor, and
        /// matches its prestations against that doctor's catalogue.
        /// </summary>
        private void PasteAppointment()
        {
            if (clipboardAppointment == null)
            {
                MessageBox.Show(ResourceStrings.GetString(70273));
                return;
            }
            int doctorIndex;
            // When hasUnavailableTime is set, the user picks the target doctor, and an index of 0
            // or less cancels the paste. Otherwise the control's current doctor is used.
            if(hasUnavailableTime)
            {
                doctorIndex = Doctor.SelectDoctorIndex(false);
                if(doctorIndex <=0)
                {
                    return;
                }
            }
            else
            {
                doctorIndex = DoctorIndex;
            }
            Appointment appointment = new Appointment(clipboardAppointment);
            // The ID is set to 0, as for every other appointment this class creates. The
            // prestation list is replaced so that only prestations matched for the target doctor
            // are attached.
            appointment.ID = 0;
            appointment.DoctorIndex = doctorIndex;
            appointment.Prestations = new List<PrestationInApp>();

            // A callbackLocationId of 255 means the location is derived from the click position.
            // Any other value is used as the location ID directly.
            if (this.callbackLocationId == 255)
            {
                // Utilizzo posizione corrente del click per assegnare la sede
                appointment.LocationID = LocationFromPoint(this.mouseDownPoint);
            }
            else
            {
                // Utilizzo posizione iniziale del click per assegnare la sede
                appointment.LocationID = this.callbackLocationId;
            }

            // Date and time
            appointment.DateTime = GetTimeForPoint(this.mouseDownPoint);

            // Each clipboard prestation is looked up by code in the target doctor's catalogue,
            // using the first match, and by name when no code matches. Prestations found neither
            // way are dropped without a message.
            foreach (PrestationInApp prestationInApp in clipboardPrestations)
            {
                // Put in the destination doctor database if found prestation equal to the one of the source doctor
                List<Prestation> prestations = this.database.PrestationsSupplier.FindPrestationByCode(prestationInApp.Code, doctorIndex);
                Prestation prestation;
                if (prestations.Count == 0)
                {
                    // Failed to find a prestation with correct code, search by description
                    prestation = this.database.PrestationsSupplier.FindPrestationByName(prestationInApp.Name, doctorIndex);
                }
                else
                {
                    prestation = prestations[0];
                }

                if(prestation != null)
                    appointment.Prestations.Add(new PrestationInApp(prestation, null));
            }

            // After the dialog confirms, a cut clears the clipboard. A copy keeps it, so it can be
            // pasted again.
            if (PopAppointmentDialog(appointment, false, false, false))
            {
                if (!clipboardCopied)
                {
                    clipboardAppointment = null;
                }
            }
        }

        /// <summary>
        /// Works only when hasUnavailableTime is set, and returns false otherwise or when the user
        /// cancels at any step. Prestations are matched by name for the chosen doctor: with
        /// needSamePrestation set, any unmatched prestation aborts with a message, and without it
        /// unmatched prestations are skipped.
        /// </summary>
        public bool CutAndPasteAppointmentToOtherDoctor(Appointment sourceAppointment, AppointmentDialog appointmentDialog, bool needSamePrestation = true)
        {
            if (!hasUnavailableTime)
            {
                return false;
            }
            int doctorIndex = Doctor.SelectDoctorIndex(false);
            
            if (doctorIndex <= 0)
            {
                return false;
            }

            Doctor otherDoctor = Doctor.GetByDoctorIndex(doctorIndex);

            List<PrestationInApp> prestationsToInsert = new List<PrestationInApp>();
            
            foreach (PrestationInApp prestationInApp in sourceAppointment.Prestations)
            {
                // Put in the destination doctor database if found prestation equal to the one of the source doctor
                Prestation prestationToInsert = this.database.PrestationsSupplier.FindPrestationByName(prestationInApp.Name, otherDoctor.DoctorIndex);

                if (prestationToInsert == null)
                {
                    if (needSamePrestation == false)
                    {
                        continue;
                    }
                    MessageBox.Show(ResourceStrings.GetString(70338));
                    return false;
                }
                prestationsToInsert.Add(new PrestationInApp(prestationToInsert, null));
            }

            // conferma spostamento
            if (
                MessageBox.Show(string.Format(ResourceStrings.GetString(70447), Doctor.GetByDoctorIndex(sourceAppointment.DoctorIndex).Surname, otherDoctor.Surname), 
                ResourceStrings.GetString(70548), 
                MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return false;
            }

            // Email sending is turned off for the whole move and the saved value is put back
            // before returning.
            bool oldSendEmail = this.options.SendEmail;
            this.options.SendEmail = false;

            Appointment newAppointment = new Appointment(sourceAppointment);
            newAppointment.ID = 0;
            newAppointment.DoctorIndex = doctorIndex;
            newAppointment.Prestations = prestationsToInsert;

            // The caller's dialog is closed and disposed here, so the caller must not use it
            // afterwards.
            appointmentDialog.Close();
            appointmentDialog.Dispose();

            // The source appointment is moved forward one day and saved before the new appointment
            // is created.
            sourceAppointment.DateTime = sourceAppointment.DateTime.AddDays(1);

            database.ModifyAppointmentSynchronous(sourceAppointment,false,null);

            bool createResult = PopAppointmentDialog(newAppointment,false,false, true);

            // If the new appointment is created, the source is deleted. If not, it is moved back
            // one day and saved again, which restores its original time.
            if (createResult)
            {
                bool deleteResult = database.DeleteAppointmentSynchronous(sourceAppointment);
            }
            else
            {
                sourceAppointment.DateTime = sourceAppointment.DateTime.AddDays(-1);

                database.ModifyAppointmentSynchronous(sourceAppointment, false, null);
            }

            this.options.SendEmail = oldSendEmail;

            // The week is reloaded so that the grid shows the result of the move.
            this.ReloadCurrentWeek(true);

            return createResult;
        }

        private void OnUnavailableTimesClick(object sender, EventArgs e)
        {
            int defaultDoctorIndex = 0;

            // Without hasUnavailableTime the current doctor is used. Otherwise the user picks one,
            // and only a negative index counts as a cancel, so 0 reaches the dialog.
            if (!hasUnavailableTime)
            {
                defaultDoctorIndex = this.DoctorIndex;
            }
            else
            {
                defaultDoctorIndex = Doctor.SelectDoctorIndex(true);
                if (defaultDoctorIndex < 0)
                {
                    // Annullato da utente
                    return;
                }
            }

            HolidaysUnavailableTimesDialog frm = new HolidaysUnavailableTimesDialog(this, defaultDoctorIndex);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // On OK, the time spans edited in the dialog are saved as UnavailableTime entries.
                database.CreateMarkedTimeSpanList(frm.UnavailableTimes, TimeSpanType.UnavailableTime);
            }
            frm.Dispose();
        }

        private void OnSendSmsClick(object sender, EventArgs e)
        {
            // The day index is the click's offset from the grid's left edge divided by
            // PixelsPerDay. Example: Left 40, PixelsPerDay 120 and X 300 give 260 / 120 = 2, the
            // third day of the week.
            this.selectedDayIndex = (byte) ((mouseDownPoint.X - this.gridBounds.Left) / WeekAppointmentBlock.PixelsPerDay);
            List<Appointment> list = this.GetDayAppointments(
                selectedDayIndex,
                false, false);

            // A day with no appointments ends here without asking anything.
            if (list.Count == 0)
                return;

            // The date shown in the question is weekStart plus the day index.
            DateTime c = this.weekStart.AddDays(this.selectedDayIndex);
            DialogResult r = MessageBox.Show(string.Format(SchedulerResources.ScheduleSMSQuestionString,c.ToShortDateString(),list.Count),
            ResourceStrings.GetString(68980),
            MessageBoxButtons.YesNo,
            MessageBoxIcon.Question);

            if (r == DialogResult.No)
                return;

            // n is the number of appointments the SMS manager accepted. Example: 10 appointments
            // with n = 7 adds a note that 3 were skipped.
            int n = this.smsManager.CheckAppointmentsToProcess(list, true);

            string resultString = string.Format(SchedulerResources.ScheduledSMSString, n);
            if (list.Count > n)
            {
                resultString += ResourceStrings.GetString(1112) + string.Format(SchedulerResources.ScheduledSmsSkippedString, (list.Count - n));
            }            

            DialogResult s = MessageBox.Show(this,
            resultString, 
            ResourceStrings.GetString(70571),
            MessageBoxButtons.OK,
            MessageBoxIcon.Information);
        }

        /// <summary>
        /// Restituisce i dettagli di una fattura dato l'identificativo unico
        /// </summary>
        /// <param name="billID"></param>
        internal string RequestBillDetails(int billID)
        {
            // Without a subscriber, a fixed resource string is returned in place of the details.
            if (this.billDetailsHandler != null)
                return billDetailsHandler(billID);
            else
                return ResourceStrings.GetString(17373);
        }

        /// <summary>
        /// Restituisce i dettagli del cliente intestatario di una fattura dato l'identificativo unico
        /// </summary>
        /// <param name="billID"></param>
        internal string RequestBillToClientDetails(int billID)
        {
            // The same fallback string is returned when no subscriber is attached for
            // bill-to-client details.
            if (this.billDetailsChangedHandler != null)
                return billDetailsChangedHandler(billID);
            else
                return ResourceStrings.GetString(17373);
        }

        /// <summary>
        /// Chiamato dal BillControlPanel quando voglio andare a vedere l'appuntamento di una fattura
        /// </summary>
        /// <param name="billID"></param>
        internal void RequestGoToBill(int billID)
        {
            // Without a subscriber the request is ignored.
            if (this.goToBillHandler != null)
                this.goToBillHandler(billID);
        }

        /// <summary>
        /// L'appuntamento creato viene passato (tramite l'handler SelectBillForAppointment) per la scelta della bolletta a cui dovrà appartenere
        /// che in questo momento viene creata (se necessario) e la proprietà BillID viene modificata nell'appuntamento pronto per essere salvato
        /// </summary>
        /// <param name="appointment"></param>
        internal int RequestSelectBill(Appointment appointment)
        {
            // Returns 0 when no subscriber is attached to choose a bill.
            if (this.selectBillHandler != null)
                return selectBillHandler(appointment);
            else
                return 0;
        }

        public void GoToClient(Client client)
        {
            // The client is passed on to the host only when a handler is attached.
            if (this.clientHandler != null)
            {
                clientHandler(client);
            }
        }

        /// <summary>
        /// Returns false when billing is disabled or the dialog is cancelled, and true otherwise,
        /// even if no bill was created.
        /// </summary>
        private bool CreateBillsForAppointments(List<Appointment> appointments)
        {
            if (!this.billingEnabled)
            {
                return false;
            }

            
            Dictionary<int, Client> clientsToBill = new Dictionary<int, Client>();
            Dictionary<int, List<PrestationInApp>> prationsToBill = new Dictionary<int, List<PrestationInApp>>();

            IClientSupplier clientSupplier = this.database.ClientSupplier;

            foreach (Appointment appointment in appointments)
            {
                
                foreach (PrestationInApp prestationToBill in appointment.Prestations)
                {
                    // The payer is chosen in order: the appointment's BillToClientID if it is not
                    // zero, then the discount's company if that company is a society flagged
                    // BillLinkedWithCompany, and otherwise the appointment's own client. Example:
                    // client 12 with one prestation discounted through such a company 40 and one
                    // normal prestation gives groups 40 and 12.
                    int idClientToBill = 0;
                    Client clientToBill = null;
                    if (appointment.BillToClientID != 0)
                    {
                        idClientToBill = appointment.BillToClientID;
                    }
                    else if (prestationToBill.DiscountedPrice != null)
                    {
                        if (prestationToBill.DiscountedPriceCompany != null)
                        {
                            int idCompany = prestationToBill.DiscountedPriceCompany.ID;

                            Patient company = clientSupplier.GetPatient(idCompany, false);
                            if (company.IsSociety && company.BillLinkedWithCompany == true)
                            {
                                idClientToBill = idCompany;
                                clientToBill = company;
                            }
                        }
                    }
                    if (idClientToBill == 0)
                        idClientToBill = appointment.ClientID;

                    // Each payer's Client is resolved once: a company loaded above is reused, the
                    // appointment's client is used when the ID matches it, and any other payer is
                    // fetched from the supplier.
                    if (!clientsToBill.ContainsKey(idClientToBill))
                    {
                        if (clientToBill == null)
                        {
                            if (idClientToBill == appointment.ClientID)
                                clientToBill = appointment.Client;
                            else
                                clientToBill = clientSupplier.GetPatient(idClientToBill, false);
                        }
                        clientsToBill.Add(idClientToBill, clientToBill);
                    }

                    if (!prationsToBill.ContainsKey(idClientToBill))
                    {
                        prationsToBill.Add(idClientToBill, new List<PrestationInApp>());
                    }

                    prationsToBill[idClientToBill].Add(prestationToBill);
                }
            }

            // One temporary appointment is made per payer, timed now for 60 minutes under the
            // current doctor. It only carries the client and the prestations to the dialog and to
            // bill creation.
            List<Appointment> templocalAppointment = new List<Appointment>();
            foreach (KeyValuePair<int, List<PrestationInApp>> pair in prationsToBill)
            {
                Appointment newAppointment = new Appointment(0, DateTime.Now, TimeSpan.FromMinutes(60), clientsToBill[pair.Key], String.Empty, DoctorIndex);
                newAppointment.Prestations = new List<PrestationInApp>();
                foreach (PrestationInApp prestation in pair.Value)
                {
                    newAppointment.Prestations.Add(prestation);
                }

                templocalAppointment.Add(newAppointment);
            }

            TasksToBillDialog frm = new TasksToBillDialog(templocalAppointment, appointments);
            if (frm.ShowDialog() == DialogResult.Cancel)
            {
                frm.Dispose();
                return false;
            }
            // The dialog's choices are read before it is disposed.
            bool emailPdf = frm.EmailPDF;
            bool oneAtATime = frm.OneAtATime;
            bool leaveBillsOpen = frm.LeaveBillsOpen;
            bool markPaid = frm.MarkPaid;
            int paymentMethod = frm.PaymentMethod;

            frm.Dispose();

            // Notifica primo evento
            this.refreshHandler(this, null);


            foreach (Appointment appointmentCreated in templocalAppointment)
            {
                // Creates one bill per payer and returns its ID. A result of 0 leaves that payer's
                // appointments unlinked.
                int idBill = billCreationHandler(DateTime.Now, appointmentCreated.Client, appointmentCreated.Prestations, oneAtATime, emailPdf, markPaid, paymentMethod);

                if (leaveBillsOpen == false)
                {
                    this.refreshHandler(this, null);
                }

                if (idBill != 0)
                {
                    // For each billed prestation, the first input appointment whose prestation
                    // list contains it gets the bill ID and is saved. An appointment with several
                    // billed prestations is therefore saved once for each of them.
                    foreach (PrestationInApp clientPrestation in appointmentCreated.Prestations)
                    {
                        foreach (Appointment appointment in appointments)
                        {
                            if (appointment.Prestations.Contains(clientPrestation))
                            {
                                appointment.BillID = idBill;
                                database.ModifyAppointmentSynchronous(appointment, false, null);
                                break;
                            }
                        }
                    }
                }
            }

            return true;
        }
    }
}
