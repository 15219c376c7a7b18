/*
 * Holds the settings for the drugs database view and persists them as XML: column widths and
 * visibility, data file paths, result-count limits, font size, favorite IDs and a sold-only flag.
 * Save writes every public read/write instance property to drugs-database.cfg in a given
 * directory. Load reads that file back into a new instance, or returns null. Column headers are
 * static, so they stay out of the file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;

namespace Brividor.DrugsAndRecipes
{
    [Serializable]
    public class DrugsDatabaseOptions
    {
        /// <summary>
        /// Size of the per-column arrays set up in the constructor; ColumnHeaders and the default
        /// widths also have 18 entries.
        /// </summary>
        public const int COLUMNCOUNT = 18;

        private int[] columnWidths;
        private bool[] columnsShown;
        private string databaseFile;
        private string aifaFile;

        private bool soldOnly = false;

        private int warningResultCount = 2000;
        private int maximumResultCount = 10000;

        [NonSerialized]
        private static string[] columnHeaders = new string[]{"ID","Cod. Min.","Descrizione del prodotto","ATC","Descrizione ATC","Principio Attivo","Classe","Classe (2)","Ditta produttrice","Forma farmaceutica",
                                                        "Nota AIFA","Nota AIFA (2)","Prezzo Euro","Stupefacente","Tipo ricetta","Scadenza","Prezzo Rimborso","IVA"};


        private List<int> favIds = new List<int>();

        private int listViewFontSize = 10;

        public DrugsDatabaseOptions()
        {
            columnWidths = new int[] { 60,70,250,70,190,70,70,190,130,110,110,70,70,70,190,130,190,130 };
            columnsShown = new bool[COLUMNCOUNT];
            // The loop starts at 1, so column 0 (ID) stays false and hidden by default, while
            // every other column is shown.
            for (int i = 1; i < COLUMNCOUNT; i++)
                columnsShown[i] = true;
            // Both paths are fixed to the working directory at construction time, so they depend
            // on where the process was started.
            databaseFile = Directory.GetCurrentDirectory() + "\\Farmaci.mdb";
            aifaFile = Directory.GetCurrentDirectory() + "\\AIFA.pdf";
        }

        public string AifaFile
        {
            get { return aifaFile; }
            set { aifaFile = value; }
        }

        public int ListViewFontSize
        {
            get { return listViewFontSize; }
            set { listViewFontSize = value; }
        }

        public bool SoldOnly
        {
            get { return soldOnly; }
            set { soldOnly = value; }
        }

        public string DatabaseFile
        {
            get { return databaseFile; }
            set { databaseFile = value; }
        }

        /// <summary>
        /// One serializer shared by Save and Load, built once for the type.
        /// </summary>
        private static XmlSerializer formatter = new XmlSerializer(typeof(DrugsDatabaseOptions));

        public static string[] ColumnHeaders
        {
            get { return DrugsDatabaseOptions.columnHeaders; }
            set { DrugsDatabaseOptions.columnHeaders = value; }
        }


        public int[] ColumnWidths
        {
          get { return columnWidths; }
          set { columnWidths = value; }
        }

        public bool[] ColumnsShown
        {
            get { return columnsShown; }
            set { columnsShown = value; }
        }

        public int ColumnCount
        {
            get { return COLUMNCOUNT; }
        }

        public int WarningResultCount
        {
            set { warningResultCount = value; }
            get { return warningResultCount; }
        }

        public int MaximumResultCount
        {
            set { maximumResultCount = value; }
            get { return maximumResultCount; }
        }

        public List<int> FavoriteIDS
        {
            get { return favIds; }
            set { favIds = value; }
        }

        /// <summary>
        /// Creates or overwrites the file. Any failure is shown in a message box and is not passed
        /// on to the caller.
        /// </summary>
        internal void Save(String directory)
        {
            try
            {
                FileStream fs = System.IO.File.Create(directory + "\\drugs-database.cfg");
                formatter.Serialize(fs, this);
                fs.Close();
                fs.Dispose();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Returns null when the file does not exist, or when it cannot be read or deserialized
        /// (after showing the error), so callers have to handle null.
        /// </summary>
        internal static DrugsDatabaseOptions Load(String directory)
        {
            String file = directory + "\\drugs-database.cfg";
            if (!System.IO.File.Exists(file))
                return null;

            try
            {
                FileStream fs = System.IO.File.OpenRead(file);
                try
                {
                    return (DrugsDatabaseOptions)formatter.Deserialize(fs);
                }
                finally
                {
                    fs.Close();
                    fs.Dispose();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            return null;
        }
    }
}
