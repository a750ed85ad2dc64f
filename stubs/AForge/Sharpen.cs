// Stand-in for AForge.NET's AForge.Imaging.Filters.Sharpen: 3x3 sharpening convolution.

using System.Drawing;

namespace AForge.Imaging.Filters
{
    /// <summary>
    /// Convolves each colour channel with the kernel 0 -1 0 / -1 5 -1 / 0 -1 0. Edge pixels reuse
    /// their nearest neighbour inside the image; alpha is left as it is.
    /// </summary>
    public class Sharpen
    {
        public void ApplyInPlace(Bitmap image)
        {
            int bpp = PixelAccess.BytesPerPixel(image);
            byte[] source = PixelAccess.Read(image, out int stride);
            byte[] result = (byte[])source.Clone();
            int width = image.Width;
            int height = image.Height;

            for (int y = 0; y < height; y++)
            {
                int up = (y > 0 ? y - 1 : y) * stride;
                int row = y * stride;
                int down = (y < height - 1 ? y + 1 : y) * stride;
                for (int x = 0; x < width; x++)
                {
                    int left = (x > 0 ? x - 1 : x) * bpp;
                    int centre = x * bpp;
                    int right = (x < width - 1 ? x + 1 : x) * bpp;
                    for (int c = 0; c < 3; c++)
                    {
                        int value = 5 * source[row + centre + c]
                            - source[up + centre + c] - source[down + centre + c]
                            - source[row + left + c] - source[row + right + c];
                        result[row + centre + c] = (byte)(value < 0 ? 0 : (value > 255 ? 255 : value));
                    }
                }
            }

            PixelAccess.Write(image, result);
        }
    }
}
