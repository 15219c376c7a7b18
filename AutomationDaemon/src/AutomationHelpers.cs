/*
 * Turns automation rules into scheduled messages, then sends the messages that are due.
 * CheckAutomationRulesToTrigger loads the rules due for checking and resolves each one, either to
 * appointment memos (memo-style rules) or to patient IDs (task-style rules), and asks
 * DatabaseHelpers to schedule a send for each result. CheckScheduledAutomations walks the static
 * ScheduleList, sends each unsent entry whose time has come by email or SMS, and writes the
 * outcome back. ScheduleList starts null, so the first call to CheckScheduledAutomations must pass
 * reload true or follow a ReloadScheduledAutomations call. Both check methods open the database
 * connection themselves and close it when they finish.
 */
using System;
using System.Collections.Generic;
using Brividor;

namespace AutomationDaemon {
    public static class AutomationHelpers {
        /// <summary>
        /// Cached schedule entries that replace each other wholesale on reload.
        /// CheckScheduledAutomations changes the entries in place by setting SentOn, SentOK and
        /// Result, so a later pass without reload skips them.
        /// </summary>
        public static List<AutomationSchedule> ScheduleList { get; private set; }

        static AutomationHelpers() {
        }


        #region TO ELABORATE NEW REMINDERS
        /// <summary>
        /// Returns how many memos or patients got a scheduled send in this pass. The true flag and
        /// minutesLimit go to GetAutomationRules, which picks which rules are checked.
        /// </summary>
        public static int CheckAutomationRulesToTrigger(bool showSplash, int minutesLimit =60) {
            if (showSplash) {
                Brividor.CommonElleliaHelpers.SplashScreen.StatusText = "Azionamento automazioni in corso";
                Brividor.CommonElleliaHelpers.SplashScreen.AutoAdvanceProgress = 2;
                Brividor.CommonElleliaHelpers.SplashScreen.StartSplashScreen();
            }
            DatabaseHelpers.Connect();
            List<AutomationRule> automationRules = DatabaseHelpers.GetAutomationRules(true, minutesLimit);
            int nAutomations = 0;
            foreach (AutomationRule automationRule in automationRules) {
                // LastChecked is updated before the rule is evaluated, so a rule that matches
                // nobody still counts as checked.
                DatabaseHelpers.UpdateLastChecked(automationRule);
                if (automationRule.MemoStyleTrigger) {
                    List<AppointmentMemo> appointmentMemosTriggered = GetAppointmentMemosFromRule(automationRule);
                    // Null means no memo survived the category filters, so nothing is scheduled
                    // and the count is unchanged.
                    if (appointmentMemosTriggered == null) continue;
                    nAutomations += appointmentMemosTriggered.Count;
                    // These are appointment IDs, not client IDs, and they go in one batch to
                    // UpdateScheduledAppointmentMemos after every send for this rule has been
                    // scheduled.
                    List<int> processedAppointmentMemoIDs = new List<int>();
                    foreach (AppointmentMemo appointmentMemo in appointmentMemosTriggered) {
                        DatabaseHelpers.ScheduleSendMemo(automationRule, appointmentMemo);
                        processedAppointmentMemoIDs.Add(appointmentMemo.AppointmentID);
                    }
                    DatabaseHelpers.UpdateScheduledAppointmentMemos(processedAppointmentMemoIDs);
                }
                else {
                    // Task-style rules schedule one send per patient ID, and the already-scheduled
                    // check inside GetPatientIDsFromTaskTriggerRule keeps repeat passes from
                    // adding duplicates.
                    List<int> patientIDsTriggered = GetPatientIDsFromTaskTriggerRule(automationRule);
                    if (patientIDsTriggered == null) continue;
                    nAutomations += patientIDsTriggered.Count;
                    foreach (int patientID in patientIDsTriggered) {
                        DatabaseHelpers.ScheduleSend(automationRule, patientID);
                    }
                }
            }
            DatabaseHelpers.Disconnect();
            if (showSplash) Brividor.CommonElleliaHelpers.SplashScreen.CloseForm(true);
            return nAutomations;
        }

