/*
 * Sends SMS messages through an HTTP SMS gateway that has two API generations, chosen by
 * Options.UseNewApiUrl. The newer one takes an API key in the Authorization header and a JSON
 * body. The older one puts api_id, user and password into a form-encoded query. Every SendSms and
 * SendBulkSms overload funnels into a worker that turns a delivery time into whole minutes of
 * delay, formats numbers and text, picks the REST or form path and raises SmsSent with the result.
 * The cached baseAPIUrl and baseAPISendUrl must stay in step with UseNewApiUrl, which the Options
 * setter and LoadOptions handle. Options are stored as a BinaryFormatter file, and the base
 * class's testing flag makes the GET and POST senders return canned results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Brividor.SmsProviderGateway;
using System.Net;
using System.Web;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using Newtonsoft.Json;

namespace Brividor.ClickATellProviderGateway
{
    /// <summary>
    /// Gateway implementation that also reports account balance; all requests are built from the
    /// current options instance, so every send, query and cancel reflects whatever credentials and
    /// API choice were last assigned or loaded.
    /// </summary>
    public class ClickATellProviderGateway : SmsBaseGateway, IProvidesBalance
    {
        private string thisDirectory;
        /// <summary>
        /// Folder under the local application data path where SaveOptions and LoadOptions keep
        /// their default options file; the constructor creates it so those calls find it present.
        /// </summary>
        private string appDataDirectory;

        const string oldBaseAPIUrl     = @"http://api.clickatell.com";
        const string oldAPISendUrl = @"http://api.clickatell.com/http/sendmsg";
        const string newBaseAPIUrl = @"https://platform.clickatell.com/messages";
        const string newAPISendUrl = @"https://platform.clickatell.com/messages/http/send";

        Options options = new Options();
        /// <summary>
        /// Cached endpoints for the selected API generation; they start on the new URLs to match
        /// the Options constructor, which turns UseNewApiUrl on.
        /// </summary>
        string baseAPIUrl = null, baseAPISendUrl=null;
        OptionsDialog optionsDialog = null;
        /// <summary>
        /// Shared serializer for SaveOptions and LoadOptions, which is why Options is marked
        /// Serializable.
        /// </summary>
        BinaryFormatter formatter = new BinaryFormatter();

        public override event SmsSentHandler SmsSent = null;
        public override event LogHandler LogMessageExternal = null;

        public ClickATellProviderGateway()
            : base()
        {
            thisDirectory = System.Reflection.Assembly.GetExecutingAssembly().Location;
            thisDirectory = Path.GetDirectoryName(thisDirectory);

            appDataDirectory = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\ClickaTell";
            Directory.CreateDirectory(appDataDirectory);

            // Default credential entries, so later dictionary lookups by these keys find a value
            // before any options file has been loaded.
            options.Credentials.Add("from", "DocOffice");
            options.Credentials.Add("api_id", "YOUR_API_ID");
            options.Credentials.Add("user", "");
            options.Credentials.Add("password", "");
            baseAPIUrl = newBaseAPIUrl;
            baseAPISendUrl = newAPISendUrl;
        }

        /// <summary>
        /// Stores the placeholders on the base class and, only when asked, replaces the default
        /// options with the saved file; a failed load is ignored and the defaults stay.
        /// </summary>
        public override void InitializeService(bool loadOptions, Placeholder[] placeholders)
        {
            this.placeholders = placeholders;
            if (loadOptions)
            {
                this.LoadOptions();
            }
        }

        public override bool TestLoginSuccess()
        {
            // The api_id key is always required, while user and password are needed only by the
            // old API. A missing value fails at once without any network call.
            if (string.IsNullOrEmpty(options.Credentials["api_id"]) || (!options.UseNewApiUrl && (string.IsNullOrEmpty(options.Credentials["user"]) || string.IsNullOrEmpty(options.Credentials["password"]))))
                return false;

            // A balance query doubles as the login check. Its status is OK whenever any HTTP
            // response arrived, so the body prefix is checked as well.
            var res = QueryBalance();
            if (res.status != SmsRequestStatus.OK)
                return false;
            if (res.response.StartsWith("ERR:")) // Balance response isn't very informative, see http://www.clickatell.com/login/doc/HTTP_API.php#msgpriceex
                return false;

            return true;
        }

        public override BaseSmsOptions Options
        {
            get
            {
                return options;
            }
            set
            {
                // Setting Options goes through here so the cached endpoints follow UseNewApiUrl;
                // assigning the field directly would leave them pointing at the previous API
                // generation.
                options = (value as Options);
                this.baseAPIUrl = options.UseNewApiUrl ? newBaseAPIUrl : oldBaseAPIUrl;
                this.baseAPISendUrl = options.UseNewApiUrl ? newAPISendUrl : oldAPISendUrl;
            }
        }

        /// <summary>
        /// Convenience overloads: a null msgID means no client message id is sent, and
        /// DateTime.MinValue is always in the past, so it means immediate delivery.
        /// </summary>
        public override SmsRequestResult SendSms(string message, string destination)
        {
            return SendSms(message, destination, null, DateTime.MinValue);
        }

        public override SmsRequestResult SendSms(string message, string destination, string msgID)
        {
            return SendSms(message, destination, msgID, DateTime.MinValue);
        }        
        
        public override SmsRequestResult SendSms(string message, string destination, DateTime deliveryTime)
        {            
            return SendSms(message, destination, null, deliveryTime);
        }

        public override SmsRequestResult SendSms(string message, string destination, string msgID, DateTime deliveryTime)
        {
            // The delay is whole minutes, truncated. A delivery time 90.7 minutes ahead gives 90,
            // and any past time gives 0, meaning send now.
            int delayMinutes = 0;
            if (deliveryTime > DateTime.Now)
                delayMinutes = (int)(deliveryTime - DateTime.Now).TotalMinutes;

            SmsRequestResult result;
            // UseRest and UseGetRequest both mirror UseNewApiUrl, so the new API goes through the
            // JSON REST call and the old API through a form POST to baseAPISendUrl.
            if (options.UseRest)
            {
                result = SendRestRequest(destination, message, msgID, delayMinutes);
            }
            else
            {
                string httpRequestContent = GenerateHttpRequestContent(message, destination, delayMinutes, msgID);
                if (options.UseGetRequest)
                    result = SendGetRequest(this.baseAPISendUrl + "?" + httpRequestContent);
                else
                    result = SendPostRequest(this.baseAPISendUrl, httpRequestContent);
            }
            // SmsSent is raised for every attempt, failed ones included, so listeners must check
            // result.status.
            if (SmsSent != null)
                SmsSent(result);
            return result;
        }


        public override SmsRequestResult SendBulkSms(string message, string[] destinations)
        {
            return SendBulkSms(message, destinations, DateTime.MinValue);
        }

        /// <summary>
        /// Sends the same text to many numbers in chunks. With 650 destinations the loop runs for
        /// offsets 0, 300 and 600, giving batches of 300, 300 and 50, and each batch raises SmsSent
        /// once.
        /// </summary>
        public override SmsRequestResult SendBulkSms(string message, string[] destinations, DateTime deliveryTime)
        {
            int delayMinutes = 0;
            if (deliveryTime > DateTime.Now)
                delayMinutes = (int)(deliveryTime - DateTime.Now).TotalMinutes;

            const int batchSize = 300; // http://www.clickatell.com/forum/showthread.php?tid=339&pid=1294#pid1294
            int numBatches = 0;
            string[] batch = new string[batchSize];
            SmsRequestResult latestResult = new SmsRequestResult();
            while ((numBatches * batchSize) < destinations.Length)
            {
                int numMessagesInBatch = destinations.Length - (numBatches * batchSize);
                if (numMessagesInBatch > batchSize)
                    numMessagesInBatch = batchSize;

                // Each batch is a fresh copy, so the REST sender's in-place number formatting
                // never alters the caller's destinations array.
                batch = new string[numMessagesInBatch];
                Array.Copy(destinations, (numBatches * batchSize), batch, 0, numMessagesInBatch);
                // This bulk form content never carries climsgid, escalate or req_feat; those are
                // added only by the single-recipient builder.
                string httpRequestContent = GenerateHttpRequestContent(message, batch, delayMinutes);
                if (options.UseRest)
                {
                    latestResult = SendRestRequest(batch, message, "", delayMinutes);
                }
                else if (options.UseGetRequest)
                    latestResult = SendGetRequest(this.baseAPISendUrl + "?" + httpRequestContent);
                else
                    latestResult = SendPostRequest(this.baseAPISendUrl, httpRequestContent);

                if (SmsSent != null)
                    SmsSent(latestResult);
                numBatches++;
            }
            return latestResult; // An sms for each group is sent, this can return only the last one
        }
        /// <summary>
        /// Chooses the balance endpoint from UseNewApiUrl itself rather than the cached URLs. The
        /// new endpoint gets its key from the Authorization header that SendGetRequest adds, while
        /// the old one takes the credentials in the query.
        /// </summary>
        public SmsRequestResult QueryBalance()
        {
            LogMe("Getting balance");

            string address;
            if (options.UseNewApiUrl)
            {
                address = "https://platform.clickatell.com/public-client/balance";
            }
            else
            {
                address = @"http://api.clickatell.com/http/getbalance?" + GetAuthenticationPart();
            }
            return SendGetRequest(address);
        }

        /// <summary>
        /// Under the old API the message is found by the client message id given when it was sent,
        /// so that id must have been passed to SendSms.
        /// </summary>
        public override SmsRequestResult CancelScheduledMessage(string msgID)
        {
            LogMe("Deleting message, id: " + msgID);

            if (options.UseRest)
            {
                return DeleteSmsByRest(msgID);
            }
            else
            {
                string address = baseAPIUrl + "/http/delmsg?" + GetAuthenticationPart() + @"&climsgid=" + msgID;
                return SendGetRequest(address);
            }
        }

        public override SmsRequestResult QueryMessageStatus(string msgID)
        {
            LogMe("Querying message status: " + msgID);
            // Builds the query from baseAPIUrl and the authentication part for the current API
            // generation, and always uses the climsgid parameter, so only messages sent with a
            // client id can be looked up.
            string address = baseAPIUrl + "/http/querymsg?" + GetAuthenticationPart() + @"&climsgid=" + msgID;
            return SendGetRequest(address);
        }

        public override bool ShowOptionsDialog(bool topmost)
        {
            // The dialog's balance button is wired to dialog_QueryBalance, so a balance can be
            // checked with the edited but not yet accepted settings.
            optionsDialog = new OptionsDialog(this, topmost);
            optionsDialog.QueryBalance += new SmsRequestHandler(dialog_QueryBalance);
            try
            {
                optionsDialog.Options = this.options;
            }
            catch
            {
                // Do nothing ! Will continue with options already loaded
            }
            // On OK the edited options go through the Options setter so the endpoints are
            // recomputed. Nothing is written to disk here, so callers must call SaveOptions to
            // keep the change. The dialog is disposed on both paths.
            if (optionsDialog.ShowDialog() == DialogResult.OK)
            {
                this.Options = optionsDialog.Options;
                optionsDialog.Dispose();
                return true;
            }
            else
            {
                optionsDialog.Dispose();
                return false;
            }              
        }

        /// <summary>
        /// Takes the dialog's current options into the field so QueryBalance uses them. The field
        /// is assigned directly, so the cached URLs stay as they were, but QueryBalance reads
        /// UseNewApiUrl itself.
        /// </summary>
        SmsRequestResult dialog_QueryBalance(string notUsed)
        {
            options = optionsDialog.Options;
            return this.QueryBalance();
        }
        public override void GoToGatewayWebsite()
        {
            try
            {
                Process.Start(@"http://www.clickatell.com/login.php");
            }
            catch { }
        }                      

        /// <summary>
        /// Counter shared by all instances, used only when testing is set, so canned GET and POST
        /// results get ids 0, 1, 2 and so on in call order.
        /// </summary>
        static int testID = 0;
        #region Private

        /// <summary>
        /// Sends one JSON POST to the new messages endpoint for any number of recipients, whatever
        /// the cached URLs say.
        /// </summary>
        SmsRequestResult SendRestRequest(string[] toNumbers, string contentMessage, string clientMsgId = "", int delayMinutes = 0)
        {
            LogMe(string.Format("Sending message by REST/POST: to {0} - message: {1} - messageID {2} - delay minutes: {3}", 
                string.Join(",", toNumbers), contentMessage, clientMsgId, delayMinutes));
            // Normalizes each number in place in the caller's array. A number whose formatting
            // throws is kept as given.
            for (int i = 0; i < toNumbers.Length; i++)
            {
                string phoneCorrect = null;
                try
                {
                    phoneCorrect = FormatPhoneNumberForSending(toNumbers[i], options.TwoDigitDefaultPrefix);
                    toNumbers[i] = phoneCorrect;
                }
                catch { }
            }
            string message = FormatMessageForRest(contentMessage);
            WebClient client = new WebClient();
            client.Headers.Add(HttpRequestHeader.ContentType, @"application/json");
            client.Headers.Add(HttpRequestHeader.Accept, @"application/json");
            client.Headers.Add(HttpRequestHeader.UserAgent, @"Doctor's Office");
            // The new API takes the raw key as the Authorization header value, with no scheme
            // prefix.
            client.Headers.Add(HttpRequestHeader.Authorization, options.Credentials["api_id"]);
            string postString;
            // Two anonymous shapes are used so that scheduledDeliveryTime is left out of the JSON
            // entirely for an immediate send.
            if (delayMinutes == 0)
            {
                var postrequest = new
                {
                    to = toNumbers,
                    content = message,
                    unicode = false,
                    clientMessageId = clientMsgId,
                    charset = "UTF-8"
                };
                postString = JsonConvert.SerializeObject(postrequest);
            }
            else
            {
                var postrequest = new
                {
                    to = toNumbers,
                    content = message,
                    unicode = false,
                    clientMessageId = clientMsgId,
                    charset = "UTF-8",
                    scheduledDeliveryTime = string.Format("{0:yyyy}-{0:MM}-{0:dd}T{0:HH}:{0:mm}:{0:ss}+0000", DateTime.UtcNow.AddMinutes(delayMinutes)) // 2015-10-30T15:00:00+0200 - This works, 2015-10-30T15:00:00Z dowsn't 
                };
                postString = JsonConvert.SerializeObject(postrequest);
            }

            string response;
            SmsRequestResult result = new SmsRequestResult();
            RestMessages restMessages;

            try
            {
                LogMe("Posting REST string: " + postString);

                response = client.UploadString(
                    new Uri(newBaseAPIUrl),
                    "POST",
                    postString);
                
                // An empty messages list means the whole request was rejected, and
                // errorDescription explains why. If messages is missing, the null access throws
                // and the catch below reports Failure.
                restMessages = JsonConvert.DeserializeObject<RestMessages>(response);
                result.response = response;
                if (restMessages.messages.Count == 0)
                {
                    // Failed
                    LogMe("Error ! - " + restMessages.errorDescription);
                    result.status = SmsRequestStatus.Failure;
                    return result;
                }
                else
                    LogMe("Accepted: " + restMessages.messages[0].accepted.ToString());
            }
            catch (Exception e)
            {
                LogMe("no response ! - " + e.Message);
                result.status = SmsRequestStatus.Failure;
                return result;
            }

            LogMe("Got Response, messages count: " + restMessages.messages.Count.ToString());
            result.status = SmsRequestStatus.OK;

            return result;
        }



        /// <summary>
        /// Shape of the JSON reply from the REST send. Newtonsoft matches these property names
        /// case-insensitively, and the nullable codes stay null when the reply omits them.
        /// </summary>
        private class RestMessages
        {
            public List<RestMessage> messages { get; set; }
            public int? errorCode { get; set; }
            public string error { get; set; }
            public string errorDescription { get; set; }
        }
        /// <summary>
        /// Per-recipient entry of that reply, carrying the gateway message id, whether it was
        /// accepted and any per-number error.
        /// </summary>
        private class RestMessage
        {
            public string apiMessageId { get; set; }
            public bool accepted { get; set; }
            public string to { get; set; }
            public int? errorCode { get; set; }
            public string error { get; set; }
            public string errorDescription { get; set; }
        }

        private SmsRequestResult DeleteSmsByRest(string msgID)
        {

            return new SmsRequestResult();
        }

        /// <summary>
        /// Wraps a single number in an array for the batch form, so single and bulk sends share one
        /// JSON builder.
        /// </summary>
        SmsRequestResult SendRestRequest(string toNumber, string contentMessage, string clientMsgId = "", int delayMinutes = 0)
        {
            return SendRestRequest(new string[] { toNumber }, contentMessage, clientMsgId, delayMinutes);
        }

        /// <summary>
        /// Issues a GET to the full URL, query included. When testing is set it returns a canned OK
        /// result without any network access.
        /// </summary>
        SmsRequestResult SendGetRequest(string fullRequestString)
        {
            SmsRequestResult result = new SmsRequestResult();    
            if (testing)
            {
                result.msgID = "test id: " + testID.ToString();
                result.response = "test response for id: " + testID.ToString();
                result.responseCode = HttpStatusCode.OK;
                result.status = SmsRequestStatus.OK;
                testID++;
                return result;
            }
            else
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(fullRequestString);
                try
                {
                    // The proxy is used only when ProxyAddress is non-empty and ProxyPort parses
                    // to a nonzero value; a bad port leaves TryParse at 0, so no proxy is set.
                    string proxyAddress = ConfigurationSettings.AppSettings["ProxyAddress"];
                    int proxyPort = 0;
                    int.TryParse(ConfigurationSettings.AppSettings["ProxyPort"], out proxyPort);
                    if (!string.IsNullOrEmpty(proxyAddress) && proxyPort != 0)
                    {
                        request.Proxy = new WebProxy(proxyAddress, proxyPort);
                    }
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debug.Print(ex.Message);
                    throw ex;
                }
                if (options.UseNewApiUrl)
                    request.Headers["Authorization"] = options.Credentials["api_id"];

                HttpWebResponse response = null;
                try
                {
                    // Non-success HTTP codes make GetResponse throw, so they end here as Failure
                    // with no responseCode or body recorded.
                    response = (HttpWebResponse)request.GetResponse();
                }
                catch (Exception ex) 
                {
                    LogMe("Error: " + ex.Message);
                    result.status = SmsRequestStatus.Failure;
                    return result;
                }
                LogMe("Got Response");

                result.responseCode = response.StatusCode;
                LogMe("Response Code: " + result.responseCode.ToString());

                Stream receiveStream = response.GetResponseStream();
                // Status OK below only means a body was read. Gateway errors such as an ERR: reply
                // are left in response for callers to inspect.
                byte[] responseBytes = ReadStreamToTheEnd(receiveStream);
                
                receiveStream.Close();
                response.Close();
                
                result.response = System.Text.Encoding.ASCII.GetString(responseBytes);
                LogMe("Response Content: " + result.response);
                result.status = SmsRequestStatus.OK;
                return result;
            }
        }

        /// <summary>
        /// Sends form-encoded content to the given URL, with the same testing shortcut, proxy
        /// settings and new-API Authorization header as the GET sender.
        /// </summary>
        SmsRequestResult SendPostRequest(string address, string content)
        {
            SmsRequestResult result = new SmsRequestResult();
            if (testing)
            {
                result.msgID = "test id: " + testID.ToString();
                result.response = "test response for id: " + testID.ToString();
                result.responseCode = HttpStatusCode.OK;
                result.status = SmsRequestStatus.OK;
                testID++;
                return result;
            }
            else
            {

                LogMe("Sending message by POST");

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(address);
                request.Method = "POST";

                try
                {
                    string proxyAddress = ConfigurationSettings.AppSettings["ProxyAddress"];
                    int proxyPort = 0;
                    int.TryParse(ConfigurationSettings.AppSettings["ProxyPort"], out proxyPort);
                    if (!string.IsNullOrEmpty(proxyAddress) && proxyPort != 0)
                    {
                        request.Proxy = new WebProxy(proxyAddress, proxyPort);
                    }
                }
                catch (Exception ex)
                {
                    Debug.Print(ex.Message);
                    throw ex;
                }

                request.ContentType = "application/x-www-form-urlencoded";
                request.UserAgent = @"Doctor's Office";
                if (options.UseNewApiUrl)
                    request.Headers["Authorization"] = options.Credentials["api_id"];

                // The body is encoded as ASCII. The content is already URL-encoded by
                // FormatMessage, so the text parameter is plain ASCII by then.
                byte[] bytes = System.Text.Encoding.ASCII.GetBytes(content);

                // ContentLength has to be set before GetRequestStream opens the body stream, and
                // it must match the bytes written.
                request.ContentLength = bytes.Length;

                try
                {
                    Stream outputStream = request.GetRequestStream();
                    outputStream.Write(bytes, 0, bytes.Length);
                    outputStream.Close();
                }
                catch
                {
                    LogMe("Can't get request stream ! Bailing out");
                    result.status = SmsRequestStatus.Failure;
                    return result;
                }

                HttpWebResponse response = null;
                try
                {
                    response = (HttpWebResponse)request.GetResponse();
                }
                catch (Exception ex)
                {
                    LogMe("no response ! - " + ex.Message);
                    result.status = SmsRequestStatus.Failure;
                    return result;
                }
                LogMe("Got Response");

                HttpStatusCode status = response.StatusCode;
                result.status = SmsRequestStatus.OK;
                result.responseCode = status;
                LogMe("Response Code: " + status.ToString());

                Stream receiveStream = response.GetResponseStream();
                byte[] responseBytes = ReadStreamToTheEnd(receiveStream);

                receiveStream.Close();
                response.Close();

                string s = System.Text.Encoding.ASCII.GetString(responseBytes);
                LogMe("Response Content: " + s);
                result.response = s;
                return result;
            }
        }

        /// <summary>
        /// Builds the single-recipient query in a fixed order. With the old API, number "+39 333
        /// 1234567", text "Hi", no delay and no id, it gives the auth part, then to=393331234567,
        /// an optional from, text=Hi and concat=3.
        /// </summary>
        string GenerateHttpRequestContent(string message, string phoneNumber, int delayMinutes, string clientMsgID)
        {
            LogMe("Start generating http");

            string formatedNumber = null;

            try
            {
                formatedNumber = FormatPhoneNumberForSending(phoneNumber, options.TwoDigitDefaultPrefix);
            }
            catch
            {
                // A number that throws during formatting yields empty content instead of an
                // exception.
                return "";
            }
            string trueMessage = FormatMessage(message);

            string content =
                GetAuthenticationPart() +
                @"&to=" + formatedNumber;
            if (!string.IsNullOrEmpty(options.Credentials["from"]))
                content += @"&from=" + options.Credentials["from"];
            // The message parameter is named content for the new API and text for the old one.
            if (options.UseNewApiUrl)
                content += @"&content=" + trueMessage;
            else 
                content += @"&text=" + trueMessage;
            // delay
            if (delayMinutes != 0)
            {
                content += @"&deliv_time=" + delayMinutes.ToString();
            }
            // client message ID
            if (!string.IsNullOrEmpty(clientMsgID))
            {
                content += @"&climsgid=" + clientMsgID;
            }
            // Escalte
            if (options.Escalate)
            {
                content += @"&escalate=1";
            }
            // From
            if (options.RequireSenderID)
            {
                content += @"&req_feat=16";
            }
            // Concat
            content += @"&concat=3";
            // Logs the query with the credential part cut out, so api_id, user and password or the
            // apiKey do not reach the log.
            LogMe("http generated: " + content.Replace(GetAuthenticationPart(), ""));
            return content;
        }

        /// <summary>
        /// Bulk query builder: numbers are joined with commas, and a number that throws while
        /// formatting is silently skipped.
        /// </summary>
        string GenerateHttpRequestContent(string message, string[] phoneNumbers, int delayMinutes)
        {
            LogMe("Start generating http");

            string formatedNumber;
            string trueMessage = FormatMessage(message);
            string content =
                GetAuthenticationPart() +
                @"&to=";

            foreach (string s in phoneNumbers)
            {
                try
                {
                    formatedNumber = FormatPhoneNumberForSending(s, options.TwoDigitDefaultPrefix);
                    content += formatedNumber+",";
                }
                catch { }
            }
            // Drops the trailing comma left by the loop, so ["+391", "002"] gives to=391,2.
            content = content.Remove(content.Length - 1);
            
            if (!string.IsNullOrEmpty(options.Credentials["from"]))
                content += @"&from=" + options.Credentials["from"];
            if (options.UseNewApiUrl)
                content +=  @"&content=" + trueMessage;
            else
                content +=  @"&text=" + trueMessage;
            // delay
            if (delayMinutes != 0)
            {
                content += @"&deliv_time=" + delayMinutes.ToString();
            }
            // Concat
            content += @"&concat=3";
            LogMe("http generated");
            return content;
        }

        /// <summary>
        /// The new API takes only apiKey; the old one needs api_id, user and password together. The
        /// result is also used by the single builder to mask the log.
        /// </summary>
        private string GetAuthenticationPart()
        {
            // Authenticate
            if (options.UseNewApiUrl)
            {
                return @"apiKey=" + options.Credentials["api_id"];
            }
            else
            {
                return @"api_id=" + options.Credentials["api_id"] + @"&user=" + options.Credentials["user"] + @"&password=" + options.Credentials["password"];
            }
        }

        private void LogMe(string text)
        {
            if (LogMessageExternal != null)
                LogMessageExternal(text);
        }

        /// <summary>
        /// Rewrites accented vowels as vowel plus apostrophe and the euro sign as "E.", then
        /// URL-encodes as ASCII. Other non-ASCII characters can't survive that encoding, and spaces
        /// become "+".
        /// </summary>
        string FormatMessage(string rawMessage)
        {
            string trueMessage = 
                rawMessage.Replace("è", "e'").Replace("ò", "o'").Replace("ì", "i'").Replace("à", "a'").Replace("ù", "u'").Replace("€", "E.");
            trueMessage = HttpUtility.UrlEncode(trueMessage, Encoding.ASCII);
            return trueMessage;
        }
        /// <summary>
        /// Same rewriting for JSON, plus "£" becoming "L.". There is no URL encoding because the
        /// JSON serializer escapes the text.
        /// </summary>
        string FormatMessageForRest(string rawMessage)
        {
            string trueMessage =
                rawMessage.Replace("è", "e'").Replace("ò", "o'").Replace("ì", "i'").Replace("à", "a'").Replace("ù", "u'").Replace("€", "E.").Replace("£", "L.");

            return trueMessage;
        }

        /// <summary>
        /// Strips a leading "00" or "+" as the international marker, or else prefixes the default
        /// country code. Only digits are then kept, so "0039 333-123" becomes "39333123" and, with
        /// default "39", "333 1234567" becomes "393331234567". A null number throws, which the
        /// callers catch.
        /// </summary>
        static public string FormatPhoneNumberForSending(string rawPhoneNumber, string defaultInternationalCode)
        {
            string result = "";
            if (rawPhoneNumber.StartsWith("00"))
            {
                result = rawPhoneNumber.Substring(2);
            }
            else if (rawPhoneNumber.StartsWith("+"))
            {
                result = rawPhoneNumber.Substring(1);
            }
            else
            {
                result += defaultInternationalCode + rawPhoneNumber;
            }
            string result2 = "";
            foreach (char c in result)
            {
                if (char.IsDigit(c))
                    result2 += c;
            }
            return result2;
        }
        /// <summary>
        /// Copies the stream in 32 KB reads until Read returns 0. The stream is left open, so
        /// callers close it and the response themselves.
        /// </summary>
        public static byte[] ReadStreamToTheEnd(System.IO.Stream stream)
        {
            byte[] buffer = new byte[32768];
            int bytesRead;

            using (MemoryStream ms = new MemoryStream())
            {
                while ((bytesRead = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, bytesRead);
                }

                return ms.ToArray();
            }
        }

        /// <summary>
        /// Writes the whole Options object to the given file or to the default file in the app data
        /// folder, replacing any existing file. Errors are shown in a message box and reported as
        /// false, and the file is closed either way.
        /// </summary>
        public override bool SaveOptions(string optionalFileName = null)
        {
            if (optionalFileName == null)
                optionalFileName = appDataDirectory + @"\ClickATell.dat";

            FileStream file = null;
            try
            {
                file = File.Create(optionalFileName);
                formatter.Serialize(file, this.options);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error saving sms options");
                return false;
            }
            finally
            {
                if (file != null)
                    file.Close();
            }
            return true;
        }
        /// <summary>
        /// Any failure, such as a missing file or data that can't be deserialized into Options,
        /// returns false and leaves the current options untouched.
        /// </summary>
        public override bool LoadOptions(string optionalFileName = null)
        {
            if (optionalFileName == null)
                optionalFileName = appDataDirectory + @"\ClickATell.dat";

            FileStream file = null;
            try
            {
                file = File.OpenRead(optionalFileName);
                this.options = (Options)formatter.Deserialize(file);
            }
            catch
            {
                return false;
            }
            finally
            {
                if (file != null)
                    file.Close();
            }

            // On success the cached endpoints are recomputed, as the Options setter does, so they
            // match the loaded UseNewApiUrl.
            this.baseAPIUrl = options.UseNewApiUrl ? newBaseAPIUrl : oldBaseAPIUrl;
            this.baseAPISendUrl = options.UseNewApiUrl ? newAPISendUrl : oldAPISendUrl;

            return true;
        }
        #endregion

    }

    /// <summary>
    /// Settings that are persisted with BinaryFormatter, so every field, backing fields of
    /// auto-properties included, is written to the options file.
    /// </summary>
    [Serializable]
    public class Options : BaseSmsOptions
    {
        public Options()
        {
            // New instances default to the new API, matching the gateway constructor's initial
            // URLs.
            UseNewApiUrl = true;
        }

        bool escalate = false;
        bool requireSenderID = false;

        public bool UseNewApiUrl { get; set; } // https://platform.clickatell.com/messages
        /// <summary>
        /// Both read-only switches follow UseNewApiUrl and are not stored separately, so the new
        /// API means a REST send and the old API a form POST.
        /// </summary>
        public bool UseGetRequest { get { return UseNewApiUrl; } } // Get call to POST call, https://platform.clickatell.com/messages/http/sendmsg
        public bool UseRest { get { return UseNewApiUrl; } } // https://www.clickatell.com/developers/api-documentation/rest-api-request-parameters/

        /// <summary>
        /// Attivo o meno il tentativo di invio attraverso rotte alternative se quella normale fallisce
        /// </summary>
        public bool Escalate { get { return escalate; } set { escalate = value; } }

        /// <summary>
        /// Se impostato consente di inviare l'ID mittente su rotte specifiche
        /// </summary>
        public bool RequireSenderID { get { return requireSenderID; } set { requireSenderID = value; } }
    }
}
