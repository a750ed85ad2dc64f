/*
 * Runs the same post-processing pass as the 360 mode for a batch of images, differing in output
 * naming and in how progress is reported. The constructor creates and wires the worker. The base
 * form's Shown handler starts it via RunProcess, and the base completion handler maps the outcome
 * to results and closes the form. worker_DoWork loads each listed file in parallel, applies the
 * enabled crop, resize, levels and sharpen steps in that order, and saves the result under the
 * destination folder in the format its extension names.
 */
using AForge;
using AForge.Imaging;
using AForge.Imaging.Filters;
using Product_360_Spin.Classes;
using Product_360_Spin.Helpers;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Product_360_Spin.Forms
{
    public class PostProcessBatchMode : PostProcessBase
    {
        private System.ComponentModel.IContainer components;

        public PostProcessBatchMode() : base()
        {
            InitializeComponent();

            // Created here because the base form leaves worker null and RunProcess calls
            // RunWorkerAsync on it.
            worker = new System.ComponentModel.BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;

            worker.ProgressChanged += new ProgressChangedEventHandler(this.worker_ProgressChanged);
            worker.DoWork += new DoWorkEventHandler(this.worker_DoWork);
            // This class has no completion override, so the base worker_RunWorkerCompleted handles
            // the outcome.
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
            
        }

        protected override void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Counts every top-level file in SourcePath purely for the log line; the loop itself
            // uses FileCount and ImageFiles.
            int existingFiles = Directory.GetFiles(SourcePath, "*", SearchOption.TopDirectoryOnly).Length;
            Logger.Info(string.Format("At start of processing, {0} files in the Originals folder", existingFiles));
            
            // An exception in any iteration halts new iterations and surfaces as an
            // AggregateException, which becomes e.Error in the completion handler and yields
            // Cancel.
            Parallel.For(0, FileCount,
                // Execute the loop body for each iteration
                (i) =>
                {
                    // Progress is queued straight to the UI thread through IncrementProgress
                    // rather than through worker.ReportProgress, so worker_ProgressChanged does
                    // not fire in this mode.
                    IncrementProgress();
                    
                    string destinationFile = "";
                    // The product name gets a 1-based, four-digit counter and FileExtension after
                    // a dot: "shoe", index 4 and "png" give "shoe_0005.png", which is then saved
                    // as PNG data.
                    if (IsUseProductName)
                        destinationFile = string.Format("{0}_{1:D4}.{2}", UseProductName, i + 1, FileExtension);
                    else
                        destinationFile = ImageFiles[i];

                    string sourceFileName = Path.Combine(SourcePath, ImageFiles[i]);
                    string destinationFileName = Path.Combine(DestinationPath, destinationFile);
                    // The data is written in the format the file's extension names, so a .png file
                    // holds PNG data; .jpg and any other extension get JPEG.
                    string extension = Path.GetExtension(destinationFileName).ToLowerInvariant();
                    ImageFormat format = extension == ".png" ? ImageFormat.Png : extension == ".bmp" ? ImageFormat.Bmp :
                        extension == ".gif" ? ImageFormat.Gif : extension.StartsWith(".tif") ? ImageFormat.Tiff : ImageFormat.Jpeg;

                    Logger.Info(string.Format("Image {0}: Source file: {1}, Destination file: {2}", i, ImageFiles[i], destinationFile));

                    // Opens the source from disk; whichever bitmap image refers to after the steps
                    // below is disposed in the finally block.
                    Bitmap image = new Bitmap(sourceFileName);

                    if (IsAutoCropImages)
                    {
                        image = ImageProcessing.CropImage(image, CropBox, CropMultiplier, RelativeImageArea);

                        IsUseModified = true;
                    }

                    if (IsAutoResizeImages)
                    {
                        var scaled = FinalImageSize;
                        // A non-positive width or height leaves the size unchanged, though
                        // IsUseModified is still set.
                        if (scaled.Width > 0 && scaled.Height > 0)
                            image = ImageProcessing.resizeImage(image, scaled);

                        IsUseModified = true;
                    }

                    if (IsApplyLevels)
                    {
                        // Stretches each colour channel's input range LevelsMin..LevelsMax across
                        // the filter's output range, clipping values outside that range.
                        var filter = new LevelsLinear();
                        // set ranges
                        filter.InRed = new IntRange(LevelsMin, LevelsMax);
                        filter.InGreen = new IntRange(LevelsMin, LevelsMax);
                        filter.InBlue = new IntRange(LevelsMin, LevelsMax);

                        filter.ApplyInPlace(image);

                        IsUseModified = true;
                    }

                    if (IsAutoSharpenImage)
                    {
                        Sharpen sharpen = new Sharpen();
                        // Sharpens the pixels of the current bitmap in place, after any levels
                        // change.
                        sharpen.ApplyInPlace(image);

                        IsUseModified = true;
                    }
                    
                    try
                    {
                        // write the image to the appropriate path
                        image.Save(@destinationFileName, format);
                    }
                    catch (Exception ee)
                    {
                        // A failed save is logged and rethrown, so the run ends as an error
                        // (Cancel), not OK.
                        Logger.Error("Saving Post Processed image failed", ee);
                        throw;
                    }
                    finally
                    {
                        // Runs after both success and failure, releasing the bitmap and its source
                        // file before the iteration ends.
                        image.Dispose();
                    }
                });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Disposes only this class's container; base.Dispose handles the base form's own.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PostProcessBatchMode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(452, 117);
            this.Name = "PostProcessBatchMode";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
