using System;

namespace Brividor.MedicalCabinetDatabase
{
    /// <summary>
    /// A class that represents a Chat Message.
    /// </summary>
    public class ChatMessage
    {
        /// <summary>
        /// The user who sent the message.
        /// </summary>
        public ConnectedUser user;

        /// <summary>
        /// The RTF message sent by the user.
        /// </summary>
        public string rtfMessage;

        /// <summary>
        /// The time and date the message was sent.
        /// </summary>
        public DateTime sendTime;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="user"></param>
        /// <param name="rtfMessage"></param>
        /// <param name="sendTime"></param>
        public ChatMessage(ConnectedUser user, string rtfMessage, DateTime sendTime)
        {
            // The fields are public, so they can be changed after construction.
            this.user = user;
            this.rtfMessage = rtfMessage;
            // sendTime is stored as given, with no conversion to local or universal time.
            this.sendTime = sendTime;
        }
    }
}
