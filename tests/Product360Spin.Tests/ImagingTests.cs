/*
 * Runs the imaging code on bitmaps built in the test and checks the results by pixel or by size.
 * The expected numbers are worked out by hand from the inputs. The cases start with the parts that
 * need no files: levels and the luminance histogram, the letterbox and pillarbox geometry of a
 * zoomed picture, point mapping in a PictureBox, and crop and resize. They end with the parts that
 * read and write files: PostProcessImage's single-shot pass and the animated GIF. Each test gets a
 * fresh GUID-named temp folder, made in the constructor and removed with its contents in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Product_360_Spin.Classes;
using Product_360_Spin.Forms;
using Product_360_Spin.Helpers;
using Product_360_Spin.ProcessGraphics;
using Xunit;

namespace Product360Spin.Tests
{
    /// <summary>
    /// Levels and histogram, zoom-mode geometry, crop and resize, the single shot pass and the
    /// animated GIF, on bitmaps made here in a temp folder.
    /// </summary>
    [Collection("Serial")]
    public class ImagingTests : IDisposable
    {
        /// <summary>
        /// The "N" format leaves 32 hex digits with no hyphens, a new folder for every test
        /// instance.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "ImagingTests-" + Guid.NewGuid().ToString("N"));

        public ImagingTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Left half one colour, right half another.
        /// </summary>
        private static Bitmap Halves(int width, int height, Color left, Color right)
        {
            // A 24-bit format has no alpha channel, so GetPixel always reads alpha 255 and the
            // ToArgb comparisons match fully opaque colours.
            var image = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            using (var g = Graphics.FromImage(image))
            using (var l = new SolidBrush(left))
            using (var r = new SolidBrush(right))
            {
                g.FillRectangle(l, 0, 0, width / 2, height);
                // The right half starts at width / 2 and takes the rest, so an odd width gives it
                // the extra column. For example, width 5 gives 2 on the left and 3 on the right.
                g.FillRectangle(r, width / 2, 0, width - width / 2, height);
            }
            return image;
        }

        [Fact]
        public void Levels_StretchMinMax_AndHistogramCountsLuminance()
        {
            using (var image = new Bitmap(4, 1, PixelFormat.Format24bppRgb))
            {
                image.SetPixel(0, 0, Color.FromArgb(10, 10, 10));
                image.SetPixel(1, 0, Color.FromArgb(90, 40, 200));
                image.SetPixel(2, 0, Color.FromArgb(150, 150, 150));
                image.SetPixel(3, 0, Color.FromArgb(255, 255, 255));

                // With the range 50 to 150, each channel maps as (v - 50) * 255 / 100, clamped to
                // 0..255. So 10 goes to 0, and both 150 and 255 go to 255.
                using (Bitmap levelled = GraphicsProcessing.setLinearColourLevels(image, 50, 150))
                {
                    Assert.Equal(Color.FromArgb(0, 0, 0).ToArgb(), levelled.GetPixel(0, 0).ToArgb());
                    // (90 - 50) * 255 / 100 = 102; 40 is below the range, 200 above it.
                    Assert.Equal(Color.FromArgb(102, 0, 255).ToArgb(), levelled.GetPixel(1, 0).ToArgb());
                    // 150 is the top of the range, so all three channels reach 255.
                    Assert.Equal(Color.White.ToArgb(), levelled.GetPixel(2, 0).ToArgb());
                    // The source pixel is unchanged, so the levels come back in a new bitmap.
                    Assert.Equal(Color.FromArgb(90, 40, 200).ToArgb(), image.GetPixel(1, 0).ToArgb());

                    // HSL lightness (max + min) / 2: 0, 127, 255 and 255.
                    int[] hist = new AForge.Imaging.ImageStatisticsHSL(levelled).Luminance.Values;
                    // One bin for each lightness value, 0 to 255.
                    Assert.Equal(256, hist.Length);
                    Assert.Equal(1, hist[0]);
                    Assert.Equal(1, hist[127]);
                    Assert.Equal(2, hist[255]);
                }
            }
        }

        [Fact]
        public void ZoomMode_AreaAndMousePoints_LetterboxedAndPillarboxed()
        {
            // A wide image in a square box is letterboxed: 500x250 with 125 above and below.
            Size box = new Size(500, 500), wide = new Size(2000, 1000);
            // The scale is the smaller of 500/2000 and 500/1000, which is 0.25. That gives
            // 500x250, with (500 - 250) / 2 = 125 above.
            Assert.Equal(new Rectangle(0, 125, 500, 250), ImageHelper.GetRelativeImageDimensionsXYZoomMode(box, wide));
            // Subtracting the area's corner: (100, 225) - (0, 125) = (100, 100), still in display
            // pixels.
            Assert.Equal(new Point(100, 100), ImageHelper.GetRelativeMousePositionInZoomMode(new Point(100, 225), box, wide));
            Assert.Equal(new Point(100, 100), ImageHelper.GetMousePositionOnImageZoomMode(new Point(100, 225), box, wide));
            // Above the image the relative point goes negative (50 - 125 = -75), while the
            // on-image version below reports (-1, -1) instead.
            Assert.Equal(new Point(100, -75), ImageHelper.GetRelativeMousePositionInZoomMode(new Point(100, 50), box, wide));
            Assert.Equal(new Point(-1, -1), ImageHelper.GetMousePositionOnImageZoomMode(new Point(100, 50), box, wide));

            // A square image in a wide box is pillarboxed: 200x200 with 100 at each side.
            Size wideBox = new Size(400, 200), square = new Size(300, 300);
            // The scale is the smaller of 400/300 and 200/300, which is 2/3. The 300x300 image
            // becomes 200x200, with (400 - 200) / 2 = 100 at each side.
            Assert.Equal(new Rectangle(100, 0, 200, 200), ImageHelper.GetRelativeImageDimensionsXYZoomMode(wideBox, square));
            // (150 - 100, 20) = (50, 20) stays in display pixels; it is not scaled up to the
            // 300x300 image's (75, 30).
            Assert.Equal(new Point(50, 20), ImageHelper.GetMousePositionOnImageZoomMode(new Point(150, 20), wideBox, square));
            // x = 350 is past the image's right edge at 300, so the point is outside.
            Assert.Equal(new Point(-1, -1), ImageHelper.GetMousePositionOnImageZoomMode(new Point(350, 20), wideBox, square));

            // No image size yet gives an empty area.
            Assert.Equal(Rectangle.Empty, ImageHelper.GetRelativeImageDimensionsXYZoomMode(box, new Size()));
        }

        [Fact]
        public void TranslateMouseXY_ImageCornerInCentredAndZoomedBoxes()
        {
            using (var box = new System.Windows.Forms.PictureBox { Size = new Size(200, 100), Image = new Bitmap(100, 50) })
            {
                // Centred, the 100x50 image starts at (50,25).
                Assert.Equal(new Point(0, 0), TranslateMouseXY.getCentreImageXY(box, new Point(50, 25)));

                // Zoomed, a 100x100 image is drawn 100x100 at (50,0).
                box.Image = new Bitmap(100, 100);
                // Zooming 100x100 into 200x100 scales by the smaller of 2 and 1, which is 1,
                // leaving (200 - 100) / 2 = 50 at the left. This call maps the other way, from
                // image point to control point.
                Assert.Equal(new Point(50, 0), TranslateMouseXY.getZoomControlXY(box, new Point(0, 0)));
            }
        }

        [Fact]
        public void CropImage_ScalesTheDisplayedBox_AndResizeStretches()
        {
            // A 400x200 source shown 100x50: each displayed pixel is 4 source pixels.
            using (Bitmap source = Halves(400, 200, Color.Red, Color.Blue))
            {
                // The area is where the image is drawn, starting at x = 20, and the multiplier
                // turns display pixels into source pixels.
                var area = new Rectangle(20, 0, 100, 50);
                var multiplier = new SizeF(4, 4);

                // The box is taken in display coordinates of the image itself: 50 * 4 = 200 is
                // exactly where blue starts. Its 50x50 becomes 200x200.
                using (Bitmap right = ImageProcessing.CropImage(source, new Rectangle(50, 0, 50, 50), multiplier, area))
                {
                    Assert.Equal(new Size(200, 200), right.Size);
                    Assert.Equal(Color.Blue.ToArgb(), right.GetPixel(0, 0).ToArgb());
                }

                // A box past the area's right edge is clipped to it: 75..100 becomes 300..400.
                using (Bitmap clipped = ImageProcessing.CropImage(source, new Rectangle(75, 10, 50, 20), multiplier, area))
                {
                    // The height is not clipped: 20 * 4 = 80.
                    Assert.Equal(new Size(100, 80), clipped.Size);
                }

                // An empty box means no crop, and the whole source comes back.
                using (Bitmap whole = ImageProcessing.CropImage(source, Rectangle.Empty, multiplier, area))
                {
                    Assert.Equal(source.Size, whole.Size);
                }

                // Resizing stretches without keeping the aspect: 400x200 (2:1) becomes 40x10
                // (4:1).
                using (Bitmap small = ImageProcessing.resizeImage(source, new Size(40, 10)))
                {
                    Assert.Equal(new Size(40, 10), small.Size);
                    // The halves meet at x = 20, so x = 5 is red and x = 35 is blue.
                    Assert.Equal(Color.Red.ToArgb(), small.GetPixel(5, 5).ToArgb());
                    Assert.Equal(Color.Blue.ToArgb(), small.GetPixel(35, 5).ToArgb());
                }
            }
        }

        [Fact]
        public void PostProcessImage_CropsResizesAndLevelsTheTempShot()
        {
            var project = new Project("Shot", dir);
            project.CreateDirectories();
            using (Bitmap shot = Halves(80, 40, Color.FromArgb(60, 60, 60), Color.FromArgb(200, 200, 200)))
            {
                // The shot is saved in Temp, and SourceFilename names it without the extension,
                // which FileExtension supplies.
                shot.Save(Path.Combine(project.ProductTempPath, "IMG_1.jpg"), ImageFormat.Jpeg);
            }
            UserSettings.IsAutoCropImages = true;
            UserSettings.IsAutoResizeImages = true;
            UserSettings.IsApplyLevels = true;
            UserSettings.IsAutoSharpenImage = false;
            // The displayed area is 40x20, half the 80x40 shot, matching the multiplier of 2.
            UserSettings.RelativeImageArea = new Rectangle(0, 0, 40, 20);
            UserSettings.FinalImageSize = new Size(10, 10);
            UserSettings.LevelsMin = 0;
            UserSettings.LevelsMax = 100;

            // The box is the left half of the 40x20 display, so the dark half of the shot.
            var p = new PostProcessImage(project)
            {
                CropBox = new Rectangle(0, 0, 20, 20),
                CropMultiplier = new SizeF(2, 2),
                SourceFilename = "IMG_1",
                DestinationFilename = "Shot_0001",
                FileExtension = "jpg"
            };
            // Crop 20x20 * 2 gives a 40x40 slice of the dark left half. It is resized to 10x10,
            // then levelled, with sharpening off.
            p.ProcessSingleImage();

            // The result goes to the Modified folder under DestinationFilename plus the extension.
            string output = Path.Combine(project.ProductModifiedPath, "Shot_0001.jpg");
            using (var result = new Bitmap(output))
            {
                // The final size comes from FinalImageSize, whatever the crop was.
                Assert.Equal(new Size(10, 10), result.Size);
                // Grey 60 stretched by 0..100 becomes about 153.
                Assert.InRange(result.GetPixel(5, 5).G, 140, 166);
            }
            // After the pass, the test expects the processed copy to be marked as the one to use.
            Assert.True(p.IsUseModified);
        }

        [Fact]
        public void AnimatedGif_HasOneFramePerFileInOrder_WithTheDelayAndLoop()
        {
            var colours = new[] { Color.Red, Color.Lime, Color.Blue };
            var files = new List<string>();
            for (int i = 0; i < colours.Length; i++)
            {
                using (Bitmap frame = Halves(30, 20, colours[i], Color.White))
                {
                    // Only names are passed; BuildAnimatedGifImage joins them with the folder it
                    // is given.
                    string name = string.Format("f{0}.png", i);
                    frame.Save(Path.Combine(dir, name), ImageFormat.Png);
                    files.Add(name);
                }
            }
            // The frame delay is given in milliseconds here and stored in the GIF in hundredths of
            // a second: 250 becomes 25.
            UserSettings.GIFAnimationRate = 250;
            string gifPath = Path.Combine(dir, "spin.gif");

            using (var gif = GIF.BuildAnimatedGifImage(dir, files))
            {
                gif.Save(gifPath);
            }

            using (var image = Image.FromFile(gifPath))
            {
                Assert.Equal(3, image.GetFrameCount(FrameDimension.Time));
                // Frame delay in hundredths of a second (libgdiplus reports the first frame's).
                Assert.Equal(25, BitConverter.ToInt32(image.GetPropertyItem(0x5100).Value, 0));
                // 0x5101 is GDI+'s loop count property; 0 in a GIF means loop without end.
                Assert.Equal(0, BitConverter.ToInt16(image.GetPropertyItem(0x5101).Value, 0));
                for (int i = 0; i < colours.Length; i++)
                {
                    image.SelectActiveFrame(FrameDimension.Time, i);
                    using (var frame = new Bitmap(image))
                    {
                        // Each frame must keep its own colour on the left half, at x = 2, and
                        // white on the right, at x = 25 (the halves meet at 15), in the order the
                        // files were given.
                        Assert.Equal(colours[i].ToArgb(), frame.GetPixel(2, 2).ToArgb());
                        Assert.Equal(Color.White.ToArgb(), frame.GetPixel(25, 15).ToArgb());
                    }
                }
            }

            // An empty file list must throw, not give a GIF with no frames.
            Assert.Throws<InvalidOperationException>(() => GIF.BuildAnimatedGifImage(dir, new List<string>()));
        }
    }
}
