/*
 * Merges the per-location data of a multi-location database into one shared schema and marks the
 * database as upgraded to a fixed version. It asks for the admin password if needed and opens two
 * connections with it. It then sends a fixed series of SQL batches through the VelriTra helper,
 * whose default connection is the first of these. Most batches are built by repeating a stored SQL
 * template for each merged table, each location, or both. Between batches it moves image, bill and
 * prescription files into one local folder and copies registry values. It then saves sticky notes
 * and the new version number. Problems in file, registry and note steps are collected into a
 * message and reported at the end; any other exception aborts the whole upgrade.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using Brividor.BillingDatabaseLibrary;
using Brividor.BillingDatabaseLibrary;
using Brividor.BillingDatabaseLibrary;
using Brividor.BillingDatabaseLibrary;
using Brividor.VelriTra.Sql;
using Brividor.MedicalCabinetDatabase.Properties;
using PatientDatabaseLibrary;
using Brividor.ScheduleDatabaseLibrary;
using Brividor.WarehouseDatabaseLibrary;
using Brividor.WarehouseDatabaseLibrary;
using Brividor.WarehouseDatabaseLibrary;
using Brividor.WarehouseDatabaseLibrary;
using Brividor.Prestations;
using Strings;
using Brividor.CommonElleliaHelpers.Sql;

namespace Brividor.MedicalCabinetDatabase
{
  public static partial class DBUpdateHelper
  {
    private static void UpgradeDatabase()
    {
      // The target version is fixed for this upgrade step; it is logged here, written by
      // SetDatabaseVersion at the end, and put into the failure message.
      System.Version dbVersion = version4220;
      LogHelper.LogMe(StringTable.ReadString(43018) + dbVersion.ToString(4));
      // The password is prompted for only when none is stored yet; if it is still empty after the
      // prompt, the upgrade stops here, before any connection is opened.
      if (string.IsNullOrEmpty(adminPassword))
      {
        PromptForAdminPassword();
        if (string.IsNullOrEmpty(adminPassword))
        {
          throw new DBUpdateFailedException(LocalizedResources.NoAdminPasswordString);
        }
      }
      // The connection string is the main database's base string with two substrings replaced and
      // the admin password appended, so both connections below run with that password.
      var baseConnectionStringTemp = mainDatabase.BaseConnectionString.Replace(StringTable.ReadString(44931), StringTable.ReadString(44974)).Replace(StringTable.ReadString(45019), StringTable.ReadString(45060)) + ";PASSWORD=" + adminPassword;
      var sqlConnection = new SqlConnection(baseConnectionStringTemp);
      var sqlConnection2 = new SqlConnection(baseConnectionStringTemp);//needed to execute a command while using a datareader
      // Every ExecuteBatchQuery call in this method runs on this connection; direct readers also
      // use it, so each reader is closed before the next batch is sent.
      Brividor.VelriTra.Sql.Helpers.DefaultConnection = sqlConnection;
      // The location count comes from the registry and is 1 when the value is absent; with a count
      // of 1, every "i < numberOfLocations" loop below adds nothing.
      var numberOfLocations = (int)Microsoft.Win32.Registry.GetValue(Helpers.baseRegistryKey, "NombreDeLieux", 1);
      string updateFailMessage = "";
      // Declared outside the try so the catch at the end can log the batch that was being built or
      // run when the failure happened.
      string totalQuery = null;
      LogHelper.LogMe("Connecting again to the database");
      try
      {
        sqlConnection.Open();
        sqlConnection2.Open();
        // The two confirmations are only asked when there is more than one location; refusing
        // either one throws inside the try, so the refusal ends up as a DBUpdateFailedException
        // from the outer catch.
        if (numberOfLocations > 1)
        {
          if (mainDatabase.TasksAreShared)
          {
            if (MessageBox.Show(StringTable.ReadString(45148), StringTable.ReadString(45504), MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.Cancel)
            {
              throw new Exception(StringTable.ReadString(45529));
            }
            // With 3 locations this runs the template once for 2 and once for 3; location 1 gets
            // no statement.
            for (var i = 2; i <= numberOfLocations; i++)//we will need to join the 2nd and the 3rd, and so on
            {
              new SqlCommand(string.Format(StringTable.ReadString(45650), i), sqlConnection).ExecuteNonQuery();
            }
          }
          if (!mainDatabase.LocationsAreShared)
          {
            if (MessageBox.Show(StringTable.ReadString(47004), StringTable.ReadString(45504), MessageBoxButtons.YesNo) == DialogResult.No)
            {
              throw new Exception(StringTable.ReadString(47356));
            }
          }
        }
        LogHelper.LogMe(StringTable.ReadString(47449));
        mainDatabase.GetOldSharedSetup();

        totalQuery = StringTable.ReadString(44882);

        // These eleven table names drive most of the batches below; PrescriptionsCustomisees also
        // gets its own per-location statements and a different final template.
        var fields = new[] { "SecretaireTachePlanning", "Patient", "Vaccin", "MedecinFamilleSpec", "Medecin", "VisiteMedicale", "LieuxRestreints", "PrescriptionsCustomisees", "LigneHeuresTravail", "Visite", "ParametresPrestations" };
        // Adds one statement for each location from 2 up to numberOfLocations, always for the
        // PrescriptionsCustomisees table.
        for (var i = 1; i < numberOfLocations;i++)
        {
          totalQuery += string.Format(StringTable.ReadString(47616), "PrescriptionsCustomisees", i + 1);
        }
        totalQuery += StringTable.ReadString(47914);
        // Three templates per table, so the eleven names add 33 statements to this batch.
        foreach (var f in fields)
        {
          totalQuery += string.Format(StringTable.ReadString(47931), f);
          totalQuery += string.Format(StringTable.ReadString(48113), f);
          totalQuery += string.Format(StringTable.ReadString(48192), f);
        }
        totalQuery += StringTable.ReadString(48267);
        totalQuery += StringTable.ReadString(47914);
        foreach (var f in fields)
        {
          totalQuery += string.Format(StringTable.ReadString(48380), f);
        }
        totalQuery += StringTable.ReadString(47914);
        // With 3 locations the template is formatted three times: with an empty suffix for
        // location 1, then suffixed with 2 and with 3.
        for (var i = 1; i <= numberOfLocations; i++)
        {
          totalQuery += string.Format(StringTable.ReadString(48445), i == 1 ? "" : StringTable.ReadString(22609) + i.ToString()); //no postfix in very first table because this was our source for a while
        }
        // Each location from 2 on gets eleven statements that all take only its number, so the
        // batch grows by eleven statements per extra location.
        for (var i = 1; i < numberOfLocations;i++)
        {
          var secondTabName = i + 1;
          totalQuery += string.Format(StringTable.ReadString(48669), secondTabName);
          totalQuery += string.Format(StringTable.ReadString(49479), secondTabName);
          totalQuery += string.Format(StringTable.ReadString(49939), secondTabName);
          totalQuery += string.Format(StringTable.ReadString(51299), secondTabName);
          totalQuery += string.Format(StringTable.ReadString(51971), secondTabName);
          totalQuery += string.Format(StringTable.ReadString(52435), secondTabName);
          totalQuery += string.Format(StringTable.ReadString(53103), secondTabName);
          totalQuery += string.Format(StringTable.ReadString(53585), secondTabName);
          totalQuery += string.Format(StringTable.ReadString(54059), secondTabName);
          totalQuery += string.Format(StringTable.ReadString(54557), secondTabName);
          totalQuery += string.Format(StringTable.ReadString(57805), secondTabName);
        }
        totalQuery += StringTable.ReadString(47914);

        // Everything built so far goes to the server in one call; an exception here leaves
        // totalQuery holding the whole batch for the log in the catch block.
        var nb = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(totalQuery, false, null, 600);
        LogHelper.LogMe(StringTable.ReadString(59013));
        // The call is repeated here, after the first batch has run and before BillingIsShared is
        // read in the loop below.
        mainDatabase.GetOldSharedSetup();
        // Unlike the earlier steps, each location from 2 on is sent as its own batch, and
        // totalQuery is reset each time, so a failure is logged with only that location's
        // statements.
        for (var i = 1; i < numberOfLocations; i++)
        {
          totalQuery = "";
          var secondTabName = i + 1;
          totalQuery += string.Format(StringTable.ReadString(59048), secondTabName);
          totalQuery += string.Format(StringTable.ReadString(59358), secondTabName);
          totalQuery += string.Format(StringTable.ReadString(59714), secondTabName);
          totalQuery += string.Format(StringTable.ReadString(60002), secondTabName);
          totalQuery += string.Format(StringTable.ReadString(60404), secondTabName);
          totalQuery += string.Format(StringTable.ReadString(60814), secondTabName);
          totalQuery += string.Format(StringTable.ReadString(61226), secondTabName);
          totalQuery += string.Format(StringTable.ReadString(61570), secondTabName);
          totalQuery += string.Format(StringTable.ReadString(61860), secondTabName);
          // Exactly one of the two billing templates is added per location, chosen by whether
          // billing is shared.
          if (!mainDatabase.BillingIsShared)
          {
            totalQuery += string.Format(StringTable.ReadString(62150), secondTabName);
          }
          else
          {
            totalQuery += string.Format(StringTable.ReadString(62498), secondTabName);
          }
          var nb2 = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(totalQuery, false, null, 600);
        }
        totalQuery = "";
        //update part2 of tables
        LogHelper.LogMe(StringTable.ReadString(62936));
        // Field-major order: for 3 locations the statements run table 1 with 2, table 1 with 3,
        // table 2 with 2, and so on; location 1 is left out.
        foreach (var f in fields)
        {
          for (var i = 1; i < numberOfLocations; i++)//we don't include originals
          {
            var secondIdTableName = i + 1;
            totalQuery += string.Format(StringTable.ReadString(62971), f, secondIdTableName);
          }
        }
        for (var i = 1; i < numberOfLocations; i++)//we don't include originals
        {
          var secondIdTableName = i + 1;
          // The same template is applied once more per extra location to one table that is not in
          // the fields list.
          totalQuery += string.Format(StringTable.ReadString(62971), StringTable.ReadString(42031), secondIdTableName);
        }
        totalQuery += StringTable.ReadString(47914);
        // Here location 1 is included, so 3 locations and 11 tables give 33 statements.
        for (var i = 0; i < numberOfLocations; i++)
        {
          foreach (var f in fields)
          {
            var actualTable = i + 1;
            totalQuery += string.Format(StringTable.ReadString(36827), f, actualTable);
          }
        }
        foreach (var f in fields)
        {
          // PrescriptionsCustomisees takes a different closing template from the other ten tables.
          if (f == "PrescriptionsCustomisees")
          {
            totalQuery += string.Format(StringTable.ReadString(63012), f);
          } else
          {
            totalQuery += string.Format(StringTable.ReadString(63166), f);
          }
          
        }
        totalQuery += StringTable.ReadString(63304);
        Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(totalQuery, false, null, 600);
        LogHelper.LogMe(StringTable.ReadString(63472));
        // The same batch is sent again for as long as ExecuteBatchQuery returns 2; the loop ends
        // on the first call that returns any other value.
        var batchResult = 2;
        while (batchResult == 2)
        {
          totalQuery = StringTable.ReadString(63507);
          batchResult = (int)Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(totalQuery, false, null, 600);
        }
        totalQuery = "";
        totalQuery += StringTable.ReadString(63935);
        foreach (var f in fields)
        {
          totalQuery += string.Format(StringTable.ReadString(64179), f);
        }
        totalQuery += StringTable.ReadString(64252);
        totalQuery += StringTable.ReadString(64794);
        totalQuery += StringTable.ReadString(39412);
        // Adds one statement for each location from 2 up, then four statements from one template,
        // each with a different stored argument.
        for (var i = 1; i < numberOfLocations; i++)
        {
          var secondTabName = i + 1;
          totalQuery += string.Format(StringTable.ReadString(65686), secondTabName);
        }
        totalQuery += string.Format(StringTable.ReadString(65906), StringTable.ReadString(66122));
        totalQuery += string.Format(StringTable.ReadString(65906), StringTable.ReadString(66129));
        totalQuery += string.Format(StringTable.ReadString(65906), StringTable.ReadString(66140));
        totalQuery += string.Format(StringTable.ReadString(65906), StringTable.ReadString(66149));
        totalQuery += StringTable.ReadString(66158);
        var nb3 = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(totalQuery, false, null, 600);

        totalQuery = "";
        // Lets pending window messages be handled between the long-running batches.
        Application.DoEvents();
        LogHelper.LogMe(StringTable.ReadString(66426));
        // The table names are buffered into a list and the reader is disposed before the next
        // batch runs on the same connection.
        SqlCommand command = new SqlCommand(StringTable.ReadString(66461), sqlConnection);
        SqlDataReader reader = command.ExecuteReader();
        List<string> allTables = new List<string>();
        while (reader.Read())
        {
          allTables.Add((string)reader["name"]);
        }
        reader.Dispose();
        List<string> tablesSaved = new List<string>();
        // Each name is split at underscores: "Foo_3" gives the base name "Foo" and location 3. A
        // name with no underscore or a non-numeric second part throws here and aborts the upgrade.
        foreach (var tab33 in allTables)//collect tab name and then number and create the second part of names
        {
          var splitTab = tab33.Split('_');
          var originalTabName = splitTab[0];
          var locationId = int.Parse(splitTab[1]); 
          // The first table met for a base name adds six statements and records that name; each
          // later table with the same base name adds one statement that uses its location number
          // and full name.
          if (!tablesSaved.Contains(originalTabName))
          {
            totalQuery += string.Format(StringTable.ReadString(66591), tab33);
            totalQuery += string.Format(StringTable.ReadString(66676), tab33, originalTabName);
            totalQuery += string.Format(StringTable.ReadString(47931), originalTabName);
            totalQuery += string.Format(StringTable.ReadString(48113), originalTabName);
            totalQuery += string.Format(StringTable.ReadString(66727), originalTabName, locationId);
            totalQuery += string.Format(StringTable.ReadString(66804), originalTabName, locationId);
            tablesSaved.Add(originalTabName);
          }
          else
          {
            totalQuery += string.Format(StringTable.ReadString(66879), originalTabName, locationId, tab33);
          }
        }
        var nb4 = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(totalQuery, false, null, 600);
        totalQuery = "";
        Application.DoEvents();
        LogHelper.LogMe(StringTable.ReadString(66986));
        // For every base name recorded above and each location 1 to numberOfLocations, three
        // statements are added; the last template is the same one used for the fields list
        // earlier.
        foreach (var tableName in tablesSaved)
        {
          for (var i = 0; i < numberOfLocations; i++)
          {
            var actualTable = i + 1;
            totalQuery += string.Format(StringTable.ReadString(67021), actualTable, tableName);
            totalQuery += string.Format(StringTable.ReadString(67303), tableName, actualTable);
            totalQuery += string.Format(StringTable.ReadString(36827), tableName, actualTable);
          }
        }
        foreach (var tableName in tablesSaved)
        {
          totalQuery += string.Format(StringTable.ReadString(67533), tableName);
        }
        totalQuery += StringTable.ReadString(39412);
        foreach (var tableName in tablesSaved)
        {
          totalQuery += string.Format(StringTable.ReadString(67695), tableName);
          totalQuery += string.Format(StringTable.ReadString(67766), tableName);
          totalQuery += string.Format(StringTable.ReadString(67837), tableName);
          totalQuery += string.Format(StringTable.ReadString(68519), tableName);
        }
        Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(totalQuery, false, null, 600);
        totalQuery = "";
        Application.DoEvents();
        LogHelper.LogMe(StringTable.ReadString(68841));
        totalQuery = StringTable.ReadString(68876);
        totalQuery += StringTable.ReadString(39412);
        // Two statements per location, with j equal to 0 and then 1, so 3 locations give 6.
        for (var i = 0; i < numberOfLocations; i++)
        {
          var actualTable = i + 1;
          for (var j = 0; j < 2; j++)
          {
            totalQuery += string.Format(StringTable.ReadString(70180), actualTable, j);
          }
        }
        totalQuery += StringTable.ReadString(70724);
        Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(totalQuery, false, null, 600);
        totalQuery = "";
        Application.DoEvents();
        LogHelper.LogMe(StringTable.ReadString(70916));
        totalQuery = StringTable.ReadString(70951);
        totalQuery += StringTable.ReadString(39412);

        string localDirectory = null;
        // All moved files end up in a MedicalCabinetUI subfolder next to the database file of the
        // main connection.
        localDirectory = System.IO.Path.GetDirectoryName(Brividor.VelriTra.Sql.DatabaseHelper.GetDatabaseFile(mainConnection)) + @"\MedicalCabinetUI\";

        var exImgFailed = false;
        // Holds each location's directory at index location - 1; a location whose query returns no
        // row leaves its entry null.
        var locationsDirectory = new string[numberOfLocations];
        for (var i = 1; i <= numberOfLocations; i++)
        {
          SqlCommand command2 = new SqlCommand(string.Format(StringTable.ReadString(71422), i), sqlConnection);
          reader = command2.ExecuteReader();
          if (reader.Read())
          {
            var dataOrigin = 1;
            
            // Columns 1, 2, 4 and 5 go through ParseTrailingInt, and column 6 is the location's
            // directory; dataOrigin is always 1 and destination is the location number.
            var imageOverride = ParseTrailingInt(reader[1].ToString());
            var autoDirOverride = ParseTrailingInt(reader[2].ToString());
            var destination = i;
            var imagesTransferred = ParseTrailingInt(reader[4].ToString());
            var autoDirTransferred = ParseTrailingInt(reader[5].ToString());
            locationsDirectory[i - 1] = reader[6].ToString();
            // Only location 1's files are moved here, and only when its directory differs from the
            // local one, ignoring case.
            if (i == 1)
            {
              if (String.Compare(localDirectory, locationsDirectory[0], true) != 0)
              {
                // Any exception while creating the folder or moving files just sets the flag;
                // files already moved stay where they were moved.
                try
                {
                  Directory.CreateDirectory(localDirectory);
                  var files = Directory.GetFiles(locationsDirectory[0]);
                  foreach (string s in files)
                  {
                    var fileName = Path.GetFileName(s);
                    var destFile = Path.Combine(localDirectory, fileName);
                    File.Move(s, destFile);
                  }
                }
                catch
                {
                  exImgFailed = true;
                }
              }
            }
            totalQuery += string.Format(StringTable.ReadString(71778),
              dataOrigin, imageOverride, autoDirOverride, destination, imagesTransferred, autoDirTransferred,
              i);
          }
          reader.Close();
        }
        // A failed image move only adds to the message shown at the end; the upgrade goes on.
        if (exImgFailed)
        {
          updateFailMessage += StringTable.ReadString(72050);
        }
        // Each shared setting adds one fixed statement to the same batch.
        if (mainDatabase.BillingIsShared)
        {
          totalQuery += StringTable.ReadString(72173);
        }
        if (mainDatabase.CustomColoursAreShared)
        {
          totalQuery += StringTable.ReadString(72298);
        }
        if (mainDatabase.WarehouseIsShared)
        {
          totalQuery += StringTable.ReadString(72464);
        }
        // Becomes true the first time a location-1 entry is processed; after that, later
        // location-1 entries add nothing, and at the end it triggers the closing messages and
        // Application.Exit.
        var addWarning = false;
        var loadTrans = new SqlCommand(StringTable.ReadString(72626), sqlConnection);
        reader = loadTrans.ExecuteReader();
        while (reader.Read())
        {
          // Column 1 holds the location id and column 0 the name that is compared against
          // currentUserName.
          var locationId = (int)reader[1];
          var originalName = (string)reader[0];
          // The entry matching currentUserName is skipped and produces no statements.
          if (originalName == currentUserName)
          {
            continue;
          }
          if (locationId != 1)
          {
            // Runs on the second connection because the outer reader is still open on the first
            // one.
            var searchUsers = new SqlCommand(string.Format(StringTable.ReadString(72745), locationId), sqlConnection2);
            var usersReader = searchUsers.ExecuteReader();
            while (usersReader.Read())
            {
              // Each login and name is escaped with EscapeSQLString before it is placed into the
              // SQL text.
              totalQuery += string.Format(StringTable.ReadString(72826), Helpers.EscapeSQLString((string)usersReader["Login"]));
            }
            usersReader.Dispose();
            totalQuery += string.Format(StringTable.ReadString(72892), locationId);
            totalQuery += string.Format(StringTable.ReadString(72961), Helpers.EscapeSQLString(originalName));
          }

          else if (!addWarning)
          {
            addWarning = true;
            totalQuery += string.Format(StringTable.ReadString(72961), Helpers.EscapeSQLString(originalName));
            totalQuery += string.Format(StringTable.ReadString(73223), Helpers.EscapeSQLString(originalName), LocalizedResources.SecretaryString);
            totalQuery += string.Format(StringTable.ReadString(73298), Helpers.EscapeSQLString(originalName), LocalizedResources.SecretaryString);
          }
        }
        reader.Dispose();
        loadTrans.Dispose();
        totalQuery += StringTable.ReadString(39412);
        totalQuery += StringTable.ReadString(73421);
        totalQuery += string.Format(StringTable.ReadString(77185), LocalizedResources.SecretaryString);
        totalQuery += string.Format(StringTable.ReadString(77329), LocalizedResources.SecretaryString);
        totalQuery += string.Format(StringTable.ReadString(77329), LocalizedResources.AdminString);
        totalQuery += StringTable.ReadString(77811);
        totalQuery += string.Format(StringTable.ReadString(80803), LocalizedResources.AdminString);
        totalQuery += StringTable.ReadString(81711);
        totalQuery += "\r\n";
        // Every ordered pair of distinct locations gets one statement, followed by one per
        // location: 3 locations give 6 pair statements and 3 single ones.
        for (int oldLoc = 1; oldLoc <= numberOfLocations; oldLoc++)
        {
          for (int newLoc = 1; newLoc <= numberOfLocations; newLoc++)
          {
            if (newLoc != oldLoc)
            {
              totalQuery += string.Format(StringTable.ReadString(83205), newLoc, oldLoc);
            }
          }
          totalQuery += string.Format(StringTable.ReadString(83641), oldLoc);
        }
        totalQuery += string.Format(StringTable.ReadString(84053), LocalizedResources.SecretaryString);
      
        // Sends the batch built since the directory step, including the user statements from the
        // loop above.
        Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(totalQuery, false, null, 600);

        totalQuery = "";
        Application.DoEvents();
        LogHelper.LogMe(StringTable.ReadString(84156));
        // The finally block below closes whatever reader is set at the time of a failure and then
        // resets it to null.
        reader = null;//if an exception occurs we need to close the reader
        // Location 1 is skipped because its files were already moved in the directory step.
        for (int locationToProcess = 2; locationToProcess <= numberOfLocations; locationToProcess++)
        {
          try
          {
            var cmdBills = new SqlCommand(string.Format(StringTable.ReadString(84191), locationToProcess), sqlConnection);
            reader = cmdBills.ExecuteReader();
            string locationDir = locationsDirectory[locationToProcess - 1];
            while (reader.Read())
            {//move the bill PDF file to a location (paying attention to the path of course)
              int originalBillNumber = (int)reader["Numero"];
              int newBillNumber = (int)reader["NumeroUnique"];
              // For bill 12 the pattern is "* - 12.*"; only the first match is moved. If new
              // number 57 is read, "X - 12.pdf" in the location's folder becomes "X - 57.pdf" in
              // the local folder.
              string partialBillFileName = string.Format("* - {0}.*", originalBillNumber);
              var potentialFiles = Directory.GetFiles(locationDir, partialBillFileName);
              if (potentialFiles.Length > 0)
              {
                var oldFileName = potentialFiles[0];
                // Every occurrence of "- 12" in the full path is replaced, and the location
                // directory is swapped for the local one.
                var newFileName = oldFileName.Replace(string.Format("- {0}", originalBillNumber), string.Format("- {0}", newBillNumber)).Replace(locationDir, localDirectory);
                File.Move(oldFileName, newFileName);
              }
            }
            reader.Dispose();
            cmdBills.Dispose();
            cmdBills = new SqlCommand(string.Format(StringTable.ReadString(84373), locationToProcess), sqlConnection);
            reader = cmdBills.ExecuteReader();
            while (reader.Read())
            {
              int originalNumber = (int)reader["Numero"];
              int newNumber = (int)reader[StringTable.ReadString(15930)];
              // Glasses prescription files are only searched for when Options is "1"; a null
              // Options skips them.
              if (reader["Options"] != DBNull.Value && reader["Options"].ToString() == "1")
              {
                // The trailing number before ".pdf" is replaced in the path, so only that number
                // changes in the new name.
                string oldPartFileName = string.Format("Ordonnance lunettes*{0}.pdf", originalNumber);
                string newPartFileName = string.Format("Ordonnance lunettes*{0}.pdf", newNumber);
                var oldFiles = Directory.GetFiles(locationDir, oldPartFileName);
                if (oldFiles.Length > 0)
                {
                  var oldFileName = oldFiles[0];

                  var oldEnd = string.Format("{0}.pdf", originalNumber);
                  var newFileName = (oldFileName.Substring(0, oldFileName.Length - oldEnd.Length) + string.Format("{0}.pdf", newNumber))
                    .Replace(locationDir, localDirectory);
                  File.Move(oldFileName, newFileName);
                }
              }
              // The same renaming is done for medication prescription files when Options2 is "1".
              if (reader["Options2"] != DBNull.Value && reader["Options2"].ToString() == "1")
              {
                string oldPartFileName = string.Format("ordonnance medic*{0}.pdf", originalNumber);
                string newPartFileName = string.Format("ordonnance medic*{0}.pdf", newNumber);
                var oldFiles = Directory.GetFiles(locationDir, oldPartFileName);
                if (oldFiles.Length > 0)
                {
                  var oldFileName = oldFiles[0];
                  // For number 7 becoming 31, the last five characters "7.pdf" are cut off and
                  // "31.pdf" is appended, so "ordonnance medic A 7.pdf" becomes "ordonnance medic
                  // A 31.pdf".
                  var oldEnd = string.Format("{0}.pdf", originalNumber);
                  var newFileName = (oldFileName.Substring(0, oldFileName.Length - oldEnd.Length) + string.Format("{0}.pdf", newNumber))
                    .Replace(locationDir, localDirectory);
                  File.Move(oldFileName, newFileName);
                }
              }
            }
            reader.Dispose();
            cmdBills.Dispose();
          } catch (Exception ex)//this is an important step, ask if we retry or not... or we exit
          {
            // Abort rethrows to the outer catch and stops the upgrade, Retry decrements the
            // counter so the loop runs the same location again, and Ignore goes on with the next
            // location.
            DialogResult result = MessageBox.Show("There was a problem while moving medical visit and bill files : " + ex.Message,
              "Problem while moving files", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Error);
            if (result == DialogResult.Abort)
            {
              throw ex;
            } else if (result == DialogResult.Retry)
            {
              locationToProcess--; //process the same location again
            } else if (result == DialogResult.Cancel)
            {
              break; //we've done what we could
            }
          } finally
          {
            if (reader != null)
            {
              reader.Close();
              reader.Dispose();
              reader = null;
            }
          }
        }

        string keyTestPath = StringTable.ReadString(84997);
        string keyDestPath = StringTable.ReadString(15079);
        // Counts the registry calls that finished, so the failure message reports how many of the
        // six steps completed.
        int rvStep = 0;
        try
        {
          // GetValue returns null when the source key is missing, and SetValue then throws because
          // the value is null, so a missing value stops the copy at that step.
          var date = (string)Microsoft.Win32.Registry.GetValue(keyTestPath, "MigrationDate", null);
          rvStep++;
          Microsoft.Win32.Registry.SetValue(keyDestPath, "MigrationDate", date, Microsoft.Win32.RegistryValueKind.String);
          rvStep++;
          var version = (string)Microsoft.Win32.Registry.GetValue(keyTestPath, "VersionDate", null);
          rvStep++;
          Microsoft.Win32.Registry.SetValue(keyDestPath, "VersionDate", version, Microsoft.Win32.RegistryValueKind.String);
          rvStep++;
          var hash = (string)Microsoft.Win32.Registry.GetValue(keyTestPath, "StructureHash", null);
          rvStep++;
          Microsoft.Win32.Registry.SetValue(keyDestPath, "StructureHash", hash, Microsoft.Win32.RegistryValueKind.String);
          rvStep++;
        }
        catch
        {
          updateFailMessage = updateFailMessage + " at registry operation number " + rvStep.ToString();
        }

        // Checks keys numbered 1 to numberOfLocations - 1; the first key that is missing or lacks
        // either value ends the loop, leaving the keys after it untouched.
        for(int l = 1; l < numberOfLocations; l++)
        {
          try
          {
            var key2 = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\MedicalCabinetV2"+l.ToString(), true);
            key2.DeleteValue("ConnectionString");
            key2.DeleteValue("WarehouseConnectionString");
            key2.Close();
          } catch (Exception)
          {
            break;
          }
        }

        // Notes are read per location for column types 0 and 1 and written in one batch; any
        // failure only adds to the final message.
        try
        {
          totalQuery = StringTable.ReadString(85848);
          totalQuery += StringTable.ReadString(39412);
          for (int i = 0; i < numberOfLocations; i++)
          {
            var location = i + 1;
            for (int columnType = 0; columnType < 2; columnType++)
            {
              var notes = LoadStickyNotes(location, columnType, sqlConnection);
              foreach (var note in notes)
              {
                totalQuery += string.Format(StringTable.ReadString(87278), location, columnType, note.GetSqlFields());
              }
            }
          }
          totalQuery += StringTable.ReadString(87373);
          var res = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(totalQuery,
            false, null, 30);
        }
        catch (Exception)
        {
          updateFailMessage += " while saving week template";
        }

        totalQuery = "";
        LogHelper.LogMe("Setting new update number");
        // Runs even when non-fatal problems were recorded above, so the version is set even if
        // files or registry values were only partly moved.
        var ok = Brividor.CommonElleliaHelpers.Sql.PropertiesHelper.SetDatabaseVersion(dbVersion, sqlConnection);

        if (!string.IsNullOrEmpty(updateFailMessage))
        {
          // The message is written to DB_error.txt on the desktop, overwriting any earlier file,
          // before it is shown.
          System.IO.File.WriteAllText(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + @"\DB_error.txt", updateFailMessage);
          DialogResult res2 = MessageBox.Show("There have been a few problems updating your database : " + updateFailMessage);
        }

        // After the two messages the application exits.
        if (addWarning)
        {
          DialogResult res2 = MessageBox.Show(LocalizedResources.BigUpdateDoneString, StringTable.ReadString(88398), MessageBoxButtons.OK, MessageBoxIcon.Information);
          DialogResult res3 = MessageBox.Show(StringTable.ReadString(88407));
          Application.Exit();
        }
      } catch (Exception ex)
      {
        // The formatted exception and the batch in progress are logged before the exception is
        // wrapped with the target version for the caller.
        var exText = LogHelper.FormatTextualException(ex);
        LogHelper.LogMe(exText);
        LogHelper.LogMe(totalQuery);
        throw new DBUpdateFailedException(LocalizedResources.WhileUpdatingString + dbVersion.ToString(4) + "\r\n" + exText, ex);
      } finally
      {
        // Both connections are closed on success and on failure, including when Application.Exit
        // was requested above.
        sqlConnection.Close();
        sqlConnection.Dispose();
        sqlConnection2.Close();
        sqlConnection2.Dispose();
      }     
    }
  }
}
