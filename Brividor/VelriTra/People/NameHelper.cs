/*
 * Normalises person names for display and comparison, and guesses gender from how a name ends. The
 * upper- and lowercase helpers first replace a few lowercase accented letters (é, è, ê, ä, ö, ÿ)
 * with plain capitals, so accented and unaccented spellings compare equal. IsNameFemale applies
 * the same folding to its input, and to the feminine list entries, before matching suffixes. Null
 * or empty input is returned unchanged, or gives null from the gender check. All methods are
 * static and keep no state.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Brividor.VelriTra.People
{
    public static class NameHelper
    {
        public static string MakeNameFirstUppercase(string name)
        {
            if (name == null || name.Length == 0)
                return name;

            // Uppercases the whole string but keeps only its first char, which replaces the
            // original first char, so "marie" gives "Marie" and "mARIE" gives "MARIE" with the
            // rest untouched.
            char firstChar = name.ToUpper()[0];
            StringBuilder ss = new StringBuilder(name);

            ss = ss.Remove(0, 1);
            ss = ss.Insert(0, firstChar);
            return ss.ToString();
        }
        public static string MakeNameAllUppercase(string name)
        {
            if (name == null || name.Length == 0)
                return name;
            // Only lowercase accented forms are replaced; an uppercase É is left for ToUpper,
            // which is why IsNameFemale lowercases its input before calling this.
            name = name.Replace("é", "E").Replace("è", "E").Replace("ê", "E").Replace("ä", "A").Replace("ö", "O").Replace("ÿ", "Y");
            return name.ToUpper();
        }
        public static string MakeNameAllLowercase(string name)
        {
            if (name == null || name.Length == 0)
                return name;
            // The replacements insert capitals, which ToLower then turns into plain letters:
            // "Hélène" becomes "hElEne", then "helene".
            name = name.Replace("é", "E").Replace("è", "E").Replace("ê", "E").Replace("ä", "A").Replace("ö", "O").Replace("ÿ", "Y");
            return name.ToLower();
        }

        /// <summary>
        /// Decides only by the last letter after folding. A name ending in A counts as female
        /// unless it ends with a masculine exception. A name ending in E counts as female only if
        /// it ends with a listed feminine name. Any other ending gives false, whatever the lists
        /// contain.
        /// </summary>
        public static bool? IsNameFemale(string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;            
            
            //Prenom feminin connu
            string[] prenomFeminin = new string[] { "AIGLE", "ALBA", "ANNE", "AUDE", "AZUR","ROSE", "BASSET", "BIJOU", "BRIE", "CAMILLE", "CAMOMMILE", "CANDICE", 
                                                    "CHARLOTTE", "CHELSYE", "CHERIE", "CIZE", "COPEAU", "COSETTE", "DIXIE", "EBONE","EMMANUELLE", "ETOILE", 
                                                    "EVE", "FLEUR", "FLOCONE", "FONCE", "FONDUE", "FREDERIQUE", "GENE", "GINGER", "GRACE", "HAIDEE", "HÉLÈNE", 
                                                    "HELOISE", "HIBOU", "HORTENSE", "IDYLLE", "JACINTE", "JEANNE", "JULIETTE", "JUNE", "KIKI", "LAGUNE", "LUCIE", 
                                                    "LUCY", "LUNE", "MALO", "MANON", "MARIE", "MARION", "MAXIME", "MELODIE", "MENTHE", "MILLIE", "MIRABELLE", 
                                                    "MOKA", "MONTAGNE", "MUSKA", "NEIGE", "NICE", "NINA", "NUIT", "OASIS", "OSEILLE", "PAIX", "PAMPLEMOUSSE", 
                                                    "PARIS", "PASTEIS", "PÉPITE", "PILOTE", "PIVOINE", "PIVOINE", "PLANTÉE", "PUCE", "PULPE", "RAINETTE", "REINE", 
                                                    "ROSE", "ROXANNE", "SARA", "SOHIE", "STAR", "SUCRÉE", "TOPAZE", "TOUNE", "TRIO", "VENUS", "YOLANDE", "ZAZIE",
                                                    "CEZIO", "KGMB","AERIEL"};
            
            //Masculin name exeptions
            string[] prenomMasculins = new string[] { "AIGLE", "ALBA", "ANNE", "AUDE", "AZUR", "BASSET", "BIJOU", "BRIE", "CAMILLE", "CAMOMMILE", "CANDICE", "CHARLOTTE", "CHELSYE", "CHERIE", "CIZE",
                                                        "COPEAU", "COSETTE", "DIXIE", "EBONE", "EMMANUELLE", "ETOILE", "EVE", "FLEUR", "FLOCONE", "FONCE", "FONDUE", "FREDERIQUE", "GENE", "GINGER", 
                                                        "GRACE", "HAIDEE", "HÉLÈNE", "HELOISE", "HIBOU", "HORTENSE", "IDYLLE", "JACINTE", "JEANNE", "JULIETTE", "KIKI", "LAGUNE", "LUCIE",  "LUCY",
                                                        "LUNE", "MALO", "MANON", "MARIE", "MARION", "MAXIME", "MELODIE", "MENTHE", "MIRABELLE", "MOKA", "MONTAGNE", "MUSKA", "NEIGE", "NICE", "NINA",
                                                        "NUIT", "OASIS", "OSEILLE", "PAIX", "PAMPLEMOUSSE", "PARIS", "PASTEIS", "PÉPITE", "PILOTE", "PIVOINE", "PIVOINE", "PLANTÉE", "PUCE", "PULPE",
                                                        "RAINETTE", "REINE", "ROSE", "ROXANNE", "SARA", "SOHIE", "STAR", "SUCRÉE", "TOPAZE", "TOUNE", "TRIO", "VENUS", "YOLANDE", "ZAZIE"};


            // Lowercasing first lets uppercase accented letters reach the folding, so "HÉLÈNE"
            // becomes "hélène" and then "HELENE". Each replacement swaps one char for one, so
            // name2 keeps the input's length and the index below stays in range.
            string name2 = MakeNameAllUppercase(name.ToLower());
            
            char lastChar = name2[name2.Length - 1];
            // Both branches match by suffix, so a compound name is judged by its last part.
            if (lastChar == 'A')
            {
                foreach (string exeption in prenomMasculins)
                {
                    // A known feminine name is never a masculine exception.
                    if (name2.EndsWith(exeption) && Array.IndexOf(prenomFeminin, exeption) < 0)
                        return false;
                }

                return true;
            }
            else if (lastChar == 'E')
            {
                foreach (string exeption in prenomFeminin)
                {
                    // Entries are folded the same way as the input, so "HÉLÈNE" compares as
                    // "HELENE", and "Marie-Hélène", folded to "MARIE-HELENE", returns true. The
                    // 'A' loop compares its entries unfolded.
                    if (name2.EndsWith(MakeNameAllUppercase(exeption.ToLower())))
                        return true;
                }

                return false;
            }

            return false;
        }
    }
}
