using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Brividor.SmsProviderGateway
{
    /// <summary>
    /// Abstract class for SMS gateway communication.
    /// </summary>
    public abstract class SmsBaseGateway
    {
        #region private members

        protected BaseSmsOptions baseOptions = new BaseSmsOptions();
        /// <summary>
        /// Each send dialog method creates its own dialog, so this field is not used by them.
        /// </summary>
        protected SendSmsDialog smsDialog = null;
        protected Placeholder[] placeholders;

        //Events
        public event ProcessPlaceholdersHandler ProcessPlaceholders;
        public event ProcessPlaceholdersMultiHandler ProcessPlaceholdersMulti;
        public abstract event SmsSentHandler SmsSent;
        public abstract event LogHandler LogMessageExternal;

        //Misc
        private int pendingSms = 0;
        /// <summary>
        /// Exposed through Testing; its effect on sending is defined by derived gateways.
        /// </summary>
        protected bool testing = false;

        #endregion

        #region Public properties

        public bool Testing
        {
            get { return testing; }
            set { testing = value; }
        }
        public int PendingSms
        {
            set { pendingSms = value; }
            get { return pendingSms; }
        }

        #endregion

        #region public methods

        public SmsBaseGateway()
        {
        }

        /// <summary>
        /// With no handler attached, the text is returned unchanged. With several handlers
        /// attached, only the last one's return value is used.
        /// </summary>
        public string DoProcessPlaceholders(string toProcess)
        {
            if (ProcessPlaceholders != null)
                return ProcessPlaceholders(toProcess);
            return toProcess;
        }

        /// <summary>
        /// Unlike the single form, this returns null when no handler is attached, so callers must
        /// check for null.
        /// </summary>
        public string[] DoProcessPlaceholdersMulti(string toProcess)
        {
            if (ProcessPlaceholdersMulti != null)
                return ProcessPlaceholdersMulti(toProcess);
            return null;
        }

        /// <summary>
        /// Inits this gateway instance (and optionally loads options)
        /// </summary>
        public abstract void InitializeService(bool loadOptions, Placeholder[] placeholders);

        /// <summary>
        /// Uses the stored credentials to test if login is successful
        /// </summary>
        /// <returns>true if login is successful, false if not</returns>
        public abstract bool TestLoginSuccess();

        public abstract BaseSmsOptions Options
        {
            get;
            set;
        }

        /// <summary>
        /// Sends an SMS to a phone number
        /// </summary>
        public abstract SmsRequestResult SendSms(string message, string destination);

        /// <summary>
        /// Sends an SMS to a phone number
        /// </summary>
        public abstract SmsRequestResult SendSms(string message, string destination, String msgID);

        /// <summary>
        /// Sends an SMS to a phone number scheduling for a later time (if supported)
        /// </summary>
        public abstract SmsRequestResult SendSms(string message, string destination, DateTime deliveryTime);

        /// <summary>
        /// Sends an SMS to a phone number scheduling for a later time (if supported)
        /// </summary>
        public abstract SmsRequestResult SendSms(string message, string destination, String msgID, DateTime deliveryTime);

        /// <summary>
        /// Sends an SMS to multiple phone numbers (bulk)
        /// </summary>
        public abstract SmsRequestResult SendBulkSms(string message, string[] destinations);

        /// <summary>
        /// Sends an SMS to multiple phone numbers (bulk) scheduling for a later time (if supported)
        /// </summary>
        public abstract SmsRequestResult SendBulkSms(string message, string[] destinations, DateTime deliveryTime);

        public abstract SmsRequestResult CancelScheduledMessage(String msgID);

        public abstract SmsRequestResult QueryMessageStatus(String msgID);

        /// <summary>
        /// Shows the options dialog
        /// </summary>
        public abstract bool ShowOptionsDialog(bool topmost);

        /// <summary>
        /// Blocks until the modal dialog closes and returns whatever result the dialog recorded.
        /// That result may be null or unset if the user cancels.
        /// </summary>
        public virtual SmsRequestResult ShowSendDialogSingle(string phoneNumber, string message, bool topmost)
        {
            // Uses the placeholders field, which derived gateways are expected to set in
            // InitializeService. If it has not been set, the dialog receives null.
            SendSmsDialog dialog = new SendSmsDialog(this, placeholders, topmost);
            dialog.MessageText = message;
            dialog.Destination = phoneNumber;
            dialog.UseMultipleRecipients = false;
            dialog.ShowDialog();
            // The result is read before Dispose so that it is still available to return.
            SmsRequestResult retVal = dialog.SmsResult;
            dialog.Dispose();
            return retVal;
        }

        public virtual SmsRequestResult ShowSendDialogMultiple(string[] phoneNumbers, string baseMessage, bool topmost)
        {
            SendSmsDialog dialog = new SendSmsDialog(this, placeholders, topmost);
            dialog.MessageText = baseMessage;
            dialog.UseMultipleRecipients = true;
            dialog.MultipleRecipients = phoneNumbers;
            // The dialog result is ignored; only SmsResult decides what the caller receives.
            DialogResult retVal = dialog.ShowDialog();
            SmsRequestResult smsRes = dialog.SmsResult;
            dialog.Dispose();
            return smsRes;
        }

        /// <summary>
        /// Opens the gateway website
        /// </summary>
        public abstract void GoToGatewayWebsite();

        /// <summary>
        /// Saves the SMS gateway options
        /// </summary>
        /// <param name="optionalFileName">Optional file name</param>
        public abstract bool SaveOptions(string optionalFileName);

        /// <summary>
        /// Loads the SMS gateway options
        /// </summary>
        /// <param name="optionalFileName">Optional file name</param>
        public abstract bool LoadOptions(string optionalFileName);

        #endregion
    }

    /// <summary>
    /// Class handling all the serializable options
    /// </summary>
    [Serializable()]
    public class BaseSmsOptions
    {
        private string twoDigitDefaultPrefix;
        /// <summary>
        /// Credentials and Presets have no setters, so callers change the returned collections in
        /// place, and those changes are part of the options that get saved.
        /// </summary>
        protected Dictionary<string, string> credentials = new Dictionary<string, string>();
        protected List<SmsPreset> presets = new List<SmsPreset>();

        public Dictionary<string, string> Credentials
        {
            get { return credentials; }
        }
        public List<SmsPreset> Presets
        {
            get { return presets; }
        }

        /// <summary>
        /// The name suggests this is the default code used when formatting phone numbers without an
        /// international prefix.
        /// </summary>
        public string TwoDigitDefaultPrefix { get { return twoDigitDefaultPrefix; } set { twoDigitDefaultPrefix = value; } }
    }

    public class Placeholder
    {
        /// <summary>
        /// The display name is what the user sees. The text to replace is the token found in the
        /// message.
        /// </summary>
        public Placeholder(string displayName, string textToReplace)
        {
            this.displayName = displayName;
            this.textToReplace = textToReplace;
        }
        private string displayName;
        private string textToReplace;

        public string DisplayName
        {
            get { return displayName; }
            set { displayName = value; }
        }

        public string TextToReplace
        {
            get { return textToReplace; }
            set { textToReplace = value; }
        }
    }
}
