using System;
using System.Net.Sockets;
using Brividor.GenericDatabaseLibrary;
using Strings;



namespace Brividor.MedicalCabinetDatabase
{
    #region ClientMessage

    /// <summary>
    /// A message sent by clients to the host.
    /// </summary>
    [Serializable]
    internal class ClientMessage
    {
        private int id;
        private DateTime dateTime;
        private SyncStage messageType;
        private ClientMessageArguments arguments;
        private string senderLoginName;

        /// <summary>
        /// nextId is static and shared by all instances, and the increment is not atomic, so two
        /// threads creating messages at once can get the same id.
        /// </summary>
        public static int nextId = 0;

        /// <summary>
        /// Creates a new instance of client message.
        /// </summary>
        /// <param name="senderLoginName">The login name of the client sending the message.</param>
        public ClientMessage(string senderLoginName)
        {
            // The id comes from this process only, so messages from different clients can carry
            // the same id.
            this.id = nextId++;
            // Local time is used, so times from clients in other time zones cannot be compared
            // directly.
            this.dateTime = DateTime.Now;
            this.senderLoginName = senderLoginName;
        }

        /// <summary>
        /// Gets or sets the id of client message.
        /// </summary>
        public int ID
        {
            get { return id; }
            // The setter lets a deserialized or reply message carry an id other than the one taken
            // from nextId.
            set { id = value; }
        }

        /// <summary>
        /// Gets or sets the date and time this client message was created.
        /// </summary>
        public DateTime DateTime
        {
            get { return dateTime; }
            set { dateTime = value; }
        }

        /// <summary>
        /// Gets or sets the message type of this client message.
        /// </summary>
        public SyncStage MessageType
        {
            get { return messageType; }
            set { messageType = value; }
        }

        /// <summary>
        /// Gets or sets the arguments of this client message.
        /// </summary>
        public ClientMessageArguments Arguments
        {
            get { return arguments; }
            set { arguments = value; }
        }

        /// <summary>
        /// Gets or sets the login name of the client that sent this message.
        /// </summary>
        public string SenderLoginName
        {
            get { return senderLoginName; }
            set { senderLoginName = value; }
        }

        /// <summary>
        /// String representation of client message.
        /// </summary>
        /// <returns>String representation of client message.</returns>
        public override string ToString()
        {
            string argumentsUser;

            // Arguments or its user can be null, for example before the arguments are set, and
            // then "--" is shown instead.
            try
            {
                argumentsUser = Arguments.user.ToString();
            }
            catch
            {
                argumentsUser = "--";
            }

            return string.Format(
                "MessageType={0}, DateTime={1}, SenderLoginName={2}, ID={3}, Arguments.User={4}",
                new object[] { this.messageType.ToString(), this.dateTime, this.senderLoginName, this.id, argumentsUser });
        }
    }

    #endregion

    #region Client Message Arguments

    /// <summary>
    /// The base class for all client message arguments.
    /// </summary>
    [Serializable]
    public class ClientMessageArguments
    {
        /// <summary>
        /// Every argument type carries the user, so ToString can show it whatever the message type.
        /// </summary>
        public ConnectedUser user;
    }

    /// <summary>
    /// Used to initialize the client and setup a new chat.
    /// </summary>
    [Serializable]
    public class ClientInitializationArguments : ClientMessageArguments
    {
        /// <summary>
        /// This is the recipied Client Message ID that we are going to try and match.
        /// </summary>
        public int replyToID;

        /// <summary>
        /// Indicates whether a request is using a computer name.
        /// </summary>
        public bool usingComputerName = false;
    }

    /// <summary>
    /// Used for client chat messages.
    /// </summary>
    [Serializable]
    public class ClientChatArguments : ClientMessageArguments
    {
        /// <summary>
        /// RTF text send from client to host.
        /// </summary>
        public string rtfMessage;
    }

    /// <summary>
    /// Arguments whenever a client sticky note is sent over.
    /// </summary>
    [Serializable]
    public class ClientStickyNoteArguments : ClientMessageArguments
    {
        /// <summary>
        /// Sticky note settings.
        /// </summary>
        public Brividor.RichEditorControls.StickyNotes.StickyNoteSettings stickyNoteSettings;
    }

    /// <summary>
    /// Database modified arguments.
    /// </summary>
    [Serializable]
    public class DatabaseModifiedArguments : ClientMessageArguments
    {
        /// <summary>
        /// The table that was modified.
        /// </summary>
        public DoctorTables tableModified;

        /// <summary>
        /// The index of the modified event, times one of course.
        /// </summary>
        public int tableIndex;
    }

    #endregion

    
}
