using AForge;
using AForge.Imaging.Filters;
using System.Drawing;

namespace Product_360_Spin.ProcessGraphics
{
    /// <summary>
    /// Crop ratio choices and the levels adjustment used for the displayed image.
    /// </summary>
    public static class GraphicsProcessing
    {
        /// <summary>
        /// Aspect ratios in the order of the toolbar list, whose SelectedIndex is cast to this
        /// enum.
        /// </summary>
        public enum CropRatio
        {
            None,
            Original,
            Ratio1x1,
            Ratio2x3,
            Ratio3x4,
            Ratio4x5,
            Ratio5x7,
            Ratio9x16
        }

        /// <summary>
        /// Returns a copy of the image with min..max stretched to 0..255 on every channel. The
        /// source is left unchanged. For example, with 20..235 a grey of 20 becomes black.
        /// </summary>
        public static Bitmap setLinearColourLevels(Bitmap image, int min, int max)
        {
            Bitmap result = new Bitmap(image);

            var filter = new LevelsLinear();
            filter.InRed = new IntRange(min, max);
            filter.InGreen = new IntRange(min, max);
            filter.InBlue = new IntRange(min, max);
            filter.ApplyInPlace(result);

            return result;
        }
    }
}
