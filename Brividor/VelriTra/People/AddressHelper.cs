/*
 * Splits a CRLF-separated address into Street, PostalCode, City and Province. ParseFullAddress
 * only wraps the Address constructor, which stores the raw text and parses it at once. Parse takes
 * the first line as the street and reads the rest from the second line. It first tries the "digits
 * city (province)" layout and otherwise builds the city word by word. Any exception during parsing
 * is swallowed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brividor.VelriTra.People
{
    public static class AddressHelper
    {
        public static Address ParseFullAddress(string fullAddress)
        {
            return new Address(fullAddress);
        }

        public class Address
        {
            private static string[] sep1 = new string[] { "\r\n" };
            private static char[] sep2 = new char[] { ' ' };

            public string Street { get; set; }
            public string PostalCode { get; set; }
            public string City { get; set; }
            public string Province { get; set; }
            public string FullAddress { get; private set; }

            public Address(string fullAddress)
            {
                FullAddress = fullAddress;
                Parse();
            }

            private void Parse()
            {
                // Property assignments come only right before each return, so an exception leaves
                // all four parsed properties null.
                try
                {
                    // Empty lines are dropped, and any lines after the second are ignored.
                    string[] lines = FullAddress.Split(sep1, StringSplitOptions.RemoveEmptyEntries);
                    if (lines.Length < 2)
                        return;

                    string street = lines[0];
                    string secondLine = lines[1];
                    string postalCode = "";
                    string city = "";
                    string province = "";

                    //Aouter -- "POSTAL CODE CITY (P.Q.)" -- validation
                    //Only fill the street -- "NAME OF APARTMENT (BUILDING)"
                    if (secondLine.Length <= 2)
                    {
                        // A second line of at most two characters leaves the whole unsplit text in
                        // Street, and the other fields stay null.
                        Street = FullAddress;
                        return;
                    }

                    //Fiqure out the province, check if any! You never know! :)
                    if (CheckBinding(secondLine))
                        province = SplitProvince(secondLine);

                    // Repeated spaces yield empty parts, which the loop below skips.
                    string[] partsOfSecLin = secondLine.Split(sep2);
                    //Check if its like "POSTAL_CODE CITY"
                    if (CheckIfItsANumber(partsOfSecLin[0]))
                        postalCode = partsOfSecLin[0];

                    //This means that we have a postal code
                    //Maybe we can get a city too
                    if (!string.IsNullOrEmpty(postalCode) && !string.IsNullOrEmpty(province))
                    {
                        // For "12345 Laval (P.Q.)", index is 12 and Substring(6, 6) yields "Laval
                        // " with its trailing space. The province is "P.Q.".
                        int index = secondLine.IndexOf('(');
                        city = secondLine.Substring(postalCode.Length + 1, index - postalCode.Length - 1);
                        if (!string.IsNullOrEmpty(city))
                        {
                            Street = street;
                            PostalCode = postalCode;
                            City = city;
                            Province = province;
                            return;
                        }
                    }


                    //Its something like "XXX XXXXX XXXXXX..."
                    foreach (string part in partsOfSecLin)
                    {
                        // Empty parts come from repeated spaces.
                        if (part.Length == 0)
                            continue;

                        // The province token is only skipped here; Province keeps the value found
                        // earlier from the whole line.
                        if (CheckBinding(part))
                            SplitProvince(part);
                        else if (CheckIfItsANumber(part))
                            postalCode = part;
                        else
                        {
                            //Lets add another word to the city
                            //But first, check if it wasnt a next line
                            if (!string.IsNullOrEmpty(city))
                                city += " ";

                            // Everything from the first comma on is cut, so "Montreal," adds
                            // "Montreal".
                            int indexOfComa = part.IndexOf(',');
                            if (indexOfComa != -1)
                                city += part.Remove(indexOfComa);
                            else
                                city += part;
                        }

                    }


                    Street = street;
                    PostalCode = postalCode;
                    City = city;
                    Province = province;

                }
                catch (Exception) { }
            }

            /// <summary>
            /// Returns the uppercased text between the first '(' and the first ')', so "(p.q.)"
            /// gives "P.Q.". It returns null when ')' is missing or comes before '('.
            /// </summary>
            private static string SplitProvince(string city)
            {
                string province = null;
                int firstIndex = city.IndexOf('(');
                int lastIndex = city.IndexOf(')');
                if (lastIndex > firstIndex)
                {
                    province = city.Substring(firstIndex + 1, lastIndex - firstIndex - 1);
                    province = province.ToUpper();
                }

                return province;
            }

            /// <summary>
            /// The check is case-sensitive: it needs "(P" and a dot anywhere in the text, not
            /// necessarily together.
            /// </summary>
            private bool CheckBinding(string possibleProvince)
            {
                //This is a discouple mehtod, since it can exist for other provinces...
                return possibleProvince.Contains("(P") && possibleProvince.Contains(".");
            }
            /// <summary>
            /// Requires at least three characters after trimming, all Char.IsNumber, which also
            /// accepts non-ASCII digits. Codes with letters are rejected.
            /// </summary>
            private bool CheckIfItsANumber(string possibleCode)
            {
                possibleCode = possibleCode.Trim();

                //Postal codes have a minumum of 3 characters in Canada
                if (possibleCode.Length < 3)
                    return false;

                //If it contains a character => not a postal code
                for (int i = 0; i < possibleCode.Length; i++)
                {
                    if (!Char.IsNumber(possibleCode[i]))
                        return false;
                }
                return true;
            }

            public override string ToString()
            {
                return string.Format("Street: {0}, Postal Code: {1}, City: {2}, Province: {3}", Street, PostalCode, City, Province);
            }
        }
    }
}
