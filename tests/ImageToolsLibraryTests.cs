/*
 * Builds GDI+ property items by hand and checks how PropertyTag.getValue decodes them: ASCII text
 * loses its terminating null, a short becomes the resolution unit enum, and rational values become
 * Fraction objects.
 */
using System;
using System.Drawing.Imaging;
using System.Runtime.Serialization;
using System.Text;
using Brividor.ImageToolsLibrary.ImageMetadata;
using Xunit;

namespace Brividor.Tests
{
    public class ImageToolsLibraryTests
    {
        /// <summary>
        /// PropertyItem has no public constructor, so an uninitialised instance is made and its id,
        /// type, length and raw bytes are set directly.
        /// </summary>
        private static PropertyItem Item(PropertyTagId id, PropertyTagType type, byte[] value)
        {
            PropertyItem item = (PropertyItem)FormatterServices.GetUninitializedObject(typeof(PropertyItem));
            item.Id = (int)id;
            item.Type = (short)type;
            item.Len = value.Length;
            item.Value = value;
            return item;
        }

        [Fact]
        public void ScalarTagsDecodeToTheirValues()
        {
            object make = PropertyTag.getValue(Item(PropertyTagId.EquipMake, PropertyTagType.ASCII, Encoding.ASCII.GetBytes("Canon\0")));
            // BitConverter writes the ushort 2 in two bytes, which the decoder must map to Inch.
            object unit = PropertyTag.getValue(Item(PropertyTagId.ResolutionUnit, PropertyTagType.Short, BitConverter.GetBytes((ushort)2)));

            Assert.Equal("Canon", make);
            Assert.Equal(ResolutionUnit.Inch, (ResolutionUnit)unit);
        }

        [Fact]
        public void RationalTagsBecomeFractions()
        {
            // Two rationals of 8 bytes each, numerator then denominator: 300000/1001 and 72/1; the
            // second prints as a bare 72 because its denominator is 1.
            byte[] value = new byte[16];
            BitConverter.GetBytes(300000u).CopyTo(value, 0);
            BitConverter.GetBytes(1001u).CopyTo(value, 4);
            BitConverter.GetBytes(72u).CopyTo(value, 8);
            BitConverter.GetBytes(1u).CopyTo(value, 12);

            Fraction[] fractions = (Fraction[])PropertyTag.getValue(Item(PropertyTagId.ImageXRes, PropertyTagType.Rational, value));

            Assert.Equal("300000 / 1001", fractions[0].ToString());
            Assert.Equal("72", fractions[1].ToString());
        }
    }
}
