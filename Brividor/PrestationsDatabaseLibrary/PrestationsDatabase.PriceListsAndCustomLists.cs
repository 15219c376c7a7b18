/*
 * Reads and writes SQL Server rows for discounted price lists and their prices, for categories,
 * for custom lists with their entries and doctor availabilities, and for text templates, while
 * keeping the matching in-memory objects in step. The discounted price and category code runs on
 * the shared connection field, opening it when needed. The custom list and template code creates
 * its own connection through mainDatabase.CreateNewConnection for each call and disposes it
 * afterwards. An ID of 0 marks an object that has never been saved. Each insert reads the new
 * identity back into the object, so saving the same object a second time updates it. Reads are
 * filtered by currentDoctor, where DoctorIndex 0 in CustomListAvailabilities means the list is
 * shared with every doctor.
 */
using System;
using Brividor.RichEditorControls;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Brividor.GenericDatabaseLibrary;
using Brividor.Prestations;
using Brividor.Prestations.PanelLibrary;

namespace PrestationsDatabaseLibrary
{
    public partial class PrestationsDatabase : IPrestationsDatabase, IPrestationsSupplier, ICustomListsDatabase, ICustomListSupplier
    {
        #region DiscountedPriceList

        /// <summary>
        /// Saves lists before prices, so a list inserted here already has its real ID when its
        /// prices are processed. listsToAddOrModify is iterated without a null check and must not
        /// be null. The other three arguments may be null and are then skipped.
        /// </summary>
        public void SaveDiscountedPriceLists(List<DiscountedPriceList> listsToAddOrModify,
            List<DiscountedPrice> pricesToAddOrModify, List<DiscountedPriceList> listsToDelete, List<DiscountedPrice> pricesToDelete)
        {
            // Records whether the caller already had the shared connection open, so that it is
            // closed below only when this method was the one that opened it.
            bool connectionWasOpen = true;

            if (connection.State == ConnectionState.Closed)
            {
                connectionWasOpen = false;
                connection.Open();
            }

            foreach (DiscountedPriceList discountedPriceList in listsToAddOrModify)
            {
                // InsertDiscountedPriceList writes the new identity into ID. A list saved again in
                // a later call therefore takes the update branch instead of being inserted twice.
                if (discountedPriceList.ID == 0)
                {
                    this.InsertDiscountedPriceList(discountedPriceList);
                }
                else
                {
                    this.UpdateDiscountedPriceList(discountedPriceList);
                }
            }

            if (listsToDelete != null)
            {
                foreach (DiscountedPriceList discountedPriceList in listsToDelete)
                {
                    this.DeleteDiscountedPriceList(discountedPriceList);
                }
            }

            if (connectionWasOpen == false)
            {
                this.connection.Close();
            }

            if (pricesToAddOrModify != null)
            {
                foreach (DiscountedPrice discountedPrice in pricesToAddOrModify)
                {
                    if (discountedPrice.ID == 0)
                    {
                        this.InsertDiscountedPrice(discountedPrice);
                        // A new price joins its list's in-memory DiscountedPrices only after its
                        // row has been inserted. Updated prices stay where they already are in
                        // their collection.
                        discountedPrice.DiscountedPriceList.DiscountedPrices.Add(discountedPrice);
                    }
                    else
                    {
                        this.UpdateDiscountedPrice(discountedPrice);
                    }
                }
            }

            if (pricesToDelete != null)
            {
                foreach (DiscountedPrice discountedPrice in pricesToDelete)
                {
                    // Takes the price out of its list's in-memory collection and then deletes its
                    // row.
                    discountedPrice.DiscountedPriceList.DiscountedPrices.Remove(discountedPrice);
                    this.DeleteDiscountedPrice(discountedPrice);
                }
            }
        }

        /// <summary>
        /// Deletes only the DiscountedPriceLists row with this ID. Rows in other tables that refer
        /// to the list are not touched here.
        /// </summary>
        void DeleteDiscountedPriceList(DiscountedPriceList discountedPriceList)
        {
            SqlCommand command = new SqlCommand();
            command.CommandText = "DELETE FROM DiscountedPriceLists WHERE DiscountedPriceListId = @DiscountedPriceListId";
            command.Connection = this.connection;
            SqlParameter DiscountedPriceListIdParameter = command.Parameters.AddWithValue("@DiscountedPriceListId", discountedPriceList.ID);

            int rowsAffected = command.ExecuteNonQuery();

            command.Dispose();
        }

