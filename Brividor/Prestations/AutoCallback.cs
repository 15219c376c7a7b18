using System;

namespace Brividor.Prestations
{
    /// <summary>
    /// A follow-up appointment for CallbackPrestationID, DaysLater days after the prestation that
    /// holds it. Stored as XML in the prestation's AutoCallbackList column.
    /// </summary>
    [Serializable()]
    public class AutoCallback
    {
        public int CallbackPrestationID { get; set; }
        public int CallbackScheduleTaskID { get; set; }
        public int DaysLater { get; set; }
        public string Description { get; set; }
        public bool AskConfirmation { get; set; }
    }
}
