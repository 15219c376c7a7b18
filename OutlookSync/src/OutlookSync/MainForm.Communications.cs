using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Media;
using System.Threading;
using System.Windows.Forms;

using Brividor.DoctorsOffice;
using Brividor.DoctorsOffice.Configuration;
using Brividor.GenericDatabaseLibrary;
using Brividor.MedicalCabinetDatabase;
using Brividor.RichEditorControls;
using Brividor.RichEditorControls.StickyNotes;

namespace OutlookSync
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Checks for appointments booked over the internet and updates the notice
        /// </summary>
        /// <param name="skipPrompt">Passed on to the notice refresh</param>
        private void RefreshBookingNotice(Boolean skipPrompt)
        {
            BookingNoticeState state = new BookingNoticeState();
            state.SkipPrompt = skipPrompt;
            state.ParentForm = this;

            // getting last modified date
            SqlConnection sqlConnection = database.CreateNewConnection();
            String tableName;

            // Secretaries read the appointment table of the current doctor; every other user type
            // reads a fixed table name.
            if (database.CurrentUserDetails.UserType == UserType.Secretary)
                tableName = database.CurrentDoctor.GetSqlTableName(DoctorTables.AppointmentsTable);
            else
                tableName = ResourceStrings2.GetString(13833);

            // The table name is inserted into the query text by String.Format, so it has to be a
            // valid SQL identifier and cannot be passed as a parameter.
            SqlCommand sqlCommand = new SqlCommand(String.Format(ResourceStrings2.GetString(13858), tableName), sqlConnection);

            SqlDataReader results = null;
            List<DateTime> list = new List<DateTime>();

            try
            {
                sqlConnection.Open();
                results = sqlCommand.ExecuteReader();
                while (results.Read())
                {
                    // The cast assumes the first column is never DBNull; a null value throws here
                    // and is reported through DataExceptionCaught, leaving the rows read so far in
                    // the list.
                    list.Add((DateTime)results[0]);
                }
            }
            catch (Exception e)
            {
                database.DataExceptionCaught(e);
            }
            finally
            {
                // The reader is null when Open or ExecuteReader threw, so it is closed only if it
                // was created.
                if (results != null)
                    results.Close();

                sqlConnection.Close();
                sqlConnection.Dispose();
                sqlCommand.Dispose();
            }

            // show internet bookings received alert
            if (list.Count > 0)
            {
                // The query result is read in row order, so the last row read becomes the default
                // start date; with no rows the previous value is kept.
                defaultStartDate = list[list.Count - 1];

                if (list.Count == 1)
                    InternetBookingNotice = ResourceStrings2.GetString(14028);
                else
                    InternetBookingNotice = String.Format(ResourceStrings2.GetString(14127), list.Count);
            }
            else
                InternetBookingNotice = "";

            // Invoke marshals the notice refresh to the UI thread, which suggests this method runs
            // on a worker thread; it blocks until the refresh is done and throws if the form
            // handle does not exist yet.
            this.Invoke(new System.Action(state.RefreshNotice));
        }

        /// <summary>
        /// Applies the network options specified by the user
        /// </summary>
        /// <param name="oldListeningPort">The old listening port</param>
        private void ApplyCommunicationSettings(int oldListeningPort)
        {
            // The listener is rebound only when the port really changed, so saving options without
            // a port change leaves open connections alone.
            if (oldListeningPort != sharedLoginOptions.DefaultCommunicationsPort)
            {
                // the listening port has changed, we need to change the port on our listener as well
                Boolean success = CommunicationHelper.UpdateListenerPort(sharedLoginOptions.DefaultCommunicationsPort);
            }

            // reactivate the timer according to the setting
            if (options.CommunicationOptions.UpdateMethod == UpdateMethod.InterApplicationActivation)
            {
                // Adding the same handler twice makes it run twice per event, so this branch
                // assumes the handlers are not already attached when the option is applied again.
                MouseMove += new MouseEventHandler(OnMouseActivity);
                MouseClick += new MouseEventHandler(OnMouseActivity);
                Activated += new EventHandler(OnFormActivated);
            }
            else
            {
                // Removing a handler that was never attached does nothing, so this branch can run
                // any number of times.
                MouseMove -= new MouseEventHandler(OnMouseActivity);
                MouseClick -= new MouseEventHandler(OnMouseActivity);
                Activated -= new EventHandler(OnFormActivated);
            }

            // apply data reload notification setting
            database.SendReloadNotifications = options.CommunicationOptions.SendReloadNotifications;
        }

        /// <summary>
        /// Applies the schedule options
        /// </summary>
        /// <param name="langChanged">True if the language has changed and we need to recall localized strings</param>
        private void ConfigureScheduleControl(Boolean langChanged = false)
        {
            // custom actions
            scheduleControl.CustomAction1MenuStripItemText = ResourceStrings.ViewVisitString;
            scheduleControl.CustomAction2MenuStripItemText = ResourceStrings.CreateBillString;

            // scheduler
            scheduleControl.Options = options.ScheduleOptions;
            // The week length is recomputed only on a language change: 6 days when Sunday is
            // hidden, otherwise 7.
            if (langChanged)
                scheduleControl.SetWeekDisplayLength((Byte)(options.ScheduleOptions.HideSunday ? 6 : 7));
            scheduleControl.Refresh();
        }

        /// <summary>
        /// Applies the client list options
        /// </summary>
        private void ConfigureClientListing()
        {
            // custom actions
            clientListing.CustomAction1ButtonText = ResourceStrings.ClientVisitsString;
            clientListing.CustomAction2ButtonText = ResourceStrings.ClientLetterString;
            clientListing.CustomAction4ButtonText = ResourceStrings.ClientBillString;
            clientListing.CustomAction5ButtonText = ResourceStrings.CreateRecipeForPatientString;

            // client list
            clientListing.Options = options.ClientOptions;
        }

        /// <summary>
        /// Applies the visit control options
        /// </summary>
        private void ConfigureMedicalVisit()
        {
            medicalVisitControl.Options = options.VisitOptions;
        }

        /// <summary>
        /// Stores interface-related options
        /// </summary>
        private void StoreAllOptions()
        {
            // stores interface options as needed by calling relevant 'Store' method
            scheduleControl.StoreUnsavedOptions();
            clientListing.StoreOptions();
            options.ClientOptions = clientListing.Options;
            medicalVisitControl.StoreInterfaceOptions();
            billingControl.StoreHeadingsSettings();

            // prestations
            options.PrestationsOptions = prestationsPanel.Options;
            // warehouse
            options.WarehouseOptions = warehousePanel.Options;

            // storing recipe options
            options.RecipeControlOptions = clientPanelState.Settings;
            // The recipe options are assigned before saving so the same object is kept in memory
            // and written to the database.
            Boolean success = clientPanelState.SaveRecipes(database, options.RecipeControlOptions);

            // saving SMS Gateway settings if it is used
            if (smsGateway != null)
            {
                // The SMS gateway is optional; when it is null its settings are neither saved nor
                // touched.
                success = smsGateway.SaveOptions(lastMessage);
            }

            if (doctorListPanel != null)
            {
                options.DoctorListSettings = doctorListPanel.WindowLayout;
            }
        }

        /// <summary>
        /// Options that are shared across all users on the system
        /// </summary>
        public Options Configuration
        {
            get { return options; }
        }

        /// <summary>
        /// User-specific program options.
        /// </summary>
        public SharedLoginOptions SharedLogin
        {
            get { return sharedLoginOptions; }
        }

        #region Options

        /// <summary>
        /// Callback for when the options button is clicked
        /// Opens a small form with all settings that can be changed by user
        /// </summary>
        /// <param name="sender">The object that raised the event</param>
        /// <param name="e">Contains click event data</param>
        private void OpenOptionsDialog(Object sender, EventArgs e)
        {
            // The billing options are read before the dialog opens so that the dialog starts from
            // the current billing state.
            billConfigOptions = billingControl.Options;
            OptionsForm f = new OptionsForm(options, billConfigOptions);

            if (f.ShowDialog() == DialogResult.OK)
            {
                // get options
                options = f.CollectedOptions;

                // ApplyOptions runs before the controls are configured and the locations are
                // saved, so those steps work on the newly applied options.
                ApplyOptions();

                // applying other options
                ConfigureScheduleControl(false);

                database.ScheduleDB.SaveLocations(options.ScheduleOptions.Locations, options.ScheduleOptions.LocationGroups);

                ConfigureClientListing();
                ConfigureMedicalVisit();

                // saving visit details configuration
                database.VisitsDB.SaveVisitDetailSettings(options.VisitOptions, CurrentDoctor.DoctorIndex);

                // billing control options
                billingControl.Options = billConfigOptions;
                billingControl.OptionsPermissionChanged(database.CurrentUserDetails.BillingRecapPermission);
            }

            // The dialog is disposed whether it was confirmed or cancelled.
            f.Dispose();
        }
        #endregion

        #region Notification Management

        /// <summary>
        /// Populates the values in the connected users list
        /// </summary>
        /// <param name="sender">Caller</param>
        /// <param name="e">Arguments associted with the event call</param>
        private void RebuildUsersMenu(object sender, EventArgs e)
        {
            // The list can be null, so it is checked before it is enumerated.
            List<ConnectedUser> list = CommunicationHelper.UserList;

            communicationsButton.DropDown.Items.Clear();

            if (list != null)
            foreach (ConnectedUser user in list)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(user.ScreenName);
                item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                item.Image = ResourceStrings.message;
                item.Tag = user.UserName;
                // Users that are not yet initialized still get a hidden menu item, so they can be
                // shown later without rebuilding the menu.
                item.Visible = user.Initialized;
                item.Click += new EventHandler(OnUserMenuClick);
                communicationsButton.DropDown.Items.Add(item);
            }

            if (list != null)
                if (list.Count > 0)
                {
                    // The separator is added only when at least one user item exists, so the menu
                    // never starts with a separator.
                    communicationsButton.DropDown.Items.Add(new ToolStripSeparator());
                }

            ToolStripMenuItem itemRefresh = new ToolStripMenuItem(ResourceStrings.RefreshString);
            itemRefresh.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            itemRefresh.Image = ResourceStrings.refresh;
            // The tag 0 marks this item as the refresh button; user items carry the user name
            // string as tag.
            itemRefresh.Tag = 0; // tag it as the "Refresh" button
            itemRefresh.Visible = true;
            itemRefresh.Click += new EventHandler(OnHelpMenuClick);
            communicationsButton.DropDown.Items.Add(itemRefresh);

            communicationsButton.Enabled = true;
        }

        /// <summary>
        /// Shows the queued chat messages, merging the ones sent by the same user
        /// </summary>
        /// <param name="sender">The object that raised the event</param>
        /// <param name="e">Contains click event data</param>
        private void FlushChatQueue(Object sender, EventArgs e)
        {
            // Queued messages are merged per sender, then each merged message is shown on its own
            // thread and the button icon is changed.
            if (chatMessages.Count > 0)
            {
                while (chatMessages.Count > 0)
                {
                    ChatMessage message = chatMessages[0];
                    chatMessages.Remove(message);

                    for (int i = 0; i < chatMessages.Count; i++)
                    {
                        // When a later message from the same sender is found, its text is appended
                        // to the first message, it is removed from the queue and the scan starts
                        // again from index 0.
                        if (chatMessages[i].user.UserName == message.user.UserName)
                        {
                            ChatMessage message2 = chatMessages[i];
                            AdvRichTextBox tmpBox = new AdvRichTextBox();

                            // appending first one
                            tmpBox.AppendText(message.sendTime.ToString(ResourceStrings2.GetString(791)) + ResourceStrings2.GetString(14230));
                            tmpBox.AppendRTFToRTF(message.rtfMessage);

                            // appending second one
                            tmpBox.AppendText(ResourceStrings2.GetString(14235));
                            tmpBox.AppendText(message2.sendTime.ToString(ResourceStrings2.GetString(791)) + ResourceStrings2.GetString(14230));
                            tmpBox.AppendRTFToRTF(message2.rtfMessage);

                            // recording string
                            message.rtfMessage = tmpBox.Rtf;
                            tmpBox.Dispose();
                            // The merged message takes the send time of the later message, so it
                            // is shown with the time of the last one merged in.
                            message.sendTime = message2.sendTime;
                            Boolean b = chatMessages.Remove(message2);

                            // updating index
                            i = -1;
                        }
                    }

                    ChatMessageHandler handler = new ChatMessageHandler(ShowIncomingChat);
                    // BeginInvoke runs the modal chat dialog on a thread-pool thread, so flushing
                    // the queue does not block while dialogs are open.
                    handler.BeginInvoke(message.user, message.rtfMessage, message.sendTime, null, null);
                }

                communicationsButton.Image = ResourceStrings.user1_message;
            }
        }

        /// <summary>
        /// Called when the users menu is about to open
        /// </summary>
        /// <param name="sender">The object that raised the event</param>
        /// <param name="e">Contains click event data</param>
        private void OnUsersDropDownOpening(object sender, EventArgs e)
        {
            RebuildUsersMenuSafely(sender, e);
        }

        /// <summary>
        /// Rebuilds the users menu on the UI thread
        /// </summary>
        /// <param name="sender">The object that raised the event</param>
        /// <param name="e">Contains click event data</param>
        private void RebuildUsersMenuSafely(object sender, EventArgs e)
        {
            // Nothing is rebuilt while the form is closing, so no menu work is marshalled to a
            // form that is being torn down.
            if (isClosing)
                return;

            if (IsHandleCreated)
            {
                // Invoke blocks the caller until the menu is rebuilt on the UI thread; without a
                // handle the rebuild runs directly on the calling thread.
                this.Invoke(new EventHandler(RebuildUsersMenu));
                return;
            }

            RebuildUsersMenu(sender, e);
        }

        /// <summary>
        /// Records the port we're actually listening on
        /// </summary>
        /// <param name="port">The listening port</param>
        private void SetActualListeningPort(int port)
        {
            options.ActualListeningPort = port;
        }

        /// <summary>
        /// Shows a received chat message and sends the reply
        /// </summary>
        private void ShowIncomingChat(ConnectedUser user, String rtfMessage, DateTime sendTime)
        {
            // ShowIncomingChat runs on a pool thread, so the culture is set first to give the
            // dialog the same language as the user interface.
            AppEnvironment.SetCulture(sharedLoginOptions.Language);

            ChatMessageDialog dialog = new ChatMessageDialog(true);
            dialog.User = user;
            dialog.ReceivedMessage = rtfMessage;
            dialog.ReceivedTime = sendTime;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                CommunicationHelper.SendChatMessage(user, dialog.ReplyMessage);
            }

            dialog.Dispose();
        }

        /// <summary>
        /// Called when a communication message is received
        /// </summary>
        private void NotifyIncomingMessage(ConnectedUser user, String content, DateTime timeStamp)
        {
            if (isClosing)
                return;

            // A new SoundPlayer is made for each message; Play is asynchronous and the player is
            // disposed right after the call.
            if (options.CommunicationOptions.InstantMessageSound)
            {
                SoundPlayer player = new SoundPlayer(ResourceStrings.notify);
                player.Play();
                player.Dispose();
            }

            if (options.CommunicationOptions.QueueChatMessages)
            {
                // if queueing the message ...
                chatMessages.Add(new ChatMessage(user, content, timeStamp));
                // In queue mode only the warning icon is updated; the message waits in
                // chatMessages until FlushChatQueue shows it.
                this.Invoke(new ThreadStart(ShowWarningIcon));
                return;
            }

            ChatMessageHandler handler = new ChatMessageHandler(ShowIncomingChat);
            // Without queueing, each message opens its own dialog on a pool thread, so several
            // dialogs can be open at once.
            IAsyncResult ar = handler.BeginInvoke(user, content, timeStamp, null, null);
        }

        /// <summary>
        /// Called when a sticky note is received
        /// </summary>
        private void ShowStickyNote(ConnectedUser user, StickyNoteSettings noteSettings, DateTime timeSent)
        {
            AddStickyNoteClosure closure = new AddStickyNoteClosure();
            closure.ParentForm = this;
            closure.Note = noteSettings;
            closure.Message = String.Format(
                ResourceStrings2.GetString(14276),
                user.ScreenName,
                closure.Note.dateTime == DateTime.MinValue ? ResourceStrings2.GetString(14420) : closure.Note.dateTime.ToString(ResourceStrings2.GetString(7352)),
                closure.Note.plainText
            );

            // The note is confirmed and added on the thread that owns the sticky notes panel.
            stickyNotesPanel.Invoke(new ThreadStart(closure.ConfirmAndAddNote));
        }

        /// <summary>
        /// Opens a chat window to send a message to another user
        /// </summary>
        private void OpenChatWindow(ConnectedUser user, String rtfMessage, DateTime timeSent)
        {
            AppEnvironment.SetCulture(sharedLoginOptions.Language);

            ChatMessageDialog dialog = new ChatMessageDialog(false);
            dialog.User = user;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                CommunicationHelper.SendChatMessage(user, dialog.ReplyMessage);
            }

            dialog.Dispose();
        }

        /// <summary>
        /// Callback invoked when a user in the users menu is clicked
        /// </summary>
        /// <param name="sender">The object that raised the event</param>
        /// <param name="e">Contains click event data</param>
        private void OnUserMenuClick(object sender, EventArgs e)
        {
            // getting user
            ConnectedUser findUser = CommunicationHelper.FindUserInList((String)(sender as ToolStripMenuItem).Tag);
            if (findUser == null)
                return;

            // sending message
            ChatMessageHandler handler = new ChatMessageHandler(OpenChatWindow);
            // The chat window opens on a pool thread so the menu click returns at once; no message
            // text is passed, so the dialog starts empty.
            IAsyncResult ar = handler.BeginInvoke(findUser, null, DateTime.Now, null, null);
        }

        /// <summary>
        /// Updates the reload notification button
        /// </summary>
        /// <param name="warning">True to show the warning image</param>
        /// <param name="updateText">True to refresh the tooltip text</param>
        public void SetReloadButtonState(bool warning, bool updateText)
        {
            if (updateText)
            {
                // This method can also be reached without Invoke, so the culture is set on the
                // current thread before the localized tooltip is read.
                AppEnvironment.SetCulture(sharedLoginOptions.Language);
                billingButton2.ToolTipText = ResourceStrings.ReloadNeededString;
            }

            if (warning)
            {
                billingButton2.Image = ResourceStrings.warning;
                return;
            }

            billingButton2.Image = ResourceStrings.nav_refresh_blue;
        }

        /// <summary>
        /// Thread that executes while data has been marked as needing to be reloaded
        /// Will swap the displayed image periodically
        /// </summary>
        /// <param name="sender">The object that raised the event</param>
        /// <param name="e">Contains click event data</param>
        private void ReloadPulseLoop(Object sender, EventArgs e)
        {
            if (options.CommunicationOptions.ReloadNeededSound)
            {
                SoundPlayer player = new SoundPlayer(ResourceStrings.Utopia_Default);
                player.Play();
                player.Dispose();
            }

            // isChatVisible works as the reload-needed flag: while it is true the loop below keeps
            // running and later notifications do not start a second loop.
            isChatVisible = true;

            // The array is reused for each Invoke: index 0 is the warning state, index 1 whether
            // the tooltip text is refreshed, which happens only on the first call.
            Object[] parameterArray = new Object[] { true, true };
            if (IsHandleCreated)
                this.Invoke(new PanelRefreshDelegate(SetReloadButtonState), parameterArray);
            else
                SetReloadButtonState(true, true);

            parameterArray[1] = false;

            while (isChatVisible)
            {
                // The warning state flips each pass, so with a 500 ms sleep the icon alternates
                // about once per second.
                parameterArray[0] = !((bool)parameterArray[0]);
                if (IsHandleCreated)
                    this.Invoke(new PanelRefreshDelegate(SetReloadButtonState), parameterArray);
                else
                    SetReloadButtonState((bool)parameterArray[0], false);
                Thread.Sleep(500);
            }

            // When the form is closing, the last button update is skipped so that nothing is
            // invoked on a disposed form.
            if (isClosing)
                return;

            parameterArray[0] = false;

            if (IsHandleCreated)
            {
                this.Invoke(new PanelRefreshDelegate(SetReloadButtonState), parameterArray);
                return;
            }

            SetReloadButtonState(false, false);
        }

        /// <summary>
        /// Handles the DataActionCalled event
        /// Tries to figure out what table was updated and reloads the objects pertaining to that table
        /// </summary>
        /// <param name="table">The table that was modified</param>
        /// <param name="id">The modified record</param>
        private void OnTableUpdated(DoctorTables table, int id)
        {
            // Updates are ignored while closing and for tables or records the current view does
            // not use.
            if (isClosing || !database.IsTableRelevant(table, id))
                return;

            switch (options.CommunicationOptions.UpdateMethod)
            {
                // automatic reloading
                case UpdateMethod.Automatic:
                    if (!isChatVisible)
                    {
                        // The pulse loop starts only when no loop is running; it runs on a pool
                        // thread because it sleeps between updates.
                        IAsyncResult ar = new EventHandler(ReloadPulseLoop).BeginInvoke(null, null, null, null);
                    }
                    break;

                // inter-application activation
                case UpdateMethod.InterApplicationActivation:
                    // If we are the foreground window the data reloads now; otherwise the flag is
                    // set and the Activated or mouse handlers reload later.
                    if (GetForegroundWindow() == lastForegroundWindow)
                    {
                        // reloading right away, we're in the foreground
                        this.Invoke(new EventHandler(RefreshAfterReload));
                    }
                    else
                    {
                        // Doctors Office is in the background
                        isChatVisible = true;
                    }
                    break;

                // reloading as soon as we detect there's a modification
                case UpdateMethod.Immediate:
                    this.Invoke(new EventHandler(RefreshAfterReload));
                    break;

                // relying on manual reloads
                case UpdateMethod.Manual:
                    break;
            }
        }

        /// <summary>
        /// Reloads all data and restarts the reload notification if needed
        /// </summary>
        /// <param name="sender">Caller</param>
        /// <param name="e">Arguments associted with the event call</param>
        private void RefreshAfterReload(object sender, EventArgs e)
        {
            // After the reload the flag stays set when the visit control is visible, so a reload
            // pulse loop is started for it.
            ReloadAllData(true);

            if (medicalVisitControl.Visible && !isChatVisible)
            {
                IAsyncResult ar = new EventHandler(ReloadPulseLoop).BeginInvoke(null, null, null, null);
            }
        }

        /// <summary>
        /// Event handler used in InterApplicationActivation mode; reloads
        /// when a remote notification was received and we're back
        /// </summary>
        /// <param name="sender">Caller</param>
        /// <param name="e">Arguments associted with the event call</param>
        void OnFormActivated(object sender, EventArgs e)
        {
            // Reloading happens only when a notification came in while the window was in the
            // background.
            if (isChatVisible)
            {
                this.Invoke(new EventHandler(RefreshAfterReload));
            }
        }

        /// <summary>
        /// Event handler used in InterApplicationActivation mode; reloads
        /// on mouse activity when a remote notification was received
        /// </summary>
        /// <param name="sender">Caller</param>
        /// <param name="e">Arguments associted with the event call</param>
        void OnMouseActivity(object sender, MouseEventArgs e)
        {
            if (isChatVisible)
            {
                this.Invoke(new EventHandler(RefreshAfterReload));
            }
        }
        #endregion
    }
}
