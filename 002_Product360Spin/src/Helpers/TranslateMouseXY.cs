using System;
using System.Drawing;
using System.Windows.Forms;

namespace Product_360_Spin.Helpers
{
    /// <summary>
    /// Converts between mouse coordinates and image pixel coordinates for each PictureBox size
    /// mode. A null box or a box with no image returns the input point unchanged.
    /// </summary>
    class TranslateMouseXY
    {
        /// <summary>
        /// get the image X Y from the mouse X Y for images in Normal mode
        /// </summary>
        public static Point getCentreImageXY(PictureBox pictureBox, Point mouse)
        {
            if (pictureBox == null)
                return mouse;

            if (pictureBox.Image == null)
                return mouse;

            int image_width = pictureBox.Image.Width;
            int image_height = pictureBox.Image.Height;
            int width = pictureBox.Width;
            int height = pictureBox.Height;

            int x = mouse.X;
            int y = mouse.Y;

            // The image is centred, so it starts half the size difference in from the box's edge
            // (negative when the image is larger). Integer division drops the half pixel.
            int padX = (width - image_width) / 2;
            int padY = (height - image_height) / 2;

            return new Point(x - padX, y - padY);
        }

        /// <summary>
        /// get the image X Y from the mouse X Y for images in fill mode
        /// </summary>
        public static Point getStretchImageXY(PictureBox pictureBox, Point mouse)
        {
            if (pictureBox == null)
                return mouse;

            if (pictureBox.Image == null)
                return mouse;

            float image_width = pictureBox.Image.Width;
            float image_height = pictureBox.Image.Height;
            float width = pictureBox.Width;
            float height = pictureBox.Height;

            float x = mouse.X;
            float y = mouse.Y;

            try
            {
                // Each axis is scaled separately because stretch mode ignores the aspect ratio.
                // For example, an image 1920x1080 in a box 960x540 gives ratio 2, so the mouse
                // point (100,50) becomes (200,100).
                Single ratioX = image_width / width;
                Single ratioY = image_height / height;

                // Math.Round with no mode rounds halves to the even neighbour.
                x = (float)Math.Round(x * ratioX, 0);
                y = (float)Math.Round(y * ratioY, 0);

            }
            catch (DivideByZeroException ee)
            {
                Logger.Error("getStretchImageXY(): ", ee);
                return mouse;
            }
            catch (Exception ee)
            {
                Logger.Error("getStretchImageXY", ee);
                return mouse;
            }

            return new Point((int)x, (int)y);
        }

        /// <summary>
        /// get the image X Y from the mouse X Y for images in zoom mode
        /// </summary>
        public static Point getZoomImageXY(PictureBox pictureBox, Point mouse)
        {
            if (pictureBox == null)
                return mouse;

            if (pictureBox.Image == null)
                return mouse;

            float image_width = pictureBox.Image.Width;
            float image_height = pictureBox.Image.Height;
            float width = pictureBox.Width;
            float height = pictureBox.Height;

            float x = mouse.X;
            float y = mouse.Y;

            try
            {
                // For example, an image 2000x1000 in a box 500x500 gives ratio 4, the image is
                // shown 500x250 and padY is 125, so the mouse point (100,225) becomes (400,400).
                RectangleF area = getZoomImageArea(new SizeF(width, height), new SizeF(image_width, image_height));
                float ratio = image_width / area.Width;

                x = (float)Math.Round((x - area.X) * ratio, 0);
                y = (float)Math.Round((y - area.Y) * ratio, 0);
            }
            catch (DivideByZeroException ee)
            {
                Logger.Error("getZoomImageXY(): ", ee);
                return mouse;
            }
            catch (Exception ee)
            {
                Logger.Error("getZoomImageXY(): ", ee);
                return mouse;
            }

            return new Point((int)x, (int)y);
        }

        /// <summary>
        /// get the area, in box coordinates, that a zoom mode box of the given size draws the
        /// image in. The aspect test picks the letterboxed axis: an image 2000x1000 in a box
        /// 500x500 is drawn 500x250 at (0,125).
        /// </summary>
        public static RectangleF getZoomImageArea(SizeF box, SizeF image)
        {
            float image_aspect = image.Width / image.Height;
            float pictureBox_aspect = box.Width / box.Height;

            if (image_aspect > pictureBox_aspect)
            {
                // The image is wider than the PictureBox.
                float ratio = image.Width / box.Width;
                float padY = (box.Height - image.Height / ratio) / 2;
                return new RectangleF(0, padY, box.Width, image.Height / ratio);
            }
            else
            {
                // The PictureBox is wider than the Image.
                float ratio = image.Height / box.Height;
                float padX = (box.Width - image.Width / ratio) / 2;
                return new RectangleF(padX, 0, image.Width / ratio, box.Height);
            }
        }

        /// <summary>
        /// get the Control X Y from the image X Y for images in zoom mode
        /// </summary>
        public static Point getZoomControlXY(PictureBox pictureBox, Point image)
        {
            if (pictureBox == null)
                return image;

            if (pictureBox.Image == null)
                return image;

            float image_width = pictureBox.Image.Width;
            float image_height = pictureBox.Image.Height;
            float width = pictureBox.Width;
            float height = pictureBox.Height;

            float x = image.X;
            float y = image.Y;

            try
            {
                float image_aspect = image_width / image_height;
                float pictureBox_aspect = width / height;

                if (image_aspect > pictureBox_aspect)
                {
                    // The image is wider than the PictureBox.
                    float ratio = image_width / width;
                    float padY = (height - image_height / ratio) / 2;

                    x = (float)Math.Round(x / ratio, 0);
                    y = (float)Math.Round(y / ratio + padY, 0);
                }
                else
                {
                    // The PictureBox is wider than the Image.
                    float ratio = image_height / height;
                    float padX = (width - image_width / ratio) / 2;

                    x = (float)Math.Round(x / ratio + padX, 0);
                    y = (float)Math.Round(y / ratio, 0);
                }
            }
            catch (DivideByZeroException ee)
            {
                Logger.Error(ee.Message);
                return image;
            }
            catch (Exception ee)
            {
                Logger.Error(ee.Message);
                return image;
            }

            return new Point((int)x, (int)y);
        }
    }
}
