/*
 * Tests for the medical cabinet library's helpers. They cover quote escaping, chat delivery,
 * backup against a server that can't be reached, and saving doctor groups. Chat delivery builds a
 * message object by reflection and serializes it over a loopback TCP pair. The receiving end is
 * then passed to CommunicationHelper's non-public ReceiveMessage, which runs on the test's own
 * thread. The chat and group tests touch static state, the user list and the group list. The chat
 * test restores what it adds.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using Brividor.GenericDatabaseLibrary;
using Brividor.MedicalCabinetDatabase;
using Xunit;

namespace Brividor.Tests
{
    public class MedicalCabinetDatabaseTests
    {
        [Fact]
        public void EscapeSQLStringDoublesSingleQuotes()
        {
            Assert.Equal("O''Brien d''Arc", Helpers.EscapeSQLString("O'Brien d'Arc"));
        }

        [Fact]
        public void EscapeSQLStringKeepsNull()
        {
            Assert.Null(Helpers.EscapeSQLString(null));
        }

        static void Receive(string sender, string text)
        {
            // The message type is looked up by name in the library's assembly and created through
            // reflection.
            Type messageType = typeof(CommunicationHelper).Assembly.GetType("Brividor.MedicalCabinetDatabase.ClientMessage");
            object message = Activator.CreateInstance(messageType, sender);
            messageType.GetProperty("MessageType").SetValue(message, SyncStage.Stage6);
            ClientChatArguments arguments = new ClientChatArguments();
            arguments.user = new ConnectedUser(sender, "pc", "127.0.0.1", 1);
            arguments.rtfMessage = text;
            messageType.GetProperty("Arguments").SetValue(message, arguments);

            // Port 0 lets the system pick a free port, read back from LocalEndpoint.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            using (TcpClient client = new TcpClient("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port))
            {
                // Writing before AcceptTcpClient works because the connection waits in the
                // listener's backlog and the sent bytes are buffered.
                new BinaryFormatter().Serialize(client.GetStream(), message);
                using (TcpClient received = listener.AcceptTcpClient())
                {
                    // ReceiveMessage runs synchronously here, so any handler has fired before
                    // Receive returns.
                    typeof(CommunicationHelper).GetMethod("ReceiveMessage", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { received });
                }
            }
            listener.Stop();
        }

        [Fact]
        public void ChatMessagesAreDeliveredOnlyFromUsersInTheList()
        {
            ConnectedUser known = new ConnectedUser("Rossi", "pc", "127.0.0.1", 1);
            CommunicationHelper.UserList.Add(known);
            ConnectedUser from = null;
            string delivered = null;
            ChatMessageHandler handler = (user, rtf, time) => { from = user; delivered = rtf; };
            CommunicationHelper.ChatMessageReceived += handler;
            try
            {
                // A sender that isn't in UserList raises no event.
                Receive("Bianchi", "chi sono?");
                Assert.Null(delivered);

                // Differing only in case, "ROSSI" still matches "Rossi", and the handler gets the
                // listed instance.
                Receive("ROSSI", "ciao");
                Assert.Same(known, from);
                Assert.Equal("ciao", delivered);
            }
            finally
            {
                // The list and the event are static, so they are restored for the other tests even
                // when an assertion fails.
                CommunicationHelper.ChatMessageReceived -= handler;
                CommunicationHelper.UserList.Remove(known);
            }
        }

        [Fact]
        public void BackupFailsQuietlyWhenTheServerCannotBeReached()
        {
            // Port 1 with a two-second timeout makes the connection fail quickly.
            using (SqlConnection connection = new SqlConnection(@"Data Source=127.0.0.1,1;Initial Catalog=MedicalCabinet;User ID=sa;Password=x;Connect Timeout=2"))
            {
                Assert.False(BackupHelper.BackupDatabase(null, connection, "MedicalCabinet.bak"));
                Assert.Equal(System.Data.ConnectionState.Closed, connection.State);
            }
        }

        [Fact]
        public void SavedDoctorGroupIsLoadedWithItsDoctorsAndLocationsAndOnceDeletedNotAgain()
        {
            MainDatabase mainDB = MainDatabaseTests.OpenMainDatabase();
            // The login form's start step, which gives the groups' loader its database.
            DatabaseHelper.Init(ConfigurationManager.ConnectionStrings["IWSSConn"].ConnectionString);
            string name = "Gruppo" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // Loaded first so the static list mirrors the database before the new group is added
            // and saved.
            DoctorGroupsManager.LoadDoctorGroups();
            DoctorGroup group = new DoctorGroup(name) { Notes = "Mattina" };
            group.AddDoctorIndex(1);
            group.AddLocationIndex(2);
            DoctorGroupsManager.DoctorGroups.Add(group);
            DoctorGroupsManager.SaveDoctorGroups(mainDB);
            DoctorGroupsManager.LoadDoctorGroups();
            DoctorGroup loaded = DoctorGroupsManager.DoctorGroups.Single(g => g.Name == name);
            Assert.Equal(new[] { 1 }, loaded.DoctorIndexes);
            Assert.Equal(new[] { 2 }, loaded.LocationIndexes);

            // As the group editor leaves a deleted group, then the main window saves the groups.
            loaded.SaveStatus = SaveStatus.PendingDelete;
            // Saving a group marked PendingDelete removes its row, so the next load no longer has
            // it.
            DoctorGroupsManager.SaveDoctorGroups(mainDB);
            DoctorGroupsManager.LoadDoctorGroups();

            Assert.DoesNotContain(DoctorGroupsManager.DoctorGroups, g => g.Name == name);
        }
    }
}