        /// <summary>
        /// Overwrites the four editable columns of the row whose DiscountedPriceListId equals the
        /// list's ID. With ID 0 no row matches and nothing changes.
        /// </summary>
        private void UpdateDiscountedPriceList(DiscountedPriceList discountedPriceList)
        {
            SqlCommand command = new SqlCommand();
            command.CommandText = "UPDATE DiscountedPriceLists SET Name = @Name, Notes = @Notes, DefaultDiscountPercent = @DefaultDiscountPercent, AgreementType = @AgreementType WHERE DiscountedPriceListId = @DiscountedPriceListId";
            command.Connection = this.connection;

            SqlParameter nameParameter = command.Parameters.AddWithValue("@Name", discountedPriceList.Name);
            // A parameter whose value is null is treated by SqlClient as not supplied, so a null
            // Notes is sent as DBNull.Value to store SQL NULL.
            SqlParameter notesParameter = command.Parameters.AddWithValue("@Notes", discountedPriceList.Notes ?? (object)DBNull.Value);
            SqlParameter defaultDiscountPercentParameter = command.Parameters.AddWithValue("@DefaultDiscountPercent", discountedPriceList.DefaultDiscountPercent);
            SqlParameter agreementTypeParameter = command.Parameters.AddWithValue("@AgreementType", discountedPriceList.AgreementType);
            SqlParameter DiscountedPriceListIdParameter = command.Parameters.AddWithValue("@DiscountedPriceListId", discountedPriceList.ID);

            int rowsAffected = command.ExecuteNonQuery();

            command.Dispose();
        }

        private void InsertDiscountedPriceList(DiscountedPriceList discountedPriceList)
        {
            SqlCommand command = new SqlCommand();
            command.CommandText = "INSERT INTO DiscountedPriceLists (Name, Notes, DefaultDiscountPercent, AgreementType) VALUES (@Name, @Notes, @DefaultDiscountPercent, @AgreementType); SELECT @Identity = CAST(scope_identity() as int);";
            command.Connection = this.connection;
            SqlParameter nameParameter = command.Parameters.AddWithValue("@Name", discountedPriceList.Name);
            SqlParameter notesParameter = command.Parameters.AddWithValue("@Notes", discountedPriceList.Notes ?? (object)DBNull.Value);
            SqlParameter defaultDiscountPercentParameter = command.Parameters.AddWithValue("@DefaultDiscountPercent", discountedPriceList.DefaultDiscountPercent);
            SqlParameter agreementTypeParameter = command.Parameters.AddWithValue("@AgreementType", discountedPriceList.AgreementType);

            // Output parameters are filled once ExecuteNonQuery returns, which is why the ID is
            // read only after the execute below.
            command.Parameters.Add("@Identity", SqlDbType.Int).Direction = ParameterDirection.Output;

            int rowsAffected = command.ExecuteNonQuery();

            discountedPriceList.ID = (int)command.Parameters["@Identity"].Value;

            command.Dispose();
        }

        /// <summary>
        /// Folds duplicate into list1. It calls Open and Close on the shared connection itself, so
        /// the connection must be closed on entry, because Open on an open SqlConnection throws
        /// InvalidOperationException. It also leaves the connection closed afterwards.
        /// </summary>
        public void FixDuplicateDiscountedPriceList(DiscountedPriceList list1, DiscountedPriceList duplicate)
        {
            this.connection.Open();

            foreach (DiscountedPrice thisDiscountedPrice in list1.DiscountedPrices)
            {
                // Looks for a price for the same Prestation (compared with ==) in duplicate. Only
                // prestations that both lists price take this branch.
                DiscountedPrice duplicateDiscountedPrice = duplicate.DiscountedPrices.Find(dp => dp.Prestation == thisDiscountedPrice.Prestation);
                if (duplicateDiscountedPrice != null)
                {
                    // Remove local reference only.
                    duplicate.DiscountedPrices.Remove(duplicateDiscountedPrice);

                    // Deletes the duplicate list's SetOfPricesPoints rows for this prestation,
                    // filtering by thisDiscountedPrice.Prestation.ID and duplicate.ID.
                    SqlCommand sqlCommand1 = new SqlCommand("DELETE FROM SetOfPricesPoints WHERE PrestationPriceId = @PrestationPriceId AND DiscountedPriceListId = @DiscountedPriceListId", connection);
                    SqlParameter prestationPriceIdParameter1 = sqlCommand1.Parameters.AddWithValue("@PrestationPriceId", thisDiscountedPrice.Prestation.ID);
                    SqlParameter DiscountedPriceListParameter1 = sqlCommand1.Parameters.AddWithValue("@DiscountedPriceListId", duplicate.ID);

                    sqlCommand1.ExecuteNonQuery();
                    sqlCommand1.Dispose();

                    // Deletes the duplicate list's CalculatedPrices rows for the same prestation
                    // and list pair.
                    SqlCommand sqlCommand = new SqlCommand("DELETE FROM CalculatedPrices WHERE PrestationPriceId = @PrestationPriceId AND DiscountedPriceListId = @DiscountedPriceListId", connection);
                    SqlParameter prestationPriceIdParameter = sqlCommand.Parameters.AddWithValue("@PrestationPriceId", thisDiscountedPrice.Prestation.ID);
                    SqlParameter DiscountedPriceListParameter = sqlCommand.Parameters.AddWithValue("@DiscountedPriceListId", duplicate.ID);

                     int rowsAffected = sqlCommand.ExecuteNonQuery();
                     sqlCommand.Dispose();
                }
            }

            // Update DiscountedPrices
            SqlCommand sqlCommand2 = new SqlCommand("UPDATE DiscountedPrices SET DiscountedPriceListId = @NewDiscountedPriceListId WHERE DiscountedPriceListId = @OldDiscountedPriceListId", connection);
            // Moves every DiscountedPrices row that still points at duplicate over to list1. This
            // happens before the list row itself is deleted.
            SqlParameter DiscountedPriceListId1Parameter = sqlCommand2.Parameters.AddWithValue("@NewDiscountedPriceListId", list1.ID);
            SqlParameter DiscountedPriceListId2Parameter = sqlCommand2.Parameters.AddWithValue("@OldDiscountedPriceListId", duplicate.ID);

            int rowsAffected2 = sqlCommand2.ExecuteNonQuery();

            sqlCommand2.Dispose();

            // Surcharges of the duplicate list are deleted rather than moved to list1.
            SqlCommand sqlCommand3 = new SqlCommand("DELETE FROM Surcharges WHERE DiscountedPriceListId = @OldDiscountedPriceListId", connection);
            SqlParameter DiscountedPriceListId3Parameter = sqlCommand3.Parameters.AddWithValue("@OldDiscountedPriceListId", duplicate.ID);

            int rowsAffected3 = sqlCommand3.ExecuteNonQuery();

            sqlCommand3.Dispose();
 
            // The DiscountedPriceLists row is removed last, after the rows in the other tables
            // that referred to it have been moved or deleted.
            sqlCommand3 = new SqlCommand("DELETE FROM DiscountedPriceLists WHERE DiscountedPriceListId = @OldDiscountedPriceListId", connection);
            DiscountedPriceListId3Parameter = sqlCommand3.Parameters.AddWithValue("@OldDiscountedPriceListId", duplicate.ID);

            rowsAffected3 = sqlCommand3.ExecuteNonQuery();

            sqlCommand3.Dispose();

            this.connection.Close();            
        }

