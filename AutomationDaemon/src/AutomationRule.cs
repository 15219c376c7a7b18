/*
 * Holds one automation rule's settings: up to three prestation triggers, each with an ID, an
 * interval and a present/absent flag, plus a birthday trigger, three patient category filters and
 * the SMS and email actions. Several email bodies, subjects or SMS texts are each stored as one
 * string joined with messageSplitter. The Get methods split that string back into parts, and
 * GenerateSplittedContentToSave builds the joined form.
 */
using System;

namespace AutomationDaemon
{
    public class AutomationRule
    {
        /// <summary>
        /// Any message that itself contains this exact text would split into extra parts when read
        /// back.
        /// </summary>
        private const string messageSplitter = "<§SPLITHERESPLITHERESPLITHERE§>";
        public int ID { get; set; }
        public string Name { get; set; }
        public bool Enabled { get; set; }
        public bool MemoStyleTrigger { get; set; } // can be memo or task. if memo, no prestations are needed
        public int TriggerPrestationID1 { get; set; }
        public int TriggerPrestationInterval1 { get; set; }
        public bool TriggerPrestationPresent1 { get; set; }
        public int TriggerPrestationID2 { get; set; }
        public int TriggerPrestationInterval2 { get; set; }
        public bool TriggerPrestationPresent2 { get; set; }
        public int TriggerPrestationID3 { get; set; }
        public int TriggerPrestationInterval3 { get; set; }
        public bool TriggerPrestationPresent3 { get; set; }
        public bool TriggerBirthdayToday { get; set; }
        public int FilterPatientCategoryID1 { get; set; }
        public bool FilterPatientCategoryInclude1 { get; set; }
        public int FilterPatientCategoryID2 { get; set; }
        public bool FilterPatientCategoryInclude2 { get; set; }
        public int FilterPatientCategoryID3 { get; set; }
        public bool FilterPatientCategoryInclude3 { get; set; }
        public TimeSpan? FixedSendTime { get; set; }
        public bool ActionSendSms { get; set; }
        public bool ActionSendEmail { get; set; }
        public string ActionEmailContent { get; set; }
        public string ActionEmailSubject { get; set; }
        public int ActionEmailMessageInterval { get; set; }
        public string ActionSmsContent { get; set; }
        public int ActionSmsMessageInterval { get; set; }
        public DateTime LastChecked { get; set; }
        public int CooldownInterval { get; internal set; }
        public string Notes { get; set; }

        public string ActionsString { get {
                if (ActionSendEmail && ActionSendSms) return "SMS + Email";
                if (ActionSendEmail) return "Email";
                if (ActionSendSms) return "SMS";
                return "None";
            } }
        /// <summary>
        /// Both message intervals default to 1, and LastChecked starts at a fixed past date rather
        /// than DateTime.MinValue.
        /// </summary>
        public AutomationRule() {
            ActionEmailMessageInterval = ActionSmsMessageInterval = 1;
            LastChecked = new DateTime(1900, 01, 01);
        }

        /// <summary>
        /// An index past the last part returns null, while a negative index throws. Example:
        /// content "A" + splitter + "B" gives ["A","B"], so index 2 returns null.
        /// </summary>
        public string GetEmailContent(int index) {
            string[] emailContents = GetEmailContents();
            if (emailContents == null || index >= emailContents.Length) return null;
            return emailContents[index];
        }
        public string[] GetEmailContents() {
            // Null or empty content gives a zero-length array. StringSplitOptions.None keeps empty
            // parts, so two splitters in a row produce an empty middle part.
            if (string.IsNullOrEmpty(ActionEmailContent)) return new string[0];
            return ActionEmailContent.Split(new string[] { messageSplitter}, StringSplitOptions.None);
        }
        public string GetEmailSubject(int index) {
            string[] emailSubjects = GetEmailSubjects();
            if (emailSubjects == null || index >= emailSubjects.Length) return null;
            return emailSubjects[index];
        }
        public string[] GetEmailSubjects() {
            if (string.IsNullOrEmpty(ActionEmailSubject)) return new string[0];
            return ActionEmailSubject.Split(new string[] { messageSplitter}, StringSplitOptions.None);
        }
        public string[] GetSmsContents() {
            if (string.IsNullOrEmpty(ActionSmsContent)) return new string[0];
            return ActionSmsContent.Split(new string[] { messageSplitter}, StringSplitOptions.None);
        }

        /// <summary>
        /// This is the inverse of the Get methods. A one-element array comes back unchanged with no
        /// splitter, and string.Join throws on a null array.
        /// </summary>
        public static string GenerateSplittedContentToSave(string[] contents) {
            return string.Join(messageSplitter, contents);
        }
    }
}
