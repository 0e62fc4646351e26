/*
 * Holds one complete set of image-processing options: color filters, edge detection, effects,
 * output codec and quality, resizing, flipping and rotation, and watermark text and image
 * settings. Each option is a property whose Category, Description, DefaultValue and Editor
 * attributes let a property grid group, explain and edit it. The parameterless constructor first
 * applies SetToDefault, then overwrites Width, Height and the aspect-ratio flag with values read
 * from application settings. The copy constructor and ReadInSettings copy another instance one
 * property at a time through the setters, so the range checks on BrightenValue, ContrastValue and
 * GammaValue run again. PrintProperties turns an instance into "name = value" lines.
 */
using System;
using System.Drawing;

namespace MIA.Classes {
    #region IMAGE PROPERTIES CLASS

    /// <summary>
    /// Image Properties
    /// </summary>
    public class ImageProperties {

        /// <summary>
        /// These messages are static fields, not constants, so they can only be used at run time in
        /// throw statements. Three of them match setter checks: -400 to +400 for BrightenValue, 0
        /// to 1000 for ContrastValue, and 0.1 to 10 for GammaValue.
        /// </summary>
        private static string EXC_VALUE_BETWEEN_N400_P400 = "InValid Value, value must be between -400 and +400";
        private static string EXC_VALUE_BETWEEN_N0_P1000 = "InValid Value, value must be between 0 and +1000";
        private static string EXC_VALUE_BETWEEN_N0f_P10f = "InValid Value, value must be a float value between 0 and 10";
        private static string EXC_VALUE_BETWEEN_N0_1f_P10f = "InValid Value, value must be a float value between '0.1' and '10'";

        /// <summary>
        /// This prefix is joined onto several MSG_ strings. Because it is a const, each joined
        /// string is still a compile-time constant, which the Description attribute arguments below
        /// require.
        /// </summary>
        private const string yesorno = "A Yes or No value. ";

        /// <summary>
        /// Prefix for the MSG_ strings that describe plain get/set options; it must stay const for
        /// the same attribute reason.
        /// </summary>
        private const string getssets = "Gets or Sets";

        // Constants for the descriptions
        private const string MSG_Brighten = yesorno + "This value determines the overall brightness of the image.";
        /// <summary>
        /// The MSG_ constants feed only the Description attributes, so they change help text in a
        /// property grid and not behaviour. Any range they mention is enforced only where a setter
        /// checks it.
        /// </summary>
        private const string MSG_BrightenValue = "A numeric value between -400 and +400. Lightens or darkens each color pixel.";
        private const string MSG_ContrastAdjustment = yesorno + "Determines whether new image requires adjustment.";
        private const string MSG_ContrastValue = "A value between 0 and +1000. A value of 100 will return no change to the image. Zero value depicts darker tones of the contrast and +1000 indicates maximum contrast to the other side of the scale.";
        private const string MSG_GammaAdjustment = yesorno + "Asks if Gamma Curve is to be adjusted.";
        private const string MSG_GammaValue = "A Decimal Value ranging between 0 and 10 (eg:  0.3). The Gamma Curve is responsible for affecting the mid-tones (RGB) of an image alongside the brightness value. A value of 10 will be darker enhancing all RGB colors as much as possible.";
        private const string MSG_EdgeDetectionEnabled = yesorno + "That determines whether to define edges of image for enhancement.";
        private const string MSG_EdgeDetectionType = "Determines which edge detection technique is to be used.";
        private const string MSG_EdgeDetectionValue = "A value between 0 and 255 to determine how much definition is applied. The higher the value, the more definition. ";
        private const string MSG_BorderColor = getssets + " border color";
        private const string MSG_BorderStyle = "Determines which border style is to be applied to the Image.";
        private const string MSG_Effect = getssets + " the type of effect to be applied. Available options are Default image, Sepia, Grayscale and Black and White...";
        private const string MSG_SepiaTone = getssets + " the SepiaTone. This is only really needed when 'Sepia' is selected under effect.";
        private const string MSG_ImageTypeSource = getssets + " the Image Type Filter of the Image(s) to read in";
        private const string MSG_ImageTypeResult = getssets + " the Compression settings. Determines the new codec to be used and file extention";
        private const string MSG_ImageCompression = getssets + " the Image Compression of the casting image(s).";
        private const string MSG_ImageQuality = getssets + " the Quality of the casting image(s).";
        private const string MSG_Height = getssets + " the height of the new Image(s)";
        private const string MSG_Width = getssets + " the width of the new Image(s)";
        private const string MSG_ApplyBorderBAWatermark = "Determines whether the border should be applied before or after the watermarking has been applied.";
        /// <summary>
        /// The 1–200 range in this text is descriptive only: the ResizePercentage setter stores
        /// whatever int it is given.
        /// </summary>
        private const string MSG_ResizePercentage = getssets + " the percentage of the new image in relation to the original, a value between 1-200. 100 would then indicate no change in size as it is 100% of the original size. A value of '1' would therefore be a very small picture, and 200 would be double the original size.";
        private const string MSG_ResizeAndKeepAspectRatio = "Controls the aspect ratio of the image";
        private const string MSG_ResizeBy = "Controls the resizing by aspect ratio of the image";
        private const string MSG_Resize = yesorno + "To determine if the image will be resized.";
        private const string MSG_ArrangeFlipImage = getssets + " the Flip values";
        private const string MSG_ArrangeRotate = getssets + " the the value that determines if the Image should be rotated..";
        private const string MSG_AddWatermarkImage = "Determines if the watermark Image should be applied";
        private const string MSG_WatermarkImage = getssets + " the image to be added as a watermark.";
        private const string MSG_WatermarkImageTransparent = yesorno + "To determine if the Watermark Image will be transparent.";
        private const string MSG_WatermarkImageSize = "Sets the watermark image Size Mode.";
        private const string MSG_WatermarkImageXPos = "A Left, Center or Right value to determine the X Axis position of the Watermark Image";
        private const string MSG_WatermarkImageYPos = "A Top, Center or Bottom value to determine the Y Axis position of the Watermark Image";
        private const string MSG_WatermarkImageSubtle = "Blends the image into the Original image.";
        private const string MSG_AddWatermarkText = "Determines if a watermark text content should be added";
        private const string MSG_WatermarkText = "The watermark that will be added to the images";
        private const string MSG_WatermarkTextAngleEnabled = "Determines if the Text will be displayed on an angle.";
        /// <summary>
        /// The "n x 100" scaling described here is not applied in this class;
        /// WatermarkTextAngleAdjust_X and _Y store the raw int, for example 5 and not 500.
        /// </summary>
        private const string MSG_TEXTANGLE_ADJUST_X = "Only Applies to watermarks on Angle. Adjust the Watermark Text on the X axis by n x 100. 5 Equals 500 Pixels to Left, -5  Equals 500 picels to Right.";
        private const string MSG_TEXTANGLE_ADJUST_Y = "Only Applies to watermarks on Angle. Adjust the Watermark Text on the Y axis by n x 100. 5 Equals 500 Pixels to Top, -5  Equals 500 picels to Bottom.";
        /// <summary>
        /// Help text for WatermarkTextAngleX1Y2, which SetToDefault sets to Yes.
        /// </summary>
        private const string MSG_WatermarkTextAngleX1Y2 = "Determines if the Text will be displayed on the x1->y2 angle proportional to the image. If not a 45 degree angle is applied";
        private const string MSG_WatermarkTextFloodFilled = "Repeats the watermark text entered to fill the image and increases protection for your images.";
        private const string MSG_WatermarkTextFloodFilledOffset = "Determines if a watermark text floodfill should be offset to the next line";
        private const string MSG_WatermarkTextFont = "Sets / Gets the font.";
        private const string MSG_WatermarkTextStyle = "Determines which watermark style to use, Mist is common based on Light/White colors and LightBurn is a modern pen using darker tones based of Grey colors.";
        private const string MSG_WatermarkTextSubtle = "Blends the watermark text into the image";
        private const string MSG_WatermarkTextCapitalize = "Converts all watermark text to UPPERCASE..";
        private const string MSG_WatermarkTextTransparent = "Determines if the text should be transparent.";
        private const string MSG_WatermarkTextCentered = "Centers the watermark text to the center of the image, offers better protection";
        private const string MSG_WatermarkTextFromEdge = "Determines the distance from the edge that the watermark will reside. Not affected with Centered Text";
        private const string MSG_WatermarkTextFontSize = getssets + " the watermark text size.";

