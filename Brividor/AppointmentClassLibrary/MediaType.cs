/*
 * Kinds of visit media; VisitMedia serializes them as int, so their order matters.
 */
using System;
using System.Drawing;

namespace Brividor.AppointmentClassLibrary
{
    [Serializable]
    public enum MediaType
    {
        Image,
        Audio,
        Video,
        Rtf,
        Other,
        Dicom,
        PDF
    }
}
