/*
 * Models one practitioner of the practice: personal and billing data, a display colour with cached
 * drawing objects, and the mapping from each logical table to the per-doctor SQL table that holds
 * its rows. Static state holds a built-in all-doctors entry with index 0, four shared doctor lists
 * and the base table names. A doctor's objectIndexes dictionary picks, for each table group, whose
 * suffix to use, and GetSqlTableName turns that choice into a name through the static overload.
 * SelectDoctorIndex wraps a modal selection dialog and returns the chosen index.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;

using System.Runtime.Serialization;
using System.Windows.Forms;

using Brividor.VelriTra.Serialization;

namespace Brividor.GenericDatabaseLibrary
{
    [Serializable()]
    public class Doctor
    {
        // Instance Variables
        int doctorIndex;
        /// <summary>
        /// Built lazily by ColouredImage and then kept; unlike the pen and brush it is not marked
        /// NonSerialized, so a cached strip travels with the serialized object.
        /// </summary>
        Bitmap colouredImage;
        /// <summary>
        /// Drawing objects are left out of serialization; after deserialization they are null and
        /// are rebuilt from Colour on the next call to GetScheduleLinePen or SolidBrush.
        /// </summary>
        [NonSerialized] Pen scheduleLinePen;
        [NonSerialized] Brush solidBrush;

        // Static Variables
        static string mediaPath;
        /// <summary>
        /// Default colours by doctor index: entry (doctorIndex - 1) modulo the length, 51 here, so
        /// doctor 1 gets Black, doctor 3 gets Red and doctor 52 wraps back to Black. Declared
        /// before allDoctors, so it is initialized first during static setup.
        /// </summary>
        protected static Color[] defaultDoctorColours = {   Color.Black, Color.White,
                                                                            Color.Red, Color.Blue, Color.Green, Color.Yellow, Color.Orange,
                                                                            Color.Brown,    Color.DeepPink, Color.Magenta, Color.Cyan, Color.GreenYellow,
                                                                            Color.Gray,     Color.OrangeRed, Color.Bisque, Color.Orchid, Color.Salmon,
                                                                            Color.DarkCyan, Color.LightCyan,
                                                                            Color.DarkBlue, Color.LightBlue,
                                                                            Color.DarkGray, Color.LightGray,
                                                                            Color.DarkGreen, Color.LightGreen,
                                                                            Color.DarkMagenta, Color.LightPink,
                                                                            Color.DarkOrange, Color.Lime,
                                                                            Color.DarkRed, Color.Pink,
                                                                            Color.DarkSalmon, Color.LightSalmon,
                                                                            Color.DarkTurquoise, Color.Turquoise,
                                                                            Color.DarkViolet, Color.Teal,
                                                                            Color.Fuchsia, Color.Gainsboro,
                                                                            Color.Gold, Color.HotPink,
                                                                            Color.Indigo, Color.LavenderBlush,
                                                                            Color.LemonChiffon, Color.Silver,
                                                                            Color.Gainsboro, Color.WhiteSmoke,
                                                                            Color.Thistle, Color.SandyBrown,
                                                                            Color.PeachPuff, Color.Olive };

        /// <summary>
        /// Index 0 entry standing for every doctor at once; it is built during static
        /// initialization, before the list fields declared below are assigned.
        /// </summary>
        public static Doctor allDoctors = BuildAllDoctors(); //Special case for all doctors = 0
        /// <summary>
        /// Four shared views, each starting empty: all doctors with or without the index-0 entry,
        /// and enabled doctors with or without it. DoctorCount reads the enabled list without the
        /// entry.
        /// </summary>
        private static DoctorList list_Complete = new DoctorList();
        private static DoctorList list_Complete_NoAllDoctors = new DoctorList();
        private static DoctorList list_Enabled_AndAllDoctors = new DoctorList();
        private static DoctorList list_Enabled_NoAllDoctors = new DoctorList();

        private static bool multiDoctorEnabled = false;
        /// <summary>
        /// Indexed by casting a DoctorTables value to int, so the order of these 13 entries must
        /// match that enum's numeric values.
        /// </summary>
        public static string[] baseTableNames = 
            { 
                AppointmentDatabaseHandler.tableName, 
                ClientsDataHandler.tableName, 
                VisitsDataHandler.tableName,
                BillsDataHandler.tableName, 
                AppointmentColourDatabaseHandler.tableName, 
                ThumbnailHandler.tableName, 
                BillItemsDataHandler.tableName,
                PrestationsDataHandler.tableName, 
                PrestationsInAppointmentsDataHandler.tableName, 
                PrestationQueueDataHandler.tableName,
                LocationsDataHandler.tableName, 
                WarehouseItemsDataHandler.tableName,
                DiscountedPricesDataHandler.tableName
            };

        // Saved Properties
        public string Title { get; set; }
        public string Surname { get; set; }
        public string Name { get; set; }
        public Color Colour { get; set; }
        public string Profession { get; set; }
        public DateTime BirthDate { get; set; }
        public string BirthPlace { get; set; }
        public bool SexIsFemale { get; set; }
        public string AddressStreet { get; set; }
        public string AddressPostalCode { get; set; }
        public string AddressCity { get; set; }
        public string AddressProvince { get; set; }
        public string Phone { get; set; }
        public string Mobile { get; set; }
        public string Email { get; set; }
        public string TaxID1 { get; set; }
        public string TaxID2 { get; set; }
        public string Notes { get; set; }
        public int Type { get; set; }
        public bool Disabled { get; set; }
        public bool ExtraDetailsInBilling { get; set; }
        public DateTime LastDateViewed { get; set; }

        // Overrides
        public override string ToString()
        {
            return FullName;
        }

        // Doctor Specific Properties

        public SerializableDictionary<DoctorTables, int> objectIndexes { get; private set; }
        /// <summary>
        /// 0 is AllDoctorsValue; the constructor also uses this index for the default appointment
        /// and prestation suffixes and to pick the colour.
        /// </summary>
        [DataMember]
        public int DoctorIndex
        {
            get
            {
                return doctorIndex;
            }
            private set
            {
                doctorIndex = value;
            }
        }

        /// <summary>
        /// Trim removes only outer blanks, so a missing Surname between Title and Name leaves a
        /// double space inside.
        /// </summary>
        public string FullName
        {
            get
            {
                return string.Format("{0} {1} {2}", Title, Surname, Name).Trim();
            }
        }

        /// <summary>
        /// Appends a space, the upper-cased first letter of Name and a dot, so Name "anna" adds "
        /// A."; unlike FullName it is not trimmed, so a null Title leaves a leading space.
        /// </summary>
        public string ShortName
        {
            get
            {
                string shortName = string.Format("{0} {1}", Title, Surname);
                if (!string.IsNullOrEmpty(Name))
                {
                    shortName += string.Format(" {0}.", char.ToUpper(Name[0]));
                }
                return shortName;
            }
        }

        public string ShortNameNoTitle
        {
            get
            {
                string shortName = Surname;
                if (!string.IsNullOrEmpty(Name))
                {
                    shortName += string.Format(" {0}.", char.ToUpper(Name[0]));
                }
                return shortName;
            }
        }

        public string FullNameNoTitle
        {
            get
            {
                return string.Format("{0} {1}", Surname, Name).Trim();
            }
        }


        /// <summary>
        /// Draws a 3 by 20 pixel strip filled with Colour once and returns that same instance
        /// afterwards, so a later Colour change does not reach it. The brush and graphics are
        /// disposed straight after drawing.
        /// </summary>
        public Bitmap ColouredImage
        {
            get
            {
                if (colouredImage == null)
                {
                    colouredImage = new Bitmap(3, 20);

                    Graphics graphics = Graphics.FromImage(colouredImage);

                    SolidBrush brush = new SolidBrush(Colour);
                    graphics.FillRectangle(brush, 0, 0, 3, 20);
                    brush.Dispose();
                    graphics.Dispose();
                }

                return colouredImage;
            }
        }

        public char SexLetter
        {
            get
            {
                if (SexIsFemale)
                {
                    return 'F';
                }
                else
                {
                    return 'M';
                }
            }
        }

        /// <summary>
        /// Null parts become empty text but the separators stay, so all-null fields give ",  - ".
        /// </summary>
        public string FullAddress
        {
            get
            {
                return string.Format("{0}, {1} {2} - {3}", AddressStreet, AddressPostalCode, AddressCity, AddressProvince);
            }
        }

        /// <summary>
        /// Puts a wider gap after the street and wraps the province in parentheses.
        /// </summary>
        public string FullAddressOneLine
        {
            get
            {
                return string.Format("{0}    {1} {2} ({3})", AddressStreet, AddressPostalCode, AddressCity, AddressProvince);
            }
        }

        /// <summary>
        /// Returns null rather than an empty string for missing notes; only CRLF pairs become
        /// spaces, so a lone LF or CR stays.
        /// </summary>
        public string NotesOneLine
        {
            get
            {
                if (string.IsNullOrEmpty(Notes))
                {
                    return null;
                }

                return Notes.Replace("\r\n", " ");
            }
        }

        /// <summary>
        /// Tab-separated summary; TaxID1 is labelled VAT and TaxID2 Tax ID, and Notes are used as
        /// stored, line breaks included.
        /// </summary>
        public string FullInfoString
        {
            get
            {
                return string.Format("{0}\tDay of birth: {1}\tPlace of birth: {2}\tProfession: {3}\tEmail: {4}\tPhone: {5}\tVAT: {6}\tTax ID: {7}\tAddress: {8}\tNotes: {9}",
                                     FullName, BirthDate.ToShortDateString(), BirthPlace, Profession, Email, Phone, TaxID1, TaxID2, FullAddress, Notes);
            }
        }

        /// <summary>
        /// Leaves objectIndexes null and every field at its default, so GetSqlTableName and
        /// SharesBilling need objectIndexes set before use.
        /// </summary>
        public Doctor()
        {
        }

        /// <summary>
        /// Seeds objectIndexes with four keys: appointments and prestations use the doctor's own
        /// index, while clients and locations use 1. Any other table that GetSqlTableName looks up
        /// needs its key added, because the dictionary indexer throws KeyNotFoundException for a
        /// missing key. An index of 0 or below gets Black instead of a palette colour.
        /// </summary>
        public Doctor(int doctorIndex)
        {
            this.doctorIndex = doctorIndex;
            objectIndexes = new SerializableDictionary<DoctorTables, int>();
            objectIndexes.Add(DoctorTables.AppointmentsTable, doctorIndex);
            objectIndexes.Add(DoctorTables.PrestationsTable, doctorIndex);
            objectIndexes.Add(DoctorTables.ClientsTable, 1);
            objectIndexes.Add(DoctorTables.LocationsTable, 1);

            LastDateViewed = DateTime.Now;
            BirthDate = new DateTime(1950, 1, 1);

            if (doctorIndex > 0)
            {
                Colour = defaultDoctorColours[(doctorIndex - 1) % defaultDoctorColours.Length];
            }
            else
            {
                Colour = Color.Black;
            }
        }

        public Doctor(int doctorIndex, string surname, string name)
            : this(doctorIndex)
        {
            Surname = surname;
            Name = name;
        }

        /// <summary>
        /// Picks the suffix index for a table. Visits, thumbnails and prestations-in-appointments
        /// follow the appointments index, bill items follow bills, discounted prices follow
        /// prestations, and clients always use 0. An unlisted enum value returns null. For example,
        /// doctor 3 built by the constructor gets the visits name with "_3" and the bare clients
        /// name.
        /// </summary>
        public string GetSqlTableName(DoctorTables table)
        {
            int index;

            switch (table)
            {
                case DoctorTables.AppointmentsTable:
                    index = objectIndexes[DoctorTables.AppointmentsTable];
                    break;
                case DoctorTables.ClientsTable:
                    index = 0;
                    break;
                case DoctorTables.VisitsTable:
                    index = objectIndexes[DoctorTables.AppointmentsTable];
                    break;
                case DoctorTables.BillsTable:
                    index = objectIndexes[DoctorTables.BillsTable];
                    break;
                case DoctorTables.ColoursTable:
                    index = objectIndexes[DoctorTables.ColoursTable];
                    break;
                case DoctorTables.ThumbnailsTable:
                    index = objectIndexes[DoctorTables.AppointmentsTable];
                    break;
                case DoctorTables.BillItemsTable:
                    index = objectIndexes[DoctorTables.BillsTable];
                    break;
                case DoctorTables.PrestationsTable:
                    index = objectIndexes[DoctorTables.PrestationsTable];
                    break;
                case DoctorTables.PrestationsInAppointmentsTable:
                    index = objectIndexes[DoctorTables.AppointmentsTable];
                    break;
                case DoctorTables.PrestationQueuesTable:
                    index = objectIndexes[DoctorTables.PrestationQueuesTable];
                    break;
                case DoctorTables.LocationsTable:
                    index = objectIndexes[DoctorTables.LocationsTable];
                    break;
                case DoctorTables.WarehouseItemsTable:
                    index = objectIndexes[DoctorTables.WarehouseItemsTable];
                    break;
                case DoctorTables.DiscountedPricesTable:
                    index = objectIndexes[DoctorTables.PrestationsTable];
                    break;
                default:

                    return null;
            }

            return GetSqlTableName(table, index);
        }

        /// <summary>
        /// Adds "_" and the index to the base name unless the index is 0. Bills and bill items
        /// always get the suffix, so index 0 gives "_0" for them.
        /// </summary>
        public static string GetSqlTableName(DoctorTables table, int index)
        {
            string tableName = baseTableNames[(int)table];

            if (index != 0 || table == DoctorTables.BillsTable || table == DoctorTables.BillItemsTable)
            {
                return tableName + "_" + index;
            }

            return tableName;
        }

        public static int DoctorCount
        {
            get
            {
                return list_Enabled_NoAllDoctors.Count;
            }
        }

        public static string MediaPath
        {
            get
            {
                return mediaPath;
            }
            set
            {
                mediaPath = value;
            }
        }


        /// <summary>
        /// Replaces the constructor's four default keys with a 0 for every DoctorTables value, so
        /// every table name for this entry uses index 0 and SharesBilling is true. It assigns the
        /// static field itself as well as returning it.
        /// </summary>
        private static Doctor BuildAllDoctors()
        {
            allDoctors = new Doctor(AllDoctorsValue, Properties.Resources.AllDoctorsString, "");

            allDoctors.objectIndexes.Clear();
            foreach (DoctorTables table in Enum.GetValues(typeof(DoctorTables)))
            {
                allDoctors.objectIndexes.Add(table, 0);
            }

            return allDoctors;
        }

        public static DoctorList List_Complete
        {
            get { return list_Complete; }
            private set { list_Complete = value; }
        }

        public static DoctorList List_Complete_NoAllDoctors
        {
            get { return list_Complete_NoAllDoctors; }
            private set { list_Complete_NoAllDoctors = value; }
        }

        public static DoctorList List_Enabled_NoAllDoctors
        {
            get { return list_Enabled_NoAllDoctors; }
            private set { list_Enabled_NoAllDoctors = value; }
        }

        public static DoctorList List_Enabled_AndAllDoctors
        {
            get { return list_Enabled_AndAllDoctors; }
            private set { list_Enabled_AndAllDoctors = value; }
        }

        public static Doctor GetByDoctorIndex(int doctorIndexBase1)
        {
            return List_Complete.getDoctorByIndex(doctorIndexBase1);
        }

        public static bool MultiDoctorEnabled
        {
            get
            {
                return multiDoctorEnabled;
            }
            set
            {
                multiDoctorEnabled = value;
            }
        }

        public static int AllDoctorsValue
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Shows the dialog modally and returns the chosen doctor's index. It returns -1 when the
        /// dialog is not closed with OK or nothing is selected, and it disposes the dialog before
        /// returning.
        /// </summary>
        public static int SelectDoctorIndex(bool includeAllDoctorsEntry = false, DoctorGroup currentDoctorGroup = null, int presetDoctorIndexBaseOne = 0)
        {
            int doctorIndex = -1;
            DoctorSelectionDialog dsdForm = new DoctorSelectionDialog(includeAllDoctorsEntry, currentDoctorGroup, presetDoctorIndexBaseOne);
            if (dsdForm.ShowDialog() == DialogResult.OK)
            {
                if (dsdForm.SelectedDoctor != null)
                    doctorIndex = dsdForm.SelectedDoctor.DoctorIndex;
            }
            dsdForm.Dispose();
            return doctorIndex;
        }

        public bool SharesBilling
        {
            get
            {
                // Index 0 means the shared bills table, which GetSqlTableName names with "_0"
                // because bills always take a suffix; the BillsTable key must be present.
                return objectIndexes[DoctorTables.BillsTable] == 0;
            }
        }

        public enum DoctorFeeMethod
        {
            BilledTasks = 0,
            ScheduledTasks = 1,
            ScheduleHourlyRate = 2,
            ScheduleHourlyDay = 3,
            /// <summary>
            /// Alias with the same value 3, so both names convert to and from the same number.
            /// </summary>
            ScheduleDailyRate = ScheduleHourlyDay,
            PrestationPrice = 4,
            PrestationPriceWith80Percent = 5,
            PerHourAndPerMinute = 6,
            PrestationFee = 7,
            HourlyRate = 8,
            FeeForService = 9,
            FeeByAct = 10,
            MonthlyRate = 11,
        };
        public DoctorFeeMethod FeeMethod { get; set; }
        public int FeeAmount { get; set; }
        public int FestiveSurcharge { get; set; }
        public bool DoctorFeeUsesVAT { get; set; }

        /// <summary>
        /// Keeps one cached pen and replaces it, disposing the old one, only when the width
        /// changes. Callers must not dispose the returned pen, and a Colour change is not picked up
        /// while the width stays the same.
        /// </summary>
        public Pen GetScheduleLinePen(float width)
        {
            if (scheduleLinePen == null)
            {
                scheduleLinePen = new Pen(Colour, width);
            }
            else if (scheduleLinePen.Width != width)
            {
                scheduleLinePen.Dispose();
                scheduleLinePen = new Pen(Colour, width);
            }
            return scheduleLinePen;
        }

        /// <summary>
        /// Created from Colour on first use and then kept for the object's lifetime; callers must
        /// not dispose it.
        /// </summary>
        public Brush SolidBrush
        {
            get
            {
                if (solidBrush == null)
                {
                    solidBrush = new SolidBrush(Colour);
                }
                return solidBrush;
            }
        }

        /// <summary>
        /// Values of Type: a collaborator works in the practice but is not one of its doctors.
        /// </summary>
        public enum DoctorType
        {
            Doctor = 0,
            Collaborator = 1
        }
    }
}
