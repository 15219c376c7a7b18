/*
 * Keeps an in-memory prestations DataTable and a prestations-in-appointments DataTable in step
 * with the database, and serves them through the implemented interfaces. CreatePrestation,
 * ModifyPrestation and DeletePrestation edit rows in prestationsTable and call
 * CommitPrestationChanges; only when it succeeds do they go on to price rows, appointment links
 * and a reload. LoadPrestations refills the table and rebuilds the cached prestationList from its
 * rows through CreatePrestationFromRow. ModifyPrestation and DeletePrestation raise
 * PrestationListModified through the shared dataChangedHandler delegate. The shared connection is
 * opened and closed around single calls, and SavePrestationPrices also opens a second connection
 * from MainDB.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;


using Brividor.GenericDatabaseLibrary;
using Brividor.Prestations;
using Brividor.Prestations.PanelLibrary;
using Brividor.ClientClassLibrary;
using AutoCallbackStorage;




namespace PrestationsDatabaseLibrary
{
    //-------------------------------------------------------------------------------------
    public partial class PrestationsDatabase : IPrestationsDatabase, IPrestationsSupplier, ICustomListsDatabase, ICustomListSupplier
    {
        //--------Event-------------@
        public event EventHandler PrestationListModified
        {
            // Subscribers are stored in dataChangedHandler, which ModifyPrestation and
            // DeletePrestation invoke with null event args; CreatePrestation does not invoke it.
            add { dataChangedHandler += value; }
            remove { dataChangedHandler -= value; }
        }
        //-------------------------@


        //-------------------------
        public IMainDatabase MainDB
        {
            get { return mainDatabase; }
        }

        //-------------------------
        public DataSet DataSet
        {
            get { return dataSet; }
        }



        //-------------------------
        public PrestationsPanelControl PrestationsControl
        {
            // Only a setter is provided; the panel is kept in panelControl.
            set { panelControl = value; }
        }


        //-------------------------
        // returns the ID of the newly created prestation
        //-------------------------
        public virtual int CreatePrestation(Prestation prestation, List<DiscountedPrice> prices, bool reloadList)
        {
            // Every prestation field is copied into a new row, so the row matches what
            // CreatePrestationFromRow later reads back.
            DataRow newrow = prestationsTable.NewRow();

            newrow["DoctorIndex"] = prestation.DoctorIndex;
            newrow["Name"] = prestation.Name;
            newrow["TimeMinutes"] = prestation.TimeMinutes;
            newrow["Cost"] = prestation.Cost;
            newrow["Code"] = prestation.Code;
            newrow["Callback"] = prestation.Callback;
            newrow["Description"] = prestation.Description;
            newrow["LongDescription"] = prestation.LongDescription;
            newrow["DoctorFee"] = prestation.DoctorFee;
            newrow["DoctorFeePercentage"] = prestation.DoctorFeePercentage;
            newrow["DoctorFeeFixedCost"] = prestation.DoctorFeeFixedCost;
            newrow["Vat"] = prestation.Vat;
            newrow["CustomIconID"] = prestation.CustomIconID;
            newrow["Disabled"] = prestation.Disabled;
            newrow["CategoryID"] = prestation.CategoryID;
            newrow["SkipBilling"] = prestation.SkipBilling;
            newrow["SkipNotice"] = prestation.SkipNotice;
            newrow["InternetBooking"] = prestation.InternetBooking;
            // The callback list is stored as text from FormatCallbacks; CreatePrestationFromRow
            // turns it back into a list with ParseCallbacks.
            newrow["AutoCallbackList"] = AutoCallbackXmlCodec.FormatCallbacks(prestation.AutoCallbackList);

            prestationsTable.Rows.Add(newrow);

            // A failed commit returns 0, so callers treat 0 as "not created"; prices are not
            // inserted and the list is not reloaded.
            if (CommitPrestationChanges() == false)
                return 0;

            // Id is read only after the commit, which is expected to have filled in the
            // database-generated key; it is written back to prestation.ID before
            // InsertDiscountedPrices receives the prestation.
            int newId = (int)newrow["Id"];
            prestation.ID = newId;
            InsertDiscountedPrices(prestation, prices);

            // Passing false lets a caller create several prestations and reload once;
            // prestationList stays stale until then.
            if (reloadList == true)
                LoadPrestations();

            return newId;
        }


        //-------------------------
        public virtual bool DeletePrestation(int id, bool reloadList = true)
        {
            DataRow[] rowArray;
            // The filter is built from the integer id. If no row matches, nothing is deleted, yet
            // the commit, link cleanup, reload and event still run and the method returns true
            // unless the commit fails.
            rowArray = prestationsTable.Select("ID=" + id.ToString());
            if (rowArray.Length > 0)
            {
                rowArray[0].Delete();
            }

            // The shared connection is held open just for the duration of the commit.
            connection.Open();
            bool committed = CommitPrestationChanges();
            connection.Close();
            if (committed == false)
                return false;

            // Link rows are dropped only from the in-memory table; Rows.Remove discards them
            // outright instead of marking them Deleted as Delete does.
            RemovePrestationInAppointments(id);

            if (reloadList == true)
                LoadPrestations();

            if (dataChangedHandler != null)    // raise the Prestation list modified event
                dataChangedHandler(this, null);

            return true;
        }

        //-------------------------
        public virtual bool ModifyPrestation(Prestation prestation)
        {
            DataRow[] rowArray;
            // Returns false when no row has this ID. DoctorIndex is not among the rewritten
            // columns, so the row keeps its doctor.
            rowArray = prestationsTable.Select("ID=" + (prestation.ID).ToString());
            if (rowArray.Length == 0)
                return false;

            rowArray[0]["Name"] = prestation.Name;
            rowArray[0]["TimeMinutes"] = prestation.TimeMinutes;
            rowArray[0]["Cost"] = prestation.Cost;
            rowArray[0]["Code"] = prestation.Code;
            rowArray[0]["Callback"] = prestation.Callback;
            rowArray[0]["Description"] = prestation.Description;
            rowArray[0]["LongDescription"] = prestation.LongDescription;
            rowArray[0]["DoctorFee"] = prestation.DoctorFee;
            rowArray[0]["DoctorFeeFixedCost"] = prestation.DoctorFeeFixedCost;
            rowArray[0]["DoctorFeePercentage"] = prestation.DoctorFeePercentage;
            rowArray[0]["Vat"] = prestation.Vat;
            rowArray[0]["CustomIconID"] = prestation.CustomIconID;
            rowArray[0]["Disabled"] = prestation.Disabled;
            rowArray[0]["CategoryID"] = prestation.CategoryID;
            rowArray[0]["SkipBilling"] = prestation.SkipBilling;
            rowArray[0]["SkipNotice"] = prestation.SkipNotice;
            rowArray[0]["InternetBooking"] = prestation.InternetBooking;
            rowArray[0]["AutoCallbackList"] = AutoCallbackXmlCodec.FormatCallbacks(prestation.AutoCallbackList);

            if (CommitPrestationChanges() == false)
                return false;
            
            // Prices are rewritten only after a successful commit, and the list is always reloaded
            // here, unlike CreatePrestation and DeletePrestation.
            SavePrestationPrices(prestation);
            LoadPrestations();

            if (dataChangedHandler != null)    // raise the Prestation list modified event
                dataChangedHandler(this, null);

            return true;
        }

        /// <summary>
        /// For every DiscountedPrice row of the prestation's doctor, ordered by DateStart, chooses
        /// company or standard fee values, raises the price on non-working days by the doctor's
        /// DoctorFeeModification percent, rounds it to one decimal and writes it back with this
        /// prestation's ID. Example: fee 50 with a doctor percent of 20 becomes 60.0 on a
        /// non-working day and stays 50.0 otherwise.
        /// </summary>
        private void SavePrestationPrices(Prestation prest)
        {

            // Rows are filtered by doctor, not by prestation, so every price row of that doctor is
            // linked to this prestation.
            SqlCommand cmd = new SqlCommand(String.Format("SELECT DateStart, DoctorFeeModification, DoctorFeeModificationPercent, DiscountedPriceID, DoctorFeeModification_Company, DoctorFeeModificationPercent_Company, ID FROM DiscountedPrice where DoctorId = {0} ORDER BY DateStart", prest.DoctorIndex ), connection);
            SqlParameter newPriceDate = cmd.Parameters.AddWithValue("newPriceDate", DateTime.Now.Date);

            // A second connection runs the doctor lookup and the updates, because an open data
            // reader keeps the shared connection busy.
            SqlConnection localConn = MainDB.CreateNewConnection();
            localConn.Open();
            SqlCommand selectCommand = new SqlCommand("SELECT DoctorFeeModification FROM Doctor WHERE ID=" + prest.DoctorIndex.ToString(), localConn);
            object scalarResult = selectCommand.ExecuteScalar();
            selectCommand.Dispose();

            int docFeeModificationPercent = 0;
            // A NULL percent leaves 0, which skips the non-working-day increase below.
            if (scalarResult != DBNull.Value)
            {
                docFeeModificationPercent = (int)scalarResult;
            }

            // wasOpen records the connection's state so it is closed again only if it was opened
            // here.
            bool wasOpen = true;
            if (connection.State == ConnectionState.Closed)
            {
                wasOpen = false;
                connection.Open();
            }

            SqlDataReader results = cmd.ExecuteReader();
            while (results.Read())
            {
                DateTime dateStart = (DateTime)results["DateStart"];
                int ID = (int)results["ID"];
                double price;
                int perc;
                object discountedPriceId = results["DiscountedPriceID"];
                // Company values are used only when DiscountedPriceID is non-null and non-zero and
                // the company fee is present; otherwise the standard columns are read.
                if (discountedPriceId != DBNull.Value && (int)discountedPriceId != 0 && results["DoctorFeeModification_Company"] != DBNull.Value)
                {
                    price = (double)results["DoctorFeeModification_Company"];
                    perc = (int)results["DoctorFeeModificationPercent_Company"];
                }
                else
                {
                    price = (double)results["DoctorFeeModification"];
                    perc = (int)results["DoctorFeeModificationPercent"];
                }

                if (docFeeModificationPercent > 0)
                {
                    if (AutoCallbackXmlCodec.IsNonWorkingDay(dateStart))
                    {
                        // The float division gives the multiplier, e.g. 20 gives 1 + 0.2 = 1.2.
                        price *= (1 + (float)docFeeModificationPercent / 100);
                    }
                }
                // Rounds to one decimal place, e.g. 33.33 becomes 33.3.
                price = Math.Round(price, 1);

                // Each update targets the row just read, by its ID, through localConn.
                SqlCommand cmd2 = new SqlCommand("UPDATE DiscountedPrice SET Cost = @DoctorFeeModification, PrestationID = @prestationID, " +
                    "DiscountLevel = @discountLevel, DoctorFeeModificationPercent = @modPerc where Id = @ID", localConn);
                SqlParameter firstPrice = cmd2.Parameters.AddWithValue("@DoctorFeeModification", price);
                SqlParameter prestationID = cmd2.Parameters.AddWithValue("@prestationID", prest.ID);
                // Every rewritten row gets discount level 1.
                SqlParameter discountLevel= cmd2.Parameters.AddWithValue("@discountLevel", 1);
                SqlParameter compPrice = cmd2.Parameters.AddWithValue("@discountedPriceCompany", discountedPriceId);
                SqlParameter modPerc = cmd2.Parameters.AddWithValue("@modPerc", perc);
                cmd2.ExecuteNonQuery();
                cmd2.Dispose();

            }
            results.Close();
            if (!wasOpen)
            {
                connection.Close();
            }
            
            localConn.Close();
            localConn.Dispose();


        }


        //-------------------------
        private void LoadPrestations()
        {
            // The adapter is pointed at prestationsSelect before each fill.
            prestationsDataAdapter.SelectCommand = prestationsSelect;

            try
            {
                // Both the cached list and the table are emptied first, so they hold only what
                // this Fill returns. An exception is passed to DataExceptionCaught and can leave
                // the list partly built.
                prestationList.Clear();
                prestationsTable.Rows.Clear();
                int numAffected = prestationsDataAdapter.Fill(prestationsTable);

                foreach (DataRow item in prestationsTable.Select())
                {
                    var p = CreatePrestationFromRow(item);
                    prestationList.Add(p);
                }
                // Categories are reloaded together with every prestation reload.
                LoadCategories();
            }
            catch (Exception err)
            {
                mainDatabase.DataExceptionCaught(err);
            }
        }

        //-------------------------
        private void RemovePrestationInAppointments(int prestationID)
        {
            DataRow[] rowArray;
            // All link rows for the prestation are collected first, so the loop below does not
            // remove from a collection it is enumerating.
            rowArray = prestationsInAppointmentsTable.Select("PrestationID=" + prestationID.ToString());
            try
            {
                foreach (DataRow row in rowArray)
                {
                    prestationsInAppointmentsTable.Rows.Remove(row);
                }
            }
            catch (Exception err)
            {
                mainDatabase.DataExceptionCaught(err);
            }
        }

        //-------------------------
        public DataRow AddPrestationToAppointment(PrestationInApp pInApp, int appointmentID)
        {

            // The row is only added to the in-memory table and not committed; it is returned so
            // the caller can keep working with it.
            DataRow newrow = prestationsInAppointmentsTable.NewRow();

            newrow["DoctorIndex"] = pInApp.DoctorIndex;
            newrow["PrestationID"] = pInApp.PrestationID;
            newrow["AppointID"] = appointmentID;
            // Optional values are written only when present; otherwise the columns keep their
            // new-row defaults.
            if (pInApp.DiscountedPrice != null)
                newrow["DiscountedPriceID"] = pInApp.DiscountedPrice.ID;

            if (pInApp.ParameterValues != null)
                newrow["ParameterValues"] = pInApp.ParameterValues;

            if (pInApp.DiscountedPriceCompany != null)
                newrow["DiscountedPriceCompany"] = pInApp.DiscountedPriceCompany.ID;

            // A ScheduleTaskID of 0 means no scheduled task, so the column is left unset.
            if (pInApp.ScheduleTaskID != 0)
                newrow["ScheduleTaskID"] = pInApp.ScheduleTaskID;

            prestationsInAppointmentsTable.Rows.Add(newrow);
            return newrow;
        }    // AddP.....()

        //-------------------------
        public bool ModifyPrestationInAppointment(PrestationInApp pInApp, int appointmentID)
        {
            // The link row is found by its own ID; a missing row is reported through
            // DataExceptionCaught and returns false.
            DataRow[] rowArray = prestationsInAppointmentsTable.Select("ID=" + pInApp.ID.ToString());
            if (rowArray.Length == 0)
            {
                mainDatabase.DataExceptionCaught(new Exception("Prestation data to modify not found"));
                return false;
            }

            DataRow newrow = rowArray[0];

            newrow["DoctorIndex"] = pInApp.DoctorIndex;
            newrow["PrestationID"] = pInApp.PrestationID;
            newrow["AppointID"] = appointmentID;
            // Null or 0 optional values leave the previous column values in place rather than
            // clearing them. The edit stays in memory; nothing is committed here.
            if (pInApp.DiscountedPrice != null)
                newrow["DiscountedPriceID"] = pInApp.DiscountedPrice.ID;

            if (pInApp.ParameterValues != null)
                newrow["ParameterValues"] = pInApp.ParameterValues;

            if (pInApp.DiscountedPriceCompany != null)
                newrow["DiscountedPriceCompany"] = pInApp.DiscountedPriceCompany.ID;

            if (pInApp.ScheduleTaskID != 0)
                newrow["ScheduleTaskID"] = pInApp.ScheduleTaskID;
                

            return true;
        }    // ModifyPrestationInAppointment()



        //-------------------------
        public bool DeletePrestationFromAppointment(int appointmentID, int prestationID)
        {
            DataRow[] rowArray;
            // If the same prestation appears more than once on an appointment, only the first
            // match is deleted; the commit runs even when nothing matched.
            rowArray = prestationsInAppointmentsTable.Select("PrestationID=" + prestationID.ToString() + " AND AppointID=" + appointmentID.ToString());
            if (rowArray.Length > 0)
            {
                rowArray[0].Delete();
            }

            return CommitPrestationsInAppointmentsChanges();
        }
        //======================================
        // Not a public interface function
        //-------------------------
        private Prestation CreatePrestationFromRow(DataRow r)
        {

            // Column ordinals are looked up by name on each call. Non-nullable columns are cast
            // directly, so a DBNull in them throws InvalidCastException; text columns go through
            // GetNullableTypeFromDB.
            var prst = new Prestation(
                (int)r[prestationsTable.Columns["ID"].Ordinal],
                (int)r[prestationsTable.Columns["DoctorIndex"].Ordinal],
                (string)r[prestationsTable.Columns["Name"].Ordinal],
                (int)r[prestationsTable.Columns["TimeMinutes"].Ordinal],
                (double)r[prestationsTable.Columns["Cost"].Ordinal],
                (string)GetNullableTypeFromDB(r[prestationsTable.Columns["Code"].Ordinal]),
                (string)GetNullableTypeFromDB(r[prestationsTable.Columns["Callback"].Ordinal]),
                (string)GetNullableTypeFromDB(r[prestationsTable.Columns["Description"].Ordinal]),
                (string)GetNullableTypeFromDB(r[prestationsTable.Columns["LongDescription"].Ordinal]),
                (double)r[prestationsTable.Columns["DoctorFee"].Ordinal],
                (int)r[prestationsTable.Columns["DoctorFeePercentage"].Ordinal],
                (double)r[prestationsTable.Columns["DoctorFeeFixedCost"].Ordinal],
                (double)r[prestationsTable.Columns["Vat"].Ordinal],
                (int)r[prestationsTable.Columns["CustomIconID"].Ordinal],
                (bool)r[prestationsTable.Columns["Disabled"].Ordinal],
                (int)r[prestationsTable.Columns["CategoryID"].Ordinal],
                (bool)r[prestationsTable.Columns["SkipBilling"].Ordinal],
                (bool)r[prestationsTable.Columns["SkipNotice"].Ordinal]);
            prst.InternetBooking = GetNullableBoolFromDB(r[prestationsTable.Columns["InternetBooking"].Ordinal]);

                // DoctorIndex is set again from the row, and the doctor's name is resolved through
                // Doctor.GetByDoctorIndex.
                prst.DoctorIndex = (int)r[prestationsTable.Columns["DoctorIndex"].Ordinal];
                prst.DoctorName = Doctor.GetByDoctorIndex(prst.DoctorIndex).FullNameNoTitle;

            // A null or DBNull column gives an empty callback list; an empty string leaves
            // AutoCallbackList as the constructor set it.
            if (r[prestationsTable.Columns["AutoCallbackList"].Ordinal] == null || r[prestationsTable.Columns["AutoCallbackList"].Ordinal] == System.DBNull.Value)
            {
                prst.AutoCallbackList = new List<AutoCallback>();
            }
            else
            {
                string s = (string)r[prestationsTable.Columns["AutoCallbackList"].Ordinal];
                if (s.Length > 0)
                {
                    prst.AutoCallbackList = AutoCallbackXmlCodec.ParseCallbacks(s);
                }
            }

            return prst;
        }



        //-------------------------
        public List<Client>GetCompaniesWithDiscountedPriceList(int discountedPriceListID)
        {
            // Returns every client whose DefaultDiscountLevel equals the given ID, an empty list
            // when there are none, and null after any error.
            List<Client> clientList = new List<Client>();

            SqlCommand cmd = new SqlCommand("SELECT * FROM Clients WHERE DefaultDiscountLevel = " + discountedPriceListID.ToString());
            cmd.Connection = connection;
            SqlDataReader rows = null;
            try
            {
                connection.Open();
                rows = cmd.ExecuteReader();
                while (rows.Read())
                {
                    Client c;
                    // Direct casts mean a DBNull in any of these columns throws, which is caught
                    // and makes the method return null.
                    c = new Client((int)rows["Id"], (string)rows["Remarks"], (string)rows["Name"], (DateTime)rows["LastUsedDate"],
                                (DateTime)rows["NextVisit"], Color.FromArgb((int)rows["TextColor"]));
                    clientList.Add(c);
                }
            }
            catch (Exception err)
            {
                mainDatabase.DataExceptionCaught(err);
                return null;
            }
            finally
            {
                // The finally block runs on both the success and the error path, so the reader,
                // command and connection are released either way.
                if (rows != null)
                    rows.Dispose();

                cmd.Dispose();
                    connection.Close();
            }

            return clientList;

        }    // GetCopmaniesW.....()

        //-------------------------
        public string PrestationsTableName
        {
            get {return prestationsTableName;}
        }

        //-------------------------
        public int PrestationsTableIndex
        {
            get { return prestationsTableIndex; }
        }

        //-------------------------
        public int PrestationsInAppointmentTableIndex
        {
            get { return prestationsInAppointmentsTableIndex; }
        }

        //-------------------------
        public virtual List<Prestation> GetPrestationList(bool reload)
        {
            // The first call creates the list and forces a load whatever reload says.
            if (prestationList == null)         // Initial load
            {
                prestationList = new List<Prestation>();
                reload = true;
            }

            if (reload == true)
            {
                LoadPrestations();
            }
            return prestationList;
        }

        //-------------------------
        public virtual PrestationInApp SelectPrestation(Patient patient)
        {
            PrestationInApp pInApp = null;
            // Shows a modal dialog wired to this database for lookups and parameter prompts; the
            // cached prestationList is passed as is, without reloading.
            PrestationListDialog frmPrest = new PrestationListDialog(patient, true);
            frmPrest.GetPrestationsDB += new PrestationsDBHandler(GetDatabaseInterface);
            frmPrest.QueryParameterValue += new ParameterValueHandler(PromptForParameterValue);
            frmPrest.PrestationList = this.prestationList;

            // Returns null unless the user confirms with OK.
            if (frmPrest.ShowDialog() == DialogResult.OK)
            {
                pInApp = frmPrest.SelectedPrestation;
            }
            frmPrest.Dispose();
            return pInApp;
        }


        /// <summary>
        /// Handler of the dialogs' GetPrestationsDB event.
        /// </summary>
        private IPrestationsDatabase GetDatabaseInterface()
        {
            // Hands this instance to the dialog as its IPrestationsDatabase.
            return this;
        }
    }
}