        /// <summary>
        /// Builds the patient set in a fixed order. Required prestations intersect, the birthday
        /// check intersects (or seeds), excluded prestations subtract, then already-scheduled
        /// patients are removed and the category filters run. Returns null instead of an empty list
        /// whenever nobody is left.
        /// </summary>
        public static List<int> GetPatientIDsFromTaskTriggerRule(AutomationRule automationRule) {
            List<int> triggeredPatientIDs = new List<int>();
            // Records whether some list has filled triggeredPatientIDs yet. Without this flag, a
            // later required prestation would intersect with the empty starting list and always
            // end with nobody.
            bool seeded = false;
            // A rule with no prestation slot set and no birthday trigger cannot select anyone, so
            // it returns null before any database query.
            if (automationRule.TriggerPrestationID1 == 0 && automationRule.TriggerPrestationID2 == 0 && automationRule.TriggerPrestationID3 == 0 && automationRule.TriggerBirthdayToday == false) return null;

            // PRESTATION LOGIC
            if (automationRule.TriggerPrestationID1 != 0 && automationRule.TriggerPrestationPresent1 == true) {
                // Only the first required prestation seeds the list; later required ones only
                // narrow it.
                List<int> patients = DatabaseHelpers.GetTriggeredPatientIDs(automationRule, 0);
                // One required prestation with no patients means nobody can meet every
                // requirement, so the method stops here. Example: slot 1 gives [4,7,9] and slot 2
                // gives [7,9,12], so the intersection is [7,9].
                if (patients.Count == 0) return null;
                triggeredPatientIDs.AddRange(patients.ToArray());
                seeded = true;
            }
            if (automationRule.TriggerPrestationID2 != 0 && automationRule.TriggerPrestationPresent2 == true) {
                List<int> patients = DatabaseHelpers.GetTriggeredPatientIDs(automationRule, 1);
                if (patients.Count == 0) return null;
                // When slot 1 is unused or set to exclude, slot 2 seeds the list and then
                // intersects with itself, which leaves it unchanged.
                if (!seeded) { triggeredPatientIDs.AddRange(patients.ToArray()); seeded = true; }
                // Each removal loop steps i back after RemoveAt so that the element shifted into
                // position i is tested too. List.Contains is a linear scan, so the cost grows with
                // the product of both list sizes.
                for (int i = 0; i < triggeredPatientIDs.Count; i++) {
                    if (patients.Contains(triggeredPatientIDs[i]) == false) {
                        triggeredPatientIDs.RemoveAt(i);
                        i--;
                    }
                }
            }
            if (automationRule.TriggerPrestationID3 != 0 && automationRule.TriggerPrestationPresent3 == true) {
                List<int> patients = DatabaseHelpers.GetTriggeredPatientIDs(automationRule, 2);
                if (patients.Count == 0) return null;
                if (!seeded) { triggeredPatientIDs.AddRange(patients.ToArray()); seeded = true; }
                for (int i = 0; i < triggeredPatientIDs.Count; i++) {
                    if (patients.Contains(triggeredPatientIDs[i]) == false) {
                        triggeredPatientIDs.RemoveAt(i);
                        i--;
                    }
                }
            }
            // The birthday list intersects any list already built. It seeds the list when no
            // required prestation did, as with a birthday-only rule, before the exclusions run.
            if (automationRule.TriggerBirthdayToday == true) {
                List<int> patients = new List<int>();
                patients = DatabaseHelpers.GetBirthdayToday();
                // An empty birthday list ends the search even when prestations already picked
                // patients, because the birthday condition is required.
                if (patients.Count == 0) return null;
                if (seeded) {
                    for (int i = 0; i < triggeredPatientIDs.Count; i++) {
                        if (patients.Contains(triggeredPatientIDs[i]) == false) {
                            triggeredPatientIDs.RemoveAt(i);
                            i--;
                        }
                    }
                }
                else triggeredPatientIDs.AddRange(patients.ToArray());
            }
            // The exclusion slots only subtract. A rule whose only prestations are excluded and
            // that has no birthday trigger starts from an empty list and so returns null below.
            // Example: [7,9] minus excluded [9] gives [7].
            if (automationRule.TriggerPrestationID1 != 0 && automationRule.TriggerPrestationPresent1 == false) {
                List<int> patients = DatabaseHelpers.GetTriggeredPatientIDs(automationRule, 0);
                // An excluded prestation that nobody has leaves the set unchanged.
                if (patients.Count > 0) {
                    for (int i = 0; i < triggeredPatientIDs.Count; i++) {
                        if (patients.Contains(triggeredPatientIDs[i])) {
                            triggeredPatientIDs.RemoveAt(i);
                            i--;
                        }
                    }
                }
            }
            if (automationRule.TriggerPrestationID2 != 0 && automationRule.TriggerPrestationPresent2 == false) {
                List<int> patients = DatabaseHelpers.GetTriggeredPatientIDs(automationRule, 1);
                if (patients.Count > 0) {
                    for (int i = 0; i < triggeredPatientIDs.Count; i++) {
                        if (patients.Contains(triggeredPatientIDs[i])) {
                            triggeredPatientIDs.RemoveAt(i);
                            i--;
                        }
                    }
                }
            }
            if (automationRule.TriggerPrestationID3 != 0 && automationRule.TriggerPrestationPresent3 == false) {
                List<int> patients = DatabaseHelpers.GetTriggeredPatientIDs(automationRule, 2);
                if (patients.Count > 0) {
                    for (int i = 0; i < triggeredPatientIDs.Count; i++) {
                        if (patients.Contains(triggeredPatientIDs[i])) {
                            triggeredPatientIDs.RemoveAt(i);
                            i--;
                        }
                    }
                }
            }
            // HOW MANY WE GOT?
            if (triggeredPatientIDs.Count == 0) return null;

            // HAVE ALREADY BEEN SCHEDULED OR SENT?
            List<int> alreadyScheduled = DatabaseHelpers.GetAlreadyScheduledClients(automationRule);
            // Drops patients that GetAlreadyScheduledClients returns for this rule, so repeated
            // passes do not schedule the same patient twice.
            for (int i = 0; i < triggeredPatientIDs.Count; i++) {
                if (alreadyScheduled.Contains(triggeredPatientIDs[i])) {
                    triggeredPatientIDs.RemoveAt(i);
                    i--;
                }
            }
            // DO WE HAVE ANY PATIENTS LEFT?
            if (triggeredPatientIDs.Count == 0) return null;

            // FILTERS
            if (automationRule.FilterPatientCategoryID1 != 0) {
                // FilterByCategories returns a list that replaces the current one, and the include
                // flag is passed through unchanged. The three filters apply in turn, so each one
                // narrows the result of the one before.
                triggeredPatientIDs = DatabaseHelpers.FilterByCategories(triggeredPatientIDs, automationRule.FilterPatientCategoryID1, automationRule.FilterPatientCategoryInclude1);
                if (triggeredPatientIDs.Count == 0) return null;
            }
            if (automationRule.FilterPatientCategoryID2 != 0) {
                triggeredPatientIDs = DatabaseHelpers.FilterByCategories(triggeredPatientIDs, automationRule.FilterPatientCategoryID2, automationRule.FilterPatientCategoryInclude2);
                if (triggeredPatientIDs.Count == 0) return null;
            }
            if (automationRule.FilterPatientCategoryID3 != 0) {
                triggeredPatientIDs = DatabaseHelpers.FilterByCategories(triggeredPatientIDs, automationRule.FilterPatientCategoryID3, automationRule.FilterPatientCategoryInclude3);
                if (triggeredPatientIDs.Count == 0) return null;
            }
            return triggeredPatientIDs;
        }

