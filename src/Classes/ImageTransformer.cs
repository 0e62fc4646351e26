/*
 * Runs an image through a fixed chain of adjustments driven by an ImageProperties object, then
 * re-encodes it with a quality derived from the same settings. The Transform overloads clone the
 * input and call DeterminProcessOrder, which resizes, flips, rotates, adjusts gamma, brightness
 * and contrast, runs edge detection, draws the border and the watermarks in the chosen order, and
 * applies a colour effect. ApplyImageQuality then saves the result to one fixed temporary file
 * with the encoder for the chosen format and reads it back into memory. The path-taking Transform
 * finally has SaveImage copy that file to the destination unless previewing. Several steps write
 * derived values back into the properties object, so that overload first swaps in a new
 * ImageProperties built from the current one, and static helpers pick formats, extensions and
 * encoders or use GDI to convert a bitmap to 1 bit per pixel.
 */
using System;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace MIA.Classes
{
    /// <summary>
    /// The pipeline steps take no settings as parameters; they all read this.imageObject, so a
    /// constructor or updateImageProps must set it before any Transform or step is called.
    /// </summary>
    class ImageTransformer
    {

        /// <summary>
        /// Settings read by every step. Some steps also write into it: ResizeImage stores the
        /// clamped percentage, Brighten the clamped value, AddWatermarkText the angle, applied font
        /// size and offsets, and the path-taking Transform the output size.
        /// </summary>
        private ImageProperties imageObject;
        /// <summary>
        /// Working image of the path-taking Transform; each stage's result replaces it, so after
        /// Transform it holds the image read back from the re-encoded file.
        /// </summary>
        private System.Drawing.Image startImage;
        /// <summary>
        /// Destination path handed to SaveImage; the two shorter constructors set it to the
        /// temporary file.
        /// </summary>
        private string newName;
        private Mode mode;
        /// <summary>
        /// Stored by the constructors and by the path-taking Transform; SaveImage receives the
        /// executer as its own parameter rather than reading this field.
        /// </summary>
        private ProcessImageExecuter executer;
        private string sourceFileName = null;

        #region image nativemethods
        // Struct for a DIB header followed by its color table.
        public struct BITMAPINFO
        {
            // BITMAPINFOHEADER
            public uint   biSize;
            /// <summary>
            /// The fields from biSize through biClrImportant are 4+4+4+2+2+4+4+4+4+4+4 = 40 bytes,
            /// the value CopyToBpp puts in biSize; cols follows them as the colour table.
            /// </summary>
            public int    biWidth;
            public int    biHeight;
            public short  biPlanes;
            public short  biBitCount;
            public uint   biCompression;
            public uint   biSizeImage;
            public int    biXPelsPerMeter;
            public int    biYPelsPerMeter;
            public uint   biClrUsed;
            public uint   biClrImportant;

            // we leave out pallette id biClrUsed == 0

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public uint[] cols;
        }

        /// <summary>
        /// Raster operation code that CopyToBpp and SplashImage pass to BitBlt.
        /// </summary>
        static int SRCCOPY   = 0x00CC0020; /* dest = source                   */
        static uint BI_RGB       = 0;
        static uint DIB_RGB_COLORS = 0; /* color table in RGBs */

        #endregion

        /// <summary>
        /// GDI and user32 entry points used by CopyToBpp and SplashImage. Each DC from GetDC needs
        /// ReleaseDC, each DC from CreateCompatibleDC needs DeleteDC, and each bitmap handle needs
        /// DeleteObject, because these unmanaged handles are not freed by the garbage collector.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);
        [DllImport("user32.dll")]
        public static extern IntPtr GetDC(IntPtr hwnd);
        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleDC(IntPtr hdc);
        [DllImport("user32.dll")]
        public static extern int ReleaseDC(IntPtr hwnd ,IntPtr hdc);
        [DllImport("gdi32.dll")]
        public static extern int DeleteDC(IntPtr hdc);
        [DllImport("gdi32.dll")]
        public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);
        [DllImport("gdi32.dll")]
        public static extern int BitBlt(IntPtr hdcDst, int xDst, int yDst, int w, int h, IntPtr hdcSrc, int xSrc, int ySrc, int rop);

        /// <summary>
        /// Creates a DIB whose header and palette come from bmi; bits receives a pointer to its
        /// pixel memory, which the system allocates because hSection is zero.
        /// </summary>
        [DllImport("gdi32.dll")]
        static extern IntPtr CreateDIBSection(IntPtr hdc, ref BITMAPINFO bmi, uint Usage, out IntPtr bits, IntPtr hSection, uint dwOffset);

        /// <summary>
        /// One fixed scratch file shared by every instance: ApplyImageQuality deletes and rewrites
        /// it, readImageFromStream reads it back, and SaveImage copies it. Image.Save needs its
        /// folder to exist already.
        /// </summary>
        private readonly string TEMP_FILE_PATH = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\Sample Vendor\MIA\tmpfile.jpg";

        public ImageTransformer()
        {
            this.mode = Mode.Final;
            this.updateImageProps(new ImageProperties());
            this.startImage = null;
            this.newName = TEMP_FILE_PATH;
            this.sourceFileName = TEMP_FILE_PATH;
            executer = ProcessImageExecuter.Peek;
        }
        /// <summary>
        /// updateImageProps keeps the reference, so the shorter Transform overloads write their
        /// derived values into the caller's props object.
        /// </summary>
        public ImageTransformer(ImageProperties props)
        {
            this.mode = Mode.Final;
            this.updateImageProps(props);
            this.startImage = null;
            this.newName = TEMP_FILE_PATH;
            this.sourceFileName = TEMP_FILE_PATH;
            executer = ProcessImageExecuter.Peek;
        }
        /// <summary>
        /// Stores everything as given. The path-taking Transform later replaces the image, the
        /// destination name and the executer again, so these mainly matter for the other overloads.
        /// </summary>
        public ImageTransformer(ImageProperties prop, System.Drawing.Image image, string sourceFileName, string filename, ProcessImageExecuter ex, Mode m)
        {
            this.mode = m;
            this.updateImageProps(prop);
            this.startImage = image;
            this.newName = filename;
            this.sourceFileName = sourceFileName;
            this.executer = ex;
        }

       #region "transformer and Processing Algorithems"

        public System.Drawing.Image Transform(System.Drawing.Image inImage, string fullPathToFile, ProcessImageExecuter ex)
        {
            // Flip, rotate, gamma, edge detection and watermarking all change their input in
            // place; working on a clone keeps the caller's image unchanged.
            System.Drawing.Image image = (System.Drawing.Image)inImage.Clone();
            // The steps and the size stored below write into this transformer's own copy of the
            // properties, so the caller's, which the next image of a batch reads, keep the
            // requested size.
            this.imageObject = new ImageProperties(this.imageObject);
            this.startImage = image;
            this.newName = fullPathToFile;
            this.executer = ex;
            // The extension of the destination decides the format only when ImageTypeResult is
            // SameAsOriginal; for example "out.png" then gives ImageFormat.Png.
            string ext = Path.GetExtension(fullPathToFile);
            ImageFormat filter = DeterminFilter(imageObject, ext);
           
            // The order here is required: ApplyImageQuality writes the temporary file that
            // SaveImage then copies to the destination, so swapping them would copy an older or
            // absent file.
            this.startImage = DeterminProcessOrder(startImage);
            this.startImage = ApplyImageQuality(startImage, filter);
            this.startImage = SaveImage(startImage, this.newName, ex);

            #region obtain real-size
            // Stores the dimensions of the final, re-encoded image in this transformer's copy of the
            // properties, so the output size does not replace the caller's requested size.
            try
            {
                this.imageObject.Height = this.startImage.Height;
                this.imageObject.Width = this.startImage.Width;

            }
            catch (Exception)
            {
             
            }
            #endregion
            return this.startImage; 
        }

        /// <summary>
        /// Both orders run the same steps. The only difference is whether the border frame is drawn
        /// over the watermark (BeforeAfter.After) or the watermark is drawn over the border.
        /// </summary>
        private System.Drawing.Image DeterminProcessOrder(System.Drawing.Image inImage)
        {
                if (this.imageObject.ApplyBorderBeforeAfterWatermark == BeforeAfter.After)
                    return this.ProcessBorderAfterWatermark(inImage);
                else
                    return this.ProcessBorderBeforeWatermark(inImage);
        }

        /// <summary>
        /// Previews without saving to a destination. The temporary path ends in ".jpg", so
        /// SameAsOriginal resolves to ImageFormat.Jpeg here, and the returned image is the one
        /// decoded from the re-encoded temporary file.
        /// </summary>
        public System.Drawing.Image Transform(System.Drawing.Image inImage)
        {
            System.Drawing.Image image = (System.Drawing.Image)inImage.Clone();
            string ext = Path.GetExtension(TEMP_FILE_PATH);
            ImageFormat filter = DeterminFilter(this.imageObject, ext);
            image = this.DeterminProcessOrder(image);
            return this.ApplyImageQuality(image, filter);
        }
        /// <summary>
        /// props picks only the output format and its quality branch; the steps themselves still
        /// read this.imageObject, so both normally refer to the same settings.
        /// </summary>
        public System.Drawing.Image Transform(System.Drawing.Image inImage, ImageProperties props)
        {
            System.Drawing.Image image = (System.Drawing.Image)inImage.Clone();
            string ext = Path.GetExtension(TEMP_FILE_PATH);
            ImageFormat filter = DeterminFilter(props, ext);
            image = this.DeterminProcessOrder(image);
            return this.ApplyImageQuality(image, filter);
        }
        #region "process ordering"
        /// <summary>
        /// Resizing runs first so the border width and the watermark sizes are worked out from the
        /// final dimensions. Flip and rotation come before the tone steps, and ApplyEffects runs
        /// last so grayscale, sepia, negative or 1-bit conversion also covers the border and the
        /// watermark.
        /// </summary>
        private System.Drawing.Image ProcessBorderAfterWatermark(System.Drawing.Image startImage)
        {
      
            startImage = this.ApplyResize(startImage);
            startImage = this.FlipImage(startImage);
            startImage = this.RotateImage(startImage);
            startImage = this.AdjustGamma(startImage);
            startImage = this.Brighten(startImage);
            startImage = this.SetContrast(startImage);
            startImage = this.ImageEdgeEdtection(startImage);
            startImage = this.Watermark(startImage);
            startImage = this.AddBorder(startImage);
            startImage = this.ApplyEffects(startImage);
            return startImage;
        }
        private System.Drawing.Image ProcessBorderBeforeWatermark(System.Drawing.Image startImage)
        {
            startImage = this.ApplyResize(startImage);
            startImage = this.FlipImage(startImage);
            startImage = this.RotateImage(startImage);
            startImage = this.AdjustGamma(startImage);
            startImage = this.Brighten(startImage);
            startImage = this.SetContrast(startImage);
            startImage = this.ImageEdgeEdtection(startImage);
            startImage = this.AddBorder(startImage);
            startImage = this.Watermark(startImage);
            startImage = this.ApplyEffects(startImage);
            return startImage;
        }
        #endregion

        #region "resizing"
        /// <summary>
        /// Percentage is tested before the aspect flag, so ResizeBy.Percentage wins even when
        /// ResizeAndKeepAspectRatio is Yes.
        /// </summary>
        private System.Drawing.Image ApplyResize(System.Drawing.Image image)
        {
            try
            {
                ImageProperties props = this.imageObject;
                if (props.Resize == YesNo.No)
                    return image; // no resizing

                //parameters: y,n
                else if (props.ResizeBy == ResizeBy.Percentage)
                {
                    // resize by percentage
                    return this.ResizeImage(image, props.ResizePercentage);
                }

                else if (props.ResizeAndKeepAspectRatio == YesNo.Yes)
                {
                    // user is keeping aspect ratio, hence the new size follows the chosen side
                    if (props.ResizeBy == ResizeBy.Height || props.ResizeBy == ResizeBy.Width)
                    {
                        // Note the argument order: this helper takes width before height, while
                        // ResizeImage(img, height, width) takes height first.
                        return ResizeByHeightWidth(image, props.Width, props.Height, props.ResizeBy);
                    }
                }
                else // user is not keeping aspect ratio, hence just a stretch to get new size
                {
                    // Stretch: both sides are set independently, so a 1600x1200 image asked for
                    // 800 wide and 800 high comes out square.
                    return this.ResizeImage(image, props.Height, props.Width);
                }
            }
            catch { }
            // Reached when aspect ratio is kept but ResizeBy is neither Height nor Width, or when
            // a resize throws, for example when the Bitmap constructor rejects a zero or negative
            // side with ArgumentException.
            return image; // default is  return nonaltered image  
        }
        /// <summary>
        /// Percentage 0 or below, or exactly 100, returns the original and records 100. Values from
        /// 1 to 199 become a factor, so 50 on 800x600 gives 400x300 and 150 gives 1200x900. From
        /// 200 up, the factor is capped at 2 and 200 is recorded in the properties.
        /// </summary>
        public System.Drawing.Image ResizeImage(System.Drawing.Image original, int intPercentage)
        {
            float percentage = (float)intPercentage;
            // original request to do nothing
            if (percentage <= 0 || percentage == 100)
            {
                imageObject.ResizePercentage = 100;
               return original;
            }
            else if (percentage  > 0 && percentage < 200)
                percentage = percentage / 100;
            else if (percentage >= 200)
            {
                percentage = 2;
                imageObject.ResizePercentage = 200;
            }

            int oWidth = original.Width;
            int oHeight = original.Height;

            // get the new width and height
            int nWidth = (int)(oWidth * percentage);
            int nHeight = (int)(oHeight * percentage);

            // create an canvas for the image so
            // dont have to push the starting image
            Bitmap canvas = new Bitmap(nWidth, nHeight);

            // get the canvas
            Graphics canvasG = Graphics.FromImage(canvas);

            // resizing mode
            canvasG.InterpolationMode = InterpolationMode.HighQualityBicubic;

            // get back to full image;
            canvasG.DrawImage(original,0, 0, nWidth, nHeight);
            // Graphics wraps unmanaged resources; disposing it here leaves only the canvas for the
            // caller to own.
            canvasG.Dispose();
            // return w-e
            return canvas;
        }
        /// <summary>
        /// Draws img scaled onto a new canvas of exactly width x height, ignoring the source's
        /// aspect ratio; img itself is not changed.
        /// </summary>
        public System.Drawing.Image ResizeImage(System.Drawing.Image img, int height, int width)
        {
            int nWidth = width;
            int nHeight = height;

            Bitmap canvas = new Bitmap(nWidth, nHeight);

            Graphics canvasG = Graphics.FromImage(canvas);

            canvasG.InterpolationMode = InterpolationMode.HighQualityBicubic;

            canvasG.DrawImage(img, 0, 0, nWidth,nHeight);

            canvasG.Dispose();

            System.GC.Collect();

            return canvas;
         
        }

        /// <summary>
        /// Width mode keeps the requested width and scales height by h/w: 1600x1200 to width 800
        /// gives 800x600. Height mode keeps the requested height and scales width by w/h: 1600x1200
        /// to height 300 gives 400x300. The result is truncated to whole pixels.
        /// </summary>
        public System.Drawing.Image ResizeByHeightWidth(System.Drawing.Image img, int Width, int Height, ResizeBy rBy)
        {
            int newHeight = 0;
            int newWidth = 0;

            try
            {
                if (rBy == ResizeBy.Width)
                {
                    //smallest val(height) _over_ biggest val(width)
                    float aspectRatio = (float)img.Height / (float)img.Width;
                    newHeight = (int)((Width) * aspectRatio);
                    newWidth = Width;
                }
                else
                {
                    //smallest val(width) _over_ biggest val(height)
                    float aspectRatio2 = (float)img.Width / (float)img.Height;
                    newWidth = (int)((Height) * aspectRatio2);
                    newHeight = Height;
                }
            }
            catch (Exception )
            {
                // protect in case of division by zero
            }


            return ResizeImage(img, newHeight, newWidth);
        }
        /// <summary>
        /// Scales a size by one factor so it fits inside the box (aspectFill false, smaller ratio)
        /// or covers it (true, larger ratio). For 400x300 in an 800x800 box the ratios are 2 and
        /// 2.667, giving 800x600 to fit or 1066x800 to fill. A zero side leaves that ratio at 0.
        /// </summary>
        public static Size ExpandToBound(Size image, Size boundingBox, bool aspectFill)
        {
            double wratio = 0, hratio = 0;
            if (image.Width != 0)
                wratio = (double)(boundingBox.Width) / (double)(image.Width);

            if (image.Height != 0)
                hratio = (double)(boundingBox.Height) / (double)(image.Height);

            double ratio;
            if (!aspectFill)
                ratio = Math.Min(wratio, hratio);
            else
                ratio = Math.Max(wratio, hratio);

            return new Size((int)(image.Width * ratio), (int)(image.Height * ratio));
        }
        #endregion

        #region "filters"
        //edges
        public System.Drawing.Image ImageEdgeEdtection(System.Drawing.Image image)
        {
            // The threshold is read before the enabled check but only used after it. The image is
            // cast to Bitmap and changed in place, and the same object is returned.
            byte nThreshold = this.imageObject.EdgeDetectionValue;

            //only apply if enabled
            if (this.imageObject.EdgeDetectionEnabled == YesNo.No)
                return image;

            // Only Isolate and Enhance are handled here; EdgeDetectHomogenity is not chosen by
            // this method, and any other type returns the image untouched.
            if (this.imageObject.EdgeDetectionType == EdgeDetectionType.Isolate)
                this.EdgeDetectDifference((Bitmap)image, nThreshold);
            else if (this.imageObject.EdgeDetectionType == EdgeDetectionType.Enhance)
                this.EdgeEnhance((Bitmap)image, nThreshold);

            return image;
        }

        /** 
             * \brief 边缘增强低通滤波 
             * \sa EdgeEnhance(Bitmap b, byte nThreshold) 
             * \param b 源Bitmap 
             * \param nThreshold 0到255之间的int型值 (控制边缘对比度) 
             * \sa EdgeDetectDifference() EdgeDetectHomogenity() 
        **/
        public unsafe bool EdgeEnhance(Bitmap b, byte nThreshold)
        {
            // The threshold is inverted: s = 255 - nThreshold. For example, nThreshold 200 means that only
            // differences above 55 take effect.
            int s = Math.Abs(nThreshold - 255);

            // Neighbours are read from this unchanged clone, so values already written into b
            // earlier in the scan never feed later comparisons.
            Bitmap B = (Bitmap)b.Clone();
            // LockBits hands back the pixels as 24-bit B, G, R bytes whatever the stored format,
            // and with ReadWrite the changes go back into b at UnlockBits.
            BitmapData Bmd = b.LockBits(new Rectangle(0, 0, b.Width, b.Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            BitmapData Bmd2 = B.LockBits(new Rectangle(0, 0, b.Width, b.Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);

            int stride = Bmd.Stride;

            IntPtr Scan0 = Bmd.Scan0; IntPtr Scan2 = Bmd2.Scan0;

            byte* p = (byte*)(void*)Scan0; byte* p2 = (byte*)(void*)Scan2;

            // nOffset is the padding at the end of each row. For width 5 and stride 16 it is 1:
            // the inner loop covers bytes 3 to 11 (the three inner pixels), then adding nOffset +
            // 3 moves from byte 12 to byte 16, the start of the next row. The first and last rows
            // and columns are skipped so every neighbour exists.
            int nOffset = stride - b.Width * 3; int nWidth = b.Width * 3; int nDiff=0; int Max = 0;
            p += stride; p2 += stride; 
            for (int y = 1; y < b.Height - 1; ++y)
            {
                p += 3; p2 += 3;
                // Each byte is one colour channel, so offsets of plus or minus 3 reach the same
                // channel of the pixel beside it and plus or minus stride the one above or below.
                // Max becomes the largest difference across four pairs of opposite neighbours: the
                // two diagonals, above against below, and left against right.
                for (int x = 3; x < nWidth - 3; ++x)
                {
                    //垂直 
                    Max = Math.Abs(*(p2 - stride + 3) - *(p2 + stride - 3));
                    //水平 
                    nDiff = Math.Abs(*(p2 + stride + 3) - (*(p2 - stride - 3)));
                    if (nDiff > Max) Max = nDiff;
                    
                    //正斜 
                    nDiff = Math.Abs(*(p2 - stride) - *(p2 + stride));
                    if (nDiff > Max) Max = nDiff;
                    
                    //偏斜 
                    nDiff = Math.Abs(*(p2 + 3) - *(p2 - 3));
                    if (nDiff > Max) Max = nDiff;

                    // Enhance only brightens: a channel is raised to Max when the edge strength
                    // passes s and is never lowered. With nThreshold 200 (s = 55), Max 90 lifts a
                    // channel value of 40 to 90 but leaves 120 unchanged.
                    if (Max > s)
                    {
                        if (*p < Max) *p = (byte)Max;
                    }

                    ++p; ++p2;
                }
                p += nOffset + 3; p2 += nOffset + 3; 
            }
            // Both locks must be released before B is disposed; b keeps the edited pixels.
            b.UnlockBits(Bmd);
            B.UnlockBits(Bmd2);
            B.Dispose();

            return true;
        }

        /** 
         * \brief 边缘差值检测 
         * \sa EdgeDetectDifference(Bitmap b, byte nThreshold) 
         * \param b 源Bitmap 
         * \param nThreshold 0到255之间的int类型值 (控制图像边缘对比度) 
         * \sa EdgeEnhance() EdgeDetectHomogenity() 
         */
        public unsafe bool EdgeDetectDifference(Bitmap b, byte nThreshold)
        {
            // Inverted as in EdgeEnhance: s = 255 - nThreshold.
            int s = Math.Abs(nThreshold - 255);

            Bitmap B = (Bitmap)b.Clone();
            BitmapData Bmd = b.LockBits(new Rectangle(0, 0, b.Width, b.Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            BitmapData Bmd2 = B.LockBits(new Rectangle(0, 0, b.Width, b.Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);

            int stride = Bmd.Stride;

            IntPtr Scan0 = Bmd.Scan0; 
            IntPtr Scan2 = Bmd2.Scan0;

            byte* p = (byte*)(void*)Scan0;
            byte* p2 = (byte*)(void*)Scan2;

            int nOffset = stride - b.Width * 3; int nWidth = b.Width * 3; int nDiff; int Max=0;

            p += stride; p2 += stride;

            for (int y = 1; y < b.Height - 1; ++y)
            {
                p += 3; p2 += 3;
                for (int x = 3; x < nWidth - 3; ++x)
                {
                    //veertical 
                    Max = Math.Abs(*(p2 - stride + 3) - *(p2 + stride - 3));

                    //horizontal 
                    nDiff = Math.Abs(*(p2 + stride + 3) - *(p2 - stride - 3));
                    if (nDiff > Max) Max = nDiff;

                    //positive slant 
                    nDiff = Math.Abs(*(p2 - stride) - *(p2 + stride));
                    if (nDiff > Max) Max = nDiff;

                    //negative slant 
                    nDiff = Math.Abs(*(p2 + 3) - *(p2 - 3));
                    if (nDiff > Max) Max = nDiff;

                    // Unlike EdgeEnhance, every inner channel is overwritten by its edge strength,
                    // so flat areas go black. With nThreshold 200 (s = 55), Max 40 writes 0 and
                    // Max 90 writes 90.
                    if (Max < s) Max = 0;

                    *p = (byte)Max;

                    ++p; ++p2;
                }
                p += nOffset + 3; p2 += nOffset + 3;
            }
            
            b.UnlockBits(Bmd);
            B.UnlockBits(Bmd2);
            B.Dispose();

            return true;
        }

        /** 
         * \brief 边缘均质性检测 
         * \sa EdgeDetectHomogenity(Bitmap b, byte nThreshold) 
         * \param b 源Bitmap 
         * \param nThreshold 0到255之间的int类型值 (控制边缘对比度) 
         * \sa EdgeEnhance() EdgeDetectDifference() 
         */
        public unsafe bool EdgeDetectHomogenity(Bitmap b, byte nThreshold)
        {
            // Unlike the other two detectors, this one checks the enabled flag itself and returns
            // false when it is off. Its threshold is used as given, not inverted.
            if (this.imageObject.EdgeDetectionEnabled == YesNo.No)
                return false;

            Bitmap B = (Bitmap)b.Clone();
            BitmapData Bmd = b.LockBits(new Rectangle(0, 0, b.Width, b.Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            BitmapData Bmd2 = B.LockBits(new Rectangle(0, 0, b.Width, b.Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);

            int stride = Bmd.Stride;

            IntPtr Scan0 = Bmd.Scan0;
            IntPtr Scan2 = Bmd2.Scan0;

            byte* p = (byte*)(void*)Scan0;
            byte* p2 = (byte*)(void*)Scan2;

            int nOffset = stride - b.Width * 3; int nWidth = b.Width * 3; int Max = 0; int Tmp = 0;

            p += stride; p2 += stride;

            for (int y = 1; y < b.Height - 1; ++y)
            {
                p += 3; p2 += 3;
                for (int x = 3; x < nWidth - 3; ++x)
                {
                    // Measures how far each neighbour differs from the centre byte itself rather
                    // than comparing opposite neighbours, keeping the largest difference in Max.
                    Max = Math.Abs(*(p2) - *(p2 + stride - 3));
                    Tmp = Math.Abs(*(p2) - *(p2 + stride));
                    if (Tmp > Max) Max = Tmp;
                    Tmp = Math.Abs(*(p2) - *(p2 + stride + 3));
                    if (Tmp > Max) Max = Tmp;
                    Tmp = Math.Abs(*(p2) - *(p2 - stride));
                    if (Tmp > Max) Max = Tmp;
                    Tmp = Math.Abs(*(p2) - *(p2 + stride));
                    if (Tmp > Max) Max = Tmp;
                    Tmp = Math.Abs(*(p2) - *(p2 - stride - 3));
                    if (Tmp > Max) Max = Tmp;
                    Tmp = Math.Abs(*(p2) - *(p2 - stride));
                    if (Tmp > Max) Max = Tmp;
                    Tmp = Math.Abs(*(p2) - *(p2 - stride + 3));

                    if (Tmp > Max) Max = Tmp;

                    // Differences below nThreshold are dropped, so with threshold 30 a largest
                    // difference of 20 writes 0 and 45 writes 45.
                    if (Max < nThreshold) Max = 0;
                    *p = (byte)Max;

                    ++p; ++p2;
                }
                p += 3 + nOffset; p2 += 3 + nOffset;
            }
            
            b.UnlockBits(Bmd);
            B.UnlockBits(Bmd2);
            B.Dispose();

            return true;
        }

        /// <summary>
        /// Provied Brightening (by value) through a imageCoorMatrix transition 
        /// helper methods in classmodule
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        public System.Drawing.Image Brighten(System.Drawing.Image image)
        {
            // Returns early when disabled or when the value is 0, so no matrix is built for a
            // no-op.
            if (this.imageObject.Brighten == YesNo.No)
                return image;

            if (this.imageObject.BrightenValue == 0)
                return image;

            // BrightenValue is limited to -400 to +400 before the matrix is built. A value of 0 is
            // skipped because it would not change the image.
            if (this.imageObject.BrightenValue > 400)
                this.imageObject.BrightenValue = 400;
            if (this.imageObject.BrightenValue < -400)
                    this.imageObject.BrightenValue = -400;

            //gets the colormatrix  then changes the image through the matrix
            ColorMatrix bCmatrix = FileIOHelper.GetBrightnessColorMatrix(this.imageObject.BrightenValue);
            // The helper's returned image replaces the working image, so later steps work on its
            // output.
            image = FileIOHelper.ConvertImageColorMatrix(image, bCmatrix);

            return image;
        } 

        /// <summary>
        /// Applies contrast from image colormatrix
        /// </summary>
        /// <param name="original"></param>
        /// <returns></returns>
        public System.Drawing.Image SetContrast(System.Drawing.Image original)
        {
            // ContrastValue is a percentage where 100 means unchanged. Values are limited to -100
            // to 1000 and then divided by 100, so 250 becomes a factor of 2.5. The clamp stays
            // local and is not written back to the properties.
            float contrastAsPercentage = this.imageObject.ContrastValue;

            if(this.imageObject.ContrastAdjustment == YesNo.No)
                return original;

            //500_-100_1000
            if (contrastAsPercentage == 100)
                return original;
            else if(contrastAsPercentage < -100)
                contrastAsPercentage = -100;
            else if (contrastAsPercentage > 1000)
                contrastAsPercentage = 1000;

            contrastAsPercentage = contrastAsPercentage / 100;

            ColorMatrix cMatrix = FileIOHelper.GetContrastColorMatrix(contrastAsPercentage);
            System.GC.Collect(); // get rid of any unused objects
            return FileIOHelper.ConvertImageColorMatrix(original, cMatrix);
        }

        /// <summary>
        /// Adjusts Interior Image gamma values based on an imageobject
        /// </summary>
        /// <param name="originalImage"></param>
        /// <returns></returns>
        public System.Drawing.Image AdjustGamma(System.Drawing.Image originalImage)
        {
            // Draws the image onto itself through ImageAttributes carrying the gamma, so the
            // change happens in place and the same object is returned.
            if (imageObject.GammaAdjustment == YesNo.No)
                return originalImage;

            float gamma = this.imageObject.GammaValue;
            ImageAttributes imgAttr = new ImageAttributes();
            imgAttr.SetGamma(gamma, ColorAdjustType.Bitmap);
            Graphics grphcs = Graphics.FromImage(originalImage);
            grphcs.DrawImage(originalImage, new Rectangle(0, 0, originalImage.Width, originalImage.Height), 0, 0, originalImage.Width, originalImage.Height, GraphicsUnit.Pixel, imgAttr);
            grphcs.Dispose(); imgAttr.Dispose();

            System.GC.Collect(); // get rid of any unused objects

            return originalImage;
        }

        /// <summary>
        /// Blurring placeholder: returns the image unchanged
        /// </summary>
        /// <param name="original"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private System.Drawing.Image Blur(System.Drawing.Image original, int value)
        {
            return original;
        }
      
        #endregion
        /// <summary>
        /// Stores the reference; writes the steps make later through imageObject reach the object
        /// the caller passed.
        /// </summary>
        public void updateImageProps(ImageProperties prop)
        { this.imageObject = prop; }

        #region "non-Filter Transformer"
   
        private System.Drawing.Image FlipImage(System.Drawing.Image image)
        {
            // RotateFlip changes the image in place. Both uses a 180-degree rotation, which is the
            // same as mirroring on both axes.
            if (this.imageObject.ArrangeFlipImage == FlipStyle.None)
                return image;
            else if (this.imageObject.ArrangeFlipImage == FlipStyle.Both)
            {
                image.RotateFlip(RotateFlipType.Rotate180FlipNone);
                return image;
            }
            else if (this.imageObject.ArrangeFlipImage == FlipStyle.Vertical)
            {
                // Rotating 180 degrees mirrors both axes, and the extra FlipX undoes the
                // left-right mirror, leaving an upside-down (vertical) flip.
                image.RotateFlip(RotateFlipType.Rotate180FlipX);
                return image;
            }
            else if (this.imageObject.ArrangeFlipImage == FlipStyle.Horizontal)
            {
                image.RotateFlip(RotateFlipType.RotateNoneFlipX);
                return image;
            }
            return image;
        }
        /// <summary>
        /// Copies into a new Bitmap first, so Clone can cut the rectangle in that bitmap's own
        /// pixel format; the rectangle must lie inside the image.
        /// </summary>
        private static System.Drawing.Image cropImage(System.Drawing.Image img, Rectangle cropArea)
        {
            Bitmap bmpImage = new Bitmap(img);
            Bitmap bmpCrop = bmpImage.Clone(cropArea,
            bmpImage.PixelFormat);
            return bmpCrop;
        }

        /// <summary>
        /// Applies border in image after resizing , but coutesy always remains large enough to fit the border
        /// </summary>
        /// <param name="original"></param>
        /// <returns></returns>
        public System.Drawing.Image AddBorder(System.Drawing.Image original)
        {
            // Border thickness is a share of the width, used on all four sides: a 1000-wide image
            // with Medium (0.02) gets 20 px. Any style not listed falls back to the Thin share.
            int borderWidth = 2; double percentOffset = 0.01;
            switch (this.imageObject.BorderStyle)
            {
                case ImageBorderStyles.None: return original;
                case ImageBorderStyles.Thin: percentOffset = 0.01; break;
                case ImageBorderStyles.Medium: percentOffset = 0.02; break;
                case ImageBorderStyles.Thick: percentOffset = 0.03; break;
                case ImageBorderStyles.Chunky: percentOffset = 0.10; break;
                default: percentOffset = 0.01; break;
            }

            borderWidth = (int)(percentOffset * original.Width); 

            System.Drawing.Color color = System.Drawing.Color.Black;

            switch (this.imageObject.BorderColor)
            {
                case ImageBorderColors.Black: color = System.Drawing.Color.Black; break;
                case ImageBorderColors.Gray: color = System.Drawing.Color.Gray; break;
                case ImageBorderColors.White: color = System.Drawing.Color.White; break;
                default: color = System.Drawing.Color.White; break;
            }
           // The picture is shrunk by twice the border in each direction and drawn at (border,
           // border) on a canvas cleared to the border colour, so the output keeps the input's
           // size. For 1000x800 with a 20 px border the picture becomes 960x760.
           System.Drawing.Image newImage =  this.ResizeImage(original, (original.Height - (borderWidth * 2)), (original.Width - (borderWidth * 2)));
           System.Drawing.Bitmap canvas = new Bitmap(original.Width, original.Height);
           Graphics gphcs = Graphics.FromImage(canvas);
           gphcs.Clear(color);
           gphcs.DrawImage(newImage, new Point(borderWidth, borderWidth));
           gphcs.Dispose(); return canvas;
        }
        /// <summary>
        /// 90 and 270-degree rotations swap width and height in place, so the border and watermark
        /// steps that follow work from the rotated size.
        /// </summary>
        private System.Drawing.Image RotateImage(System.Drawing.Image b)
        {
            return this.RotateImage(b, this.imageObject.ArrangeRotate);
        }
        private System.Drawing.Image RotateImage(System.Drawing.Image image, RotateImage rot)
        {
            if (rot == Classes.RotateImage.None)
                return image;

            if (Classes.RotateImage.Clockwise90deg == rot)
                image.RotateFlip(RotateFlipType.Rotate90FlipNone);
            if (Classes.RotateImage.AntiClockWise90deg == rot)
                image.RotateFlip(RotateFlipType.Rotate270FlipNone);
            if (Classes.RotateImage.Clockwise180deg == rot)
                image.RotateFlip(RotateFlipType.Rotate180FlipNone);
            return image;
        }

        #endregion
        /// <summary>
        /// Converts a bitmap to a palette-based DIB through GDI; ApplyEffects calls it with bpp 1
        /// for BlackWhite. It copies the picture into the new DIB section with BitBlt and wraps
        /// that in a new Bitmap, then frees every GDI handle it opened.
        /// </summary>
        static Bitmap CopyToBpp(Bitmap b, int bpp)
        {
            // Plan: built into Windows GDI is the ability to convert
            // bitmaps from one format to another. Most of the time, this
            // job is actually done by the graphics hardware accelerator card
            // and so is extremely fast. 

            int w = b.Width, h = b.Height;

            // GDI+ still lies to us - the return format is BGR, NOT RGB.
            IntPtr hbm = b.GetHbitmap();
           
            BITMAPINFO bmi = new BITMAPINFO();
            bmi.biSize = 40;  // the size of the BITMAPINFOHEADER struct
            bmi.biWidth = w;
            bmi.biHeight = h;
            bmi.biPlanes = 1; // "[Must be] set to 1" says MSDN
            bmi.biBitCount = (short)bpp;   // bits per pixel
            bmi.biCompression = BI_RGB;    // no compression - easier to use
            // Rounds the width up to a multiple of 8 pixels and counts bytes at one bit per pixel:
            // width 10, height 4 gives (17 & ~7) = 16, times 4, divided by 8 = 8 bytes.
            bmi.biSizeImage = (uint)((((w + 7) & 0xFFFFFFF8) * h) / 8);
            bmi.biXPelsPerMeter = 1000000; // not really important
            bmi.biYPelsPerMeter = 1000000; // not really important
            
            // Now for the colour table.
            uint ncols = (uint)1 << bpp; // 2 ^ bpp
            bmi.biClrUsed = ncols;
            bmi.biClrImportant = ncols;
            
            bmi.cols = new uint[256]; // Use the entire palette - easier
            if (bpp == 1)
            {
                // The 1-bit palette is black at index 0 and white at index 1; the other branch
                // fills a grey ramp, where MAKERGB's byte order does not matter because all three
                // channels are equal.
                bmi.cols[0] = MAKERGB(0, 0, 0);
                bmi.cols[1] = MAKERGB(255, 255, 255);
            }
            else
            for (int i = 0; i < ncols; i++)
                bmi.cols[i] = MAKERGB(i, i, i);
                
            IntPtr bits0; // not used for our purposes. It returns a pointer to the raw bits that make up the bitmap.
            // A zero hdc is allowed here because DIB_RGB_COLORS makes the palette literal colour
            // values rather than indexes into a logical palette.
            IntPtr hbm0 = CreateDIBSection(IntPtr.Zero, ref bmi, DIB_RGB_COLORS, out bits0, IntPtr.Zero, 0);

            IntPtr sdc = GetDC(IntPtr.Zero); // First we obtain the DC for the screen

            // Next, create a DC for the original hbitmap.
            IntPtr hdc = CreateCompatibleDC(sdc); SelectObject(hdc, hbm);
          
            // and create a DC for the monochrome DIB section
            IntPtr bufferDC = CreateCompatibleDC(sdc); SelectObject(bufferDC, hbm0);

           

            // BitBlt copies the picture into the DIB section, with GDI converting each pixel to
            // the DIB's format and palette.
            BitBlt(bufferDC, 0, 0, w, h, hdc, 0, 0, SRCCOPY);

            // we can now forget the original bitmap and 
            //instead work on the copy we just produced.

            Bitmap result = System.Drawing.Image.FromHbitmap(hbm0);

            // The DCs and the screen DC are released before the bitmaps are deleted, because a
            // bitmap should not be deleted while still selected into a DC.
            DeleteDC(hdc); DeleteDC(bufferDC);
            ReleaseDC(IntPtr.Zero, sdc);

            DeleteObject(hbm);
            DeleteObject(hbm0);
            return result; 
        }

        /// <summary>
        /// Draws the bitmap straight onto the screen device context at (x, y), outside any window,
        /// then frees the temporary DC and the bitmap handle.
        /// </summary>
        static void SplashImage(Bitmap b, int x, int y)
        {
            IntPtr hbitmap = b.GetHbitmap();
           
            IntPtr screen = GetDC(IntPtr.Zero);            
            IntPtr hdc = CreateCompatibleDC(screen);          SelectObject(hdc, hbitmap);
            BitBlt(screen, x, y, b.Width, b.Height, hdc, 0, 0, SRCCOPY);

            DeleteDC(hdc); 
            ReleaseDC(IntPtr.Zero, screen);
            DeleteObject(hbitmap);
        }
        /// <summary>
        /// Puts b in bits 0 to 7, r in bits 8 to 15 and g in bits 16 to 23; each value is first
        /// masked to its low byte.
        /// </summary>
        static uint MAKERGB(int r, int g, int b)
        {
            return ((uint)(b & 255) | ((uint)(r & 255) << 8) | ((uint)(g & 255) << 16));
        }
        #region watermark
        /// <summary>
        /// The image watermark is drawn first, so the text lands on top of it. Any exception is
        /// swallowed and the image is returned as far as it was drawn.
        /// </summary>
        private System.Drawing.Image Watermark(System.Drawing.Image image)
        {
            try
            {
                if (this.imageObject.AddWatermarkImage==YesNo.Yes)
                    image = this.AddWatermarkImage(image);
                if (this.imageObject.AddWatermarkText == YesNo.Yes)
                    image = this.AddWatermarkText(image);

            }
            catch (Exception) 
            { 
            }
            return image;
        }
        /// <summary>
        /// A null or empty path skips the watermark. A load or resize failure also returns the
        /// image unchanged, before anything has been drawn on it.
        /// </summary>
        private System.Drawing.Image AddWatermarkImage(System.Drawing.Image image)
        {
            if (this.imageObject.WatermarkImage == string.Empty || this.imageObject.WatermarkImage == null)
                return image;
            FileInfo sfile = new FileInfo(this.imageObject.WatermarkImage);
            System.Drawing.Image watermarkImage;
            try
            {
                watermarkImage = MemImage.LoadFromFileNoLock(imageObject.WatermarkImage);

                if (this.imageObject.WatermarkImageSize == WatermarkImageSizeMode.StretchToFit)
                    watermarkImage = ResizeImage(watermarkImage, image.Height, image.Width);
                else if (this.imageObject.WatermarkImageSize == WatermarkImageSizeMode.ProportionalToImage)
                {
                    // ProportionalToImage makes the watermark one fifth of each side, ignoring its
                    // own aspect ratio: a 1000x800 image gets a 200x160 mark. StretchToFit makes
                    // it the full image size, and any other mode keeps its loaded size.
                    int height = image.Height / 5;
                    int width = image.Width / 5;
                    watermarkImage = this.ResizeImage(watermarkImage, height, width);
                }
            }
            catch (Exception) { return image; }

            int wmWidth = watermarkImage.Width;
            int wmHeight = watermarkImage.Height;

            Graphics grphcs = Graphics.FromImage(image);

            ImageAttributes imgAttr = new ImageAttributes();
            ColorMap cMap = new ColorMap();
            // Opaque pure green pixels of the watermark are remapped to fully transparent, so that
            // colour acts as a colour key.
            cMap.OldColor = Color.FromArgb(255, 0, 255, 0);
            cMap.NewColor = Color.FromArgb(0, 0, 0, 0);

            ColorMap[] cMaps = { cMap };
            imgAttr.SetRemapTable(cMaps, ColorAdjustType.Bitmap);

            if (this.imageObject.WatermarkImageTransparent == YesNo.Yes)
            {
                // Scales only alpha: 0.8 leaves the mark 80% opaque, and the subtle variant uses
                // 0.3. The subtle branch is reached only when transparency is also on.
                float[][] colorMatrixElements = {
               new float[] {1,  0,  0,  0, 0},
               new float[] {0,  1,  0,  0, 0},
               new float[] {0,  0,  1,  0, 0},
               new float[] { 0,  0,  0,  .8f, 0},
               new float[] {0,  0,  0,  0, 1}};
                float[][] subtleMatrixElements = colorMatrixElements;

                if (this.imageObject.WatermarkImageSubtle == YesNo.Yes)
                {
                    colorMatrixElements = new float[][]{
                                       new float[] {1,  0,  0,  0, 0},
                                       new float[] {0,  1,  0,  0, 0},
                                       new float[] {0,  0,  1,  0, 0},
                                       new float[] { 0,  0,  0,  .3f, 0},
                                       new float[] {0,  0,  0,  0, 1}};


                    subtleMatrixElements = colorMatrixElements;
                }
                ColorMatrix colorMatrix = new ColorMatrix(subtleMatrixElements);
                imgAttr.SetColorMatrix(
                   colorMatrix,
                   ColorMatrixFlag.Default,
                   ColorAdjustType.Bitmap);
            }

            // Positions keep a 10 px margin. The centred choices subtract another 10, so on a
            // 1000-wide image a 200-wide mark starts at 390, not 400. Right and Bottom place the
            // mark's far edge 10 px inside the image edge.
            int xPos = 10; int yPos = 10;
            if (this.imageObject.WatermarkImageXPos == LeftCenterRight.Right)
                xPos = image.Width - wmWidth - 10;
            else if (this.imageObject.WatermarkImageXPos == LeftCenterRight.Left)
                xPos = 10;
            else
                xPos = ((image.Width - wmWidth) / 2) - 10;

            if (this.imageObject.WatermarkImageYPos == TopCenterBottom.Bottom)
                yPos = image.Height - wmHeight - 10;
            else if (this.imageObject.WatermarkImageYPos == TopCenterBottom.Top)
                yPos = 10;
            else
                yPos = ((image.Height - wmHeight) / 2) - 10;

            grphcs.DrawImage(
               watermarkImage,
               new Rectangle(xPos,yPos,wmWidth,wmHeight),
               0, 0, wmWidth, wmHeight,
               GraphicsUnit.Pixel, imgAttr);
            grphcs.Dispose(); imgAttr.Dispose(); watermarkImage.Dispose();

            return image;
            
        }
        /// <summary>
        /// Draws the text straight onto the image. The font size, the placement and the optional
        /// rotation all come from the properties, and the applied values are written back to them.
        /// </summary>
        private System.Drawing.Image AddWatermarkText(System.Drawing.Image image)
        {
            Graphics gphx = Graphics.FromImage(image);
            double angle = -45;
            if (this.imageObject.WatermarkTextAngleX1Y2 == YesNo.Yes)
            {
                // getAngleRect returns the angle of the vector (-W, -H), which is -180 + atan(H/W)
                // degrees. For 1600x900 that is -150.64, so 180 - (-150.64) = 330.64, truncated to
                // 330, minus 360 gives -30: the text follows the diagonal. A square image gives
                // -45, the same as the default.
                angle = (int)(180.0 - getAngleRect(image.Width, image.Height)) - 360;
            }
            

            // Stored even when rotation is disabled; RotateTransform below reads it back from the
            // properties.
            this.imageObject.WatermarkTextAngleValue = (float)angle;

            string Text = this.imageObject.WatermarkText;
            if (this.imageObject.WatermarkTextCapitalize == YesNo.Yes)
            { Text = this.imageObject.WatermarkText.ToUpper(); }

            if (this.imageObject.ImageQuality == Quality.Max)
                gphx.SmoothingMode = SmoothingMode.HighQuality;
            else if (this.imageObject.ImageQuality == Quality.High)
                gphx.SmoothingMode = SmoothingMode.AntiAlias;
            else
                gphx.SmoothingMode = SmoothingMode.HighSpeed;

            gphx.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel);

            // Name and style come from the chosen font; the style is used in both branches, but
            // the name only in the fixed-size branch, as auto size always uses Arial.
            string sfontname = this.imageObject.WatermarkTextFont.Name;

            FontStyle sFontStyle = this.imageObject.WatermarkTextFont.Style;

            Font textfont = new Font("Arial", 12); SizeF crSize;

            crSize = new SizeF();

            // Auto size tries the sizes from largest to smallest and keeps the first one whose
            // measured width fits the image. If none fits, the last font tried (6 pt) is still
            // used.
            if (this.imageObject.WatermarkTextFontSize == WatermarkFontSize.Auto)
            {
                //set the font size based on width
                int[] fs = { 512, 400, 320, 300, 280, 256, 240, 220, 200, 175, 165, 150, 128, 96, 72, 56, 32, 16, 14, 12, 10, 8, 6 };

                int imax = fs.Length - 1;
                textfont = null; crSize = new SizeF();
                for (int i = 0; i <= imax; i++)
                {
                    textfont = new Font("Arial", fs[i], sFontStyle);
                    crSize = gphx.MeasureString(Text, textfont);

                    if ((ushort)crSize.Width <= (ushort)image.Width)
                    {
                        this.imageObject.WatermarkTextFontSizeApplied = fs[i] + "";
                        break;
                    }
                }
            }
            else
            {
                // Fixed size takes the chosen font's name, size and style, and measures once so
                // placement can use the text height.
                textfont = new Font(sfontname, this.imageObject.WatermarkTextFont.Size, sFontStyle);
                crSize = gphx.MeasureString(Text, textfont);
                this.imageObject.WatermarkTextFontSizeApplied = this.imageObject.WatermarkTextFont.Size + "";
            }

            if (this.imageObject.WatermarkTextFloodFilled == YesNo.Yes)
            {
                // The offset rows start with a run of spaces: for text longer than 4 characters,
                // half its length plus 8 more (gap 4 plus 4). For "SAMPLE" that is 3 + 8 = 11, and
                // the loop adds 12 spaces. Shorter text gets 9.
                int indentLength = 8; string indent = ""; string gap = "    "; int extraIndent = gap.Length + 4; int rowCount = 2;
                if (Text.Length > 4)
                    indentLength = Text.Length / 2 + extraIndent;
                for (int i = 0; i <= indentLength; i++)
                    indent += " ";

                string offsetRow =  indent + Text + gap + Text + gap + Text + gap + Text + gap + Text + gap + Text + "\r\n";
                string plainRow =  Text + gap + Text + gap + Text + gap + Text + gap + Text + gap + Text + gap + Text + gap + Text + "\r\n";
                Text = "";
                // rowCount starts at 2 and is incremented first, so the first row is plain and
                // then every other row is offset when that option is on. Rows are added until the
                // measured height reaches the image height.
                while ((ushort)crSize.Height < (ushort)image.Height)
                {
                    ++rowCount;
                    if (rowCount % 2 == 0)
                    {
                        if (this.imageObject.WatermarkTextFloodFilledOffset == YesNo.Yes)
                            Text += offsetRow;
                        else
                            Text += plainRow;
                    }
                    else Text += plainRow;

                    // Measured with textfont, the font the drawing below uses.
                    crSize = gphx.MeasureString(Text, textfont);
                }
                // Doubles the finished block, so the text runs on past the point where it first
                // filled the height.
                Text += Text;
            }

            // With StringAlignment.Center this x is the middle of each line, centring the text
            // horizontally on the image.
            float wPosX = image.Width / 2;
            float yPosFromBottom;
            crSize = this.WaterMarkSpacingFromEdge(image, crSize, out yPosFromBottom);

            StringFormat drawformat = new StringFormat();
            drawformat.Alignment = StringAlignment.Center;
            // Alpha 244 draws almost opaque. Transparent lowers alpha to 99, and Subtle, which
            // applies only together with Transparent, lowers it to 45.
            SolidBrush shadowBrush = new SolidBrush(Color.FromArgb(244, 0, 0, 0));
            SolidBrush wmBrush =  new SolidBrush(Color.FromArgb(244, 255, 255, 255));

            if (this.imageObject.WatermarkTextTransparent == YesNo.Yes)
            {
                shadowBrush = new SolidBrush(Color.FromArgb(99, 0, 0, 0));
                wmBrush = new SolidBrush(Color.FromArgb(99, 255, 255, 255));

                if (this.imageObject.WatermarkTextSubtle == YesNo.Yes)
                {
                    shadowBrush = new SolidBrush(Color.FromArgb(45, 0, 0, 0));
                    wmBrush = new SolidBrush(Color.FromArgb(45, 255, 255, 255));
                }
            }

            SolidBrush sBrush = wmBrush;
            // With the LightBurn style, the text is drawn with the dark brush instead of the
            // white one.
            if (this.imageObject.WatermarkTextStyle == WatermarkStyle.LightBurn)
            {
                 sBrush = shadowBrush;
            }

            if (this.imageObject.WatermarkTextAngleEnabled == YesNo.Yes)
            {
                // Each adjust step moves the text 100 px. For height 900 with both adjusts 0, dx =
                // -900/4.5 = -200 and dy = 2 * 900/4.25 = 423.5; an X adjust of 1 makes dx -300.
                int ay = 100*imageObject.WatermarkTextAngleAdjust_Y;
                int ax = 100*imageObject.WatermarkTextAngleAdjust_X;

                float dx = (float)((float)(0-(image.Height /4.5))-ax);
                float dy = (float)(((image.Height / 4.25)*2.0)-ay);

                this.imageObject.WatermarkTextAngleDYValue = dy;
                this.imageObject.WatermarkTextAngleDXValue = dx;

                gphx.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
                // Each transform call prepends, so a drawn point is first rotated about the origin
                // and then shifted by (dx, dy).
                gphx.TranslateTransform(dx, dy);
                gphx.RotateTransform(this.imageObject.WatermarkTextAngleValue);

            }
            // The text is drawn at the centre x and the y from WaterMarkSpacingFromEdge, through
            // any rotation set above; the Graphics, font and both brushes are then disposed.
            gphx.DrawString(Text, textfont, sBrush, new PointF(wPosX, yPosFromBottom), drawformat);
            gphx.Dispose(); textfont.Dispose(); shadowBrush.Dispose(); wmBrush.Dispose();

            return image;
        }

        /// <summary>
        /// Gives the baseline y as height - offset - textHeight/2. Example: height 1000 with 10%
        /// and text 60 high gives 1000 - 100 - 30 = 870. Centred gives 500 - 30 = 470. Bottom uses
        /// half the text height as the offset, so y becomes 940 and the text ends at the bottom
        /// edge. crSize is returned unchanged.
        /// </summary>
        private SizeF WaterMarkSpacingFromEdge(System.Drawing.Image image , SizeF crSize, out float yPosFromBottom)
        {
            int offset = 0; yPosFromBottom = 0;
            // Centred wins over any distance setting; a distance not listed falls back to 5%, the
            // same as _05_Percent.
            if (this.imageObject.WatermarkTextCentered == YesNo.Yes)
            {
                offset = (int)(image.Height * 0.50);
                yPosFromBottom = image.Height - offset - (crSize.Height / 2);
            }
            else if (this.imageObject.WatermarkTextFromEdge == DistanceFromEdge.Bottom)
            {
                offset = (int)(crSize.Height / 2); yPosFromBottom = image.Height - offset - (crSize.Height / 2);
            }
            else if (this.imageObject.WatermarkTextFromEdge == DistanceFromEdge._01_Percent)
            {
                offset = (int)(image.Height * 0.01); yPosFromBottom = image.Height - offset - (crSize.Height / 2);
            }
            else if (this.imageObject.WatermarkTextFromEdge == DistanceFromEdge._05_Percent)
            {
                offset = (int)(image.Height * 0.05); yPosFromBottom = image.Height - offset - (crSize.Height / 2);
            }
            else if (this.imageObject.WatermarkTextFromEdge == DistanceFromEdge._10_Percent)
            {
                offset = (int)(image.Height * 0.10); yPosFromBottom = image.Height - offset - (crSize.Height / 2);
            }
            else if (this.imageObject.WatermarkTextFromEdge == DistanceFromEdge._20_Percent)
            {
                offset = (int)(image.Height * 0.20); yPosFromBottom = image.Height - offset - (crSize.Height / 2);
            }
            else if (this.imageObject.WatermarkTextFromEdge == DistanceFromEdge._40_Percent)
            {
                offset = (int)(image.Height * 0.40); yPosFromBottom = image.Height - offset - (crSize.Height / 2);
            }
            else
            {
                offset = (int)(image.Height * 0.05); yPosFromBottom = image.Height - offset - (crSize.Height / 2);
            }
            return crSize;
        }
        #endregion

        /// <summary>
        /// Gets the Image Quality (because its calculated in a weird way)
        /// </summary>
        /// <param name="filter">type of file</param>
        /// <returns>an int</returns>
        private int GetQualityValue(ImageFormat filter)
        {
            // Quality (100, 80, 65 or 25, plus 10 for a low-quality BMP) is scaled by the
            // compression factor plus a per-format bump. High, JPEG and Medium compression give
            // (0.30 + 0.15) * 80 = 36. High, TIFF and Low give (0.65 + 0.30) * 80 = 76. No
            // compression always gives the plain quality, at most 100. A quality value not listed
            // leaves 0.
            int intQuality = 0;
            double reduceByPercentage = 0;
            int finalValue = 0;
            switch (this.imageObject.ImageQuality)
            {
                case Quality.Max: intQuality = 100; break;
                case Quality.High: intQuality = 80; break;
                case Quality.Medium: intQuality = 65; break;
                case Quality.Low: intQuality = 25; if (this.imageObject.ImageTypeResult == DestImageCodec.BMP) { intQuality += 10; } break;
            }
            float lowerQualityBy = 0;

            if (this.imageObject.ImageTypeResult == DestImageCodec.TIFF)
                lowerQualityBy = 0.30f;
            if (this.imageObject.ImageTypeResult == DestImageCodec.BMP)
                lowerQualityBy = 0.20f;
            if (this.imageObject.ImageTypeResult == DestImageCodec.Jpeg)
                lowerQualityBy = 0.15f;
            if (this.imageObject.ImageTypeResult == DestImageCodec.GIF)
                lowerQualityBy = 0.20f;

            // A JPEG filter applies the JPEG bump even when the destination type is
            // SameAsOriginal, for example with a ".jpg" target.
            if (filter == System.Drawing.Imaging.ImageFormat.Jpeg)
                lowerQualityBy = 0.15f;

            switch (this.imageObject.ImageCompression)
            {
                // No compression also cancels the format bump, so the factor is exactly 1.
                case ImageCompression.None: reduceByPercentage = 1.00; lowerQualityBy = 0; break;
                case ImageCompression.Low: reduceByPercentage = 0.65; break;
                case ImageCompression.Medium: reduceByPercentage = 0.30; break;
                case ImageCompression.High: reduceByPercentage = 0.15; break;
            }

            reduceByPercentage += lowerQualityBy;
            finalValue = (int)(reduceByPercentage * intQuality);
            return finalValue;
        }

        /// <summary>
        /// Reads an image from a file through a file stream
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static System.Drawing.Image readImageFromStream(string filename)
        {
            // Reads the file into memory, so it can be deleted or overwritten on the next run; the
            // image keeps reading from that memory stream, which stays open with it.
            MemoryStream ms = new MemoryStream(File.ReadAllBytes(filename));
            // The whole file is read into memory before decoding, which leaves the temporary file
            // free to be deleted by the next ApplyImageQuality.
            return System.Drawing.Image.FromStream(ms);
        }

        /// <summary>
        /// Gets the encoder for a mime type
        /// </summary>
        /// <param name="mimeType"></param>
        /// <returns></returns>
        internal static ImageCodecInfo GetEncoderInfo(String mimeType)
        {
            // A linear search over the installed encoders with an exact, case-sensitive MIME
            // comparison; it returns null when nothing matches.
            int j;
            ImageCodecInfo[] encoders;
            encoders = ImageCodecInfo.GetImageEncoders();
            for (j = 0; j < encoders.Length; ++j)
            {
                if (encoders[j].MimeType == mimeType)
                    return encoders[j];
            }
            return null;
        }

        /// <summary>
        /// Applies quality based on enumeration assigned in imageobject
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        private System.Drawing.Image ApplyImageQualityOld(System.Drawing.Image image)
        {
            //change quality (reduce quality only if type is jpeg)
            if (this.imageObject.ImageTypeResult == DestImageCodec.Jpeg)
            {
                // JPEG only, without the per-format bump: High with Medium compression gives 0.30
                // * 80 = 24.
                int intQuality = 0;
                double reduceByPercentage = 0;
                int finalValue = 0;
                switch (this.imageObject.ImageQuality)
                {
                    case Quality.Max: intQuality = 100; break;
                    case Quality.High: intQuality = 80; break;
                    case Quality.Medium: intQuality = 65; break;
                    case Quality.Low: intQuality = 25; break;
                }

                switch (this.imageObject.ImageCompression)
                {
                    case ImageCompression.None: reduceByPercentage = 1.00; break;
                    case ImageCompression.Low: reduceByPercentage = 0.65; break;
                    case ImageCompression.Medium: reduceByPercentage = 0.30; break;
                    case ImageCompression.High: reduceByPercentage = 0.15; break;
                }
                finalValue = (int)(reduceByPercentage * intQuality);
                    image = FileIOHelper.ReduceImageQuality(finalValue, image, "jpeg");
                return image;
            }
            return image;
        }    

        #region Determining Filter and/or filename based on Image Prerequisites 
        /// <summary>
        /// Takes the destination image codec in format prop, and the ext in .blah format and decides the new filename extension
        /// </summary>
        /// <param name="prop"></param>
        /// <param name="ext"></param>
        /// <returns></returns>
        public static string DeterminNewFileExtention(ImageProperties prop, string ext)
        {
            // SameAsOriginal keeps the given extension. The fixed types return capitalised forms
            // such as ".Jpg", and any other value returns an empty string.
            string newfileExt = "";
            if (prop.ImageTypeResult == DestImageCodec.SameAsOriginal)
                newfileExt = ext;
            if (prop.ImageTypeResult == DestImageCodec.BMP)
                newfileExt = ".Bmp";
            else if (prop.ImageTypeResult == DestImageCodec.Jpeg)
                newfileExt = ".Jpg";
            else if (prop.ImageTypeResult == DestImageCodec.TIFF)
                newfileExt = ".Tiff";
            else if (prop.ImageTypeResult == DestImageCodec.GIF)
                newfileExt = ".Gif";
            else if (prop.ImageTypeResult == DestImageCodec.PNG)
                newfileExt = ".Png";
            return newfileExt;
        }


        /// <summary>
        /// Gets the imageFormat filter based of  prop, and the file extention 
        /// </summary>
        /// <param name="props"></param>
        /// <param name="ext"></param>
        /// <returns>Image Format uses a static class: ImageFormat </returns>
        public static ImageFormat DeterminFilter(ImageProperties props, string ext)
        {
            // Bmp is the default for any ImageTypeResult not listed.
            ImageFormat filter = ImageFormat.Bmp;
            if (props.ImageTypeResult == DestImageCodec.BMP)
                filter = ImageFormat.Bmp;
            else if (props.ImageTypeResult == DestImageCodec.SameAsOriginal)
                filter = GetFilterByFileExtention(ext);
            else if (props.ImageTypeResult == DestImageCodec.TIFF)
                filter = ImageFormat.Tiff;
            else if (props.ImageTypeResult == DestImageCodec.GIF)
                filter = ImageFormat.Gif;
            else if (props.ImageTypeResult == DestImageCodec.Jpeg)
                filter = ImageFormat.Jpeg;
            else if (props.ImageTypeResult == DestImageCodec.PNG)
                filter = ImageFormat.Png;
            return filter;
        }

        public static ImageFormat GetFilterByFileExtention(string ext)
        {
            // Path.GetExtension accepts a full path or a bare extension, so "C:\a\B.JPG" and
            // ".JPG" both give ".jpg" after lower-casing. ext must not be null. An unknown or
            // empty extension falls through to JPEG.
            ext = Path.GetExtension(ext);
            ext = ext.ToLower().Trim();
            if (ext == ".tiff" || ext == ".tif")
                return ImageFormat.Tiff;
            if (ext == ".bmp")
                return ImageFormat.Bmp;


            if (ext == ".jpg" || ext == ".jpeg")
                return ImageFormat.Jpeg;

            if (ext == ".gif")
                return ImageFormat.Gif;
            if (ext == ".png")
                return ImageFormat.Png;

            // turns out it has to be defaulted or it'll go _poof_
            return ImageFormat.Jpeg;
        }
        #endregion 

        /// <summary>
        /// obsolete: used for tiff only I think
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="QualityPercentage"></param>
        public void SetTIFFCompression(String FileName, double QualityPercentage)
        {
            // Saves a copy next to the source, the whole path lower-cased with every ".tif"
            // replaced: "photo.tif" at 50 becomes "photo_Quality_50%.tif", and ".tiff" becomes
            // "_Quality_50%.tiff".
            Bitmap B = (Bitmap)Bitmap.FromFile(FileName);

            ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();

            ImageCodecInfo tiffEncoder = null;

            foreach (ImageCodecInfo enc in encoders)
            
                if (enc.MimeType == "image/tiff")
                    tiffEncoder = enc;
            
                EncoderParameters ep = new EncoderParameters();
           
                ep.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)QualityPercentage);

                string outputPath = FileName.ToLower().Replace(".tif", "_Quality_" + QualityPercentage + "%.tif");
    
                B.Save(outputPath, tiffEncoder, ep);
        }

        /// <summary>
        /// Returns the angle, in degrees, of the vector from the origin to (-Width, -Height); for
        /// positive sizes it lies between -180 and -90.
        /// </summary>
        private double getAngleRect(double Width, double Height)
        {
            double radToDeg = 180.0 / Math.PI;
            double x0 = 0;
            double y0 = 0;
            return (Math.Atan2(y0 - Height, x0 - Width) * radToDeg);

        }

        /// <summary>
        /// Each output pixel is 255 minus the average absolute channel difference, so identical
        /// pixels are white. For (200,100,50) against (100,100,100) the differences are 100, 0 and
        /// 50, the average is 50 and the grey is 205. Both regions must lie inside their sources,
        /// since GetPixel throws otherwise.
        /// </summary>
        public static Bitmap Diff(Bitmap src1, Bitmap src2, int x1, int y1,
            int x2, int y2, int width, int height)
        {
            Bitmap dst = new Bitmap(width, height, PixelFormat.Format24bppRgb);

            for (int y = 0; y < height; ++y)
            {
                for (int x = 0; x < width; ++x)
                {
                    Color p1 = src1.GetPixel(x1 + x, y1 + y);
                    Color p2 = src2.GetPixel(x2 + x, y2 + y);

                    int r = 0, g = 0, b = 0;

                    r = Math.Abs(p1.R - p2.R);
                    g = Math.Abs(p1.G - p2.G);
                    b = Math.Abs(p1.B - p2.B);

                    int k = 255 - (r + g + b) / 3;

                    Color p3 = Color.FromArgb(k, k, k);

                    dst.SetPixel(x, y, p3);
                }
            }
            return dst;
        }

        /// <summary>
        /// One colour effect at most. GrayScale, Sepia and Negative go through a colour matrix,
        /// while BlackWhite turns the image into a 1-bit bitmap; any other value returns the image
        /// unchanged.
        /// </summary>
        private System.Drawing.Image ApplyEffects(System.Drawing.Image image)
        {
            //change effects on image
            if (this.imageObject.Effect == ImageEffect.None)
                return image;
            else if (this.imageObject.Effect == ImageEffect.GrayScale)
            {
                System.Drawing.Imaging.ColorMatrix cMatrix = FileIOHelper.GetGrayScaleColorMatrix();
                image = FileIOHelper.ConvertImageColorMatrix(image, cMatrix);
            }
            else if (this.imageObject.Effect == ImageEffect.Sepia)
            {
                System.Drawing.Imaging.ColorMatrix cMatrix = FileIOHelper.GetSepiaColorMatrix(this.imageObject.SepiaTone);
                image = FileIOHelper.ConvertImageColorMatrix(image, cMatrix);
            }
            else if (this.imageObject.Effect == ImageEffect.Negative)
            {
                System.Drawing.Imaging.ColorMatrix cMatrix = FileIOHelper.GetNegativeColorMatric(0);
                image = FileIOHelper.ConvertImageColorMatrix(image, cMatrix);
            }
            else if (this.imageObject.Effect == ImageEffect.BlackWhite)
                image = CopyToBpp((Bitmap)image, 1);
            return image;
        }


        private System.Drawing.Image ApplyImageQuality(System.Drawing.Image image, ImageFormat filter)
        {
            //change quality 
            int intQuality = GetQualityValue(filter);
           
            // The MIME type is built from the format's name: ImageFormat.Jpeg gives "image/jpeg"
            // and ImageFormat.Png gives "image/png". The lower-casing matters because
            // GetEncoderInfo compares exactly.
            string kname = filter.ToString().Trim().ToLower();
            string contentType = "image/" + kname ;
            ImageCodecInfo ici = GetEncoderInfo(contentType);
            EncoderParameter ep = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)intQuality);
            EncoderParameters ep2 = new EncoderParameters(1);
            ep2.Param[0] = ep;
            // Lets the application process pending window messages before and after the file
            // write.
            Application.DoEvents();
            Application.DoEvents();
            // Removing the old file first keeps each run's output separate from the previous one.
            // Its content follows the chosen encoder even though the name ends in ".jpg".
            if (System.IO.File.Exists(TEMP_FILE_PATH))
                System.IO.File.Delete(TEMP_FILE_PATH);
            image.Save(TEMP_FILE_PATH,ici, ep2);
            
            Application.DoEvents();
            Application.DoEvents();

            // Returns the image decoded from the encoded file, so a preview shows the quality loss
            // of the chosen settings.
            return readImageFromStream(TEMP_FILE_PATH);
        }

        /// <summary>
        /// copies the processed temporary file to newName unless previewing
        /// </summary>
        /// <param name="image"></param>
        /// <param name="newName"></param>
        /// <returns></returns>
        private System.Drawing.Image SaveImage(System.Drawing.Image image, string newName, ProcessImageExecuter ex)
        {

            // Preview skips the copy, so only the temporary file is written; otherwise the
            // destination is overwritten if it already exists.
            if (ex == ProcessImageExecuter.Preview)
                return image;
            System.IO.File.Copy(TEMP_FILE_PATH, newName, true);
            return image;
        }
        #endregion
    }
}