        /// <summary>
        /// The GRP_ constants are the Category names. Properties that share a string are shown
        /// together in one group of a property grid, so changing a string moves every property that
        /// uses it.
        /// </summary>
        private const string GRP_WM_TEXT = "Watermark Text";
        private const string GRP_WM_IMAGE = "Watermark Image";
        private const string GRP_COLOR_FILTERS = "Color Filters";
        private const string GRP_COMPRESSION = "Image Quality";
        private const string GRP_EDGE_DETECT = "Edge Detection";
        private const string GRP_IMAGE_EFFECT = "Image Effects";
        private const string GRP_IMAGE_SPECS = "Image Specifications";
        private const string GRP_TRANSFORMATIONS = "Transformations";

        /// <summary>
        /// Backing field for WatermarkTextFont. SetToDefault puts a new Arial Font here on each
        /// call, while ReadInSettings copies the source's reference, so both instances then point
        /// at one Font object.
        /// </summary>
        private System.Drawing.Font watermarkFont;

        #region FIELDS...

        /// <summary>
        /// Backing fields for ContrastAdjustment, WatermarkTextFloodFilledOffset and
        /// EdgeDetectionEnabled. YesNo flags are stored separately from the numeric values they
        /// relate to, and no setter links them.
        /// </summary>
        private YesNo adjustContrast, offsetFloodFill, useEdgeDetection;
        /// <summary>
        /// Backing fields for Width and Height. No validation applies, so the constructor can leave
        /// them at 0 when the saved settings text does not parse.
        /// </summary>
        private int width, height;
        private SourceImageCodec fromImageType;
        private DestImageCodec toImageType;
        private YesNo maintainAspectRatio;
        /// <summary>
        /// Backing field for ResizePercentage; SetToDefault sets it to 100 and the setter never
        /// checks it.
        /// </summary>
        private int resizePercentage;
        private Quality imageQuality;
        private ImageCompression iCompression;
        private YesNo brighten;
        private int brightenValue;
        private SepiaTone sepiaTone;
        private ResizeBy resizeBy;
        private YesNo resizeYN;
        private RotateImage rotate;
        private FlipStyle flipStyle;
        private EdgeDetectionType edgeDetectionType;
        /// <summary>
        /// Being a byte, this field can only hold 0 to 255, so EdgeDetectionValue needs no range
        /// check. An int cast to byte wraps instead, for example (byte)300 gives 44 in an unchecked
        /// context.
        /// </summary>
        private byte edgeDetectionValue;
        /// <summary>
        /// Backing field for GammaValue. After any setter call it holds a value from 0.1 to 10;
        /// SetToDefault sets it to 1.0.
        /// </summary>
        private float gammaValue;
        /// <summary>
        /// Backing field for ContrastValue, held as a float in the range 0 to 1000, with a default
        /// of 100.
        /// </summary>
        private float contrastValue;
        private YesNo adjustGamma;
        private ImageEffect effect;
        /// <summary>
        /// Backing field for WatermarkImage, a file path stored as text. It is chosen through a
        /// file-name editor but is not checked here.
        /// </summary>
        private string watermarkImage;
        private string watermarkText;
        private YesNo addWatermarkText;
        private YesNo addWatermarkImage;
        private YesNo watermarkfloodFillText;
        private YesNo centerWaterMarkText;
        private YesNo useTransparentText, useTransparentImage;
        private YesNo capitalizeWatermark;
        private YesNo useSubtleWatermarkText, useSubtleWatermarkImage;
        private DistanceFromEdge watermarkTextDistanceFromEdge;
        private LeftCenterRight wmImageFromLR;
        private TopCenterBottom wmImageFromTB;
        private WatermarkImageSizeMode watermarkImageSizeMode;
        private YesNo watermarkTextAngleEnabled;
        private WatermarkStyle watermarkStyle;
        /// <summary>
        /// Border style and colour; the style defaults to None and the colour to White.
        /// </summary>
        private ImageBorderStyles border;
        private ImageBorderColors borderColor;
        private WatermarkFontSize watermarkTextSize;
        /// <summary>
        /// SetToDefault never assigns this field, so a new default instance holds the enum's zero
        /// value until a caller or ReadInSettings sets it.
        /// </summary>
        private BeforeAfter applyBorderBeforeAfterWatermark;

        // These 4 values can only be read by user
        private float watermarkAngle, watermarkAngleDXValue, watermarkAngleDYValue;
        /// <summary>
        /// Backing field for WatermarkTextFontSizeApplied. No method in this class assigns it, so
        /// it stays null until set through the property.
        /// </summary>
        private string appliedFontSize;
        /// <summary>
        /// Raw adjustment counts for angled watermark text. SetToDefault sets both to 0, and no
        /// DefaultValue attribute covers them.
        /// </summary>
        private int watermarkTextAngleAdjustY, watermarkTextAngleAdjustX;
        /// <summary>
        /// Backing field for WatermarkTextAngleX1Y2, which defaults to Yes.
        /// </summary>
        private YesNo x1y2angle;

        #endregion

        #region USER READ VALUES

        /// <summary>
        /// Get only read only value
        /// </summary>
        [System.ComponentModel.Category(GRP_WM_TEXT)]
        [System.ComponentModel.ReadOnly(true)]
        public float WatermarkTextAngleValue {
            // ReadOnly(true) only stops editing in a property grid. The setter is still public,
            // and SetToDefault uses it to set the angle to -45.
            get { return watermarkAngle; }
            set { watermarkAngle = value; }
        }

        /// <summary>
        /// Get only read only value
        /// </summary>
        [System.ComponentModel.Category(GRP_WM_TEXT)]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Browsable(false)]
        public float WatermarkTextAngleDXValue {
            // Browsable(false) hides this value from a property grid. Neither SetToDefault nor
            // ReadInSettings touches the DX or DY values, so they stay 0 on a new instance.
            get { return watermarkAngleDXValue; }
            set { watermarkAngleDXValue = value; }
        }

