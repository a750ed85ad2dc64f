// Stand-in for AForge.NET's AForge.Imaging.ImageStatisticsHSL: only the luminance histogram.

using System.Drawing;
using AForge.Math;

namespace AForge.Imaging
{
    /// <summary>
    /// HSL statistics of a 24 or 32 bpp image. Luminance counts every pixel into 256 bins by
    /// its HSL lightness (max + min) / 2, so black is bin 0 and white bin 255.
    /// </summary>
    public class ImageStatisticsHSL
    {
        public ImageStatisticsHSL(Bitmap image)
        {
            int[] values = new int[256];
            PixelAccess.ForEachPixel(image, false, (pixels, i) =>
            {
                int b = pixels[i];
                int g = pixels[i + 1];
                int r = pixels[i + 2];
                int max = System.Math.Max(r, System.Math.Max(g, b));
                int min = System.Math.Min(r, System.Math.Min(g, b));
                values[(max + min) / 2]++;
            });
            Luminance = new ContinuousHistogram(values);
        }

        public ContinuousHistogram Luminance { get; }
    }
}
