using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Imaging;

namespace MIA.Classes
{
    /// <summary>
    /// Colour matrices for the tonal steps and effects, drawing an image through a matrix,
    /// re-encoding at a quality, and unique output names.
    /// </summary>
    public static class FileIOHelper
    {
        /// <summary>
        /// Each of red, green and blue becomes the luminance 0.299 R + 0.587 G + 0.114 B.
        /// </summary>
        public static ColorMatrix GetGrayScaleColorMatrix()
        {
            return new ColorMatrix(new float[][] {
                new float[] { 0.299f, 0.299f, 0.299f, 0, 0 },
                new float[] { 0.587f, 0.587f, 0.587f, 0, 0 },
                new float[] { 0.114f, 0.114f, 0.114f, 0, 0 },
                new float[] { 0, 0, 0, 1, 0 },
                new float[] { 0, 0, 0, 0, 1 } });
        }

        /// <summary>
        /// The classic sepia matrix. Old and Older take more of the blue and some of the green
        /// out, for a browner, more faded tone.
        /// </summary>
        public static ColorMatrix GetSepiaColorMatrix(SepiaTone tone)
        {
            float g = 1f, b = 1f;
            switch (tone)
            {
                case SepiaTone.Old: g = 0.92f; b = 0.75f; break;
                case SepiaTone.Older: g = 0.82f; b = 0.55f; break;
            }
            return new ColorMatrix(new float[][] {
                new float[] { 0.393f, 0.349f * g, 0.272f * b, 0, 0 },
                new float[] { 0.769f, 0.686f * g, 0.534f * b, 0, 0 },
                new float[] { 0.189f, 0.168f * g, 0.131f * b, 0, 0 },
                new float[] { 0, 0, 0, 1, 0 },
                new float[] { 0, 0, 0, 0, 1 } });
        }

        /// <summary>
        /// Each colour channel becomes 1 minus itself. The argument is not used.
        /// </summary>
        public static ColorMatrix GetNegativeColorMatric(int i)
        {
            return new ColorMatrix(new float[][] {
                new float[] { -1, 0, 0, 0, 0 },
                new float[] { 0, -1, 0, 0, 0 },
                new float[] { 0, 0, -1, 0, 0 },
                new float[] { 0, 0, 0, 1, 0 },
                new float[] { 1, 1, 1, 0, 1 } });
        }

        /// <summary>
        /// Adds value / 400 to each colour channel: 400 turns the image white, -400 black.
        /// </summary>
        public static ColorMatrix GetBrightnessColorMatrix(int value)
        {
            float v = value / 400f;
            return new ColorMatrix(new float[][] {
                new float[] { 1, 0, 0, 0, 0 },
                new float[] { 0, 1, 0, 0, 0 },
                new float[] { 0, 0, 1, 0, 0 },
                new float[] { 0, 0, 0, 1, 0 },
                new float[] { v, v, v, 0, 1 } });
        }

        /// <summary>
        /// Scales each colour channel about the mid grey: 1 changes nothing, below 1 flattens,
        /// above 1 spreads the tones apart.
        /// </summary>
        public static ColorMatrix GetContrastColorMatrix(float value)
        {
            float t = (1f - value) / 2f;
            return new ColorMatrix(new float[][] {
                new float[] { value, 0, 0, 0, 0 },
                new float[] { 0, value, 0, 0, 0 },
                new float[] { 0, 0, value, 0, 0 },
                new float[] { 0, 0, 0, 1, 0 },
                new float[] { t, t, t, 0, 1 } });
        }

        /// <summary>
        /// Returns a new image of the same size, each pixel of the given one put through the
        /// matrix. The matrix is applied here rather than with ImageAttributes: libgdiplus (Mono)
        /// wraps negative offsets around, so darker brightness and higher contrast came out wrong.
        /// </summary>
        public static Image ConvertImageColorMatrix(Image image, ColorMatrix matrix)
        {
            float[,] m = new float[5, 5];
            for (int row = 0; row < 5; row++)
                for (int col = 0; col < 5; col++)
                    m[row, col] = matrix[row, col];

            Bitmap canvas = new Bitmap(image);
            BitmapData data = canvas.LockBits(new Rectangle(0, 0, canvas.Width, canvas.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            int[] pixels = new int[canvas.Width * canvas.Height];
            Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
            float[] v = new float[5];
            int[] n = new int[4];
            for (int i = 0; i < pixels.Length; i++)
            {
                // v is red, green, blue, alpha, 1 (0 to 1 each); n the new red, green, blue, alpha.
                v[0] = ((pixels[i] >> 16) & 255) / 255f;
                v[1] = ((pixels[i] >> 8) & 255) / 255f;
                v[2] = (pixels[i] & 255) / 255f;
                v[3] = ((pixels[i] >> 24) & 255) / 255f;
                v[4] = 1;
                for (int col = 0; col < 4; col++)
                {
                    float sum = 0;
                    for (int row = 0; row < 5; row++)
                        sum += v[row] * m[row, col];
                    n[col] = (int)Math.Round(Math.Max(0f, Math.Min(1f, sum)) * 255);
                }
                pixels[i] = (n[3] << 24) | (n[0] << 16) | (n[1] << 8) | n[2];
            }
            Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
            canvas.UnlockBits(data);
            return canvas;
        }

        /// <summary>
        /// Re-encodes the image with the codec ("jpeg", "png", ...) at the quality (0 to 100) and
        /// returns the decoded result.
        /// </summary>
        public static Image ReduceImageQuality(int quality, Image image, string codec)
        {
            ImageCodecInfo encoder = ImageTransformer.GetEncoderInfo("image/" + codec);
            EncoderParameters parameters = new EncoderParameters(1);
            parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)quality);
            MemoryStream stream = new MemoryStream();
            image.Save(stream, encoder, parameters);
            stream.Position = 0;
            // The stream stays open: the image reads from it.
            return Image.FromStream(stream);
        }

        /// <summary>
        /// Full path of name in folder; while a file holds it, " (1)", " (2)", ... is added
        /// before the extension.
        /// </summary>
        public static string GetUniqueFileName(string folder, string name)
        {
            string path = Path.Combine(folder, name);
            string stem = Path.GetFileNameWithoutExtension(name);
            string ext = Path.GetExtension(name);
            for (int i = 1; File.Exists(path); i++)
                path = Path.Combine(folder, stem + " (" + i + ")" + ext);
            return path;
        }
    }
}
