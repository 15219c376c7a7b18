/*
 * Builds and checks Italian codice fiscale strings and reads birth data back out of them. The
 * surname, name, date-with-sex and town parts are computed independently, joined, and passed to
 * GetCheckSum for the final letter; CheckCodiceFiscale repeats this for every code that matches
 * the town. Town names and codes come from an embedded ASCII resource, which the first constructor
 * call caches in a static string shared by all instances. The decoding methods read fixed
 * character offsets, so they expect the unspaced 16-character form.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Brividor.VelriTra.Text;
using Brividor.VelriTra.Office;
using Brividor.ClientClassLibrary;

namespace Brividor.VelriTra
{
    public class CodiceFiscaleCalculator
    {
        /// <summary>
        /// Loaded once, on first construction, and reused by every later instance. GetTownCodes and
        /// FindTown split it on ':', '=' and newline each time they run.
        /// </summary>
        static string townsTable = null;

        /// <summary>
        /// Used by IsConsonant, which treats any letter outside this uppercase set as a consonant.
        /// Input must therefore be uppercased and stripped of accents first, as the part builders
        /// do.
        /// </summary>
        char[] vowels = { 'A', 'E', 'I', 'O', 'U' };
        /// <summary>
        /// Indexed by month minus one, so January maps to the first character and March to the
        /// third. GetBirthDateFromCF uses IndexOf to map a letter back to a month.
        /// </summary>
        string months = "ABCDEHLMPRST";
        /// <summary>
        /// These are the points for characters at even zero-based indexes in GetCheckSum. This
        /// table is indexed by digit value, and the next one by letter offset from 'A'.
        /// </summary>
        int[] evenCFDigitTable = { 1, 0, 5, 7, 9, 13, 15, 17, 19, 21 };
        int[] evenCFTable = { 1, 0, 5, 7, 9, 13, 15, 17, 19, 21, 2, 4, 18, 20, 11, 3, 6, 8, 12, 14, 16, 10, 22, 25, 24, 23 };

        public CodiceFiscaleCalculator()
        {
            // Only the first instance reads the resource. It reads the whole stream in one call
            // and decodes it as ASCII.
            if (townsTable == null)
            {
                Stream stream = GetType().Assembly.GetManifestResourceStream("Brividor.VelriTra.Resource1.resources");
                Byte[] buf = new Byte[stream.Length];
                stream.Read(buf, 0, (int)stream.Length);
                stream.Close();
                stream.Dispose();
                townsTable = Encoding.ASCII.GetString(buf);
            }
        }

        /// <summary>
        /// The town code is resolved first, so an unknown town or a cancelled province choice
        /// throws TownNotFoundException before any other part is computed. With spacing, the parts
        /// are separated by single spaces, but the town code and check letter stay together as the
        /// last group. The check letter is always computed on the unspaced string.
        /// </summary>
        public string CalculateCodiceFiscale(string surname, string name, bool male, DateTime birthDate, string town, bool spacing)
        {
            string townCode = GetTownCode(town);
            string surnamePart = GetSurnamePart(RemoveAccents(surname));
            string namePart = GetNamePart(RemoveAccents(name));
            string datePart = GetDatePart(birthDate, male);
            char checkSum = GetCheckSum(surnamePart + namePart + datePart + townCode);
            if (spacing)
                return surnamePart + " " + namePart + " " + datePart + " " + townCode + checkSum.ToString();
            else
                return surnamePart + namePart + datePart + townCode + checkSum.ToString();
        }

        /// <summary>
        /// Unlike CalculateCodiceFiscale, this never shows the province dialog. It tries every code
        /// whose town name matches and returns true on the first full code equal to cf, ignoring
        /// case and spaces. An unknown town gives an empty dictionary and so returns false.
        /// </summary>
        public bool CheckCodiceFiscale(string cf, string surname, string name, bool male, DateTime birthDate, string town)
        {
            Dictionary<string, string> townCodes = GetTownCodes(town);
            cf = cf.Trim().Replace(" ", "");
            foreach (KeyValuePair<string, string> entry in townCodes)
            {
                // These three parts don't depend on the entry, so they give the same result on
                // every pass.
                string surnamePart = GetSurnamePart(RemoveAccents(surname));
                string namePart = GetNamePart(RemoveAccents(name));
                string datePart = GetDatePart(birthDate, male);
                char checkSum = GetCheckSum(surnamePart + namePart + datePart + entry.Key);
                string completeCF = surnamePart + namePart + datePart + entry.Key + checkSum.ToString();
                if (String.Compare(cf, completeCF, true) == 0) return true;
            }
            return false;
        }

        /// <summary>
        /// Only the lowercase accented vowels listed here are mapped; any other accented character
        /// passes through unchanged.
        /// </summary>
        private static string RemoveAccents(string input)
        {
            return input.Replace("à", "a").Replace("è", "e").Replace("é", "e").Replace("ì", "i").Replace("ò", "o").Replace("ù", "u");
        }

        /// <summary>
        /// A non-letter is never a consonant; any letter not in the uppercase vowel list is one.
        /// </summary>
        private bool IsConsonant(char c)
        {
            foreach (char vowel in vowels)
            {
                if (c == vowel)
                    return false;
            }
            return char.IsLetter(c);
        }

        /// <summary>
        /// Takes up to three consonants in order, then vowels, then pads with 'X', skipping every
        /// non-letter. For example, 'Rossi' yields R, S, S and returns 'RSS' at once, while 'Fo'
        /// yields F, then O, then 'X', giving 'FOX'.
        /// </summary>
        public string GetSurnamePart(string surname)
        {
            string ret = "";
            // First the consonants of the surname
            foreach (char c in surname.ToUpper().ToCharArray())
            {
                if (!char.IsLetter(c))
                    continue;
                if (IsConsonant(c))
                {
                    ret += c.ToString();
                    if (ret.Length == 3)
                        return ret;
                }
            }
            // If not full, then complete with vowels
            foreach (char c in surname.ToUpper().ToCharArray())
            {
                if (!char.IsLetter(c))
                    continue;
                if (!IsConsonant(c))
                {
                    ret += c.ToString();
                    if (ret.Length == 3)
                        return ret;
                }
            }
            while (ret.Length < 3)
            {
                ret += "X";
            }
            return ret;
        }

        /// <summary>
        /// The first pass drops the second consonant: 'Giovanni' has G, V, N, N, so V is skipped
        /// and 'GNN' is returned. If that pass can't reach three letters, the surname rule applies
        /// instead. 'Mario' gets only 'M' in the first pass because R is skipped, then M and R plus
        /// the vowel A give 'MRA'.
        /// </summary>
        public string GetNamePart(string name)
        {
            string ret = "";
            int found = 0;
            // If the name has at least four consonants, the first, third and fourth are taken.
            foreach (char c in name.ToUpper().ToCharArray())
            {
                if (!char.IsLetter(c))
                    continue;
                if (IsConsonant(c))
                {
                    // found counts the consonants seen so far, so only the one seen when found was
                    // 1, the second, is skipped.
                    if (found++ == 1)
                        continue;
                    ret += c.ToString();
                    if (ret.Length == 3)
                        return ret;
                }
            }
            // The partial result is discarded because the fallback passes rebuild from the first
            // consonant.
            ret = "";
            // Otherwise consonants first
            foreach (char c in name.ToUpper().ToCharArray())
            {
                if (!char.IsLetter(c))
                    continue;
                if (IsConsonant(c))
                {
                    ret += c.ToString();
                    if (ret.Length == 3)
                        return ret;
                }
            }
            // then vowels
            foreach (char c in name.ToUpper().ToCharArray())
            {
                if (!char.IsLetter(c))
                    continue;
                if (!IsConsonant(c))
                {
                    ret += c.ToString();
                    if (ret.Length == 3)
                        return ret;
                }
            }

            while (ret.Length < 3)
            {
                ret += "X";
            }

            return ret;
        }

        /// <summary>
        /// Returns a two-digit year, a month letter and the day, with 40 added to the day for
        /// females. For example, 7 March 1985 gives '85C07' for a male and '85C47' for a female.
        /// Substring(2) keeps the last two digits only for four-digit years.
        /// </summary>
        public string GetDatePart(DateTime birthDate, bool male)
        {
            string year = birthDate.Year.ToString().Substring(2);
            int month = birthDate.Month - 1;
            int day = birthDate.Day;
            // For females the day is 40 plus original day.
            if (!male)
                day += 40;
            string ret = year + months.ToCharArray()[month].ToString();
            // Only male days 1 to 9 get padded, since a female day is always 41 or more.
            if (day < 10)
                ret += "0";
            return ret + day.ToString();
        }

        /// <summary>
        /// No match throws TownNotFoundException, and a single match is used directly. With several
        /// matches, the user picks one in ProvinceDialog; cancelling leaves townCode null, which
        /// also throws. With showProvinceDialog false, the first dictionary entry is taken without
        /// asking.
        /// </summary>
        public string GetTownCode(string rawTown, bool showProvinceDialog = true)
        {
            Dictionary<string, string> townCodes = GetTownCodes(rawTown);
            string townCode = null;
            if (townCodes.Count == 0)
                townCode = null;
            else if (townCodes.Count == 1)
                townCode = townCodes.First().Key;
            else
            {
                if (showProvinceDialog)
                {
                    ProvinceDialog dlg = new ProvinceDialog(rawTown, townCodes);
                    if (dlg.ShowDialog() == DialogResult.OK)
                        townCode = dlg.SelectedCode;
                    dlg.Dispose();
                }
                else
                    townCode = townCodes.First().Key;
            }
            if (townCode == null)
                throw new TownNotFoundException();
            return townCode;
        }


        /// <summary>
        /// Returns a code-to-second-field entry for every record whose name exactly equals the
        /// normalized, uppercased input. Normalizing strips the listed accents, collapses runs of
        /// spaces and drops everything from the first '(' on, so 'Abc  Def (X)' is searched as 'ABC
        /// DEF'. When a code repeats, the first entry is kept.
        /// </summary>
        public Dictionary<string, string> GetTownCodes(string rawTown)
        {
            string town = RemoveAccents(rawTown);

            StringBuilder sb = new StringBuilder();
            bool previousIsASpace = false;
            // Collapse repeated spaces and stop at the first parenthesis
            foreach (char c in town.ToCharArray())
            {
                if (c == ' ')
                {
                    if (previousIsASpace)
                        continue;
                    previousIsASpace = true;
                }
                else
                {
                    if (c == '(')
                        break;
                    previousIsASpace = false;
                }
                sb = sb.Append(c);
            }

            string town2 = sb.ToString().Trim();

            char[] sample = { ':', '=', '\n' };
            // Splitting on all three separators turns each record into three consecutive fields:
            // name, province and code. The loop steps by three, so it relies on every record
            // yielding exactly three fields.
            string[] elements = townsTable.Split(sample);
            Dictionary<string, string> allTowns = new Dictionary<string, string>();
            string searchKey = town2.ToUpper();
            for (int i = 0; i < elements.Length; i += 3)
            {
                if (elements[i] == searchKey)
                {
                    try
                    {
                        // The code field can carry a trailing ';' and '\r', which are trimmed
                        // before it becomes the key.
                        allTowns.Add(elements[i + 2].TrimEnd(';', '\r'), elements[i + 1]);
                    }
                    catch (ArgumentException)
                    {
                        // already existing, continue
                    }
                }
            }
            return allTowns;
        }

        public string GetTownAndProvinceFromCodeFormatted(string townCode)
        {
            string[] res = GetTownAndProvinceFromCode(townCode);
            if (res == null)
                return null;
            return String.Format("{0} ({1})", res[0], res[1]);
        }
        /// <summary>
        /// Returns {name, province} of the first record whose code field, with ';\r' removed,
        /// equals the uppercased code, or null if none does. It reads the embedded resource again
        /// on every call rather than using the cached townsTable.
        /// </summary>
        public string[] GetTownAndProvinceFromCode(string townCode)
        {
            StringBuilder sb = new StringBuilder();
            Stream stream = GetType().Assembly.GetManifestResourceStream("Brividor.VelriTra.Resource1.resources");
            Byte[] buf = new Byte[stream.Length];
            int bytesRead = stream.Read(buf, 0, (int)stream.Length);
            stream.Close();
            stream.Dispose();
            string fullString = Encoding.ASCII.GetString(buf);
            char[] sample = { ':', '=', '\n' };
            string[] elements = fullString.Split(sample);
            Dictionary<string, int> allTowns = new Dictionary<string, int>();
            townCode = townCode.ToUpper();
            for (int i = 0; i < elements.Length; i += 3)
            {
                if (elements[i + 2].Replace(";\r", "") == townCode)
                {
                    return new string[] { elements[i], elements[i + 1] };
                }
            }
            return null;
        }

        /// <summary>
        /// Adds one value per character. At odd zero-based indexes a letter adds its offset from
        /// 'A' and a digit adds its value; at even indexes both go through the lookup tables. The
        /// sum modulo 26 picks a letter counting from 'A'. For example, 'AB' adds evenCFTable[0] =
        /// 1 and 'B' - 'A' = 1 for a total of 2, giving 'C'. Only uppercase ASCII letters and
        /// digits index inside the tables.
        /// </summary>
        public char GetCheckSum(string code)
        {
            char[] cs = code.ToCharArray();
            int check = 0;
            for (int i = 0; i < cs.Length; i++)
            {
                // Odd pos
                if (i % 2 == 1)
                {
                    if (char.IsLetter(cs[i]))
                    {
                        check += cs[i] - 65;
                    }
                    else
                    {
                        check += cs[i] - 48;
                    }
                }
                // Even pos
                else
                {
                    if (char.IsLetter(cs[i]))
                    {
                        check += evenCFTable[cs[i] - 65];
                    }
                    else
                    {
                        check += evenCFDigitTable[cs[i] - 48];
                    }
                }
            }
            return (char)(65 + (check % 26));
        }

        /// <summary>
        /// Matches the uppercased prefix against every field of the table, not just town names, so
        /// province and code fields can match too. Each hit then goes through the TextHelper calls
        /// before being returned.
        /// </summary>
        public string[] FindTown(string startsWith)
        {
            string lowercaseStartsWith = startsWith.ToUpper();
            // Split by the separator characters
            string[] allCities = townsTable.Split(new char[] { ':', '=', '\n' });

            string[] matches = allCities.Where(s => s.StartsWith(lowercaseStartsWith)).ToArray();            

            for (int i = 0; i < matches.Length; i++)
            {
                string item = TextHelper.RemoveAccentsAndCedillas(matches[i]);
                string capitalized = TextHelper.CapitalizeFirstLetters(item);
                matches[i] = capitalized;
            }

            return matches;
        }

        /// <summary>
        /// Reads the year from characters 6-7, the month letter from 8 and the day from 9-10 of the
        /// unspaced code. Years 00-09 become 2000-2009 and all others fall in the 1900s, so '05'
        /// gives 2005 and '85' gives 1985. A female day such as 47 becomes 7. A letter not in
        /// months makes IndexOf return -1, giving month 0, and the DateTime constructor throws.
        /// </summary>
        public DateTime GetBirthDateFromCF(string cf)
        {
            string year = cf.Substring(6, 2);
            string month = cf.Substring(8, 1);
            string day = cf.Substring(9, 2);

            int iYear = Int32.Parse(year);
            if (iYear < 10)
                iYear += 2000;
            else
                iYear += 1900;

            int iMonth = months.IndexOf(month[0]);
            int iDay = Int32.Parse(day);
            if (iDay > 40)
                iDay -= 40;

            return new DateTime(iYear, iMonth + 1, iDay);
        }

        /// <summary>
        /// Only the day digits matter: above 40 means female and anything else male. Non-numeric
        /// characters there make Int32.Parse throw.
        /// </summary>
        public Gender GetGenderFromCF(string cf)
        {
            string day = cf.Substring(9, 2);
            int iDay = Int32.Parse(day);
            // Returns Male if the code used for the CF corresponds to a male.
            if (iDay > 40)
                return Gender.Female;
            else
                return Gender.Male;
        }

        /// <summary>
        /// Characters 11-14 hold the town code; the result is null when no record has that code.
        /// </summary>
        public string[] GetBirthPlaceFromCF(string cf)
        {
            string townCode = cf.Substring(11, 4);
            return GetTownAndProvinceFromCode(townCode);
        }
    }

    /// <summary>
    /// Thrown by GetTownCode when no town code can be chosen. Its constructors follow the standard
    /// exception pattern, including the protected one used for deserialization.
    /// </summary>
    [Serializable]
    public class TownNotFoundException : Exception
    {
        public TownNotFoundException() { }
        public TownNotFoundException(string message) : base(message) { }
        public TownNotFoundException(string message, Exception inner) : base(message, inner) { }
        protected TownNotFoundException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }
}
