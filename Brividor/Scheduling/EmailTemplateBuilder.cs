/*
 * Turns an e-mail template into HTML for one appointment by replacing backslash tokens with
 * client, appointment, location, doctor and practice values. Each builder puts a default wording
 * into an empty template on the options object, then passes it to the shared substitution routine.
 * That routine builds the calendar link through the link helpers and turns newlines into break
 * tags last. Text values are HTML-encoded; date and time strings and the link markup go in as
 * built.
 */
using System;
using System.Net;
using Brividor.AppointmentClassLibrary;
using Brividor.GenericDatabaseLibrary;
using Brividor.WeeklyScheduleControl;

namespace Scheduling
{
    internal static class EmailTemplateBuilder
    {

        /// <summary>
        /// Replacements are plain string replaces in a fixed order, so a token that is a prefix of
        /// another must be replaced after the longer one.
        /// </summary>
        private static string DoEvaluateSubstitutions(Appointment appointment, string input, ScheduleControlOptions OptionSet)
        {
            // The doctor name is looked up once and reused for the \Doctor token and the calendar
            // link text.
            string doctor_name = Doctor.GetByDoctorIndex(appointment.DoctorIndex).FullName;

            string output = input.Replace(@"\C_Name", WebUtility.HtmlEncode(appointment.ClientFullName));
            output = output.Replace(@"\C_Surname", WebUtility.HtmlEncode(appointment.ClientSurname));
            output = output.Replace(@"\C_Firstname", WebUtility.HtmlEncode(appointment.ClientFirstName));

            output = output.Replace(@"\App_Date", appointment.DateTime.Date.ToShortDateString());
            output = output.Replace(@"\App_Time", appointment.DateTime.ToShortTimeString());

            try
            {
                // \P_Address2 goes before \P_Address; the other order would turn \P_Address2 into
                // the location name followed by a literal 2.
                output = output.Replace(@"\P_Address2", WebUtility.HtmlEncode(OptionSet.GetLocationGroupForLocation(appointment.LocationID).Notes));
                output = output.Replace(@"\P_Address", WebUtility.HtmlEncode(OptionSet.GetLocationGroupForLocation(appointment.LocationID).Name));
            }
            catch
            {
            }

            output = output.Replace(@"\Doctor", WebUtility.HtmlEncode(doctor_name));

            output = output.Replace(@"\Practice", WebUtility.HtmlEncode(PracticeInfo.Default.Name));
            // Only \P_Address tokens still present after the location step reach this line, so the
            // practice address is used when that lookup threw.
            output = output.Replace(@"\P_Address", WebUtility.HtmlEncode(PracticeInfo.Default.Address));
            output = output.Replace(@"\Phone", WebUtility.HtmlEncode(PracticeInfo.Default.Phone));
            output = output.Replace(@"\CC_emails", WebUtility.HtmlEncode(PracticeInfo.Default.Email));

            // The link is inserted unencoded because it is markup; its visible text is encoded
            // inside the helper.
            output = output.Replace(@"\Link", DoCreateClickableLink(appointment, doctor_name));

            // force newlines (or other html tags) to maintain new lines
            output = output.Replace( "\n", "\n<br />");

            return output;
        }

        private static string DoCreateClickableLink(Appointment appointment, string doctor_name)
        {
            // Subject and anchor text share one encoded string, e.g. " at 2:30 PM with " plus the
            // doctor name; start and end are converted to UTC, written in the sortable s format,
            // and followed by a z.
            return String.Format(@"<a href=""microsoft.outlook:appointment:subject={0}&start={1}&end={2}"">{0}</a>",
                WebUtility.HtmlEncode(DoGetLinkText(@" at " + appointment.DateTime.ToShortTimeString() + @" with " + doctor_name)), String.Format("{0:s}z", appointment.DateTime.ToUniversalTime()),
                String.Format("{0:s}z", appointment.End.ToUniversalTime()),
                WebUtility.HtmlEncode(DoGetLinkText(@" at " + appointment.DateTime.ToShortTimeString() + @" with " + doctor_name)));
        }

        private static string DoGetLinkText( string textTemplate )
        {
        	// Removes every backslash, including any in the doctor name.
        	return textTemplate.Replace( @"\", "" );
        }
        
        internal static string BuildEmailFromTemplate2(Appointment appointment, ScheduleControlOptions opts)
        {
            // An empty or null template is replaced on the options object itself, so the default
            // stays set for later calls.
            if (String.IsNullOrEmpty(opts.EmailTemplate2))
            {
                opts.EmailTemplate2 = @"Your appointment for :\C_Firstname on :\App_Date at :\App_Time with :\Doctor site in :\P_Address has changed.";
            }
            return DoEvaluateSubstitutions(appointment, opts.EmailTemplate2, opts);
        }

        internal static string BuildEmailFromTemplate3(Appointment appointment, ScheduleControlOptions opts)
        {
            if (String.IsNullOrEmpty(opts.EmailTemplate3))
            {
                opts.EmailTemplate3 = @"Your appointment for :\C_Firstname on :\App_Date at :\App_Time with :\Doctor site in :\P_Address has been cancelled.";
            }
            return DoEvaluateSubstitutions(appointment, opts.EmailTemplate3, opts);
        }

        internal static string BuildEmailFromTemplate4(Appointment appointment, ScheduleControlOptions opts)
        {
            if (String.IsNullOrEmpty(opts.EmailTemplate4))
            {
                opts.EmailTemplate4 = @"You have an appointment for :\C_Firstname on :\App_Date at :\App_Time with :\Doctor site in :\P_Address.";
            }
            return DoEvaluateSubstitutions(appointment, opts.EmailTemplate4, opts);
        }
    }
}