        /// <summary>
        /// Merges listToMerge into mainList and then deletes listToMerge from the database. The
        /// shared connection is opened and closed here unconditionally, so it must be closed on
        /// entry. In memory, listToMerge.DiscountedPrices is left unchanged; only mainList gains
        /// the moved prices.
        /// </summary>
        public void MergeDiscountedPriceLists(DiscountedPriceList mainList, DiscountedPriceList listToMerge)
        {
            connection.Open();

            foreach (DiscountedPrice thisDiscountedPrice in listToMerge.DiscountedPrices)
            {
                // A price is said to clash when mainList already has a price for the same
                // Prestation (compared with ==).
                DiscountedPrice mainDiscountedPrice = mainList.DiscountedPrices.Find(dp => dp.Prestation == thisDiscountedPrice.Prestation);
                if(mainDiscountedPrice == null)
                {
                    // If it doesn't exist, we don't have to delete SetOfPricesPoints and CalculatedPrices. We can move them.
                    mainList.DiscountedPrices.Add(thisDiscountedPrice);
                    // The moved price is re-pointed at mainList, so its DiscountedPriceList
                    // matches the collection it now belongs to.
                    thisDiscountedPrice.DiscountedPriceList = mainList;

                    // Moves this single price row. The parameter named @DiscountedPriceListId
                    // holds thisDiscountedPrice.ID here and is compared with the DiscountedPriceId
                    // column.
                    SqlCommand sqlCommand = new SqlCommand("UPDATE DiscountedPrices SET DiscountedPriceListId = @NewDiscountedPriceListId WHERE DiscountedPriceListId = @OldDiscountedPriceListId AND DiscountedPriceId = @DiscountedPriceListId", connection);
                    SqlParameter NewDiscountedPriceListIdParameter = sqlCommand.Parameters.AddWithValue("@NewDiscountedPriceListId", mainList.ID);
                    SqlParameter OldDiscountedPriceListIdParameter = sqlCommand.Parameters.AddWithValue("@OldDiscountedPriceListId", listToMerge.ID);
                    SqlParameter DiscountedPriceIdParameter = sqlCommand.Parameters.AddWithValue("@DiscountedPriceListId", thisDiscountedPrice.ID);
  
                    int rowsAffected = sqlCommand.ExecuteNonQuery();
                    sqlCommand.Dispose();
                }
                else
                {
                    // If a discounted price in the new list is in the mainList (same prestation), we have to delete their SetOfPoints
                    SqlCommand sqlCommand = new SqlCommand("DELETE FROM SetOfPricesPoints WHERE PrestationPriceId = @PrestationPriceId AND DiscountedPriceListId = @DiscountedPriceListId", connection);
                    // The Find above matched on Prestation, so mainDiscountedPrice.Prestation.ID
                    // is the same prestation as the clashing price. The delete is limited to
                    // listToMerge's rows.
                    sqlCommand.Parameters.AddWithValue("@PrestationPriceId", mainDiscountedPrice.Prestation.ID);
                    SqlParameter sqlPriceListIdParameter = sqlCommand.Parameters.AddWithValue("@DiscountedPriceListId", listToMerge.ID);
                    
                    int rowsAffected = sqlCommand.ExecuteNonQuery();
                    sqlCommand.Dispose();

                    // also, we have to delete their CalculatedPrices
                    sqlCommand = new SqlCommand("DELETE FROM CalculatedPrices WHERE PrestationPriceId = @PrestationPriceId AND DiscountedPriceListId = @DiscountedPriceListId", connection);
                    sqlCommand.Parameters.AddWithValue("@PrestationPriceId", mainDiscountedPrice.Prestation.ID);
                    SqlParameter DiscountedPriceListParameter = sqlCommand.Parameters.AddWithValue("@DiscountedPriceListId", listToMerge.ID);

                    rowsAffected = sqlCommand.ExecuteNonQuery();
                    sqlCommand.Dispose();
                }
            }

            // Update DiscountedPrices
            SqlCommand sqlCommand2 = new SqlCommand("UPDATE DiscountedPrices SET DiscountedPriceListId = @NewDiscountedPriceListId WHERE DiscountedPriceListId = @OldDiscountedPriceListId", connection);
            // Moves any DiscountedPrices rows that still point at listToMerge over to mainList, so
            // that no price row refers to the list deleted below.
            SqlParameter newDiscountedPriceListIdParameter = sqlCommand2.Parameters.AddWithValue("@NewDiscountedPriceListId", mainList.ID);
            SqlParameter oldDiscountedPriceListIdParameter = sqlCommand2.Parameters.AddWithValue("@OldDiscountedPriceListId", listToMerge.ID);

            int rowsAffected2 = sqlCommand2.ExecuteNonQuery();

            sqlCommand2.Dispose();

            // Delete the surcharges of the list
            SqlCommand sqlCommand4 = new SqlCommand("DELETE FROM Surcharges WHERE DiscountedPriceListId = @OldDiscountedPriceListId", connection);
            // Surcharges belonging to listToMerge are dropped, not carried over to mainList.
            SqlParameter oldDiscountedPriceListIdParameter2 = sqlCommand4.Parameters.AddWithValue("@OldDiscountedPriceListId", listToMerge.ID);

            int rowsAffected4 = sqlCommand4.ExecuteNonQuery();

            sqlCommand4.Dispose();

            // Delete the list
            SqlCommand sqlCommand3 = new SqlCommand("DELETE FROM DiscountedPriceLists WHERE DiscountedPriceListId = @OldDiscountedPriceListId", connection);
            // The list row goes last, after the rows in the other tables that referred to it have
            // been moved or deleted.
            SqlParameter discountedPriceListIdParameter2 = sqlCommand3.Parameters.AddWithValue("@OldDiscountedPriceListId", listToMerge.ID);

            int rowsAffected3 = sqlCommand3.ExecuteNonQuery();

            sqlCommand3.Dispose();

            this.connection.Close();

        }

