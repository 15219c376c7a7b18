/*
 * Turns object graphs into bytes or files with BinaryFormatter and back, and supplies a dictionary
 * that can be written as XML. SerializeToFile writes what SerializeToBinary produces.
 * Deserialize(string) reads a file and passes its bytes to Deserialize(byte[]). That method reads
 * them through an AllowedTypesBinder built from the static callersTypes list plus any types the
 * caller adds. Failures inside the binary steps come back as false or null, while file-system
 * errors in the file methods reach the caller. A stored graph whose types are neither in
 * callersTypes nor passed in reads back as null.
 */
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
    /// <summary>
    /// Holds no state apart from the callersTypes list, which every Deserialize(byte[]) call
    /// combines with its caller's types.
    /// </summary>
    public static class SerializationHelper
    {

        /// <summary>
        /// Serializes the specified data.
        /// </summary>
        /// <param name="graph">The object to serialize.</param>
        /// <param name="fileName">Name of the file.</param>
        public static bool SerializeToFile(Object graph, string fileName)
        {
            // A null result means serialization failed, so in that case no file is created or
            // overwritten.
            byte[] bytes = SerializeToBinary(graph);
            if (bytes != null)
            {
                // Overwrites any existing file; I/O exceptions here are not caught and propagate
                // to the caller.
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
            // Declared outside the try so the finally block can close it on every path the try
            // takes.
            MemoryStream ms = null;
            try
            {
                ms = new MemoryStream();
                BinaryFormatter binForm = new BinaryFormatter();
                // Throws for any object in the graph whose type is not marked serializable, and
                // the catch turns that into null.
                binForm.Serialize(ms, graph);
                return ms.ToArray();
            }
            catch
            {
                // Any exception ends here, including the one a null graph raises, so the caller
                // only sees null.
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
        /// <param name="callerTypes">Types of a caller outside this library that its graph holds.</param>
        /// <returns></returns>
        public static Object Deserialize(byte[] buffer, params Type[] callerTypes)
        {
            MemoryStream ms = null;
            try
            {
                // A null buffer makes this constructor throw, which the catch below turns into
                // null.
                ms = new MemoryStream(buffer);
                BinaryFormatter binForm = new BinaryFormatter();
                // The binder lets only the types of the graphs that the callers write be read
                // back; any other type throws, and null is returned.
                binForm.Binder = new AllowedTypesBinder(callersTypes.Concat(callerTypes).ToArray());
                // The formatter asks the binder about each type named in the stream, so one
                // unlisted type anywhere in the graph fails the whole read.
                return binForm.Deserialize(ms);
            }
            catch
            {		
                // Corrupt or truncated data, a rejected type and a null buffer all give the same
                // null, and callers cannot tell them apart.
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
            // A missing file gives null, the same result as unreadable contents.
            if (!File.Exists(file))
                return null;
            
            // Read errors, such as a locked file, are not caught here and propagate.
            byte[] buffer = File.ReadAllBytes(file);
            // No extra types are passed, so a file loads only if every type in its graph is in
            // callersTypes.
            return Deserialize(buffer);
        }

        // The lab options, a bill's total rows, the visit options (page settings as the .NET
        // Framework writes them) and the automation daemon's options.
        private static readonly Type[] callersTypes = new Type[] {
            typeof(Brividor.LabClassLibrary.LabOptions),
            typeof(List<Brividor.LabClassLibrary.FindLabFileData>),
            typeof(Brividor.LabClassLibrary.FindLabFileData),
            typeof(Brividor.LabClassLibrary.FindLabFileData[]),
            typeof(Brividor.LabClassLibrary.LabFile.LabFileField),
            typeof(Brividor.AppointmentClassLibrary.DateRangePreset),
            typeof(Brividor.ExtendedElleliaControls.Dates.FutureRangePreset),
            typeof(List<int>),
            typeof(bool?),
            typeof(Brividor.RichEditorControls.HeadingInfo),
            typeof(List<Brividor.RichEditorControls.HeadingInfo>),
            typeof(Brividor.RichEditorControls.HeadingInfo[]),
            typeof(System.Drawing.Image),
            typeof(System.Drawing.Bitmap),
            typeof(System.Drawing.Size),
            typeof(Brividor.VelriTra.Office.ImportExportOptions),
            typeof(Brividor.VelriTra.Office.ImportExportMode),
            typeof(Brividor.VelriTra.Office.ImportExportColumn),
            typeof(List<Brividor.VelriTra.Office.ImportExportColumn>),
            typeof(Brividor.VelriTra.Office.ImportExportColumn[]),
            typeof(List<Brividor.Billing.TotalRow>),
            typeof(Brividor.Billing.TotalRow),
            typeof(Brividor.Billing.TotalRow[]),
            typeof(Brividor.Billing.Operation),
            typeof(Brividor.Billing.ArithmeticOperation),
            typeof(Brividor.MedicalVisitControl.VisitControlOptions),
            typeof(Brividor.MedicalVisitControl.VisitDetailSettings),
            typeof(Brividor.MedicalVisitControl.VisitDetailSettings[]),
            typeof(Brividor.AppointmentClassLibrary.VisitDetailsType),
            typeof(Brividor.MedicalVisitControl.AllKindsOfVisitDetailsPanel),
            typeof(Brividor.MedicalVisitControl.QuickInsertType),
            typeof(Brividor.MedicalVisitControl.VisitDeleteBehaviour),
            typeof(Brividor.MedicalVisitControl.SearchResultsFieldList),
            typeof(Brividor.MedicalVisitControl.SearchResultsField),
            typeof(Brividor.MedicalVisitControl.SearchResultsField[]),
            typeof(Brividor.MedicalVisitControl.VisitField),
            typeof(Brividor.MedicalVisitControl.ImageSaveFormat),
            typeof(Brividor.MedicalVisitControl.QuickMediaDirectory),
            typeof(List<Brividor.MedicalVisitControl.QuickMediaDirectory>),
            typeof(Brividor.MedicalVisitControl.QuickMediaDirectory[]),
            typeof(Brividor.DorriVio.TextBoxWithQuickInsertSettings),
            typeof(List<string>),
            typeof(System.Drawing.Point),
            typeof(System.Drawing.Rectangle),
            typeof(System.Drawing.Color),
            typeof(System.Drawing.Font),
            typeof(System.Drawing.FontStyle),
            typeof(System.Drawing.GraphicsUnit),
            typeof(Orientation),
            typeof(TabAlignment),
            typeof(View),
            typeof(System.Drawing.Printing.PageSettings),
            typeof(System.Drawing.Printing.PrinterSettings),
            typeof(System.Drawing.Printing.PaperSize),
            typeof(System.Drawing.Printing.PaperSource),
            typeof(System.Drawing.Printing.PrinterResolution),
            typeof(System.Drawing.Printing.Margins),
            typeof(System.Drawing.Printing.PaperKind),
            typeof(System.Drawing.Printing.PaperSourceKind),
            typeof(System.Drawing.Printing.PrinterResolutionKind),
            typeof(System.Drawing.Printing.Duplex),
            typeof(System.Drawing.Printing.PrintRange),
            typeof(System.Drawing.Printing.PageSettings).Assembly.GetType("System.Drawing.Printing.TriState"),
            typeof(Brividor.ClickATellProviderGateway.Options),
            typeof(Brividor.SmsProviderGateway.SmsPreset),
            typeof(List<Brividor.SmsProviderGateway.SmsPreset>),
            typeof(Brividor.SmsProviderGateway.SmsPreset[]),
            typeof(Dictionary<string, string>),
            typeof(KeyValuePair<string, string>),
            typeof(KeyValuePair<string, string>[]),
            EqualityComparer<string>.Default.GetType()
        };
    }

    /// <summary>
    /// Lets a BinaryFormatter read back only the listed types; any other type throws. Types are
    /// matched by full name only and the assembly name is ignored, so files stay loadable across
    /// assembly versions.
    /// </summary>
    public sealed class AllowedTypesBinder : SerializationBinder
    {
        private readonly Type[] allowedTypes;

        /// <summary>
        /// The array is kept as passed and may hold null entries.
        /// </summary>
        public AllowedTypesBinder(params Type[] allowedTypes)
        {
            this.allowedTypes = allowedTypes;
        }

        /// <summary>
        /// typeName is compared with Type.FullName, for example "System.Drawing.Size"; assemblyName
        /// is never used.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            // A null entry (a type the framework lacks, such as TriState under Mono) matches nothing.
            foreach (Type allowedType in allowedTypes)
            {
                if (allowedType != null && allowedType.FullName == typeName)
                    return allowedType;
            }
            // Throwing instead of returning null stops the formatter from falling back to its own
            // type lookup.
            throw new SerializationException("Unexpected type in serialized data: " + typeName);
        }
    }


    /// <summary>
    /// [Serializable] and the info/context constructor let BinaryFormatter store it like a
    /// Dictionary, while IXmlSerializable supplies the XML form, whose root is named "dictionary".
    /// </summary>
    [Serializable]
    [XmlRoot("dictionary")]
    //A dictionary is not by default serializable/deserializable
    //Use this class as a replacement
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
    {
        #region Constructor
        public SerializableDictionary() : base() { }

        /// <summary>
        /// BinaryFormatter calls this when reading an instance back, because Dictionary stores its
        /// contents through ISerializable; without it that read fails.
        /// </summary>
        public SerializableDictionary(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
             : base(info, context) { }
        #endregion

        #region IXmlSerializable Members
        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            // Both serializers are built once per call and reused for every item.
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

            // Must be read before Read() moves past the element: <dictionary/> has no end tag, so
            // returning here adds nothing and leaves the reader after the element.
            bool wasEmpty = reader.IsEmptyElement;
            bool read = reader.Read();
            if (wasEmpty)
                return;

            // Each pass expects exactly <item><key>…</key><value>…</value></item>; any other
            // element order throws from ReadStartElement.
            while (reader.NodeType != System.Xml.XmlNodeType.EndElement)
            {
                reader.ReadStartElement("item");

                reader.ReadStartElement("key");
                TKey key = (TKey)keySerializer.Deserialize(reader);
                reader.ReadEndElement();

                reader.ReadStartElement("value");
                TValue value = (TValue)valueSerializer.Deserialize(reader);
                reader.ReadEndElement();

                // Add throws on a duplicate key, so XML that repeats a key fails the whole read.
                Add(key, value);

                reader.ReadEndElement();
                // Skips whitespace between items, so the loop condition sees either the next item
                // or the wrapper's end tag.
                reader.MoveToContent();
            }
            // Consumes the wrapper's end tag and leaves the reader on whatever follows, which is
            // where XmlSerializer expects it.
            reader.ReadEndElement();
        }

        /// <summary>
        /// The caller writes the wrapper element; this method writes only the items, in the
        /// dictionary's enumeration order, and writes nothing for an empty dictionary.
        /// </summary>
        public void WriteXml(System.Xml.XmlWriter writer)
        {
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

            foreach (TKey key in this.Keys)
            {
                writer.WriteStartElement("item");

                writer.WriteStartElement("key");
                // Each key and value sits inside its serializer's own root element: a string key
                // "a" with the int value 1 becomes
                // <item><key><string>a</string></key><value><int>1</int></value></item>.
                keySerializer.Serialize(writer, key);
                writer.WriteEndElement();

                writer.WriteStartElement("value");
                // The value is looked up by key on each pass rather than taken from a key-value
                // enumeration.
                TValue value = this[key];
                valueSerializer.Serialize(writer, value);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
        }
        #endregion
    }

}
