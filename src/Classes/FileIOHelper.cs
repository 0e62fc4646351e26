using System.Drawing;
using System.Drawing.Imaging;
namespace MIA.Classes
{
    // PLACEHOLDER: to be written
    public static class FileIOHelper
    {
        public static ColorMatrix GetGrayScaleColorMatrix() { return new ColorMatrix(); }
        public static ColorMatrix GetSepiaColorMatrix(SepiaTone tone) { return new ColorMatrix(); }
        public static ColorMatrix GetNegativeColorMatric(int i) { return new ColorMatrix(); }
        public static ColorMatrix GetBrightnessColorMatrix(int v) { return new ColorMatrix(); }
        public static ColorMatrix GetContrastColorMatrix(float v) { return new ColorMatrix(); }
        public static Image ConvertImageColorMatrix(Image image, ColorMatrix m) { return image; }
        public static Image ReduceImageQuality(int quality, Image image, string codec) { return image; }
        public static string GetUniqueFileName(string folder, string name) { return System.IO.Path.Combine(folder, name); }
    }
}