        /// <summary>
        /// Filters memos by category through their client IDs. With no filter configured, an empty
        /// memo list comes back as an empty list rather than null, and the caller handles both.
        /// </summary>
        public static List<AppointmentMemo> GetAppointmentMemosFromRule(AutomationRule automationRule) {
            List<AppointmentMemo> triggeredAppointmentMemos = DatabaseHelpers.CheckMemoTrigger(automationRule);
            // A client with several memos appears here several times, and the Contains check below
            // still matches every one of them.
            List<int> clientIDs = new List<int>();
            foreach (AppointmentMemo appointmentMemo in triggeredAppointmentMemos) {
                clientIDs.Add(appointmentMemo.ClientID);
            }
            // FILTERS

            if (automationRule.FilterPatientCategoryID1 != 0) {
                clientIDs = DatabaseHelpers.FilterByCategories(clientIDs, automationRule.FilterPatientCategoryID1, automationRule.FilterPatientCategoryInclude1);
                if (clientIDs.Count == 0) return null;
            }
            if (automationRule.FilterPatientCategoryID2 != 0) {
                clientIDs = DatabaseHelpers.FilterByCategories(clientIDs, automationRule.FilterPatientCategoryID2, automationRule.FilterPatientCategoryInclude2);
                if (clientIDs.Count == 0) return null;
            }
            if (automationRule.FilterPatientCategoryID3 != 0) {
                clientIDs = DatabaseHelpers.FilterByCategories(clientIDs, automationRule.FilterPatientCategoryID3, automationRule.FilterPatientCategoryInclude3);
                if (clientIDs.Count == 0) return null;
            }
            // Memos are matched by ClientID, so all of a kept client's memos survive and all of a
            // dropped client's memos are removed.
            for (int i = 0; i < triggeredAppointmentMemos.Count; i++) {
                if (clientIDs.Contains(triggeredAppointmentMemos[i].ClientID) == false) {
                    triggeredAppointmentMemos.RemoveAt(i);
                    i--;
                }
            }
            return triggeredAppointmentMemos;
        }
        #endregion

