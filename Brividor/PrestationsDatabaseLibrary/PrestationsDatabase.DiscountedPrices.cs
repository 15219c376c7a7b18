/*
 * Reads and writes discounted prices, which are rows of DiscountedPrices joined with their
 * DiscountedPriceLists, and turns each row into a DiscountedPrice attached to a
 * DiscountedPriceList. All queries share one connection. The per-ID and per-prestation readers
 * open it only if it is closed and close it only if they opened it, while the list loaders and the
 * insert, update and delete helpers open and close it themselves, so they expect it closed on
 * entry. LoadDiscountedPriceInCache fills cachedDiscountedPrices, which LoadDiscountedPriceFromID
 * can check before it queries. ModifyPrestationDiscountedPrices sends each edited price to insert
 * or update, deletes the removed ones and then saves the prestation's prices. Caught errors are
 * passed to mainDatabase.DataExceptionCaught instead of being rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using Brividor.Prestations;
using Brividor.GenericDatabaseLibrary;
using Brividor.Prestations.PanelLibrary;

namespace PrestationsDatabaseLibrary
{
    public partial class PrestationsDatabase : IPrestationsDatabase, IPrestationsSupplier, ICustomListsDatabase, ICustomListSupplier
    {
        /// <summary>
        /// Replaces the cache with the prices whose IDs are given, fetched in a single query. The
        /// prices are built with no prestation, so callers that take them from the cache get a null
        /// Prestation.
        /// </summary>
        public virtual void LoadDiscountedPriceInCache(List<int> discountedPriceIDs)
        {
            DiscountedPrice dp = null;
            // An empty ID list returns before the clear, so the previous cache survives. An IN ()
            // clause would also be invalid SQL.
            if (discountedPriceIDs.Count == 0)
            {
                return;
            }
            // The cache is replaced, not extended, so prices loaded by an earlier call are dropped
            // here.
            cachedDiscountedPrices.Clear();
            List<string> discountedPriceIDStrings = new List<string>();
            foreach (int id in discountedPriceIDs)
            {
                discountedPriceIDStrings.Add(id.ToString());
            }

            // The IDs are joined into the IN list as text. For example, IDs 3, 7 and 12 give
            // "WHERE dp1.DiscountedPriceID IN (3,7,12)".
            SqlCommand prosDiscountedPriceSelect = new SqlCommand(string.Format(@"
SELECT  dp1.DiscountedPriceID, dp1.PrestationID, dp1.DoctorIndex, dp1.Cost,
        dp1.DoctorFee, dp1.VAT, dp1.Notes, dp1.Disabled,
        dp1.DoctorFeePercentage, dp1.DoctorFeeFixedCost,
        dl1.*
FROM    DiscountedPrices AS dp1 INNER JOIN
        DiscountedPriceLists AS dl1 ON dl1.DiscountedPriceListID = dp1.DiscountedPriceListID
WHERE dp1.DiscountedPriceID IN ({0})", string.Join(",", discountedPriceIDStrings.ToArray())));
            prosDiscountedPriceSelect.Connection = connection;
            // wasOpen records whether the caller already holds the connection open. The finally
            // block closes it only when this method opened it, so an outer open connection stays
            // usable.
            bool wasOpen = connection.State == ConnectionState.Open;
            SqlDataReader reader = null;
            try
            {
                if (!wasOpen)
                {
                    connection.Open();
                }
                reader = prosDiscountedPriceSelect.ExecuteReader();
                while (reader.Read())
                {
                    // A new DiscountedPriceList object is built for every row, so prices that
                    // share a list ID still get separate list instances here.
                    DiscountedPriceList list = new DiscountedPriceList((int)reader["DiscountedPriceListID"], (string)reader["Name"]);
                    list.Notes = (string)GetNullableTypeFromDB(reader["Notes"]);
                    list.DefaultDiscountPercent = (int)reader["DefaultDiscountPercent"];
                    list.AgreementType = (int)reader["AgreementType"];
                    

                    dp = new DiscountedPrice(null, list);
                    dp.ID = (int)reader["DiscountedPriceID"];
                    dp.Cost = (double)reader["Cost"];
                    dp.VAT = (double)reader["VAT"];
                    dp.DoctorFee = (double)reader["DoctorFee"];
                    dp.DoctorFeePercentage = (int)reader["DoctorFeePercentage"];
                    dp.DoctorFeeFixedCost = (double)reader["DoctorFeeFixedCost"];
                    dp.Notes = (string)GetNullableTypeFromDB(reader["Notes"]);
                    dp.Disabled = GetNullableBoolFromDB(reader["Disabled"]);

                    // The price is registered in its own list as well as in the cache, so code
                    // walking either one reaches it.
                    dp.DiscountedPriceList.DiscountedPrices.Add(dp);
                    cachedDiscountedPrices.Add(dp);
                }
            }
            catch (Exception ex)
            {
                // Rows read before the failure stay in the cache, so an error can leave the cache
                // partly filled rather than empty.
                mainDatabase.DataExceptionCaught(ex);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Dispose();
                }
                prosDiscountedPriceSelect.Dispose();
                if (!wasOpen)
                {
                    connection.Close();
                }
            }
            return;
        }
        /// <summary>
        /// Returns the price with the given ID, or null when no row matches or the query fails. The
        /// prestation argument is attached to the result as given and may be null.
        /// </summary>
        public virtual DiscountedPrice LoadDiscountedPriceFromID(int discountedPriceID, Prestation prestation = null, bool fromCache = false)
        {
            DiscountedPrice dp = null;
            // A cache hit returns the cached object itself, whose Prestation is null when it came
            // from LoadDiscountedPriceInCache. The prestation argument is ignored in that case. A
            // miss falls through to the database.
            if(fromCache)
            {
                dp = cachedDiscountedPrices.Find(delegate(DiscountedPrice cachedDp){ return cachedDp.ID==discountedPriceID; });
                if (dp != null)
                {
                    return dp;
                }
            }
            SqlCommand prosDiscountedPriceSelect = new SqlCommand(@"
SELECT  dp1.DiscountedPriceID, dp1.PrestationID, dp1.DoctorIndex, dp1.Cost,
        dp1.DoctorFee, dp1.VAT, dp1.Notes, dp1.Disabled,
        dp1.DoctorFeePercentage, dp1.DoctorFeeFixedCost,
        dl1.*
FROM    DiscountedPrices AS dp1 INNER JOIN
        DiscountedPriceLists AS dl1 ON dl1.DiscountedPriceListID = dp1.DiscountedPriceListID
WHERE dp1.DiscountedPriceID = " + discountedPriceID.ToString());
            prosDiscountedPriceSelect.Connection = connection;
            bool wasOpen = connection.State == ConnectionState.Open;
            SqlDataReader reader = null;
            try
            {
                if (!wasOpen)
                {
                    connection.Open();
                }
                reader = prosDiscountedPriceSelect.ExecuteReader();
                // Only the first row is read, because a DiscountedPriceID selects at most one
                // price.
                if (reader.Read())
                {
                    DiscountedPriceList list = new DiscountedPriceList((int)reader["DiscountedPriceListID"], (string)reader["Name"]);
                    list.Notes = (string)GetNullableTypeFromDB(reader["Notes"]);
                    list.DefaultDiscountPercent = (int)reader["DefaultDiscountPercent"];
                    list.AgreementType = (int)reader["AgreementType"];

                    dp = new DiscountedPrice(prestation, list);
                    dp.ID = (int)reader["DiscountedPriceID"];
                    dp.Cost = (double)reader["Cost"];
                    dp.VAT = (double)reader["VAT"];
                    dp.DoctorFee = (double)reader["DoctorFee"];
                    dp.DoctorFeeFixedCost = (double)reader["DoctorFeeFixedCost"];
                    dp.DoctorFeePercentage = (int)reader["DoctorFeePercentage"];
                    dp.Notes = (string)GetNullableTypeFromDB(reader["Notes"]);
                    dp.Disabled = GetNullableBoolFromDB(reader["Disabled"]);

                    dp.DiscountedPriceList.DiscountedPrices.Add(dp);
                }
            }
            catch (Exception ex)
            {
                mainDatabase.DataExceptionCaught(ex);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
                prosDiscountedPriceSelect.Dispose();
                if (!wasOpen)
                {
                    connection.Close();
                }
            }

            // A price fetched from the database here is not added to cachedDiscountedPrices, so
            // later cached lookups for this ID query again.
            return dp;
        }
        /// <summary>
        /// Loads every discounted price stored for the prestation's ID. Each price gets its own
        /// list object and is linked back to the given prestation. On an error the rows read so far
        /// are still returned.
        /// </summary>
        public virtual List<DiscountedPrice> LoadDiscountedPricesFromTask(Prestation prestation)
        {
            List<DiscountedPrice> discountedPrices = new List<DiscountedPrice>();
            SqlCommand prosDiscountedPriceSelect = new SqlCommand(@"
SELECT  dp1.DiscountedPriceID, dp1.PrestationID, dp1.DoctorIndex, dp1.Cost,
        dp1.DoctorFee, dp1.VAT, dp1.Notes, dp1.Disabled,
        dp1.DoctorFeePercentage, dp1.DoctorFeeFixedCost,
        dl1.*
FROM    DiscountedPrices AS dp1 INNER JOIN
        DiscountedPriceLists AS dl1 ON dl1.DiscountedPriceListID = dp1.DiscountedPriceListID
WHERE dp1.PrestationID = " + prestation.ID.ToString());
            prosDiscountedPriceSelect.Connection = connection;
            bool wasOpen = connection.State == ConnectionState.Open;
            SqlDataReader reader = null;
            try
            {
                if (!wasOpen)
                {
                    connection.Open();
                }
                reader = prosDiscountedPriceSelect.ExecuteReader();
                while (reader.Read())
                {
                    DiscountedPriceList list = new DiscountedPriceList((int)reader["DiscountedPriceListID"], (string)reader["Name"]);
                    list.Notes = (string)GetNullableTypeFromDB(reader["Notes"]);
                    list.DefaultDiscountPercent = (int)reader["DefaultDiscountPercent"];
                    list.AgreementType = (int)reader["AgreementType"];
                    

                    DiscountedPrice dp = new DiscountedPrice(prestation, list);
                    dp.ID = (int)reader["DiscountedPriceID"];
                    dp.Cost = (double)reader["Cost"];
                    dp.VAT = (double)reader["VAT"];
                    dp.DoctorFee = (double)reader["DoctorFee"];
                    dp.DoctorFeeFixedCost = (double)reader["DoctorFeeFixedCost"];
                    dp.DoctorFeePercentage = (int)reader["DoctorFeePercentage"];
                    dp.Notes = (string)GetNullableTypeFromDB(reader["Notes"]);
                    dp.Disabled = GetNullableBoolFromDB(reader["Disabled"]);

                    dp.DiscountedPriceList.DiscountedPrices.Add(dp);
                    discountedPrices.Add(dp);
                }
            }
            catch (Exception ex)
            {
                mainDatabase.DataExceptionCaught(ex);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Dispose();
                }
                prosDiscountedPriceSelect.Dispose();
                if (!wasOpen)
                {
                    connection.Close();
                }
            }
            return discountedPrices;
        }
        /// <summary>
        /// Inserts the non-null prices in order. Null entries are skipped, and the first insert
        /// that returns false stops the loop, so the prices after it are not stored.
        /// </summary>
        private void InsertDiscountedPrices(Prestation prestation, List<DiscountedPrice> pricesToInsert)
        {
            if (pricesToInsert == null)
            {
                return;
            }
            foreach (DiscountedPrice dp in pricesToInsert)
            {
                if (dp != null)
                {
                    if (!InsertDiscountedPrice(dp))
                    {
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// dp.Prestation must be set, since its DoctorIndex and ID fill the parameters. Returns
        /// false for a DataException or a null discount list; other exceptions propagate after
        /// the connection is closed.
        /// </summary>
        private bool InsertDiscountedPrice(DiscountedPrice dp)
        {
            // presTask must not be null, because its DoctorIndex and ID are read before any other
            // check.
            Prestation presTask = dp.Prestation;
            discountedPricesInsert.Parameters["DoctorIndex"].Value = presTask.DoctorIndex;
            discountedPricesInsert.Parameters["PrestationID"].Value = presTask.ID;
            if (dp.DiscountedPriceList == null)
            {
                // The price cannot be stored without a list, so nothing is inserted.
                DialogResult result = MessageBox.Show("Some Discount is null");
                return false;
            }
            discountedPricesInsert.Parameters["DiscountedPriceListID"].Value = dp.DiscountedPriceList.ID;
            discountedPricesInsert.Parameters["Cost"].Value = dp.Cost;
            discountedPricesInsert.Parameters["DoctorFee"].Value = dp.DoctorFee;
            discountedPricesInsert.Parameters["DoctorFeePercentage"].Value = dp.DoctorFeePercentage;
            discountedPricesInsert.Parameters["DoctorFeeFixedCost"].Value = dp.DoctorFeeFixedCost;
            discountedPricesInsert.Parameters["VAT"].Value = dp.VAT;
            // A null note is sent as DBNull.Value, because a parameter holding a C# null is not
            // sent as SQL NULL.
            discountedPricesInsert.Parameters["Notes"].Value = dp.Notes != null ? (object)dp.Notes : DBNull.Value;
            discountedPricesInsert.Parameters["Disabled"].Value = dp.Disabled;
            try
            {
                // Open is called without checking the state, and opening a connection that is
                // already open throws. The connection must therefore be closed on entry.
                connection.Open();
                int rowsAffected = discountedPricesInsert.ExecuteNonQuery();
            }
            catch (DataException dex)
            {
                mainDatabase.DataExceptionCaught(dex);
                return false;
            }
            finally
            {
                connection.Close();
            }

            // This runs only after a successful insert. It takes the new key from the
            // DiscountedPriceID parameter, which the command filled, and gives the price a
            // non-zero ID, so ModifyPrestationDiscountedPrices will update it next time instead of
            // inserting it again.
            dp.ID = (int)discountedPricesInsert.Parameters["DiscountedPriceID"].Value;

            return true;
        }
        /// <summary>
        /// Writes every editable field of an existing price, keyed by dp.ID. Returns true only when
        /// at least one row changed, so an ID that is no longer in the table gives false.
        /// dp.Prestation and dp.DiscountedPriceList must both be set.
        /// </summary>
        private bool UpdateDiscountedPrice(DiscountedPrice dp)
        {
            discountedPricesUpdate.Connection = connection;
            discountedPricesUpdate.Parameters["PrestationID"].Value = dp.Prestation.ID;
            discountedPricesUpdate.Parameters["Cost"].Value = dp.Cost;
            discountedPricesUpdate.Parameters["VAT"].Value = dp.VAT;
            discountedPricesUpdate.Parameters["DoctorFee"].Value = dp.DoctorFee;
            discountedPricesUpdate.Parameters["DoctorFeePercentage"].Value = dp.DoctorFeePercentage;
            discountedPricesUpdate.Parameters["DoctorFeeFixedCost"].Value = dp.DoctorFeeFixedCost;
            // Null notes become DBNull.Value here for the same reason as in the insert.
            discountedPricesUpdate.Parameters["Notes"].Value = dp.Notes == null ? DBNull.Value : dp.Notes as object;
            discountedPricesUpdate.Parameters["Disabled"].Value = dp.Disabled;
            discountedPricesUpdate.Parameters["DiscountedPriceListID"].Value = dp.DiscountedPriceList.ID;
            discountedPricesUpdate.Parameters["DiscountedPriceID"].Value = dp.ID;
            try
            {
                connection.Open();
                int rowsAffected = discountedPricesUpdate.ExecuteNonQuery();
                if (rowsAffected > 0)
                {
                    return true;
                }
                else { return false; }
            }
            catch (DataException dex)
            {
                mainDatabase.DataExceptionCaught(dex);
                return false;
            }
            finally
            {
                connection.Close();
            }
        }
        /// <summary>
        /// Deletes the row for dp.ID. On success it also clears that ID from the in-memory
        /// appointment rows, so none of them keeps pointing at a price that is gone.
        /// </summary>
        private bool DeleteDiscountedPrice(DiscountedPrice dp)
        {
            discountedPricesDelete.Connection = connection;
            discountedPricesDelete.Parameters["DiscountedPriceID"].Value = dp.ID;
            try
            {   
                connection.Open();
                // ARITHABORT is a session setting, so turning it on affects only the commands sent
                // on this open connection, the delete among them.
                SqlCommand disable = new SqlCommand("SET ARITHABORT ON", connection);
                disable.ExecuteNonQuery();
                disable.Dispose();
                int rowsAffected = discountedPricesDelete.ExecuteNonQuery();
                if (rowsAffected > 0)
                {
                    // The in-memory links are cleared only when the database really removed a row.
                    // A zero count leaves them untouched and returns false.
                    ClearCachedDiscountedPriceRows(dp.ID);
                    return true;
                }
                else { return false; }
            }
            catch (DataException dex)
            {
                mainDatabase.DataExceptionCaught(dex);
                return false;
            }
            finally
            {
                // The setting is turned back off before the connection closes, so the session is
                // not left with ARITHABORT ON after this method.
                SqlCommand enable = new SqlCommand("SET ARITHABORT OFF", connection);
                enable.ExecuteNonQuery();
                enable.Dispose();
                connection.Close();
            }
        }
        /// <summary>
        /// Sets RelatedDiscountedPriceID to DBNull in every row of prestationsInAppointmentsTable
        /// that refers to the given price. This changes only the in-memory DataTable, not the
        /// database.
        /// </summary>
        private void ClearCachedDiscountedPriceRows(int discountedPriceID)
        {
            // DataTable.Select filter syntax is used, so price 42 gives the filter
            // "RelatedDiscountedPriceID=42".
            string filter = "RelatedDiscountedPriceID=" + discountedPriceID.ToString();
            DataRow[] expendituresLinked = prestationsInAppointmentsTable.Select(filter);
            try
            {
                foreach (DataRow row in expendituresLinked)
                {
                    row["RelatedDiscountedPriceID"] = DBNull.Value;
                }
            }
            catch (Exception ex)
            {
                mainDatabase.DataExceptionCaught(ex);
                return;
            }
        }
        /// <summary>
        /// Saves a prestation's edited price set in three stages: additions and updates, then
        /// deletions, then SavePrestationPrices. The per-price results are not checked, so the
        /// method returns true even when some of them failed.
        /// </summary>
        public bool ModifyPrestationDiscountedPrices(Prestation prestation, List<DiscountedPrice> pricesToAddOrModify, List<DiscountedPrice> pricesToDelete)
        {
            foreach (DiscountedPrice addOrModify in pricesToAddOrModify)
            {
                // ID 0 marks a price that has never been stored. InsertDiscountedPrice assigns the
                // real ID, and any other ID is treated as an existing row.
                if (addOrModify.ID == 0)
                {
                    bool success = InsertDiscountedPrice(addOrModify);
                }
                else
                {
                    bool success = UpdateDiscountedPrice(addOrModify);
                }
            }
            // Deletions run after the inserts and updates, each on its own connection open and
            // close.
            foreach (DiscountedPrice remove in pricesToDelete)
            {
                bool success = DeleteDiscountedPrice(remove);
            }
            // The prestation's own prices are saved last, after all its discounted prices have
            // been written.
            SavePrestationPrices(prestation);
            return true;
        }
        /// <summary>
        /// Returns every discount list with its prices attached. Prices whose prestation cannot be
        /// found are left out. Returns null if the lists fail to load or a DataException occurs
        /// while the prices are read.
        /// </summary>
        public List<DiscountedPriceList> LoadDiscountedPricesAndLists()
        {
            // Loading the lists first lets every price row below attach to one shared list object
            // per list ID.
            List<DiscountedPriceList> discountedPriceLists = LoadDiscountedPriceListsOnly();
            if (discountedPriceLists == null)
            {
                return null;
            }
            // The prestations are cached before the reader opens: FindPrestation below would load
            // them on first use on this same connection, while the reader still holds it.
            GetPrestationList(false);
            SqlDataReader reader = null;
            try
            {
                discountedPricesSelect.Connection = connection;
                connection.Open();
                reader = discountedPricesSelect.ExecuteReader();
                while (reader.Read())
                {
                    int prestationID = (int)reader["PrestationID"];
                    Prestation pres = this.FindPrestation(prestationID);
                    if (pres != null)
                    {
                        int listID = (int)reader["DiscountedPriceListID"];
                        // The list is matched by ID among the lists loaded above, so all prices of
                        // one list end up in the same DiscountedPrices collection.
                        DiscountedPriceList list = discountedPriceLists.Find(delegate(DiscountedPriceList list1) { return list1.ID == listID; });
                        DiscountedPrice dp = new DiscountedPrice(pres, list);
                        dp.ID = (int)reader["DiscountedPriceID"];
                        dp.Cost = (double)reader["Cost"];
                        dp.VAT = (double)reader["VAT"];
                        dp.DoctorFee = (double)reader["DoctorFee"];
                        dp.DoctorFeeFixedCost = (double)reader["DoctorFeeFixedCost"];
                        dp.DoctorFeePercentage = (int)reader["DoctorFeePercentage"];
                        dp.Notes = (string)GetNullableTypeFromDB(reader["Notes"]);
                        dp.Disabled = GetNullableBoolFromDB(reader["Disabled"]);

                        dp.DiscountedPriceList.DiscountedPrices.Add(dp);
                    }
                }
            }
            catch (DataException dex)
            {
                mainDatabase.DataExceptionCaught(dex);
                return null;
            }
            finally
            {
                connection.Close();
                if (reader != null)
                {
                    reader.Dispose();
                }
            }
            return discountedPriceLists;
        }
        public DiscountedPrice FindSimilarDiscountedPrice(DiscountedPrice discountedPrice, int companyID)
        {
            return null;
        }

        /// <summary>
        /// Reads every row of DiscountedPriceLists into a list object with no prices attached.
        /// Returns an empty list when the table is empty, or null on any exception. It opens the
        /// connection itself, so the connection must be closed on entry.
        /// </summary>
        public List<DiscountedPriceList> LoadDiscountedPriceListsOnly()
        {
            List<DiscountedPriceList> discountedPriceLists = new List<DiscountedPriceList>();
            SqlCommand cmdSelect = null;
            SqlDataReader reader = null;
            try
            {
                connection.Open();
                cmdSelect = new SqlCommand("Select * From DiscountedPriceLists", connection);
                reader = cmdSelect.ExecuteReader();
                while (reader.Read())
                {
                    int listID = (int)reader["DiscountedPriceListID"];
                    string name = (string)reader["Name"];
                    // Notes may be NULL in the table, so it goes through GetNullableStringFromDB
                    // instead of a direct cast.
                    string notes = GetNullableStringFromDB(reader["Notes"]);
                    DiscountedPriceList list = new DiscountedPriceList(listID, name);
                    list.DefaultDiscountPercent= (int)reader["DefaultDiscountPercent"];
                    list.AgreementType = (int)reader["AgreementType"];
                    
                    list.Notes = notes;
                    discountedPriceLists.Add(list);
                }
            }
            catch (Exception ex)
            {
                mainDatabase.DataExceptionCaught(ex);
                // Returning null rather than a partial list lets LoadDiscountedPricesAndLists tell
                // a failed load apart from an empty table.
                return null;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Dispose();
                }
                if (cmdSelect != null)
                {
                    cmdSelect.Dispose();
                }
                connection.Close();
            }
            return discountedPriceLists;
        }
    }

}
