/*
 * Stores and fetches visit data and media blobs for the visits database. Media bytes go through
 * the stored procedures AddMedia, GetMedia, GetImageMedia, DeleteMediaInDatabase and
 * DeleteExactMedia. Each is keyed by a path string made from Doctor.MediaPath plus an ID, a type
 * folder and an extension or file name. Visit RTF text uses the same procedures under a VisitsRTF
 * subpath and is GZip-compressed. The media methods share the class's connection field: they open
 * it only when it is closed and close it again only if they opened it, while the visit and search
 * queries make and dispose their own connections. A separate group keeps media as files, named by
 * media ID, in a local directory. Most failures end in a message box or a mainDB log entry and
 * become null, false, zero or a fallback value.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using Brividor.MedicalVisitControl;
using System.Collections.Generic;
using Brividor.AppointmentClassLibrary;
using System.Drawing;
using Brividor.ClientClassLibrary;
using Brividor.GenericDatabaseLibrary;
using Brividor.VelriTra;
using System.Text;
using Brividor.Prestations;
using Brividor.WeeklyScheduleControl;
using EmbeddedResources;
using Brividor.CommonElleliaHelpers;


namespace VisitsDatabaseLibrary
{

    public partial class VisitsDatabase : IMedicalVisitDatabase, IMedicalMediaDatabase
    {
        //Reads the visit table for the datetime field
        protected virtual DateTime GetVisitDateTime(int visitID)
        {
            //Try normal appointments table first
            Appointment app = scheduleDB.GetAppointmentByID(visitID, false);
            // An appointment found in the schedule ends the lookup, so the visits table is read
            // only for IDs the schedule does not return.
            if (app != null)
                return app.DateTime;

            //Else try old visits table
            SqlCommand command = mainDB.NewSqlCommand(string.Format("SELECT DateTime FROM {0} WHERE VisitID={1}",
                visitsTableName, visitID),
            mainDB.CreateNewConnection());
            // This query runs on a connection made for this call alone, not on the shared
            // connection field.
            try
            {
                command.Connection.Open();
                // With no matching row ExecuteScalar gives null, and unboxing that to DateTime
                // throws; a DBNull value throws on the cast. Both cases land in the catch below.
                return (DateTime)command.ExecuteScalar();
            }
            catch (Exception ex)
            {
                mainDB.DataExceptionCaught(ex);
                // After a failure mainDB reports it and the current time stands in for the visit
                // date, so media search goes on with that date instead of stopping.
                return DateTime.Now;
            }
            finally
            {
                // The command and its private connection are closed and disposed whether the read
                // worked or not.
                command.Connection.Close();
                command.Connection.Dispose();
                command.Dispose();
            }
        }


        /// <summary>
        /// Returns header and value strings in turn for one visit row. For i from 0 to 23 it adds
        /// the text of options.DetailAndValuesSettings[i], then column i of the SELECT * row, for
        /// 48 entries in all. The pairing is by column position, so column i must hold the value
        /// the i-th setting labels.
        /// </summary>
        public string[] GetVisitDetailsWithHeaders(int visitID, VisitControlOptions options)
        {
            // Visit ID 0 returns null before any connection is made.
            if (visitID == 0)
                return null;
            List<string> resultsList = new List<string>();
            SqlConnection connection = mainDB.CreateNewConnection();
            SqlCommand command = new SqlCommand(
            string.Format("SELECT * FROM {0} WHERE VisitID = {1}",
                visitsTableName, visitID), connection);
            connection.Open();
            SqlDataReader dataReader = command.ExecuteReader();
            // Only the first matching row is read; when there is none, the loop body never runs.
            bool hasResult = dataReader.Read();
            for (int i = 0; hasResult && i < 24; i++)
            {
                resultsList.Add(options.DetailAndValuesSettings[i].text);
                // Each value is cast to string, so all 24 leading columns are read as text.
                resultsList.Add((string)GetNullableTypeFromDB(dataReader[i]));
            }

            dataReader.Close();
            command.Dispose();
            connection.Close();
            connection.Dispose();

            // Null means no row matched; otherwise the array always has 48 entries.
            return hasResult ? resultsList.ToArray() : null;
        }



        private List<VisitMediaPlusPatient> FindVisitMediaInDatabase(FindVisitMediaData data)
        {
            // The clause starts as the bare keyword; each active filter appends one parenthesised
            // condition followed by " AND".
            string whereClause = "WHERE";
            // A patient ID of 0 means no patient filter.
            if (data.patientID != 0)
                whereClause += string.Format(" ({0}.patientID={1}) AND", visitsTableName, data.patientID);
            if (!string.IsNullOrEmpty(data.titleContains))
                whereClause += string.Format(" ({0}.title LIKE @title) AND",
                    thumbnailsTableName);
            if (!string.IsNullOrEmpty(data.descriptionContains))
                whereClause += string.Format(" ({0}.description LIKE @description) AND",
                    thumbnailsTableName);
            if (data.mediaType.HasValue)
                whereClause += string.Format(" ({0}.type={1}) AND", thumbnailsTableName, (int)data.mediaType.Value);
            // Each tag adds its own LIKE condition and all of them are ANDed, so a row must
            // contain every tag as a substring of its tags column.
            if (data.tags != null)
            {
                int tagIndex = 0;
                foreach (string tag in data.tags)
                {
                    // The @tagN names must match those added at the parameter step below; both
                    // loops walk data.tags in the same order starting from 0.
                    whereClause += string.Format(" ({0}.tags LIKE @tag{1}) AND",
                        thumbnailsTableName, tagIndex);
                    tagIndex++;
                }
            }
            // Example: with only patientID 5 set, "WHERE (visits.patientID=5) AND" loses its last
            // " AND". With no filters the untouched "WHERE" becomes an empty string, so the query
            // has no WHERE clause.
            whereClause = whereClause == "WHERE" ? "" : whereClause.Remove(whereClause.Length - " AND".Length);

            // The inner joins keep only media whose visit has a visits row linked to an
            // appointment row. EditTime and CreationTimeStamp are selected but not copied into the
            // rows below. Results come in thumbnail ID order.
            string commandText = string.Format("SELECT {0}.mediaID,{0}.ID,{0}.visitID,{0}.viewTitle,{0}.title," +
                "{0}.description,{0}.tags,{0}.type,{0}.caption,EditTime,CreationTimeStamp " +
                "FROM {0} " +
                "INNER JOIN {1} ON {1}.visitID={0}.visitID INNER JOIN {2} ON {1}.appointmentID={2}.appointmentID " +
                "{3} ORDER BY {0}.ID",
                thumbnailsTableName, visitsTableName, appointmentsTableName, whereClause);



            SqlConnection connection = mainDB.CreateNewConnection();
            SqlCommand command = mainDB.NewSqlCommand(commandText, connection);
            // Wrapping the value in % makes the LIKE match any substring; e.g. "knee" becomes
            // "%knee%".
            if (!string.IsNullOrEmpty(data.titleContains))
                command.Parameters.AddWithValue("@title", "%" + data.titleContains + "%");
            if (!string.IsNullOrEmpty(data.descriptionContains))
                command.Parameters.AddWithValue("@description", "%" + data.descriptionContains + "%");
            if (data.tags != null)
            {
                int tagIndex = 0;
                foreach (string tag in data.tags)
                {
                    command.Parameters.AddWithValue("@tag" + tagIndex, "%" + tag + "%");
                    tagIndex++;
                }
            }
            SqlDataReader dataReader = null;

            List<VisitMediaPlusPatient> resultsList = new List<VisitMediaPlusPatient>();

            try
            {
                connection.Open();
                dataReader = command.ExecuteReader();

                while (dataReader.Read())
                {
                    // NewRow gives a row with the thumbnails table's schema without adding it to
                    // that table; it only carries values into CreateVisitMedia.
                    DataRow newRow = thumbnailsTable.NewRow();
                    newRow["mediaID"] = dataReader["mediaID"];
                    newRow["ID"] = dataReader["ID"];
                    newRow["visitID"] = dataReader["visitID"];
                    newRow["viewTitle"] = dataReader["viewTitle"];
                    newRow["title"] = dataReader["title"];
                    newRow["description"] = dataReader["description"];
                    newRow["tags"] = dataReader["tags"];
                    newRow["type"] = dataReader["type"];
                    newRow["caption"] = dataReader["caption"];
                    int visitID = (int)dataReader["visitID"];
                    // Each result row starts further lookups for the visit date and the patient,
                    // and GetVisitDateTime opens its own connection. The number of queries
                    // therefore grows with the number of matches.
                    DateTime visitDateTime = GetVisitDateTime(visitID);
                    VisitMedia media = CreateVisitMedia(newRow, visitDateTime);

                    int patientID = GetVisitPatientID(visitID);
                    Patient patient = clientSupplier.GetPatient(patientID, false);
                    string patientName = null;
                    // A patient that is not found leaves the name null, but the patient ID is
                    // still stored in the result.
                    if (patient != null)
                        patientName = patient.FullName;
                    VisitMediaPlusPatient newVisitMedia = new VisitMediaPlusPatient(media, patientID, patientName);

                    resultsList.Add(newVisitMedia);
                }
            }
            catch (Exception ex)
            {
                // A failure is reported through mainDB, and the rows read before it are still
                // returned, so the list can be partial.
                mainDB.DataExceptionCaught(ex);
            }
            finally
            {
                if (dataReader != null)
                    dataReader.Dispose();
                connection.Dispose();
                command.Dispose();
            }

            // The list is never null; no match or an early failure gives an empty list.
            return resultsList;
        }


        /// <summary>
        /// Stores media bytes under a path built from the media ID and a folder chosen by media
        /// type. The call goes through the shared connection field.
        /// </summary>
        protected virtual bool AddMediaToDatabase(int mediaID, byte[] data, string extension, MediaType mediaType)
        {
            SqlCommand command = mainDB.NewSqlCommand("AddMedia", connection);
            command.CommandType = CommandType.StoredProcedure;

            string mediaTypeString;
            switch (mediaType)
            {
                case MediaType.Other:
                    mediaTypeString = "Media";
                    break;
                case MediaType.Image:
                    mediaTypeString = "Images";
                    break;
                case MediaType.Video:
                    mediaTypeString = "Videos";
                    break;
                case MediaType.Audio:
                    mediaTypeString = "Audio";
                    break;
                case MediaType.Rtf:
                    mediaTypeString = "RTF";
                    break;
                case MediaType.PDF:
                    mediaTypeString = "PDF";
                    break;
                // Any enum value not listed above is filed under the same folder as Video.
                default:
                    mediaTypeString = "Videos";
                    break;
            }

            // Example: mediaID 42, MediaType.Image and extension "a.png" give
            // MediaPath\42\Images\a.png. GetMediaFromDatabase(int) and DeleteMediaInDatabase(int)
            // look for images under this 42\Images\ prefix.
            string completePath = Doctor.MediaPath + "\\" + mediaID.ToString() + "\\" + mediaTypeString + "\\" + extension;
            SqlParameter completePathParam = command.Parameters.Add(new SqlParameter("@mediaPath", completePath) { DbType = DbType.String });
            SqlParameter dataParam = command.Parameters.Add(new SqlParameter("@memoryStream", data) { DbType = DbType.Binary });
            // The shared connection is opened only if it is closed, and closed afterwards only if
            // this call opened it. A connection the caller already holds open stays open.
            bool tempOpened = false;
            if (connection.State != ConnectionState.Open)
            {
                connection.Open();
                tempOpened = true;
            }
            try
            {
                // The affected row count is not checked; success only means no exception was
                // thrown.
                int result = command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // A failure is shown in a message box and reported to the caller as false.
                DialogResult dlgResult = Win32MessageBox.Show(ex.Message, "Errore connessione database", true);
                return false;
            }
            finally
            {
                if (tempOpened)
                    connection.Close();
                command.Dispose();
            }
            return true;
        }

        /// <summary>
        /// Passes on to the string overload with the static Doctor.MediaPath as the folder.
        /// </summary>
        public virtual bool AddMediaToDatabase(byte[] data, string fileName, int doctorIndex)
        {
            string mediaPath = Doctor.MediaPath;
            return AddMediaToDatabase(data, fileName, mediaPath);
        }

        /// <summary>
        /// Stores bytes under mediaPath\fileName with no type folder. This is the exact key that
        /// GetMediaFromDatabase(string, string) reads and that DeleteMediaInDatabase(string, int)
        /// removes when mediaPath is Doctor.MediaPath.
        /// </summary>
        public virtual bool AddMediaToDatabase(byte[] data, string fileName, string mediaPath)
        {

            SqlCommand command = mainDB.NewSqlCommand("AddMedia", connection);
            command.CommandType = CommandType.StoredProcedure;

            SqlParameter parameter = new SqlParameter("@mediaPath", mediaPath + "\\" + fileName) { DbType = DbType.String };
            SqlParameter completePathParam = command.Parameters.Add(parameter);
            parameter = new SqlParameter("@memoryStream", data) { DbType = DbType.Binary };
            SqlParameter dataParam = command.Parameters.Add(parameter);

            // Same open-if-closed, close-if-opened handling of the shared connection as the other
            // media calls.
            bool tempOpened = false;
            if (connection.State != ConnectionState.Open)
            {
                connection.Open();
                tempOpened = true;
            }
            try
            {
                int result = command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                DialogResult dlgResult = Win32MessageBox.Show(ex.Message, "Errore connessione database", true);
                return false;
            }
            finally
            {
                if (tempOpened)
                    connection.Close();
            }
            return true;
        }



        /// <summary>
        /// Looks media up in two steps. First GetImageMedia runs with the base path and the LIKE
        /// pattern "42\Images\%", which matches image paths written by AddMediaToDatabase(int,
        /// ...). If that gives nothing, GetMedia runs with the exact path basePath\42.
        /// </summary>
        public virtual byte[] GetMediaFromDatabase(int mediaID)
        {
            byte[] resultBytes = null;
            string mediaStringID;
            // Holds the most recent failure so the final error message can report it.
            Exception ex = null;
            string basePath = Doctor.MediaPath;
            try
            {
                mediaStringID = mediaID.ToString();
                SqlCommand command = mainDB.NewSqlCommand("GetImageMedia", connection);
                command.CommandType = CommandType.StoredProcedure;

                SqlParameter parameter = new SqlParameter("@basePath", basePath) { DbType = DbType.String };
                command.Parameters.Add(parameter);
                // The % is a SQL LIKE wildcard, so any extension stored under the Images folder
                // for this ID matches.
                parameter = new SqlParameter("@mediaID", mediaStringID + @"\Images\%") { DbType = DbType.String };
                SqlParameter mediaIDParam = command.Parameters.Add(parameter);

                bool tempOpened = false;
                if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                    tempOpened = true;
                }
                try
                {
                    resultBytes = (byte[])command.ExecuteScalar();
                }
                catch (Exception exc)
                {
                    ex = exc;
                }
                finally
                {
                    if (tempOpened)
                        connection.Close();
                }
            }
            catch { }


            if (resultBytes == null)
            {
                // Example: media ID 42 with base path P gives the exact key P\42.
                mediaStringID = basePath + "\\" + mediaID.ToString();
                SqlCommand command = mainDB.NewSqlCommand("GetMedia", connection);
                command.CommandType = CommandType.StoredProcedure;

                SqlParameter parameter = new SqlParameter("@mediaPath", mediaStringID) { DbType = DbType.String };
                SqlParameter mediaIDParam = command.Parameters.Add(parameter);

                bool tempOpened = false;
                if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                    tempOpened = true;
                }
                try
                {
                    resultBytes = (byte[])command.ExecuteScalar();
                    // A failure from the first attempt is cleared once the second query runs
                    // without throwing. A null that came back with no error is then reported as
                    // "unknown".
                    ex = null;
                }
                catch (Exception exc)
                {
                    ex = exc;
                }
                finally
                {
                    if (tempOpened)
                        connection.Close();
                }
            }

            //If still null popup an error message
            if (resultBytes == null)
            {
                String message;
                // The localized format gets the media ID, the exception type name and the message,
                // or "unknown" twice when no exception was kept.
                if (ex != null)
                    message = String.Format(LocalizedStrings.ErrorLoadingMediaString, mediaID, ex.GetType().ToString(), ex.Message);
                else
                    message = String.Format(LocalizedStrings.ErrorLoadingMediaString, mediaID, "unknown", "unknown");
                Win32MessageBox.Show(message, "", true);
            }

            // Null is returned only after the error box has been shown.
            return resultBytes;
        }

        /// <summary>
        /// The path still comes from the static Doctor.MediaPath, as in the other overloads.
        /// </summary>
        public virtual byte[] GetMediaFromDatabase(string fileName, int doctorIndex)
        {
            Doctor.GetByDoctorIndex(doctorIndex);
            string mediaPath = Doctor.MediaPath;
            return GetMediaFromDatabase(fileName, mediaPath);
        }
        /// <summary>
        /// Reads the blob stored exactly at mediaPath\fileName. Unlike the int overload there is no
        /// fallback and no message box: any exception gives null.
        /// </summary>
        public virtual byte[] GetMediaFromDatabase(string fileName, string mediaPath)
        {
            byte[] resultBytes = null;
            SqlCommand command = mainDB.NewSqlCommand("GetMedia", connection);
            command.CommandType = CommandType.StoredProcedure;

            SqlParameter parameter = new SqlParameter("@mediaPath", mediaPath + "\\" + fileName) { DbType = DbType.String };
            SqlParameter mediaPathParam = command.Parameters.Add(parameter);

            bool tempOpened = false;
            if (connection.State != ConnectionState.Open)
            {
                connection.Open();
                tempOpened = true;
            }
            try
            {
                resultBytes = (byte[])command.ExecuteScalar();
                // Returning inside try still runs the finally block, so a connection this call
                // opened is closed.
                return resultBytes;
            }
            catch
            {
                return null;
            }
            finally
            {
                if (tempOpened)
                    connection.Close();
            }
        }

        /// <summary>
        /// Deletes media by ID, mirroring GetMediaFromDatabase(int). It first runs a pattern delete
        /// of "42\Images\%" under the base path, and success means at least one row was affected.
        /// </summary>
        protected virtual void DeleteMediaInDatabase(int mediaID)
        {
            bool success = false;
            string basePath = Doctor.MediaPath;
            //First delete images with the old convention
            string item = mediaID.ToString() + "\\Images\\%";
            SqlCommand command = mainDB.NewSqlCommand("DeleteMediaInDatabase", connection);
            command.CommandType = CommandType.StoredProcedure;
            SqlParameter parameter = new SqlParameter("@basePath", basePath) { DbType = DbType.String };
            SqlParameter basePathParam = command.Parameters.Add(parameter);
            parameter = new SqlParameter("@mediaID", item) { DbType = DbType.String };
            SqlParameter mediaIDParam = command.Parameters.Add(parameter);

            bool tempOpened = false;
            if (connection.State != ConnectionState.Open)
            {
                connection.Open();
                tempOpened = true;
            }
            try
            {
                success = command.ExecuteNonQuery() > 0;
            }
            catch (Exception ex)
            {
                // Failures here are only logged, not shown, because the exact-path delete below
                // still gets a chance.
                mainDB.LogErrorSilent("Exception caught in DeleteMediaInDatabase");
                mainDB.LogErrorSilent(ex.Message);
                success = false;
            }
            finally
            {
                if (tempOpened)
                    connection.Close();
            }

            // The exact-path delete runs when the pattern delete threw or removed nothing.
            if (!success)
            {
                // This is the same exact key, basePath\42, that the GetMedia fallback reads.
                item = basePath + "\\" + mediaID.ToString();
                command = mainDB.NewSqlCommand("DeleteExactMedia", connection);
                command.CommandType = CommandType.StoredProcedure;
                parameter = new SqlParameter("@mediaPath", item) { DbType = DbType.String };
                SqlParameter mediaPathParam = command.Parameters.Add(parameter);

                tempOpened = false;
                if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                    tempOpened = true;
                }
                try
                {
                    // Whether or not this deletes anything, the method ends; the caller gets no
                    // result either way.
                    int result = command.ExecuteNonQuery();
                    return;
                }
                catch (Exception ex)
                {
                    // The message box caption carries the media ID so the user can tell which item
                    // failed.
                    DialogResult dlgResult = Win32MessageBox.Show(ex.Message, "Errore DB delete media#" + mediaID.ToString(), true);
                    return;
                }
                finally
                {
                    if (tempOpened)
                        connection.Close();
                }
            }
        }

        /// <summary>
        /// Deletes the blob at Doctor.MediaPath\fileName. True means only that no exception was
        /// thrown, including when no row matched; any exception gives false with no message.
        /// </summary>
        public virtual bool DeleteMediaInDatabase(string fileName, int doctorIndex)
        {
            SqlCommand command = mainDB.NewSqlCommand("DeleteExactMedia", connection);
            command.CommandType = CommandType.StoredProcedure;

            SqlParameter parameter = new SqlParameter("@mediaPath", Doctor.MediaPath + "\\" + fileName) { DbType = DbType.String };
            SqlParameter mediaPathParam = command.Parameters.Add(parameter);

            bool tempOpened = false;
            if (connection.State != ConnectionState.Open)
            {
                connection.Open();
                tempOpened = true;
            }
            try
            {
                int result = command.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            finally
            {
                if (tempOpened)
                    connection.Close();
            }
            return true;
        }

        /// <summary>
        /// Compresses visit RTF bytes with GZip and stores them at
        /// MediaPath\VisitsRTF\visitID\extension. For example, visit 7 and extension "x" give
        /// MediaPath\VisitsRTF\7\x. It returns the affected row count, or 0 after a message box
        /// when the call throws.
        /// </summary>
        protected int AddRtfToDatabase(int visitID, byte[] data, string extension)
        {
            byte[] compressedData = null;
            string basePath = Doctor.MediaPath;
            compressedData = GZipHelper.GzipCompress(data);

            string completePath = basePath + "\\VisitsRTF\\" + visitID.ToString() + "\\" + extension;
            SqlParameter param;
            SqlCommand command = mainDB.NewSqlCommand();
            command.Connection = connection;
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "AddMedia";
            param = new SqlParameter();
            param.Value = completePath;
            param.DbType = DbType.String;
            param.ParameterName = "@mediaPath";
            SqlParameter completePathParam = command.Parameters.Add(param);
            param = new SqlParameter();
            param.Value = compressedData;
            param.DbType = DbType.Binary;
            param.ParameterName = "@memoryStream";
            SqlParameter dataParam = command.Parameters.Add(param);
            int result = 0;

            bool tempOpened = false;
            if (connection.State != ConnectionState.Open)
            {
                connection.Open();
                tempOpened = true;
            }
            try
            {
                result = command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                DialogResult dlgResult = Win32MessageBox.Show(ex.Message, "Errore aggiunta rtf", true);
            }
            finally
            {
                if (tempOpened)
                    connection.Close();
            }
            return result;

        }

        /// <summary>
        /// Reads the compressed RTF stored by AddRtfToDatabase at the same VisitsRTF path. It
        /// decompresses the bytes and returns them as text, or null after showing an error when
        /// nothing is found.
        /// </summary>
        protected virtual string GetRtfFromDatabase(int visitID, string extension)
        {
            byte[] compressedData = null;
            string basePath = Doctor.MediaPath;
            string completePath = basePath + "\\VisitsRTF\\" + visitID.ToString() + "\\" + extension;
            SqlParameter param;
            SqlCommand command;

            Exception ex = null;
            command = mainDB.NewSqlCommand();
            command.Connection = connection;
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "GetMedia";
            param = new SqlParameter();
            param.Value = completePath;
            param.DbType = DbType.String;
            param.ParameterName = "@mediaPath";
            command.Parameters.Add(param);

            bool tempOpened = false;
            if (connection.State != ConnectionState.Open)
            {
                connection.Open();
                tempOpened = true;
            }
            try
            {
                compressedData = (byte[])command.ExecuteScalar();
            }
            catch (Exception exc)
            {
                ex = exc;
            }
            finally
            {
                if (tempOpened)
                    connection.Close();
            }

            // Both a thrown exception and an empty result lead here; the message includes the
            // exception details when there are any.
            if (compressedData == null)//If still null popup an error message
            {
                String message;
                if (ex != null)
                    message = String.Format(LocalizedStrings.ErrorLoadingRTFString, visitID, ex.GetType().ToString(), ex.Message);
                else
                    message = String.Format(LocalizedStrings.ErrorLoadingRTFString, visitID, "unknown", "unknown");
                DialogResult dlgResult = Win32MessageBox.Show(message, "", true);
                return null;
            }


            // Decompression goes through GZipHelper with MemoSizeLimit passed along; a null result
            // from it is returned as null, with no message.
            byte[] dataBytes = GZipHelper.GZipDecompress(compressedData, 1000000, MemoSizeLimit);
            if (dataBytes != null)
                return Encoding.ASCII.GetString(dataBytes);
            else
                return null;
        }

        /// <summary>
        /// Removes the RTF blob at the same VisitsRTF path by exact match. Every exception is
        /// swallowed, so the caller never learns whether anything was deleted.
        /// </summary>
        protected void DeleteRtfInDatabase(int visitID, string extension)
        {
            SqlParameter param;
            SqlCommand command;
            string basePath = Doctor.MediaPath;
            string completePath = basePath + "\\VisitsRTF\\" + visitID.ToString() + "\\" + extension;
            command = mainDB.NewSqlCommand();
            command.Connection = connection;
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "DeleteExactMedia";
            param = new SqlParameter();
            param.Value = completePath;
            param.DbType = DbType.String;
            param.ParameterName = "@mediaPath";
            command.Parameters.Add(param);

            bool tempOpened = false;
            if (connection.State != ConnectionState.Open)
            {
                connection.Open();
                tempOpened = true;
            }
            try
            {
                int result = command.ExecuteNonQuery();
            }
            catch
            {

            }
            finally
            {
                if (tempOpened)
                    connection.Close();
            }
        }


        /// <summary>
        /// Writes media bytes to a file named only by the media ID, with no extension, in the
        /// configured local media directory. WriteAllBytes replaces any existing file of that name,
        /// and failures are shown in a message box.
        /// </summary>
        protected void AddMediaToLocalDirectory(int mediaID, byte[] byteArray)
        {
            string filePath = visitsControl.Options.LocalMediaDirectory + "\\" + mediaID.ToString();
            try
            {
                System.IO.File.WriteAllBytes(filePath, byteArray);
            }
            catch (Exception ex)
            {
                DialogResult dlgResult = Win32MessageBox.Show(ex.Message, "Errore aggiunta media", true);
            }
        }

        protected void DeleteMediaInLocalDirectory(int mediaID)
        {
            // The same file name that AddMediaToLocalDirectory writes.
            string filePath = visitsControl.Options.LocalMediaDirectory + "\\" + mediaID.ToString();
            // No catch here, so errors such as a missing directory reach the caller, unlike the
            // add and read methods.
            System.IO.File.Delete(filePath);
        }

        /// <summary>
        /// Reads the whole local file named by the media ID; on failure a message box is shown and
        /// null is returned.
        /// </summary>
        protected byte[] GetMediaFromLocalDirectory(int mediaID)
        {
            byte[] result = null;
            string filePath = visitsControl.Options.LocalMediaDirectory + "\\" + mediaID.ToString();
            try
            {
                result = System.IO.File.ReadAllBytes(filePath);
            }
            catch (Exception ex)
            {
                DialogResult dlgResult = Win32MessageBox.Show(ex.Message, "Errore caricamento media", true);
            }
            return result;
        }
    }
}
