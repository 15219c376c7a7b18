/*
 * Serves schedule icons from two sources: standard images embedded as resources, held in 32- and
 * 16-pixel arrays indexed by StandardIcon, and custom icons whose index, resource name and meaning
 * live in the dbo.IconsParams table. The static constructor leaves the custom lists empty until
 * Initialize or ReloadCustomIcons reads the table. Each row yields a 32-pixel icon plus a 16-pixel
 * clone, so both lists keep equal length and order. An empty table is filled with defaults, which
 * are saved and read back. SaveCustomIcons replaces all rows in one transaction, then reloads.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Brividor.IconsProvider
{
    using Brividor.IconsProvider.Properties;

    public static class ScheduleIconsProvider
    {
        /// <summary>
        /// Both standard arrays hold 13 images in the same order, so one StandardIcon value picks
        /// the matching image at either size.
        /// </summary>
        private static Image[] StandardIcons32;
        private static Image[] StandardIcons16;

        private static CustomIconList m_CustomIcons32;
        private static CustomIconList m_CustomIcons16;

        public const int LocationIconsCount = 10;

        public static CustomIconList CustomIcons32 
        {
            get
            {
                return m_CustomIcons32;
            }
            private set
            {
                m_CustomIcons32 = value;
            }
        }
        public static CustomIconList CustomIcons16 
        {            
            get
            {
                return m_CustomIcons16;
            }

            private set
            {
                m_CustomIcons16 = value;
            }
        }

        /// <summary>
        /// Runs once before first use; the custom lists are created here so callers never see null
        /// before the database is read.
        /// </summary>
        static ScheduleIconsProvider()
        {
            StandardIcons32 = new Image[]{ 
                Resources.forbidden_32,
                Resources.cabinet1_32,
                Resources.cabinet2_32,
                Resources.cabinet3_32,
                Resources.cabinet4_32,
                Resources.cabinet5_32,
                Resources.cabinet6_32,
                Resources.cabinet7_32,
                Resources.cabinet8_32,
                Resources.cabinet9_32,
                Resources.cabinet10_32,
                Resources.cabinet_all_32,
                Resources.cabinet_all_selected_32 
            };

            StandardIcons16 = new Image[]{ 
                Resources.forbidden_16,
                Resources.cabinet1_16,
                Resources.cabinet2_16,
                Resources.cabinet3_16,
                Resources.cabinet4_16,
                Resources.cabinet5_16,
                Resources.cabinet6_16,
                Resources.cabinet7_16,
                Resources.cabinet8_16,
                Resources.cabinet9_16,
                Resources.cabinet10_16,
                Resources.cabinet_all_16,
                Resources.cabinet_all_selected_16
            };

            CustomIcons32 = new CustomIconList();
            CustomIcons16 = new CustomIconList();
        }

        public static void Initialize(SqlConnection connection)
        {
            ReloadCustomIcons(connection);
        }

        /// <summary>
        /// The enum value is cast straight to an array index, so it must be in 0..12 or the array
        /// access throws; any size other than 32 or 16 returns null.
        /// </summary>
        public static Image GetStandardIcon(StandardIcon standardIcon, IconSize iconSize = IconSize.Size32)
        {
            if (iconSize == IconSize.Size32)
                return StandardIcons32[(int)standardIcon];
            else if (iconSize == IconSize.Size16)
                return StandardIcons16[(int)standardIcon];
            return null;
        }

        /// <summary>
        /// Opens the connection only if it was closed and closes it again afterwards, leaving an
        /// already open connection as the caller had it.
        /// </summary>
        public static void ReloadCustomIcons(SqlConnection connection)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "SELECT * FROM dbo.IconsParams";
            cmd.Connection = connection;

            bool needToClose = connection.State == ConnectionState.Closed;
            if (needToClose) connection.Open();

            SqlDataReader reader = null;
            bool readCompleted = false;

            try
            {
                reader = cmd.ExecuteReader();
                // The lists are cleared only after the query succeeds, so a failing query leaves
                // the previous icons in place.
                CustomIcons32.Clear();
                CustomIcons16.Clear();

                while(reader.Read())
                {
                    CustomIcon newCustomIcon = new CustomIcon();

                    // Direct casts require non-null values of matching types; a DBNull or
                    // differently typed column throws here and aborts the reload.
                    newCustomIcon.ID = (int)reader["IconID"];
                    newCustomIcon.Index = (int)reader["IconIndex"];
                    newCustomIcon.BaseResourceName = (string)reader["BaseResourceName"];
                    newCustomIcon.Meaning = (string)reader["Meaning"];
                    newCustomIcon.Dimension = 32;
                    bool loaded = newCustomIcon.LoadImageFromResource();
                    CustomIcons32.Add(newCustomIcon);

                    CustomIcon newCustomIcon16 = newCustomIcon.CloneWithDimension(IconSize.Size16);
                    CustomIcons16.Add(newCustomIcon16);
                }
                readCompleted = true;
            }
            catch(Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
                if (needToClose) connection.Close();
                cmd.Dispose();
                // Defaults are created only when the whole read succeeded and found zero rows. By
                // this point the connection is back in its original state, and SaveCustomIcons
                // reopens it as needed before reloading.
                if (readCompleted && CustomIcons32.Count == 0)
                {
                    CreateDefaultCustomIcons();
                    bool saved = SaveCustomIcons(connection, CustomIcons32);
                }
            }
        }

        /// <summary>
        /// Deletes every row and inserts the given icons inside one transaction, so either all of
        /// them are stored or, on failure, disposing the uncommitted transaction rolls back and the
        /// exception propagates.
        /// </summary>
        public static bool SaveCustomIcons(SqlConnection connection, List<CustomIcon> customIcons)
        {
            SqlCommand cmd = new SqlCommand();

            bool needToClose = connection.State == ConnectionState.Closed;
            if (needToClose) connection.Open();
              
            cmd.Connection = connection;
            SqlTransaction transaction = null;
            try
            {
                transaction = connection.BeginTransaction();
                cmd.Transaction = transaction;
                cmd.CommandText = "DELETE FROM dbo.IconsParams";
                cmd.ExecuteNonQuery(); 
                cmd.Dispose();
                // Sorts the caller's list in place by Index, so rows are inserted in ascending
                // index order and the list stays reordered after the call.
                customIcons.Sort((CustomIcon a, CustomIcon b) => { return a.Index - b.Index; });
                foreach(CustomIcon item in customIcons)
                {
                    cmd = new SqlCommand();
                    cmd.Connection = connection;
                    cmd.Transaction = transaction;
                    cmd.CommandText = @"
                    INSERT INTO dbo.IconsParams (IconIndex, BaseResourceName, Meaning)
                    OUTPUT INSERTED.IconID
                    VALUES (@NewIconIndex, @NewBaseResourceName, @NewMeaning)";
                    
                    SqlParameter newIconIndexPrm = cmd.Parameters.AddWithValue("@NewIconIndex", item.Index);
                    SqlParameter newBaseResourceNamePrm = cmd.Parameters.AddWithValue("@NewBaseResourceName", item.BaseResourceName);
                    SqlParameter newMeaningPrm = cmd.Parameters.AddWithValue("@NewMeaning", item.Meaning);

                    // The OUTPUT clause returns the generated IconID, which is written back into
                    // the in-memory item.
                    item.ID = Convert.ToInt32(cmd.ExecuteScalar());
                    cmd.Dispose();
                }
                transaction.Commit();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (transaction != null) transaction.Dispose();
                if (needToClose) connection.Close();
                cmd.Dispose();
            }
            // Called after the finally block so the connection is restored first; the reload
            // clears and refills CustomIcons32 and CustomIcons16, including when one of them was
            // the list just passed in.
            ReloadCustomIcons(connection);
            return true;
        }

        /// <summary>
        /// Получить дополнительную иконку
        /// </summary>
        /// <param name="iconIndex">Индекс иконки</param>
        /// <param name="iconSize">Размер иконки</param>
        /// <returns></returns>
        public static CustomIcon GetCustomIcon(byte iconIndex, IconSize iconSize)
        {
            // Sizes 24, 48 and 128 throw; any other value falls through to null.
            switch(iconSize)
            {
                case IconSize.Size16:
                    return CustomIcons16[iconIndex];
                case IconSize.Size32:
                    return CustomIcons32[iconIndex];
                case IconSize.Size24:
                case IconSize.Size48:
                case IconSize.Size128:
                    throw new Exception("Для этого размера дополнительных иконок ещё нет");
            }

            return null;
        }
        /// <summary>
        /// Количество иконок
        /// </summary>
        public static byte CustomIconsCount
        {
            get
            {
                // Counts the 32-pixel list, which matches the 16-pixel one; the byte cast keeps
                // only the low 8 bits, so 300 icons would read as 44.
                return (byte)CustomIcons32.Count;
            }
        }

        /// <summary>
        /// Показать, входит ли иконка с определёным индексов в идентификатор нескольких иконок
        /// </summary>
        /// <param name="customIconID"></param>
        /// <param name="iconIndex"></param>
        /// <returns></returns>
        public static bool GetIconInID(int customIconID, int iconIndex)
        {
            // Tests one bit of a combined ID: for customIconID 5 (binary 101), iconIndex 2 gives 5
            // & 4 = 4, true, while iconIndex 1 gives 0, false. C# masks an int shift count to its
            // low 5 bits, so iconIndex 33 tests the same bit as 1.
            return Convert.ToBoolean(customIconID & (1 << iconIndex));
        }

        /// <summary>
        /// Создание иконок по-умолчанию, если их ещё нет в базе данных
        /// </summary>
        public static void CreateDefaultCustomIcons()
        {
            //базовые названия русурсов иконок
            string[] baseResourceNames = new string[]{
                "cay32",
                "cheidis32",
                "cheio32",
                "doesht32",
                "drospano32",
                "dysgo32",
                "enhymes32",
                "enthyp32",
                "eglyma32",
                "fyshan32",
                "glywys32",
                "ganq32",
                "gwisg32",
                "hynod32",
                "haywar32",
                "kabbes32",
                "lhaweno32",
                "mesmer32",
                "rove32",
                "ryha32",
                "saf32",
                "tafarn32",
                "tecq32",
                "teyt32",
                "gwernm32",
                "custom26_32",
                "custom27_32"
            };

            //значения иконок
            string[] baseResourceMeanings = Resources.DefaultCustomIconsMeaning.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);

            // Only CustomIcons16 is checked, but both lists are recreated together so they stay
            // paired.
            if (CustomIcons16 == null)
            {
                CustomIcons32 = new CustomIconList();
                CustomIcons16 = new CustomIconList();
            }
            else
            {
                CustomIcons32.Clear();
                CustomIcons16.Clear();
            }

            // Position in the name array becomes both the icon's Index and the lookup into the
            // meanings, so the resource string needs at least as many non-empty entries as there
            // are names, 27 here, or the meaning lookup throws.
            int index = 0;
            foreach (string baseResourceName in baseResourceNames)
            {
                CustomIcon newCustomIcon32 = new CustomIcon();
                newCustomIcon32.BaseResourceName = baseResourceName;
                newCustomIcon32.Meaning = baseResourceMeanings[index];

                //size 32
                newCustomIcon32.Index = index;
                newCustomIcon32.Dimension = 32;
                bool loaded = newCustomIcon32.LoadImageFromResource();
                CustomIcons32.Add(newCustomIcon32);

                //size 16
                CustomIcon newCustomIcon16 = newCustomIcon32.CloneWithDimension(IconSize.Size16);
                // Only memory is changed here; the caller is responsible for saving the defaults
                // to the database.
                CustomIcons16.Add(newCustomIcon16);

                index++;
            }

        }
    }
}
