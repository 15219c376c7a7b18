/*
 * Converts lists of AutoCallback to and from XML strings through one shared XmlSerializer, and
 * tells whether a date is a weekend or holiday. Parsing returns an empty list on any failure,
 * while formatting turns a null or empty list into DBNull.Value.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Data.SqlTypes;
using Brividor.Prestations;
using Brividor.VelriTra;

namespace AutoCallbackStorage
{
    static internal class AutoCallbackXmlCodec
    {
        static XmlSerializer Serializer = new XmlSerializer(typeof(List<AutoCallback>));

        static internal List<AutoCallback> ParseCallbacks(string val)
        {
            try
            {
                using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(val)))
                {
                    List<AutoCallback> callbacks = (List<AutoCallback>)Serializer.Deserialize(stream);
                    stream.Close();
                    return callbacks;
                }
            }
            catch
            {
                // Any exception, including one from a null or malformed string, yields an empty
                // list instead of propagating.
                return new List<AutoCallback>();
            }
        }

        static internal object FormatCallbacks(List<AutoCallback> val)
        {
            // A null or empty list is stored as a database null rather than an XML document with
            // no items.
            if (val == null || val.Count == 0) return DBNull.Value;
            using (MemoryStream stream = new MemoryStream())
            {
                Serializer.Serialize(stream, val);
                // Serialize leaves the position at the end, so without rewinding, Load would find
                // nothing to read.
                stream.Seek(0, SeekOrigin.Begin);
                XmlDocument document = new XmlDocument();
                document.Load(stream);
                // Reloading drops the serializer's indentation whitespace, so OuterXml gives
                // compact markup.
                string xml = document.OuterXml;
                stream.Close();
                return xml;
            }
        }

        static internal bool IsNonWorkingDay(DateTime date)
        {
            // Weekend dates return here, so only weekdays are checked with DatesHelper.IsHoliday.
            if (date.DayOfWeek == DayOfWeek.Sunday || date.DayOfWeek == DayOfWeek.Saturday) return true;
            else return DatesHelper.IsHoliday(date);
        }
    }
}
