/*
 * Turns a chosen ImageTheme preset into settings on an ImageProperties object. SetTheme first
 * resets the object to its defaults, then picks one branch by theme and writes that preset's
 * values, mostly through small private helpers for watermarks, sepia, borders, brightness, quality
 * and resizing. The helpers overwrite fields instead of merging them, so within a branch a later
 * assignment replaces what an earlier helper set, and the order of calls matters. Watermark logos
 * are read from an Overlays folder under the user's application data.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using MIA.Other;

namespace MIA.Classes
{
    /// <summary>
    /// Holds no per-image state; each call to SetTheme works only on the ImageProperties passed in,
    /// so one instance can be reused for many images.
    /// </summary>
    class ImageThemes
    {
       
        /// <summary>
        /// Ends with a directory separator so a bare file name can be appended directly, as in
        /// OVERLAYS_DIR + "Copy.png" giving a path inside the Overlays folder.
        /// </summary>
        string OVERLAYS_DIR = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Overlays") + System.IO.Path.DirectorySeparatorChar;

        public ImageThemes()
        {
        }


        /// <summary>
        /// Apply an image theme to a supplied image.
        /// </summary>
        /// <param name="imageObject"></param>
        /// <param name="theme"></param>
        public void SetTheme(ImageProperties imageObject, ImageTheme theme)
        {
            // Resetting first means themes never stack: applying a second theme to the same object
            // discards the first theme's settings instead of combining with them.
            Default(imageObject);
            string copyrightText = "© Copyright " + AppSettings.Default.BusinessName + " (" + DateTime.Now.Year + ")";

            if (theme == ImageTheme.NoChange)
            {
                // NoChange returns with the object left at its defaults.
                Default(imageObject);
                return;
            }
            else if (theme == ImageTheme.CorprateCopy)
            {
                SetWatermark(imageObject, copyrightText, new Font("Arial", 72));
                // Must come after SetWatermark, which sets WatermarkTextCentered to No; this line
                // switches it back on for this theme.
                imageObject.WatermarkTextCentered = YesNo.Yes;
                imageObject.WatermarkTextStyle = WatermarkStyle.Mist;
                imageObject.WatermarkTextAngleEnabled = YesNo.Yes;
                imageObject.WatermarkTextFloodFilled = YesNo.Yes;
                imageObject.WatermarkTextFromEdge = DistanceFromEdge._05_Percent;
                imageObject.WatermarkTextFontSize = WatermarkFontSize.Auto;
                imageObject.WatermarkTextSubtle = YesNo.Yes;
                imageObject.WatermarkTextTransparent = YesNo.Yes;
                // The angle adjustments of 5 and 5 are set only in this branch; every other theme
                // leaves them at the values SetToDefault gives.
                imageObject.WatermarkTextAngleAdjust_X = 5;
                imageObject.WatermarkTextAngleAdjust_Y = 5;
                return;
            }
            else if (theme == ImageTheme.CorprateCopySimple)
            {
                SetWatermark(imageObject, copyrightText, new Font("Arial", 72));
                imageObject.WatermarkTextCentered = YesNo.Yes;
                imageObject.WatermarkTextStyle = WatermarkStyle.Mist;
                imageObject.WatermarkTextAngleEnabled = YesNo.No;
                imageObject.WatermarkTextFloodFilled = YesNo.No;
                imageObject.WatermarkTextFromEdge = DistanceFromEdge._05_Percent;
                imageObject.WatermarkTextFontSize = WatermarkFontSize.Auto;
                // SetWatermark turned Subtle and Transparent on; this plain variant turns both off
                // again, so the text is drawn solid.
                imageObject.WatermarkTextSubtle = YesNo.No;
                imageObject.WatermarkTextTransparent = YesNo.No;
                return;
            }
            else if (theme == ImageTheme.CorprateCopyWithCopyLogo)
            {
                SetWatermark(imageObject, copyrightText, new Font("Arial", 72));
                imageObject.WatermarkTextCentered = YesNo.No;
                imageObject.WatermarkTextStyle = WatermarkStyle.Mist;
                imageObject.WatermarkTextFromEdge = DistanceFromEdge._05_Percent;
                imageObject.WatermarkTextFontSize = WatermarkFontSize.Auto;
                imageObject.WatermarkTextSubtle = YesNo.Yes;
                imageObject.WatermarkTextTransparent = YesNo.Yes;

                // The image settings must follow SetWatermark, because SetWatermark clears
                // WatermarkImage to an empty string; in this order the text and the logo both end
                // up enabled.
                imageObject.AddWatermarkImage = YesNo.Yes;
                imageObject.WatermarkImage = OVERLAYS_DIR + "Copy.png";
                imageObject.WatermarkImageSize = WatermarkImageSizeMode.Normal;
                imageObject.WatermarkImageXPos = LeftCenterRight.Center;
                imageObject.WatermarkImageYPos = TopCenterBottom.Center;

            }
            else if (theme == ImageTheme.CopyrightLogoToFitCenter)
            {
                // Image-only theme: SetWatermark is not called, so text watermark settings stay at
                // their defaults and only the logo is stretched to fit the center.
                imageObject.AddWatermarkImage = YesNo.Yes;
                imageObject.WatermarkImage = OVERLAYS_DIR + "Copy.png";
                imageObject.WatermarkImageSize = WatermarkImageSizeMode.StretchToFit;
                imageObject.WatermarkImageXPos = LeftCenterRight.Center;
                imageObject.WatermarkImageYPos = TopCenterBottom.Center;

            }
            else if (theme == ImageTheme.CopyrightLogoTextBasedCentered)
            {
                // Uses the single character "©" as text instead of the logo file, so the theme
                // does not depend on Copy.png being present.
                imageObject.AddWatermarkImage = YesNo.No;
                SetWatermark(imageObject, "©", new Font("Arial", 72));
                imageObject.WatermarkTextCentered = YesNo.Yes;
                imageObject.WatermarkTextStyle = WatermarkStyle.Mist;
                imageObject.WatermarkTextFromEdge = DistanceFromEdge._05_Percent;
                imageObject.WatermarkTextFontSize = WatermarkFontSize.Auto;
                imageObject.WatermarkTextSubtle = YesNo.Yes;
                imageObject.WatermarkTextTransparent = YesNo.Yes;
            }
            else if (theme == ImageTheme.CopyrightLogoDefaultBottomRight)
            {
                imageObject.AddWatermarkImage = YesNo.Yes;
                imageObject.WatermarkImage = OVERLAYS_DIR + "Copy.png";
                imageObject.WatermarkImageSize = WatermarkImageSizeMode.Normal;
                imageObject.WatermarkImageXPos = LeftCenterRight.Right;
                imageObject.WatermarkImageYPos = TopCenterBottom.Bottom;

            }
            else if (theme == ImageTheme.CopyrightLogoDefaultCenter)
            {
                imageObject.AddWatermarkImage = YesNo.Yes;
                imageObject.WatermarkImage = OVERLAYS_DIR + "Copy.png";
                imageObject.WatermarkImageSize = WatermarkImageSizeMode.Normal;
                imageObject.WatermarkImageXPos = LeftCenterRight.Center;
                imageObject.WatermarkImageYPos = TopCenterBottom.Center;
            }
            else if (theme == ImageTheme.SepiaDefault)
            {
                SetOld(imageObject, SepiaTone.Old);
                // SetOld sets Medium quality and compression; SetHighQuality runs after it to
                // replace them with High quality and no compression. Reversing the two calls would
                // leave Medium.
                SetHighQuality(imageObject);
                return;
            }
            else if (theme == ImageTheme.Old1940s)
            {
                SetOld(imageObject, SepiaTone.Default);
                SetWhiteBorder(imageObject, ImageBorderStyles.Medium);
                // A negative value is passed to darken the sepia image by 20; the Old1890s branch
                // does the same through SetBright with -25.
                SetBrightness(imageObject, -20);
                return;
            }
            else if (theme == ImageTheme.Old1940sWatermark)
            {
                SetWatermark(imageObject, "Back in the day", new Font("Courier New", 72));
                imageObject.WatermarkTextStyle = WatermarkStyle.Mist;
                SetOld(imageObject, SepiaTone.Default);
                SetWhiteBorder(imageObject, ImageBorderStyles.Medium);
                // Replaces the Auto size that SetWatermark set, switching to the UserSelected
                // mode, and turns Subtle off so the caption text is not rendered faintly.
                imageObject.WatermarkTextFontSize = WatermarkFontSize.UserSelected;
                imageObject.WatermarkTextSubtle = YesNo.No;
                return;
            }
            else if (theme == ImageTheme.BlackAndWhitePhoto)
            {
                SetEffect(imageObject, ImageEffect.BlackWhite);
                return;
            }
            else if (theme == ImageTheme.GrayscalePhoto)
            {
                SetEffect(imageObject, ImageEffect.GrayScale);
                SetWhiteBorder(imageObject, ImageBorderStyles.Medium);
                return;
            }
            else if (theme == ImageTheme.Old1890s)
            {
                    SetOld(imageObject, SepiaTone.Older);
                    SetWhiteBorder(imageObject, ImageBorderStyles.Thick);
                    // Sets the same two fields as SetBrightness, here with -25 for a darker result
                    // than Old1940s.
                    SetBright(imageObject, -25);
                    return;
            }
            else if (theme == ImageTheme.Thumbnails10X10)
            {
                // Both sizes go to SetResizeSettings, whose first parameter is height: for
                // Thumbnails640X800 Height becomes 640 and Width 800.
                SetResizeSettings(imageObject, 10, 10);
                return;
            }
            else if (theme == ImageTheme.Thumbnails20X20)
            {
                SetResizeSettings(imageObject, 20, 20);
                return;
            }
            else if (theme == ImageTheme.Thumbnails100X100)
            {
                SetResizeSettings(imageObject, 100, 100);
                return;
            }
            else if (theme == ImageTheme.Thumbnails200X200)
            {
                SetResizeSettings(imageObject, 200, 200);
                return;
            }
            else if (theme == ImageTheme.Thumbnails500X500)
            {
                SetResizeSettings(imageObject, 500, 500);
                return;
            }
            else if (theme == ImageTheme.Thumbnails640X800)
            {
                SetResizeSettings(imageObject, 640, 800);
                return;
            }
            else if (theme == ImageTheme.ShrinkBy50Percent)
            {
                SetResizeByPercent(imageObject,50);
                return;
            }
            else if (theme == ImageTheme.ShrinkBy75Percent)
            {
                // The value passed is 25, not 75, and it is stored unchanged as ResizePercentage.
                SetResizeByPercent(imageObject, 25);
                return;
            }
            else if (theme == ImageTheme.ReduceSizeMaintainQuality)
            {
                // Only changes encoding settings; size and effects stay at their defaults.
                ReduceFileSize(imageObject);
                return;
            }
            else if (theme == ImageTheme.ReduceSizeAbuseQuality)
            {
                ReduceFileSizeAbuseQuality(imageObject);
                return;
            }
            else
            {
                new Exception("No theme found:" + theme.ToString());
            }



        }

        /// <summary>
        /// Turns brightening on and stores the signed amount; the value is stored as given with no
        /// range check here.
        /// </summary>
        private void SetBrightness(ImageProperties imageObject, int p)
        {
            imageObject.Brighten = YesNo.Yes;
            imageObject.BrightenValue = p;
        }

        private void Default(ImageProperties imageObject)
        {
            imageObject.SetToDefault();
        }

        private void SetEffect(ImageProperties imageObject, ImageEffect effect)
        {
            imageObject.Effect = effect;
        }
        /// <summary>
        /// Medium compression with Low quality, the opposite end from SetHighQuality.
        /// </summary>
        private void SetLowQuality(ImageProperties imageObject)
        {
            imageObject.ImageCompression = ImageCompression.Medium;
            imageObject.ImageQuality = Quality.Low;
        }

        private void SetHighQuality(ImageProperties imageObject)
        {
            imageObject.ImageCompression = ImageCompression.None;
            imageObject.ImageQuality = Quality.High;
        }

        private void SetBright(ImageProperties imageObject, int p)
        {
            imageObject.Brighten = YesNo.Yes;
            imageObject.BrightenValue = p;

        }

        /// <summary>
        /// Parameter order is height then width. SetResize then sets resizing by height with the
        /// aspect ratio not kept, so both values are stored even though the mode is height-based.
        /// </summary>
        private void SetResizeSettings(ImageProperties imageObject, int height, int width)
        {

            imageObject.Height = height;
            imageObject.Width = width;
            SetResize(imageObject);
            return;
            
        }

        /// <summary>
        /// Forces JPEG output with High quality and Low compression, whatever format the source
        /// had.
        /// </summary>
        private void ReduceFileSize(ImageProperties imageObject)
        {

            imageObject.ImageCompression = ImageCompression.Low;
            imageObject.ImageQuality = Quality.High;
            imageObject.ImageTypeResult = DestImageCodec.Jpeg;
            

        }

        /// <summary>
        /// Same JPEG output as ReduceFileSize but with Medium quality and Medium compression.
        /// </summary>
        private void ReduceFileSizeAbuseQuality(ImageProperties imageObject)
        {

            imageObject.ImageCompression = ImageCompression.Medium;
            imageObject.ImageQuality = Quality.Medium;
            imageObject.ImageTypeResult = DestImageCodec.Jpeg;


        }

        /// <summary>
        /// Border color is always white; only the thickness comes from the caller.
        /// </summary>
        private static void SetWhiteBorder(ImageProperties imageObject, ImageBorderStyles bStyle)
        {
            imageObject.BorderStyle = bStyle;
            imageObject.BorderColor = ImageBorderColors.White;
        }


        /// <summary>
        /// Besides the sepia effect and tone, this also lowers quality and compression to Medium,
        /// which callers such as the SepiaDefault branch may then override.
        /// </summary>
        private static void SetOld(ImageProperties imageObject,SepiaTone tone)
        {
            imageObject.Effect = ImageEffect.Sepia;
            imageObject.SepiaTone = tone;
            imageObject.ImageQuality = Quality.Medium;
            imageObject.ImageCompression = ImageCompression.Medium;
        }

        /// <summary>
        /// Sets a baseline that callers then adjust: Transparent and Subtle on, Centered and
        /// Capitalize off, font size Auto. It also empties WatermarkImage, so any image path has to
        /// be assigned after this call.
        /// </summary>
        private static void SetWatermark(ImageProperties imageObject, string text, Font f)
        {
            imageObject.AddWatermarkText = YesNo.Yes;
            imageObject.WatermarkText = text;
            imageObject.WatermarkTextFont = f;
            imageObject.WatermarkTextTransparent = YesNo.Yes;
            imageObject.WatermarkTextSubtle = YesNo.Yes;
            imageObject.WatermarkTextCentered = YesNo.No;
            imageObject.WatermarkTextCapitalize = YesNo.No;
            imageObject.WatermarkTextFontSize = WatermarkFontSize.Auto;
            imageObject.WatermarkImage = "";

        }

        private static void SetResizeByPercent(ImageProperties imageObject, int percent)
        {
            // Height and Width are set to 10 alongside the percentage mode, so they replace
            // whatever sizes SetToDefault left.
            imageObject.Height = 10;
            imageObject.Width = 10;
            imageObject.Resize = YesNo.Yes;
            imageObject.ResizeBy = ResizeBy.Percentage;
            // Unlike SetResize, this keeps the aspect ratio, so the percentage scales both sides
            // alike.
            imageObject.ResizeAndKeepAspectRatio = YesNo.Yes;
            imageObject.ResizePercentage = percent;
 
        }


        /// <summary>
        /// Overload without sizes: fixes both Height and Width at 10 before enabling resizing
        /// through SetResize.
        /// </summary>
        private static void SetResizeSettings(ImageProperties imageObject)
        {
            imageObject.Height = 10;
            imageObject.Width = 10;
            SetResize(imageObject);


        }

        /// <summary>
        /// Sets the shared resize mode used by both SetResizeSettings overloads: resize by height,
        /// aspect ratio not kept, and ResizePercentage stored as 50 even though the mode is not
        /// percentage.
        /// </summary>
        private static void SetResize(ImageProperties imageObject)
        {
            imageObject.Resize = YesNo.Yes;
            imageObject.ResizeBy = ResizeBy.Height;
            imageObject.ResizeAndKeepAspectRatio = YesNo.No;
            imageObject.ResizePercentage = 50;


        }


    }
}
