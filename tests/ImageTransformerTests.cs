/*
 * Runs ImageTransformer.Transform on small generated bitmaps and checks each group of image
 * properties by output size, by sampled pixels or by statistics over all pixels. Props starts from
 * default ImageProperties written as PNG, so pixel values are exact. Picture supplies a solid
 * picture with an optional red block in the top left quarter, and Transform writes into one
 * temporary folder per run. Peek is the default executer; only the codec and quality tests use
 * Final to get a file on disk. At, Near, Count and TextPixels turn the returned bitmap into
 * numbers the assertions compare, mostly with tolerances.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using MIA.Classes;
using Xunit;

namespace MIA.Tests
{
    /// <summary>
    /// The property groups, each through ImageTransformer.Transform as previews and batches call it.
    /// </summary>
    public class ImageTransformerTests
    {
        /// <summary>
        /// Initialised once when the class is first used, so every test in the class shares this
        /// folder and reuses file names such as out.png.
        /// </summary>
        private static readonly string Dir = Path.Combine(Path.GetTempPath(), "mia-transform-" + Guid.NewGuid().ToString("N"));

        /// <summary>New properties written as PNG (exact pixels), changed by set.</summary>
        private static ImageProperties Props(Action<ImageProperties> set)
        {
            ImageProperties p = new ImageProperties();
            // PNG is set before set runs, so a test can still override it, as the codec tests do.
            p.ImageTypeResult = DestImageCodec.PNG;
            set(p);
            return p;
        }

        /// <summary>A w x h picture of the background colour, with a red block at the top left quarter.</summary>
        private static Bitmap Picture(int w, int h, Color background, bool block = true)
        {
            // The block covers w/4 x h/4 from the origin: for 80 x 60 that is columns 0-19 and
            // rows 0-14.
            Bitmap b = new Bitmap(w, h);
            using (Graphics g = Graphics.FromImage(b))
            {
                g.Clear(background);
                if (block)
                    g.FillRectangle(Brushes.Red, 0, 0, w / 4, h / 4);
            }
            return b;
        }

        private static Bitmap Transform(ImageProperties p, Image source, string target = "out.png", ProcessImageExecuter ex = ProcessImageExecuter.Peek)
        {
            Directory.CreateDirectory(Dir);
            // Dir is created on each call, because the static field only holds the path.
            return (Bitmap)new ImageTransformer(p).Transform(source, Path.Combine(Dir, target), ex);
        }

        private static Color At(Bitmap b, double fx, double fy)
        {
            // Fractions map onto the last pixel index: 0.9 on an 80-wide picture gives (int)(0.9 *
            // 79) = 71.
            return b.GetPixel((int)(fx * (b.Width - 1)), (int)(fy * (b.Height - 1)));
        }

        private static bool Near(Color c, int r, int g, int b)
        {
            // A tolerance of 8 per channel keeps the checks from depending on exact resampling or
            // rounding results.
            return Math.Abs(c.R - r) <= 8 && Math.Abs(c.G - g) <= 8 && Math.Abs(c.B - b) <= 8;
        }

        private static int Count(Bitmap b, Func<Color, bool> test)
        {
            int n = 0;
            for (int y = 0; y < b.Height; y++)
                for (int x = 0; x < b.Width; x++)
                    if (test(b.GetPixel(x, y))) n++;
            return n;
        }

        /// <summary>
        /// Each row gives the source size, ResizeBy, percentage, width, height, keep-aspect flag
        /// and expected size. The unused side is 999 to show it is ignored while the aspect ratio
        /// is kept; for example, 80 x 60 resized to width 40 scales the height by 40/80 to 30.
        /// </summary>
        [Theory]
        [InlineData(80, 60, ResizeBy.Percentage, 50, 0, 0, YesNo.Yes, 40, 30)]
        [InlineData(80, 60, ResizeBy.Percentage, 350, 0, 0, YesNo.Yes, 160, 120)] // capped at 2x
        [InlineData(80, 60, ResizeBy.Width, 0, 40, 999, YesNo.Yes, 40, 30)]
        [InlineData(80, 60, ResizeBy.Height, 0, 999, 30, YesNo.Yes, 40, 30)]
        [InlineData(60, 80, ResizeBy.Height, 0, 999, 40, YesNo.Yes, 30, 40)]
        [InlineData(60, 80, ResizeBy.Width, 0, 100, 50, YesNo.No, 100, 50)] // stretch
        public void ResizeFollowsTheChosenSide(int w, int h, ResizeBy by, int percent, int width, int height, YesNo keepAspect, int ew, int eh)
        {
            Ui.Run(() =>
            {
                Bitmap r = Transform(Props(p =>
                {
                    p.Resize = YesNo.Yes; p.ResizeBy = by; p.ResizePercentage = percent;
                    p.Width = width; p.Height = height; p.ResizeAndKeepAspectRatio = keepAspect;
                }), Picture(w, h, Color.White));
                Assert.Equal(new Size(ew, eh), r.Size);
                // (0.1, 0.1) lies inside the red top left quarter at every size, so that quarter
                // must still be there after resizing.
                Assert.True(Near(At(r, 0.1, 0.1), 255, 0, 0));
            });
        }

        /// <summary>
        /// Fx and fy locate where the red top left corner should end up; for example, clockwise 90
        /// carries it to the top right and 180 to the bottom right.
        /// </summary>
        [Theory]
        [InlineData(FlipStyle.Horizontal, RotateImage.NoRotate, 0.9, 0.1)]
        [InlineData(FlipStyle.Vertical, RotateImage.NoRotate, 0.1, 0.9)]
        [InlineData(FlipStyle.Both, RotateImage.NoRotate, 0.9, 0.9)]
        [InlineData(FlipStyle.None, RotateImage.Clockwise90deg, 0.9, 0.1)]
        [InlineData(FlipStyle.None, RotateImage.AntiClockWise90deg, 0.1, 0.9)]
        [InlineData(FlipStyle.None, RotateImage.Clockwise180deg, 0.9, 0.9)]
        public void FlipAndRotateMoveTheTopLeftCorner(FlipStyle flip, RotateImage rotate, double fx, double fy)
        {
            Ui.Run(() =>
            {
                Bitmap r = Transform(Props(p => { p.ArrangeFlipImage = flip; p.ArrangeRotate = rotate; }), Picture(80, 60, Color.White));
                // Quarter turns swap the sides, so 80 x 60 becomes 60 x 80.
                bool turned = rotate == RotateImage.Clockwise90deg || rotate == RotateImage.AntiClockWise90deg;
                Assert.Equal(turned ? new Size(60, 80) : new Size(80, 60), r.Size);
                Assert.True(Near(At(r, fx, fy), 255, 0, 0));
                // Whatever the flip or turn, the old top left corner must now be white.
                Assert.True(Near(At(r, 0.1, 0.1), 255, 255, 255));
            });
        }

        [Theory]
        [InlineData("gamma", 3f, -1)]
        [InlineData("brightness", 200f, 1)]
        [InlineData("brightness", -200f, -1)]
        [InlineData("contrast", 300f, -1)] // a dark grey gets darker
        [InlineData("contrast", 30f, 1)]   // and flattens toward the mid grey
        public void ToneAdjustmentsLightenOrDarken(string adjust, float value, int direction)
        {
            Ui.Run(() =>
            {
                Bitmap r = Transform(Props(p =>
                {
                    if (adjust == "gamma") { p.GammaAdjustment = YesNo.Yes; p.GammaValue = value; }
                    if (adjust == "brightness") { p.Brighten = YesNo.Yes; p.BrightenValue = (int)value; }
                    if (adjust == "contrast") { p.ContrastAdjustment = YesNo.Yes; p.ContrastValue = value; }
                }), Picture(80, 60, Color.FromArgb(90, 90, 90)));
                // (0.6, 0.6) is outside the red quarter, so it samples the grey-90 background.
                Color c = At(r, 0.6, 0.6);
                // Changes within 10 levels of 90 count as no change: G = 140 gives 1, 95 gives 0
                // and 40 gives -1.
                Assert.Equal(direction, Math.Sign(c.G - 90) * (Math.Abs(c.G - 90) > 10 ? 1 : 0));
            });
        }

        [Theory]
        [InlineData(EdgeDetectionType.Enhance)]
        [InlineData(EdgeDetectionType.Isolate)]
        public void EdgeDetectionMarksTheEdges(EdgeDetectionType type)
        {
            Ui.Run(() =>
            {
                // On black, the only edges are the borders of the red block, which ends at column
                // 19 and row 14.
                Bitmap r = Transform(Props(p => { p.EdgeDetectionEnabled = YesNo.Yes; p.EdgeDetectionType = type; p.EdgeDetectionValue = 200; }), Picture(80, 60, Color.Black));
                // The black row under the red block (row 15) lies on the edge: it turns red.
                Assert.True(r.GetPixel(10, 15).R > 200);
                // Flat areas: kept by Enhance, cleared to black by Isolate.
                Assert.True(Near(r.GetPixel(5, 5), type == EdgeDetectionType.Enhance ? 255 : 0, 0, 0));
                // (60, 40) is far from the block's borders, so both types must leave it black.
                Assert.True(Near(r.GetPixel(60, 40), 0, 0, 0));
            });
        }

        [Fact]
        public void EffectsRecolourEveryPixel()
        {
            Ui.Run(() =>
            {
                Bitmap src = Picture(80, 60, Color.FromArgb(40, 160, 220));
                // Run applies one effect and sepia tone to the same source: a (40, 160, 220)
                // background with the red block.
                Func<ImageEffect, SepiaTone, Bitmap> run = (e, t) => Transform(Props(p => { p.Effect = e; p.SepiaTone = t; }), src);

                Bitmap gray = run(ImageEffect.GrayScale, SepiaTone.Default);
                // Grey means all three channels are equal in every pixel.
                Assert.Equal(0, Count(gray, c => c.R != c.G || c.G != c.B));

                Bitmap negative = run(ImageEffect.Negative, SepiaTone.Default);
                Assert.True(Near(At(negative, 0.1, 0.1), 0, 255, 255));
                // Negative inverts each channel: 255 minus (40, 160, 220) gives (215, 95, 35), and
                // the red block becomes (0, 255, 255).
                Assert.True(Near(At(negative, 0.6, 0.6), 215, 95, 35));

                // Sepia: brown (red over green over blue); the older tones take out more blue.
                int lastBlue = 256;
                foreach (SepiaTone tone in new[] { SepiaTone.Default, SepiaTone.Old, SepiaTone.Older })
                {
                    Color c = At(run(ImageEffect.Sepia, tone), 0.6, 0.6);
                    Assert.True(c.R > c.G && c.G > c.B && c.B < lastBlue, tone + " " + c);
                    lastBlue = c.B;
                }

                // Black & White: only black and white pixels, light areas white, dark ones black.
                Bitmap bw = run(ImageEffect.BlackWhite, SepiaTone.Default);
                Assert.Equal(0, Count(bw, c => c.ToArgb() != Color.Black.ToArgb() && c.ToArgb() != Color.White.ToArgb()));
                // The light blue background becomes white and the red block becomes black.
                Assert.Equal(Color.White.ToArgb(), At(bw, 0.6, 0.6).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), At(bw, 0.1, 0.1).ToArgb());
            });
        }

        /// <summary>
        /// The last value is the frame thickness in pixels expected for each style.
        /// </summary>
        [Theory]
        [InlineData(ImageBorderStyles.Thin, ImageBorderColors.Black, 2)]
        [InlineData(ImageBorderStyles.Medium, ImageBorderColors.Gray, 4)]
        [InlineData(ImageBorderStyles.Thick, ImageBorderColors.White, 6)]
        [InlineData(ImageBorderStyles.Chunky, ImageBorderColors.Black, 20)]
        public void BorderFramesTheImage(ImageBorderStyles style, ImageBorderColors colour, int width)
        {
            Ui.Run(() =>
            {
                Bitmap r = Transform(Props(p => { p.BorderStyle = style; p.BorderColor = colour; }), Picture(200, 150, Color.Blue));
                Color expected = colour == ImageBorderColors.Black ? Color.Black : colour == ImageBorderColors.Gray ? Color.Gray : Color.White;
                // The four points are the innermost frame pixel on each side of the 200 x 150
                // picture; for Thin they are (100, 1), (1, 75), (100, 148) and (198, 75).
                foreach (Point edge in new[] { new Point(100, width - 1), new Point(width - 1, 75), new Point(100, 150 - width), new Point(200 - width, 75) })
                    Assert.Equal(expected.ToArgb(), r.GetPixel(edge.X, edge.Y).ToArgb());
                // One pixel past the frame the blue picture shows, and at (width+1, width+1) so
                // does the red block, which covers 50 x 37 from the corner.
                Assert.True(Near(r.GetPixel(100, width + 1), 0, 0, 255));
                Assert.True(Near(r.GetPixel(width + 1, width + 1), 255, 0, 0));
            });
        }

        /// <summary>Text pixels: their number, mean row, brightest and darkest grey value, and the x-y correlation.</summary>
        private static double[] TextPixels(Bitmap b, Color background)
        {
            // Text pixels are those whose green channel differs from the background's by 20 or
            // more; only green is compared.
            double n = 0, sx = 0, sy = 0, sxx = 0, syy = 0, sxy = 0, max = 0, min = 255;
            for (int y = 0; y < b.Height; y++)
                for (int x = 0; x < b.Width; x++)
                {
                    Color c = b.GetPixel(x, y);
                    if (Math.Abs(c.G - background.G) < 20) continue;
                    n++; sx += x; sy += y; sxx += x * x; syy += y * y; sxy += x * y;
                    max = Math.Max(max, c.G); min = Math.Min(min, c.G);
                }
            // This is the Pearson correlation of x and y over the text pixels; y grows downward,
            // so a negative value means the text rises to the right. If no pixel is text, n is 0
            // and the mean row and correlation come out NaN.
            double corr = (n * sxy - sx * sy) / Math.Sqrt((n * sxx - sx * sx) * (n * syy - sy * sy));
            return new[] { n, sy / n, max, min, corr };
        }

        [Fact]
        public void WatermarkTextIsPlacedAsChosen()
        {
            Ui.Run(() =>
            {
                // The black picture has no block, so every pixel that differs in green belongs to
                // the text.
                Bitmap src = Picture(200, 150, Color.Black, false);
                Func<Action<ImageProperties>, double[]> run = set => TextPixels(Transform(Props(p =>
                {
                    p.AddWatermarkText = YesNo.Yes; p.WatermarkText = "Watermark"; p.WatermarkTextTransparent = YesNo.No;
                    set(p);
                }), src), Color.Black);

                double[] bottom = run(p => { });
                double[] centred = run(p => p.WatermarkTextCentered = YesNo.Yes);
                double[] angled = run(p => { p.WatermarkTextCentered = YesNo.Yes; p.WatermarkTextAngleEnabled = YesNo.Yes; });
                double[] flood = run(p => { p.WatermarkTextCentered = YesNo.Yes; p.WatermarkTextFloodFilled = YesNo.Yes; });
                double[] atBottom = run(p => p.WatermarkTextFromEdge = DistanceFromEdge.Bottom);
                // On the 150-high picture the default placement must have a mean row below 100,
                // and centred text must have a mean row between 50 and 100.
                Assert.True(bottom[1] > 100 && centred[1] > 50 && centred[1] < 100, bottom[1] + " " + centred[1]);
                // Bottom placement must still draw more than half as many pixels as the centred
                // text, with a mean row in the lower third.
                Assert.True(atBottom[0] > centred[0] / 2 && atBottom[1] > 100, atBottom[0] + " " + atBottom[1]);
                // Level text leaves x and y almost uncorrelated, while angled text must correlate
                // below -0.3.
                Assert.True(Math.Abs(centred[4]) < 0.2 && angled[4] < -0.3, centred[4] + " " + angled[4]);
                // Flood fill must cover more than twice the pixels of the centred text.
                Assert.True(flood[0] > 2 * centred[0], flood[0] + " " + centred[0]);
                // Flood fill draws with the chosen font and size: small text leaves thin strokes.
                Bitmap small = Transform(Props(p =>
                {
                    p.AddWatermarkText = YesNo.Yes; p.WatermarkText = "Watermark"; p.WatermarkTextTransparent = YesNo.No; p.WatermarkTextFloodFilled = YesNo.Yes;
                    p.WatermarkTextFontSize = WatermarkFontSize.UserSelected; p.WatermarkTextFont = new Font("Arial", 8);
                }), src);
                // Thick counts bright pixels whose four neighbours are also bright; for example,
                // 600 text pixels allow at most 29 of them.
                int text = Count(small, c => c.G > 200), thick = 0;
                for (int y = 1; y < small.Height - 1; y++)
                    for (int x = 1; x < small.Width - 1; x++)
                        if (small.GetPixel(x, y).G > 200 && small.GetPixel(x - 1, y).G > 200 && small.GetPixel(x + 1, y).G > 200 && small.GetPixel(x, y - 1).G > 200 && small.GetPixel(x, y + 1).G > 200) thick++;
                Assert.True(text > 500 && thick * 20 < text, text + " " + thick);
            });
        }

        [Theory]
        [InlineData(WatermarkStyle.Mist, YesNo.No, YesNo.No, 244)]
        [InlineData(WatermarkStyle.Mist, YesNo.Yes, YesNo.No, 99)]
        [InlineData(WatermarkStyle.Mist, YesNo.Yes, YesNo.Yes, 45)]
        [InlineData(WatermarkStyle.LightBurn, YesNo.No, YesNo.No, 255 - 244)] // dark text
        public void WatermarkTextStrength(WatermarkStyle style, YesNo transparent, YesNo subtle, int strongest)
        {
            Ui.Run(() =>
            {
                // LightBurn draws dark text, so it is tested on white; Mist is tested on black.
                Color background = style == WatermarkStyle.LightBurn ? Color.White : Color.Black;
                double[] text = TextPixels(Transform(Props(p =>
                {
                    p.AddWatermarkText = YesNo.Yes; p.WatermarkText = "MIA"; p.WatermarkTextCentered = YesNo.Yes;
                    p.WatermarkTextStyle = style; p.WatermarkTextTransparent = transparent; p.WatermarkTextSubtle = subtle;
                }), Picture(200, 150, background, false)), background);
                // For light text the brightest green (index 2) is checked, and for dark text the
                // darkest (index 3), each within 4 of strongest.
                Assert.InRange(style == WatermarkStyle.LightBurn ? text[3] : text[2], strongest - 4, strongest + 4);
            });
        }

        /// <summary>Writes a w x h watermark: its left half pure green (shown as transparent), its right half red.</summary>
        private static string WatermarkFile(string path, int w, int h)
        {
            Bitmap b = new Bitmap(w, h);
            using (Graphics g = Graphics.FromImage(b))
            {
                g.Clear(Color.FromArgb(0, 255, 0));
                // Width w - w/2 also covers odd widths; for w = 20 the red half is columns 10-19.
                g.FillRectangle(Brushes.Red, w / 2, 0, w - w / 2, h);
            }
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            b.Save(path, ImageFormat.Png);
            return path;
        }

        [Theory]
        // position, size mode, transparent: a red point, a point where green left the image white
        [InlineData(LeftCenterRight.Left, TopCenterBottom.Top, WatermarkImageSizeMode.Normal, YesNo.No, 25, 15, 15, 15)]
        [InlineData(LeftCenterRight.Right, TopCenterBottom.Bottom, WatermarkImageSizeMode.Normal, YesNo.No, 185, 135, 175, 135)]
        [InlineData(LeftCenterRight.Center, TopCenterBottom.Center, WatermarkImageSizeMode.Normal, YesNo.No, 95, 65, 85, 65)]
        [InlineData(LeftCenterRight.Right, TopCenterBottom.Bottom, WatermarkImageSizeMode.ProportionalToImage, YesNo.No, 180, 125, 160, 125)]
        [InlineData(LeftCenterRight.Left, TopCenterBottom.Top, WatermarkImageSizeMode.StretchToFit, YesNo.No, 150, 75, 50, 75)]
        [InlineData(LeftCenterRight.Left, TopCenterBottom.Top, WatermarkImageSizeMode.Normal, YesNo.Yes, 25, 15, 15, 15)]
        public void WatermarkImageIsPlacedAsChosen(LeftCenterRight x, TopCenterBottom y, WatermarkImageSizeMode size, YesNo transparent, int redX, int redY, int clearX, int clearY)
        {
            Ui.Run(() =>
            {
                // The 20 x 10 watermark file is rewritten for every row into the shared folder.
                string file = WatermarkFile(Path.Combine(Dir, "wm.png"), 20, 10);
                // With transparency on, red at 80 percent over white keeps 20 percent of 255,
                // about 51, in the green and blue channels.
                Bitmap r = Transform(Props(p =>
                {
                    p.AddWatermarkImage = YesNo.Yes; p.WatermarkImage = file; p.WatermarkImageXPos = x; p.WatermarkImageYPos = y;
                    p.WatermarkImageSize = size; p.WatermarkImageTransparent = transparent; p.WatermarkImageSubtle = YesNo.No;
                }), Picture(200, 150, Color.White, false));
                // A transparent watermark is drawn at 80 percent over the white picture.
                Assert.True(Near(r.GetPixel(redX, redY), 255, transparent == YesNo.Yes ? 51 : 0, transparent == YesNo.Yes ? 51 : 0));
                // The clear point falls in the watermark's green half, which must leave the white
                // picture showing. StretchToFit spans the whole 200 x 150 picture, so its halves
                // meet at column 100.
                Assert.True(Near(r.GetPixel(clearX, clearY), 255, 255, 255));
            });
        }

        [Fact]
        public void LogoThemesDrawCopyPngFromTheOverlaysFolder()
        {
            Ui.Run(() =>
            {
                string overlays = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Overlays");
                // Copy.png is written into the Overlays folder under application data, and the
                // file is left there after the test.
                WatermarkFile(Path.Combine(overlays, "Copy.png"), 20, 10);
                ImageProperties props = Props(p => new ImageThemes().SetTheme(p, ImageTheme.CopyrightLogoDefaultBottomRight));
                Bitmap r = Transform(props, Picture(200, 150, Color.White, false));
                // The theme must set a watermark image path that exists, and (185, 135) near the
                // bottom right corner must no longer be white.
                Assert.True(File.Exists(props.WatermarkImage));
                Assert.NotEqual(Color.White.ToArgb(), r.GetPixel(185, 135).ToArgb());
            });
        }

        /// <summary>
        /// Each row gives the codec, source extension, expected new extension and expected leading
        /// bytes of the written file.
        /// </summary>
        [Theory]
        [InlineData(DestImageCodec.SameAsOriginal, ".png", ".png", "89-50-4E-47")]
        [InlineData(DestImageCodec.SameAsOriginal, ".jpg", ".jpg", "FF-D8-FF")]
        [InlineData(DestImageCodec.SameAsOriginal, ".tif", ".tif", "49-49-2A-00")]
        [InlineData(DestImageCodec.Jpeg, ".png", ".Jpg", "FF-D8-FF")]
        [InlineData(DestImageCodec.PNG, ".jpg", ".Png", "89-50-4E-47")]
        [InlineData(DestImageCodec.BMP, ".jpg", ".Bmp", "42-4D")]
        [InlineData(DestImageCodec.GIF, ".jpg", ".Gif", "47-49-46-38")]
        [InlineData(DestImageCodec.TIFF, ".jpg", ".Tiff", "49-49-2A-00")]
        public void OutputCodecSetsTheFileTypeAndPeekWritesNothing(DestImageCodec codec, string sourceExt, string ext, string magic)
        {
            Ui.Run(() =>
            {
                ImageProperties props = Props(p => p.ImageTypeResult = codec);
                Assert.Equal(ext, ImageTransformer.DeterminNewFileExtention(props, sourceExt));
                // For example, PNG from ".jpg" gives out-PNGjpg.Png, a different name for each
                // row.
                string target = "out-" + codec + sourceExt.Substring(1) + ext;
                // Dry run, preview and printing (Peek) leave no file behind.
                Transform(props, Picture(80, 60, Color.White), target, ProcessImageExecuter.Peek);
                Assert.False(File.Exists(Path.Combine(Dir, target)));
                Transform(props, Picture(80, 60, Color.White), target, ProcessImageExecuter.Final);
                // As many bytes are read as the hyphenated hex has pairs: "89-50-4E-47" has 11
                // characters, so 11 / 3 + 1 = 4.
                Assert.Equal(magic, BitConverter.ToString(File.ReadAllBytes(Path.Combine(Dir, target)), 0, magic.Length / 3 + 1));
            });
        }

        [Fact]
        public void LowerQualityWritesASmallerJpeg()
        {
            Ui.Run(() =>
            {
                Bitmap noisy = new Bitmap(80, 60);
                // Seed 1 makes the noise the same on every run, and random colours leave JPEG
                // little to compress, so quality settings change the size clearly.
                Random random = new Random(1);
                // I % 80 and i / 80 walk the 80 x 60 pixels row by row.
                for (int i = 0; i < 80 * 60; i++)
                    noisy.SetPixel(i % 80, i / 80, Color.FromArgb(random.Next(256), random.Next(256), random.Next(256)));
                Func<Quality, ImageCompression, long> size = (q, c) =>
                {
                    // Each call overwrites q.jpg and reads its length right after, so the three
                    // sizes must be taken one after another.
                    Transform(Props(p => { p.ImageTypeResult = DestImageCodec.Jpeg; p.ImageQuality = q; p.ImageCompression = c; }), noisy, "q.jpg", ProcessImageExecuter.Final);
                    return new FileInfo(Path.Combine(Dir, "q.jpg")).Length;
                };
                long max = size(Quality.Max, ImageCompression.None), high = size(Quality.High, ImageCompression.Low), low = size(Quality.Low, ImageCompression.High);
                // The size must fall strictly from maximum quality with no compression down to low
                // quality with high compression.
                Assert.True(max > high && high > low, max + " " + high + " " + low);
            });
        }
    }
}