        /// <summary>
        /// PlaceHolders is indexed by each MemoField's integer value, so its order must follow the
        /// enum. Only the first form found is replaced: upper, then lower, then as shaped by
        /// Helpers.Capitalize. If a template holds the all-caps and the all-lowercase form of one
        /// placeholder, only the all-caps one is filled. The value takes the same casing as the
        /// form that matched.
        /// </summary>
        internal static string ProcessPlaceholders(string template, AppointmentMemo memo) {
            string processedString = template;
            foreach (AppointmentMemo.MemoField memoField in Enum.GetValues(typeof(AppointmentMemo.MemoField))) {
                string placeholder = AppointmentMemo.PlaceHolders[(int)memoField];
                if (processedString.Contains(placeholder.ToUpper()))
                    processedString = processedString.Replace(placeholder.ToUpper(), memo.GetField(memoField).ToUpper());
                else if (processedString.Contains(placeholder.ToLower()))
                    processedString = processedString.Replace(placeholder.ToLower(), memo.GetField(memoField).ToLower());
                else if (processedString.Contains(Helpers.Capitalize(placeholder)))
                    processedString = processedString.Replace(Helpers.Capitalize(placeholder), Helpers.Capitalize(memo.GetField(memoField)));
            }
            return processedString;
        }
        /// <summary>
        /// Works like the memo overload, but each value comes from DatabaseHelpers.GetField for the
        /// client. A lookup runs only for the fields whose placeholder appears in the template.
        /// </summary>
        internal static string ProcessPlaceholders(string template, int clientID) {
            string processedString = template;
            foreach (AppointmentMemo.MemoField memoField in Enum.GetValues(typeof(AppointmentMemo.MemoField))) {
                string placeholder = AppointmentMemo.PlaceHolders[(int)memoField];
                if (processedString.Contains(placeholder.ToUpper()))
                    processedString = processedString.Replace(placeholder.ToUpper(), DatabaseHelpers.GetField(memoField, clientID).ToUpper());
                else if (processedString.Contains(placeholder.ToLower()))
                    processedString = processedString.Replace(placeholder.ToLower(), DatabaseHelpers.GetField(memoField, clientID).ToLower());
                else if (processedString.Contains(Helpers.Capitalize(placeholder)))
                    processedString = processedString.Replace(Helpers.Capitalize(placeholder), Helpers.Capitalize(DatabaseHelpers.GetField(memoField, clientID)));
            }
            return processedString;
        }

