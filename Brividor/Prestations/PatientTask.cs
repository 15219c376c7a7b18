/*
 * Plain holder with public fields that pair a patient, by ID, name and object, with that patient's
 * last task: its ID, name, code, category, doctor, date and time.
 */
using System;
using Brividor.ClientClassLibrary;

namespace Brividor.Prestations
{
    /// <summary>
    /// Very basic container class 
    /// </summary>
    public class PatientTask
    {
        public int patientID;
        public string patientName;
        public Patient patient;
        public DateTime lastDateAndTime;
        public int lastTaskID;
        public string lastTaskName;
        public string lastTaskCode;
        public string lastTaskCategory;
        public string lastTaskDoctor;
    }
}
