/*
 * Sets up the SQL commands that move two sets of rows between in-memory tables and the database:
 * prestations booked on appointments, in the table named by appointmentsTableName, and discounted
 * prices, in discountedPricesSource. For each set, a Create method takes a fresh command from
 * mainDatabase and attaches the shared connection. A Build method then fills in the SQL text, and
 * the Create method adds parameters whose SourceColumn ties them to a DataRow column. Each Build
 * method writes into a field that its Create method assigns first, so calling a Build method on
 * its own before that would hit a null command. Helpers turn DBNull into plain defaults, and two
 * commit methods push table changes through data adapters, asking the user how to go on after a
 * concurrency conflict.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using Brividor.Prestations.PanelLibrary;
using Brividor.Prestations;
using Brividor.VelriTra;
using Brividor.GenericDatabaseLibrary;
using System.Windows.Forms;
using AutoCallbackStorage;

namespace PrestationsDatabaseLibrary
{
  public partial class PrestationsDatabase : IPrestationsDatabase, IPrestationsSupplier, ICustomListsDatabase, ICustomListSupplier
  {
    private void BuildPrestationsInAppointmentsInsertText()
    {
      this.prestationsInAppointmentsInsert.CommandText =
        String.Format(
        @"INSERT INTO {0} (AppointmentID, PrestationID, OtherPrestation, PrestationPrice, DiscountedPrice, TaxFree, Done)
                VALUES (@AppointmentID, @PrestationID, @OtherPrestation, @PrestationPrice, @DiscountedPrice, @TaxFree, @Done);
                SELECT @PID = @@IDENTITY;",
                appointmentsTableName);
    }

    /// <summary>
    /// Matches on PID alone. If no row has that key, zero rows are affected, which is what makes a
    /// data adapter raise the DBConcurrencyException handled in the commit methods.
    /// </summary>
    private void BuildPrestationsInAppointmentsDeleteText()
    {
      this.prestationsInAppointmentsDelete.CommandText =
        String.Format(
            @"DELETE FROM {0}
                  WHERE PID = @PID",
             appointmentsTableName);

    }

    /// <summary>
    /// Overwrites every data column of the row found by PID, including the appointment it belongs
    /// to; as with the delete, a key that is no longer present affects zero rows and surfaces as a
    /// concurrency conflict.
    /// </summary>
    private void BuildPrestationsInAppointmentsUpdateText()
    {
      this.prestationsInAppointmentsUpdate.CommandText =
        String.Format(
            @"UPDATE {0}
                 SET AppointmentId = @AppointmentId,
                     PrestationID = @PrestationID,
                     OtherPrestation = @OtherPrestation,
                     PrestationPrice = @PrestationPrice,
                     DiscountedPrice = @DiscountedPrice,
                     TaxFree = @TaxFree,
                     Done = @Done
                 WHERE PID = @PID",
            appointmentsTableName);
    }

    private void BuildPrestationsInAppointmentsSelectText()
    {
      this.prestationsInAppointmentsSelect.CommandText =
        string.Format(@"SELECT PID,
                               AppointmentID, 
                               PrestationID,
                               OtherPrestation,
                               PrestationPrice,
                               DiscountedPrice,
                               TaxFree,
                               Done
                        FROM {0}
                        WHERE AppointmentID=@AppointmentID",
                      appointmentsTableName);
    }

    private void CreatePrestationsInAppointmentsSelect()
    {
      prestationsInAppointmentsSelect = mainDatabase.NewSqlCommand();
      prestationsInAppointmentsSelect.Connection = connection;

      this.BuildPrestationsInAppointmentsSelectText();

      // This parameter has no SourceColumn, so nothing fills it from a row; the caller must set
      // its Value before each fill, or the query runs with whatever value was left from the last
      // one.
      SqlParameter param = new SqlParameter();
      param.ParameterName = "@AppointmentID";
      param.DbType = System.Data.DbType.Int32;
      prestationsInAppointmentsSelect.Parameters.Add(param);
    }

    private void CreatePrestationsInAppointmentsInsert()
    {
      // Here the text is built before the connection is attached; the order of those two steps
      // doesn't matter, only that the command exists first.
      this.prestationsInAppointmentsInsert = mainDatabase.NewSqlCommand();

      this.BuildPrestationsInAppointmentsInsertText();
      this.prestationsInAppointmentsInsert.Connection = connection;

      SqlParameter param = new SqlParameter();
      param.SourceColumn = "PrestationID";
      param.DbType = System.Data.DbType.Int32;
      param.ParameterName = "@PrestationID";
      this.prestationsInAppointmentsInsert.Parameters.Add(param);

      param = new SqlParameter();
      param.SourceColumn = "AppointmentID";
      param.DbType = System.Data.DbType.Int32;
      param.ParameterName = "@AppointmentID";

      this.prestationsInAppointmentsInsert.Parameters.Add(param);

      param = new SqlParameter();
      param.SourceColumn = "OtherPrestation";
      param.DbType = System.Data.DbType.Int32;
      param.ParameterName = "@OtherPrestation";

      this.prestationsInAppointmentsInsert.Parameters.Add(param);

      param = new SqlParameter();
      param.SourceColumn = "PrestationPrice";
      param.DbType = System.Data.DbType.Int32;
      param.ParameterName = "@PrestationPrice";

      this.prestationsInAppointmentsInsert.Parameters.Add(param);

      param = new SqlParameter();
      param.SourceColumn = "DiscountedPrice";
      param.DbType = System.Data.DbType.Int32;
      param.ParameterName = "@DiscountedPrice";

      this.prestationsInAppointmentsInsert.Parameters.Add(param);

      param = new SqlParameter();
      param.SourceColumn = "TaxFree";
      param.DbType = System.Data.DbType.String;
      param.ParameterName = "@TaxFree";

      this.prestationsInAppointmentsInsert.Parameters.Add(param);

      param = new SqlParameter();
      param.SourceColumn = "Done";
      param.DbType = System.Data.DbType.Int32;
      param.ParameterName = "@Done";

      this.prestationsInAppointmentsInsert.Parameters.Add(param);

      // Output direction: the value comes from the SELECT that reads the identity after the
      // INSERT, and SourceColumn PID lets the adapter copy it into the PID column of the row just
      // inserted.
      param = new SqlParameter();
      param.DbType = System.Data.DbType.Int32;
      param.ParameterName = "@PID";
      param.SourceColumn = "PID";
      param.Direction = ParameterDirection.Output;

      this.prestationsInAppointmentsInsert.Parameters.Add(param);
    }

    private void CreatePrestationsInAppointmentsDelete()
    {
      this.prestationsInAppointmentsDelete = mainDatabase.NewSqlCommand();
      this.prestationsInAppointmentsDelete.Connection = connection;

      this.BuildPrestationsInAppointmentsDeleteText();

      // The key is the only value the delete needs; all other columns of the row are ignored.
      SqlParameter param = new SqlParameter();
      param.ParameterName = "@PID";
      param.DbType = System.Data.DbType.Int32;
      param.SourceColumn = "PID";
      this.prestationsInAppointmentsDelete.Parameters.Add(param);
    }

    private void CreatePrestationsInAppointmentsUpdate()
    {
      this.prestationsInAppointmentsUpdate = mainDatabase.NewSqlCommand();
      this.prestationsInAppointmentsUpdate.Connection = connection;

      this.BuildPrestationsInAppointmentsUpdateText();

      // Parameters are added in an order different from the SET list; SqlClient binds by name, so
      // their order in the collection has no effect.
      SqlParameter param = new SqlParameter();
      param.SourceColumn = "AppointmentID";
      param.DbType = System.Data.DbType.Int32;
      param.ParameterName = "@AppointmentID";

      this.prestationsInAppointmentsUpdate.Parameters.Add(param);

      param = new SqlParameter();
      param.SourceColumn = "OtherPrestation";
      param.DbType = System.Data.DbType.Int32;
      param.ParameterName = "@OtherPrestation";

      this.prestationsInAppointmentsUpdate.Parameters.Add(param);

      param = new SqlParameter();
      param.SourceColumn = "PrestationPrice";
      param.DbType = System.Data.DbType.Int32;
      param.ParameterName = "@PrestationPrice";

      this.prestationsInAppointmentsUpdate.Parameters.Add(param);

      param = new SqlParameter();
      param.SourceColumn = "DiscountedPrice";
      param.DbType = System.Data.DbType.Int32;
      param.ParameterName = "@DiscountedPrice";

      this.prestationsInAppointmentsUpdate.Parameters.Add(param);

      param = new SqlParameter();
      param.SourceColumn = "TaxFree";
      param.DbType = System.Data.DbType.String;
      param.ParameterName = "@TaxFree";

      this.prestationsInAppointmentsUpdate.Parameters.Add(param);

      param = new SqlParameter();
      param.SourceColumn = "Done";
      param.DbType = System.Data.DbType.Int32;
      param.ParameterName = "@Done";

      this.prestationsInAppointmentsUpdate.Parameters.Add(param);

      param = new SqlParameter();
      param.SourceColumn = "PrestationID";
      param.DbType = System.Data.DbType.Int32;
      param.ParameterName = "@PrestationID";

      this.prestationsInAppointmentsUpdate.Parameters.Add(param);

      // PID is used only in the WHERE clause, so this command never changes a row's key.
      param = new SqlParameter();
      param.SourceColumn = "PID";
      param.DbType = System.Data.DbType.Int32;
      param.ParameterName = "@PID";

      this.prestationsInAppointmentsUpdate.Parameters.Add(param);
    }

    private void BuildDiscountedPricesInsertText()
    {
      // As with the appointments insert, the closing SELECT returns the new identity through @DiscountedPriceID.
      this.discountedPricesInsert.CommandText =
        String.Format(
@"INSERT INTO {0} (DoctorIndex, PrestationID, DiscountedPriceListID, Cost, DoctorFee, DoctorFeePercentage,
                    DoctorFeeFixedCost, VAT, Notes, Disabled) ", discountedPricesSource) +
"VALUES (@DoctorIndex, @PrestationID, @DiscountedPriceListID, @Cost, @DoctorFee, @DoctorFeePercentage, " +
"@DoctorFeeFixedCost, @VAT, @Notes, @Disabled);" +
"SELECT @DiscountedPriceID = @@Identity;";
    }

    private void BuildDiscountedPricesDeleteText()
    {
      this.discountedPricesDelete.CommandText =
        String.Format(
        @"DELETE FROM {0} WHERE DiscountedPriceID = @DiscountedPriceID",
             discountedPricesSource);
    }
    /// <summary>
    /// DoctorIndex is set by the insert but is not in this SET list, so once written it stays as
    /// inserted.
    /// </summary>
    private void BuildDiscountedPricesUpdateText()
    {
      this.discountedPricesUpdate.CommandText =
      String.Format(
      @"UPDATE {0} " +
         "SET PrestationID = @PrestationID, " +
         "DiscountedPriceListID = @DiscountedPriceListID, " +
         "Cost = @Cost, " +
         "VAT = @VAT, " +
         "DoctorFee = @DoctorFee, " +
         "DoctorFeePercentage = @DoctorFeePercentage, " +
         "DoctorFeeFixedCost = @DoctorFeeFixedCost, " +
         "Notes = @Notes, " +
         "Disabled = @Disabled " +
     "WHERE DiscountedPriceID = @DiscountedPriceID;",
    discountedPricesSource);
    }

    private void BuildDiscountedPricesSelectText()
    {
      // No WHERE clause: every row of the source loads at once, with the columns that
      // LoadDiscountedPricesAndLists reads.
      this.discountedPricesSelect.CommandText =
        string.Format(
          @"SELECT DiscountedPriceID, DiscountedPriceListID, PrestationID, Cost, VAT, DoctorFee,
                                   DoctorFeeFixedCost, DoctorFeePercentage, Notes, Disabled
                   FROM {0}",
          discountedPricesSource);
    }

    private void CreateDiscountedPricesSelect()
    {
      // The select has no parameters and no source columns; it only reads.
      this.discountedPricesSelect = mainDatabase.NewSqlCommand();

      this.discountedPricesSelect.Connection = connection;

      this.BuildDiscountedPricesSelectText();
    }

    private void CreateDiscountedPricesInsert()
    {
      this.discountedPricesInsert = mainDatabase.NewSqlCommand();

      this.BuildDiscountedPricesInsertText();

      this.discountedPricesInsert.Connection = connection;

      // The four-argument constructor gives name, type, size and source column. For Int the size
      // is the 4-byte width of the type. The names have no @, as InsertDiscountedPrice looks them
      // up; SqlClient adds it when the command is sent.
      SqlParameter param = new SqlParameter("DoctorIndex", System.Data.SqlDbType.Int, 4, "DoctorIndex");
      this.discountedPricesInsert.Parameters.Add(param);

      param = new SqlParameter("PrestationID", System.Data.SqlDbType.Int, 4, "PrestationID");
      this.discountedPricesInsert.Parameters.Add(param);

      param = new SqlParameter("DiscountedPriceListID", System.Data.SqlDbType.Int, 4, "DiscountedPriceListID");
      this.discountedPricesInsert.Parameters.Add(param);

      // Money values and VAT use Float, whose 8-byte size matches a double.
      param = new SqlParameter("Cost", System.Data.SqlDbType.Float, 8, "Cost");
      this.discountedPricesInsert.Parameters.Add(param);

      param = new SqlParameter("DoctorFee", System.Data.SqlDbType.Float, 8, "DoctorFee");
      this.discountedPricesInsert.Parameters.Add(param);

      // Unlike the other fee columns, the percentage is an Int, so it holds whole numbers only.
      param = new SqlParameter("DoctorFeePercentage", System.Data.SqlDbType.Int, 4, "DoctorFeePercentage");
      this.discountedPricesInsert.Parameters.Add(param);

      param = new SqlParameter("DoctorFeeFixedCost", System.Data.SqlDbType.Float, 8, "DoctorFeeFixedCost");
      this.discountedPricesInsert.Parameters.Add(param);

      param = new SqlParameter("VAT", System.Data.SqlDbType.Float, 8, "VAT");
      this.discountedPricesInsert.Parameters.Add(param);

      // Size -1 maps Notes to nvarchar(max), so notes are not limited to a fixed length.
      param = new SqlParameter("Notes", System.Data.SqlDbType.NVarChar, -1, "Notes");
      this.discountedPricesInsert.Parameters.Add(param);

      param = new SqlParameter("Disabled", System.Data.SqlDbType.Bit, 1, "Disabled");
      this.discountedPricesInsert.Parameters.Add(param);

      // Output parameter mapped to the key column, so each inserted price row gets its database key
      // written back after the insert.
      param = new SqlParameter();
      param.SqlDbType = System.Data.SqlDbType.Int;
      param.ParameterName = "DiscountedPriceID";
      param.SourceColumn = "DiscountedPriceID";
      param.Direction = ParameterDirection.Output;

      this.discountedPricesInsert.Parameters.Add(param);
    }

    private void CreateDiscountedPricesDelete()
    {
      this.discountedPricesDelete = mainDatabase.NewSqlCommand();

      this.discountedPricesDelete.Connection = connection;

      this.BuildDiscountedPricesDeleteText();

      // Delete matches on the key alone. A missing row counts as zero affected. As with the insert,
      // the names have no @, as DeleteDiscountedPrice and UpdateDiscountedPrice look them up.
      SqlParameter param = new SqlParameter("DiscountedPriceID", System.Data.SqlDbType.Int, 4, "DiscountedPriceID");
      this.discountedPricesDelete.Parameters.Add(param);
    }

    private void CreateDiscountedPricesUpdate()
    {
      this.discountedPricesUpdate = mainDatabase.NewSqlCommand();

      this.discountedPricesUpdate.Connection = connection;

      this.BuildDiscountedPricesUpdateText();

      SqlParameter param = new SqlParameter("PrestationID", System.Data.SqlDbType.Int, 4, "PrestationID");
      this.discountedPricesUpdate.Parameters.Add(param);

      param = new SqlParameter("DiscountedPriceListID", System.Data.SqlDbType.Int, 4, "DiscountedPriceListID");
      this.discountedPricesUpdate.Parameters.Add(param);

      param = new SqlParameter("Cost", System.Data.SqlDbType.Float, 8, "Cost");
      this.discountedPricesUpdate.Parameters.Add(param);

      param = new SqlParameter("VAT", System.Data.SqlDbType.Float, 8, "VAT");
      this.discountedPricesUpdate.Parameters.Add(param);

      param = new SqlParameter("DoctorFee", System.Data.SqlDbType.Float, 8, "DoctorFee");
      this.discountedPricesUpdate.Parameters.Add(param);

      param = new SqlParameter("DoctorFeePercentage", System.Data.SqlDbType.Int, 4, "DoctorFeePercentage");
      this.discountedPricesUpdate.Parameters.Add(param);

      param = new SqlParameter("DoctorFeeFixedCost", System.Data.SqlDbType.Float, 8, "DoctorFeeFixedCost");
      this.discountedPricesUpdate.Parameters.Add(param);

      param = new SqlParameter("Notes", System.Data.SqlDbType.NVarChar, -1, "Notes");
      this.discountedPricesUpdate.Parameters.Add(param);

      param = new SqlParameter("Disabled", System.Data.SqlDbType.Bit, 1, "Disabled");
      this.discountedPricesUpdate.Parameters.Add(param);

      // The WHERE clause uses the price's key, so it must match the row's key as loaded. A row with
      // no key affects nothing.
      param = new SqlParameter("DiscountedPriceID", System.Data.SqlDbType.Int, 4, "DiscountedPriceID");
      this.discountedPricesUpdate.Parameters.Add(param);
    }

    /// <summary>
    /// Returns the database value unchanged, except that DBNull becomes a real null for callers
    /// that test with == null.
    /// </summary>
    public object GetNullableTypeFromDB(object dbObject)
    {
      if (dbObject == DBNull.Value)
        return null;
      return dbObject;
    }

    /// <summary>
    /// DBNull gives null; any other value must already be a string, or the cast throws
    /// InvalidCastException.
    /// </summary>
    public string GetNullableStringFromDB(object dbObject)
    {
      if (dbObject == DBNull.Value)
        return null;
      return (String)dbObject;
    }

    /// <summary>
    /// Accepts both a boxed bool and a boxed byte, since a flag can arrive either way. Examples:
    /// DBNull gives false, true gives true, (byte)1 gives true, (byte)0 and (byte)2 give false.
    /// Unboxing needs the exact type, so a boxed int or short here throws InvalidCastException.
    /// </summary>
    public bool GetNullableBoolFromDB(object dbObject)
    {
      if (dbObject == DBNull.Value)
        return false;
      else if (dbObject is Boolean)
        return (Boolean)dbObject;
      return ((byte)dbObject == 1);
    }

    /// <summary>
    /// DBNull becomes 0, so a missing value can't be told apart from a stored zero. The unboxing
    /// cast needs a boxed int; a long or short value throws InvalidCastException.
    /// </summary>
    public int GetNullableIntFromDB(object dbObject)
    {
      if (dbObject == DBNull.Value)
        return 0;
      return (int)dbObject;
    }

    /// <summary>
    /// Returns true once every pending change in prestationsTable has reached the database, false
    /// when the user cancels or another error occurs.
    /// </summary>
    public bool CommitPrestationChanges()
    {
      try
      {
        // Update sends each added, modified and deleted row through the adapter's commands and
        // accepts each row that succeeds. Rows sent before a failing one stay saved.
        this.prestationsDataAdapter.Update(this.prestationsTable);
        return true;
      }
      catch (DBConcurrencyException dbcExc)
      {
        // Cancel stops here and leaves the conflicting row and any rows after it unsaved in the
        // table.
        if (MessageBox.Show
            (MessageResources.ConcurrencyErrorString, "Grunddaten:" +
                          MessageResources.ConcurrencyCaptionString,
                          MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) ==
                          DialogResult.Cancel)
          return false;

        // OK drops the conflicting row from the table, losing its local changes, so the retry
        // doesn't send it again. If the row is no longer in the table, Remove throws, and that is
        // ignored.
        try { prestationsTable.Rows.Remove(dbcExc.Row); }
        catch { }
        // The retry asks again for each further conflict, so the recursion ends only at success,
        // at Cancel, or at some other error, which the retry's own handler reports.
        if (CommitPrestationChanges())
          return true;
        return false;
      }
      catch (Exception exc)
      {
        // Errors other than concurrency conflicts go to mainDatabase.DataExceptionCaught, and the
        // changes stay pending in the table.
        mainDatabase.DataExceptionCaught(exc);
        return false;
      }
    }

    /// <summary>
    /// Same commit pattern as CommitPrestationChanges, for the prestations booked on appointments,
    /// using the insert, update and delete commands built above.
    /// </summary>
    public bool CommitPrestationsInAppointmentsChanges()
    {
      try
      {
        this.prestationsInAppointmentsDataAdapter.Update
            (this.prestationsInAppointmentsTable);
        return true;
      }
      catch (DBConcurrencyException dbcExc)
      {
        if (MessageBox.Show
            (MessageResources.ConcurrencyErrorString, "Grunddaten:" +
                          MessageResources.ConcurrencyCaptionString,
                          MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) ==
                          DialogResult.Cancel)
          return false;

        // The conflicting row's local changes are lost here, just as in CommitPrestationChanges;
        // the retry then sends the rows that remain.
        try { this.prestationsInAppointmentsTable.Rows.Remove(dbcExc.Row); }
        catch { }
        if (this.CommitPrestationsInAppointmentsChanges())
          return true;
        return false;
      }
      catch (Exception exc)
      {
        this.mainDatabase.DataExceptionCaught(exc);
        return false;
      }
    }
  }
}
