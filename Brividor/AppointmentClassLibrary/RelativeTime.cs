/*
 * Two serializable values: Past = 0 and Future = 1.
 */
using System;

namespace Brividor.AppointmentClassLibrary
{
    [Serializable()]
    public enum RelativeTime : int
    {
        Past,
        Future
    }
}
