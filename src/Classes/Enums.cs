/*
 * Declares the named options shared across the image-processing code, such as codecs, themes,
 * effects, borders, rotation and watermark placement. Each enum uses int values counted from zero
 * in declaration order, so an unassigned field holds the first member.
 */
namespace MIA.Classes
{
    class Enums
    {
    }

    public enum YesNo { Yes, No }
    /// <summary>
    /// Any is an alias with the same value as All, so the two compare equal and cannot be told
    /// apart at run time.
    /// </summary>
    public enum SourceImageCodec { All, Any = All, BMP, Jpeg, GIF, PNG, TIFF }
    /// <summary>
    /// Preview shares Peek's value, so code testing for Peek also matches Preview.
    /// </summary>
    public enum ProcessImageExecuter { Final, Peek, Preview = Peek }
    public enum ImageTheme
    {
        /// <summary>
        /// Normal aliases NoChange, and every later member keeps counting on from that shared zero.
        /// </summary>
        NoChange, Normal = NoChange, CorprateCopy, CorprateCopySimple, CorprateCopyWithCopyLogo,
        CopyrightLogoToFitCenter, CopyrightLogoTextBasedCentered, CopyrightLogoDefaultBottomRight,
        CopyrightLogoDefaultCenter, SepiaDefault, Old1940s, Old1940sWatermark, BlackAndWhitePhoto,
        GrayscalePhoto, Old1890s, Thumbnails10X10, Thumbnails20X20, Thumbnails100X100,
        Thumbnails200X200, Thumbnails500X500, Thumbnails640X800, ShrinkBy50Percent, ShrinkBy75Percent,
        ReduceSizeMaintainQuality, ReduceSizeAbuseQuality
    }
    public enum Mode { Final, Debug }
    public enum ApplicationVeriation { FullVersion, ImageEditor, Extented }
    public enum ReportItemType { Action, Event, Error }
    public enum LastActionBy { User, System }
    public enum UpdateImageObjectFrom { Simple, Advanced }
    public enum Quality { Max, High, Medium, Low }
    public enum ImageCompression { None, Low, Medium, High }
    public enum DestImageCodec { Jpeg, SameAsOriginal, BMP, TIFF, GIF, PNG }
    public enum SepiaTone { Default, Old, Older }
    public enum ImageEffect { Normal, None, GrayScale, Sepia, Negative, BlackWhite }
    public enum EdgeDetectionType { Enhance, Isolate }
    public enum ImageBorderStyles { None, Thin, Medium, Thick, Chunky }
    public enum ImageBorderColors { White, Black, Gray }
    public enum ResizeBy { Percentage, Height, Width }
    /// <summary>
    /// Unlike the aliased enums, NoRotate and None are separate values, so a check against one does
    /// not match the other.
    /// </summary>
    public enum RotateImage { NoRotate, None, Clockwise90deg, AntiClockWise90deg, Clockwise180deg }
    public enum FlipStyle { None, Both, Vertical, Horizontal }
    public enum WatermarkImageSizeMode { Normal, StretchToFit, ProportionalToImage }
    public enum LeftCenterRight { Left, Center, Right }
    public enum TopCenterBottom { Top, Center, Bottom }
    /// <summary>
    /// Values follow declaration order, not the percentage in each name, so numeric comparison does
    /// not rank distances.
    /// </summary>
    public enum DistanceFromEdge { _05_Percent, _01_Percent, _10_Percent, _20_Percent, _40_Percent, Bottom }
    public enum WatermarkStyle { Mist, LightBurn }
    public enum WatermarkFontSize { Auto, UserSelected }
    public enum BeforeAfter { Before, After }
}
