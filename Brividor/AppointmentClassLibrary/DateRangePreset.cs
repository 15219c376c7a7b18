/*
 * Lists date-range presets from Any = 0 to NextYear = 13; XmlType makes XML serialization name the
 * type AppointmentDateRange, not DateRangePreset.
 */
using System;
using System.Xml.Serialization;

namespace Brividor.AppointmentClassLibrary
{
    [Serializable()]
    [XmlType("AppointmentDateRange")]
    public enum DateRangePreset : int
    {
        Any,
        Custom,
        Today,
        Yesterday,
        Tomorrow,
        ThisWeek,
        LastWeek,
        NextWeek,
        ThisMonth,
        LastMonth,
        NextMonth,
        ThisYear,
        LastYear,
        NextYear
    }
}
