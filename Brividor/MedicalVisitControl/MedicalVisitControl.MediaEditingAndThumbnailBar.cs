/*
 * Manages the media attached to the current visit and the thumbnail strip that shows them.
 * AddMediaFile, EditMediaDetails and EditImageExternally each run a dialog or an external program,
 * write the result to the database, and then update currentVisit.Medias and thumbnailBar so the
 * in-memory list and the strip stay in step. Search helpers gather media, either from the loaded
 * visits or from a database query, and let the user pick one in MediaSearchResultsDialog;
 * NavigateToSelectedMedia then loads that media's patient and visit. The remaining members move
 * the split container's splitter to show or hide the thumbnail bar, and read the bar's state back
 * from the splitter position.
 */
using App.Appointments;
using Brividor.AppointmentClassLibrary;
using Brividor.ClientClassLibrary;
using Brividor.ImageToolsLibrary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using App;
using LogHelper = Brividor.MedicalCabinetDatabase.LogHelper;

namespace Brividor.MedicalVisitControl
{
	public partial class MedicalVisitControl : UserControl, IMediaSupplier
	{
		/// <summary>
		/// Returns the new media ID, or 0 when the user cancels the preview or the database insert
		/// throws, so callers can treat 0 as nothing added. The title defaults to the file name
		/// without its extension, prefixed by shortDescription and a separator piece when one is
		/// given. doImage only decides whether the dialog's player is shown and loaded with the
		/// file.
		/// </summary>
		private int AddMediaFile(string shortDescription, bool doImage, string externalImage)
		{
			ImageToolsHelper.FileToByteArray(externalImage);
			string mediaTitle = EncodedStringTable.ReadString(27168);
			string longDescription;
			string[] tags;
			// Path.GetFileNameWithoutExtension can throw on invalid path characters; the empty
			// catch then keeps the title read from the string table just above.
			try
			{
				mediaTitle = Path.GetFileNameWithoutExtension(externalImage);
				if (!string.IsNullOrEmpty(shortDescription))
				{
					mediaTitle = shortDescription + EncodedStringTable.ReadString(3996) + mediaTitle;
				}
			}
			catch
			{
			}
			LogHelper.LogMe(EncodedStringTable.ReadString(27191));
			// A null first argument starts the dialog with no preset tags, whereas
			// EditMediaDetails passes the item's existing tags.
			MediaPreviewDialog mediaPreviewDialog = new MediaPreviewDialog(null, this.options.RecentMediaTags);
			mediaPreviewDialog.ShortDescription = mediaTitle;
			if (doImage)
			{
				mediaPreviewDialog.MediaPlayerVisible = true;
				mediaPreviewDialog.AudioVideoFileName = externalImage;
			}
			else
			{
				mediaPreviewDialog.MediaPlayerVisible = false;
			}
			// Cancel ends the method before anything is written or any tags are recorded; any
			// other result counts as acceptance.
			if (mediaPreviewDialog.ShowDialog() == DialogResult.Cancel)
			{
				mediaPreviewDialog.Dispose();
				return 0;
			}
			mediaTitle = mediaPreviewDialog.ShortDescription;
			longDescription = mediaPreviewDialog.LongDescription;
			tags = mediaPreviewDialog.Tags;
			this.options.AddToRecentMediaTags(tags);
			mediaPreviewDialog.Dispose();
            LogHelper.LogMe(EncodedStringTable.ReadString(27298));
			// Lower-casing makes the list lookups below case-insensitive: for example, "CLIP.MP3"
			// yields ".mp3", leading dot included.
			string extension = Path.GetExtension(externalImage).ToLower();
			Image thumb;
			MediaType mediaType;
			// The lower-cased extension is checked against ButtonTexts before SectionTitles, so an
			// extension in both lists becomes Audio.
			if (Array.IndexOf<string>(this.ButtonTexts, extension) != -1)
			{
				LogHelper.LogMe(EncodedStringTable.ReadString(27387));
				mediaType = MediaType.Audio;
				thumb = LocalizedResources.tape40;
			}
			else
			{
				if (Array.IndexOf<string>(this.SectionTitles, extension) != -1)
				{
					LogHelper.LogMe(EncodedStringTable.ReadString(27468));
					mediaType = MediaType.Video;
					thumb = LocalizedResources.film40;
				}
				else
				{
					LogHelper.LogMe(EncodedStringTable.ReadString(27549));
					mediaType = MediaType.Other;
					// An extension found in neither list is stored as Other, with the file's shell
					// icon as its thumbnail; if icon extraction throws, the fixed clipboard image
					// is used instead.
					try
					{
						thumb = FileIconExtractor.GetFileIcon(externalImage, FileIconExtractor.IconSize.Large, false).ToBitmap();
					}
					catch
					{
						thumb = LocalizedResources.clipboard;
					}
				}
			}
			int mediaId = 0;
			// The splash screen covers the database write, and both the success path and the
			// failure path close it before any message box appears.
			Brividor.CommonElleliaHelpers.SplashScreen.StatusText = LocalizedResources.PleaseWaitString;
			Brividor.CommonElleliaHelpers.SplashScreen.StartSplashScreen(false, false, false);
			try
			{
				string fileType = "";
				// Path.GetExtension gives an empty string for a file without an extension, and
				// Substring(1) would throw on that. Otherwise the dot is dropped, so ".mp4"
				// becomes "mp4".
				if (extension.Length > 0)
				{
					fileType = extension.Substring(1);
				}
				mediaId = this.database.AddThumbnailAndMediaToVisit(this.currentVisit.ID, this.currentVisit.DoctorIndex, ImageToolsHelper.FileToByteArray(externalImage), thumb, mediaTitle, longDescription, tags, mediaType, fileType, externalImage);
				Brividor.CommonElleliaHelpers.SplashScreen.CloseForm(true);
			}
			catch (Exception ex)
			{
				string stringToDisplay = EncodedStringTable.ReadString(27640);
				Brividor.CommonElleliaHelpers.SplashScreen.CloseForm(true);
				Brividor.CommonElleliaHelpers.Win32MessageBox.Show(ex.Message, stringToDisplay);
				LogHelper.LogMe(stringToDisplay + EncodedStringTable.ReadString(16929) + ex.Message);
			}
			// mediaId is still 0 here only when the insert threw, so nothing is added to the visit
			// or the bar.
			if (mediaId == 0)
			{
				return 0;
			}
			// The in-memory record mirrors what was just stored, so the visit list and the bar
			// show the new item without reloading from the database.
			VisitMedia visitMedia = new VisitMedia(mediaId, mediaTitle, thumb, this.currentVisit.ID, this.currentVisit.DateTime, externalImage);
			visitMedia.LongDescription = longDescription;
			visitMedia.Tags = tags;
			visitMedia.MediaType = mediaType;
			this.currentVisit.Medias.Add(visitMedia);
			// The label joins the media ID and the visit date, formatted with a string-table
			// format, using fixed pieces from the string table and LocalizedResources.DateString;
			// EditImageExternally builds the same label.
			string label = string.Concat(new string[]
			{
				EncodedStringTable.ReadString(25988),
				visitMedia.ID.ToString(),
				EncodedStringTable.ReadString(16899),
				LocalizedResources.DateString,
				EncodedStringTable.ReadString(16929),
				visitMedia.DateTime.ToString(EncodedStringTable.ReadString(16784))
			});
			this.thumbnailBar.AddThumbnail(thumb, visitMedia.Title, label, visitMedia);
			LogHelper.LogMe(EncodedStringTable.ReadString(27717));
			return mediaId;
		}