        /// <summary>
        /// Deletes the CalculatedPrices and SetOfPricesPoints rows of discountedPrice1 and then the
        /// DiscountedPrices row of discountedPrice2. Returns true on success. If any delete throws,
        /// the exception goes to mainDatabase.DataExceptionCaught and the method returns false.
        /// Deletes that already ran before the failure are not undone here.
        /// </summary>
        public bool UnifyDiscountedPrices(DiscountedPrice discountedPrice1, DiscountedPrice discountedPrice2)
        {
            SqlCommand sqlCommand = new SqlCommand("DELETE FROM CalculatedPrices WHERE DiscountedPriceId = @DiscountedPriceId", connection);
            SqlParameter discountedPriceId1Parameter = sqlCommand.Parameters.AddWithValue("@DiscountedPriceId", discountedPrice1.ID);
            SqlParameter discountedPriceId2Parameter = sqlCommand.Parameters.AddWithValue("@NewDiscountedPriceId", discountedPrice2.ID);

            // Opens the shared connection only if it is not already open. The finally block then
            // closes it only in that case, so a caller's open connection stays open.
            bool connectionWasOpen = false;
            if(connection.State == ConnectionState.Open)
            {
                connectionWasOpen = true;
            }
            else
            {
                this.connection.Open();
            }

            try
            {
                int rowsAffected = sqlCommand.ExecuteNonQuery();

                sqlCommand.Dispose();

                sqlCommand = new SqlCommand("DELETE FROM SetOfPricesPoints WHERE DiscountedPriceId = @DiscountedPriceId", connection);
                SqlParameter discountedPriceId1Parameter2 = sqlCommand.Parameters.AddWithValue("@DiscountedPriceId", discountedPrice1.ID);
                SqlParameter discountedPriceId2Parameter2 = sqlCommand.Parameters.AddWithValue("@NewDiscountedPriceId", discountedPrice2.ID);

                rowsAffected = sqlCommand.ExecuteNonQuery();

                sqlCommand.Dispose();

                // discountedPrice2's own DiscountedPrices row is removed last, after the two
                // child-row deletes for discountedPrice1.
                sqlCommand = new SqlCommand("DELETE FROM DiscountedPrices WHERE DiscountedPriceId = @NewDiscountedPriceId", connection);
                SqlParameter discountedPriceId2Parameter3 = sqlCommand.Parameters.AddWithValue("@NewDiscountedPriceId", discountedPrice2.ID);

                rowsAffected = sqlCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                mainDatabase.DataExceptionCaught(ex);
                return false;
            }
            finally
            {
                // Disposes whichever command sqlCommand refers to at that moment, which is the
                // last one created before the method succeeded or failed.
                sqlCommand.Dispose();

                if (connectionWasOpen == false)
                {
                    this.connection.Close();
                }
            }


            return true;
        }
        #endregion