        /// <summary>
        /// Replaces the whole cache with the schedules that GetAutomationSchedules returns for
        /// options.ProcessLastNDays.
        /// </summary>
        public static void ReloadScheduledAutomations(Options options) {
            ScheduleList = DatabaseHelpers.GetAutomationSchedules(options.ProcessLastNDays);
        }

        /// <summary>
        /// Returns the number of successful sends only. Failed attempts are still marked and
        /// stored, but they are not counted.
        /// </summary>
        public static int CheckScheduledAutomations(bool showSplash, Options options, bool reload) {
            if (showSplash) {
                Brividor.CommonElleliaHelpers.SplashScreen.StatusText = "Azionamento automazioni in corso";
                Brividor.CommonElleliaHelpers.SplashScreen.AutoAdvanceProgress = 2;
                Brividor.CommonElleliaHelpers.SplashScreen.StartSplashScreen();
            }
            int nSent = 0;
            if (reload) ReloadScheduledAutomations(options);
            DatabaseHelpers.Connect();
            foreach (AutomationSchedule automationSchedule in ScheduleList) {
                // SentOn is set before each attempt, so an entry that failed is also skipped here
                // and is not retried by this loop.
                if (automationSchedule.SentOn != null) continue;
                if (automationSchedule.ScheduleSendDateTime <= DateTime.Now) {
                    // Marking the entry before sending means both success and failure leave it
                    // marked once UpdateSchedule stores it.
                    automationSchedule.SentOn = DateTime.Now;
                    if (automationSchedule.IsEmail) {
                        // An email failure is caught, and its exception message is kept as Result,
                        // so one bad recipient does not stop the loop.
                        try {
                            EmailHelper.SendEmail(automationSchedule.TextToSend, automationSchedule.Recipient, automationSchedule.RecipientName, automationSchedule.Subject, options);
                            automationSchedule.SentOK = true;
                            automationSchedule.Result = "OK";
                            nSent++;
                        }
                        catch (Exception exc) {
                            automationSchedule.SentOK = false;
                            automationSchedule.Result = exc.Message;
                        }
                    }
                    else {
                        Brividor.SmsProviderGateway.SmsRequestResult result = SmsHelpers.SendSms(automationSchedule.TextToSend, automationSchedule.Recipient, automationSchedule.RecipientName, options);
                        // The provider's response text is stored either way, and only HTTP 200
                        // counts as success.
                        automationSchedule.Result = result.response;
                        if (result.responseCode == System.Net.HttpStatusCode.OK) {
                            nSent++;
                            automationSchedule.SentOK = true;
                        }
                        else automationSchedule.SentOK = false;
                    }
                    // Each attempted entry is saved at once, so outcomes already sent are kept if
                    // a later entry fails.
                    DatabaseHelpers.UpdateSchedule(automationSchedule);
                }
            }
            DatabaseHelpers.Disconnect();
            if (showSplash) Brividor.CommonElleliaHelpers.SplashScreen.CloseForm(true);
            return nSent;
        }
    }
}