		/// <summary>
		/// Lets the user change the title, long description and tags of an existing item; its
		/// content is only previewed and is not written here. Image and Dicom items are decoded
		/// into an Image for the preview, audio and video go to a temporary file for the player,
		/// and other types show text only.
		/// </summary>
		private void EditMediaDetails(VisitMedia theVisitMedia)
		{
			MediaPreviewDialog mediaPreviewDialog = new MediaPreviewDialog(theVisitMedia.Tags, this.options.RecentMediaTags);
			mediaPreviewDialog.ImageSizeVisible = false;
			mediaPreviewDialog.ShortDescription = theVisitMedia.Title;
			mediaPreviewDialog.LongDescription = theVisitMedia.LongDescription;
			Image image = null;
			string audioVideoFileName = null;
			if (theVisitMedia.MediaType == MediaType.Image)
			{
				// The stored bytes are decoded into an Image, which is disposed after the dialog
				// closes.
				image = ImageToolsHelper.ByteArrayToImage(this.database.GetMediaRaw(theVisitMedia.ID));
				mediaPreviewDialog.Image = image;
			}
			else
			{
				if (theVisitMedia.MediaType == MediaType.Dicom)
				{
					// The Dicom decoder takes a file name, so the stored bytes pass through a
					// temporary file that is deleted once decoding ends; if the read fails, no
					// image is shown.
					string tempFileName = Path.GetTempFileName();
					byte[] mediaRaw = this.database.GetMediaRaw(theVisitMedia.ID);
					File.WriteAllBytes(tempFileName, mediaRaw);
                    Brividor.ImageToolsLibrary.Dicom.DDecoder dDecoder = new Brividor.ImageToolsLibrary.Dicom.DDecoder();
					dDecoder.DicomFileName = tempFileName;
					if (dDecoder.dicomFileReadSuccess)
					{
						image = dDecoder.GetImage();
						mediaPreviewDialog.Image = image;
					}
					File.Delete(tempFileName);
				}
				else
				{
					if (theVisitMedia.MediaType == MediaType.Video || theVisitMedia.MediaType == MediaType.Audio)
					{
						// This temporary file has to outlive ShowDialog because the player reads
						// it while the dialog is open; it is deleted afterwards.
						audioVideoFileName = Path.GetTempFileName();
						byte[] mediaRaw2 = this.database.GetMediaRaw(theVisitMedia.ID);
						File.WriteAllBytes(audioVideoFileName, mediaRaw2);
						mediaPreviewDialog.AudioVideoFileName = audioVideoFileName;
					}
				}
			}
			// Only OK writes anything. The database row and the thumbnail title are updated from
			// the same values, so they match.
			if (mediaPreviewDialog.ShowDialog() == DialogResult.OK)
			{
				this.options.AddToRecentMediaTags(mediaPreviewDialog.Tags);
				theVisitMedia.Title = mediaPreviewDialog.ShortDescription;
				theVisitMedia.LongDescription = mediaPreviewDialog.LongDescription;
				theVisitMedia.Tags = mediaPreviewDialog.Tags;
				this.database.ModifyMedia(theVisitMedia.ID, theVisitMedia.Title, theVisitMedia.LongDescription, theVisitMedia.Tags);
				bool modified = this.thumbnailBar.ModifyThumbnail(theVisitMedia, theVisitMedia.Title, null);
			}
			// Only one of image and audioVideoFileName is ever set, so this disposes whichever resource the
			// branch above created.
			if (image != null)
			{
				image.Dispose();
			}
			else
			{
				if (audioVideoFileName != null)
				{
					File.Delete(audioVideoFileName);
				}
			}
			mediaPreviewDialog.Dispose();
		}

