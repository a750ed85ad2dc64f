using System;
using System.Drawing;

namespace Product_360_Spin.Helpers
{
    /// <summary>
    /// Zoom-mode PictureBox geometry from the box and image sizes alone. The arithmetic is
    /// TranslateMouseXY's; points are given relative to the area the image is drawn in, the same
    /// coordinates the crop box uses.
    /// </summary>
    static class ImageHelper
    {
        /// <summary>
        /// The rectangle a Zoom-mode box draws the image in, centred like PictureBox does. For
        /// example, an image 2000x1000 in a box 500x500 gives (0,125) 500x250. An empty size
        /// gives an empty rectangle.
        /// </summary>
        public static Rectangle GetRelativeImageDimensionsXYZoomMode(Size control, Size image)
        {
            if (control.Width <= 0 || control.Height <= 0 || image.Width <= 0 || image.Height <= 0)
                return Rectangle.Empty;

            RectangleF area = TranslateMouseXY.getZoomImageArea(control, image);
            int width = (int)Math.Round(area.Width);
            int height = (int)Math.Round(area.Height);
            return new Rectangle((control.Width - width) / 2, (control.Height - height) / 2, width, height);
        }

        /// <summary>
        /// The mouse point relative to the image area's top left corner. Points off the image
        /// are not clipped, so they can be negative or beyond the area.
        /// </summary>
        public static Point GetRelativeMousePositionInZoomMode(Point mouse, Size control, Size image)
        {
            Rectangle area = GetRelativeImageDimensionsXYZoomMode(control, image);
            return new Point(mouse.X - area.X, mouse.Y - area.Y);
        }

        /// <summary>
        /// The mouse point relative to the image area, or (-1,-1) when it is not over the image.
        /// </summary>
        public static Point GetMousePositionOnImageZoomMode(Point mouse, Size control, Size image)
        {
            Rectangle area = GetRelativeImageDimensionsXYZoomMode(control, image);
            if (!area.Contains(mouse))
                return new Point(-1, -1);

            return new Point(mouse.X - area.X, mouse.Y - area.Y);
        }
    }
}