        #region Category
        /// <summary>
        /// Clears the static Prestation.Categories and refills it from the Categories table in Name
        /// order. The shared connection is opened here and always closed in finally. If reading
        /// fails, the exception is swallowed and the collection keeps only the rows read before the
        /// failure, which may be none.
        /// </summary>
        private void LoadCategories()
        {
            Prestation.Categories.Clear();
            SqlCommand categoriesCommand = new SqlCommand("SELECT * FROM Categories ORDER BY Name;", connection);

            try
            {
                this.connection.Open();

                SqlDataReader categoriesReader = categoriesCommand.ExecuteReader();

                while (categoriesReader.Read())
                {
                    Category category = new Category();
                    category.ID = (int)categoriesReader["CategoryId"];
                    category.Name = (string)categoriesReader["Name"];

                    // Notes can be SQL NULL, so it is read through GetNullableStringFromDB instead
                    // of a direct string cast.
                    category.Notes = this.GetNullableStringFromDB(categoriesReader["Notes"]);

                    Prestation.Categories.Add(category);
                }

                categoriesReader.Dispose();
            }
            catch
            { }
            finally
            {
                this.connection.Close();
                categoriesCommand.Dispose();
            }
        }

        /// <summary>
        /// Makes the Categories table match Prestation.Categories. Entries with ID 0 are inserted
        /// and receive their new IDs, the rest are updated, and every table row whose ID is not in
        /// the collection is deleted.
        /// </summary>
        public void SaveCategories()
        {
            bool connectionWasOpen = true;

            if (connection.State == ConnectionState.Closed)
            {
                connectionWasOpen = false;
                connection.Open();
            }

            // Collects the ID of every category kept in the collection, new or existing, as text
            // for the NOT IN clause built below.
            List<string> updatedCategoryIds = new List<string>();

            foreach (Category category in Prestation.Categories)
            {
                if (category.ID == 0) // New
                {
                    SqlCommand insertCategoryCommand = mainDatabase.NewSqlCommand();
                    insertCategoryCommand.CommandText = "INSERT INTO Categories (Name, Notes) VALUES (@Name, @Notes); SELECT @Identity = CAST(scope_identity() as int);";
                    insertCategoryCommand.Connection = this.connection;
                    insertCategoryCommand.Parameters.Add("@Name", SqlDbType.VarChar).Value = category.Name;
                    insertCategoryCommand.Parameters.Add("@Notes", SqlDbType.VarChar).Value = category.Notes ?? (object)DBNull.Value;
                    insertCategoryCommand.Parameters.Add("@Identity", SqlDbType.Int).Direction = ParameterDirection.Output;
                    // ExecuteScalar runs the whole batch. The new ID is taken from the @Identity
                    // output parameter, not from returnValue.
                    object returnValue = insertCategoryCommand.ExecuteScalar();
                    category.ID = (int)insertCategoryCommand.Parameters["@Identity"].Value;
                    updatedCategoryIds.Add(category.ID.ToString());
                    insertCategoryCommand.Dispose();
                }
                else // Update
                {
                    updatedCategoryIds.Add(category.ID.ToString());

                    SqlCommand updateCategoryCommand = mainDatabase.NewSqlCommand();
                    updateCategoryCommand.CommandText = "UPDATE Categories SET Name = @Name, Notes = @Notes WHERE CategoryId = @CategoryId;";
                    updateCategoryCommand.Connection = this.connection;
                    updateCategoryCommand.Parameters.Add("@Name", SqlDbType.VarChar).Value = category.Name;
                    updateCategoryCommand.Parameters.Add("@Notes", SqlDbType.VarChar).Value = category.Notes ?? (object)DBNull.Value;
                    updateCategoryCommand.Parameters.Add("@CategoryId", SqlDbType.Int).Value = category.ID;
                    int affectedRows = updateCategoryCommand.ExecuteNonQuery();
                    updateCategoryCommand.Dispose();
                }
            }

            // The categories no longer in the list are deleted.
            SqlCommand updateCommand = mainDatabase.NewSqlCommand();
            updateCommand.CommandText = "DELETE FROM Categories";
            updateCommand.Connection = this.connection;

            // When the collection holds IDs 3 and 7, the command becomes "DELETE FROM Categories
            // WHERE CategoryId not in (3,7);". When the collection is empty, there is no WHERE
            // clause and every category row is deleted. The IDs are ints, so only digits and
            // commas are added to the text.
            if (updatedCategoryIds.Count > 0)
            {
                updateCommand.CommandText += string.Format(" WHERE CategoryId not in ({0})", string.Join(",", updatedCategoryIds.ToArray()));
            }
            updateCommand.CommandText += ";";

            int affectedRows2 = updateCommand.ExecuteNonQuery();

            if (connectionWasOpen == false)
            {
                this.connection.Close();
            }
        }
        #endregion

