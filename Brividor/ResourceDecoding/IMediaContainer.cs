/*
 * Internal contract exposing a list of VisitMedia and a lookup of one item by int ID.
 */
using System.Collections.Generic;
using Brividor.AppointmentClassLibrary;

namespace ResourceDecoding
{
    internal interface IMediaContainer
    {
        List<VisitMedia> Medias { get; }
        VisitMedia FindMediaByID(int id);
    }
}