		/// <summary>
		/// Round-trips the current media through the configured external editor. The stored file is
		/// converted to a BMP at a path derived from reportTitle, the editor runs on it and is
		/// awaited, and the edited BMP is then re-encoded as PNG or JPEG per
		/// options.ImageSaveFormat and written back with a new square thumbnail. reportTitle itself
		/// is the path of the re-encoded file, and earlier files at these paths are deleted before
		/// reuse.
		/// </summary>
		private void EditImageExternally()
		{
			if (!File.Exists(this.options.ExternalImageEditorFileName))
			{
				DialogResult dialogResult = MessageBox.Show(this, LocalizedResources.NoEditorString, LocalizedResources.WarningString, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			string bmpFileName = this.reportTitle + EncodedStringTable.ReadString(27778);
			// Any failure while extracting or converting the stored file ends the method silently,
			// before the editor is started.
			try
			{
				string storedFileName = this.reportTitle + EncodedStringTable.ReadString(27787);
				File.Delete(storedFileName);
				bool saved = this.database.SaveMediaFileToDisk(this.currentMediaId, storedFileName);
				// Loading through Bitmap turns whatever format was stored into a BMP for the
				// editor. The bitmap is disposed before the stored copy is deleted, because GDI+
				// keeps a source file locked while the Bitmap lives.
				Bitmap bitmap = new Bitmap(storedFileName);
				File.Delete(bmpFileName);
				bitmap.Save(bmpFileName, System.Drawing.Imaging.ImageFormat.Bmp);
				bitmap.Dispose();
				File.Delete(storedFileName);
			}
			catch
			{
				return;
			}
			ProcessStartInfo proccessInfoStruct = new ProcessStartInfo(this.options.ExternalImageEditorFileName, EncodedStringTable.ReadString(27796) + bmpFileName + EncodedStringTable.ReadString(27796));
			Process process = null;
			Brividor.CommonElleliaHelpers.SplashScreen.StatusText = EncodedStringTable.ReadString(27799);
			Brividor.CommonElleliaHelpers.SplashScreen.StartSplashScreen(false, false, false);
			// The splash screen covers only the process start. The finally block closes it whether
			// Process.Start succeeds or throws; on failure the BMP is removed and nothing else
			// changes.
			try
			{
				process = Process.Start(proccessInfoStruct);
			}
			catch (Exception ex)
			{
				LogHelper.LogMe(EncodedStringTable.ReadString(27826) + ex.Message);
				File.Delete(bmpFileName);
				return;
			}
			finally
			{
				Brividor.CommonElleliaHelpers.SplashScreen.CloseForm(true);
			}
			// Blocks the UI thread until the editor exits, so the BMP is read back only after the
			// user closes the editor. Exceptions while waiting, such as WaitForInputIdle on a
			// process without a graphical interface, are swallowed and the reload still runs.
			try
			{
				bool inputIdle = process.WaitForInputIdle();
				process.WaitForExit();
				process.Dispose();
			}
			catch
			{
			}
			byte[] encodedImage = null;
			Image image = null;
			try
			{
				// The loaded image becomes the new displayed image, and the bytes of the
				// re-encoded file at reportTitle become the stored media content.
				image = this.LoadImageFile(bmpFileName);
				File.Delete(this.reportTitle);
				if (this.options.ImageSaveFormat == ImageSaveFormat.Png)
				{
					image.Save(this.reportTitle, System.Drawing.Imaging.ImageFormat.Png);
				}
				else
				{
					image.Save(this.reportTitle, System.Drawing.Imaging.ImageFormat.Jpeg);
				}
				encodedImage = ImageToolsHelper.FileToByteArray(this.reportTitle);
			}
			catch (Exception ex2)
			{
				LogHelper.LogMe(EncodedStringTable.ReadString(27877) + ex2.Message);
				encodedImage = null;
			}
			// A null encodedImage means the edited file could not be loaded or re-encoded; the stored
			// media is left untouched.
			if (encodedImage == null)
			{
				if (image != null)
				{
					image.Dispose();
				}
				File.Delete(this.reportTitle);
				DialogResult dialogResult2 = Brividor.CommonElleliaHelpers.Win32MessageBox.Show(EncodedStringTable.ReadString(27930));
				return;
			}
			Image squareThumbnail;
			try
			{
				// A failure here discards the edit, after the re-encoded file is removed and the
				// message is shown.
				squareThumbnail = ImageToolsHelper.GetSquareThumbnail(image, 40);
			}
			catch (Exception ex3)
			{
				File.Delete(this.reportTitle);
				Brividor.CommonElleliaHelpers.Win32MessageBox.Show(ex3.Message, EncodedStringTable.ReadString(25789));
				return;
			}
			// The old record is looked up through the bar by ID and removed from the visit list.
			// It is replaced by a new object with the same ID, title, descriptions, tags and file
			// name, but with the new thumbnail and type Image.
			VisitMedia visitMedia = (VisitMedia)this.thumbnailBar.FindThumbnailByComparer(new MediaIdComparer(), this.currentMediaId);
			bool removed = this.currentVisit.Medias.Remove(visitMedia);
			// The panel's previous image is disposed before the new one is assigned; the panel
			// then holds image, so it is not disposed here.
			if (this.picturePanel.Image != null)
			{
				this.picturePanel.Image.Dispose();
			}
			this.picturePanel.Image = image;
			this.picturePanel.SetImageProperties(null);
			// The row keeps its ID; only the content and thumbnail change, and the text fields are
			// written back unchanged.
			this.database.ModifyThumbnailAndImageToVisit(this.currentMediaId, encodedImage, squareThumbnail, visitMedia.Title, visitMedia.LongDescription, visitMedia.Tags);
			VisitMedia visitMedia2 = new VisitMedia(this.currentMediaId, visitMedia.Title, squareThumbnail, this.currentVisit.ID, this.currentVisit.DateTime, visitMedia.MediaFileName);
			visitMedia2.MediaType = MediaType.Image;
			visitMedia2.LongDescription = visitMedia.LongDescription;
			visitMedia2.Tags = visitMedia.Tags;
			this.currentVisit.Medias.Add(visitMedia2);
			string label = string.Concat(new string[]
			{
				EncodedStringTable.ReadString(25988),
				visitMedia2.ID.ToString(),
				EncodedStringTable.ReadString(16899),
				LocalizedResources.DateString,
				EncodedStringTable.ReadString(16929),
				visitMedia2.DateTime.ToString(EncodedStringTable.ReadString(16784))
			});
			// The bar entry moves from the old object to the new one, taking the new thumbnail and
			// a label in the same format AddMediaFile uses.
			bool modified = this.thumbnailBar.ModifyThumbnail(visitMedia, visitMedia2, squareThumbnail, visitMedia.Title, label);
			// Cleanup runs last, and its failures are ignored because the edit has already been
			// saved.
			try
			{
				File.Delete(this.reportTitle);
				File.Delete(bmpFileName);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Opens the current media in a non-modal DetachedForm, loaded with its raw bytes from the
		/// database. Nothing happens when no media is selected (ID 0), when the ID is not found, or
		/// when the type is neither Image nor Dicom.
		/// </summary>
		private void ShowDetachedMedia()
		{
			if (this.currentMediaId == 0)
			{
				return;
			}
			VisitMedia visitMedia = this.FindMediaById(this.currentMediaId);
			if (visitMedia == null || (visitMedia.MediaType != MediaType.Dicom && visitMedia.MediaType != MediaType.Image))
			{
				return;
			}
			VisitMediaPlusContent visitMedia2 = new VisitMediaPlusContent(visitMedia, this.database.GetMediaRaw(visitMedia.ID));
			DetachedForm detachedForm = new DetachedForm(this, visitMedia2);
			// Because the form is non-modal, it is disposed from its FormClosed handler rather
			// than after Show returns.
			detachedForm.FormClosed += new FormClosedEventHandler(this.OnDetachedFormClosed);
			detachedForm.Show();
		}

		private void OnDetachedFormClosed(object sender, FormClosedEventArgs e)
		{
			((DetachedForm)sender).Dispose();
		}

		/// <summary>
		/// Lists the media of every loaded visit, optionally limited to Image and Dicom items, each
		/// tagged with this.client's ID and name. Returns the item picked in the results dialog, or
		/// null unless that dialog ends with OK.
		/// </summary>
		internal VisitMediaPlusPatient SelectMediaFromVisits(bool imagesOnlyFilter)
		{
			List<VisitMediaPlusPatient> list = new List<VisitMediaPlusPatient>();
			foreach (MedicalVisit current in this.visits)
			{
				foreach (VisitMedia current2 in current.Medias)
				{
					if (imagesOnlyFilter)
					{
						if (current2.MediaType != MediaType.Image && current2.MediaType != MediaType.Dicom)
						{
							continue;
						}
					}
					list.Add(new VisitMediaPlusPatient(current2, this.client.ID, this.client.FullName));
				}
			}
			VisitMediaPlusPatient result = null;
			MediaSearchResultsDialog mediaSearchResultsDialog = new MediaSearchResultsDialog(this, list);
			if (mediaSearchResultsDialog.ShowDialog() == DialogResult.OK)
			{
				result = mediaSearchResultsDialog.SelectedMedia;
			}
			mediaSearchResultsDialog.Dispose();
			return result;
		}

		/// <summary>
		/// Searches all media and then switches the control to the chosen item's patient and visit;
		/// nothing changes if the patient lookup returns null. autoRequestMedia is off while the
		/// Memo section is selected and visits reload, and is restored at the end.
		/// HandleMediaChanged runs only if loading did not already select that media.
		/// </summary>
		internal void NavigateToSelectedMedia()
		{
			VisitMediaPlusPatient theMedia = this.FindMediaById();
			if (theMedia == null)
			{
				return;
			}
			Patient patient = this.database.ClientSupplier.GetPatient(theMedia.PatientID, false);
			if (patient != null)
			{
				bool savedAutoRequestMedia = this.autoRequestMedia;
				this.autoRequestMedia = false;
				this.SelectSection(MedicalVisitControlSection.Memo);
				this.LoadVisitsSynchronous(patient, theMedia.VisitID);
				if (this.currentMediaId != theMedia.ID)
				{
					this.HandleMediaChanged(theMedia);
				}
				this.SelectSection(MedicalVisitControlSection.Media);
				this.autoRequestMedia = savedAutoRequestMedia;
			}
		}

		/// <summary>
		/// A two-step modal search: FindMediaDialog collects criteria for database.FindVisitMedia,
		/// and the results dialog picks one item. Returns null when either dialog is not confirmed
		/// with OK.
		/// </summary>
		internal VisitMediaPlusPatient FindMediaById()
		{
			VisitMediaPlusPatient result = null;
			FindMediaDialog findMediaDialog = new FindMediaDialog(this);
			if (findMediaDialog.ShowDialog() == DialogResult.OK)
			{
				List<VisitMediaPlusPatient> list = this.database.FindVisitMedia(findMediaDialog.FindVisitMediaData);
				MediaSearchResultsDialog mediaSearchResultsDialog = new MediaSearchResultsDialog(this, list);
				if (mediaSearchResultsDialog.ShowDialog() == DialogResult.OK)
				{
					result = mediaSearchResultsDialog.SelectedMedia;
				}
				mediaSearchResultsDialog.Dispose();
			}
			findMediaDialog.Dispose();
			return result;
		}

		/// <summary>
		/// Opens the PowerPoint export dialog for all thumbnails currently in the bar, using the
		/// bar's large image list.
		/// </summary>
		private void RefreshThumbnails()
		{
			this.ExportToPowerpoint(this.thumbnailBar.GetThumbnails(), this.thumbnailBar.GetLargeImageList());
		}

		internal void ExportToPowerpoint(List<ListViewItem> selectedListViewItems, ImageList PrintImagesList)
		{
			this.ExportToPowerpoint(selectedListViewItems.ToArray(), PrintImagesList);
		}

		/// <summary>
		/// Each item's Tag must be a VisitMedia. IDs are collected in item order, so the two lists
		/// given to the exporter match by index.
		/// </summary>
		internal void ExportToPowerpoint(ListViewItem[] selectedListViewItems, ImageList PrintImagesList)
		{
			List<ListViewItem> list = new List<ListViewItem>();
			List<int> list2 = new List<int>();
			ListViewItem[] items = selectedListViewItems;
			for (int i = 0; i < items.Length; i++)
			{
				ListViewItem listViewItem = items[i];
				VisitMedia visitMedia = (VisitMedia)listViewItem.Tag;
				list2.Add(visitMedia.ID);
				list.Add(listViewItem);
			}
			PowerpointExporterForm powerpointExporterForm = new Brividor.ImageToolsLibrary.PowerpointExporterForm(this);
			powerpointExporterForm.SetImagesThumbnails(PrintImagesList, list, list2);
			powerpointExporterForm.ShowDialog();
			powerpointExporterForm.Dispose();
		}

		/// <summary>
		/// In a vertical split the bar lives in Panel1, which is made the container width minus
		/// DefaultWidth; in a horizontal split Panel2 is left DefaultHeight high. For example, a
		/// height of 600 and a DefaultHeight of 120 put the splitter at 480.
		/// </summary>
		private void ShowThumbnailBar()
		{
			if (this.splitOrientation == Orientation.Vertical)
			{
				this.splitContainer.SplitterDistance = this.splitContainer.Width - this.DefaultWidth;
			}
			else
			{
				this.splitContainer.SplitterDistance = this.splitContainer.Height - this.DefaultHeight;
			}
			this.thumbnailBar.SetShowHideIcon(false);
		}

		// Runs on a pool thread (OnAutoShowThumbnails calls it through BeginInvoke), so the bar
		// is shown on the control's own thread.
		private void ShowThumbnailBarAsync(object sender, EventArgs e)
		{
			// Invoke blocks the pool thread until the UI thread has finished ShowThumbnailBar.
			this.Invoke(new MethodInvoker(ShowThumbnailBar));
		}

		/// <summary>
		/// Collapses the bar's panel to 15 pixels (Panel1 when vertical, Panel2 when horizontal).
		/// That is below the 40-pixel threshold the ThumbnailBarShown getter uses, so the getter
		/// then reports the bar as hidden.
		/// </summary>
		private void HideThumbnailBar()
		{
			if (this.splitOrientation == Orientation.Vertical)
			{
				this.splitContainer.SplitterDistance = 15;
			}
			else
			{
				this.splitContainer.SplitterDistance = this.splitContainer.Height - 15;
			}
			this.thumbnailBar.SetShowHideIcon(true);
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool ThumbnailBarShown
		{
			// The state comes from the splitter alone, with a 40-pixel threshold: a vertical split
			// counts as shown when Panel1 is over 40 wide, a horizontal one when the splitter sits
			// above Height - 40. For example, with a height of 600 and a distance of 570, 570 is
			// not below 560, so the bar is hidden. It is false before splitContainer exists.
			get
			{
				if (this.splitContainer == null)
				{
					return false;
				}
				if (this.splitOrientation == Orientation.Vertical)
				{
					if (this.splitContainer.SplitterDistance > 40)
					{
						return true;
					}
				}
				else
				{
					if (this.splitContainer.SplitterDistance < this.splitContainer.Height - 40)
					{
						return true;
					}
				}
				return false;
			}
            set
            {
                // Without VisitPermission the setter leaves the splitter where it is.
                if (!VisitPermission)
                {
                    return;
                }

                if (value)
                {
                    this.ShowThumbnailBar();
                }
                else
                {
                    this.HideThumbnailBar();
                }
            }
		}

		public void ToggleThumbnailBar()
		{
			if (this.ThumbnailBarShown)
			{
				this.HideThumbnailBar();
			}
			else
			{
				this.ShowThumbnailBar();
			}
		}

		/// <summary>
		/// Marks the bar's show/hide icon, then stores in dragBounds, in screen coordinates, the
		/// bounds of the panel holding the bar: Panel1 for a vertical split, Panel2 for a
		/// horizontal one.
		/// </summary>
		private void CapturePanelScreenBounds()
		{
			this.thumbnailBar.SetShowHideIcon(true);
			
			if (this.splitOrientation == Orientation.Vertical)
			{
				this.dragBounds = this.splitContainer.RectangleToScreen(this.splitContainer.Panel1.Bounds);
			}
			else
			{
				this.dragBounds = this.splitContainer.RectangleToScreen(this.splitContainer.Panel2.Bounds);
			}
		}
	}
}
