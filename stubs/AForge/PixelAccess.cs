// Stand-in for AForge.NET (support code): locked pixel access for 24 and 32 bpp bitmaps.

using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace AForge.Imaging
{
    /// <summary>
    /// Copies a bitmap's pixels out with LockBits, calls a visitor with the offset of each
    /// pixel's blue byte (then green, red, alpha), and writes the bytes back when asked.
    /// </summary>
    internal static class PixelAccess
    {
        public static int BytesPerPixel(Bitmap image)
        {
            switch (image.PixelFormat)
            {
                case PixelFormat.Format24bppRgb:
                    return 3;
                case PixelFormat.Format32bppRgb:
                case PixelFormat.Format32bppArgb:
                case PixelFormat.Format32bppPArgb:
                    return 4;
                default:
                    throw new ArgumentException("Unsupported pixel format: " + image.PixelFormat);
            }
        }

        /// <summary>
        /// Reads the whole image into a byte array, one row every stride bytes.
        /// </summary>
        public static byte[] Read(Bitmap image, out int stride)
        {
            BytesPerPixel(image);
            Rectangle rect = new Rectangle(0, 0, image.Width, image.Height);
            BitmapData data = image.LockBits(rect, ImageLockMode.ReadOnly, image.PixelFormat);
            try
            {
                stride = data.Stride;
                byte[] pixels = new byte[stride * image.Height];
                Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
                return pixels;
            }
            finally
            {
                image.UnlockBits(data);
            }
        }

        public static void Write(Bitmap image, byte[] pixels)
        {
            Rectangle rect = new Rectangle(0, 0, image.Width, image.Height);
            BitmapData data = image.LockBits(rect, ImageLockMode.WriteOnly, image.PixelFormat);
            try
            {
                Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
            }
            finally
            {
                image.UnlockBits(data);
            }
        }

        public static void ForEachPixel(Bitmap image, bool writeBack, Action<byte[], int> visit)
        {
            int bpp = BytesPerPixel(image);
            byte[] pixels = Read(image, out int stride);
            for (int y = 0; y < image.Height; y++)
            {
                int row = y * stride;
                for (int x = 0; x < image.Width; x++)
                {
                    visit(pixels, row + x * bpp);
                }
            }
            if (writeBack)
            {
                Write(image, pixels);
            }
        }
    }
}
