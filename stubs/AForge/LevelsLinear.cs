// Stand-in for AForge.NET's AForge.Imaging.Filters.LevelsLinear: input ranges per channel,
// output always 0..255.

using System.Drawing;

namespace AForge.Imaging.Filters
{
    /// <summary>
    /// Stretches each channel's input range linearly to 0..255. Values at or below Min become 0
    /// and values at or above Max become 255; e.g. with 20..235, 127 becomes 126.
    /// </summary>
    public class LevelsLinear
    {
        public IntRange InRed { get; set; } = new IntRange(0, 255);

        public IntRange InGreen { get; set; } = new IntRange(0, 255);

        public IntRange InBlue { get; set; } = new IntRange(0, 255);

        public void ApplyInPlace(Bitmap image)
        {
            byte[] red = BuildMap(InRed);
            byte[] green = BuildMap(InGreen);
            byte[] blue = BuildMap(InBlue);
            PixelAccess.ForEachPixel(image, true, (pixels, i) =>
            {
                pixels[i] = blue[pixels[i]];
                pixels[i + 1] = green[pixels[i + 1]];
                pixels[i + 2] = red[pixels[i + 2]];
            });
        }

        private static byte[] BuildMap(IntRange range)
        {
            byte[] map = new byte[256];
            for (int v = 0; v < 256; v++)
            {
                if (v <= range.Min)
                    map[v] = 0;
                else if (v >= range.Max)
                    map[v] = 255;
                else
                    map[v] = (byte)System.Math.Round((v - range.Min) * 255.0 / (range.Max - range.Min));
            }
            return map;
        }
    }
}
