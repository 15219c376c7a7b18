/*
 * Lists find-date presets with explicit values 0 to 10, so each member keeps its number even if
 * reordered.
 */
using System;

namespace Brividor.AppointmentClassLibrary
{
    [Serializable()]
    public enum FindDatePreset : int
    {
        Today = 0,
        Tomorrow = 1,
        NextWeek = 2,
        NextMonth = 3,
        NextYear = 4,
        OneMonth = 5,
        TwoMonths = 6,
        ThreeMonths = 7,
        SixMonths = 8,
        OneYear = 9,
        CustomDate = 10
    }
}
