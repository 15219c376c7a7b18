/*
 * Lists ten booking states, valued 0 to 9 in declaration order, so reordering changes each
 * member's number.
 */
namespace Brividor.AppointmentClassLibrary
{
    public enum BookingState : int
    {
        NotBooked,
        Booked,
        Confirmed,
        Unknown,
        Pending,
        Rejected,
        NotBookingClient,
        WaitingForParlorAcceptance,
        BookingModifiedAndApproved,
        ClientHasCanceledState
    }
}
