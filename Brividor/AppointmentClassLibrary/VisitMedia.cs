/*
 * Holds one media item attached to a visit (title, description, tags, thumbnail, type and file
 * name) and carries it through two serialization paths. Binary serialization writes named keys in
 * GetObjectData and reads them back in the serialization constructor, storing tags as one
 * bracketed string and the thumbnail as JPEG bytes. XML serialization goes through the public
 * properties, with ThumbnailSerialized carrying the thumbnail as BMP bytes. The static constructor
 * picks the image encoders once, and ImageToByteArray depends on the JPEG one. Two subclasses
 * extend the same key set with content bytes or patient fields, and FindVisitMediaData holds
 * search criteria.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Xml.Serialization;
using System.ComponentModel;
using ResourceDecoding;

namespace Brividor.AppointmentClassLibrary
{
    [Serializable()]
    public class VisitMedia : ISerializable
    {
        private int id;
        private string title;
        private string longDescription;
        private string[] tags;
        private Image thumbnail;
        private MediaType mediaType;
        private int visitID;
        private DateTime dateTime;
        private string mediaFileName;

        /// <summary>
        /// Filled once by the static constructor; each of the four public codec fields stays null
        /// if no installed encoder matches its resource string.
        /// </summary>
        private static ImageCodecInfo[] encoders;
        public static ImageCodecInfo jpegICI;
        public static ImageCodecInfo gifICI;
        public static ImageCodecInfo bmpICI;
        public static ImageCodecInfo pngICI;

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor; every field keeps its default.
        /// </summary>
        public VisitMedia() { }
        /// <summary>
        /// Runs once before the type is first used. Each encoder's FormatDescription is compared,
        /// ordinal and case-sensitive, with four strings read from encoded resources. A match sets
        /// the related field, and the else-if chain stops further tests for that encoder. If two
        /// encoders match the same string, the later one wins.
        /// </summary>
        static VisitMedia()
        {
            encoders = ImageCodecInfo.GetImageEncoders();
            for (int i = 0; i < encoders.Length; i++)
            {
                if (encoders[i].FormatDescription.Equals(StringResources.ReadEncodedString(702)))
                    jpegICI = encoders[i];
                else if (encoders[i].FormatDescription.Equals(StringResources.ReadEncodedString(711)))
                    gifICI = encoders[i];
                else if (encoders[i].FormatDescription.Equals(StringResources.ReadEncodedString(718)))
                    bmpICI = encoders[i];
                else if (encoders[i].FormatDescription.Equals(StringResources.ReadEncodedString(725)))
                    pngICI = encoders[i];
            }
        }
        /// <summary>
        /// Leaves longDescription and tags null and mediaType at MediaType.Image, value 0.
        /// </summary>
        public VisitMedia(int id, string title, Image thumbnail, int visitID, DateTime dateTime, string mediaFileName)
        {
            this.id = id;
            this.title = title;
            this.thumbnail = thumbnail;
            this.visitID = visitID;
            this.dateTime = dateTime;
            this.mediaFileName = mediaFileName;
        }
        /// <summary>
        /// original must not be null. The copy gets a new tags array and a cloned Image, so
        /// changing either on the copy leaves the original untouched; the strings themselves are
        /// shared.
        /// </summary>
        public VisitMedia(VisitMedia original)
        {
            id = original.ID;
            title = original.Title;
            longDescription = original.LongDescription;
            if (original.Tags != null)
                tags = (string[])original.Tags.Clone();
            if (original.Thumbnail != null)
                thumbnail = (Image)original.Thumbnail.Clone();
            visitID = original.VisitID;
            dateTime = original.DateTime;
            mediaFileName = original.MediaFileName;
            mediaType = original.MediaType;

            // Holds only when this runs as the base of VisitMediaPlusPatient and original is one
            // too. That constructor's body runs afterwards and overwrites both fields with its own
            // arguments, so on that path these copies do not survive.
            if ((this is VisitMediaPlusPatient) && (original is VisitMediaPlusPatient))
            {
                (this as VisitMediaPlusPatient).PatientFullName = (original as VisitMediaPlusPatient).PatientFullName;
                (this as VisitMediaPlusPatient).PatientID = (original as VisitMediaPlusPatient).PatientID;
            }
        }
        /// <summary>
        /// The reading order does not matter, but each key must match what GetObjectData writes;
        /// longDescription-less streams are not handled, and a stream without dateTime, written
        /// before it was stored, leaves DateTime at its default.
        /// </summary>
        public VisitMedia(SerializationInfo info, StreamingContext context)
        {
            id = info.GetInt32("id");

            title = info.GetString("title");
            longDescription = info.GetString("longDescription");

            // Goes through the TagsString setter, which splits the bracketed string back into an
            // array. An empty string becomes a null array, so a null or all-blank tags array comes
            // back as null.
            this.TagsString = info.GetString("tags");
            // Read back as an int, so the MediaType members must keep their numbers for older
            // streams to map to the same kind.
            mediaType = (MediaType)info.GetInt32("mediaType");

            visitID = info.GetInt32("visitID");
            mediaFileName = info.GetString("mediaFileName");
            try
            {
                dateTime = info.GetDateTime("dateTime");
            }
            catch (SerializationException)
            { }

            // GetObjectData stores JPEG bytes at quality 90 or null, so a thumbnail read back here
            // is a lossy copy of the one saved.
            byte[] thumb = (byte[])info.GetValue("thumbnail", typeof(byte[]));
            if (thumb != null)
                thumbnail = ByteArrayToImage(thumb);
            else
                thumbnail = null;
        }

        public int VisitID
        {
            get { return visitID; }
            set { visitID = value; }
        }
        public DateTime DateTime
        {
            get { return dateTime; }
            set { dateTime = value; }
        }

        public int ID
        {
            get { return id; }
            set { id = value; }
        }
        public string Title
        {
            get { return title; }
            set { title = value; }
        }
        public string LongDescription
        {
            get { return longDescription; }
            set { longDescription = value; }
        }
        public string[] Tags
        {
            get { return tags; }
            set { tags = value; }
        }
        [XmlIgnore()]
        public Image Thumbnail  
        {
            get { return thumbnail; }
            set { thumbnail = value; }
        }
        [XmlElement("Thumbnail")]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public byte[] ThumbnailSerialized
        {
            get
            {
                if (Thumbnail == null)
                    return null;
                using (MemoryStream ms = new MemoryStream())
                {
                    Thumbnail.Save(ms, ImageFormat.Bmp);
                    return ms.ToArray();
                }
            }
            set
            {
                if (value == null)
                {
                    Thumbnail = null;
                    return;
                }
                using (MemoryStream ms = new MemoryStream(value))
                using (Bitmap loaded = new Bitmap(ms))
                {
                    // The Bitmap is built while the stream is open and then copied, so the copy
                    // does not need the stream for its lifetime.
                    Thumbnail = new Bitmap(loaded);
                }
            }
        }

        public MediaType MediaType
        {
            get { return mediaType; }
            set { mediaType = value; }
        }
        public string MediaFileName
        {
            get { return mediaFileName; }
            set { mediaFileName = value; }
        }

        /// <summary>
        /// Sets the same field as the ID setter.
        /// </summary>
        public void SetIDForOverview(int newID)
        {
            id = newID;
        }

        /// <summary>
        /// Maps MediaType to a localized label; Dicom, PDF and any undefined value fall through to
        /// an empty string.
        /// </summary>
        public string GetMediaTypeString()
        {
            switch (this.MediaType)
            {
                case MediaType.Image:
                    return ResourceStrings.ImageString;
                case MediaType.Audio:
                    return ResourceStrings.AudioString;
                case MediaType.Video:
                    return ResourceStrings.VideoString;
                case MediaType.Rtf:
                    return ResourceStrings.RtfString;
                case MediaType.Other:
                    return ResourceStrings.OtherString;
            }
            return String.Empty;
        }

        /// <summary>
        /// Key names must match those read by the serialization constructor, and the subclasses
        /// call this before adding their own keys. GenerateTagsString writes an empty string for a
        /// null array, an empty array and an array of only blank tags alike.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("id", id);

            info.AddValue("title", title);
            info.AddValue("longDescription", longDescription);

            info.AddValue("tags", VisitMedia.GenerateTagsString(tags));
            info.AddValue("mediaType", (int)mediaType);

            info.AddValue("visitID", visitID);
            info.AddValue("mediaFileName", mediaFileName);
            info.AddValue("dateTime", dateTime);

            // Encoded as JPEG at quality 90; if encoding fails, ImageToByteArray returns null and
            // null is stored.
            try
            {
                if (thumbnail != null)
                    info.AddValue("thumbnail", VisitMedia.ImageToByteArray(thumbnail, ImageFormat.Jpeg, 90));
                else
                    info.AddValue("thumbnail", null);
            }
            catch { }

        }

        /// <summary>
        /// Returns the encoded bytes, or null when any exception occurs, since every exception is
        /// swallowed. Jpeg goes through jpegICI with a Quality parameter, 0 to 100 in GDI+; other
        /// formats use their default encoder.
        /// </summary>
        public static byte[] ImageToByteArray(Image imageToConvert, ImageFormat imageFormat, int quality)
        {
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    // Only Jpeg receives the quality value; it is ignored for every other format.
                    if (imageFormat == ImageFormat.Jpeg)
                    {
                        EncoderParameters encParams = new EncoderParameters();
                        EncoderParameter encParam = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
                        encParams.Param[0] = encParam;
                        imageToConvert.Save(ms, jpegICI, encParams);
                        return ms.ToArray();
                    }
                    else
                    {
                        imageToConvert.Save(ms, imageFormat);
                        return ms.ToArray();
                    }
                }
            }
            catch (Exception)
            {
            }
            return null;
        }
        /// <summary>
        /// array must not be null, and the deserialization constructor checks this before calling.
        /// The decoded image is copied into a new Bitmap, so the result stays usable after the
        /// stream is disposed. Image.FromStream with validation on throws when the bytes are not a
        /// supported image.
        /// </summary>
        public static Image ByteArrayToImage(byte[] array)
        {
            using (MemoryStream ms = new MemoryStream(array, 0, array.Length))
            {
                ms.Write(array, 0, array.Length);
                using (Image loaded = Image.FromStream(ms, true))
                {
                    return new Bitmap(loaded);
                }
            }
        }

        /// <summary>
        /// Builds "&lt;a&gt;&lt;b&gt;" form. Each tag loses any angle brackets, is trimmed, and is
        /// dropped if it is then empty. Example: {" a ", "b&lt;c&gt;", ""} gives
        /// "&lt;a&gt;&lt;bc&gt;", and null gives "". Elements must not be null, because Replace on
        /// a null element throws.
        /// </summary>
        public static string GenerateTagsString(string[] tags)
        {
            string result = "";
            if (tags != null)
                foreach (string tag in tags)
                {
                    string tempTag = tag.Replace("<", "").Replace(">", "").Trim();
                    if (!String.IsNullOrEmpty(tempTag))
                        result = result + "<" + tempTag + ">";
                }
            return result;
        }
        /// <summary>
        /// Reading passes the tags through GenerateTagsString, so it yields the normalized form;
        /// setting null or "" makes tags null.
        /// </summary>
        public string TagsString
        {
            get { return GenerateTagsString(tags); }
            set
            {
                string s = value;
                tags = SplitTagsString(s);
            }
        }
        /// <summary>
        /// Joins the raw tags without the trimming or bracket stripping of GenerateTagsString.
        /// Example: {"a","b"} builds ",a,b", and the leading comma is cut to give "a,b"; an empty
        /// or null array gives "".
        /// </summary>
        public string TagsStringCSV
        {
            get
            {
                string result = "";
                if (tags != null)
                {
                    foreach (string tag in tags)
                    {
                        result = result + "," + tag;
                    }
                    if (result.Length > 0)
                        result = result.Substring(1);
                }
                return result;
            }
        }

        /// <summary>
        /// Splits on commas as well as brackets and drops empty pieces, so "&lt;a&gt;&lt;b&gt;" and
        /// "a,b" both give {"a","b"}. Pieces are not trimmed, and a tag holding a comma comes back
        /// as two: "&lt;x,y&gt;" gives {"x","y"}. null or "" gives null, not an empty array.
        /// </summary>
        public static string[] SplitTagsString(string tagsString)
        {
            if (String.IsNullOrEmpty(tagsString))
                return null;
            return tagsString.Split(new string[] { ",", "<", ">" }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Returns the text after the last backslash. With no backslash, LastIndexOf gives -1, so
        /// Substring(0) returns the whole name. Example: "C:\m\scan.jpg" gives "scan.jpg"; forward
        /// slashes are not treated as separators.
        /// </summary>
        public string MediaFileNameOnly
        {
            get
            {
                if (!string.IsNullOrEmpty(mediaFileName))
                    return mediaFileName.Substring(this.mediaFileName.LastIndexOf('\\') + 1);
                else
                    return "";
            }
        }
    }

    /// <summary>
    /// Adds raw content bytes to the serialized keys. Re-implementing ISerializable explicitly
    /// makes formatters call this class's GetObjectData, which writes the base keys through the
    /// public method and then adds "content".
    /// </summary>
    [Serializable()]
    public class VisitMediaPlusContent : VisitMedia, ISerializable
    {
        private byte[] content;

        protected VisitMediaPlusContent(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            content = (byte[])info.GetValue("content", typeof(byte[]));
        }

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            GetObjectData(info, context);
            info.AddValue("content", content);
        }

        /// <summary>
        /// The base copy constructor copies the metadata, while content keeps the same array
        /// reference passed in.
        /// </summary>
        public VisitMediaPlusContent(VisitMedia visitMedia, byte[] content)
            : base(visitMedia)
        {
            this.content = content;
        }

        public byte[] Content
        {
            get { return content; }
            set { content = value; }
        }
    }

    /// <summary>
    /// Follows the same pattern as VisitMediaPlusContent, adding "patientFullName" and "patientID"
    /// after the base keys.
    /// </summary>
    [Serializable()]
    public class VisitMediaPlusPatient : VisitMedia, ISerializable
    {
        private string patientFullName;
        private int patientID;

        protected VisitMediaPlusPatient(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            patientFullName = info.GetString("patientFullName");
            patientID = info.GetInt32("patientID");
        }

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            GetObjectData(info, context);
            info.AddValue("patientFullName", patientFullName);
            info.AddValue("patientID", patientID);
        }

        public VisitMediaPlusPatient(VisitMedia visitMedia, int patientID, string patientFullName)
            : base(visitMedia)
        {
            this.patientID = patientID;
            this.patientFullName = patientFullName;
        }

        public string PatientFullName
        {
            get { return patientFullName; }
            set { patientFullName = value; }
        }
        public int PatientID
        {
            get { return patientID; }
            set { patientID = value; }
        }
    }

    /// <summary>
    /// Plain search criteria with public fields and no logic; mediaType is nullable, so it can hold
    /// no type at all.
    /// </summary>
    public class FindVisitMediaData
    {
        public int patientID;
        public string titleContains;
        public string descriptionContains;
        public MediaType? mediaType;
        public string[] tags;
    }
}
