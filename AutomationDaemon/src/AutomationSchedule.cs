/*
 * Carries one automation's scheduled message, holding its text, subject, recipient and planned
 * send time together with the delivery outcome in Result, SentOn and SentOK.
 */
using System;

namespace AutomationDaemon
{
    /// <summary>
    /// Represents the schedule per automation
    /// </summary>
    public class AutomationSchedule
    {
        public int ID { get; set; }

        public string AutomationName { get; set; }

        public string TextToSend { get; set; }

        public string Subject { get; set; }

        public DateTime ScheduleSendDateTime { get; set; }


        public DateTime AutomationRuleDate { get; set; }

        /// <summary>
        /// The internal setter lets only code in this assembly assign the client.
        /// </summary>
        public int ClientID { get; internal set; }

        public string Recipient { get; set; }

        public string RecipientName { get; set; }

        public bool IsEmail { get; set; }

        public string Result { get; set; }

        public DateTime? SentOn { get; set; }

        /// <summary>
        /// Like ClientID, only settable from within this assembly.
        /// </summary>
        public bool SentOK { get; internal set; }
    }
}
