/*
 * Turns stored setting text into typed values: integers, floats, bytes, a Font and many enum
 * types, plus Yes/No and bool conversions. Nearly every method parses with TryParse into a local
 * that starts at 0. Text that does not parse therefore yields 0, or the enum member whose value is
 * 0, instead of throwing. The enum readers cast the parsed integer with no range check, so a
 * number the enum does not define comes back as that raw value. The methods are static and keep no
 * state, so they can be called in any order.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace MIA.Classes
{
    class ImageObjectReader
    {
        /// <summary>
        /// Only YesNo.Yes gives true; every other value gives false, including a number cast to
        /// YesNo that the enum does not define.
        /// </summary>
        public static bool ReadYNtoBool(YesNo yn)
        {
            try
            {
                if (yn == YesNo.Yes) { return true; }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Inverse of ReadYNtoBool: true maps to Yes and false maps to No.
        /// </summary>
        public static YesNo readBoolToYesNo(bool boolValue)
        {
            try
            {
                if (boolValue == true) { return YesNo.Yes; }
                return YesNo.No;
            }
            catch (Exception)
            {
                return YesNo.No;
            }
        }
        /// <summary>
        /// The text is lower-cased and trimmed before comparing, so " YES " and "Yes" both give
        /// Yes, while any other text, including "y" or "true", gives No.
        /// </summary>
        public static YesNo readYesNoToEnumYesNo(string yn)
        {
            yn = yn.ToLower().Trim();
            try
            {
                if (yn == "yes") { return YesNo.Yes; }
                return YesNo.No;
            }
            catch (Exception)
            {
                return YesNo.No;
            }
        }
        /// <summary>
        /// The parsed integer is cast straight to YesNo, so which text gives Yes depends on the
        /// enum's numeric values, not on the words "yes" or "no".
        /// </summary>
        public static YesNo readIntegerToYesNo(string value)
        {
            int v = 0;
            int.TryParse(value, out v);
            return (YesNo)v;
        }
        public static EdgeDetectionType readIntegerToEdgeDetectionType(string value)
        {
            int v = 0;
            int.TryParse(value, out v);
            return (EdgeDetectionType)v;
        }
        
        /// <summary>
        /// Uses the same parse as readIntegerValue and readInteger: "25" gives 25 and "-10" gives
        /// -10, while "abc", "" or a number beyond the int range gives 0.
        /// </summary>
        internal static int readBrightenValue(string value)
        {
            int v = 0;
            int.TryParse(value, out v);
            return v;
        }
        
        internal static int readIntegerValue(string value)
        {
            int v = 0;
            int.TryParse(value, out v);
            return v;
        }
        /// <summary>
        /// Example: "1,5" fails the invariant parse because Float style allows no thousands
        /// separator, and under a current culture that uses a comma as its decimal mark it then
        /// becomes 1.5.
        /// </summary>
        internal static float readFloatValue(string value)
        {
            float v = 0f;
            // Uses the invariant culture the project file is written in, then the current culture
            // that older files were written in. It returns 0 when parsing fails.
            if (!float.TryParse(value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out v))
                float.TryParse(value, out v);
            return v;
        }
        /// <summary>
        /// Only "0" to "255" parse; "300" or "-1" fail and return 0.
        /// </summary>
        internal static byte readByteValue(string value)
        {
            byte v = 0;
            byte.TryParse(value, out v);
            return v;
        }
        
        /// <summary>
        /// Like the other enum readers, "abc" gives the ImageBorderColors member whose value is 0.
        /// </summary>
        internal static ImageBorderColors readIntegerToBorderColor(string value)
        {
            int v = 0;
            int.TryParse(value, out v);
            return (ImageBorderColors)v;
        }
        internal static ImageBorderStyles readIntegerToBorderStyle(string value)
        {
            int v = 0;
            int.TryParse(value, out v);
            return (ImageBorderStyles)v;
        }
        internal static ImageEffect readIntegerToEffect(string value)
        {
            int v = 0;
            int.TryParse(value, out v);
            return (ImageEffect)v;
        }
        internal static SepiaTone readIntegerToSepiaTone(string value)
        {
            int v = 0;
            int.TryParse(value, out v);
            return (SepiaTone)v;
        }
        internal static SourceImageCodec readIntegerToImageTypeSource(string value)
        {
            int v = 0;
            int.TryParse(value, out v);
            return (SourceImageCodec)v;
        }
        internal static DestImageCodec readIntegerToImageTypeResult(string value)
        {
            int v = 0;
            int.TryParse(value, out v);
            return (DestImageCodec)v;
        }
        internal static ImageCompression readIntegerToImageCompression(string value)
        {
            int v = 0;
            int.TryParse(value, out v);
            return (ImageCompression)v;
        }
        internal static Quality readIntegerToImageQuality(string value)
        {
            int v = 0;
            int.TryParse(value, out v);
            return (Quality)v;
        }
        internal static int readInteger(string value)
        {
            int i = 0;
            int.TryParse(value, out i);
            return i;
        }
        internal static BeforeAfter readIntegerToBeforeAfter(string value)
        {
            int v = 0;
            int.TryParse(value, out v);
            return (BeforeAfter)v;
        }
        internal static ResizeBy readIntegerToResizeBy(string value)
        {
            int v = 0;
            int.TryParse(value, out v);
            return (ResizeBy)v;
        }
        internal static RotateImage readIntegerToArrangeRotate(string value)
        {
            int v = 0;
            int.TryParse(value, out v);
            return (RotateImage)v;
        }
        
        internal static WatermarkImageSizeMode readIntegerToWatermarkImageSize(string value)
        {
            int v = 0;
            int.TryParse(value, out v);
            return (WatermarkImageSizeMode)v;
        }
        
        internal static LeftCenterRight readIntegerToLeftCenterRight(string value)
        {
            int v = 0;
            int.TryParse(value, out v);
            return (LeftCenterRight)v;
        }
        internal static TopCenterBottom readIntegerToTopCenterBottom(string value)
        {
            int v = 0;
            int.TryParse(value, out v);
            return (TopCenterBottom)v;
        }
        /// <summary>
        /// The font is created at 72 points in both branches; if constructing it with the given
        /// family name throws, Arial at 72 points is returned instead.
        /// </summary>
        internal static System.Drawing.Font readFontName(string value)
        {
            try
            {
                return new Font(value, 72);
            }
            catch
            {
                return new Font("Arial", 72);
            }
        }
        internal static DistanceFromEdge readIntegerToFromEdge(string value)
        {
            int v = 0;
            int.TryParse(value, out v);
            return (DistanceFromEdge)v;
        }
    }
}
