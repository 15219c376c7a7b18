using System;

namespace DatabaseManager {
    public partial class DuplicatePatientsFinderDialog {

        /// <summary>
        /// The fields of one Clients row that the dialog shows and merges.
        /// </summary>
        public class DuplicatePatient : ICloneable {
            public int ID;
            public string surname;
            public string name;
            public DateTime birthDate;
            public DateTime creationDate;
            public string birthPlace;
            public string address;
            public string city;
            public string cap;
            public string province;
            public string phone;
            public string mobile;
            public string office;
            public string email;
            public string asl;
            public string insuranceName;
            public string insuranceType;
            public string taxIDNumber1;
            public string taxIDNumber2;
            public string profession;
            public string referral;
            public string ssNumber;
            public string otherID;
            public string category;
            public string nationality;
            public string profile;

            public string FullName { get { return surname + " " + name; } }

            public object Clone() {
                return this.MemberwiseClone();
            }
        }

        /// <summary>
        /// Two records with the same "Surname Name", the first one kept, and the data the merge
        /// writes over the first.
        /// </summary>
        public class PatientCouple {
            public enum Possibility { Unknown, Improbable, Probable, Sure }

            public DuplicatePatient first;
            public DuplicatePatient second;
            public DuplicatePatient resultingData;

            /// <summary>
            /// A couple where either record still has the default birth date is Probable, the same
            /// birth date is Sure, different birth dates Improbable.
            /// </summary>
            public Possibility DuplicateType {
                get {
                    if (first == null || second == null)
                        return Possibility.Unknown;
                    if (first.birthDate.Date == defaultBirthDate || second.birthDate.Date == defaultBirthDate)
                        return Possibility.Probable;
                    if (first.birthDate.Date == second.birthDate.Date)
                        return Possibility.Sure;
                    return Possibility.Improbable;
                }
            }
        }
    }
}
