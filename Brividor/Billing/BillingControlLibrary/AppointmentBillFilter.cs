using Brividor.AppointmentClassLibrary;

namespace Brividor.Billing.BillingControlLibrary
{
    /// <summary>
    /// Picks the bill numbering configuration of an appointment's doctor and location.
    /// </summary>
    public class AppointmentBillFilter
    {
        public Appointment Appointment { get; set; }

        /// <summary>
        /// True when the configuration is for the appointment's doctor and location; without an
        /// appointment nothing matches.
        /// </summary>
        public bool MatchesDoctorLocation(BillNumberingConfig config)
        {
            return Appointment != null && config.DoctorIndex == Appointment.DoctorIndex
                && config.LocationIndex == Appointment.LocationID;
        }
    }
}
