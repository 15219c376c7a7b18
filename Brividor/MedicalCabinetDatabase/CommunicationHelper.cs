/*
 * Keeps a peer-to-peer TCP link between running instances of the program that share one database,
 * so users can see who is online, exchange chat and sticky notes, and tell each other to reload
 * changed tables. Initialize stores the local computer name, address and listening port in the
 * Connection table and starts a listener thread. It then loads the other connected users from that
 * table and runs a handshake with each of them in the background. Each message is one
 * ClientMessage written with the shared BinaryFormatter over a new TCP connection, and its
 * SyncStage value chooses the handler on the receiving side. The user list and the local user
 * record are shared by the calling thread, the listener thread and asynchronous delegate calls,
 * and events are raised on whichever of these threads handles the message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using System.Threading;

using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;


using Brividor.GenericDatabaseLibrary;
using Brividor.VelriTra;
using Brividor.RichEditorControls.StickyNotes;
using Brividor.WarehouseDatabaseLibrary;
using Strings;
using Brividor.CommonElleliaHelpers;

namespace Brividor.MedicalCabinetDatabase
{
    /// <summary>
    /// All state is static, so the whole process shares one local user, one listener and one list
    /// of peers.
    /// </summary>
    public static class CommunicationHelper
    {
        #region Members

        // private members

        private static MainDatabase currentMainDatabase;
        
        /// <summary>
        /// One connection is reused by every query here. Each method opens it and closes it in
        /// finally, so a call made while another method still has it open fails on Open and reports
        /// false.
        /// </summary>
        private static SqlConnection sqlConnection;

        /// <summary>
        /// Holds the peers other than the local user. GetUserList fills it from the database, and
        /// the listener thread adds to it when an unknown sender introduces itself. Copies and
        /// additions take a lock on the list itself.
        /// </summary>
        private static List<ConnectedUser> userList = new List<ConnectedUser>();
        /// <summary>
        /// The local user: its data travels in every outgoing message. Its Initialized flag turns
        /// true only once the listener has bound a port, and that flag gates both Initialize and
        /// the public Send methods.
        /// </summary>
        private static ConnectedUser sendingUser = new ConnectedUser();

        // The types of the messages that this class sends; declared before the formatter, whose
        // initializer reads it.
        private static readonly Type[] messageTypes = new Type[] {
            typeof(ClientMessage),
            typeof(SyncStage),
            typeof(ClientMessageArguments),
            typeof(ClientInitializationArguments),
            typeof(ClientChatArguments),
            typeof(ClientStickyNoteArguments),
            typeof(DatabaseModifiedArguments),
            typeof(ConnectedUser),
            typeof(DoctorTables),
            typeof(StickyNoteSettings),
            typeof(NoteAlarm),
            typeof(Importance),
            typeof(System.Drawing.Color),
            typeof(System.Drawing.Rectangle)
        };

        // The binder lets only the types of the messages that this class sends be read back.
        private static BinaryFormatter binaryFormatter = new BinaryFormatter { Binder = new Brividor.VelriTra.Serialization.AllowedTypesBinder(messageTypes) };

        /// <summary>
        /// The thread running DoStartTcpListener; UpdateListenerPort joins it before binding a new
        /// port.
        /// </summary>
        private static Thread listeningThread = null;

        /// <summary>
        /// The accept loop tests this after each accepted or failed connection. It is set before
        /// the listener is stopped so that the loop exits instead of waiting again.
        /// </summary>
        private static bool stopListening = false;

        /// <summary>
        /// Replaced on each bind attempt. Calling Stop on it makes a pending accept fail.
        /// </summary>
        private static TcpListener tcpListener = null;

        /// <summary>
        /// Counts failed bind attempts in the current StartTcpListener run. Initialize reads it
        /// from another thread and gives up once it exceeds 30.
        /// </summary>
        private static int countTriesStartTcpListener = 0;

        #endregion

        #region Events

        /// <summary>
        /// Raised after the list is reloaded, after a peer is removed, or after a peer finishes the
        /// handshake, always with the local user as sender. It may fire on the listener thread.
        /// </summary>
        public static event EventHandler UserListChanged;

        /// <summary>
        /// Raised on the listener thread when a peer reports a modified table with Stage5.
        /// </summary>
        public static event TableModifiedHandler ReloadNeededReceived;
        /// <summary>
        /// Raised on the listener thread for each chat message from a known sender.
        /// </summary>
        public static event ChatMessageHandler ChatMessageReceived;
        public static event StickyNoteMessageHandler StickyNoteMessageReceived;
        /// <summary>
        /// Raised with the port actually bound, which can be higher than the one requested when
        /// earlier ports were busy.
        /// </summary>
        public static event PortChangeHandler ListenerStarted;

        #endregion

        #region Delegates

        private delegate void UserActionDelegate(ConnectedUser user);

        #endregion

        #region Properties

        /// <summary>
        /// Returns the live list, not a copy, so the listener thread can add or remove entries
        /// while a caller enumerates it.
        /// </summary>
        public static List<ConnectedUser> UserList
        {
            get
            {
                return userList;
            }
        }

        /// <summary>
        /// Within this class only DefineExternalIP assigns it, so it keeps the ConnectedUser
        /// default when internet communications are off.
        /// </summary>
        public static string ExternalIPAddress
        {
            get
            {
                return sendingUser.IPAddress;
            }
        }

        /// <summary>
        /// Replaces the database used for commands without creating a new connection; sqlConnection
        /// stays the one made by Initialize.
        /// </summary>
        public static MainDatabase MainDB
        {
            set
            {
                currentMainDatabase = value;
            }
        }

        #endregion

        #region Public methods

        // public methods

        // Return false if there was a problem during the initialization
        public static bool Initialize(MainDatabase mainDatabase, string userName, string screenName, CommunicationOptions communicationOptions, int defaultCommunicationsPort, string overriddenComputerName)
        {
            LogHelper.LogMe("Body Initialize");

            // 1/ create a new connection to the database manually
            currentMainDatabase = mainDatabase;
            // Every database call below goes through this one connection, so it has to exist
            // before UpdateMyUserData and GetUserList run.
            sqlConnection = currentMainDatabase.CreateNewConnection();


            // This is only the first port tried. DoStartTcpListener may move it upward when it is
            // taken, and UpdateMyUserData then stores the final value.
            int fPortUser = defaultCommunicationsPort;

            // 2/ check whether internet communications are allowed
            bool allowInternetCommunications = communicationOptions.AllowInternetCommunications;

            // 3/ set the local user and computer name
            sendingUser.UserName = userName;
            sendingUser.ScreenName = screenName;

            if (string.IsNullOrEmpty(overriddenComputerName))
            {
                // Without an override the DNS host name is used. Peers try this name before the IP
                // address when connecting.
                sendingUser.ComputerName = Dns.GetHostName();
            }
            else
            {
                sendingUser.ComputerName = overriddenComputerName;
            }

            // 4/ localize the internet id (IP) from internet
            if (allowInternetCommunications)
            {
                // This is the only place an external address is looked up. It can block on up to
                // three web requests before the listener starts.
                DefineExternalIP();
            }

            sendingUser.Port = fPortUser;

            // 5/ initiate the listener en start to wait the connection to the computers (of the users because each user uses 1 computer, FPort is firstly attached to the user)
            // if Fport is already used, it tests the next ports until it found a free port
            StartTcpListener();

            // 5.25/ Wait until the listener is started
            while (!sendingUser.Initialized)
            {
                // The listener thread sets sendingUser.Initialized once it binds. If every port
                // fails, the counter ends at 31 and this wait returns false. For example, with
                // ports 5000 to 5030 all busy, binds are tried on exactly those 31 ports.
                if (countTriesStartTcpListener > 30)
                {
                    // we do not need to log into the protocol because the listener associated error is already written
                    return false;
                }
                Thread.Sleep(100);
            }

            // 5.5/ Update my user name and local and external IP
            if (!UpdateMyUserData())
            {
                // Fails when no Connection row matches the login name, because the update never
                // inserts a row.
                return false;
            }

            // 5.75/ Find the current user list in the database and re-init all clients
            if (!GetUserList())
            {
                return false;
            }

            // The handshake can take tens of seconds for each unreachable peer, so it runs as a
            // thread-pool delegate and Initialize returns true without waiting for any peer.
            new ThreadStart(InitializeAllClients).BeginInvoke(null, null);

            return true;
        }

        // 6/ stop and close all the helpers
        public static void StopAndCloseHelper()
        {
            try
            {
                // Sets this login's Port to 10, the value GetUserList filters out, so other
                // computers loading the list later skip it.
                RemoveMyUserData();
            }
            catch { }

            ClientMessage clientMessage = new ClientMessage(sendingUser.UserName);
            clientMessage.MessageType = SyncStage.Stage4;
            // Stage4 makes each peer drop this user from its list. Only peers marked Initialized
            // receive it, and the sends are asynchronous, so they may still be running after this
            // method returns.
            SendMessageToAll(clientMessage);

            // The flag is set first so that, when Stop makes the blocked accept fail, the loop
            // test ends the thread.
            stopListening = true;
            try
            {
                tcpListener.Stop();
            }
            catch { }

        }

        // 7/ this function allows to modify the port after initialization
        public static bool UpdateListenerPort(int port)
        {
            // The new port becomes the first one DoStartTcpListener tries; it may still move
            // upward if that port is taken.
            sendingUser.Port = port;

            stopListening = true;
            try
            {
                tcpListener.Stop();
            }
            catch { }
            if (listeningThread != null)
            {
                // Waits for the old accept loop to exit, so the old and new threads never share
                // tcpListener or the flag.
                listeningThread.Join();
            }
            // Reset only after the old thread has exited; resetting it earlier could let the old
            // loop keep accepting.
            stopListening = false;

            // Nothing waits here for the new bind: sendingUser.Initialized is still true from the
            // earlier bind, so the next steps run while the new thread may still be trying ports.
            StartTcpListener();

            if (!UpdateMyUserData())
            {
                return false;
            }

            // Runs synchronously here. InitializeClient returns at once for peers already marked
            // Initialized, so only peers not yet reached are contacted.
            InitializeAllClients();

            return true;
        }

        #endregion

        #region Database updates

        /// <summary>
        /// Writes the local computer name, address and final port into this login's existing
        /// Connection row. It returns true when at least one row matched, and false when none
        /// matched or the command threw.
        /// </summary>
        public static bool UpdateMyUserData()
        {
            SqlCommand sqlCommand = currentMainDatabase.NewSqlCommand();
            sqlCommand.Connection = sqlConnection;
            sqlCommand.CommandText = "UPDATE Connection SET ComputerName = @ComputerName, IPAddress = @IPAddress, Port = @Port WHERE LoginName = @LoginName;";
            // Null fields are stored as empty strings rather than passed as null parameter values.
            sqlCommand.Parameters.AddWithValue("@ComputerName", sendingUser.ComputerName ?? string.Empty);
            sqlCommand.Parameters.AddWithValue("@IPAddress", sendingUser.IPAddress ?? string.Empty);
            sqlCommand.Parameters.AddWithValue("@Port", sendingUser.Port);
            sqlCommand.Parameters.AddWithValue("@LoginName", sendingUser.UserName ?? string.Empty);
            int nbRecord = 0;
            try
            {
                sqlConnection.Open();
                nbRecord = sqlCommand.ExecuteNonQuery();
            }
            catch { }
            finally
            {
                // Closing in finally leaves the shared connection closed for the next method that
                // opens it.
                if (sqlConnection.State == ConnectionState.Open)
                {
                    sqlConnection.Close();
                }
            }
            return (nbRecord > 0);
        }

        // remove the user name from the user list in the database in order to keep only connected users
        private static bool RemoveMyUserData()
        {
            SqlCommand sqlCommand = currentMainDatabase.NewSqlCommand();
            sqlCommand.Connection = sqlConnection;
            // Port 10 is the value GetUserList excludes, so this marks the row as offline without
            // deleting it.
            sqlCommand.CommandText = "UPDATE Connection SET Port = 10 WHERE LoginName = @LoginName;";
            sqlCommand.Parameters.AddWithValue("@LoginName", sendingUser.UserName ?? string.Empty);
            int nbRecord = 0;
            try
            {
                sqlConnection.Open();
                nbRecord = sqlCommand.ExecuteNonQuery();
            }
            catch { }
            finally
            {
                if (sqlConnection.State == ConnectionState.Open)
                {
                    sqlConnection.Close();
                }
            }
            return (nbRecord > 0);
        }


        // 5.1/ Localize the external IP address in the case where the router cannot respond to the address resolution request from the internet
        // it is necessary to perform this resolution through an external site (example whatismyip.com)
        private static void DefineExternalIP()
        {
            string externalIP;
            // Three lookup services are tried in turn. Any failure, including a response that is
            // not a bare address, falls through to the next one.
            WebClient webClient = new WebClient();
            try
            {
                externalIP = webClient.DownloadString("http://whatismyip.com/automation/n09230945.asp");
                // IPAddress.Parse throws on anything but address text, which moves control to the
                // next service. ToString stores the normalized form.
                sendingUser.IPAddress = IPAddress.Parse(externalIP).ToString();
            }
            catch 
            {
                try
                {
                    externalIP = webClient.DownloadString("http://whatismyip.org/");
                    sendingUser.IPAddress = IPAddress.Parse(externalIP).ToString();
                }
                catch 
                {
                    try
                    {
                        externalIP = webClient.DownloadString("http://checkip.dyndns.org/");
                        // This service returns a page, so the text after "Address: " up to the
                        // next "<" is taken as the address without being parsed.
                        externalIP = externalIP.Substring(externalIP.IndexOf("Address: ", StringComparison.OrdinalIgnoreCase) + "Address: ".Length);
                        sendingUser.IPAddress = externalIP.Remove(externalIP.IndexOf("<"));
                    }
                    catch
                    {
                        // With no service reachable, the loopback address is stored.
                        // InitializeClient and SendUpdatedUserNameToAll skip the IP route for a
                        // peer holding that value.
                        sendingUser.IPAddress = "127.0.0.1";
                    }
                }
            }
            webClient.Dispose();
        }

        #endregion

        #region Lists management

        // used to find a specific user by its login name in the user list
        public static ConnectedUser FindUserInList(string loginName)
        {
            // Returns the first entry whose login name matches, ignoring case through ToLower, or
            // null when none matches. It takes no lock.
            foreach (ConnectedUser user in userList)
            {
                // A null loginName, or an entry with a null UserName, makes ToLower throw here.
                if (user.UserName.ToLower() == loginName.ToLower())
                {
                    return user;
                }
            }
            return null;
        }

        // 5.25/ Download the user list from the server
        public static bool GetUserList()
        {
            // The list is emptied before the query, so after a failure it is empty or holds only
            // the rows read before the error.
            userList.Clear();
            SqlCommand sqlCommand = currentMainDatabase.NewSqlCommand();
            sqlCommand.Connection = sqlConnection;
            sqlCommand.CommandText = "SELECT * FROM Connection WHERE Port <> 10 AND Port > 0 AND IPAddress <>'0.0.0.0' AND LoginName <> @LoginName;";
            sqlCommand.Parameters.AddWithValue("@LoginName", sendingUser.UserName ?? string.Empty);
            SqlDataReader sqlReader = null;
            try
            {
                sqlConnection.Open();
                currentMainDatabase.LogMe("CommHelper try open");
                sqlReader = sqlCommand.ExecuteReader();

                int nbSecretaries = 0;

                while (sqlReader.Read())
                {
                    ConnectedUser user = new ConnectedUser();
                    // A NULL in any of these columns makes the cast throw, which ends the load and
                    // returns false.
                    user.ComputerName = (string)sqlReader["ComputerName"];
                    user.UserName = (string)sqlReader["LoginName"];
                    user.IPAddress = (string)sqlReader["IPAddress"];
                    user.Port = (int)sqlReader["Port"];
                    // FlagUserType 0 marks a secretary, whose screen name becomes the shared
                    // localized secretary label; other users get no screen name here.
                    user.IsSecretary = ((int)sqlReader["FlagUserType"] == 0);
                    if (user.IsSecretary)
                    {
                        nbSecretaries++;
                        user.ScreenName = LocalizedResources.SecretaryString;
                    }
                    // security can avoid adding one user in its own list.
                    if ((user.Port != sendingUser.Port) || (user.ComputerName != sendingUser.ComputerName))
                    {
                        // A row is dropped only when both its port and its computer name equal the
                        // local ones, so a different port on the same computer still counts as
                        // another user.
                        userList.Add(user);
                    }
                }
                // With two or more secretaries, every entry, secretary or not, takes its login
                // name as screen name, replacing the shared label.
                if (nbSecretaries > 1)
                {
                    foreach (ConnectedUser user in userList)
                    {
                        user.ScreenName = user.UserName;
                    }
                }
            }
            catch 
            {
                // Any error returns false without raising UserListChanged; the finally block still
                // closes the reader and the connection.
                return false;
            }
            finally
            {
                if (sqlReader != null)
                {
                    if (!sqlReader.IsClosed)
                    {
                        currentMainDatabase.LogMe("CommHelper finally close"); 
                        sqlReader.Close();
                    }
                }
                if (sqlConnection.State == ConnectionState.Open)
                {
                    sqlConnection.Close();
                }
            }
            // Raised only after a successful load, with the local user as sender.
            if (UserListChanged != null)
            {
                UserListChanged(sendingUser, null);
            }

            return true;
        }

        #endregion

        #region Protocol handling

        //5.5
        // This function initializes all clients except the one defined by the sender user - this one will be initialized after receiving an answer from the server
        private static void InitializeAllClients()
        {
            LogHelper.LogMe("InitializeAllClients");

            ConnectedUser[] users;
            // The list is copied under the lock because the listener thread can add peers during
            // the long handshake loop, and enumerating the live list would then throw.
            lock (userList)
            {
                users = userList.ToArray();
            }
            foreach (ConnectedUser user in users)
            {
                // This comparison is case-sensitive, unlike FindUserInList.
                if (user.UserName != sendingUser.UserName)
                {
                    // Peers are handled one after another, so an unreachable peer delays all later
                    // ones by up to its full retry time.
                    StartClientInitialization(user);
                }
            }
        }

        // This function updates the data of one user - in the purpose of reusing the connected user computer
        private static void UpdateAnUserData(ConnectedUser user)
        {
            // Finds the entry by login name, ignoring case, and copies the new data into that same
            // object instead of replacing it.
            foreach (ConnectedUser connectedUser in userList)
            {
                if (connectedUser.UserName.ToLower() == user.UserName.ToLower())
                {
                    connectedUser.ComputerName = user.ComputerName;
                    // Clearing Initialized lets InitializeClient run instead of returning at once.
                    // It also makes SendMessage drop messages to this peer until the handshake
                    // completes.
                    connectedUser.Initialized = false;
                    connectedUser.IPAddress = user.IPAddress;
                    connectedUser.Port = user.Port;
                    connectedUser.ScreenName = user.ScreenName;

                    // connect to this user
                    StartClientInitialization(connectedUser);
                    return;
                }
            }
        }

        // the user has logged off
        private static void RemoveUser(string userName)
        {
            LogHelper.LogMe("CommHelper RemoveUser" + userName);
            try
            {
                // When no entry matches, FindUserInList returns null and List.Remove(null) just
                // returns false, so UserListChanged is still raised. The catch only returns on an
                // exception from the lookup.
                userList.Remove(FindUserInList(userName));
            }
            catch
            {
                LogHelper.LogMe("Remove Failed"); 
                return;
            }
            if (UserListChanged != null)
            {
                UserListChanged(sendingUser, null);
            }
        }

        // method synchronized to send the message according to the user computer name
        private delegate void SendToAddressDelegate(ClientMessage message, string address, int port);

        /// <summary>
        /// Opens one connection per message, writes one serialized ClientMessage and closes it,
        /// matching the receiver, which reads exactly one message per connection. Any failure is
        /// swallowed, so the caller is never told.
        /// </summary>
        private static void SendMessageWith(ClientMessage message, string address, int port)
        {
            try
            {
                TcpClient tcpClient = new TcpClient(address, port);
                tcpClient.NoDelay = true;
                binaryFormatter.Serialize(tcpClient.GetStream(), message);
                tcpClient.Close();
            }
            catch {}
        }

        // Send a message - 
        // send the protocol directly by ComputerName if the user was reached this way,
        // else send the protocol by the IP address.
        private static void SendMessage(ClientMessage clientMessage, ConnectedUser currentUser)
        {
            LogHelper.LogMe("CommHelper SendMessage ClientMessage" + clientMessage.ToString() + " " + currentUser.ToString());
            // Messages to a peer whose handshake has not completed are dropped, not queued.
            if (!currentUser.Initialized)
            {
                LogHelper.LogMe("User not Initialized");
                return;
            }

            SendToAddressDelegate sendMessageWith = new SendToAddressDelegate(SendMessageWith);
            // UseComputerName was recorded from the route reported during the handshake.
            if (currentUser.UseComputerName)
            {
                // BeginInvoke runs the send on a thread-pool thread and returns at once, so
                // several messages to one peer travel on separate connections with no ordering
                // between them.
                sendMessageWith.BeginInvoke(clientMessage, currentUser.ComputerName, currentUser.Port, null, null);
            }
            else
            {
                sendMessageWith.BeginInvoke(clientMessage, currentUser.IPAddress, currentUser.Port, null, null);
            }
        }

        // used to pass to all connected users the sent message
        private static void SendMessageToAll(ClientMessage clientMessage)
        {
            ConnectedUser currentUser = null;
            // The count is read on each pass. If the list shrinks during the loop, the
            // out-of-range index throws and the loop ends early.
            for (int fItem = 0; fItem < userList.Count; fItem++)
            {
                try
                {
                    currentUser = userList[fItem];
                }
                catch
                {
                    break;
                }
                SendMessage(clientMessage, currentUser);
            }
        }

        // This function sends to the client the first initialization message in order to get the client data and to initialize this one too
        private static void InitializeClient(ConnectedUser clientUser)
        {
            // A peer already marked Initialized is not contacted again.
            if (clientUser.Initialized)
            {
                return;
            }

            LogHelper.LogMe("InitializeClient To Send " + clientUser.ToString());
            ClientMessage clientMessage = new ClientMessage(sendingUser.UserName);
            clientMessage.MessageType = SyncStage.Stage1;
            ClientInitializationArguments clientArguments = new ClientInitializationArguments();
            // The local user travels in the Stage1 message so the peer can register this user and
            // reply.
            clientArguments.user = sendingUser;
            clientMessage.Arguments = clientArguments;
            // The peer echoes this flag in its Stage3 answer, and there it becomes this side's
            // UseComputerName for that peer.
            clientArguments.usingComputerName = true;

            // Makes up to 10 attempts by computer name. Each keeps the connection open and polls
            // every 100 ms for 2 seconds, so a peer that accepts but never answers costs up to 20
            // seconds. The listener thread sets Initialized when the peer's Stage2 or Stage3
            // message arrives.
            for (int mutex = 0; mutex < 10; mutex++)
            {
                LogHelper.LogMe("clientUser.UserName : " + clientUser.UserName + "  message type " + clientMessage.ID.ToString() + " MUtexe " + mutex.ToString() + "  computer name selected");
                TcpClient tcpClient = null;
                try
                {
                    tcpClient = new TcpClient(clientUser.ComputerName, clientUser.Port);
                    tcpClient.NoDelay = true;
                    binaryFormatter.Serialize(tcpClient.GetStream(), clientMessage);
                    for (int counter = 0; counter < 20; counter++)
                    {
                        Thread.Sleep(100);
                        if (clientUser.Initialized)
                        {
                            LogHelper.LogMe("User Initialized" + clientUser.ToString());
                            break;
                        }
                    }
                    tcpClient.Close();
                }
                catch(SocketException)
                {
                    // A socket error, such as a refused or unresolved connection, ends this route
                    // at once instead of retrying.
                    break;
                }
                catch { }

                if (clientUser.Initialized)
                {
                    return;
                }
            }
            if (clientUser.Initialized)
            {
                return;
            }

            // A loopback address would point at this computer, so the IP route is skipped for such
            // a peer.
            if (clientUser.IPAddress.Contains("127.0.0.1"))
            {
                return;
            }

            // the computer has not been found so try with the IP address
            clientArguments.usingComputerName = false;

            // Repeats the same retry scheme through the stored IP address, with the message now
            // flagged usingComputerName false.
            for (int mutex = 0; mutex < 10; mutex++)
            {
                LogHelper.LogMe("clientUser.UserName : " + clientUser.UserName + " Mutexe " + mutex.ToString() + "  IP Address selected");
                try
                {
                    TcpClient tcpClient = new TcpClient(clientUser.IPAddress, clientUser.Port);
                    tcpClient.NoDelay = true;
                    binaryFormatter.Serialize(tcpClient.GetStream(), clientMessage);
                    for (int counter = 0; counter < 20; counter++)
                    {
                        Thread.Sleep(100);
                        if (clientUser.Initialized)
                        {
                            LogHelper.LogMe("User Initialized" + clientUser.ToString());
                            break;
                        }
                    }
                    tcpClient.Close();
                }
                catch(SocketException)
                {
                    break;
                }
                catch { }

                if (clientUser.Initialized)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Runs the whole handshake synchronously on the calling thread.
        /// </summary>
        private static void StartClientInitialization(ConnectedUser clientUser)
        {
            InitializeClient(clientUser);
        }

        // answers a received message with the data of the sending user
        private static void SendAnswerWithUserData(ClientMessage receivedMsg, ConnectedUser currentUser)
        {
            LogHelper.LogMe("SendInitializationMsgToSpecificUserReply Id to send " + currentUser.ToString());

            // so we are trying to send to the received port
            ClientMessage clientMessage = new ClientMessage(sendingUser.UserName);
            // Stage3 answers a Stage1 or Stage2 message, and replyToID links it to that message's
            // ID.
            clientMessage.MessageType = SyncStage.Stage3;
            ClientInitializationArguments clientArguments = new ClientInitializationArguments();
            clientMessage.Arguments = clientArguments;
            clientArguments.replyToID = receivedMsg.ID;
            clientArguments.user = sendingUser;
            // Echoes the route flag of the received message. The cast assumes the received
            // arguments are initialization arguments.
            clientArguments.usingComputerName = ((ClientInitializationArguments)receivedMsg.Arguments).usingComputerName;
            // Goes through SendMessage, so the answer is dropped unless this peer is already
            // marked Initialized.
            SendMessage(clientMessage, currentUser);
        }

        private delegate void ReplyToUserDelegate(ClientMessage msg, ConnectedUser user);

        /// <summary>
        /// Sends Stage2 with the local user's data to a peer that introduced itself, then waits for
        /// that peer to be marked Initialized, which happens when its Stage3 answer reaches the
        /// listener. Once that happens, it sends a Stage3 answer of its own.
        /// </summary>
        private static void SendUpdatedUserNameToAll(ClientMessage receivedMsg, ConnectedUser currentUser)
        {
            LogHelper.LogMe("SendInitializationMsgToSpecificUserReply Id to send " + currentUser.ToString());

            // so we are trying to send to the received port
            ClientMessage clientMessage = new ClientMessage(sendingUser.UserName);
            clientMessage.MessageType = SyncStage.Stage2;
            ClientInitializationArguments clientArguments = new ClientInitializationArguments();
            clientMessage.Arguments = clientArguments;
            clientArguments.replyToID = receivedMsg.ID;
            clientArguments.user = sendingUser;
            clientArguments.usingComputerName = ((ClientInitializationArguments)receivedMsg.Arguments).usingComputerName;
            // The flag read from the message is overwritten here, so the first loop always reports
            // the computer-name route.
            clientArguments.usingComputerName = true;

            // Unlike InitializeClient, every exception here, socket errors included, leads to
            // another attempt, so a refused connection is retried 10 times with no pause.
            for (int mutex = 0; mutex < 10; mutex++)
            {
                LogHelper.LogMe("clientUser.UserName : " + currentUser.UserName + "  Mutexe " + mutex.ToString() + "  computer name selected");
                try
                {
                    TcpClient tcpClient = new TcpClient(currentUser.ComputerName, currentUser.Port);
                    tcpClient.NoDelay = true;
                    binaryFormatter.Serialize(tcpClient.GetStream(), clientMessage);
                    for (int counter = 0; counter < 20; counter++)
                    {
                        Thread.Sleep(100);
                        if (currentUser.Initialized)
                        {
                            LogHelper.LogMe("User Initialized" + currentUser.ToString());
                            break;
                        }
                    }
                    tcpClient.Close();
                }
                catch { }
                if (currentUser.Initialized) break;
            }
            if (currentUser.Initialized)
            {
                LogHelper.LogMe("User Initialized" + currentUser.ToString());
                SendAnswerWithUserData(receivedMsg, currentUser);
                return;
            }
            // Uses an exact comparison here, where InitializeClient checks with Contains.
            if (currentUser.IPAddress == "127.0.0.1")
            {
                return;
            }
            // the computer has not been found so try with the IP address
            clientArguments.usingComputerName = false;

            for (int mutex = 0; mutex < 10; mutex++)
            {
                LogHelper.LogMe("clientUser.UserName : " + currentUser.UserName + "  Mutexe " + mutex.ToString() + "  computer name selected");
                try
                {
                    TcpClient tcpClient = new TcpClient(currentUser.IPAddress, currentUser.Port);
                    tcpClient.NoDelay = true;
                    binaryFormatter.Serialize(tcpClient.GetStream(), clientMessage);
                    for (int counter = 0; counter < 20; counter++)
                    {
                        Thread.Sleep(100);
                        if (currentUser.Initialized)
                        {
                            LogHelper.LogMe("User Initialized" + currentUser.ToString());
                            break;
                        }
                    }
                    tcpClient.Close();
                }
                catch { }
                if (currentUser.Initialized) break;
            }

            // the user has been initialized using the IP address
            if (currentUser.Initialized)
            {
                LogHelper.LogMe("User Initialized" + currentUser.ToString());
                SendAnswerWithUserData(receivedMsg, currentUser);
                return;
            }
        }

        private static void SendUpdatedUserName(ClientMessage receivedMsg, ConnectedUser currentUser)
        {
            // This must not run on the listener thread. The wait inside SendUpdatedUserNameToAll
            // needs the listener to process the peer's Stage3 answer, so that wait could never end
            // if the listener were blocked inside it.
            new ReplyToUserDelegate(SendUpdatedUserNameToAll).BeginInvoke(receivedMsg, currentUser, null, null);
        }

        // Database report section
        public static void SendReloadNeeded(DoctorTables tableModified, int index)
        {
            // Nothing is sent before the listener has bound a port.
            if (!sendingUser.Initialized) return;

            ClientMessage clientMessage = new ClientMessage(sendingUser.UserName);
            clientMessage.MessageType = SyncStage.Stage5;
            DatabaseModifiedArguments clientArguments = new DatabaseModifiedArguments();
            clientArguments.tableModified = tableModified;
            clientArguments.tableIndex = index;
            clientArguments.user = sendingUser;
            clientMessage.Arguments = clientArguments;
            // Stage5 goes only to peers marked Initialized; each one raises ReloadNeededReceived
            // with the same table and index.
            SendMessageToAll(clientMessage);
        }


        #endregion

        #region Tcp connections

        // 5.5/ create thread in which the listener will work
        private static void StartTcpListener()
        {
            LogHelper.LogMe("StartTcpListener");
            // Reset before the thread starts, so Initialize never reads a count left over from an
            // earlier run.
            countTriesStartTcpListener = 0;
            listeningThread = new Thread(new ThreadStart(DoStartTcpListener));
            // The thread is not a background thread, so it keeps the process alive until the
            // accept loop ends.
            listeningThread.Start();
        }

        // 5.6/ Function that starts the listening to all possible Ip addresses and port of the computer -> IPAddress.Any
        // so we are able to receive internal or external IP address messages ...
        private static void DoStartTcpListener()
        {
            // A new listener is created for each attempt so the port can change between attempts.
            tcpListener = new TcpListener(IPAddress.Any, sendingUser.Port);
            try
            {
                tcpListener.Start();
            }
            catch (SocketException)// unable to listen on this port - try the following.
            {
                // The post-increment compares the count before it grows. Starting from port P,
                // ports P through P+30 are tried, 31 in all, and the counter ends at 31.
                if (countTriesStartTcpListener++ < 30)
                {
                    sendingUser.Port++;
                    // On success the recursive call runs the whole accept loop, so this frame only
                    // returns after that loop ends.
                    DoStartTcpListener();
                }
                // after 30 steps it is maybe an error so stop
                return;
            }

            if (ListenerStarted != null)
            {
                // Raised on the listener thread, before Initialized is set, with the port actually
                // bound.
                ListenerStarted(sendingUser.Port);
            }
            // Releases the wait in Initialize.
            sendingUser.Initialized = true;

            while (!stopListening)
            {
                TcpClient tempTcpClient;
                try
                {
                    // Blocks until a peer connects. Once Stop is called it throws, and continue
                    // goes back to the loop test, which then sees stopListening.
                    tempTcpClient = tcpListener.AcceptTcpClient();
                }
                catch (SocketException)
                {
                    continue;
                }
                if (stopListening)
                {
                    break;
                }

                try
                {
                    // Messages are handled one at a time on this thread, so a slow handler delays
                    // every later connection; the handlers that wait for replies hand that work
                    // off to delegates.
                    ReceiveMessage(tempTcpClient);
                }
                catch { }
                finally
                {
                    // The connection is closed after handling, so any reply travels over a new
                    // connection to the sender's listener, never over this one.
                    tempTcpClient.Close();
                }
            }
        }

        // 5.8/ Receive protocols from the transmission and computes the result
        private static void ReceiveMessage(TcpClient receptedMessage)
        {
            ClientMessage message;
            try
            {
                // Reads exactly one message; a stream that fails to deserialize or cast is
                // ignored.
                message = (ClientMessage)binaryFormatter.Deserialize(receptedMessage.GetStream());
            }
            catch
            {
                return;
            }
            LogHelper.LogMe("receivedMessage" + message.ToString());
            // Stage values not listed here are ignored.
            switch (message.MessageType)
            {
                // send initialization to user in selected port - to all
                case SyncStage.Stage1:
                    ReceiveSendInitializationMsgToSpecificUser(receptedMessage, message);
                    break;

                // answer to a previous message - receive the user data
                case SyncStage.Stage3:
                    ReceiveUpdateDataForThisUser(receptedMessage, message);
                    break;

                // another user sends his data and expects an answer
                case SyncStage.Stage2:
                    ReceiveUpdateDataForAllUsers(receptedMessage, message);
                    break;

                // StopAndCloseHelper sends Stage4 when a peer logs off.
                case SyncStage.Stage4:
                    RemoveUser(message.SenderLoginName);
                    break;

                // Stage5, Stage6 and Stage7 come from SendReloadNeeded, SendChatMessage and
                // SendStickyNote.
                case SyncStage.Stage5:
                    ReceiveReloadNeeded(message);
                    break;

                case SyncStage.Stage6:
                    ReceiveChatMessage(message);
                    break;

                case SyncStage.Stage7:
                    ReceiveStickyNote(message);
                    break;
            }
        }

        // sometimes the initialization is only one-way so the port number is updated
        private static void ReceiveSendInitializationMsgToSpecificUser(TcpClient receptedMessage, ClientMessage incomingMsg)
        {
            // The cast assumes a Stage1 message carries initialization arguments; an exception
            // here is swallowed by the accept loop.
            ClientInitializationArguments clientArguments = (ClientInitializationArguments)incomingMsg.Arguments;
            ConnectedUser currentUser = FindUserInList(incomingMsg.SenderLoginName);
            // An unknown sender is added under the lock with only its login name, and the rest is
            // filled in below.
            if (currentUser == null)
            {
                currentUser = new ConnectedUser();
                currentUser.UserName = clientArguments.user.UserName;
                lock (userList)
                {
                    userList.Add(currentUser);
                }
            }
            LogHelper.LogMe("Incoming message SendInitializationMsgToSpecificUser" + incomingMsg.Arguments.user.ToString());
            //  the user is already initialized - send a message to say that we are OK
            if (currentUser.Initialized)
            {
                LogHelper.LogMe("User Still Exists" + currentUser.ToString());
                // The stored address and port are left as they were, and the answer goes straight
                // back as Stage3.
                SendAnswerWithUserData(incomingMsg, currentUser);
                return;
            }
            //  the user is not yet initialized - normal behaviour
            else
            {
                LogHelper.LogMe("New User Exists" + currentUser.ToString());
                // Only this handler copies the IP address from a message; the Stage2 and Stage3
                // handlers keep the address already stored.
                currentUser.ComputerName = clientArguments.user.ComputerName;
                currentUser.Port = clientArguments.user.Port;
                currentUser.UserName = clientArguments.user.UserName;
                currentUser.IPAddress = clientArguments.user.IPAddress;
                currentUser.ScreenName = clientArguments.user.ScreenName;

                // send our own data to this user and wait for his answer
                SendUpdatedUserName(incomingMsg, currentUser);
            }
        }

        // another user answers with his data
        private static void ReceiveUpdateDataForThisUser(TcpClient receptedMessage, ClientMessage incomingMsg)
        {
            ClientInitializationArguments clientArguments = (ClientInitializationArguments)incomingMsg.Arguments;
            ConnectedUser currentUser = FindUserInList(incomingMsg.SenderLoginName);
            if (currentUser == null)
            {
                currentUser = new ConnectedUser();
                currentUser.UserName = clientArguments.user.UserName;
                lock (userList)
                {
                    userList.Add(currentUser);
                }
            }
            LogHelper.LogMe("Incoming message SendReinitializationMsgToAll" + currentUser.ToString());
            // Only a peer not yet Initialized is updated. A later Stage3 from the same peer, such
            // as the one SendUpdatedUserNameToAll sends after its wait, changes nothing.
            if (currentUser.Initialized == false)
            {
                LogHelper.LogMe("New User Exists" + currentUser.ToString());
                currentUser.ComputerName = clientArguments.user.ComputerName;
                currentUser.Port = clientArguments.user.Port;
                currentUser.UserName = clientArguments.user.UserName;
                currentUser.ScreenName = clientArguments.user.ScreenName;
                // Records the route reported in the peer's answer, and SendMessage uses it from
                // now on.
                currentUser.UseComputerName = clientArguments.usingComputerName;
                // Setting this flag ends the waiting loops in InitializeClient and
                // SendUpdatedUserNameToAll for this peer.
                currentUser.Initialized = true;
                if (UserListChanged != null)
                {
                    UserListChanged(sendingUser, null);
                }
            }
        }

        // so this peer has received the user data of another peer and it responds with the sending user data
        private static void ReceiveUpdateDataForAllUsers(TcpClient receptedMessage, ClientMessage incomingMsg)
        {
            ClientInitializationArguments clientArguments = (ClientInitializationArguments)incomingMsg.Arguments;
            ConnectedUser currentUser = FindUserInList(incomingMsg.SenderLoginName);
            if (currentUser == null)
            {
                currentUser = new ConnectedUser();
                currentUser.UserName = clientArguments.user.UserName;
                lock (userList)
                {
                    userList.Add(currentUser);
                }
            }
            LogHelper.LogMe("Incoming message SendInitializationMsgToSpecificUserReply" + currentUser.ToString());
            if (!currentUser.Initialized)
            {
                currentUser.ComputerName = clientArguments.user.ComputerName;
                currentUser.Port = clientArguments.user.Port;
                currentUser.UserName = clientArguments.user.UserName;
                currentUser.ScreenName = clientArguments.user.ScreenName;
                currentUser.UseComputerName = clientArguments.usingComputerName;
                // This ends the wait in InitializeClient for this peer.
                currentUser.Initialized = true;
                if (UserListChanged != null)
                {
                    UserListChanged(sendingUser, null);
                }
            }
            // Answers with Stage3 even when the peer was already known, so the waiting peer can
            // mark this user Initialized. SendAnswerWithUserData sends because the peer is marked
            // by now.
            SendAnswerWithUserData(incomingMsg, currentUser);
        }

        private static void ReceiveReloadNeeded(ClientMessage clientMessage)
        {
            if (ReloadNeededReceived != null)
            {
                // The cast happens only when a handler is attached. The event runs on the listener
                // thread, so Windows Forms handlers must move to their own UI thread before
                // touching controls.
                DatabaseModifiedArguments clientArguments = (DatabaseModifiedArguments)clientMessage.Arguments;
                ReloadNeededReceived(clientArguments.tableModified, clientArguments.tableIndex);
                
            }
        }

        // a user can send message to whomever he wants
        public static void SendChatMessage(ConnectedUser user, string rtfMessage)
        {
            // Nothing is sent before the listener has bound a port, and SendMessage also drops the
            // message unless the target is Initialized.
            if (!sendingUser.Initialized)
            {
                return;
            }
            ClientMessage clientMessage = new ClientMessage(sendingUser.UserName);
            clientMessage.MessageType = SyncStage.Stage6;
            ClientChatArguments clientArguments = new ClientChatArguments();
            clientMessage.Arguments = clientArguments;
            clientArguments.rtfMessage = rtfMessage;
            clientArguments.user = sendingUser;
            SendMessage(clientMessage, user);
        }

        private static void ReceiveChatMessage(ClientMessage clientMessage)
        {
            try
            {
                // The sender is looked up by the user in the arguments, not by SenderLoginName,
                // and messages from users not in the list are dropped silently.
                ConnectedUser sourceUser = FindUserInList(clientMessage.Arguments.user.UserName);
                if (sourceUser == null)
                {
                    return;
                }

                ClientChatArguments clientArguments = (ClientChatArguments)clientMessage.Arguments;

                if (ChatMessageReceived != null)
                {
                    // Passes on the sender's list entry, the RTF text as received, and the
                    // DateTime carried in the message.
                    ChatMessageReceived(sourceUser, clientArguments.rtfMessage, clientMessage.DateTime);
                }
            }
            catch 
            {
                // Any failure, including an argument of the wrong type, shows a message box from
                // the listener thread.
                DialogResult result =  Win32MessageBox.Show("Problème de réception d'un message.");
            }
        }

        // sticky note parts
        public static void SendStickyNote(StickyNote note, ConnectedUser user)
        {
            if (!sendingUser.Initialized)
            {
                return;
            }
            ClientMessage clientMessage = new ClientMessage(sendingUser.UserName);
            clientMessage.MessageType = SyncStage.Stage7;
            ClientStickyNoteArguments clientArguments = new ClientStickyNoteArguments();
            clientMessage.Arguments = clientArguments;
            // Only the note's settings travel, so the receiver gets them rather than the
            // StickyNote object.
            clientArguments.stickyNoteSettings = note.Settings;
            clientArguments.user = sendingUser;
            SendMessage(clientMessage, user);
        }

        
        private static void ReceiveStickyNote(ClientMessage clientMessage)
        {
            try
            {
                // Uses the same lookup and drop rule as ReceiveChatMessage.
                ConnectedUser sourceUser = FindUserInList(clientMessage.Arguments.user.UserName);
                if (sourceUser == null)
                {
                    return;
                }

                ClientStickyNoteArguments clientArguments = (ClientStickyNoteArguments)clientMessage.Arguments;

                if (StickyNoteMessageReceived != null)
                {
                    // Raised on the listener thread with the sender's entry, the received settings
                    // and the message's DateTime.
                    StickyNoteMessageReceived(sourceUser, clientArguments.stickyNoteSettings, clientMessage.DateTime);
                }
            }
            catch
            {
                // Any failure shows a message box from the listener thread, as in
                // ReceiveChatMessage.
                DialogResult result = Win32MessageBox.Show("Problème de réception d'une note épinglée.");
            }
        }
                

        #endregion
    }
}