        #region CustomList

        /// <summary>
        /// Turns the enum into a WHERE fragment compared against its integer value, for example
        /// "CustomLists.SystemListType = 2", and passes it on to GetCustomLists(string).
        /// </summary>
        public List<CustomList> GetCustomLists(SystemListType filter)
        {            
            string filterString = string.Format("CustomLists.SystemListType = " + (int)filter);
            return this.GetCustomLists(filterString);
        }

        /// <summary>
        /// filterString is raw SQL appended to the WHERE clause. DISTINCT is used because a list
        /// can have several availability rows and would otherwise be returned once per row.
        /// </summary>
        public List<CustomList> GetCustomLists(string filterString = null)
        {
            List<CustomList> lists = new List<CustomList>();

            SqlConnection thisConnection = this.mainDatabase.CreateNewConnection();
            string commandText = "SELECT DISTINCT CustomLists.CustomListId, CustomLists.Name, CustomLists.Notes, CustomLists.SystemListType FROM"
                                    + " CustomLists LEFT OUTER JOIN"
                                    + " CustomListAvailabilities ON CustomLists.CustomListId = CustomListAvailabilities.CustomListId";

            // For a single doctor, only lists with an availability row for DoctorIndex 0 (shared)
            // or for that doctor's index pass. Doctor 4 with the type filter gives "WHERE
            // CustomListAvailabilities.DoctorIndex IN (0,4) AND CustomLists.SystemListType = 2".
            // Lists with no availability row have a NULL DoctorIndex and are dropped.
            if (currentDoctor != Doctor.allDoctors)
            {
                commandText += " WHERE CustomListAvailabilities.DoctorIndex IN (0," + currentDoctor.DoctorIndex.ToString() + ")";
                if (!string.IsNullOrEmpty(filterString))
                {
                    commandText += " AND " + filterString;
                }
            }
            else
            {
                // For all doctors there is no availability condition, so the LEFT OUTER JOIN keeps
                // lists that have no availability row at all.
                commandText += "";
                if (!string.IsNullOrEmpty(filterString))
                {
                    commandText += " WHERE " + filterString;
                }
            }
            SqlCommand command = new SqlCommand(commandText, thisConnection);
            thisConnection.Open();
            SqlDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                CustomList customList = ReadCustomList(reader);
                lists.Add(customList);
            }
            command.Dispose();
            thisConnection.Dispose();

            return lists;
        }

        /// <summary>
        /// Maps one row to a CustomList, turning a NULL Notes into null. Notes is read by ordinal
        /// 2, so the query's third column must be Notes; GetCustomLists' select list puts it there.
        /// SystemListType is stored as an int and cast back to the enum.
        /// </summary>
        private static CustomList ReadCustomList(SqlDataReader reader)
        {
            int id = (int)reader["CustomListId"];
            string name = reader["Name"].ToString();
            string notes = ((reader["Notes"] == System.DBNull.Value) ? null : reader[2].ToString());
            SystemListType type = (SystemListType)(int)reader["SystemListType"];
            return new CustomList { ID = id, Name = name, Notes = notes, SystemListType = type };
        }

        #endregion

        /// <summary>
        /// Applies the same doctor filter as GetCustomLists by rewriting the WHERE text. Returns
        /// null when no list has that name. If several rows match, the last one read is returned.
        /// </summary>
        public CustomList GetCustomList(string listName)
        {
            CustomList list = null;
            
            SqlConnection thisConnection = this.mainDatabase.CreateNewConnection();
            SqlCommand command = new SqlCommand("SELECT DISTINCT CustomLists.* FROM CustomLists LEFT OUTER JOIN CustomListAvailabilities ON CustomLists.CustomListId = CustomListAvailabilities.CustomListId WHERE NAME = @Name"
                , thisConnection);

            if (currentDoctor != Doctor.allDoctors)
            {
                command.CommandText = command.CommandText.Replace("WHERE NAME = @Name", "WHERE NAME = @Name AND CustomListAvailabilities.DoctorIndex IN (0," + currentDoctor.DoctorIndex.ToString() + ")");
            }

            SqlParameter parameter1 = command.Parameters.AddWithValue("@Name", listName);

            thisConnection.Open();
            SqlDataReader reader = command.ExecuteReader();

            while (reader.Read())
            {
                list = ReadCustomList(reader);
            }
            command.Dispose();
            thisConnection.Dispose();

            return list;
        }

        #region CustomList entries and text templates

        /// <summary>
        /// Returns the first list of that type visible to the current doctor, or null when there is
        /// none.
        /// </summary>
        public CustomList GetCustomList(SystemListType systemListType)
        {
            List<CustomList> lists = GetCustomLists(systemListType);
            return lists.Count > 0 ? lists[0] : null;
        }

