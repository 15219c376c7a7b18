using System;
using System.Text;

namespace Brividor.VelriTra.Text
{
    public static class TextHelper
    {
        /// <summary>
        /// Builds an upper-case code from the letters, digits and spaces of text, sharing
        /// approximateDesiredLength across the words. The caller's indexer adds a suffix only when
        /// it is non-zero, and it is always incremented, so repeat calls with the same variable
        /// give distinct codes. Example: "Acme Widget Co", 6, "Smith" with indexer 2 gives
        /// "ACWICO_SMI_2" and leaves indexer at 3.
        /// </summary>
        public static string GenerateShortCodeFromText(string text, ref int indexer, int approximateDesiredLength = 6, string optionalSecondPart = null)
        {
            //Strip non-alphanumeric chars
            char[] chars = text.ToCharArray();
            string newString = "";
            foreach (char c in chars)
            {
                if ((Char.IsLetterOrDigit(c)) || (c == ' '))
                {
                    newString = newString + c.ToString();
                }
            }

            string newShortText = "";


            //Split on the word break char
            string[] words = newString.Split(' ');
            if (words.Length == 0)
                return newShortText;

            // Integer division: 10 words for length 6 gives 0, which is raised to 1 so each word
            // still adds a letter. Repeated spaces leave empty words that count here too.
            int desiredLengthPerWord = approximateDesiredLength / words.Length;
            if (desiredLengthPerWord == 0)
                desiredLengthPerWord = 1;

            foreach (string word in words)
            {
                if (word.Length >= desiredLengthPerWord)
                    newShortText += word.Substring(0, desiredLengthPerWord);
                else
                    newShortText += word;

                // Checked after each word, so later words are dropped once the target is reached.
                if (newShortText.Length >= approximateDesiredLength)
                {
                    //enough
                    break;
                }
            }

            //Now see if we have another part to add on - this is probably the enquirers name.
            //We will add on the next three chars of the passed in value.
            if (optionalSecondPart != null)
            {
                newShortText += "_";
                string newShortText2 = "";
                if (optionalSecondPart.Length > 3)
                    newShortText2 += optionalSecondPart.Substring(0, 3);
                else
                    newShortText2 += optionalSecondPart;
                newShortText += newShortText2;
            }


            //Now add on the dup letter if need that.
            if (indexer != 0)
            {
                newShortText = newShortText + "_" + indexer.ToString();
            }

            indexer++;

            //Force to uppercase
            return newShortText.ToUpper();

        }

        /// <summary>
        /// Convert a text string to Sentence case - i.e. capitalize first letter of each word.
        /// Doesnt add commas or anything like that.
        /// </summary>
        internal static string ToTitleCase(string text)
        {
            //Savety
            if (string.IsNullOrEmpty(text))
                return text;

            //New version - doesnt screw up when you have multiple spaces between each word
            StringBuilder strBuilder = new StringBuilder();
            // Only a plain space starts a new word; tabs and line breaks do not. Letters after the
            // first are lowered, so "mcDONALD" becomes "Mcdonald".
            bool bUppercaseNextChar = true;
            int index = 0;
            while (index < text.Length)
            {
                if (text[index] == ' ')
                {
                    bUppercaseNextChar = true;
                    strBuilder = strBuilder.Append(' ');
                }
                else
                {
                    if (bUppercaseNextChar)
                        strBuilder = strBuilder.Append(Char.ToUpper(text[index]));
                    else
                        strBuilder = strBuilder.Append(Char.ToLower(text[index]));
                    bUppercaseNextChar = false;
                }
                index++;
            }

            return strBuilder.ToString();
        }

        /// <summary>
        /// Replace common non-printable characters like 'smart quotes' with their closest
        /// equivalents.  Useful before writing out bits here and there to a text file or SQL etc.
        /// </summary>
        internal static string ReplaceSpecialCharacters(string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;         //Safety

            text = text.Replace(("‘"), ("'")).Replace(("’"), ("'"))
                .Replace(("“"), ("\"")).Replace(("”"), ("\""))
                .Replace(("–"), ("-"));

            return text;
        }

        /// <summary>
        /// Create a string of Rtf for this plain text
        /// </summary>
        public static string EncodeToRtf(string plainText)
        {
            var r = new System.Windows.Forms.RichTextBox();
            r.Text = plainText;
            var rtfThing = r.Rtf;
            r.Dispose();
            // These are literal substring removals over the whole RTF string. The header goes only
            // when the control emits exactly this text.
            rtfThing = rtfThing.Replace("{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang2057{\\fonttbl{\\f0\\fnil\\fcharset0 Microsoft Sans Serif;}}", "");
            rtfThing = rtfThing.Replace("viewkind4", "");
            rtfThing = rtfThing.Replace("uc1", "");
            rtfThing = rtfThing.Replace("pard", "");
            rtfThing = rtfThing.Replace("f0", "");
            return rtfThing;
        }

        /// <summary>
        /// Replaces accented letters and cedillas with their plain letters: "Forlì" gives "Forli".
        /// </summary>
        public static string RemoveAccentsAndCedillas(string text)
        {
            string normalized = text.Normalize(NormalizationForm.FormD);
            StringBuilder sb = new StringBuilder(normalized.Length);
            foreach (char c in normalized)
            {
                if (System.Globalization.CharUnicodeInfo.GetUnicodeCategory(c) != System.Globalization.UnicodeCategory.NonSpacingMark)
                    sb.Append(c);
            }
            return sb.ToString().Normalize(NormalizationForm.FormC);
        }

        /// <summary>
        /// Upper-cases the first letter of each word and lower-cases the rest: "REGGIO EMILIA"
        /// gives "Reggio Emilia".
        /// </summary>
        public static string CapitalizeFirstLetters(string text)
        {
            StringBuilder sb = new StringBuilder(text.Length);
            bool wordStart = true;
            foreach (char c in text)
            {
                sb.Append(wordStart ? char.ToUpper(c) : char.ToLower(c));
                wordStart = !char.IsLetter(c);
            }
            return sb.ToString();
        }


    }
}
