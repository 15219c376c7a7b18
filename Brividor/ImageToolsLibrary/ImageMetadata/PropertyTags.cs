namespace Brividor.ImageToolsLibrary.ImageMetadata
{
    /// <summary>
    /// Data types of a PropertyItem (PropertyItem.Type), as GDI+ and the Exif format number them.
    /// </summary>
    public enum PropertyTagType : short
    {
        Byte = 1,
        ASCII = 2,
        Short = 3,
        Long = 4,
        Rational = 5,
        Undefined = 7,
        SLONG = 9,
        SRational = 10
    }

    /// <summary>
    /// Exif and TIFF tag ids read by ImageMetadataReader (PropertyItem.Id).
    /// </summary>
    public enum PropertyTagId : int
    {
        EquipMake = 0x010F,
        EquipModel = 0x0110,
        Orientation = 0x0112,
        ImageXRes = 0x011A,
        ImageYRes = 0x011B,
        ResolutionUnit = 0x0128,
        DateTime = 0x0132,
        Copyright = 0x8298,
        ExifFNumber = 0x829D,
        ExifExposureProg = 0x8822,
        ExifISOSpeed = 0x8827,
        ExifDTOrig = 0x9003,
        ExifDTDigitized = 0x9004,
        ExifBrightness = 0x9203,
        ExifMeteringMode = 0x9207,
        ExifFocalLength = 0x920A,
        ExifPixXDim = 0xA002,
        ExifPixYDim = 0xA003
    }

    // The enums below are read from Short tags, which come back boxed as ushort, so they are
    // ushort-based for the casts in ImageMetadataReader to unbox.

    public enum ResolutionUnit : ushort
    {
        None = 1,
        Inch = 2,
        Centimeter = 3
    }

    public enum Orientation : ushort
    {
        TopLeft = 1,
        TopRight = 2,
        BottomRight = 3,
        BottomLeft = 4,
        LeftTop = 5,
        RightTop = 6,
        RightBottom = 7,
        LeftBottom = 8
    }

    public enum ExposureProg : ushort
    {
        Undefined = 0,
        Manual = 1,
        Normal = 2,
        AperturePriority = 3,
        ShutterPriority = 4,
        Creative = 5,
        Action = 6,
        Portrait = 7,
        Landscape = 8
    }

    public enum MeteringMode : ushort
    {
        Unknown = 0,
        Average = 1,
        CenterWeightedAverage = 2,
        Spot = 3,
        MultiSpot = 4,
        Pattern = 5,
        Partial = 6,
        Other = 255
    }
}
