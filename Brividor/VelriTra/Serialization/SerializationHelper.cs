using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace Brividor.VelriTra.Serialization
{
    public static class SerializationHelper
    {

        /// <summary>
        /// Serializes the specified data.
        /// </summary>
        /// <param name="graph">The object to serialize.</param>
        /// <param name="fileName">Name of the file.</param>
        public static bool SerializeToFile(Object graph, string fileName)
        {
            // A null array means serialization failed, and no file is written then. Errors from
            // WriteAllBytes still propagate.
            byte[] bytes = SerializeToBinary(graph);
            if (bytes != null)
            {
                File.WriteAllBytes(fileName, bytes);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Serializes the specified obj.
        /// </summary>
        /// <param name="graph">The object to serialize.</param>
        /// <returns></returns>
        public static Byte[] SerializeToBinary(Object graph)
        {
            MemoryStream ms = null;
            try
            {
                ms = new MemoryStream();
                BinaryFormatter binForm = new BinaryFormatter();
                binForm.Serialize(ms, graph);
                // ToArray copies only the written bytes, not the unused capacity of the stream's
                // buffer.
                return ms.ToArray();
            }
            catch
            {
                // Every failure is reported as null, including a graph type that is not
                // serializable.
                return null;
            }
            finally
            {
                if (ms != null)
                {
                    ms.Close();
                    ms.Dispose();
                }
            }
        }
    
        /// <summary>
        /// Deserializes the specified obj.
        /// </summary>
        /// <param name="buffer">The bytes.</param>
        /// <returns></returns>
        public static Object Deserialize(byte[] buffer)
        {
            MemoryStream ms = null;
            try
            {
                ms = new MemoryStream(buffer);
                BinaryFormatter binForm = new BinaryFormatter();
                return binForm.Deserialize(ms);
            }
            catch
            {		
                // A null or corrupt buffer, or a missing type, gives null instead of an exception.
                return null;
            }
            finally
            {
                if (ms != null)
                {
                    ms.Close();
                    ms.Dispose();
                }
            }   
        }

        /// <summary>
        /// Deserializes the specified obj.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <returns></returns>
        public static Object Deserialize(string file)
        {
            // A missing file returns null just like a failed deserialization, but read errors from
            // ReadAllBytes still throw.
            if (!File.Exists(file))
                return null;
            
            byte[] buffer = File.ReadAllBytes(file);
            return Deserialize(buffer);
        }
    }


    [Serializable]
    [XmlRoot("dictionary")]
    //A dictionary is not by default serializable/deserializable
    //Use this class as a replacement
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
    {
        #region Constructor
        public SerializableDictionary() : base() { }

        /// <summary>
        /// Dictionary implements ISerializable, so BinaryFormatter needs this constructor to
        /// rebuild the derived type.
        /// </summary>
        public SerializableDictionary(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
             : base(info, context) { }
        #endregion

        #region IXmlSerializable Members
        /// <summary>
        /// The IXmlSerializable convention is to return null here.
        /// </summary>
        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

            // IsEmptyElement must be read before Read() moves past the start tag. An empty
            // <dictionary/> has no end tag to consume.
            bool wasEmpty = reader.IsEmptyElement;
            bool read = reader.Read();
            if (wasEmpty)
                return;

            // Each entry is <item><key>…</key><value>…</value></item>, the same layout WriteXml
            // emits. A duplicate key makes Add throw.
            while (reader.NodeType != System.Xml.XmlNodeType.EndElement)
            {
                reader.ReadStartElement("item");

                reader.ReadStartElement("key");
                TKey key = (TKey)keySerializer.Deserialize(reader);
                reader.ReadEndElement();

                reader.ReadStartElement("value");
                TValue value = (TValue)valueSerializer.Deserialize(reader);
                reader.ReadEndElement();

                Add(key, value);

                reader.ReadEndElement();
                reader.MoveToContent();
            }
            // Consumes </dictionary>, leaving the reader past the wrapper as XmlSerializer
            // expects.
            reader.ReadEndElement();
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            // XmlSerializer writes the root element itself, so only the item children are written
            // here.
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

            foreach (TKey key in this.Keys)
            {
                writer.WriteStartElement("item");

                writer.WriteStartElement("key");
                keySerializer.Serialize(writer, key);
                writer.WriteEndElement();

                writer.WriteStartElement("value");
                TValue value = this[key];
                valueSerializer.Serialize(writer, value);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
        }
        #endregion
    }

}