        /// <summary>
        /// Inserts the list and gives it its new ID. A shared list is available to every doctor
        /// (DoctorIndex 0), otherwise to the list's own doctor.
        /// </summary>
        public void CreateCustomList(CustomList customList, bool shared)
        {
            SqlConnection thisConnection = this.mainDatabase.CreateNewConnection();
            // The batch ends with SELECT CAST(SCOPE_IDENTITY() AS int), so ExecuteScalar returns
            // the new list's identity, which becomes customList.ID.
            SqlCommand command = new SqlCommand("INSERT INTO CustomLists (Name, Notes, SystemListType) VALUES (@Name, @Notes, @SystemListType); SELECT CAST(SCOPE_IDENTITY() AS int);", thisConnection);
            command.Parameters.AddWithValue("@Name", customList.Name);
            command.Parameters.AddWithValue("@Notes", (object)customList.Notes ?? DBNull.Value);
            command.Parameters.AddWithValue("@SystemListType", (int)customList.SystemListType);
            thisConnection.Open();
            customList.ID = Convert.ToInt32(command.ExecuteScalar());
            command.Dispose();

            // Writes one availability row, which decides which doctors' GetCustomLists and
            // GetCustomList calls can see the list. It has to run after the insert above, because
            // it needs the new ID.
            SqlCommand availabilityCommand = new SqlCommand("INSERT INTO CustomListAvailabilities (CustomListId, DoctorIndex) VALUES (@CustomListId, @DoctorIndex);", thisConnection);
            availabilityCommand.Parameters.AddWithValue("@CustomListId", customList.ID);
            availabilityCommand.Parameters.AddWithValue("@DoctorIndex", shared ? 0 : customList.DoctorIndex);
            availabilityCommand.ExecuteNonQuery();
            availabilityCommand.Dispose();
            thisConnection.Dispose();
        }

        /// <summary>
        /// Deletes the list with its entries and availabilities.
        /// </summary>
        public void DeleteCustomList(CustomList customList)
        {
            SqlConnection thisConnection = this.mainDatabase.CreateNewConnection();
            // One batch deletes the entries and availability rows first and the CustomLists row
            // last, so no row referring to the list is left behind.
            SqlCommand command = new SqlCommand("DELETE FROM CustomListEntries WHERE CustomListId = @CustomListId; DELETE FROM CustomListAvailabilities WHERE CustomListId = @CustomListId; DELETE FROM CustomLists WHERE CustomListId = @CustomListId;", thisConnection);
            command.Parameters.AddWithValue("@CustomListId", customList.ID);
            thisConnection.Open();
            command.ExecuteNonQuery();
            command.Dispose();
            thisConnection.Dispose();
        }

        public List<CustomListEntry> GetCustomListEntries(CustomList customList)
        {
            return GetCustomListEntries(customList.ID);
        }

