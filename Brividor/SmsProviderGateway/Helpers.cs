/*
 * Builds request bodies and decodes responses for SMS gateway calls. Dictionaries become a JSON
 * key/value array or a URL-encoded form string, and JSON replies become string dictionaries.
 * Message text is escaped and then URL encoded, and phone numbers are reduced to digits with an
 * international prefix. The methods share no state.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;
using System.Web;

namespace Brividor.SmsProviderGateway
{
    public static class Helpers
    {
        public static string ConvertToJson(Dictionary<string, string> parameters)
        {
            String postDataStr = @"[";

            foreach (KeyValuePair<string, string> kvp in parameters)
            {
                // Skips the comma only while the string is still just "[", so pairs come out as
                // [{"key":"a","value":"1"},{"key":"b","value":"2"}]. An empty dictionary yields
                // "[]".
                if (postDataStr.Length > 1)
                {
                    postDataStr += ",";
                }
                postDataStr += string.Format(@"{{""key"":""{0}"",""value"":""{1}""}}", kvp.Key, kvp.Value);
            }
            postDataStr += "]";
            return postDataStr;
        }

        public static List<Dictionary<String, String>> ParseJsonMessages(string response)
        {
            List<Dictionary<string, string>> list = JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(response);
            return list;
        }

        public static Dictionary<String, String> ParseJsonMessage(string response)
        {
            // A plain text replace, so it renames every "result": occurrence in the response,
            // wherever it appears.
            response = response.Replace(@"""result"":", @"""result_stat"":");
            Dictionary<string, string> list = JsonConvert.DeserializeObject<Dictionary<string, string>>(response);
            return list;
        }

        public static string RemoveQuotes(string value)
        {
            // Drops the first and last character. Input shorter than two characters throws.
            return value.Substring(1, value.Length - 2);
        }

        public static string FormatMessage(string rawMessage)
        {
            // Backslash is replaced first so the backslashes added by the later replacements are
            // not escaped again.
            string res = rawMessage.Replace("\\", "\\5C");
            res = res.Replace("\r\n", "\\0A");
            res = res.Replace("\"", "\\22");
            res = res.Replace("\t", "\\09");
            res = res.Replace("\b", "\\08");
            res = res.Replace("\f", "\\0D");
            // Characters outside ASCII are URL encoded as their UTF-8 bytes.
            res = HttpUtility.UrlEncode(res, System.Text.Encoding.UTF8);
            return res;
        }

        public static string FormatPhoneNumberForSending(string rawPhoneNumber, string defaultInternationalCode)
        {
            string res = "";
            // For example, "0034 600-123" loses "00" and is filtered to "34600123". "600123" with
            // code "34" also gives "34600123".
            if (rawPhoneNumber.StartsWith("00"))
            {
                res = rawPhoneNumber.Substring(2);
            }
            else if (rawPhoneNumber.StartsWith("+"))
            {
                res = rawPhoneNumber.Substring(1);
            }
            else 
            {
                res = res + defaultInternationalCode + rawPhoneNumber;
            }

            string res2 = "";
            foreach (char chr in res)
            {
                if (char.IsDigit(chr))
                    res2 += chr.ToString();
            }

            return res2;
        }

        public static string ConvertToUrlEncoded(Dictionary<string, string> parameters)
        {
            String postDataStr = "";

            foreach (KeyValuePair<string, string> kvp in parameters)
            {
                // Only values are encoded. Every pair ends with "&", so the result has a trailing
                // ampersand.
                postDataStr += string.Format("{0}={1}&", kvp.Key, HttpUtility.UrlEncode(kvp.Value, System.Text.Encoding.ASCII));
            }
            return postDataStr;
        }
    }
}