        /// <summary>
        /// Get only read only value
        /// </summary>
        [System.ComponentModel.Category(GRP_WM_TEXT)]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Browsable(false)]
        public float WatermarkTextAngleDYValue {
            // Same treatment as the DX value: hidden from the grid, read-only there, and left at 0
            // unless assigned from outside.
            get { return watermarkAngleDYValue; }
            set { watermarkAngleDYValue = value; }
        }

        /// <summary>
        /// Font Size Used
        /// </summary>
        [System.ComponentModel.Category(GRP_WM_TEXT)]
        [System.ComponentModel.ReadOnly(true)]
        public string WatermarkTextFontSizeApplied {
            // Shown read-only in the grid. It is filled only by callers of this setter, so it
            // reads null on a new instance.
            get { return appliedFontSize; }
            set { appliedFontSize = value; }
        }

        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// Initialize a new instance of ImageProperties.
        /// </summary>
        public ImageProperties() {
            // Defaults come first, so every property, including the range-checked ones, holds a
            // valid value before the saved settings below replace some of them.
            this.SetToDefault();

            // int.TryParse writes 0 to its out argument when parsing fails. A saved width of "640"
            // gives 640, but text such as "abc" gives 0, which replaces the default of 100 set
            // just above.
            int h = 0, w = 0;
            int.TryParse(MIA.Other.AppSettings.Default.LastHeight, out h);
            int.TryParse(MIA.Other.AppSettings.Default.LastWidth, out w);
            // The two assignments are independent, since neither setter reads the other dimension,
            // so their order does not matter.
            Width = w;
            Height = h;
            // Overwrites the Yes default from SetToDefault with the saved aspect-ratio setting,
            // converted by ImageObjectReader.readBoolToYesNo.
            ResizeAndKeepAspectRatio = ImageObjectReader.readBoolToYesNo(MIA.Other.AppSettings.Default.LastMaintainAspectRatio);
        }

        /// <summary>
        /// Initialize a new instance of ImageProperties.
        /// </summary>
        /// <param name="inO"></param>
        public ImageProperties(ImageProperties inO) {
            // This constructor skips SetToDefault. Fields that ReadInSettings does not copy (the
            // angle, DX, DY and applied font size) keep the C# defaults of 0 and null, so the
            // angle here is 0 rather than the -45 the other constructor gives.
            ReadInSettings(inO);
        }

        /// <summary>
        /// Readin Settings
        /// </summary>
        /// <param name="inO"></param>
        public void ReadInSettings(ImageProperties inO) {

            // Copies go through the public setters, so the range checks on BrightenValue,
            // ContrastValue and GammaValue run again on the incoming values. A null inO throws
            // NullReferenceException here, before any property changes. Enums and numbers are
            // copied by value, while Font and string references are shared.
            AddWatermarkText = inO.AddWatermarkText;
            AddWatermarkImage = inO.AddWatermarkImage;
            WatermarkTextFromEdge = inO.WatermarkTextFromEdge;
            WatermarkTextCentered = inO.WatermarkTextCentered;
            WatermarkTextFloodFilled = inO.WatermarkTextFloodFilled;
            WatermarkTextAngleEnabled = inO.WatermarkTextAngleEnabled;
            WatermarkTextAngleX1Y2 = inO.WatermarkTextAngleX1Y2;
            // The angle adjustments are copied, but the read-only angle, DX and DY values are not.
            WatermarkTextAngleAdjust_Y = inO.WatermarkTextAngleAdjust_Y;
            WatermarkTextAngleAdjust_X = inO.WatermarkTextAngleAdjust_X;

            WatermarkText = inO.WatermarkText;
            WatermarkTextSubtle = inO.WatermarkTextSubtle;
            // Only the Font reference is copied, so both instances share one Font object and a
            // change to or disposal of it affects both.
            WatermarkTextFont = inO.WatermarkTextFont;
            WatermarkTextFontSize = inO.WatermarkTextFontSize;
            WatermarkTextCapitalize = inO.WatermarkTextCapitalize;
            WatermarkTextStyle = inO.WatermarkTextStyle;
            WatermarkTextTransparent = inO.WatermarkTextTransparent;
            WatermarkTextFloodFilledOffset = inO.WatermarkTextFloodFilledOffset;

            // The path text is copied as is, with no check that the file exists.
            WatermarkImage = inO.WatermarkImage;
            WatermarkImageXPos = inO.WatermarkImageXPos;
            WatermarkImageYPos = inO.WatermarkImageYPos;
            WatermarkImageSize = inO.WatermarkImageSize;
            WatermarkImageTransparent = inO.WatermarkImageTransparent;
            WatermarkImageSubtle = inO.WatermarkImageSubtle;

            // No setter in this block reads another property, so the order of these copies does
            // not change the result.
            EdgeDetectionEnabled = inO.EdgeDetectionEnabled;
            EdgeDetectionType = inO.EdgeDetectionType;
            EdgeDetectionValue = inO.EdgeDetectionValue;
            Effect = inO.Effect;
            BorderStyle = inO.BorderStyle;
            BorderColor = inO.BorderColor;
            // This is the only way this class sets the border before/after choice, since
            // SetToDefault leaves it alone.
            ApplyBorderBeforeAfterWatermark = inO.ApplyBorderBeforeAfterWatermark;

            // BrightenValue, GammaValue and ContrastValue can throw System.Exception if the source
            // field is out of range. The source's own setters normally prevent that.
            SepiaTone = inO.SepiaTone;
            Brighten = inO.Brighten;
            BrightenValue = inO.BrightenValue;
            Height = inO.Height;
            Width = inO.Width;
            ResizeAndKeepAspectRatio = inO.ResizeAndKeepAspectRatio;
            ResizeBy = inO.ResizeBy;
            Resize = inO.Resize;
            ResizePercentage = inO.ResizePercentage;
            GammaAdjustment = inO.GammaAdjustment;
            GammaValue = inO.GammaValue;
            ContrastAdjustment = inO.ContrastAdjustment;
            // ContrastValue goes through its 0–1000 check again, so a copied value of 100 passes
            // unchanged.
            ContrastValue = inO.ContrastValue;
            ArrangeFlipImage = inO.ArrangeFlipImage;
            ArrangeRotate = inO.ArrangeRotate;
            ImageTypeSource = inO.ImageTypeSource;
            ImageTypeResult = inO.ImageTypeResult;
            ImageQuality = inO.ImageQuality;
            // This is the last property copied; nothing else is recalculated after the copy.
            ImageCompression = inO.ImageCompression;

        }

        /// <summary>
        /// Print Properties
        /// </summary>
        /// <param name="inO"></param>
        /// <returns></returns>
        public string[] PrintProperties(ImageProperties inO) {

            // The array has exactly 45 slots, matching the 45 assignments below. Adding a line
            // without enlarging the array throws IndexOutOfRangeException, and removing one leaves
            // a null entry at the end.
            string[] s = new string[45];

            // pos moves forward after each assignment, so it finishes at 45. The inO argument is
            // read, not the current instance, so any ImageProperties can be printed from any other
            // one.
            int pos = 0;
            // String concatenation calls ToString on each value: enums print their member names,
            // such as "No", numbers print as digits, and a null string adds nothing. A null inO
            // throws NullReferenceException here.
            s[pos] = "AddWatermarkText =  " + inO.AddWatermarkText; pos++;
            s[pos] = "AddWatermarkImage =  " + inO.AddWatermarkImage; pos++;
            s[pos] = "WatermarkTextFromEdge =  " + inO.WatermarkTextFromEdge; pos++;
            s[pos] = "WatermarkTextCentered =  " + inO.WatermarkTextCentered; pos++;
            s[pos] = "WatermarkTextFloodFilled =  " + inO.WatermarkTextFloodFilled; pos++;
            s[pos] = "WatermarkTextAngleEnabled =  " + inO.WatermarkTextAngleEnabled; pos++;
            s[pos] = "WatermarkTextAngleX1Y2 =  " + inO.WatermarkTextAngleX1Y2; pos++;
            s[pos] = "WatermarkText =  " + inO.WatermarkText; pos++;
            s[pos] = "WatermarkTextSubtle =  " + inO.WatermarkTextSubtle; pos++;
            // The Font prints through Font.ToString, which lists its name, size and related
            // details rather than a short name.
            s[pos] = "WatermarkTextFont =  " + inO.WatermarkTextFont; pos++;
            s[pos] = "WatermarkTextFontSize =  " + inO.WatermarkTextFontSize; pos++;
            s[pos] = "WatermarkTextCapitalize =  " + inO.WatermarkTextCapitalize; pos++;
            s[pos] = "WatermarkTextStyle =  " + inO.WatermarkTextStyle; pos++;
            s[pos] = "WatermarkTextTransparent =  " + inO.WatermarkTextTransparent; pos++;
            s[pos] = "WatermarkTextFloodFilledOffset =  " + inO.WatermarkTextFloodFilledOffset; pos++;
            s[pos] = "WatermarkImage =  " + inO.WatermarkImage; pos++;
            s[pos] = "WatermarkImageXPos  =  " + inO.WatermarkImageXPos; pos++;
            s[pos] = "WatermarkImageYPos =  " + inO.WatermarkImageYPos; pos++;
            s[pos] = "WatermarkImageSize  =  " + inO.WatermarkImageSize; pos++;
            s[pos] = "WatermarkImageTransparent =  " + inO.WatermarkImageTransparent; pos++;
            s[pos] = "WatermarkImageSubtle  =  " + inO.WatermarkImageSubtle; pos++;
            s[pos] = "EdgeDetectionEnabled =  " + inO.EdgeDetectionEnabled; pos++;
            s[pos] = "EdgeDetectionType  =  " + inO.EdgeDetectionType; pos++;
            // EdgeDetectionValue is a byte, so it prints as a number from 0 to 255.
            s[pos] = "EdgeDetectionValue  =  " + inO.EdgeDetectionValue; pos++;
            s[pos] = "Effect  =  " + inO.Effect; pos++;
            s[pos] = "BorderStyle  =  " + inO.BorderStyle; pos++;
            s[pos] = "BorderColor  =  " + inO.BorderColor; pos++;
            s[pos] = "SepiaTone  =  " + inO.SepiaTone; pos++;
            s[pos] = "Brighten =  " + inO.Brighten; pos++;
            s[pos] = "BrightenValue  =  " + inO.BrightenValue; pos++;
            s[pos] = "Height  =  " + inO.Height; pos++;
            s[pos] = "Width  =  " + inO.Width; pos++;
            s[pos] = "ResizeAndKeepAspectRatio  =  " + inO.ResizeAndKeepAspectRatio; pos++;
            s[pos] = "ResizeBy  =  " + inO.ResizeBy; pos++;
            s[pos] = "Resize  =  " + inO.Resize; pos++;
            s[pos] = "ResizePercentage  =  " + inO.ResizePercentage; pos++;
            s[pos] = "GammaAdjustment  =  " + inO.GammaAdjustment; pos++;
            // Floats are formatted with the current culture, so a gamma of 1.5 prints as "1,5" on
            // systems that use a comma for decimals.
            s[pos] = "GammaValue  =  " + inO.GammaValue; pos++;
            s[pos] = "ContrastValue  =  " + inO.ContrastValue; pos++;
            s[pos] = "ArrangeFlipImage  =  " + inO.ArrangeFlipImage; pos++;
            s[pos] = "ArrangeRotate  =  " + inO.ArrangeRotate; pos++;
            s[pos] = "ImageTypeSource  =  " + inO.ImageTypeSource; pos++;
            s[pos] = "ImageTypeResult  =  " + inO.ImageTypeResult; pos++;
            s[pos] = "ImageQuality  =  " + inO.ImageQuality; pos++;
            // The final increment leaves pos at 45, and pos is not read after this.
            s[pos] = "ImageCompression  =  " + inO.ImageCompression; pos++;

            return s;
        }
        #endregion

        #region SET TO DEFAULT

        /// <summary>
        /// Sets to default
        /// </summary>
        public void SetToDefault() {
            // Instance wrapper that resets this object through the static overload.
            SetToDefault(this);
        }

        /// <summary>
        /// Sets to default
        /// </summary>
        /// <param name="inO"></param>
        public static void SetToDefault(ImageProperties inO) {

            // Of the read-only group, only the angle gets a default; -45 goes through the public
            // setter.
            inO.WatermarkTextAngleValue = -45;
            inO.AddWatermarkText = YesNo.No;
            inO.AddWatermarkImage = YesNo.No;

            inO.WatermarkTextFloodFilledOffset = YesNo.No;
            // The starting values for the watermark text options follow: no flood fill, edge
            // distance _05_Percent, not centred and not angled.
            inO.WatermarkTextFromEdge = DistanceFromEdge._05_Percent;
            inO.WatermarkTextCentered = YesNo.No;
            inO.WatermarkTextFloodFilled = YesNo.No;
            inO.WatermarkTextAngleEnabled = YesNo.No;
            inO.WatermarkTextAngleX1Y2 = YesNo.Yes;
            inO.WatermarkTextAngleAdjust_Y = 0;
            inO.WatermarkTextAngleAdjust_X = 0;

            // String.Empty is assigned so the watermark text is never null after a reset.
            inO.WatermarkText = string.Empty;
            inO.WatermarkTextSubtle = YesNo.No;
            // Each reset creates a new Arial Font at 150.5 and replaces the earlier reference in
            // this field.
            inO.WatermarkTextFont = new System.Drawing.Font("Arial", 150.5f);
            // Auto is the starting font-size mode; the applied size is stored in a separate
            // property.
            inO.WatermarkTextFontSize = WatermarkFontSize.Auto;
            inO.WatermarkTextCapitalize = YesNo.No;
            inO.WatermarkTextStyle = WatermarkStyle.Mist;
            inO.WatermarkTextTransparent = YesNo.Yes;

            // The watermark image path starts empty, placed at the bottom right, subtle and
            // transparent.
            inO.WatermarkImage = string.Empty;
            inO.WatermarkImageXPos = LeftCenterRight.Right;
            inO.WatermarkImageYPos = TopCenterBottom.Bottom;
            inO.WatermarkImageSize = WatermarkImageSizeMode.Normal;
            inO.WatermarkImageTransparent = YesNo.Yes;
            inO.WatermarkImageSubtle = YesNo.Yes;

            inO.EdgeDetectionEnabled = YesNo.No;
            inO.EdgeDetectionType = EdgeDetectionType.Enhance;
            // The literal 0 converts to byte implicitly because it is a constant within range.
            inO.EdgeDetectionValue = 0;
            inO.Effect = ImageEffect.Normal;
            inO.BorderStyle = ImageBorderStyles.None;
            inO.BorderColor = ImageBorderColors.White;
            inO.SepiaTone = SepiaTone.Default;
            inO.Brighten = YesNo.No;
            // 0 lies inside the -400 to +400 check, so this assignment cannot throw.
            inO.BrightenValue = 0;
            // Height and Width default to 100 here, but the parameterless constructor then
            // replaces them with the saved values or 0.
            inO.Height = 100;
            inO.Width = 100;
            inO.ResizeAndKeepAspectRatio = YesNo.Yes;
            inO.ResizeBy = ResizeBy.Percentage;
            inO.Resize = YesNo.No;
            inO.ResizePercentage = 100;
            inO.GammaAdjustment = YesNo.No;
            // 1.0 lies inside 0.1–10. The field starts at 0, and passing 0 through this setter
            // would throw, so this default must stay within range.
            inO.GammaValue = 1.0f;
            inO.ContrastAdjustment = YesNo.No;
            // 100 lies inside 0–1000 and is described as the no-change contrast level.
            inO.ContrastValue = 100f;
            inO.ArrangeFlipImage = FlipStyle.None;
            inO.ArrangeRotate = RotateImage.NoRotate;
            // The codec and quality defaults are Any source, Jpeg output, High quality and Low
            // compression.
            inO.ImageTypeSource = SourceImageCodec.Any;
            inO.ImageTypeResult = DestImageCodec.Jpeg;
            inO.ImageQuality = Quality.High;
            inO.ImageCompression = ImageCompression.Low;

        }

        #endregion

        #region PROPERTIES

        /// <summary>
        /// Gets or Sets whether the image should be brightened
        /// </summary>
        [System.ComponentModel.DefaultValue(YesNo.No)]
        [System.ComponentModel.Category(GRP_COLOR_FILTERS)]
        [System.ComponentModel.Description(MSG_Brighten)]
        public YesNo Brighten {
            // The flag is stored on its own; setting it has no effect on BrightenValue and is not
            // checked against it.
            get { return this.brighten; }
            set { this.brighten = value; }
        }

        /// <summary>
        /// Gets or Sets the enhancement value off the brightness
        /// </summary>
        [System.ComponentModel.Description(MSG_BrightenValue)]
        [System.ComponentModel.DefaultValue(0)]
        [System.ComponentModel.Category(GRP_COLOR_FILTERS)]
        public int BrightenValue {
            get { return brightenValue; }
            // The bounds are inclusive: -400 and 400 are accepted, and 401 or -401 throw.
            set {
                // A plain System.Exception is thrown, so a catch for ArgumentException will not
                // catch it. The field keeps its earlier value when the check fails.
                if (value > 400 || value < -400) {
                    throw new Exception(EXC_VALUE_BETWEEN_N400_P400);
                }
                this.brightenValue = value;
            }
        }

        /// <summary>
        /// Gets or Sets whether the contrast is to be adjusted.
        /// </summary>
        [System.ComponentModel.Category(GRP_COLOR_FILTERS)]
        [System.ComponentModel.DefaultValue(YesNo.No)]
        [System.ComponentModel.Description(MSG_ContrastAdjustment)]
        public YesNo ContrastAdjustment {
            // Flag stored alone; ContrastValue keeps its value whether or not this is Yes.
            get { return adjustContrast; }
            set { adjustContrast = value; }
        }

        /// <summary>
        /// Gets or Sets the enhancement value to be applied to the contrast, if any.
        /// </summary>
        [System.ComponentModel.Category(GRP_COLOR_FILTERS)]
        [System.ComponentModel.DefaultValue(100f)]
        [System.ComponentModel.Description(MSG_ContrastValue)]
        public float ContrastValue {
            get { return contrastValue; }
            // The float is accepted from 0 to 1000 inclusive, for example 1000 passes and 1000.5
            // throws, and the stored value is left unchanged on failure.
            set {
                if (value > 1000 || value < 0) {
                    throw new Exception(EXC_VALUE_BETWEEN_N0_P1000);
                }
                contrastValue = value;
            }
        }

        /// <summary>
        /// Gets or Sets the Gamma Adjustment Flag, indicating whether to adjust the gamma of
        /// the image.
        /// </summary>
        [System.ComponentModel.Category(GRP_COLOR_FILTERS)]
        [System.ComponentModel.Description(MSG_GammaAdjustment)]
        [System.ComponentModel.DefaultValue(YesNo.No)]
        public YesNo GammaAdjustment {
            get { return adjustGamma; }
            set { adjustGamma = value; }
        }

        /// <summary>
        /// Gets or Sets the gamma Value.
        /// </summary>
        /// <remarks>
        /// A decimal value ranging between 0.1 and 10 (eg:  0.3). The Gamma Curve is responsible
        /// for affecting the mid-tones (RGB) of an image alongside the brightness value. A value of 10
        /// will be darker enhancing all RGB colors as much as possible.
        /// </remarks>
        [System.ComponentModel.Description(MSG_GammaValue)]
        [System.ComponentModel.Category(GRP_COLOR_FILTERS)]
        [System.ComponentModel.DefaultValue(1f)]
        public float GammaValue {
            get { return gammaValue; }
            // The float is compared with the double literal 0.1. Widened, 0.1f is slightly above
            // 0.1, so 0.1f passes; 0.05 throws, 10 passes and 10.01 throws.
            set {
                if (value > 10 || value < 0.1) {
                    throw new Exception(EXC_VALUE_BETWEEN_N0_1f_P10f);
                }
                gammaValue = value;
            }
        }

        /// <summary>
        /// Gets or Sets whether the image detection is activated.
        /// </summary>
        [System.ComponentModel.Category(GRP_EDGE_DETECT)]
        [System.ComponentModel.Description(MSG_EdgeDetectionEnabled)]
        [System.ComponentModel.DefaultValue(YesNo.No)]
        public YesNo EdgeDetectionEnabled {
            // EdgeDetectionEnabled flag, kept separate from EdgeDetectionType and
            // EdgeDetectionValue.
            get { return useEdgeDetection; }
            set { useEdgeDetection = value; }
        }

        /// <summary>
        /// Gets or Sets the type of detection...
        /// </summary>
        [System.ComponentModel.Description(MSG_EdgeDetectionType)]
        [System.ComponentModel.DefaultValue(EdgeDetectionType.Enhance)]
        [System.ComponentModel.Category(GRP_EDGE_DETECT)]
        public EdgeDetectionType EdgeDetectionType {
            get { return edgeDetectionType; }
            // Enum setters such as this one store any value, including an undefined cast like
            // (EdgeDetectionType)99, because C# does not check enum ranges.
            set { edgeDetectionType = value; }
        }

        /// <summary>
        /// Gets or Sets the Edge Effect Level value.
        /// </summary>
        /// <remarks>
        /// A value ranging between 0 and 255. 
        /// </remarks>
        [System.ComponentModel.Description(MSG_EdgeDetectionValue)]
        [System.ComponentModel.Category(GRP_EDGE_DETECT)]
        [System.ComponentModel.DefaultValue(0)]
        public byte EdgeDetectionValue {
            // No check is needed because the byte type already limits the value to 0–255.
            get { return edgeDetectionValue; }
            set { edgeDetectionValue = value; }
        }

        /// <summary>
        /// Gets or Sets the border color of the new image
        /// </summary>
        [System.ComponentModel.DefaultValue(ImageBorderColors.White)]
        [System.ComponentModel.Description(MSG_BorderColor)]
        [System.ComponentModel.Category(GRP_IMAGE_EFFECT)]
        public ImageBorderColors BorderColor {
            get { return borderColor; }
            // The colour is stored whatever BorderStyle is; with the None default it has no
            // visible effect assigned in this class.
            set { borderColor = value; }
        }

        /// <summary>
        /// Gets or Sets the BorderStyle to select a style of border, if desired.
        /// </summary>
        [System.ComponentModel.Category(GRP_IMAGE_EFFECT)]
        [System.ComponentModel.DefaultValue(ImageBorderStyles.None)]
        [System.ComponentModel.Description(MSG_BorderStyle)]
        public ImageBorderStyles BorderStyle {
            get { return border; }
            set { border = value; }
        }

        /// <summary>
        /// Gets or Sets the ImageEffect to apply to the image.
        /// </summary>
        [System.ComponentModel.DefaultValue(ImageEffect.Normal)]
        [System.ComponentModel.Category(GRP_IMAGE_EFFECT)]
        [System.ComponentModel.Description(MSG_Effect)]
        public ImageEffect Effect {
            get { return effect; }
            // The selected effect is stored without a link to SepiaTone, so a sepia tone can be
            // set while Effect is Normal.
            set { effect = value; }
        }

        /// <summary>
        /// Gets or Sets the sepiatone value for the new Image(s)
        /// </summary>
        [System.ComponentModel.Category(GRP_IMAGE_EFFECT)]
        [System.ComponentModel.DefaultValue(SepiaTone.Default)]
        [System.ComponentModel.Description(MSG_SepiaTone)]
        public SepiaTone SepiaTone {
            get { return sepiaTone; }
            // SepiaTone is independent of Effect; the help text ties it to the Sepia option, but
            // this class does not enforce that.
            set { sepiaTone = value; }
        }

        /// <summary>
        /// Gets or sets the SourceImageType
        /// </summary>
        [System.ComponentModel.DefaultValue(SourceImageCodec.Any)]
        [System.ComponentModel.Category(GRP_COMPRESSION)]
        [System.ComponentModel.Description(MSG_ImageTypeSource)]
        public SourceImageCodec ImageTypeSource {
            get { return fromImageType; }
            // Source filter, defaulting to Any through SetToDefault.
            set { fromImageType = value; }
        }
        /// <summary>
        /// Gets or Sets the ImageType
        /// </summary>
        [System.ComponentModel.Category(GRP_COMPRESSION)]
        [System.ComponentModel.DefaultValue(DestImageCodec.Jpeg)]
        [System.ComponentModel.Description(MSG_ImageTypeResult)]
        public DestImageCodec ImageTypeResult {
            get { return toImageType; }
            // Output codec, defaulting to Jpeg through SetToDefault.
            set { toImageType = value; }
        }

        /// <summary>
        /// Gets or Sets the Image Compression
        /// </summary>
        [System.ComponentModel.DefaultValue(ImageCompression.Low)]
        [System.ComponentModel.Category(GRP_COMPRESSION)]
        [System.ComponentModel.Description(MSG_ImageCompression)]
        public ImageCompression ImageCompression {
            get { return iCompression; }
            // Compression level, kept apart from ImageQuality; neither setter adjusts the other.
            set { iCompression = value; }
        }

        /// <summary>
        /// Gets or Sets the Image Quality
        /// </summary>
        [System.ComponentModel.DefaultValue(Quality.High)]
        [System.ComponentModel.Category(GRP_COMPRESSION)]
        [System.ComponentModel.Description(MSG_ImageQuality)]
        public Quality ImageQuality {
            get { return imageQuality; }
            // Quality level, defaulting to High through SetToDefault.
            set { imageQuality = value; }
        }

        /// <summary>
        /// Gets or Sets the Height of the Image
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [System.ComponentModel.Category(GRP_IMAGE_SPECS)]
        [System.ComponentModel.Description(MSG_Height)]
        public int Height {
            get { return height; }
            // Any int is stored, including 0 or negative values; the DefaultValue attribute says 0
            // while SetToDefault sets 100.
            set { height = value; }
        }

        /// <summary>
        /// Gets or Sets the Width of the Image
        /// </summary>
        [System.ComponentModel.Category(GRP_IMAGE_SPECS)]
        [System.ComponentModel.DefaultValue(0)]
        [System.ComponentModel.Description(MSG_Width)]
        public int Width {
            get { return width; }
            // Like Height, it is not validated, and the constructor may set it to 0 from the saved
            // settings.
            set { width = value; }
        }

        /// <summary>
        /// Gets or Sets whether to apply the border before or after the watermarking has been applied.
        /// </summary>
        [System.ComponentModel.DefaultValue(BeforeAfter.Before)]
        [System.ComponentModel.Category(GRP_TRANSFORMATIONS)]
        [System.ComponentModel.Description(MSG_ApplyBorderBAWatermark)]
        public BeforeAfter ApplyBorderBeforeAfterWatermark {
            get { return applyBorderBeforeAfterWatermark; }
            // The choice of border before or after watermarking is only stored; the DefaultValue
            // attribute says Before, but the field is not set that way on construction.
            set { applyBorderBeforeAfterWatermark = value; }
        }

        /// <summary>
        /// Gets or Sets the percentage size in comparison to the original image
        /// </summary>
        [System.ComponentModel.DefaultValue(100)]
        [System.ComponentModel.Description(MSG_ResizePercentage)]
        [System.ComponentModel.Category(GRP_TRANSFORMATIONS)]
        public int ResizePercentage {
            get { return resizePercentage; }
            // The setter accepts any int without checking the range given in its description; 100
            // is the default.
            set { resizePercentage = value; }
        }

        /// <summary>
        /// Gets or Sets whether the aspect ratio should be maintained
        /// </summary>
        [System.ComponentModel.DefaultValue(YesNo.Yes)]
        [System.ComponentModel.Description(MSG_ResizeAndKeepAspectRatio)]
        [System.ComponentModel.Category(GRP_TRANSFORMATIONS)]
        public YesNo ResizeAndKeepAspectRatio {
            get { return maintainAspectRatio; }
            // The starting value comes from the saved settings in the parameterless constructor,
            // overriding the Yes from SetToDefault.
            set { maintainAspectRatio = value; }
        }

        /// <summary>
        /// Gets or Set whether to resize by '%' or Pixels
        /// </summary>
        [System.ComponentModel.Description(MSG_ResizeBy)]
        [System.ComponentModel.DefaultValue(ResizeBy.Percentage)]
        [System.ComponentModel.Category(GRP_TRANSFORMATIONS)]
        public ResizeBy ResizeBy {
            get { return this.resizeBy; }
            // Only stores the choice; this class does not decide between ResizePercentage and
            // Width/Height.
            set { this.resizeBy = value; }
        }

        /// <summary>
        /// Gets or Sets the resize flag indicating whether the new image needs to be resized.
        /// </summary>
        [System.ComponentModel.DefaultValue(YesNo.No)]
        [System.ComponentModel.Description(MSG_Resize)]
        [System.ComponentModel.Category(GRP_TRANSFORMATIONS)]
        public YesNo Resize {
            get { return resizeYN; }
            // Resize flag, stored apart from the size values it governs.
            set { resizeYN = value; }
        }

        /// <summary>
        /// Gets or Sets the image flip style (if any)
        /// </summary>
        [System.ComponentModel.DefaultValue(FlipStyle.None)]
        [System.ComponentModel.Description(MSG_ArrangeFlipImage)]
        [System.ComponentModel.Category(GRP_TRANSFORMATIONS)]
        public FlipStyle ArrangeFlipImage {
            get { return flipStyle; }
            // Flip choice, stored separately from ArrangeRotate.
            set { flipStyle = value; }
        }

        /// <summary>
        /// Gets or Sets the Rotation value (if any).
        /// </summary>
        [System.ComponentModel.Category(GRP_TRANSFORMATIONS)]
        [System.ComponentModel.DefaultValue(RotateImage.NoRotate)]
        [System.ComponentModel.Description(MSG_ArrangeRotate)]
        public RotateImage ArrangeRotate {
            get { return rotate; }
            // Rotation choice, defaulting to NoRotate through SetToDefault.
            set { rotate = value; }
        }

        /// <summary>
        /// Gets or Sets whether to add a Watermark Image
        /// </summary>
        [System.ComponentModel.DefaultValue(YesNo.No)]
        [System.ComponentModel.Category(GRP_WM_IMAGE)]
        [System.ComponentModel.Description(MSG_AddWatermarkImage)]
        public YesNo AddWatermarkImage {
            get { return addWatermarkImage; }
            // Flag stored apart from WatermarkImage; a path may be set while this is No.
            set { addWatermarkImage = value; }
        }

        /// <summary>
        /// Gets or Sets the Watermark image
        /// </summary>
        [System.ComponentModel.Description(MSG_WatermarkImage)]
        [System.ComponentModel.Editor(typeof(System.Windows.Forms.Design.FileNameEditor),
            typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Category(GRP_WM_IMAGE)]
        [System.ComponentModel.DefaultValue("")]
        public string WatermarkImage {
            // The FileNameEditor attribute gives a browse dialog in a property grid, but the value
            // is plain text and no check for an existing file is made here.
            get { return watermarkImage; }
            set { watermarkImage = value; }
        }

        /// <summary>
        /// Gets or Sets whether the watermark image is applied as transparent.
        /// </summary>
        [System.ComponentModel.DefaultValue(YesNo.Yes)]
        [System.ComponentModel.Description(MSG_WatermarkImageTransparent)]
        [System.ComponentModel.Category(GRP_WM_IMAGE)]
        public YesNo WatermarkImageTransparent {
            get { return useTransparentImage; }
            // Transparency flag for the watermark image, defaulting to Yes.
            set { useTransparentImage = value; }
        }

        /// <summary>
        /// Gets or Sets whether to stretch the image or just display as is....
        /// </summary>
        [System.ComponentModel.Description(MSG_WatermarkImageSize)]
        [System.ComponentModel.DefaultValue(WatermarkImageSizeMode.Normal)]
        [System.ComponentModel.Category(GRP_WM_IMAGE)]
        public WatermarkImageSizeMode WatermarkImageSize {
            get { return watermarkImageSizeMode; }
            // Size mode for the watermark image, defaulting to Normal.
            set { watermarkImageSizeMode = value; }
        }

        /// <summary>
        /// Gets or Sets the value to determine where the watermark image will fade from on the X Axis
        /// </summary>
        [System.ComponentModel.Category(GRP_WM_IMAGE)]
        [System.ComponentModel.Description(MSG_WatermarkImageXPos)]
        [System.ComponentModel.DefaultValue(LeftCenterRight.Right)]
        public LeftCenterRight WatermarkImageXPos {
            get { return this.wmImageFromLR; }
            // Horizontal anchor for the watermark image, defaulting to Right.
            set { this.wmImageFromLR = value; }
        }
        /// <summary>
        /// Gets or sets the value to determine where the watermark image will fade from on the Y axis
        /// </summary>
        [System.ComponentModel.DefaultValue(TopCenterBottom.Bottom)]
        [System.ComponentModel.Category(GRP_WM_IMAGE)]
        [System.ComponentModel.Description(MSG_WatermarkImageYPos)]
        public TopCenterBottom WatermarkImageYPos {
            get { return this.wmImageFromTB; }
            // Vertical anchor for the watermark image, defaulting to Bottom.
            set { this.wmImageFromTB = value; }
        }
        /// <summary>
        /// Gets or Sets whether to subtle the watermark image
        /// </summary>
        [System.ComponentModel.Description(MSG_WatermarkImageSubtle)]
        [System.ComponentModel.DefaultValue(YesNo.Yes)]
        [System.ComponentModel.Category(GRP_WM_IMAGE)]
        public YesNo WatermarkImageSubtle {
            get { return useSubtleWatermarkImage; }
            // Subtle flag for the watermark image, defaulting to Yes.
            set { useSubtleWatermarkImage = value; }
        }

        /// <summary>
        /// Gets or Sets whether to use watermark text on the image
        /// </summary>
        [System.ComponentModel.Description(MSG_AddWatermarkText)]
        [System.ComponentModel.Category(GRP_WM_TEXT)]
        [System.ComponentModel.DefaultValue(YesNo.No)]
        public YesNo AddWatermarkText {
            get { return addWatermarkText; }
            // Flag stored apart from WatermarkText; the text may be set while this is No.
            set { addWatermarkText = value; }
        }

        /// <summary>
        /// Gets or sets the watermark content to be added to image
        /// </summary>
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Description(MSG_WatermarkText)]
        [System.ComponentModel.Category(GRP_WM_TEXT)]
        public string WatermarkText {
            get { return watermarkText; }
            // The text is stored as given, with no upper-casing here even when
            // WatermarkTextCapitalize is Yes. A null assignment is accepted.
            set { watermarkText = value; }
        }

        /// <summary>
        /// Gets or Sets the Y axis adjustment of angled watermark text
        /// </summary>
        /// <remarks>
        /// 1 = 100, etc
        /// </remarks>
        [System.ComponentModel.Description(MSG_TEXTANGLE_ADJUST_Y)]
        [System.ComponentModel.Category(GRP_WM_TEXT)]
        public int WatermarkTextAngleAdjust_Y {
            get { return watermarkTextAngleAdjustY; }
            // This property has no DefaultValue attribute, so a property grid cannot mark it as
            // changed from a default.
            set { watermarkTextAngleAdjustY = value; }
        }

        /// <summary>
        /// Gets or Sets the X axis adjustment of angled watermark text
        /// </summary>
        [System.ComponentModel.Category(GRP_WM_TEXT)]
        [System.ComponentModel.Description(MSG_TEXTANGLE_ADJUST_X)]
        public int WatermarkTextAngleAdjust_X {
            get { return this.watermarkTextAngleAdjustX; }
            // Any int is stored; the X and Y adjustments are separate fields with no link between
            // them.
            set { this.watermarkTextAngleAdjustX = value; }
        }

        /// <summary>
        /// Gets or Sets whether the watermark text is displayed on an angle
        /// </summary>
        [System.ComponentModel.Description(MSG_WatermarkTextAngleEnabled)]
        [System.ComponentModel.Category(GRP_WM_TEXT)]
        [System.ComponentModel.DefaultValue(YesNo.No)]
        public YesNo WatermarkTextAngleEnabled {
            get { return watermarkTextAngleEnabled; }
            // Angle flag; WatermarkTextAngleX1Y2 and the adjustments are stored whether or not
            // this is Yes.
            set { watermarkTextAngleEnabled = value; }
        }

        /// <summary>
        /// Gets or Sets whether angled watermark text follows the x1->y2 angle of the image
        /// </summary>
        [System.ComponentModel.DefaultValue(YesNo.Yes)]
        [System.ComponentModel.Category(GRP_WM_TEXT)]
        [System.ComponentModel.Description(MSG_WatermarkTextAngleX1Y2)]
        public YesNo WatermarkTextAngleX1Y2 {
            get { return x1y2angle; }
            // x1->y2 flag, defaulting to Yes through SetToDefault.
            set { x1y2angle = value; }
        }

        /// <summary>
        /// Gets or Sets whether to add flood fill option for watermark
        /// </summary>
        [System.ComponentModel.Description(MSG_WatermarkTextFloodFilled)]
        [System.ComponentModel.Category(GRP_WM_TEXT)]
        [System.ComponentModel.DefaultValue(YesNo.No)]
        public YesNo WatermarkTextFloodFilled {
            get { return watermarkfloodFillText; }
            // Flood-fill flag, stored apart from the offset setting below.
            set { watermarkfloodFillText = value; }
        }

        /// <summary>
        /// Gets or sets whether to fill-flood the watermark to the next line
        /// if set to 'No' the filler flood fill the same line.
        /// </summary>
        [System.ComponentModel.Description(MSG_WatermarkTextFloodFilledOffset)]
        [System.ComponentModel.Category(GRP_WM_TEXT)]
        [System.ComponentModel.DefaultValue(YesNo.No)]
        public YesNo WatermarkTextFloodFilledOffset {
            get { return offsetFloodFill; }
            // Offset setting, kept even when WatermarkTextFloodFilled is No.
            set { offsetFloodFill = value; }
        }

        /// <summary>
        /// Gets or Sets the font style
        /// </summary>
        [System.ComponentModel.Category(GRP_WM_TEXT)]
        [System.ComponentModel.Description(MSG_WatermarkTextFont)]
        [System.ComponentModel.Editor(typeof(System.Drawing.Design.FontEditor),
            typeof(System.Drawing.Design.UITypeEditor))]
        public System.Drawing.Font WatermarkTextFont {
            get { return watermarkFont; }
            // The FontEditor attribute opens a font dialog in a property grid. No DefaultValue
            // attribute is given, and the setter stores the reference it receives, including null.
            set { watermarkFont = value; }
        }

        /// <summary>
        /// Gets or Sets the style of watermark text outline either Mist or LightBurn style mode 
        /// </summary>
        [System.ComponentModel.Category(GRP_WM_TEXT)]
        [System.ComponentModel.Description(MSG_WatermarkTextStyle)]
        [System.ComponentModel.DefaultValue(WatermarkStyle.Mist)]
        public WatermarkStyle WatermarkTextStyle {
            get { return this.watermarkStyle; }
            // Watermark text style, defaulting to Mist.
            set { this.watermarkStyle = value; }
        }

        /// <summary>
        /// Gets or Sets whether to subtle the watermark text so to blend into the original image
        /// </summary>
        [System.ComponentModel.Description(MSG_WatermarkTextSubtle)]
        [System.ComponentModel.Category(GRP_WM_TEXT)]
        [System.ComponentModel.DefaultValue(YesNo.No)]
        public YesNo WatermarkTextSubtle {
            get { return useSubtleWatermarkText; }
            // Subtle flag for the watermark text, defaulting to No.
            set { useSubtleWatermarkText = value; }
        }

        /// <summary>
        /// Gets or Sets whether the watermark text should be made capitalized
        /// </summary>
        [System.ComponentModel.Category(GRP_WM_TEXT)]
        [System.ComponentModel.Description(MSG_WatermarkTextCapitalize)]
        [System.ComponentModel.DefaultValue(YesNo.No)]
        public YesNo WatermarkTextCapitalize {
            get { return capitalizeWatermark; }
            // Capitalize flag, stored only; the text itself is not changed here.
            set { capitalizeWatermark = value; }
        }

        /// <summary>
        /// Gets or Sets whether the watermark text should be transparent or not
        /// </summary>
        [System.ComponentModel.DefaultValue(YesNo.Yes)]
        [System.ComponentModel.Description(MSG_WatermarkTextTransparent)]
        [System.ComponentModel.Category(GRP_WM_TEXT)]
        public YesNo WatermarkTextTransparent {
            get { return useTransparentText; }
            // Transparency flag for the watermark text, defaulting to Yes.
            set { useTransparentText = value; }
        }

        /// <summary>
        /// Gets or Sets whether the watermark text should be centered or located from the top
        /// </summary>
        [System.ComponentModel.Category(GRP_WM_TEXT)]
        [System.ComponentModel.Description(MSG_WatermarkTextCentered)]
        [System.ComponentModel.DefaultValue(YesNo.No)]
        public YesNo WatermarkTextCentered {
            get { return centerWaterMarkText; }
            // Centre flag; WatermarkTextFromEdge is still stored when this is Yes.
            set { centerWaterMarkText = value; }
        }

        /// <summary>
        /// Gets or sets the distance of the watermark text from the edges of the image
        /// </summary>
        [System.ComponentModel.DefaultValue(DistanceFromEdge._05_Percent)]
        [System.ComponentModel.Category(GRP_WM_TEXT)]
        [System.ComponentModel.Description(MSG_WatermarkTextFromEdge)]
        public DistanceFromEdge WatermarkTextFromEdge {
            get { return this.watermarkTextDistanceFromEdge; }
            // Distance from the edge, stored as an enum member, defaulting to _05_Percent.
            set { this.watermarkTextDistanceFromEdge = value; }
        }

        /// <summary>
        /// Gets or Sets the watermark text size. "Auto" automatically readjusts
        /// the size in relation to the size of the image.
        /// </summary>
        [System.ComponentModel.Description(MSG_WatermarkTextFontSize)]
        [System.ComponentModel.Category(GRP_WM_TEXT)]
        [System.ComponentModel.DefaultValue(WatermarkFontSize.Auto)]
        public WatermarkFontSize WatermarkTextFontSize {
            get { return this.watermarkTextSize; }
            // The chosen size mode, defaulting to Auto. It is separate from
            // WatermarkTextFontSizeApplied, which this setter does not update.
            set { this.watermarkTextSize = value; }
        }
        #endregion
    }
    #endregion
}
/* END OF DOCUMENT */
