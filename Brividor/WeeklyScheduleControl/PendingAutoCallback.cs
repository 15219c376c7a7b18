/*
 * Holds what is needed to describe a follow-up callback due some days after a calling appointment:
 * the callback rule, the prestation that triggered it, the client, and the appointment time and
 * location. One constructor unpacks these from an Appointment and chains to the other, which takes
 * them separately. BuildCallbackMessage then adds the rule's DaysLater to the stored time and
 * assembles a readable message. It chooses the wording by whether the pending item is a scheduling
 * task or a callback.
 */
using System;
using Brividor.Prestations;
using Brividor.AppointmentClassLibrary;
using Brividor.ClientClassLibrary;
using Scheduling;

namespace Brividor.WeeklyScheduleControl
{
    public class PendingAutoCallback
    {
        private DateTime _callingAppointmentDateTime;
        private Client _Client;
        private byte _Location;
        public AutoCallback autoCallback;
        public PrestationInApp callingPrestation;

        /// <summary>
        /// Chooses between the two message wordings in BuildCallbackMessage and is fixed at
        /// construction.
        /// </summary>
        private bool isScheduleTask = false;

        /// <summary>
        /// Reads the client, date and location from the appointment, so callingAppointment must not
        /// be null.
        /// </summary>
        public PendingAutoCallback(AutoCallback autoCallback, PrestationInApp callingPrestation,
                                   Appointment callingAppointment, bool isScheduleTask)
            : this(autoCallback, callingPrestation, callingAppointment.Client, callingAppointment.DateTime,
                   callingAppointment.LocationID, isScheduleTask)
        {
        }

        public PendingAutoCallback(AutoCallback autoCallback, PrestationInApp callingPrestation, Client client,
                                   DateTime callingAppointmentDateTime, byte locationID, bool isScheduleTask)
        {
            this.autoCallback = autoCallback;
            this.CallingAppointmentDateTime = callingAppointmentDateTime;
            Client = client;
            this.callingPrestation = callingPrestation;
            LocationID = locationID;
            this.isScheduleTask = isScheduleTask;
        }

        public DateTime CallingAppointmentDateTime
        {
            get { return _callingAppointmentDateTime; }
            private set { _callingAppointmentDateTime = value; }
        }

        public Client Client
        {
            get { return _Client; }
            private set { _Client = value; }
        }

        /// <summary>
        /// Unlike the time and client, the location can be replaced after construction.
        /// </summary>
        public byte LocationID
        {
            get { return _Location; }
            set { _Location = value; }
        }

        /// <summary>
        /// The passed prestation's name is shown first, followed by the stored callingPrestation's
        /// name in parentheses. Client, autoCallback and callingPrestation must all be non-null
        /// here.
        /// </summary>
        internal string BuildCallbackMessage(Prestation callingAutoCallbackPrestation)
        {
            // AddDays keeps the clock time. A call at 2:30 PM with DaysLater 7 gives 2:30 PM seven
            // days later, and a negative value would move backwards.
            DateTime autoCallbackDateTime = CallingAppointmentDateTime.AddDays(autoCallback.DaysLater);
            // The two branches differ only in the leading label and the label before the calling
            // prestation's name. Both format times with the current culture's month names and
            // AM/PM designator.
            if (!isScheduleTask)
                return
                        String.Concat(
                                SchedulerResources.String1,
                                " (",
                                SchedulerResources.String2, ": ",
                                Client.FullName,
                                ") ",
                                SchedulerResources.String3, ": ",
                                callingAutoCallbackPrestation.Name, " (",
                                SchedulerResources.String4, ": ",
                                callingPrestation.Name, ") ",
                                CallingAppointmentDateTime.ToString("MMMM dd, yyyy hh:mm tt"), ") ",
                                SchedulerResources.String5, " ",
                                autoCallback.DaysLater,
                                SchedulerResources.String6, ") ",
                                autoCallbackDateTime.ToString("MMMM dd, yyyy hh:mm tt"), ")");
            else
                return
                        String.Concat(
                                SchedulerResources.ScheduleTaskString,
                                " (",
                                SchedulerResources.String2, ": ",
                                Client.FullName,
                                ") ",
                                SchedulerResources.String3, ": ",
                                callingAutoCallbackPrestation.Name, " (",
                                SchedulerResources.PreviousScheduleTaskString, ": ",
                                callingPrestation.Name, ") ",
                                CallingAppointmentDateTime.ToString("MMMM dd, yyyy hh:mm tt"), ") ",
                                SchedulerResources.String5, " ",
                                autoCallback.DaysLater,
                                SchedulerResources.String6, ") ",
                                autoCallbackDateTime.ToString("MMMM dd, yyyy hh:mm tt"), ")");
        }
    }
}
