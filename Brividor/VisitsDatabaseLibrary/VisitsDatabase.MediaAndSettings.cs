/*
 * Stores and retrieves a doctor's visit media, quick-insert text lists and per-doctor visit detail
 * settings for the VisitsDatabase class. Media metadata is kept as rows of the in-memory
 * thumbnails table and written with CommitThumbnailsOnly. The raw media bytes go to the database
 * or to a local directory, depending on the StoreMediaOnLocalDirectory option. thumbnailCache maps
 * a media ID to the bytes last added or modified, so GetMediaRaw can skip storage for them. The
 * settings and detach methods open and close the shared connection field around their work, while
 * the quick-insert methods create a connection of their own from mainDB.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.Data.Common;
using System.Drawing.Imaging;

using EmbeddedResources;
using Brividor.AppointmentClassLibrary;
using Brividor.ClientClassLibrary;
using Brividor.GenericDatabaseLibrary;
using Brividor.ImageToolsLibrary;
using Brividor.MedicalVisitControl;
using Brividor.Prestations;
using Brividor.WeeklyScheduleControl;

namespace VisitsDatabaseLibrary
{
    public partial class VisitsDatabase : IMedicalVisitDatabase, IMedicalMediaDatabase
    {

        #region IMedicalVisitDatabase Members

        /// <summary>
        /// Updates the stored visit through visDetach using the appointment's ID, client and date.
        /// It then copies the client and date into the cached visits row, so the in-memory table
        /// matches the database. Any exception is passed to mainDB.DataExceptionCaught and gives
        /// false. If no cached row exists, the method still returns true.
        /// </summary>
        public virtual bool DetachVisitFromAppointment(Appointment appointment)
        {
            visDetach.Parameters["@ID"].Value = appointment.ID;
            visDetach.Parameters["@ClientID"].Value = appointment.ClientID;
            visDetach.Parameters["@VisitDate"].Value = appointment.DateTime;
            try
            {
                connection.Open();
                visDetach.ExecuteNonQuery();
                // The connection is closed before the cached table is touched. The finally block
                // closes it again, which has no effect on a SqlConnection that is already closed.
                connection.Close();

                // The filter is built from the integer ID, for example "VisitID = 57", and only
                // the first matching row is updated.
                DataRow[] rows = visitsTable.Select(string.Format("VisitID = {0}", appointment.ID));
                if (rows.Length > 0)
                {
                    rows[0]["ClientID"] = appointment.ClientID;
                    rows[0]["DateTime"] = appointment.DateTime;
                }
            }
            catch (Exception ex)
            {
                mainDB.DataExceptionCaught(ex);
                return false;
            }
            finally
            {
                connection.Close();
            }
            return true;
        }

        /// <summary>
        /// Sends every entry of the list as a single batch on its own connection. The command text
        /// starts with one statement formatted with the list ID, and one statement is appended for
        /// each dictionary entry. With an empty dictionary, only that first statement runs.
        /// Exceptions are not caught here.
        /// </summary>
        public void SaveQuickInsertList(int customListID, Dictionary<string, string> quickTextEntries)
        {
            SqlConnection threadConnection = mainDB.CreateNewConnection();
            SqlCommand nextGetID = new SqlCommand(string.Format(StringResources.ReadPackedString(8575), customListID), threadConnection);
            threadConnection.Open();
            foreach (KeyValuePair<string, string> entry in quickTextEntries)
            {
                // Keys and values are placed into the SQL text rather than passed as parameters,
                // so each one goes through DatabaseHelper.EscapeSQLString before it is appended.
                nextGetID.CommandText += string.Format(StringResources.ReadPackedString(8688), DatabaseHelper.EscapeSQLString(entry.Key),
                    DatabaseHelper.EscapeSQLString(entry.Value), customListID);
            }
            nextGetID.ExecuteNonQuery();
            nextGetID.Dispose();
            threadConnection.Dispose();
        }

        /// <summary>
        /// Reads the entries of a list and its name in one query formatted with the list ID and the
        /// doctor index. The first result set gives the key and insert pairs, and the first column
        /// of the second result set's first row gives the name. On any failure, both the result and
        /// listName are null, so callers must treat null as "not loaded".
        /// </summary>
        public Dictionary<string, string> GetQuickInsertList(int customListID, int doctorIndexToDoubleCheck, 
            out string listName)
        {
            Dictionary<string, string> resultDict = new Dictionary<string,string>();
            SqlConnection threadConnection = mainDB.CreateNewConnection();
            try
            {
                SqlCommand cmd = new SqlCommand(string.Format(StringResources.ReadPackedString(8858), customListID, doctorIndexToDoubleCheck), 
                    threadConnection);
                threadConnection.Open();
                SqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    string key = reader[0].ToString();
                    string insert = reader[1].ToString();
                    // Dictionary.Add throws on a repeated key. A duplicate key in the result set
                    // therefore makes the whole call return null rather than a partial list.
                    resultDict.Add(key, insert);
                }
                reader.NextResult();
                reader.Read();
                // If the second result set has no row, reading reader[0] throws. A database NULL
                // also fails this string cast. Both cases end in the catch block.
                listName = (string)reader[0];
                cmd.Dispose();
            }
            catch
            {
                listName = null;
                return null;
            }
            finally
            {
                // Disposing the connection in finally also ends the reader, which is not disposed
                // on its own.
                threadConnection.Dispose();
            }
            return resultDict;
        }

        /// <summary>
        /// Walks detail types 0 to 23 and gives each setting the custom list of its default
        /// quick-insert type. Types mapping to None are left unchanged. The first detail type of
        /// each quick-insert type creates a list named after that type. Later detail types with the
        /// same quick-insert type reuse it: if types 3 and 7 share a type, one list is created and
        /// both settings get its ID. AllKindOfVisitDetailsSettings must hold at least 24 entries,
        /// indexed by detail type value.
        /// </summary>
        public void CreateDefaultVisitCustomLists(VisitControlOptions visitControlOptions, int doctorIndex)
        {
            Dictionary<QuickInsertType, int> listsAlreadyCreated = new Dictionary<QuickInsertType, int>();
            VisitDetailsType detailType;
            QuickInsertType listType;
            CustomList newList;
            string newListName;
            for (int i = 0; i < 24; i++)
            {
                detailType = (VisitDetailsType)i;
                listType = VisitControlOptions.GetDefaultQuickInsertType(detailType);
                if (listType != QuickInsertType.None)
                {
                    if (!listsAlreadyCreated.ContainsKey(listType))
                    {
                        newListName = VisitControlOptions.GetDefaultQuickInsertTypeName(listType);
                        newList = new CustomList() { DoctorIndex = doctorIndex, Name = newListName, Notes = StringResources.ReadPackedString(9308) };
                        ((ICustomListSupplier)MainDB).CreateCustomList(newList, false);

                        // The ID read from newList after CreateCustomList returns is the value
                        // that every later detail type with this quick-insert type receives.
                        listsAlreadyCreated.Add(listType, newList.ID);
                    }
                    visitControlOptions.AllKindOfVisitDetailsSettings[i].CustomListID = listsAlreadyCreated[listType];
                }
            }
        }

        /// <summary>
        /// Writes the detail settings followed by the values settings, running one command per
        /// setting on the shared connection. Doctor index 0 writes nothing, matching
        /// LoadDetailAndValuesSettings, which returns defaults for index 0. There is no
        /// transaction. If a command throws, settings already written stay written, and the
        /// exception propagates after finally closes the connection.
        /// </summary>
        public void SaveVisitDetailSettings(VisitControlOptions options, int doctorIndex)
        {
            if (doctorIndex == 0) { return; }
            VisitDetailSettings[] allSettings = new VisitDetailSettings[
                    options.AllKindOfVisitDetailsSettings.Length + options.VisitValuesSettings.Length];
            options.AllKindOfVisitDetailsSettings.CopyTo(allSettings, 0);
            options.VisitValuesSettings.CopyTo(allSettings, options.AllKindOfVisitDetailsSettings.Length);
            connection.Open();
            try
            {
            foreach (VisitDetailSettings setting in allSettings)
            {
                SqlCommand nextGetID = new SqlCommand();
                nextGetID.Connection = connection;
                nextGetID.CommandText = StringResources.ReadPackedString(9341);
                nextGetID.Parameters.AddWithValue("@doctorIndex", doctorIndex);
                nextGetID.Parameters.AddWithValue("@detailType", (int)setting.detailType);
                nextGetID.Parameters.AddWithValue("@generalIndex", setting.generalIndex);
                // A parameter given a plain null sends no value at all, so null texts are stored
                // as DBNull. The cast to object lets ?? combine a string with DBNull.
                nextGetID.Parameters.AddWithValue("@text", setting.text ?? (object)DBNull.Value);
                nextGetID.Parameters.AddWithValue("@text2", setting.text2 ?? (object)DBNull.Value);
                nextGetID.Parameters.AddWithValue("@text3", setting.text3 ?? (object)DBNull.Value);
                nextGetID.Parameters.AddWithValue("@imageIndex", setting.imageIndex);
                nextGetID.Parameters.AddWithValue("@height", setting.height);
                nextGetID.Parameters.AddWithValue("@generatesText", setting.generatesText);
                nextGetID.Parameters.AddWithValue("@customListID", setting.CustomListID);
                nextGetID.ExecuteNonQuery();
                nextGetID.Dispose();
            }
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Builds one settings entry for every VisitDetailsType value. Doctor index 0 gets the
        /// default array without touching the database. Each type is queried by doctor and type. A
        /// stored row is placed at the slot given by its generalIndex, while a missing row gets the
        /// default setting at the slot given by its type value.
        /// </summary>
        public VisitDetailSettings[] LoadDetailAndValuesSettings(int doctorIndex)
        {
            if (doctorIndex == 0)
            {
                return VisitControlOptions.CreateDefaultDetailAndValuesSettings();
            }
            // Types below 100 use their own value as the slot, and types from 100 upward go after
            // the first 24 slots. The array length equals the count of enum values, so it fits
            // only when those two ranges are contiguous.
            VisitDetailSettings[] allSettings = new VisitDetailSettings[Enum.GetValues(typeof(VisitDetailsType)).Length];
            connection.Open();
            try
            {
            int i = 0;
            int gen;
            // Always get all, in case we have older doctors without all types are introduced. Get defaults as necessary
            foreach (VisitDetailsType detailType in Enum.GetValues(typeof(VisitDetailsType)))
            {
                VisitDetailSettings settings = new VisitDetailSettings();
                settings.detailType = detailType;
                SqlCommand nextGetID = new SqlCommand();
                nextGetID.Connection = connection;
                nextGetID.CommandText = StringResources.ReadPackedString(10890);
                nextGetID.Parameters.AddWithValue("@doctorIndex", doctorIndex);
                nextGetID.Parameters.AddWithValue("@detailType", (int)detailType);
                SqlDataReader reader = nextGetID.ExecuteReader();

                if (reader.Read())
                {
                    // These direct casts throw on a database NULL. Such an exception leaves the
                    // loop, and finally closes the connection.
                    settings.CustomListID = (int)reader["customListID"];
                    gen = (int)reader["generalIndex"];
                    settings.generalIndex = gen;
                    settings.imageIndex = (int)reader["imageIndex"];
                    // GetPanel is called only after generalIndex and imageIndex have been assigned
                    // from the row.
                    settings.panel = settings.GetPanel();

                    settings.height = (int)reader["height"];

                    // DBNull.ToString returns an empty string, so a text saved as NULL is loaded
                    // as "" rather than null.
                    settings.text = reader["text"].ToString();
                    settings.text2 = reader["text2"].ToString();
                    settings.text3 = reader["text3"].ToString();
                    
                    settings.generatesText = (bool)reader["generatesText"];

                    reader.Close();
                    reader.Dispose();
                    nextGetID.Dispose();
                    i++;
                    // For types from 100 upward, the stored generalIndex is shifted by 24. For
                    // example, generalIndex 2 on type 102 goes to slot 26.
                    int ind = gen;
                    if ((int)detailType >= 100)
                    {
                        ind = ind + 24;
                    }
                    allSettings[ind] = settings;
                }
                else
                {
                    // The reader must be closed before the next type is read on the shared
                    // connection. A type with no stored row, as for a doctor saved before the
                    // type was introduced, gets its default setting in its default slot, and
                    // the stored settings of the other types are kept.
                    reader.Close();
                    reader.Dispose();
                    nextGetID.Dispose();
                    // Worked example: type 105 gives 105 - 100 + 24 = slot 29, while type 5 stays
                    // at slot 5.
                    int slot = (int)detailType >= 100 ? (int)detailType - 100 + 24 : (int)detailType;
                    // The full default array is built for each missing type, and only the entry at
                    // this slot is taken from it.
                    allSettings[slot] = VisitControlOptions.CreateDefaultDetailAndValuesSettings()[slot];
                }
            }
            }
            finally
            {
                // Closing the connection also ends any reader still open on it.
                connection.Close();
            }
            return allSettings;
        }

        /// <summary>
        /// Adds a media row, commits it, then stores the raw bytes and caches them. It returns the
        /// new media ID, or 0 if the commit fails, in which case no bytes are stored or cached.
        /// </summary>
        public virtual int AddThumbnailAndMediaToVisit(int visitID, int doctorIndex, byte[] byteArray, Image thumbnail,
            string title, string longDescription, string[] tags, MediaType mediaType, string extension, string mediaFileName)
        {
            DataRow myRow = thumbnailsTable.NewRow();
            myRow[StringResources.ReadPackedString(2936)] = doctorIndex;
            myRow["VisitID"] = visitID;

            // Only images and DICOM files keep a stored thumbnail, encoded as JPEG at quality 90.
            // Other media types get an icon when CreateVisitMedia loads them.
            if (mediaType == MediaType.Image || mediaType == MediaType.Dicom)
            {
                myRow["ThumbnailImage"] = ImageToolsHelper.ImageToByteArray(thumbnail, ImageFormat.Jpeg, 90);
            }
            else
            {
                myRow["ThumbnailImage"] = null;
            }
            myRow["LongDescription"] = longDescription;
            myRow["Title"] = title;
            myRow["MediaName"] = mediaFileName;

            myRow["MediaType"] = (int)mediaType;
            myRow["Tags"] = VisitMedia.GenerateTagsString(tags);

            thumbnailsTable.Rows.Add(myRow);
            try
            {
                CommitThumbnailsOnly();
            }
            catch (Exception ex)
            {
                mainDB.DataExceptionCaught(ex);
                return 0;
            }
            // ThumbnailID is read only after the commit. The value the row holds at that point
            // keys both the stored bytes and the cache entry.
            int id = (int)myRow["ThumbnailID"];

            if (!visitsControl.Options.StoreMediaOnLocalDirectory)
            {
                AddMediaToDatabase(id, byteArray, extension, mediaType);
            }
            else
            {
                AddMediaToLocalDirectory(id, byteArray);
            }
            // The cache holds the full bytes passed in, not the thumbnail, so GetMediaRaw can
            // return them without reading storage.
            thumbnailCache.Add(id, byteArray);
            return id;
        }

        /// <summary>
        /// Replaces the metadata, the thumbnail and the bytes of existing media. Commit exceptions
        /// are not caught here. The media is stored again as MediaType.Image, with the extension
        /// chosen by ImageSaveFormat. The cache entry is overwritten, or created if absent.
        /// </summary>
        public virtual void ModifyThumbnailAndImageToVisit(int mediaID, byte[] byteArray, Image thumbnail,
            string title, string longDescription, string[] tags)
        {
            DataRow[] rows = thumbnailsTable.Select(string.Format("ThumbnailID = {0}", mediaID));
            if (rows.Length > 0)
            {
                rows[0]["LongDescription"] = longDescription;
                rows[0]["Title"] = title;
                rows[0]["Tags"] = VisitMedia.GenerateTagsString(tags);
                rows[0]["ThumbnailImage"] = ImageToolsHelper.ImageToByteArray(thumbnail, ImageFormat.Jpeg, 90);
            }
            CommitThumbnailsOnly();

            try
            {
                // The database copy is removed whatever the storage option. Failures are ignored,
                // so a missing old copy does not stop the new bytes from being stored.
                DeleteMediaInDatabase(mediaID);
            }
            catch
            {
                // Don't bother
            }

            string fileExtension;
            if (visitsControl.Options.ImageSaveFormat == ImageSaveFormat.Jpeg)
            {
                fileExtension = StringResources.ReadPackedString(11243);
            }
            else
            {
                fileExtension = StringResources.ReadPackedString(11250);
            }

            if (!visitsControl.Options.StoreMediaOnLocalDirectory)
            {
                bool done = AddMediaToDatabase(mediaID, byteArray, fileExtension, MediaType.Image);
            }
            else
            {
                AddMediaToLocalDirectory(mediaID, byteArray);
            }

            thumbnailCache[mediaID] = byteArray;
        }

        public virtual VisitMedia GetVisitMedia(int mediaID)
        {
            return GetVisitMedia(mediaID, false);
        }

        /// <summary>
        /// Finds media by ID in the cached thumbnails table and returns null when it is absent.
        /// With loadFromDB set, a missing row is fetched with the by-ID select command. The adapter
        /// is then reset to the by-visit command that its other fills use. The thumbnails are
        /// committed before returning, whether or not media was found.
        /// </summary>
        public virtual VisitMedia GetVisitMedia(int mediaID, bool loadFromDB)
        {
            DataRow[] dataRows = thumbnailsTable.Select(string.Format("ThumbnailID = {0}", mediaID));
            if (dataRows.Length == 0 && loadFromDB)
            {
                thumbDataAdapter.SelectCommand = thumbSelectByID;
                thumbDataAdapter.SelectCommand.Parameters["@ID"].Value = mediaID;
                thumbDataAdapter.Fill(dataSet, thumbnailsTableName);
                thumbDataAdapter.SelectCommand = thumbSelectByVisitID;
                dataRows = thumbnailsTable.Select(string.Format("ThumbnailID = {0}", mediaID));
            }
            VisitMedia result = null;
            if (dataRows.Length > 0)
            {
                // DateTime.Now is only a placeholder. It is replaced below when the visit is in
                // visitsTable; otherwise the media carries the current time.
                result = CreateVisitMedia(dataRows[0], DateTime.Now);
                if (visitsTable.Select("VisitID = " + result.VisitID.ToString()).Length > 0)
                {
                    result.DateTime = GetVisitDateTime(result.VisitID); // So that we have the true datetime, 
                    // regardless or whether this thumbnail has been loaded when visit has been modified
                }
            }
            CommitThumbnailsOnly();
            return result;
        }

        /// <summary>
        /// Converts a thumbnails row into a VisitMedia. Nullable text columns go through
        /// GetNullableTypeFromDB. The thumbnail is decoded from stored bytes for images and DICOM
        /// files. Audio and video use fixed icons, and Other uses the system icon for the file
        /// name. A MediaType value outside these cases leaves the thumbnail null.
        /// </summary>
        private VisitMedia CreateVisitMedia(DataRow row, DateTime dt)
        {
            int mediaID = (int)row["ThumbnailID"];
            int visitID = (int)row["VisitID"];
            string title = (string)GetNullableTypeFromDB(row["Title"]);
            string tags = (string)GetNullableTypeFromDB(row["Tags"]);
            string longDescription = (string)GetNullableTypeFromDB(row["LongDescription"]);
            string mediaName = (string)GetNullableTypeFromDB(row["MediaName"]);
            MediaType type = (MediaType)(int)row["MediaType"];
            Image thumbnail = null;
            switch (type)
            {
                case MediaType.Image:
                case MediaType.Dicom:
                    thumbnail = ImageToolsHelper.ByteArrayToImage((byte[])row["ThumbnailImage"]);
                    break;
                case MediaType.Audio:
                    thumbnail = LocalizedStrings.tape40;
                    break;
                case MediaType.Video:
                    thumbnail = LocalizedStrings.film40;
                    break;
                case MediaType.Other:
                    // Icon extraction can throw for an unknown or invalid name, so the generic
                    // information icon is used instead.
                    try
                    {
                        thumbnail = FileIconExtractor.GetFileIcon(mediaName, FileIconExtractor.IconSize.Small, false).ToBitmap();
                    }
                    catch
                    {
                        thumbnail = SystemIcons.Information.ToBitmap();
                    }
                    break;
            }
            VisitMedia media = new VisitMedia(mediaID, title, thumbnail, visitID, dt, mediaName);
            media.MediaType = type;
            media.LongDescription = longDescription;
            media.TagsString = tags;
            return media;
        }

        /// <summary>
        /// Starts a background load of one media item. It returns true only when the load has
        /// started; the result arrives through MediaRequestWorker.
        /// </summary>
        public virtual bool VisitMediaRequest(int mediaID)
        {
            int count = 0;
            // Waits for the worker while sleeping on the calling thread. Tracing the counter: the
            // post-increment passes 20 on the 22nd pass, so the wait lasts at most 22 × 100 ms =
            // 2.2 s.
            while (imageBackWorker.IsBusy)
            {
                System.Threading.Thread.Sleep(100);
                if (count++ > 20)
                {
                    break;
                }
            }
            if (imageBackWorker.IsBusy)
            {
                DialogResult res = MessageBox.Show("No se pudo leer la imagen, inténtelo más tarde.");
                return false;
            }
            // A new subscription is added on each request. It has to be removed after it runs, or
            // later requests run it more than once.
            imageBackWorker.DoWork += MediaRequestWorker;
            MediaWorkerDetails arg = new MediaWorkerDetails();
            arg.action = MediaDBAction.LoadMedia;
            arg.param1 = mediaID;
            this.mainDB.BusyProcessingDataStart(LocalizedStrings.LoadingImageString, 4000);
            imageBackWorker.RunWorkerAsync(arg);
            return true;
        }

        /// <summary>
        /// Removes the media row, its cache entry and its stored bytes. Only a failed commit
        /// returns false, and it does so before the cache or storage is touched. A missing row and
        /// failed byte deletion still return true.
        /// </summary>
        public virtual bool DeleteThumbnailAndMedia(int imageID)
        {
            DataRow[] mainRows = thumbnailsTable.Select(string.Format("ThumbnailID = {0}", imageID));
            if (mainRows.Length > 0)
            {
                mainRows[0].Delete();
                try
                {
                    CommitThumbnailsOnly();
                }
                catch (Exception ex)
                {
                    mainDB.DataExceptionCaught(ex);
                    return false;
                }
            }
            if (thumbnailCache.ContainsKey(imageID))
            {
                thumbnailCache.Remove(imageID);
            }
            try
            {
                if (!visitsControl.Options.StoreMediaOnLocalDirectory)
                {
                    DeleteMediaInDatabase(imageID);
                }
                else
                {
                    DeleteMediaInLocalDirectory(imageID);
                }
            }
            catch
            {
                // Don't bother
            }
            return true;
        }

        /// <summary>
        /// Returns the cached bytes when present. Otherwise it reads them from the database or the
        /// local directory, according to the option. Any read exception gives null, which
        /// SaveMediaFileToDisk treats as "nothing to save".
        /// </summary>
        public virtual byte[] GetMediaRaw(int mediaID)
        {
            if (thumbnailCache.ContainsKey(mediaID))
            {
                return thumbnailCache[mediaID];
            }
            try
            {
                if (!visitsControl.Options.StoreMediaOnLocalDirectory)
                {
                    return GetMediaFromDatabase(mediaID);
                }
                return GetMediaFromLocalDirectory(mediaID);
            }
            catch
            {
                // Don't bother
                return null;
            }
        }

        /// <summary>
        /// Changes only the title, description and tags. The commit runs even when no row matches.
        /// Exceptions propagate; otherwise the result is always true.
        /// </summary>
        public virtual bool ModifyMedia(int mediaID, string newTitle, string newDescription, string[] newTags)
        {
            DataRow[] rows = thumbnailsTable.Select(string.Format("ThumbnailID = {0}", mediaID));
            if (rows.Length > 0)
            {
                rows[0]["LongDescription"] = newDescription;
                rows[0]["Title"] = newTitle;
                rows[0]["Tags"] = VisitMedia.GenerateTagsString(newTags);
            }
            CommitThumbnailsOnly();
            return true;
        }

        /// <summary>
        /// Also re-encodes the thumbnail as JPEG at quality 90. The stored media bytes and the
        /// cache entry are left unchanged.
        /// </summary>
        public virtual bool ModifyMedia(int mediaID, Image thumbnail, string newTitle, string newDescription, string[] newTags)
        {
            DataRow[] rows = thumbnailsTable.Select(string.Format("ThumbnailID = {0}", mediaID));
            if (rows.Length > 0)
            {
                rows[0]["LongDescription"] = newDescription;
                rows[0]["Title"] = newTitle;
                rows[0]["Tags"] = VisitMedia.GenerateTagsString(newTags);
                rows[0]["ThumbnailImage"] = ImageToolsHelper.ImageToByteArray(thumbnail, ImageFormat.Jpeg, 90);
            }
            CommitThumbnailsOnly();
            return true;
        }

        /// <summary>
        /// Writes the raw bytes from GetMediaRaw to fileName. FileMode.Create replaces any existing
        /// file. File errors are not caught.
        /// </summary>
        public virtual bool SaveMediaFileToDisk(int imageID, string fileName)
        {
            byte[] rawMedia = GetMediaRaw(imageID);
            if (rawMedia == null)
            {
                return false;
            }
            System.IO.FileInfo fi = new System.IO.FileInfo(fileName);
            System.IO.FileStream fs = fi.Open(System.IO.FileMode.Create, System.IO.FileAccess.Write);
            fs.Write(rawMedia, 0, rawMedia.Length);
            fs.Close();
            return true;
        }

        /// <summary>
        /// Used when deleting a client.
        /// </summary>
        public void DeleteAllClientMediaFromFileSystem(int clientID)
        {
            // Nothing is deleted when the thumbnails adapter has no select command or the current
            // user lacks visits permission.
            if (thumbDataAdapter.SelectCommand == null || !mainDB.CurrentUserDetails.VisitsPermission)
            {
                return;
            }
            List<Appointment> appointments = new List<Appointment>();
            try
            {
                // If appointments cannot be read, the list stays empty and the method does nothing
                // further.
                appointments = scheduleDB.GetClientAppointments(clientID, true);
            }
            catch
            {
                // Don't bother
            }
            foreach (Appointment app in appointments)
            {
                // The appointment ID is used as the visit ID, as in DetachVisitFromAppointment.
                // Each media ID goes to DeleteMediaInDatabase on its own, so one failure does not
                // stop the rest. Rows and cache entries are not touched.
                foreach (int mediaID in GetVisitThumbnailsIDs(app.ID))
                {
                    try
                    {
                        DeleteMediaInDatabase(mediaID);
                    }
                    catch
                    {
                        // Don't bother
                    }
                }
            }
        }

        public List<VisitMediaPlusPatient> FindVisitMedia(FindVisitMediaData findData)
        {
            return FindVisitMediaInDatabase(findData);
        }
        #endregion 

        #region Backworkers

        /// <summary>
        /// Removes itself from DoWork before working, so this handler does not run again on the
        /// next RunWorkerAsync call. A failed CommitChanges sets e.Cancel, which the completed
        /// event reports as Cancelled.
        /// </summary>
        protected void SaveVisitsWorker(object sender, DoWorkEventArgs e)
        {
            backWorker.DoWork -= new DoWorkEventHandler(SaveVisitsWorker);
            System.Threading.Thread.Sleep(debugTime);
            if (!CommitChanges())
            {
                e.Cancel = true;
            }
            e.Result = null;
        }

        /// <summary>
        /// Loads a client's medical visits in the background and returns them in ThirdArgument of
        /// the result. FirstArgument must hold the Client and ThirdArgument a bool, or the casts
        /// throw. ThirdArgument is cleared first, so it stays null when the column is not Second.
        /// For Second, the client-changed handler is raised with null event args, and the cache
        /// level is checked before loading.
        /// </summary>
        protected void ChangeVisitsWorker(object sender, DoWorkEventArgs e)
        {
            backWorker.DoWork -= new DoWorkEventHandler(ChangeVisitsWorker);
            ChangeVisitsWorkerArgs arg = e.Argument as ChangeVisitsWorkerArgs;
            Client client = (Client)arg.FirstArgument;
            bool includeDocumentVisits = (bool)arg.ThirdArgument;
            arg.ThirdArgument = null;
            if (arg.Column == MediaColumn.Second)
            {
                if (clientChangedHandler != null)
                {
                    clientChangedHandler(this, null);
                }
                CheckCacheLevel();
                List<Brividor.AppointmentClassLibrary.MedicalVisit> mvs =
                    GetClientMedicalVisits(client.ID, includeDocumentVisits);
                arg.ThirdArgument = mvs;
            }
            e.Result = arg;
        }

        #endregion
    }

}
