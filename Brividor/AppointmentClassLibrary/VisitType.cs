/*
 * Visit kinds with explicit values 0 to 3, so reordering leaves each number unchanged.
 */
using System;

namespace Brividor.AppointmentClassLibrary
{
    [Serializable()]
    public enum VisitType : int
    {
        GeneralVisit = 0,
        Exam = 1,
        Operation = 2,
        Dismission = 3
    }
}
