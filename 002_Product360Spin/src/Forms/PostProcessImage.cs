using AForge;
using AForge.Imaging.Filters;
using Product_360_Spin.Classes;
using Product_360_Spin.Helpers;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace Product_360_Spin.Forms
{
    /// <summary>
    /// Single shot pass over PostProcessClass's settings. The paths default to the project's
    /// folders; the step switches, relative image area, final size and levels are read from
    /// UserSettings, as the caller of PostProcess360Mode passes them. No form is shown.
    /// </summary>
    internal class PostProcessImage : PostProcessClass
    {
        public string TempPath;
        public string SourceFilename;
        public string DestinationFilename;

        public PostProcessImage(Project project)
        {
            SourcePath = project.ProductOriginalsPath;
            TempPath = project.ProductTempPath;
            DestinationPath = project.ProductModifiedPath;

            IsAutoCropImages = UserSettings.IsAutoCropImages;
            IsAutoResizeImages = UserSettings.IsAutoResizeImages;
            IsApplyLevels = UserSettings.IsApplyLevels;
            IsAutoSharpenImage = UserSettings.IsAutoSharpenImage;
            RelativeImageArea = UserSettings.RelativeImageArea;
            FinalImageSize = UserSettings.FinalImageSize;
            LevelsMin = UserSettings.LevelsMin;
            LevelsMax = UserSettings.LevelsMax;
        }

        /// <summary>
        /// Runs the shot named SourceFilename in TempPath through crop, resize, levels and
        /// sharpen, as PostProcess360Mode does, and saves it as a JPEG named
        /// DestinationFilename.FileExtension in DestinationPath. The shot is found by name
        /// alone, because FileExtension holds the output's extension.
        /// </summary>
        public void ProcessSingleImage()
        {
            string sourceFile = Directory.GetFiles(TempPath, SourceFilename + ".*").First();
            string destinationFile = Path.Combine(DestinationPath, DestinationFilename + "." + FileExtension.TrimStart('.'));
            Logger.Info(string.Format("Single image: Source file: {0}, Destination file: {1}", sourceFile, destinationFile));

            Bitmap image = new Bitmap(sourceFile);
            try
            {
                if (IsAutoCropImages)
                {
                    image = Replace(image, ImageProcessing.CropImage(image, CropBox, CropMultiplier, RelativeImageArea));
                    IsUseModified = true;
                }

                if (IsAutoResizeImages)
                {
                    // As in PostProcess360Mode, a size with a dimension that is not positive
                    // leaves the image its size.
                    if (FinalImageSize.Width > 0 && FinalImageSize.Height > 0)
                        image = Replace(image, ImageProcessing.resizeImage(image, FinalImageSize));

                    IsUseModified = true;
                }

                if (IsApplyLevels)
                {
                    var filter = new LevelsLinear();
                    filter.InRed = new IntRange(LevelsMin, LevelsMax);
                    filter.InGreen = new IntRange(LevelsMin, LevelsMax);
                    filter.InBlue = new IntRange(LevelsMin, LevelsMax);
                    filter.ApplyInPlace(image);

                    IsUseModified = true;
                }

                if (IsAutoSharpenImage)
                {
                    Sharpen sharpen = new Sharpen();
                    sharpen.ApplyInPlace(image);

                    IsUseModified = true;
                }

                image.Save(destinationFile, ImageFormat.Jpeg);
            }
            catch (Exception ee)
            {
                // A failure is only logged; the caller takes no result.
                Logger.Error("Post processing the single image failed", ee);
            }
            finally
            {
                image.Dispose();
            }
        }

        /// <summary>
        /// Disposes the previous step's bitmap and returns the next one.
        /// </summary>
        private static Bitmap Replace(Bitmap previous, Bitmap next)
        {
            previous.Dispose();
            return next;
        }
    }
}
