using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Product_360_Spin.Helpers
{
    /// <summary>
    /// Crop and resize steps of post-processing. Both return a new bitmap and leave the source
    /// as it is.
    /// </summary>
    static class ImageProcessing
    {
        /// <summary>
        /// Crops the source to the crop box drawn on the displayed image. The box is relative to
        /// the displayed image area, so it is first clipped to that area and then scaled by the
        /// multiplier (source pixels per displayed pixel). For example, box (10,20) 100x50 with
        /// multiplier 4 cuts (40,80) 400x200. With no box, or nothing left after clipping, the
        /// result is an uncropped copy.
        /// </summary>
        public static Bitmap CropImage(Bitmap image, Rectangle cropBox, SizeF cropMultiplier, Rectangle relativeImageArea)
        {
            Rectangle box = Rectangle.Intersect(cropBox, new Rectangle(Point.Empty, relativeImageArea.Size));
            if (box.Width <= 0 || box.Height <= 0)
            {
                Logger.Info("CropImage(): no crop box, image left uncropped");
                return new Bitmap(image);
            }

            Rectangle source = new Rectangle(
                (int)Math.Round(box.X * cropMultiplier.Width),
                (int)Math.Round(box.Y * cropMultiplier.Height),
                (int)Math.Round(box.Width * cropMultiplier.Width),
                (int)Math.Round(box.Height * cropMultiplier.Height));
            source.Intersect(new Rectangle(Point.Empty, image.Size));

            if (source.Width <= 0 || source.Height <= 0)
            {
                Logger.Info("CropImage(): crop box has no size on the image, image left uncropped");
                return new Bitmap(image);
            }

            return image.Clone(source, image.PixelFormat);
        }

        /// <summary>
        /// Draws the source stretched to the given size with bicubic interpolation.
        /// </summary>
        public static Bitmap resizeImage(Bitmap image, Size size)
        {
            Bitmap result = new Bitmap(size.Width, size.Height);
            using (var g = Graphics.FromImage(result))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                g.CompositingQuality = CompositingQuality.HighQuality;
                g.DrawImage(image, new Rectangle(Point.Empty, size));
            }
            return result;
        }
    }
}
