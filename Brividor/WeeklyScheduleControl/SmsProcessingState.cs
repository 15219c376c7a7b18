using Brividor.SmsProviderGateway;

namespace Brividor.WeeklyScheduleControl
{
    /// <summary>
    /// Progress and result of one message handled by the SMS background worker: the message,
    /// how many were sent before it, how many are still to send counting it, and a status text.
    /// </summary>
    public class SmsProcessingState
    {
        public Sms relevantSms;
        public int smsSent;
        public int smsToSend;
        public string statusMessage;
    }
}
