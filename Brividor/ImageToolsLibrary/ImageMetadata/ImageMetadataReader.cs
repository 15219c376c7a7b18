/*
 * Reads Exif metadata from a System.Drawing Image and turns each raw PropertyItem into a typed
 * .NET value. ImageMetadataReader fetches one item per tag id and passes it to
 * PropertyTag.getValue, which decodes the byte buffer by its Exif type into a byte, string,
 * unsigned or signed integer, Fraction, or an array of these. Each typed property then casts that
 * object to its own type. The reader holds one Image and caches the full tag table in a Hashtable
 * that is dropped whenever Image is set. Fraction keeps rational values as numerator and
 * denominator pairs.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Drawing.Imaging;  //for image metadata reader.


namespace Brividor.ImageToolsLibrary.ImageMetadata
{
    public class ImageMetadataReader
    {
        /// <summary>
        /// Null after the parameterless constructor, so every getter throws until Image is set;
        /// nothing in this class disposes the image it holds.
        /// </summary>
        private Image img;  //specially made for the metadata reader
        /// <summary>
        /// Cache for PropertyItems, keyed by tag name; null means not built yet or cleared by the
        /// Image setter.
        /// </summary>
        private Hashtable props;


        public ImageMetadataReader()
        {
        }

        public ImageMetadataReader(string imageFileName)
        {
            img = Image.FromFile(imageFileName);
        }

        public ImageMetadataReader(Image anImage)
        {
            img = anImage;
        }

        public Image Image
        {
            get { return img; }
            // Clearing props makes PropertyItems rebuild from the new image instead of returning
            // tags from the old one.
            set { img = value; props = null; }
        }

        // 9/26 changed because it couldn't convert directly from ushort to uint
        public uint PixXDim
        {
            get
            {
                Object o;
                // Unboxing must name the exact boxed type, so a ushort from a Short tag is unboxed
                // as ushort and then widened; unboxing it straight to uint would throw
                // InvalidCastException. Like every getter here, GetPropertyItem throws
                // ArgumentException when the image lacks the tag.
                o = PropertyTag.getValue(img.GetPropertyItem((int)PropertyTagId.ExifPixXDim));
                if (o.GetType().ToString().Equals("System.UInt16"))
                    return (ushort)o;
                else
                    return (uint)o;
            }
        }

        public uint PixYDim
        {
            get
            {
                Object o;
                o = PropertyTag.getValue(img.GetPropertyItem((int)PropertyTagId.ExifPixYDim));
                if (o.GetType().ToString().Equals("System.UInt16"))
                    return (ushort)o;
                else
                    return (uint)o;

            }
        }

        //the following properies must be cast at the object level to what they seem to
        //really be.  For example XResolution seems to be two integers (a fraction), so
        //that there's not loss of precision in the retrieved value.  For instance
        //300 dpi might actually be 300000/1001, so I cast it to Fraction.
        public Fraction XResolution
        {
            get
            {
                // The cast works only when the tag holds exactly one rational; a tag with several
                // decodes to Fraction[] and the cast throws.
                return (Fraction)PropertyTag.getValue(img.GetPropertyItem((int)PropertyTagId.ImageXRes));
            }
        }

        public Fraction YResolution
        {
            get
            {
                return (Fraction)PropertyTag.getValue(img.GetPropertyItem((int)PropertyTagId.ImageYRes));
            }
        }

        public ResolutionUnit ResolutionUnit
        {
            get
            {
                return (ResolutionUnit)PropertyTag.getValue(img.GetPropertyItem((int)PropertyTagId.ResolutionUnit));
            }
        }

        public Fraction Brightness
        {
            get
            {
                return (Fraction)PropertyTag.getValue(img.GetPropertyItem((int)PropertyTagId.ExifBrightness));
            }
        }

        public string EquipMake
        {
            get
            {
                // getValue has already dropped the trailing terminator byte, so the string comes
                // back without it.
                return (string)PropertyTag.getValue(img.GetPropertyItem((int)PropertyTagId.EquipMake));
            }
        }

        public string EquipModel
        {
            get
            {
                return (string)PropertyTag.getValue(img.GetPropertyItem((int)PropertyTagId.EquipModel));
            }
        }

        public string Copyright
        {
            get
            {
                return (string)PropertyTag.getValue(img.GetPropertyItem((int)PropertyTagId.Copyright));
            }
        }

        public string DateTime
        {
            get
            {
                return (string)PropertyTag.getValue(img.GetPropertyItem((int)PropertyTagId.DateTime));
            }
        }

        private static DateTime convertExifDTstringToDateTime(String exifDTvalue)
        {
            // Exif stores these as YYYY:MM:DD HH:MM:SS; turning the single space into a colon lets
            // one Split yield six numeric fields in the order year, month, day, hour, minute,
            // second. A blank or malformed value makes int.Parse or the DateTime constructor
            // throw.
            exifDTvalue = exifDTvalue.Replace(' ', ':');
            String[] val = exifDTvalue.Split(':');  // yr mo da hr min sc
            int yr = int.Parse(val[0]);
            int mo = int.Parse(val[1]);
            int da = int.Parse(val[2]);
            int hr = int.Parse(val[3]);
            int mi = int.Parse(val[4]);
            int sc = int.Parse(val[5]);
            return new DateTime(yr, mo, da, hr, mi, sc);
        }

        // Warning, normal DateTime attributes aren't what they appear us underlying Exif
        // DateTime attributes, (yr/mo/da/hr/mi/sc), so the converter doesn't work
        // to populate them.  Need new private attributes, DTOrig and DTDigUrig.
        public DateTime DTOrig  //as opposed to the other attribute which is normal dt, sdue to exif
        {
            get
            {
                // Read as the raw Exif string and parsed, unlike the DateTime property above,
                // which returns the string unchanged.
                string dtString = (string)PropertyTag.getValue(img.GetPropertyItem((int)PropertyTagId.ExifDTOrig));
                return convertExifDTstringToDateTime(dtString);
            }
        }

        public DateTime DTDigitized
        {
            get
            {
                string dtString = (string)PropertyTag.getValue(img.GetPropertyItem((int)PropertyTagId.ExifDTDigitized));
                return convertExifDTstringToDateTime(dtString);
            }
        }

        public ushort ISOSpeed
        {
            get
            {
                // The cast holds only for a single Short value; two or more come back as ushort[].
                return (ushort)PropertyTag.getValue(img.GetPropertyItem((int)PropertyTagId.ExifISOSpeed));
            }
        }

        public Orientation Orientation
        {
            get
            {
                return (Orientation)PropertyTag.getValue(img.GetPropertyItem((int)PropertyTagId.Orientation));
            }
        }

        public Fraction FocalLength
        {
            get
            {
                return (Fraction)PropertyTag.getValue(img.GetPropertyItem((int)PropertyTagId.ExifFocalLength));
            }
        }

        public Fraction FNumber
        {
            get
            {
                return (Fraction)PropertyTag.getValue(img.GetPropertyItem((int)PropertyTagId.ExifFNumber));
            }
        }

        public ExposureProg ExposureProg
        {
            get
            {
                return (ExposureProg)PropertyTag.getValue(img.GetPropertyItem((int)PropertyTagId.ExifExposureProg));
            }
        }

        public MeteringMode MeteringMode
        {
            get
            {
                return (MeteringMode)PropertyTag.getValue(img.GetPropertyItem((int)PropertyTagId.ExifMeteringMode));
            }
        }

        public Hashtable PropertyItems
        {
            get
            {
                // The table is built on first read and built again after Image is set.
                if (props == null)
                {
                    // Each tag is decoded once here, so later reads return the stored objects
                    // without touching the image.
                    props = new Hashtable();
                    // Enum ToString gives the member name for known ids and the decimal number for
                    // ids with no member, so unknown tags still get a key; a repeated id would
                    // overwrite the earlier entry.
                    foreach (int i in img.PropertyIdList)
                        props[((PropertyTagId)i).ToString()] = PropertyTag.getValue(img.GetPropertyItem(i));
                }
                return props;
            }

        }
    }

    public class PropertyTag
    {
        PropertyItem item;

        public PropertyTag(PropertyItem aPropertyItem)
        {
            item = aPropertyItem;
        }

        /// <summary>
        /// Shared by all instances for the ASCII case in getValue.
        /// </summary>
        static System.Text.ASCIIEncoding AE = new System.Text.ASCIIEncoding();  //object with method to convert ASCII to string.

        public PropertyTagType Type
        {
            get { return (PropertyTagType)item.Type; }
        }

        public PropertyTagId Id
        {
            get { return (PropertyTagId)item.Id; }
        }

        public string TagName
        {
            get { return tagName(Id); }
        }

        public Object Value
        {
            get { return getValue(item); }
        }

        /// <summary>
        /// Decodes a PropertyItem by its Exif type. Fixed-width values are read from Value in steps
        /// of their size, with Len divided by that size giving the count, and a single element is
        /// returned as a scalar while several come back as an array. For example, a Short item with
        /// Len 4 yields ushort[2], and one with Len 2 yields a single ushort. Null input gives
        /// null.
        /// </summary>
        public static Object getValue(PropertyItem aPropertyItem)
        {
            if (aPropertyItem == null)
                return null;

            switch ((PropertyTagType)aPropertyItem.Type)
            {
                case PropertyTagType.Byte:
                    if (aPropertyItem.Value.Length == 1)
                        return aPropertyItem.Value[0];
                    return aPropertyItem.Value;

                case PropertyTagType.ASCII:
                    // Len - 1 drops the null terminator that ends Exif ASCII values; a Len of 0
                    // would make the count -1 and throw.
                    return AE.GetString(aPropertyItem.Value, 0, aPropertyItem.Len - 1);

                case PropertyTagType.Short:
                    UInt16[] bufShort = new UInt16[aPropertyItem.Len / 2];
                    for (int x = 0; x < bufShort.Length; x++)
                        bufShort[x] = BitConverter.ToUInt16(aPropertyItem.Value, x * 2);
                    if (bufShort.Length == 1)
                        return bufShort[0];
                    return bufShort;

                case PropertyTagType.Long:
                    uint[] bufLong = new uint[aPropertyItem.Len / 4];
                    for (int x = 0; x < bufLong.Length; x++)
                        bufLong[x] = BitConverter.ToUInt32(aPropertyItem.Value, x * 4);
                    if (bufLong.Length == 1)
                        return bufLong[0];
                    return bufLong;

                case PropertyTagType.Rational:
                    // Each rational takes eight bytes, numerator then denominator, both unsigned;
                    // a Len of 16 gives two Fractions.
                    Fraction[] bufRational = new Fraction[aPropertyItem.Len / 8];
                    for (int x = 0; x < bufRational.Length; x++)
                    {
                        UInt32 num = 1;
                        num = BitConverter.ToUInt32(aPropertyItem.Value, x * 8);
                        UInt32 denom = BitConverter.ToUInt32(aPropertyItem.Value, x * 8 + 4);
                        // The uint constructor goes through Convert.ToInt32, which throws
                        // OverflowException for a part above int.MaxValue.
                        bufRational[x] = new Fraction(num, denom);  // exif has a dumb structure where two ints represent a 
                        if (bufRational[x] == null)  // unit  -- 9/12/13 added
                        {
                            DialogResult result = MessageBox.Show("This file has an invalid dimensions value.  Unless you specify" +
                                "\npixels per centimeter manually on your printer driver," +
                                "\nthe will be wrong.  Use the \"Resave Trick\" to make this go away.");
                        }
                    }
                    if (bufRational.Length == 1)
                        return bufRational[0];
                    return bufRational;

                case PropertyTagType.Undefined:
                    if (aPropertyItem.Value.Length == 1)
                        return aPropertyItem.Value[0];
                    return aPropertyItem.Value;

                case PropertyTagType.SLONG:
                    int[] bufSL = new int[aPropertyItem.Len / 4];
                    for (int x = 0; x < bufSL.Length; x++)
                        bufSL[x] = BitConverter.ToInt32(aPropertyItem.Value, x * 4);
                    if (bufSL.Length == 1)
                        return bufSL[0];
                    return bufSL;

                case PropertyTagType.SRational:
                    Fraction[] bufSR = new Fraction[aPropertyItem.Len / 8];
                    for (int x = 0; x < bufSR.Length; x++)
                    {
                        // Same eight-byte layout, read as signed parts.
                        int num = BitConverter.ToInt32(aPropertyItem.Value, x * 8);
                        int denom = BitConverter.ToInt32(aPropertyItem.Value, x * 8 + 4);
                        bufSR[x] = new Fraction(num, denom);
                    }
                    if (bufSR.Length == 1)
                        return bufSR[0];
                    return bufSR;
            }
            // Types not handled above fall back to the raw bytes, collapsed to one byte when there
            // is only one.
            if (aPropertyItem.Value.Length == 1)
                return aPropertyItem.Value[0];
            else
                return aPropertyItem.Value;
        }

        private string tagName(PropertyTagId id)
        {
            return ((PropertyTagId)id).ToString();
        }
    }

    /// <summary>
    /// Never reduced, either on construction or after arithmetic, so 300000/1001 stays as given and
    /// its exact value survives until it is converted to double.
    /// </summary>
    public class Fraction
    {
        private int num = 0;
        /// <summary>
        /// Defaults to 1 so the one-argument constructor makes a whole number.
        /// </summary>
        private int den = 1;

        public Fraction(int num, int den)
        {
            this.num = num;
            this.den = den;
        }
        public Fraction(UInt32 num, UInt32 den)
        {
            this.num = Convert.ToInt32(num);
            this.den = Convert.ToInt32(den);
        }
        public Fraction(int num)
        {
            this.num = num;
        }

        public override string ToString()
        {
            // 72/1 prints as 72, and 3/2 as 3 / 2.
            if (den == 1)
                return String.Format("{0}", num);
            else
                return String.Format("{0} / {1}", num, den);
        }

        public int Numerator
        {
            get { return num; }
            set { num = value; }
        }

        public int Denumerator
        {
            get { return den; }
            set { den = value; }
        }

        //operator overloading for addition and multiplication
        public static Fraction operator +(Fraction a, Fraction b)
        {
            // Cross-multiplies without reducing: 1/2 + 1/3 gives 5/6, but 1/2 + 1/2 gives 4/4.
            return new Fraction(a.num * b.den + b.num * a.den, a.den * b.den);
        }
        public static Fraction operator *(Fraction a, Fraction b)
        {
            // Also unreduced: 2/3 * 3/4 gives 6/12.
            return new Fraction(a.num * b.num, a.den * b.den);
        }
        //you need an implicit conversion operator to tell system how to convert a fraction to a double
        // ...this lets all those math functions work on a fraction, like Math.Pow(fract)
        public static implicit operator double(Fraction f)
        {
            // Done in double, so 3/2 gives 1.5 and a zero denominator gives infinity or NaN rather
            // than an exception.
            return Convert.ToDouble(f.num) / Convert.ToDouble(f.den);
        }
    }

}
