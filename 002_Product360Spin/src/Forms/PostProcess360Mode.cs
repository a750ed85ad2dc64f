/*
 * Runs the image post-processing pass for a 360 spin set inside the progress form it inherits. The
 * constructor builds the BackgroundWorker and wires its three events to this class's handlers. The
 * base form's Shown handler then calls RunProcess, which starts the worker. worker_DoWork loads
 * every listed file in parallel, optionally crops, resizes, applies levels and sharpens it, then
 * saves it to the destination folder. When the worker finishes, worker_RunWorkerCompleted turns
 * cancellation, error or success into results and closes the form, and the base FormClosed handler
 * hands results on as DialogResult.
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
    public class PostProcess360Mode : PostProcessBase
    {
        private System.ComponentModel.IContainer components;

        public PostProcess360Mode() : base()
        {
            InitializeComponent();

            // The base form never creates worker, so it must be created here before RunProcess
            // calls RunWorkerAsync on it; without this that call would hit a null reference.
            worker = new System.ComponentModel.BackgroundWorker();
            // Progress reporting must be enabled, or the ReportProgress call in worker_DoWork
            // throws InvalidOperationException.
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;

            worker.ProgressChanged += new ProgressChangedEventHandler(this.worker_ProgressChanged);
            worker.DoWork += new DoWorkEventHandler(this.worker_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
        }

        protected override void worker_DoWork(object sender, DoWorkEventArgs e)
        {                          
            // we are in animation mode            
            int existingFiles = Directory.GetFiles(SourcePath, "*", SearchOption.TopDirectoryOnly).Length;
            // The count covers every file at the top level of SourcePath, not just those in
            // ImageFiles, and only feeds this log line.
            Logger.Info(string.Format("At start of processing, {0} files in the Originals folder", existingFiles));

            // Iterations run concurrently on pool threads in no set order, so the index i, not
            // finishing order, ties each source to its output name. An exception in any iteration
            // stops new ones from starting and leaves Parallel.For as an AggregateException, which
            // the worker hands to worker_RunWorkerCompleted as e.Error.
            Parallel.For(0, FileCount,
                // Execute the loop body for each iteration
                (i) =>
                {
                    // Passes the file index as the progress value; the ProgressChanged handler
                    // only logs it and advances the bar one step per call.
                    worker.ReportProgress(i);
                    
                    string destinationFile = "";
                    // Product names get a 1-based, four-digit counter and always a .jpg extension:
                    // with UseProductName "shoe", index 0 becomes "shoe_0001.jpg". Otherwise the
                    // source file name is reused in DestinationPath.
                    if (IsUseProductName)
                        destinationFile = string.Format("{0}_{1:D4}.jpg", UseProductName, i + 1);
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

                    // Whichever bitmap image refers to after the steps below is the one disposed
                    // in the finally block.
                    Bitmap image = new Bitmap(sourceFileName);

                    // Steps run in a fixed order (crop, resize, levels, sharpen), each working on
                    // the result of the one before, and each enabled step sets the shared
                    // IsUseModified flag.
                    if (IsAutoCropImages)
                    {
                        image = ImageProcessing.CropImage(image, CropBox, CropMultiplier, RelativeImageArea);
                        IsUseModified = true;
                    }

                    if (IsAutoResizeImages)
                    {
                        var scaled = FinalImageSize;
                        // A zero or negative width or height skips the resize, yet IsUseModified
                        // is still set below.
                        if (scaled.Width > 0 && scaled.Height > 0)
                            image = ImageProcessing.resizeImage(image, scaled);

                        IsUseModified = true;
                    }

                    if (IsApplyLevels)
                    {
                        // LevelsLinear stretches input values between LevelsMin and LevelsMax in
                        // each of red, green and blue across the filter's output range, so values
                        // below LevelsMin clip to the bottom and values above LevelsMax clip to
                        // the top.
                        var filter = new LevelsLinear();
                        // set ranges
                        filter.InRed = new IntRange(LevelsMin, LevelsMax);
                        filter.InGreen = new IntRange(LevelsMin, LevelsMax);
                        filter.InBlue = new IntRange(LevelsMin, LevelsMax);

                        // ApplyInPlace rewrites the pixels of image itself, so no second bitmap is
                        // produced by this step.
                        filter.ApplyInPlace(image);

                        IsUseModified = true;
                    }

                    if (IsAutoSharpenImage)
                    {
                        Sharpen sharpen = new Sharpen();
                        sharpen.ApplyInPlace(image);

                        IsUseModified = true;
                    }

                    // A failed save is logged and rethrown, so the run ends as an error (Cancel),
                    // not OK.
                    try
                    {
                        // write the image to the appropriate path
                        image.Save(@destinationFileName, format);
                    }
                    catch (Exception ee)
                    {
                        Logger.Error("Saving Post Processed image failed", ee);
                        // A bare throw keeps the original stack trace of the save error.
                        throw;
                    }
                    finally
                    {
                        // Runs whether or not the save failed, so the bitmap, and the source file
                        // it was loaded from, is released before the iteration ends.
                        image.Dispose();
                    }
                });
        }

        /// <summary>
        /// Maps the outcome exactly as the base handler does, differing only in the logged text.
        /// </summary>
        protected override void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            do
            {
            } while (worker.IsBusy);

            if (e.Cancelled)
            {
                results = DialogResult.Cancel;
            }
            else if (e.Error != null)
            {
                // For a failure inside Parallel.For, e.Error is the AggregateException, so this
                // logs its summary message; the inner save error was already logged with its
                // details.
                Logger.Error(string.Format("PostProcess360AnimationMode error: {0}", e.Error.Message));
                results = DialogResult.Cancel;
            }
            else
            {
                results = DialogResult.OK;
            }

            // Closing raises FormClosed, whose base handler copies results into DialogResult.
            Close();
        }

        private void PostProcess360AnimationMode_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.DialogResult = results;
        }

        protected override void Dispose(bool disposing)
        {
            // components holds only this subclass's own container; the base form's container is
            // disposed in base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