        /// <summary>
        /// The entries in the order they were added.
        /// </summary>
        public List<CustomListEntry> GetCustomListEntries(int customListID)
        {
            List<CustomListEntry> entries = new List<CustomListEntry>();
            SqlConnection thisConnection = this.mainDatabase.CreateNewConnection();
            // Sorting by the identity column CustomListEntryId returns the entries in the order
            // they were inserted.
            SqlCommand command = new SqlCommand("SELECT * FROM CustomListEntries WHERE CustomListId = @CustomListId ORDER BY CustomListEntryId;", thisConnection);
            command.Parameters.AddWithValue("@CustomListId", customListID);
            thisConnection.Open();
            SqlDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                entries.Add(new CustomListEntry
                {
                    ID = (int)reader["CustomListEntryId"],
                    CustomListID = customListID,
                    Text = GetNullableStringFromDB(reader["Text"]),
                    Code = GetNullableStringFromDB(reader["Code"]),
                    Notes = GetNullableStringFromDB(reader["Notes"])
                });
            }
            reader.Close();
            command.Dispose();
            thisConnection.Dispose();
            return entries;
        }

        /// <summary>
        /// An unknown list name gives an empty array.
        /// </summary>
        public string[] GetCustomListEntriesAsString(string listName)
        {
            CustomList customList = GetCustomList(listName);
            if (customList == null)
            {
                return new string[0];
            }
            // The name is resolved through GetCustomList, so the doctor filter applies. An entry
            // whose Text is NULL appears as a null element in the array.
            return GetCustomListEntries(customList).ConvertAll(entry => entry.Text).ToArray();
        }

        /// <summary>
        /// Inserts the entry in the list and gives it its new ID.
        /// </summary>
        public void AddCustomListEntry(CustomList customList, CustomListEntry customListEntry)
        {
            // Sets the entry's CustomListID to the list's ID before inserting, so the object and
            // the new row name the same list.
            customListEntry.CustomListID = customList.ID;
            SqlConnection thisConnection = this.mainDatabase.CreateNewConnection();
            SqlCommand command = new SqlCommand("INSERT INTO CustomListEntries (CustomListId, Text, Code, Notes) VALUES (@CustomListId, @Text, @Code, @Notes); SELECT CAST(SCOPE_IDENTITY() AS int);", thisConnection);
            command.Parameters.AddWithValue("@CustomListId", customList.ID);
            command.Parameters.AddWithValue("@Text", (object)customListEntry.Text ?? DBNull.Value);
            command.Parameters.AddWithValue("@Code", (object)customListEntry.Code ?? DBNull.Value);
            command.Parameters.AddWithValue("@Notes", (object)customListEntry.Notes ?? DBNull.Value);
            thisConnection.Open();
            // ExecuteScalar returns the SCOPE_IDENTITY value from the batch, and it becomes the
            // entry's ID.
            customListEntry.ID = Convert.ToInt32(command.ExecuteScalar());
            command.Dispose();
            thisConnection.Dispose();
        }

        /// <summary>
        /// The current doctor's templates and the shared ones, cached per doctor until reload.
        /// </summary>
        public TextTemplate[] LoadTextTemplates(bool reload)
        {
            int doctorIndex = currentDoctor.DoctorIndex;
            // The cache is keyed by DoctorIndex. With reload false, a cached array is returned
            // without querying. With reload true, the database is queried again and the cached
            // array is replaced.
            if (!reload && templateCache.ContainsKey(doctorIndex))
            {
                return templateCache[doctorIndex];
            }

            List<TextTemplate> templates = new List<TextTemplate>();
            SqlConnection thisConnection = this.mainDatabase.CreateNewConnection();
            // Returns shared templates, the current doctor's own templates, and, when the current
            // doctor is Doctor.allDoctors, every template, through the @DoctorIndex = @AllDoctors
            // test.
            SqlCommand command = new SqlCommand("SELECT * FROM TextTemplates WHERE Shared = 1 OR DoctorIndex = @DoctorIndex OR @DoctorIndex = @AllDoctors ORDER BY Name;", thisConnection);
            command.Parameters.AddWithValue("@DoctorIndex", doctorIndex);
            command.Parameters.AddWithValue("@AllDoctors", Doctor.allDoctors.DoctorIndex);
            thisConnection.Open();
            SqlDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                templates.Add(new TextTemplate
                {
                    ID = (int)reader["ID"],
                    Name = GetNullableStringFromDB(reader["Name"]),
                    Content = GetNullableStringFromDB(reader["Content"]),
                    Shared = GetNullableBoolFromDB(reader["Shared"])
                });
            }
            reader.Close();
            command.Dispose();
            thisConnection.Dispose();

            // The array stored in the cache is also the one returned, so later calls without
            // reload get this same array instance.
            templateCache[doctorIndex] = templates.ToArray();
            return templateCache[doctorIndex];
        }

        /// <summary>
        /// Created templates are inserted, deleted ones removed and the others updated; the
        /// current doctor's cache is reloaded on the next read.
        /// </summary>
        public void SaveTextTemplates(TextTemplate[] templates)
        {
            // One connection is opened for the whole batch of templates and disposed when the loop
            // ends.
            SqlConnection thisConnection = this.mainDatabase.CreateNewConnection();
            thisConnection.Open();
            foreach (TextTemplate template in templates)
            {
                SqlCommand command;
                // Every template that is neither Deleted nor Created, including those whose Status
                // is None, is sent as an UPDATE by its ID.
                if (template.Status == TemplateStatus.Deleted)
                {
                    command = new SqlCommand("DELETE FROM TextTemplates WHERE ID = @ID;", thisConnection);
                    command.Parameters.AddWithValue("@ID", template.ID);
                    command.ExecuteNonQuery();
                }
                else if (template.Status == TemplateStatus.Created)
                {
                    command = new SqlCommand("INSERT INTO TextTemplates (Name, Content, Shared, DoctorIndex) VALUES (@Name, @Content, @Shared, @DoctorIndex); SELECT CAST(SCOPE_IDENTITY() AS int);", thisConnection);
                    command.Parameters.AddWithValue("@Name", (object)template.Name ?? DBNull.Value);
                    command.Parameters.AddWithValue("@Content", (object)template.Content ?? DBNull.Value);
                    command.Parameters.AddWithValue("@Shared", template.Shared);
                    // A new template is owned by the doctor who is current at save time, whatever
                    // doctor loaded the templates.
                    command.Parameters.AddWithValue("@DoctorIndex", currentDoctor.DoctorIndex);
                    template.ID = Convert.ToInt32(command.ExecuteScalar());
                }
                else
                {
                    command = new SqlCommand("UPDATE TextTemplates SET Name = @Name, Content = @Content, Shared = @Shared WHERE ID = @ID;", thisConnection);
                    command.Parameters.AddWithValue("@Name", (object)template.Name ?? DBNull.Value);
                    command.Parameters.AddWithValue("@Content", (object)template.Content ?? DBNull.Value);
                    command.Parameters.AddWithValue("@Shared", template.Shared);
                    command.Parameters.AddWithValue("@ID", template.ID);
                    command.ExecuteNonQuery();
                }
                // Every saved template, deleted ones included, ends with Status None, so a second
                // save of the same array sends UPDATEs only.
                template.Status = TemplateStatus.None;
                command.Dispose();
            }
            thisConnection.Dispose();
            // Only the current doctor's cache entry is removed, so the next LoadTextTemplates call
            // for that doctor reads from the database again.
            templateCache.Remove(currentDoctor.DoctorIndex);
        }

        #endregion
    }
}
