/*
 * Imports images and DICOM files into the current visit: each source is decoded to a bitmap, can
 * be described in a preview dialog, is reduced to a 40-pixel square thumbnail, and is stored with
 * its media bytes through the database before being added to the visit's media list and the
 * thumbnail bar. AddImageFromPath and AddDicomFiles feed AddImageToVisit and AddBitmapToVisit, and
 * RefreshSelectedMedia re-imports a stored image through a temporary file. RemoveMedia,
 * HandleMediaChanged and ClearMediaPreview keep the visit structure, preview panel, currentMediaId
 * and thumbnail selection in step. A return of 0 from the adding methods means nothing was added.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Linq;
using Brividor.VelriTra;
using Brividor.CommonElleliaHelpers;
using Brividor.AppointmentClassLibrary;
using Brividor.ImageToolsLibrary;
using System.IO;
using System.Drawing.Imaging;
using Brividor.MedicalVisitControl;
using App.Appointments;
using LogHelper = Brividor.MedicalCabinetDatabase.LogHelper;

namespace Brividor.MedicalVisitControl
{
    public partial class MedicalVisitControl : UserControl, IMediaSupplier
    {
        #region --- Medias Members ---

        #region --- Handling external requests ---

        // returns the DB-ID of the newly added thumbnail and adds it to the database
        private int AddImageFromPath(string fileName, string filePreview, bool showImageDescriptionDialog)
        {
            // Without a current visit there is nothing to attach the image to, so 0 is returned,
            // the same "nothing added" value every caller here checks.
            if (currentVisit == null)
                return 0;

            if (string.IsNullOrEmpty(filePreview))
            {
                filePreview = Strings.LocalizedResources.UnknownString;
                try
                {
                    // Each step overwrites filePreview, so if one throws, the title keeps the
                    // value of the last completed step; for a null fileName it ends up null, and
                    // for "ab" it stays "ab".
                    filePreview = fileName;
                    filePreview = filePreview.Substring(filePreview.LastIndexOf('\\') + 1);
                    // Drops the last four characters, which removes a three-letter extension:
                    // "C:\scans\knee.jpg" becomes "knee.jpg" and then "knee", while "knee.jpeg"
                    // becomes "knee.".
                    filePreview = filePreview.Substring(0, filePreview.Length - 4);
                }
                catch { }
            }

            System.Drawing.Image theImage;
            try
            {
                // Any failure while loading is treated as "not an image": the user is told and 0
                // is returned before any dialog or database work.
                theImage = LoadImageFile(fileName);
            }
            catch
            {
                DialogResult dr = MessageBox.Show(LocalizedResources.NotImageErrorString,
                "Error reading file: " + fileName,
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return 0;
            }

            return AddImageToVisit(filePreview, showImageDescriptionDialog, theImage, fileName);
        }

        // returns the DB-ID of the newly added thumbnail and adds it to the database
        private int AddImageToVisit(string filePreview, bool showImageDescriptionDialog, Image theImage, string fileName)
        {
            string longDesc = null;
            string[] tags = null;

            if (showImageDescriptionDialog)
            {
                LogHelper.LogMe("--- showing image description dialog. ----------------------");

                // The dialog is seeded with the recently used tags from options, and the tags
                // chosen here are fed back through AddToRecentMediaTags so they are offered next
                // time.
                MediaPreviewDialog d = new MediaPreviewDialog(null, options.RecentMediaTags);
                d.Image = theImage;
                d.ShortDescription = filePreview;
                // On cancel the loaded image is disposed here because nothing else will use it.
                if (d.ShowDialog() == DialogResult.Cancel)
                {
                    d.Dispose();
                    theImage.Dispose();
                    return 0;
                }

                filePreview = d.ShortDescription;
                longDesc = d.LongDescription;
                tags = d.Tags;
                options.AddToRecentMediaTags(tags);

                // The image is read back from the dialog, so whatever it holds after ShowDialog is
                // what gets thumbnailed and stored.
                theImage = d.Image;
                d.Dispose();
            }

            Image thumbnailImage;
            try
            {
                // A failed thumbnail aborts before anything is written, so no database row exists
                // without a thumbnail.
                thumbnailImage = ImageToolsHelper.GetSquareThumbnail(theImage, 40);
            }
            catch (Exception ex)
            {
                LogHelper.LogMe("could not write squared thumbnail file: ");
                database.MainDB.LogErrorSilent("medicalVisitControl -> analyse file path: " + fileName);
                DialogResult dr = MessageBox.Show(ex.Message, Strings.LocalizedResources.ErrorString);
                return 0;
            }

            // write to database
            int thumbnailID = 0;
            // The splash screen is closed in both the success and the catch branch, so an
            // exception during the write does not leave it open.
            SplashScreen.StartSplashScreen(false, false, false);
            SplashScreen.StatusText = LocalizedResources.PleaseWaitString;
            try
            {
                // The stored bytes are re-encoded from the in-memory image, not copied from the
                // source file: PNG at quality 100 or JPEG at quality 80, each with its matching
                // extension string from SettingsControl.
                if (options.ImageSaveFormat == ImageSaveFormat.Png)
                {
                    thumbnailID = database.AddThumbnailAndMediaToVisit(currentVisit.ID,
                       currentVisit.DoctorIndex,
                       ImageToolsHelper.ImageToByteArray(theImage, ImageFormat.Png, 100),
                       thumbnailImage,
                       filePreview, 
                       longDesc,
                       tags,
                       MediaType.Image,
                       SettingsControl.ImageExtensionStringPNG,
                       fileName);
                }
                else
                {
                    thumbnailID = database.AddThumbnailAndMediaToVisit(currentVisit.ID,
                        currentVisit.DoctorIndex,
                        ImageToolsHelper.ImageToByteArray(theImage, ImageFormat.Jpeg, 80),
                        thumbnailImage,
                        filePreview,
                        longDesc,
                        tags,
                        MediaType.Image,
                        SettingsControl.ImageExtensionStringJPG,
                        fileName);
                }
                
                SplashScreen.CloseForm(true);
            }
            catch (Exception ex)
            {
                SplashScreen.CloseForm(true);
                string msg = "Error while writing image thumbnail to DB: " + ex.Message;
                LogHelper.LogMe(msg);
                database.MainDB.LogErrorSilent(ex);
                // The error is reported but not rethrown; thumbnailID stays 0, and the check below
                // turns that into a return of 0.
                DialogResult dr = MessageBox.Show(msg);
            }

            if (thumbnailID == 0)
                return 0;

            LogHelper.LogMe("adding image to visit structure and thumbbar...");

            // add thumbnail to visit structure and thumbnail bar
            VisitMedia med = new VisitMedia(thumbnailID, filePreview, thumbnailImage, currentVisit.ID,
                currentVisit.DateTime, fileName);
            med.LongDescription = longDesc;
            med.Tags = tags;

            med.MediaType = MediaType.Image;

            // The in-memory visit and the thumbnail bar are updated only after the database
            // returned an ID, so neither shows a media item that has no stored row.
            currentVisit.Medias.Add(med);

            // Tooltip text made of the media ID and its date in the short date format, e.g. "ID:
            // 42 - " followed by the localized date label and the date.
            string ttt = "ID: " + med.ID.ToString() + " - " + LocalizedResources.DateString + ": "
                + med.DateTime.ToString(SettingsControl.DateFormatShortString);
            int dummy = thumbnailBar.AddThumbnail(thumbnailImage, med.Title, ttt, med);

            LogHelper.LogMe("exiting...");
            return thumbnailID;
        }

        /// <summary>
        /// Re-imports the selected stored image as a new media item of the current visit: its bytes
        /// are written to a temporary file, run through AddImageFromPath, and the file is then
        /// deleted; the original record is left as it is.
        /// </summary>
        private void RefreshSelectedMedia()
        {
            // An ID of 0 or below means nothing is selected; ClearMediaPreview sets it to 0.
            if (currentMediaId <= 0)
                return;

            VisitMedia med = (VisitMedia)thumbnailBar.FindThumbnailByComparer(
                new MediaIdComparer(), currentMediaId);

            if (med == null)
                return;

            // Only images are re-imported, because AddImageFromPath decodes the file through
            // LoadImageFile and shows an error for anything it cannot load.
            if (med.MediaType != MediaType.Image)
            {
                return;
            }

            // The tick count gives each call its own file name; it has no extension, so the title
            // derived in AddImageFromPath loses the last four digits of that number.
            string tempFileName = SettingsControl.TempMediaPath + DateTime.Now.Ticks.ToString();

            // The save result is not checked; if nothing was written, the load in AddImageFromPath
            // fails and the user sees the "not an image" message.
            bool success = database.SaveMediaFileToDisk(currentMediaId, tempFileName);
            AddImageFromPath(tempFileName, "", options.ShowMediaPreview);

            try
            {
                // Delete errors are ignored because by now the copy is already in the database or
                // the import has failed.
                System.IO.File.Delete(tempFileName);
            }
            catch { }
        }

        /// <summary>
        /// Removes a media item from the visit that owns it, found through its VisitID and not
        /// necessarily the current visit, then deletes it from the database; false means only that
        /// the visit or the item in its list was not found, as the database result is ignored.
        /// </summary>
        private bool RemoveMedia(VisitMedia thumb)
        {
            MedicalVisit vis = MedicalVisit.FindVisitById(visits, thumb.VisitID);

            if (vis == null)
                return false;

            if (!vis.Medias.Remove(thumb))
                return false;

            // The preview is cleared first when the removed item is the selected one, so the panel
            // does not keep showing a deleted item.
            if (thumbnailBar.GetSelectedThumbnail() == thumb)
                ClearMediaPreview(true);

            bool success = database.DeleteThumbnailAndMedia(thumb.ID);

            return true;
        }

        private void HandleMediaChanged(VisitMedia thumb)
        {
            if (currentVisit == null || thumb == null)
                return;

            
            // Selecting the media already shown just switches to the Media section without
            // reloading it; videos fall through and are requested again.
            if (thumb.ID == currentMediaId && thumb.MediaType != MediaType.Video)
            {
                SelectSection(MedicalVisitControlSection.Media);
                return;
            }

            if (thumb.VisitID != currentVisit.ID)
            {
                // For media of another visit, SelectVisitItem switches to that visit and selects
                // the media when the option is set; otherwise the media is requested below while
                // the current visit stays.
                if (options.VisitFollowsImageSelection)
                {
                    bool success = SelectVisitItem(thumb.VisitID, thumb.ID, true);
                    return;
                }
            }

            bool res = database.VisitMediaRequest(thumb.ID);
        }

        private void ClearMediaPreview(bool clearThumbSelection)
        {
            // The old bitmap is disposed before the reference is dropped so its resources are
            // released right away.
            if (picturePanel.Image != null)
                picturePanel.Image.Dispose();
            picturePanel.Image = null;
            try
            {
                // Player errors are swallowed so clearing the picture and the ID below still
                // happens.
                mediaPlayer.FileName = "";
                mediaPlayer.Stop();
            }
            catch (Exception)
            {

            }
            // Resetting to 0 marks "no media selected", which makes RefreshSelectedMedia return
            // without doing anything.
            currentMediaId = 0;

            if (clearThumbSelection)
            {
                bool tmpVar = thumbnailBar.SetSelectThumbnail(null, false);
            }
        }

        #endregion --- Handling external requests ---

        #region --- Dicom View ---

        private bool AddDicomFiles()
        {
            if (currentVisit == null)
                return false;


            // read dicom
            Brividor.ImageToolsLibrary.Dicom.DDecoder ddec = new Brividor.ImageToolsLibrary.Dicom.DDecoder();

            LogHelper.LogMe("Choosing Dicom-files...");

            OpenFileDialog fileSelectDialogDicom = new OpenFileDialog();
            fileSelectDialogDicom.Filter =
                SettingsControl.AllDicomFilterString;
            fileSelectDialogDicom.Multiselect = true;
            DialogResult dr = fileSelectDialogDicom.ShowDialog();
           
            // The names are read before the dialog is disposed; the result is checked only
            // afterwards.
            string[] fileNames = fileSelectDialogDicom.FileNames;
            fileSelectDialogDicom.Dispose();

            if (dr != DialogResult.OK)
                return false;

            // success starts true and is ANDed per file, so one failure makes the result false
            // while the remaining files are still processed.
            bool success = true;

            foreach (string fileName in fileNames)
            {
                LogHelper.LogMe("loading Dicom file: " + fileName);
                string filePreview = Path.GetFileNameWithoutExtension(fileName);
                Bitmap theImage = null;
                try
                {
                    ddec.DicomFileName = fileName;
                    if (!ddec.dicomFileReadSuccess)
                        throw new Exception("Dicom file could not be read.");
                    theImage = ddec.GetImage();

                    if (theImage == null)
                        throw new Exception(Strings.LocalizedResources.DicomError + "(Raw-Pointer was null.)");

                    // AddBitmapToVisit returns 0 both on failure and when the user cancels the
                    // dialog, so a cancel also makes the overall result false.
                    success &= AddBitmapToVisit(filePreview, options.ShowMediaPreview, theImage, fileName) != 0;
                }
                catch (Exception ex)
                {
                    string message = "Failed to read file from disk: " + fileName
                        + "\r\nDb-Error: " + ex.Message;
                    MessageBox.Show(this, message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    success = false;

                    LogHelper.LogMe(message);
                    database.MainDB.LogErrorSilent(ex);
                }
                finally
                {
                    // The decoded bitmap is disposed after every file, stored or not;
                    // AddBitmapToVisit keeps only the thumbnail it makes from it.
                    if (theImage != null)
                    {
                        theImage.Dispose();
                        theImage = null;
                    }
                }
            }
           

            return success;
        }

        // returns the DB-ID of the newly added thumbnail and adds it to the database
        private int AddBitmapToVisit(string filePreview, bool showImageDescriptionDialog, Bitmap theImage, string fileName)
        {
            // Unlike AddImageToVisit, this does not dispose the bitmap on cancel, since the caller
            // owns it, and does not read an image back from the dialog.
            string longDesc = null;
            string[] tags = null;

            if (showImageDescriptionDialog)
            {
                LogHelper.LogMe("--- showing image description dialog. ----------------------");

                MediaPreviewDialog d = new MediaPreviewDialog(null, options.RecentMediaTags);
                d.Image = theImage;
                d.ShortDescription = filePreview;
                if (d.ShowDialog() == DialogResult.Cancel)
                {
                    d.Dispose();
                    return 0;
                }

                filePreview = d.ShortDescription;
                longDesc = d.LongDescription;
                tags = d.Tags;
                options.AddToRecentMediaTags(tags);
                d.Dispose();
            }


            Image thumbnailImage;
            try
            {
                thumbnailImage = ImageToolsHelper.GetSquareThumbnail(theImage, 40);
            }
            catch (Exception ex)
            {
                LogHelper.LogMe("could not write squared thumbnail file: ");
                database.MainDB.LogErrorSilent("medicalVisitControl -> analyse file path: " + fileName);
                DialogResult dr = MessageBox.Show(ex.Message, Strings.LocalizedResources.ErrorString);
                return 0;
            }

            // write to database
            int thumbnailID = 0;
            SplashScreen.StartSplashScreen(false, false, false);
            SplashScreen.StatusText = LocalizedResources.PleaseWaitString;
            try
            {
                // The extension is stored without its dot: "scan.dcm" gives ".dcm" and then "dcm";
                // a name without an extension gives "".
                string ext = Path.GetExtension(fileName);
                if (ext.StartsWith("."))
                    ext = ext.Substring(1);

                // The original file bytes are stored unchanged as DICOM media, so the decoded
                // bitmap is only used for the dialog and the thumbnail.
                thumbnailID = database.AddThumbnailAndMediaToVisit(currentVisit.ID,
                   currentVisit.DoctorIndex,
                   ImageToolsHelper.FileToByteArray(fileName),
                   thumbnailImage,
                    filePreview,
                    longDesc,
                    tags,
                    MediaType.Dicom,
                    ext,
                    fileName);

                SplashScreen.CloseForm(true);
            }
            catch (Exception ex)
            {
                SplashScreen.CloseForm(true);
                string msg = "Error while writing image thumbnail to DB: " + ex.Message;
                LogHelper.LogMe(msg);
                database.MainDB.LogErrorSilent(ex);
                DialogResult dr = MessageBox.Show(msg);
            }


            if (thumbnailID == 0)
                return 0;

            LogHelper.LogMe("adding image to visit structure and thumbbar...");

            // add thumbnail to visit structure and thumbnail bar
            VisitMedia med = new VisitMedia(thumbnailID, filePreview, thumbnailImage, currentVisit.ID,
                currentVisit.DateTime, fileName);
            med.LongDescription = longDesc;
            med.Tags = tags;

            med.MediaType = MediaType.Dicom;

            currentVisit.Medias.Add(med);

            string ttt = "ID: " + med.ID.ToString() + " - " + LocalizedResources.DateString + ": "
                + med.DateTime.ToString(SettingsControl.DateFormatShortString);
            int dummy = thumbnailBar.AddThumbnail(thumbnailImage, med.Title, ttt, med);

            LogHelper.LogMe("exiting...");

            return thumbnailID;
        }

        #endregion --- Dicom View ---

        /// <summary>
        /// Same as the filtered version but with no initial folder and no export path.
        /// </summary>
        private int OpenMediaFile(bool showMediaPreview)
        {
            return OpenMediaFileFiltered("", "", showMediaPreview);
        }
        
        private int OpenMediaFileFiltered(string visitCameraImportPath, string visitCameraExportPath, bool showMediaPreview)
        {
            if (currentVisit == null)
                return 0;
            
            OpenFileDialog fileSelectDialog = new OpenFileDialog();
            fileSelectDialog.InitialDirectory = visitCameraImportPath;
            // With the preview the dialog offers images and DICOM and starts at the remembered
            // filterIndex; without it only DICOM files can be picked.
            if (showMediaPreview)
            {
                fileSelectDialog.Filter = filterLabel2 + imageFilterPattern
                    + dicomFilterPattern + SettingsControl.AllDicomFilterString;
                fileSelectDialog.FilterIndex = filterIndex;
            }
            else
            {
                fileSelectDialog.Filter = SettingsControl.AllDicomFilterString;
            }

            
            if (fileSelectDialog.ShowDialog() != DialogResult.OK)
                return 0;

            string fileName = fileSelectDialog.FileName;
            LogHelper.LogMe("Importing Camera Image from: " + fileName);

            // The chosen filter is remembered only in preview mode, so a DICOM-only dialog never
            // overwrites the user's last filter choice.
            if (showMediaPreview)
                filterIndex = fileSelectDialog.FilterIndex;

            fileSelectDialog.Dispose();

            // The chosen path and the export path are handed to AddMediaFile, and its result is
            // returned as is.
            return AddMediaFile(visitCameraExportPath, showMediaPreview, fileName);
        }

        #endregion --- Medias Members ---
    }
}
