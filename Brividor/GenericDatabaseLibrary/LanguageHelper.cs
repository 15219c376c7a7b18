/*
 * Holds the trace texts for each step of loading schedule data as compile-time string constants,
 * reached as LanguageHelper.Strings plus the member name. The number stays only in the member
 * name, so the logged text does not show it.
 */
namespace Brividor.GenericDatabaseLibrary
{
    /// <summary>
    /// Texts of the trace messages written while the schedule data is loaded; each text is its
    /// member's name without the number.
    /// </summary>
    public static class LanguageHelper
    {
        /// <summary>
        /// Being const, each value is copied into every caller when it is compiled, so a changed
        /// text reaches another assembly only after that assembly is rebuilt.
        /// </summary>
        public static class Strings
        {
            public const string _060_Initializing_Schedule_Database = "Initializing Schedule Database";
            public const string _061_Adding_worker_completed_handler = "Adding worker completed handler";
            public const string _062_Creating_Adapter = "Creating Adapter";
            public const string _063_Generating_SQL_commands = "Generating SQL commands";
            public const string _064_Assigning_commands = "Assigning commands";
            public const string _065_Filling_dataset = "Filling dataset";
            public const string _066_Preparing_commands_with_parameters = "Preparing commands with parameters";
            public const string _067_Retrieving_data_from_server = "Retrieving data from server";
            /// <summary>
            /// The N here is plain text, not a format placeholder such as {0}, so formatting this
            /// string inserts no count; the same holds for the N in the other record-count members.
            /// </summary>
            public const string _068_Data_retrieved_N_records = "Data retrieved N records";
            public const string _069_Getting_local_memory_data = "Getting local memory data";
            public const string _070_Local_data_selected_N_records = "Local data selected N records";
            public const string _071_Getting_client_data = "Getting client data";
            public const string _072_Processing_received_data = "Processing received data";
            public const string _073_Retrieving_officially_client_data = "Retrieving officially client data";
            public const string _074_Getting_preparations = "Getting preparations";
            public const string _075_Returning_list = "Returning list";
            public const string _076_Creating_info_class_to_be_passed_to_worker = "Creating info class to be passed to worker";
            public const string _077_Assigning_static_method_delegate_arguments = "Assigning static method delegate arguments";
            public const string _079_Returning_true = "Returning true";
            public const string _080_Change_week_request_ = "Change week request";
            public const string _081_Firing_Page_changed_event = "Firing Page changed event";
            public const string _082_Sleeping_current_thread = "Sleeping current thread";
            public const string _083_Retrieving_server_data = "Retrieving server data";
            public const string _084_Data_retrieved_from_server_in_workerthread_N_records1 = "Data retrieved from server in workerthread N records1";
            public const string _085_Setting_current_week_response = "Setting current week response";
            public const string _086_Current_week_response_set = "Current week response set";
            /// <summary>
            /// Same text as _082, so a log line with this text does not by itself tell which of the
            /// two steps wrote it.
            /// </summary>
            public const string _155_Sleeping_current_thread = "Sleeping current thread";
            public const string _156_Retrieving_argument_data = "Retrieving argument data";
            public const string _157_Calling_static_logic_method = "Calling static logic method";
            public const string _158_Setting_work_result = "Setting work result";
            public const string _159_Finalizing_worker_thread = "Finalizing worker thread";
            /// <summary>
            /// Here the text splits the name's joined words, ChangeWeek becoming Change Week.
            /// </summary>
            public const string _190_ChangeWeek = "Change Week";
            public const string _191_Complete = "Complete";
        }
    }
}
