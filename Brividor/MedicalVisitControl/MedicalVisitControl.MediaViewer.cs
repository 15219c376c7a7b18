/*
 * Fills a thumbnail bar with visit media, takes the bytes returned for one media item and shows
 * them in the picture panel, the embedded media player or an external application, depending on
 * media type. The thumbnail tags are VisitMedia objects. PopulateThumbnailBar(visit, id) may ask
 * the database for a media item's bytes, and VisitMediaResponse dispatches returned bytes to
 * ShowImage, ShowDicomImage, PlayMediaFile or OpenWithExternalApp. Shared fields link the steps:
 * currentMediaId holds the media last displayed, isSaving sends the next response to an external
 * application, and isReadOnly with isValid ties showing the thumbnail bar to splitter drags. The
 * remaining handlers pass toolbar and menu clicks on to thumbnail bar buttons or to members of the
 * control's other parts.
 */
namespace Brividor.MedicalVisitControl
{
    using App.Appointments;
    using Brividor.AppointmentClassLibrary;
    using Brividor.VelriTra;
    using Brividor.CommonElleliaHelpers;
    using Brividor.GenericDatabaseLibrary;
    using Brividor.ImageToolsLibrary;
    using Brividor.ImageToolsLibrary.Dicom;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public partial class MedicalVisitControl : UserControl, IMediaSupplier
    {
        /// <summary>
        /// Adds the media of every visit whose DoctorIndex is in doctorGroup, or of all visits when
        /// doctorGroup is null. Without clear, new thumbnails are added after those already
        /// present. Each VisitMedia is stored as the thumbnail's tag, and the MediaIdComparer
        /// lookups elsewhere in this class cast it back to VisitMedia.
        /// </summary>
        public void PopulateThumbnailBar(List<MedicalVisit> visits, bool clear = false)
        {
            if (clear)
            {
                thumbnailBar.ClearThumbnails(false);
            }

            foreach (MedicalVisit visit in visits)
            {
                if (doctorGroup == null || doctorGroup.DoctorIndexes.Contains(visit.DoctorIndex))
                {
                    foreach (VisitMedia media in visit.Medias)
                    {
                        // For example, media ID 42 taken at 14:05 gives "ID42, " followed by the
                        // localized date string and " às 14:05".
                        string mediaDescriptionText = @"ID" + media.ID + ", " + LocalizedResources.DateString + " às " +
                                                      media.DateTime.ToString("HH:mm");
                        int index = thumbnailBar.AddThumbnail(media.Thumbnail, media.Title, mediaDescriptionText,
                                                              media);
                    }
                }
            }
            // HighlightCriteria is assigned only when there is a current visit, so otherwise the
            // earlier value stays in place.
            if (currentVisit != null)
                thumbnailBar.HighlightCriteria = currentVisit.ID;
            thumbnailBar.RefreshThumbnails();
        }
        /// <summary>
        /// Replaces the bar's contents with the media of a single visit. A nonzero mediaIDToShow is
        /// acted on only when autoRequestMedia is set, and a zero ID clears the preview.
        /// </summary>
        public void PopulateThumbnailBar(MedicalVisit visit, int mediaIDToShow)
        {
            thumbnailBar.ClearThumbnails(false);
            foreach (VisitMedia media in visit.Medias)
            {
                string mediaDescriptionText = @"ID" + media.ID + ", " + LocalizedResources.DateString + " às " +
                                              media.DateTime.ToString("HH:mm");
                string compareFileName = mediaDescriptionText;
                thumbnailBar.AddThumbnail(media.Thumbnail, media.Title, compareFileName, media);
            }
            thumbnailBar.HighlightCriteria = 0;
            thumbnailBar.RefreshThumbnails();
            if (mediaIDToShow != 0)
            {
                if (autoRequestMedia)
                {
                    // FindMediaById's result is used without a null check, so mediaIDToShow must
                    // match a known media item.
                    if (FindMediaById(mediaIDToShow).MediaType == MediaType.Other)
                    {
                        ClearMediaPreview(true);
                    }
                    else
                    {
                        // The return value is not used here; the returned bytes are handled in
                        // VisitMediaResponse.
                        bool ret = database.VisitMediaRequest(mediaIDToShow);
                    }
                }
            }
            else
            {
                ClearMediaPreview(true);
            }
        }
        /// <summary>
        /// Responses for IDs that have no thumbnail in the bar are dropped.
        /// </summary>
        public void VisitMediaResponse(byte[] byteArray, int mediaID)
        {
            VisitMedia media = (VisitMedia)thumbnailBar.FindThumbnailByComparer(new MediaIdComparer(), mediaID);
            if (media == null)
                return;

            // isSaving is set by ShowMediaExternally. The response goes to the external
            // application whatever the media type, and resetting the flag diverts only one
            // response. currentMediaId and the selection stay unchanged.
            if (isSaving)
            {
                isSaving = false;
                OpenWithExternalApp(byteArray, media);
                return;
            }

            // Bytes for the media already on display are ignored, except MediaType.Other, which
            // opens in the external application again each time.
            if (currentMediaId == mediaID && media.MediaType != MediaType.Other)
                return;

            // Each viewer returns false on failure, and then currentMediaId, the selection and the
            // section all stay as they were. Types with no case still reach the lines below.
            switch (media.MediaType)
            {
                case MediaType.Image:
                    if (!ShowImage(byteArray, media))
                        return;
                    break;
                case MediaType.Video:
                case MediaType.Audio:
                    if (!PlayMediaFile(byteArray, media))
                        return;
                    break;
                case MediaType.Rtf:
                case MediaType.Other:
                    if (!OpenWithExternalApp(byteArray, media))
                        return;
                    break;
                case MediaType.Dicom:
                    if (!ShowDicomImage(byteArray, media))
                        return;
                    break;
            }

            currentMediaId = mediaID;

            // Selects the thumbnail only when it differs from the current selection.
            if (thumbnailBar.GetSelectedThumbnail() != media)
                thumbnailBar.SetSelectThumbnail(media, false);

            SelectSection(MedicalVisitControlSection.Media);
        }

        /// <summary>
        /// The bytes are decoded before any viewer is changed, so a decode failure returns false
        /// and leaves the previous display in place.
        /// </summary>
        private bool ShowImage(byte[] bytearray, VisitMedia media)
        {
            Image newImage = null;

            try
            {
                newImage = ImageToolsHelper.ByteArrayToImage(bytearray);
            }
            catch
            {
                return false;
            }


            // Errors from stopping or hiding the player are swallowed, so the image is still
            // shown.
            try
            {
                mediaPlayer.Visible = false;
                mediaPlayer.Dock = DockStyle.None;
                mediaPlayer.Stop();
                mediaPlayer.FileName = "";
            }
            catch (Exception)
            {
            }

            picturePanel.Visible = true;
            picturePanel.Dock = DockStyle.Fill;

            // The old image is disposed before it is replaced, because the picture panel holds the
            // only reference to it.
            if (picturePanel.Image != null)
                picturePanel.Image.Dispose();

            picturePanel.Image = newImage;
            // Passing null removes any DICOM properties left over from ShowDicomImage.
            picturePanel.SetImageProperties(null);
            picturePanel.Description = media.Title;

            return true;
        }

        /// <summary>
        /// Writes the bytes to mediaFolder as the media ID followed by the file name, so ID 7 with
        /// "C:\x\scan.dcm" becomes mediaFolder\7scan.dcm. The decoder then reads that file.
        /// </summary>
        private bool ShowDicomImage(byte[] bytearray, VisitMedia media)
        {
            string name = Path.GetFileName(media.MediaFileName);
            string fname = string.Format(@"{0}\{1}{2}", mediaFolder, media.ID, name);
            try
            {
                File.WriteAllBytes(fname, bytearray);
            }
            catch (Exception ex)
            {
                // If the write fails, a message is shown and false is returned before the player
                // or the panel is touched.
                DialogResult result =
                    Win32MessageBox.Show(
                        String.Format("{0}:{1}", LocalizedResources.ErrorWhileOpeningFileString, ex.Message),
                        "DICOM");
                return false;
            }


            try
            {
                mediaPlayer.Visible = false;
                mediaPlayer.Dock = DockStyle.None;
                mediaPlayer.Stop();
                mediaPlayer.FileName = "";
            }
            catch (Exception)
            {
            }

            picturePanel.Visible = true;
            picturePanel.Dock = DockStyle.Fill;

            DDecoder decoder = new DDecoder();
            Image newImage;
            try
            {
                decoder.DicomFileName = fname;
                newImage = decoder.GetImage();
            }
            catch (Exception ex)
            {
                Win32MessageBox.Show(
                    String.Format("{0}:{1}", LocalizedResources.ErrorWhileOpeningFileString, ex.Message),
                    "DICOM");
                return false;
            }
            if (picturePanel.Image != null)
                picturePanel.Image.Dispose();
            picturePanel.Image = newImage;
            // DotsPerMm is set to the reciprocal of the decoder's pixelWidth.
            picturePanel.DotsPerMm = 1 / decoder.pixelWidth;
            picturePanel.Description = media.Title;
            picturePanel.SetImageProperties(decoder.properties);

            return true;
        }

        /// <summary>
        /// Takes the text after the last backslash as the file name, or the whole name when there
        /// is none, because LastIndexOf returns -1 and Substring then starts at 0. The file is
        /// written as ID plus name in mediaFolder and opened through the shell's file association.
        /// </summary>
        private bool OpenWithExternalApp(byte[] bytearray, VisitMedia media)
        {
            try
            {
                string filename = (media.MediaFileName.Substring(media.MediaFileName.LastIndexOf('\\') + 1));
                string fname = string.Format(@"{0}\{1}{2}", mediaFolder, media.ID, filename);
                File.WriteAllBytes(fname, bytearray);
                Process process = System.Diagnostics.Process.Start(new ProcessStartInfo
                {
                    FileName = fname,
                    WorkingDirectory = mediaFolder,
                    UseShellExecute = true
                });
                // Start may return null. Disposing the Process only releases the handle and does
                // not close the opened program.
                if (process != null)
                    process.Dispose();

            }
            catch (Exception ex)
            {
                // A failure while writing or starting shows a message box titled "Open" and
                // returns false.
                DialogResult result =
                    Win32MessageBox.Show(
                        String.Format("{0}:{1}", LocalizedResources.ErrorWhileOpeningFileString, ex.Message),
                        "Open");
                return false;
            }


            return true;
        }

        /// <summary>
        /// Hides the picture panel and disposes its image first. The file is named by its file name
        /// alone, with no ID prefix, and any existing file at that path is deleted before the
        /// write.
        /// </summary>
        private bool PlayMediaFile(byte[] bytearray, VisitMedia media)
        {
            picturePanel.Visible = false;
            picturePanel.Dock = DockStyle.None;
            if (picturePanel.Image != null)
                picturePanel.Image.Dispose();
            picturePanel.Image = null;

            try
            {
                string fname = mediaFolder + @"\" + Path.GetFileName(media.MediaFileName);
                File.Delete(fname);
                File.WriteAllBytes(fname, bytearray);
                // Player errors are swallowed here, so the method still returns true; only file
                // errors reach the outer catch and give false.
                try
                {
                    // The file name is cleared before the new one is assigned.
                    mediaPlayer.FileName = "";
                    mediaPlayer.Visible = true;
                    mediaPlayer.Dock = DockStyle.Fill;

                    mediaPlayer.FileName = fname;
                    mediaPlayer.ShowStatusBar = true;
                    // AutoPlayMediaOnSelection decides whether the newly loaded file starts at
                    // once or stays stopped.
                    if (options.AutoPlayMediaOnSelection)
                        mediaPlayer.Play();
                    else
                        mediaPlayer.Stop();
                    mediaPlayer.Volume = -700;
                    mediaPlayer.DisplaySize = MediaPlayer.MPDisplaySizeConstants.mpDefaultSize;
                }
                catch (Exception)
                {
                }
            }
            catch
            {
                DialogResult result = MessageBox.Show(LocalizedResources.LoadAudioVideoString);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The toolbar reuses the thumbnail bar's own buttons through PerformClick, so navigation
        /// and hiding work the same from both places.
        /// </summary>
        private void OnPreviousClick(object sender, EventArgs e)
        {
            thumbnailBar.PreviousButton.PerformClick();
        }

        private void OnSizeModeClick(object sender, EventArgs e)
        {
            picturePanel.SwitchSizeMode();
        }

        private void OnNextClick(object sender, EventArgs e)
        {
            thumbnailBar.NextButton.PerformClick();
        }

        private void OnThumbnailBarMouseClick(object sender, MouseEventArgs e)
        {
            ToggleThumbnailBar();
        }

        private void OnHideClick(object sender, EventArgs e)
        {
            thumbnailBar.HideButton.PerformClick();
        }

        /// <summary>
        /// The template path comes from the menu item's Tag. Senders that are not menu items are
        /// ignored, and any exception from AddImageFromPath is shown as a generic template error.
        /// </summary>
        private void OnTemplateMenuClick(object sender, EventArgs e)
        {
            ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;
            if (toolStripMenuItem == null)
                return;

            string templateName = toolStripMenuItem.Tag as string;
            try
            {
                AddImageFromPath(templateName, null, options.ShowMediaPreview);

            }
            catch
            {
                Win32MessageBox.Show(LocalizedResources.LoadTemplateErrorString);
            }
        }

        /// <summary>
        /// Disabled first so that every early return leaves the menu off. It is enabled only when
        /// the current media is an image.
        /// </summary>
        private void UpdateImageMenuState(object sender, EventArgs e)
        {
            imageMenuItem.Enabled = false;
            VisitMedia visitMedia =
                (VisitMedia)
                thumbnailBar.FindThumbnailByComparer(new MediaIdComparer(), currentMediaId);
            if (visitMedia == null)
                return;
            if (visitMedia.MediaType != MediaType.Image)
                return;
            imageMenuItem.Enabled = true;
        }

        private void OnReloadClick(object sender, EventArgs e)
        {
            RefreshSelectedMedia();
        }

        private void OnSelectedMediaClick(object sender, EventArgs e)
        {
            object selThumb = thumbnailBar.GetSelectedThumbnail();
            if (selThumb == null)
                return;
            EditMediaDetails(selThumb as VisitMedia);
        }

        private void OnCommandClick(object sender, EventArgs e)
        {
            RefreshThumbnails();
        }

        private void OnValidateClick(object sender, EventArgs e)
        {
            bool res = ImportImageFiles();
        }

        private void OnShowBarClick(object sender, EventArgs e)
        {
            OpenMediaFile(true);
        }

        private void OnCheckClick(object sender, EventArgs e)
        {
            bool res = AddDicomFiles();
        }

        private void OnHideBarClick(object sender, EventArgs e)
        {
            OpenMediaFile(false);
        }

        /// <summary>
        /// Returns RemoveMedia's result. A non-null object that is not a VisitMedia makes the cast
        /// throw.
        /// </summary>
        bool IsMediaAllowed(object oVMedia)
        {
            return RemoveMedia((VisitMedia)oVMedia);
        }

        /// <summary>
        /// sNewText is not used, and a null media is ignored.
        /// </summary>
        void DisplayMedia(object oVMedia, string sNewText)
        {
            if (oVMedia != null)
                HandleMediaChanged((VisitMedia)oVMedia);
        }

        /// <summary>
        /// isSaving must be set before HandleMediaChanged so that the next VisitMediaResponse opens
        /// the bytes externally. Always returns true.
        /// </summary>
        bool ShowMediaExternally(object oVMedia)
        {
            if (oVMedia != null)
            {
                isSaving = true;
                HandleMediaChanged((VisitMedia)oVMedia);
            }
            return true;
        }
      
        /// <summary>
        /// When newDescr is null, "ID, HH:mm" is used instead, for example "42, 14:05". The
        /// database is updated first, and the in-memory title changes only if that succeeds.
        /// </summary>
        bool RenameMedia(ListViewItem oItem, string newDescr)
        {
            VisitMedia visitMedia = (VisitMedia)oItem.Tag;
            if (visitMedia == null)
                return false;
            // A missing title is filled in even when the database update below fails.
            if (visitMedia.Title == null)
                visitMedia.Title = visitMedia.ID + ", " + visitMedia.DateTime.ToString("HH:mm");
            if (newDescr == null)
                newDescr = visitMedia.ID + ", " + visitMedia.DateTime.ToString("HH:mm");
            if (!database.ModifyMedia(visitMedia.ID, newDescr, visitMedia.LongDescription, visitMedia.Tags))
                return false;
            visitMedia.Title = newDescr;
            // The picture panel caption follows the new title only when the renamed media is the
            // selected one.
            if (thumbnailBar.GetSelectedThumbnail() == visitMedia)
                picturePanel.Description = newDescr;
            return true;
            
        }

        private void OnOrientationClick(object sender, EventArgs e)
        {
            SwitchThumbnailsOrientation();
        }

        private void OnAutoShowThumbnails(object sender, EventArgs e)
        {
            if (!ThumbnailBarShown)
            {
                // Runs ShowThumbnailBarAsync on a thread-pool thread through the delegate's
                // BeginInvoke, without waiting for the result.
                IAsyncResult result = new EventHandler(ShowThumbnailBarAsync).BeginInvoke(this, null, null, null);
            }
        }

        /// <summary>
        /// While isReadOnly is set, the first click always shows the bar and clears the flag; later
        /// clicks toggle the bar.
        /// </summary>
        private void OnToggleClick(object sender, EventArgs e)
        {
            if (isReadOnly)
            {
                ShowThumbnailBar();
                isReadOnly = false;
            }
            else
            {
                ToggleThumbnailBar();
            }
        }

        /// <summary>
        /// Returns false for null; otherwise opens the details editor and returns true.
        /// </summary>
        bool OpenMedia(object oVMedia)
        {
            if (oVMedia == null)
                return false;

            VisitMedia visitMedia = oVMedia as VisitMedia;
            EditMediaDetails(visitMedia);
            return true;
        }

        /// <summary>
        /// Stores the size of the pane past the splitter only when it is at least 20 pixels. Width
        /// 800 with the splitter at 650 stores 150, while a splitter at 790 leaves DefaultWidth
        /// unchanged.
        /// </summary>
        private void OnSplitterMoved(object sender, SplitterEventArgs e)
        {
            if (!isSecondaryEnabled)
                return;
            if (splitOrientation == Orientation.Vertical)
            {
                if (splitContainer.Width - splitContainer.SplitterDistance >= 20)
                    DefaultWidth = splitContainer.Width - splitContainer.SplitterDistance;
            }
            else
            {
                if (splitContainer.Height - splitContainer.SplitterDistance >= 20)
                    DefaultHeight = splitContainer.Height - splitContainer.SplitterDistance;
            }

            // isValid is set by OnSplitterMoving only while isReadOnly is set. A drag started in
            // that state shows the bar once and clears both flags.
            if (isValid)
            {
                isValid = false;
                if (isReadOnly)
                {
                    ShowThumbnailBar();
                    isReadOnly = false;
                }
            }
        }

        private void OnSplitterMoving(object sender, SplitterCancelEventArgs e)
        {
            if (isReadOnly)
                isValid = true;
        }

        private void OnSaveClick(object sender, EventArgs e)
        {
            EditImageExternally();
        }

        private void OnCloseClick(object sender, EventArgs e)
        {
            NavigateToSelectedMedia();
        }

    }
}
