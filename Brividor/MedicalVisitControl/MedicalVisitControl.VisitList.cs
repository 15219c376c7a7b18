/*
 * Manages the visit list of the medical visit control. It loads a client's visits, either directly
 * from the database or by sending a request whose results arrive through SetClientVisitsResponse
 * and FindVisitsResponse, and shows one list item per visit plus the shared visits fetched for the
 * current doctor. Before the list is cleared, or before another visit or client is shown,
 * GetAndStoreCurrentVisit copies the editors and text boxes back into the current visit and saves
 * it. Around bulk list changes, isSecondaryEnabled is saved, turned off and then restored, so
 * OnVisitsSelectionChanged ignores the selection events those changes raise. Media preview and
 * thumbnails follow the selected visit, and a right-click opens a menu that reflects the visit's
 * type and shared flag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brividor.GenericDatabaseLibrary;
using Brividor.ClientClassLibrary;
using Brividor.Prestations;
using Brividor.WarehouseClassLibrary;
using Brividor.AppointmentClassLibrary;
using Brividor.ImageToolsLibrary;
using Brividor.DorriVio;
using Brividor.DrugsAndRecipes;
using Brividor.VelriTra;
using System.Security;
using Brividor.RichEditorControls;
using Brividor.VisitCustomFormsLibrary;
using App.Appointments;
using App;

namespace Brividor.MedicalVisitControl
{
    public partial class MedicalVisitControl : UserControl, IMediaSupplier
    {
        #region Display and setting routines

        #region confusing

        // show and select the generic data
        private int ApplyVisitMediaSelection(MedicalVisit visit, bool forceSelection, int mediaId)
        {
            // Returns the media ID finally chosen: the one passed in, or the visit's first media
            // when 0 was passed and the visit has media. With ShowAllClientThumbnails the bar
            // keeps every thumbnail and only changes which ones are highlighted, by visit.ID.
            // Otherwise the bar is rebuilt for currentVisit alone.
            if (options.ShowAllClientThumbnails)
            {
                thumbnailBar.HighlightCriteria = visit.ID;

                thumbnailBar.RefreshThumbnails();

                // Media is chosen and requested only when forced or when tab index 1 is showing,
                // the same index OnMediaTabSelected checks.
                if (forceSelection || mainTabs.SelectedIndex == 1)
                {
                    if (mediaId == 0 && visit.Medias.Count != 0)
                    {
                        mediaId = visit.Medias[0].ID;
                    }

                    if (mediaId != 0)
                    {
                        VisitMedia media = FindMediaById(mediaId);

                        // Video media never triggers VisitMediaRequest; only other media types are
                        // requested for preview.
                        if (media != null && media.MediaType != MediaType.Video)
                        {
                            bool k = database.VisitMediaRequest(mediaId);
                        }
                    }
                    else
                    {
                        // The visit has no media, so the preview is cleared.
                        ClearMediaPreview(true);
                    }
                }
            }
            else if (forceSelection || mainTabs.SelectedIndex == 1)
            {
                thumbnailBar.HighlightCriteria = 0;

                thumbnailBar.RefreshThumbnails();

                ClearMediaPreview(false);

                if (mediaId == 0 && visit.Medias.Count != 0)
                {
                    mediaId = visit.Medias[0].ID;
                }

                // When no media is found (for example, mediaId is still 0 because the visit has
                // none) or the media is a video, the bar is filled with 0 as its selection.
                VisitMedia media = FindMediaById(mediaId);

                if (media != null && media.MediaType != MediaType.Video)
                {
                    PopulateThumbnailBar(currentVisit, mediaId);
                }
                else
                {
                    PopulateThumbnailBar(currentVisit, 0);
                }
            }
            else
            {
                // The media tab is not active and selection is not forced, so the bar is filled
                // without a selected media.
                PopulateThumbnailBar(currentVisit, 0);
            }

            return mediaId;
        }

        #endregion
        /// <summary>
        /// Scans the items in a straight line, comparing the MedicalVisit stored in each Tag. Items
        /// with a null Tag are skipped, and null is returned when no item matches.
        /// </summary>
        private ListViewItem FindVisitItem(int visitId)
        {
            foreach (ListViewItem item in visitListView.Items)
            {
                MedicalVisit visit = (MedicalVisit)item.Tag;

                if (visit != null)
                {
                    if (visit.ID == visitId)
                        return item;
                }
            }

            return null;
        }

        #region add new visit

        private void AddVisitItem(MedicalVisit visit, bool isShared = false)
        {
            //turn off selection event algorithm so that stuff doesn't get all messed up
            bool oldGetVisitData = isSecondaryEnabled;
            isSecondaryEnabled = false;

            // turn on important features
            mainTabs.Enabled = true;
            footerLabel.Visible = false;
            addVisitButton.Enabled = true;

            //  create a list view item
            ListViewItem lvi = new ListViewItem(visit.DateTime.ToString(EncodedStringTable.ReadString(8860)));
            lvi.Tag = visit;

            lvi.ToolTipText = string.Format(
                EncodedStringTable.ReadString(22822),
                visit.DateTime,
                (int)visit.Duration.TotalMinutes);

            string VisitPlace = "";

            // The place is shown only when the schedule has more than one location. With 3
            // locations, LocationID 2 uses Locations[2].Name, while LocationID 3 or 255 gets the
            // fallback label.
            if (scheduleView != null && scheduleView.Options.Locations.Count >1)
            {
                if (visit.LocationID != 255 && visit.LocationID < scheduleView.Options.Locations.Count)
                    VisitPlace = scheduleView.Options.Locations[visit.LocationID].Name;
                else
                    VisitPlace = EncodedStringTable.ReadString(16832);

                lvi.ToolTipText += EncodedStringTable.ReadString(4297) + VisitPlace;
            }

            // The list icon is chosen by visit type. GeneralVisit uses a different icon for past and
            // future visits.
            if (visit.VisitType == VisitType.GeneralVisit)
            {
                if (visit.DateTime < DateTime.Now)
                    lvi.ImageIndex = 4;
                else
                    lvi.ImageIndex = 8;
            }
            else if (visit.VisitType == VisitType.Exam)
                lvi.ImageIndex = 7;
            else if (visit.VisitType == VisitType.Operation)
                lvi.ImageIndex = 5;
            else if (visit.VisitType == VisitType.Dismission)
            {
                lvi.ImageIndex = 6;
            }

            // Subitems are added in column order: place (empty when locations are not shown),
            // time, description, doctor.
            ListViewItem.ListViewSubItem subCityItem = lvi.SubItems.Add(VisitPlace);

            ListViewItem.ListViewSubItem subTimeItem = lvi.SubItems.Add(string.Format(EncodedStringTable.ReadString(16805), visit.DateTime));

            //  get the prestations and description
            string description = "";
        
            if (database.ScheduleDB.PrestationsSupplier!= null && visit.Prestations!=null)
            {
                description += database.ScheduleDB.PrestationsSupplier.GetPrestationsString(visit.Prestations, false);
            }
            // The visit description is appended only after a non-empty prestations string, so a
            // visit with a description but no prestations gets an empty description column.
            if (!string.IsNullOrEmpty(description))
            {
                if (!string.IsNullOrEmpty(visit.Description))
                {
                    description += EncodedStringTable.ReadString(16970) + visit.Description;
                }
            }

            ListViewItem.ListViewSubItem subDescritptionItem = lvi.SubItems.Add(description);

            // A saved doctor name takes priority over looking up the surname by DoctorIndex.
            if (visit.SavedDoctorName != null)
                subDescritptionItem = lvi.SubItems.Add(visit.SavedDoctorName);
            else
            {
                string surname = Doctor.GetByDoctorIndex(visit.DoctorIndex).Surname;
                subDescritptionItem = lvi.SubItems.Add(surname);
            }


            // Items added from the shared list get HighlightColor, and the visit's own items
            // flagged Shared get InactiveColor. OnVisitsMouseDown uses HighlightColor to suppress
            // the context menu.
            if (isShared)
                lvi.BackColor = HighlightColor;
            else if (visit.Shared)
                lvi.BackColor = InactiveColor;

            visitListView.Items.Add(lvi);
            // Sorting after each add means item indexes can shift with every insertion, so
            // positions saved earlier, such as LastSelectedIndex, may point to other items.
            visitListView.Sort();

            // Restores the earlier flag instead of setting true, so nested callers that disabled
            // selection handling keep it disabled.
            isSecondaryEnabled = oldGetVisitData;
        }

        #endregion

        internal Client FindClient(string surname, string name)
        {
            return database.ClientSupplier.FindBaseClient(surname, name);
        }

        /// <summary>
        /// Maps a quick-insert box to VisitDetailsType by its position in quickInsertBoxes, so the
        /// array order must match the enum values. A box not in the array throws.
        /// </summary>
        private VisitDetailsType GetVisitDetailsType(TextBoxWithQuickInsert textBox)
        {
            for (int i = 0; i < quickInsertBoxes.Length; i++)
            {
                if (textBox == quickInsertBoxes[i])
                    return (VisitDetailsType)i;
            }

            throw new Exception(EncodedStringTable.ReadString(22927));
        }

        #endregion
        #region interface methods

        /// <summary>
        /// The client and selected visit ID are kept in locals because ClearControl nulls both
        /// fields. Visits and the patient record are then reloaded, and the list is rebuilt with
        /// the same visit reselected.
        /// </summary>
        public void RefreshVisitsSynchronous()
        {
            if (client == null)
                return;

            int currentVisitSelected = 0;

            if (currentVisit != null)
                currentVisitSelected = currentVisit.ID;

            Client pc = client;
            ClearControl(true);

            List<MedicalVisit> visits = database.GetClientMedicalVisits(pc.ID, false);
            pc = database.ClientSupplier.GetPatient(pc.ID, true);

            SetClientVisitsResponse(pc, visits, currentVisitSelected);
        }

        public void ReloadVisitsSynchronous(bool saveCurrent)
        {
            if (client == null)
                return;

            // With saveCurrent, edits are stored first. The reload then reselects the current
            // visit's ID, or 0 when none is selected.
            if (saveCurrent)
                GetAndStoreCurrentVisit();

            LoadVisitsSynchronous(client, currentVisit == null ? 0 : currentVisit.ID);
        }

        public void LoadVisitsSynchronous(Client client, int visitToSelect)
        {
            List<MedicalVisit> visits = database.LoadVisitsSynchronous(client.ID, true);

            // A null result leaves the control unchanged.
            if (visits == null)
                return;

            ClearControl(true);
            
            ClearCustomFormCaches();

            // This assigns the parameter, which hides the field. The refreshed patient is stored
            // only by SetClientVisitsResponse, which sees no current client after ClearControl and
            // therefore rebuilds the list.
            client = database.ClientSupplier.GetPatient(client.ID, true);

            SetClientVisitsResponse(client, visits, visitToSelect);
        }

        #region control management

        public void ClearControl(bool getCurrentVisit)
        {
            bool ov = isSecondaryEnabled;
            isSecondaryEnabled = false;

            // The save must run before currentVisit and client are nulled below, because
            // GetAndStoreCurrentVisit returns early when either is null.
            if (getCurrentVisit)
                GetAndStoreCurrentVisit();

            hasUnsavedChanges = false;

            visitListView.Items.Clear();
            currentVisit = null;
            LastSelectedIndex = -1;
            visits = null;

            client = null;

            // Resets the header labels to the no-client state. After this, tabs are disabled and
            // the footer is shown until AddVisitItem turns them back on.
            doctorLabel.Text = EncodedStringTable.ReadString(22946);
            timeLabel.Text = LocalizedResources.NoClientString;

            addVisitButton.Enabled = false;

            memoEditor.ResetControl();
            letterEditor.LetterEditorControl.ResetControl();
            ClearMediaPreview(true);

            thumbnailBar.ClearThumbnails(false);
            ClearFieldsWithoutChangingEditModes();

            mainTabs.Enabled = false;
            footerLabel.Visible = true;
            hasUnsavedChanges = false;
            isSecondaryEnabled = ov;
        }

        public void GetAndStoreCurrentVisit()
        {
            // Nothing is saved without both a client and a current visit, or in read-only mode.
            if (client == null || currentVisit == null)
                return;

            if (ReadOnly)
                return;

            // When there are no unsaved edits, only SaveSelectedVisits runs and the visit itself
            // is not rewritten.
            if (!hasUnsavedChanges)
            {
                SaveSelectedVisits();
                return;
            }

            hasUnsavedChanges = false;

            if (options.AutomaticallyShareOnSaving)
                currentVisit.Shared = true;

            // An editor with empty plain text stores null rather than empty RTF.
            if (memoEditor.PlainText.Length > 0)
                currentVisit.Memo = memoEditor.RTFText;
            else currentVisit.Memo = null;
            if (letterEditor.LetterEditorControl.PlainText.Length > 0)
                currentVisit.Letter = letterEditor.LetterEditorControl.RTFText;
            else currentVisit.Letter = null;

            AppendLetterTextToVisit();

            SaveTextBoxesToVisit(currentVisit);
            SaveValuesToVisit(currentVisit);

            SaveSelectedVisits();

            // When the profile editor exists, its RTF is saved into the patient record before the
            // visit itself is written by ModifyVisit.
            if (richEditor != null)
            {
                CurrentPatient.Profile = richEditor.RTFText;
                database.ClientSupplier.ModifyPatient(CurrentPatient);
            }

            database.ModifyVisit(currentVisit);
        }

        #endregion
        #region visit search management

        public void LoadVisitsAsynchronous(Client client, int visitToSelectID)
        {
            // If this client is already shown, only the visit is reselected and no database
            // request is sent.
            if (client != null && this.client != null && client.ID == this.client.ID)
            {
                bool ssr = SelectVisitItem(visitToSelectID, 0, false);
                return;
            }

            database.ClientVisitsRequest(client, visitToSelectID, false);
        }

        public void SetClientVisitsResponse(Client client, List<MedicalVisit> visits, int selectionID)
        {
            // Selection events are suppressed for the whole rebuild and restored on every return
            // path below.
            bool oldGetVisitData = isSecondaryEnabled;
            isSecondaryEnabled = false;

            if (this.client != null)
            {
                GetAndStoreCurrentVisit();

                // Same client as shown: the current edits were saved above, and only the selection
                // changes.
                if (client != null && this.client.ID == client.ID)
                {
                    bool ssr = SelectVisitItem(selectionID, 0, false);
                    isSecondaryEnabled = oldGetVisitData;
                    return;
                }
            }

            ClearControl(true);
            if (client == null)
            {
                isSecondaryEnabled = oldGetVisitData;
                return;
            }

            this.client = client;
            this.visits = visits;

            timeLabel.Text = this.client.FullName;
            doctorLabel.Text = string.Format(EncodedStringTable.ReadString(22953), this.client.BirthDate);

            foreach (MedicalVisit visit in visits)
            {
                // With no doctor group every visit is listed; otherwise only visits of doctors in
                // the group are listed.
                if (doctorGroup == null || doctorGroup.DoctorIndexes.Contains(visit.DoctorIndex))
                {
                    AddVisitItem(visit);
                }
            }
            List<MedicalVisit> sharedVisits = new List<MedicalVisit>();
            // Shared visits are fetched only for admins, or for doctors whose DoctorIndex is
            // nonzero. For all other users the shared list stays empty.
            if (database.MainDB.CurrentUserDetails.UserType == UserType.Admin || (database.MainDB.CurrentUserDetails.UserType == UserType.Doctor && database.MainDB.CurrentDoctor.DoctorIndex != 0))
            {
                sharedVisits = database.GetClientSharedMedicalVisits(this.client.ID, database.MainDB.CurrentDoctor.DoctorIndex);
                foreach (MedicalVisit visit in sharedVisits)
                {
                    AddVisitItem(visit, true);
                }
            }
            // With ShowAllClientThumbnails the bar receives the media of both the client's own
            // visits and the shared visits.
            if (options.ShowAllClientThumbnails)
            {
                PopulateThumbnailBar(visits, false);
                PopulateThumbnailBar(sharedVisits, false);
            }
                


            bool r = SelectVisitItem(selectionID, 0, false);

            isSecondaryEnabled = oldGetVisitData;
        }

        public void PopFindVisitDialog(string clientSurname, string clientName, DateTime? clientBirthDate)
        {
            // Current edits are saved before the modal dialog opens. On OK, foundVisitIndex is
            // reset and the search request is sent.
            GetAndStoreCurrentVisit();

            FindVisitDialog fvd = new FindVisitDialog(this, clientSurname, clientName, clientBirthDate);

            if (fvd.ShowDialog() == DialogResult.OK)
            {
                foundVisitIndex = -1;
                database.FindVisitsRequest(fvd.findVisitData);
            }

            fvd.Dispose();
        }

        public void FindVisitsResponse(List<MedicalVisit> findVisitResults)
        {
            // Results are kept in foundVisits. The chosen visit is then loaded through
            // LoadVisitsAsynchronous, which only reselects when that visit's client is already
            // displayed.
            foundVisits = findVisitResults;
            VisitsFoundDialog visitsFoundDialog = new VisitsFoundDialog(this, findVisitResults);

            if (visitsFoundDialog.ShowDialog() == DialogResult.OK)
            {
                MedicalVisit visit = visitsFoundDialog.SelectedVisit;

                if (visit != null)
                {
                    LoadVisitsAsynchronous(visit.Client, visit.ID);
                }
            }

            visitsFoundDialog.Dispose();
        }

        public void ControlAboutToBeShown()
        {
            // Runs once each time isLoading is set; the flag is cleared at once.
            if (isLoading)
            {
                isLoading = false;

                // GetAndStoreCurrentVisit clears hasUnsavedChanges before writing, so a failed
                // save restores the flag. ReloadVisitsSynchronous(true) then tries to save again
                // before reloading.
                bool unsaved = hasUnsavedChanges;
                try
                {
                    GetAndStoreCurrentVisit();
                }
                catch { hasUnsavedChanges = unsaved; }

                ReloadVisitsSynchronous(true);
            }
        }

        #endregion
        #region events

        private void OnVisitsSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Selection events raised while the list is rebuilt are ignored here.
            if (!isSecondaryEnabled)
                return;

            if (e.Item == null)
            {
                LastSelectedIndex = -1;
                return;
            }

            if (e.IsSelected)
            {
                // Selecting an item selects its visit. An item with no visit reselects the current
                // one instead.
                MedicalVisit visit = (MedicalVisit)e.Item.Tag;


                if (visit != null)
                {
                    bool ssr = SelectVisitItem(visit.ID, 0, false);
                }
                else if (client != null && currentVisit != null)
                {
                    bool ssr = SelectVisitItem(currentVisit.ID, 0, false);
                }

                // Outside printing, selecting a visit makes the control editable.
                if (!isPrinting)
                {
                    ReadOnly = false;
                    return;
                }
            }
            else
                GetAndStoreCurrentVisit();
        }

        private void OnVisitsMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Right-click opens the menu for the first selected item. Items in HighlightColor,
                // which are the shared visits, get no menu. The empty catch covers an empty
                // selection, where SelectedItems[0] throws.
                MedicalVisit visit = null;
                try
                {
                    ListViewItem item = visitListView.SelectedItems[0];
                    if (item.BackColor == HighlightColor)
                        return;
                    visit = item.Tag as MedicalVisit;
                }
                catch
                {
                }

                if (visit == null)
                    return;
                ShowVisitContextMenu(visit);
            }
        }

        private void ShowVisitContextMenu(MedicalVisit visit)
        {
            // The shared toggle is hidden when only one doctor exists, and its check mark mirrors
            // visit.Shared.
            if (Doctor.DoctorCount == 1)
                faxMenuItem.Visible = false;

            faxMenuItem.Checked = visit.Shared;

            // uncheck all types
            copyMenuItem.Checked = menuFollowUpVisit.Checked = menuSpecialVisit.Checked = cutMenuItem.Checked = false;

            if (appointmentHandler == null)
                openMenuItem.Enabled = false;

            // check the correct one
            switch (visit.VisitType)
            {
                case VisitType.GeneralVisit:
                    copyMenuItem.Checked = true;
                    break;
                case VisitType.Exam:
                    menuFollowUpVisit.Checked = true;
                    break;
                case VisitType.Operation:
                    menuSpecialVisit.Checked = true;
                    break;
                case VisitType.Dismission:
                    cutMenuItem.Checked = true;
                    break;
            }

            contextMenu.Show(Cursor.Position);
        }

        private void OnVisitsMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // A left click on empty space clears the selection, so the last selected item is
                // selected again, provided its index is still within the list.
                if (visitListView.HitTest(e.Location).Item == null && LastSelectedIndex != -1)
                {
                    if (LastSelectedIndex < visitListView.Items.Count)
                        visitListView.Items[LastSelectedIndex].Selected = true;
                }
            }
        }

        private void OnMediaTabSelected(object sender, EventArgs e)
        {
            if (currentVisit == null)
                return;

            // On tab index 1 with no media shown, the first media of the current visit is
            // requested. Nothing is requested when autoRequestMedia is off or when that media is a
            // video.
            if (mainTabs.SelectedIndex==1 && currentMediaId == 0)
            {
                if (!autoRequestMedia)
                    return;

                if (currentVisit.Medias.Count > 0)
                {
                    if (currentMediaId !=  currentVisit.Medias[0].ID)
                    {
                        if (currentVisit.Medias[0].MediaType != MediaType.Video)
                        {
                            bool m = database.VisitMediaRequest(currentVisit.Medias[0].ID);
                        }
                    }
                }
            }
        }


        #endregion
        #region delete visit and visit letter

        #region delete visit

        private void OnVisitMenuItemClicked(object sender, EventArgs e)
        {
            MedicalVisit selectedVisit;

            // An empty selection makes SelectedItems[0] throw, which ends the handler, as does an
            // item without a visit. Otherwise the visit is passed to appointmentHandler.
            try
            {
                ListViewItem selectedItem = visitListView.SelectedItems[0];
                selectedVisit = selectedItem.Tag as MedicalVisit;
            }
            catch
            {
                return;
            }

            if (selectedVisit == null)
                return;

            appointmentHandler.Invoke(selectedVisit);
        }

        #endregion

        #endregion
        #endregion
    }
}
