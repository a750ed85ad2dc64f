/*
 * Builds the thumbnail strip from a project's original pictures, keeps histogram levels in step
 * across a range slider, two text boxes, the project and UserSettings, and wires up menus,
 * turntable controls, aspect-ratio choices and three mode-dependent operation buttons on the main
 * form. Several bool fields on the form coordinate the level handlers: the mouse state on the
 * slider, whether a box's text was typed, whether a box should be validated on leaving, and
 * whether a reset is writing the slider. Aspect ratios are kept in UserSettings either as a
 * width/height pair or as a ready ratio with height zero, and GetAspectRatio reads both forms.
 * Script and GIF generation check for images first, then for a jQuery 3 file name, and then hand
 * the work to GenerateScripts or GIF.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Product_360_Spin.Forms;
using Product_360_Spin.Helpers;
using Product_360_Spin.ProcessGraphics;
using Image = System.Drawing.Image;
using Product_360_Spin.Classes;
using LighthouseHelpers.Helpers;
using Product_360_Spin.IOProcessing;
using System.Linq;

namespace Product_360_Spin
{
    public partial class Form1 : Form
    {
        #region User interface support
        /// <summary>
        /// Loads one original picture, computes its luminance histogram, draws a 120x80 thumbnail
        /// and appends the thumbnail to p.Thumbnails, the histogram to p.Histograms and a named
        /// item to lvThumbnails; the pb progress bar shows each stage.
        /// </summary>
        private void AddThumbnail(Product_360_Spin.Classes.Project p, string ImageName, StandardProgressBar pb)
        {
            Bitmap thumb;
            // A project with no image files gets no thumbnail list set up and no controls enabled.
            if (p.GetImageFileCount() == 0) return;

            string picture = Path.Combine(p.ProductOriginalsPath, ImageName);
            // The new thumbnail's index is the number of thumbnails already in the list, so a
            // picture that failed to load earlier does not shift later items. Example: with 4
            // thumbnails the new item uses ImageIndex 4, the fifth image in the list.
            int numThumbs = p.Thumbnails == null ? 0 : p.Thumbnails.Images.Count;

            // The image list is created on the first call and reused on later ones, so thumbnails
            // build up across calls for the same project.
            if (p.Thumbnails == null) p.Thumbnails = new ImageList();
            p.Thumbnails.ImageSize = new Size(120, 80);
            lvThumbnails.LargeImageList = p.Thumbnails;

            try
            {
                // A picture that is missing or cannot be decoded throws here, and the catch below
                // only logs it, so that file gets no thumbnail, histogram or list item.
                using (var bm = Image.FromFile(picture))
                {
                    pb.Message("Picture: " + ImageName + " - Calculating luminance histogram");
                    // AForge's ImageStatisticsHSL gives the luminance histogram; Values holds one
                    // count per luminance level.
                    int[] hist = new AForge.Imaging.ImageStatisticsHSL((Bitmap)bm).Luminance.Values;

                    pb.Message("Picture: " + ImageName + " - Generating thumbnail");
                    thumb = new Bitmap(120, 80);
                    using (var g = Graphics.FromImage(thumb))
                    {
                        g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                        g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                        g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

                        // The whole picture is stretched into 120x80 without keeping its aspect
                        // ratio, so a square source ends up squashed vertically.
                        g.DrawImage(bm, new Rectangle(0, 0, 120, 80));
                        // The thumbnail and the histogram are added together, only after loading
                        // and drawing have succeeded, so index i in Thumbnails and index i in
                        // Histograms always come from the same picture.
                        p.Thumbnails.Images.Add(thumb);
                        p.Histograms.Add(hist);

                        ListViewItem item = new ListViewItem(ImageName);
                        // ImageIndex is the thumbnail just added. If an image fails to load and
                        // the catch runs, no image and no item are added.
                        item.ImageIndex = numThumbs;
                        lvThumbnails.Items.Add(item);
                    }
                    bm.Dispose();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }

            // Runs even when this picture failed, so toolstrip controls and original image values
            // are set up as long as the project reports any image files.
            if (p.GetImageFileCount() > 0)
            {
                p.SetOriginalImageValues();
                EnableToolstripControls();
                lvThumbnails.LargeImageList = p.Thumbnails;
            }
        }
          

        /// <summary>
        /// This function is called to reload the thumbnail images (Originals Path)
        /// </summary>
        /// <param name="p"></param>
        private void ReloadThumbnails(Classes.Project p)
        {
            string picture = Path.Combine(new string[] { project.ProductOriginalsPath });

            if (p.GetImageFileCount() == 0) return;

            // Clear the current list
            lvThumbnails.Clear();
            // After Clear the list view is empty, but p.Thumbnails is not touched, so the images
            // already built by AddThumbnail are reused without reloading any file.
            lvThumbnails.Refresh();

            lvThumbnails.LargeImageList = p.Thumbnails;
             
            int numThumbs = 0;
            // Item i is given ImageIndex i, which assumes the file list is in the same order as
            // the thumbnails were added. Example: the third file name points at the third
            // thumbnail, index 2.
            foreach (string imgfile in p.GetImageFilesList())
            {
                try
                {
                    ListViewItem item = new ListViewItem(imgfile);
                    item.ImageIndex = numThumbs++;
                    lvThumbnails.Items.Add(item);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                }
            }
            if (lvThumbnails.Items.Count > 0)
            {
                // p.CurrentSelectedImage must be less than the item count or the indexer throws;
                // the Select call gives the list focus so the highlight shows.
                lvThumbnails.Items[p.CurrentSelectedImage].Selected = true;
                lvThumbnails.Select();
            }
            lvThumbnails.Refresh();
        }


        #endregion


        #region Histogram events

        /// <summary>
        /// While the mouse is held on the slider, sliderHistogramLevels_ValuesChanged copies the
        /// slider values into the text boxes rather than reading the boxes.
        /// </summary>
        private void sliderHistogramLevels_MouseDown(object sender, MouseEventArgs e)
        {
            Logger.Info("Mouse down over control");
            IsHistogramLevelsChange = true;
        }

        private void sliderHistogramLevels_MouseMove(object sender, MouseEventArgs e)
        {
            Logger.Info("Mouse move ");
        }

        private void sliderHistogramLevels_MouseUp(object sender, MouseEventArgs e)
        {
            Logger.Info("Slider mouse release");
            IsHistogramLevelsChange = false;
        }

        /// <summary>
        /// Changes from the slider or from code are applied to project.levels and UserSettings, and
        /// the image is redrawn. The direction of the copy depends on whether the mouse is down on
        /// the slider.
        /// </summary>
        private void sliderHistogramLevels_ValuesChanged(object sender, EventArgs e)
        {
            Logger.Info("Slider Value Changed");
            // ResetHistogramLevels sets this flag while it writes the slider, so its own changes
            // are not fed back through here.
            if (IsHistogramSliderUpdate)
                return;

            if (project != null)
            {
                // Mouse drag: the slider is the source, and both text boxes show its new Min and
                // Max.
                if (IsHistogramLevelsChange)
                {
                    txtHistogramMinLevel.Text = sliderHistogramLevels.Min.ToString();
                    txtHistogramMaxLevel.Text = sliderHistogramLevels.Max.ToString();
                    project.levels.min = sliderHistogramLevels.Min;
                    UserSettings.LevelsMin = sliderHistogramLevels.Min;
                    project.levels.max = sliderHistogramLevels.Max;
                    UserSettings.LevelsMax = sliderHistogramLevels.Max;
                }
                else
                {
                    // No drag: the text boxes are the source, with an empty box read as the full
                    // range, 0 for min and 255 for max.
                    var min = txtHistogramMinLevel.Text == "" ? 0 : Convert.ToInt32(txtHistogramMinLevel.Text);
                    var max = txtHistogramMaxLevel.Text == "" ? 255 : Convert.ToInt32(txtHistogramMaxLevel.Text);
                    project.levels.min = min;
                    UserSettings.LevelsMin = min;
                    project.levels.max = max;
                    UserSettings.LevelsMax = max;
                }

                // DisplayImage redraws the product picture with the levels just stored.
                DisplayImage();
                txtHistogramMinLevel.Refresh();
                txtHistogramMaxLevel.Refresh();
            }

            else
            {
                // With no project there is nothing to apply, so the slider is put back to the full
                // 0..255 range.
                sliderHistogramLevels.Min = 0;
                sliderHistogramLevels.Max = 255;
            }
        }

        private void txtHistogramMinLevel_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled to true discards the key, so only characters that IsAnIntNumber
            // accepts reach the box.
            e.Handled = !LighthouseHelpers.Validation.IsAnIntNumber(e.KeyChar);
        }

        private void txtHistogramMinLevel_TextChanged(object sender, EventArgs e)
        {
            // Only typing while the box has focus counts as a change; text set by code, such as
            // the clamping in the Validating handlers or a reset, does not set the flag.
            if (txtHistogramMinLevel.Focused)
            {
                IsHistogramTextChanged = true;
            }
        }

        /// <summary>
        /// Reads both boxes, clamps the min value, then pushes the pair to the slider, UserSettings
        /// and project.levels and redraws the image. It acts only when IsHistogramValidateLevels
        /// was set in the Leave handler, which WinForms raises before Validating.
        /// </summary>
        private void txtHistogramMinLevel_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Logger.Info("Validating min levels value");

            // only validate if txtbox value is changed
            if (IsHistogramValidateLevels)
            {
                try
                {
                    int min = txtHistogramMinLevel.Text == "" ? 0 : Convert.ToInt32(txtHistogramMinLevel.Text);
                    int max = txtHistogramMaxLevel.Text == "" ? 255 : Convert.ToInt32(txtHistogramMaxLevel.Text);
                    // Example: min 300 with max 255 passes this check and is then pulled down to
                    // 255 by the next one; min "" is read as 0.
                    if (min < 0)
                    {
                        min = 0;
                        txtHistogramMinLevel.Text = min.ToString();
                    }
                    if (min > max)
                    {
                        min = max;
                        txtHistogramMinLevel.Text = max.ToString();
                    }
                    // The chained assignments move the slider as well. If that raises
                    // sliderHistogramLevels_ValuesChanged, the mouse is not down, so that handler
                    // reads the boxes, which already hold the clamped values.
                    UserSettings.LevelsMin = sliderHistogramLevels.Min = min;
                    UserSettings.LevelsMax = sliderHistogramLevels.Max = max;
                    // A null project only logs the exception here; the slider and UserSettings
                    // have already been updated.
                    try
                    {
                        project.levels.min = min;
                        project.levels.max = max;
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex);
                        Logger.Info(ex.Message);
                    }
                    // Text that Convert.ToInt32 cannot parse throws FormatException before this
                    // line, so clamping, storing and redrawing are all skipped and only a log
                    // entry is written.
                    DisplayImage();
                }
                catch (FormatException ex)
                {
                    Logger.Error(ex);
                }
                sliderHistogramLevels.Refresh();
                txtHistogramMinLevel.Refresh();
                txtHistogramMaxLevel.Refresh();
                ProductImage.Invalidate();
                ProductImage.Update();
            }
        }

        private void txtHistogramMinLevel_Enter(object sender, EventArgs e)
        {
            // Entering the min box clears the validate flag, so focus alone does not trigger
            // validation.
            IsHistogramValidateLevels = false;
        }

        private void txtHistogramMinLevel_Leave(object sender, EventArgs e)
        {
            // The min box is validated on leaving only if it was typed in; the typed flag is then
            // cleared for the next box.
            IsHistogramValidateLevels = IsHistogramTextChanged;
            IsHistogramTextChanged = false;
        }

        private void txtHistogramMaxLevel_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !LighthouseHelpers.Validation.IsAnIntNumber(e.KeyChar);
        }

        private void txtHistogramMaxLevel_TextChanged(object sender, EventArgs e)
        {
            if (txtHistogramMaxLevel.Focused)
            {
                IsHistogramTextChanged = true;
            }
        }

        /// <summary>
        /// Mirrors the min handler but clamps the max value: above 255 becomes 255, and below min
        /// becomes min. Example: min 100 with max 50 turns max into 100. The refresh and repaint
        /// calls below run whether or not validation took place.
        /// </summary>
        private void txtHistogramMaxLevel_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Logger.Info("Validating Max levels value");

            if (IsHistogramValidateLevels)
            {
                try
                {
                    int min = txtHistogramMinLevel.Text == "" ? 0 : Convert.ToInt32(txtHistogramMinLevel.Text);
                    int max = txtHistogramMaxLevel.Text == "" ? 255 : Convert.ToInt32(txtHistogramMaxLevel.Text);
                    if (max > 255)
                    {
                        max = 255;
                        txtHistogramMaxLevel.Text = max.ToString();
                    }
                    if (max < min)
                    {
                        max = min;
                        txtHistogramMaxLevel.Text = max.ToString();
                    }
                    UserSettings.LevelsMin = sliderHistogramLevels.Min = min;
                    UserSettings.LevelsMax = sliderHistogramLevels.Max = max;
                    try
                    {
                        project.levels.min = min;
                        project.levels.max = max;
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex);
                    }

                    DisplayImage();
                }
                catch (FormatException ex)
                {
                    Logger.Error(ex);
                }
            }

            sliderHistogramLevels.Refresh();
            txtHistogramMinLevel.Refresh();
            txtHistogramMaxLevel.Refresh();
            ProductImage.Invalidate();
            ProductImage.Update();
        }

        private void txtHistogramMaxLevel_Enter(object sender, EventArgs e)
        {
            // Entering the max box carries the typed flag over into the validate flag and clears
            // the typed flag.
            IsHistogramValidateLevels = IsHistogramTextChanged;
            IsHistogramTextChanged = false;
        }

        private void txtHistogramMaxLevel_Leave(object sender, EventArgs e)
        {
            // Leaving the max box always sets the validate flag, so its Validating handler, which
            // WinForms raises after Leave, always checks and applies the values.
            IsHistogramValidateLevels = true;
        }


        // Invoked by user when the 'Reset Histogram' menu item is chosen
        private void ResetHistogramLevels()
        {
            // Suppresses sliderHistogramLevels_ValuesChanged while the slider, text boxes and
            // UserSettings are set back to 0..255; project.levels is not written in this method.
            IsHistogramSliderUpdate = true;
            sliderHistogramLevels.Min = UserSettings.LevelsMin = 0;
            sliderHistogramLevels.Max = UserSettings.LevelsMax = 255;
            IsHistogramLevelsChange = true;
            txtHistogramMaxLevel.Text = sliderHistogramLevels.Max.ToString();
            txtHistogramMinLevel.Text = sliderHistogramLevels.Min.ToString();
            IsHistogramLevelsChange = false;
            sliderHistogramLevels.Refresh();
            txtHistogramMaxLevel.Refresh();
            txtHistogramMinLevel.Refresh();
            IsHistogramSliderUpdate = false;
        }

        private void resetLevelsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ResetHistogramLevels();
            // The image is redrawn only after the reset has finished, because the suppressed
            // slider handler does not redraw it.
            DisplayImage();
        }


        #endregion


        #region Misc handlers

        /// <summary>
        /// Returns true when the folder can be used: either IOHelpers.IsFilesExist reports no
        /// files, or the user agrees and the folder is purged. Returns false when the user answers
        /// No. folderName is shown in both the message text and the caption.
        /// </summary>
        private bool ClearFolder(string folderName, string path)
        {
            if (!IOHelpers.IsFilesExist(path))
            {
                return true;
            }

            // Since the folder is not empty ask user whether to proceed...
            DialogResult result = MessageBoxEx.Show(
                        this,
                        String.Format("Warning: {0} folder is not empty\nAll existing files will be deleted\n\nDo you wish to continue", folderName),
                        String.Format("{0} Folder Is Not Empty", folderName),
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Warning);

            if (result == DialogResult.Yes)
            {
                IOHelpers.PurgeDirectory(path);
                return true;
            }
            return false;
        }


        /// <summary>
        /// Same flow as ClearFolder with fixed wording for the new product folder: true when it is
        /// empty or purged after Yes, false after No.
        /// </summary>
        private bool ClearProductDirectory(string path)
        {
            if (!IOHelpers.IsFilesExist(path))
            {
                return true;
            }

            // Since path is not empty ask user whether to proceed...
            DialogResult result = MessageBoxEx.Show(
                        this,
                        "Warning: New product folder is not empty\nAll existing files & folders will be deleted\n\nDo you wish to continue",
                        "New Product Folder Is Not Empty",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Warning);

            if (result == DialogResult.Yes)
            {
                IOHelpers.PurgeDirectory(path);
                return true;
            }
            return false;
        }

        // Invoked by 'shoot', 'shoot & process', 'process' operation buttons if they determine that
        // the original project and/or product folders are not empty. Users are asked whether they wish
        // to proceed since any existing data will be deleted if they do.
        //
        // Returns true if the script should continue otherwise false
        private bool ClearDirectories(Classes.Project ProductItem)
        {
            // A null project stops the caller's script.
            if (ProductItem == null)
            {
                return false;
            }
            // The sizes of the originals, modified and script folders are added up; the user is
            // asked only when the total is above zero. Example: three empty folders give 0, so the
            // clearing below runs with no prompt.
            DirectoryInfo di = new DirectoryInfo(ProductItem.ProductOriginalsPath);
            var TotalSize = IOHelpers.GetSizeOfDirectory(di);
            di = new DirectoryInfo(ProductItem.ProductModifiedPath);
            TotalSize += IOHelpers.GetSizeOfDirectory(di);
            di = new DirectoryInfo(ProductItem.ProductScriptpath);
            TotalSize += IOHelpers.GetSizeOfDirectory(di);
            if ((TotalSize > 0) && (MessageBoxEx.Show(
                        this,
                        "Warning: All existing files will be deleted\n\nDo you wish to continue?",
                        "Warning: Existing data will be deleted",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Warning) == DialogResult.No))
            {
                return false;
            }

            // Clear controls, flush product directories and create new directories
            // NB if we abort the script (user choice or problem). folders/images will already be lost!
            ClearImageControls(true);
            // The on-screen images are cleared first, then the project's image data, then the
            // folders are flushed and the directory set is created again, so the caller starts
            // from empty folders.
            ProductItem.ClearImages();
            ProductItem.FlushProductDirectories();
            ProductItem.CreateDirectories();
            return true;
        }

        /// <summary>
        /// Needs a project that has at least one image. A jQuery file name containing "jquery-3."
        /// asks for confirmation, and Cancel stops before any script is written.
        /// </summary>
        private void GenerateAllScripts()
        {
            if (project == null)
            {
                return;
            }

            if (project.GetImageFileCount() < 1)
            {
                MessageBoxEx.Show(
                    this,
                    "There are no image files to generate scripts for!",
                    "No Image Files to Process",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);

                return;
            }

            // The check is a plain substring test on the configured file name, so any file name
            // containing "jquery-3." triggers the warning.
            if (UserSettings.jQueryFilename.Contains("jquery-3."))
            {
                if (MessageBoxEx.Show(
                "jQuery 3.x.x not currently supported\n\nDo you wish to continue anyway?",
                "jQuery 3.x.x not supported",
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Warning) == DialogResult.Cancel)
                {
                    return;
                }
            }

            // Create Scripts
            var scripts = new GenerateScripts(project);
            // Each page is generated only when its setting is on. The GIF page needs the GIF made
            // before it.
            if (UserSettings.IsGenerateJ360)
            {
                scripts.GenerateJ360Script();
            }
            if (UserSettings.IsGenerateAnimatedGIFScript)
            {
                scripts.GenerateAnimatedGIFScript();
            }
        }

        /// <summary>
        /// Writes only the J360 page, with the same image-count and jQuery checks as
        /// GenerateAllScripts; unlike that method it does not check project for null first.
        /// </summary>
        private void GenerateJ360()
        {
            if (project.GetImageFileCount() < 1)
            {
                MessageBoxEx.Show(
                    this,
                    "There are no image files to generate scripts for!",
                    "No Image Files to Process",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);

                return;
            }

            if (UserSettings.jQueryFilename.Contains("jquery-3."))
            {
                if (MessageBoxEx.Show(
                "jQuery 3.x.x not currently supported\n\nDo you wish to continue anyway?",
                "jQuery 3.x.x not supported",
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Warning) == DialogResult.Cancel)
                {
                    return;
                }
            }

            // Create J360 Script
            var scripts = new GenerateScripts(project);
            scripts.GenerateJ360Script();
        }

        /// <summary>
        /// Builds the animated GIF only when UserSettings.IsCreateAnimatedGIF is on, and saves it
        /// as the product name plus ".gif" in the project's animated GIF folder.
        /// </summary>
        private void GenerateAnimatedGIF()
        {
            if (!UserSettings.IsCreateAnimatedGIF)
            {
                return;
            }

            Logger.Info("GenerateAnimatedGIF(): Start");

            if (project.GetImageFileCount() < 1)
            {
                Logger.Info("GenerateAnimatedGIF(): No images to generate GIF");

                MessageBoxEx.Show(
                    this,
                    "There are no image files to generate scripts for!",
                    "No Image Files to Process",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);

                return;
            }
            try
            {

                // Example: product "Mug" is saved as Mug.gif under ProductAnimatedGIFPath.
                var gifName = project.ProductName + ".gif";
                var gifPath = Path.Combine(project.ProductAnimatedGIFPath, gifName);

                // Only process images with accepted extensions (17/01/2018)
                var filesToProcess = IOHelpers.GetImagefiles(project.ProductModifiedPath).ToList();

                // The file names listed from ProductModifiedPath are passed together with
                // PathToImagesToUse to GIF.BuildAnimatedGifImage; the using block disposes the
                // built image after it has been saved.
                using (var gifAnimation = GIF.BuildAnimatedGifImage(project.PathToImagesToUse, filesToProcess))
                {
                    gifAnimation.Save(gifPath);
                }
            }
            catch (Exception ex)
            {
                Logger.Error($"GenerateAnimatedGIF: {ex.Message}");
                // Any failure while listing, building or saving is logged and shown in one error
                // box; nothing is rethrown, so the caller carries on.
                MessageBoxEx.Show(
                    this,
                    "Creating Animated GIF failed!",
                    "Animated GIF Failed",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        #endregion


        #region User interface control support

        private void EnableMenuItems()
        {
            // Import is left unchanged rather than disabled in SingleShot mode, so it keeps whatever state
            // it had before.
            if (UserSettings.ModeOfOperation != (int)ModeOfOperation.SingleShot)
            {
                MenuItemImport.Enabled = true;
            }
            MenuItemClose.Enabled = true;
            clearCropLinesToolStripMenuItem.Enabled = true;
            clearFinalSizeToolStripMenuItem.Enabled = true;
            factoryResetToolStripMenuItem.Enabled = true;
            // Script generation from the menu is offered only in AnimationRunMode; every other
            // mode disables it.
            if (UserSettings.ModeOfOperation == (int)ModeOfOperation.AnimationRunMode)
            {
                generateScriptsToolStripMenuItem.Enabled = true;
            }
            else
            {
                generateScriptsToolStripMenuItem.Enabled = false;
            }
            MenuItemSystemTools.Enabled = true;
        }


        private void DisableMenuItems()
        {
            MenuItemImport.Enabled = false;
            MenuItemClose.Enabled = false;
            clearCropLinesToolStripMenuItem.Enabled = false;
            clearFinalSizeToolStripMenuItem.Enabled = false;
            factoryResetToolStripMenuItem.Enabled = false;
            generateScriptsToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// With no project every turntable control is disabled. Otherwise the controls are enabled
        /// only in AnimationRunMode, and other modes leave their current state as it is.
        /// </summary>
        private void EnableTurntableControls()
        {
            if (project == null)
            {
                DisableTurntableControls();
                return;
            }
            if (UserSettings.ModeOfOperation == (int)ModeOfOperation.AnimationRunMode)
            {
                numNumberOfShots.Enabled = true;
                numAngleOfRotation.Enabled = true;
                cbxRotationDelay.Enabled = true;
                MenuItemReturnTableToStart.Enabled = true;
                chkRotationDirection.Enabled = true;
                // The speed checkbox is not enabled directly; EnableRotateSlowButton decides its
                // state.
                EnableRotateSlowButton();
            }
        }

        private void DisableTurntableControls()
        {
            numNumberOfShots.Enabled = false;
            numAngleOfRotation.Enabled = false;
            cbxRotationDelay.Enabled = false;
            MenuItemReturnTableToStart.Enabled = false;
            chkRotationDirection.Enabled = false;
            chkRotateTableSpeed.Enabled = false;
        }

        private void InitialiseTurntableButtons()
        {
            // Rotation direction is always reset to clockwise, both on the checkbox and in
            // UserSettings.
            chkRotationDirection.Checked = true;
            UserSettings.IsRotateClockwise = true;

            // The checkbox shows "Rotate Normally" checked only when a turntable exists, supports
            // slow speed and the setting asks for normal rotation; any other case shows "Rotate
            // Slowly" unchecked.
            if ((turntable != null) && turntable.IsUseSlowSpeedAvailable && UserSettings.IsRotateTableNormally)
            {
                chkRotateTableSpeed.Text = "Rotate Normally";
                chkRotateTableSpeed.Checked = true;        // Rotate Table Normally
            }
            else
            {
                chkRotateTableSpeed.Text = "Rotate Slowly";
                chkRotateTableSpeed.Checked = false;       // Rotate Table Slowly
            }
            if (turntable != null)
            {
                // Slow speed is used only when the user has not chosen to rotate normally, as the
                // run sequence sets it.
                turntable.IsUseSlowSpeed = !UserSettings.IsRotateTableNormally;
            }
        }

        private void EnableSliderControls()
        {
            sliderHistogramLevels.Enabled = true;
            txtHistogramMinLevel.Enabled = true;
            txtHistogramMaxLevel.Enabled = true;
        }

        private void DisableSliderControls()
        {
            sliderHistogramLevels.Enabled = false;
            txtHistogramMinLevel.Enabled = false;
            txtHistogramMaxLevel.Enabled = false;
        }



        private void SetupPredefinedAspectRatiosInDropbox()
        {
            // LookupUserSelectedAspectRatio casts the selected index straight to
            // GraphicsProcessing.CropRatio, so each entry's position must match the numeric value
            // of the enum member that SetAspectRatioActions registers its action under. The blank
            // first entry is the one selected by default.
            toolStripAspectRatioUserSelect.Items.AddRange(new object[] {"",
                "Original Ratio",
                "1 x 1 (Square)",
                "2 x 3 (4 x 6)",
                "3 x 4",
                "4 x 5 (8 x 10)",
                "5 x 7",
                "9 x 16"});
            toolStripAspectRatioUserSelect.SelectedIndex = 0;
        }

        private void SetAspectRatioActions()
        {
            // Fills AspectRatioActions, and must run before LookupUserSelectedAspectRatio can act;
            // the None entry does nothing, so choosing the blank item leaves the settings
            // unchanged.
            AspectRatioActions.Add(GraphicsProcessing.CropRatio.None, delegate () { });
            AspectRatioActions.Add(GraphicsProcessing.CropRatio.Original, delegate () { SetOriginalAspectRatio(); });
            // Each ratio is passed as width then height, so "2 x 3" gives a portrait shape with 2
            // wide and 3 high.
            AspectRatioActions.Add(GraphicsProcessing.CropRatio.Ratio1x1, delegate () { SetUserChoiceAspectRatio(1, 1); });
            AspectRatioActions.Add(GraphicsProcessing.CropRatio.Ratio2x3, delegate () { SetUserChoiceAspectRatio(2, 3); });
            AspectRatioActions.Add(GraphicsProcessing.CropRatio.Ratio3x4, delegate () { SetUserChoiceAspectRatio(3, 4); });
            AspectRatioActions.Add(GraphicsProcessing.CropRatio.Ratio4x5, delegate () { SetUserChoiceAspectRatio(4, 5); });
            AspectRatioActions.Add(GraphicsProcessing.CropRatio.Ratio5x7, delegate () { SetUserChoiceAspectRatio(5, 7); });
            AspectRatioActions.Add(GraphicsProcessing.CropRatio.Ratio9x16, delegate () { SetUserChoiceAspectRatio(9, 16); });
        }

        public void LookupUserSelectedAspectRatio()
        {
            // The drop-down index is used as the enum value; if no action is registered for the
            // result, nothing happens.
            GraphicsProcessing.CropRatio selectedEnum = (GraphicsProcessing.CropRatio)toolStripAspectRatioUserSelect.SelectedIndex;
            AspectRatioAction action = null;
            if (AspectRatioActions.TryGetValue(selectedEnum, out action))
            {
                action();
            }
        }

        /// <summary>
        /// Update the following variables with new aspect ratio (using user choice from a predefined list)
        /// </summary>
        ///
        /// <remarks>
        /// UserSettings.AspectRatio - holds the aspect ratio of the selection
        /// UserSettings.FinalImageSize - holds the final image size
        /// </remarks>
        private void SetUserChoiceAspectRatio(int w, int h)
        {
            Logger.Info("Setup AR values from aspect ratio dropbox");
            // The pair is stored unreduced, for example 4 x 5 as SizeF(4, 5), which GetAspectRatio
            // reads as 0.8.
            UserSettings.AspectRatio = new System.Drawing.SizeF(w, h);
            UpdateToolstripAspectRatioAndFinalSize();
        }

        /// <summary>
        /// Get the original image aspect ratio and put it in user settings
        /// </summary>
        private void SetOriginalAspectRatio()
        {
            double curAR;

            // The loaded originals' size is preferred; the ProductImage control's size is used
            // when there is no project or the original size is empty.
            if (project != null)
            {
                if (!project.OriginalImageSize.IsEmpty)
                {
                    curAR = (double)project.OriginalImageSize.Width / (double)project.OriginalImageSize.Height;
                }
                else
                {
                    curAR = (double)ProductImage.Size.Width / (double)ProductImage.Size.Height;
                }
            }
            else
            {
                curAR = (double)ProductImage.Size.Width / (double)ProductImage.Size.Height;
            }
            // The ratio is stored as a width with height 0; GetAspectRatio treats a zero height as
            // meaning the width already is the ratio. Example: a 6000x4000 original is stored as
            // SizeF(1.5, 0).
            UserSettings.AspectRatio = new System.Drawing.SizeF((float)curAR, 0);

            // Only the aspect-ratio display is updated here, not the final size.
            UpdateToolstripAspectRatio();
        }

        /// <summary>
        /// Returns width divided by height from the first source that gives a usable value, or 0
        /// when there is no project or no source gives one.
        /// </summary>
        private double GetAspectRatio()
        {
            double curAR = 0;

            if (project == null) { return 0; }

            // Try to find the aspect ratio, going from final image size to aspect ratio to cropbox...
            curAR = (double)UserSettings.FinalImageSize.Width / (double)UserSettings.FinalImageSize.Height;
            // Size fields are integers cast to double, so a 0x0 final size gives 0/0, which is
            // NaN, and an 800x0 size gives Infinity; both become 0 so that the next source is
            // tried.
            curAR = (double.IsNaN(curAR) || double.IsInfinity(curAR)) ? 0 : curAR;

            if (curAR == 0)
            {
                // Example: final size 0x0 and AspectRatio (4, 5) give 0.8; AspectRatio (1.5, 0)
                // gives 1.5 directly.
                if (!UserSettings.AspectRatio.IsEmpty)
                {
                    if (UserSettings.AspectRatio.Height == 0)
                        curAR = UserSettings.AspectRatio.Width;
                    else
                        curAR = (double)UserSettings.AspectRatio.Width / (double)UserSettings.AspectRatio.Height;
                }
                else if (!UserSettings.CropBox.IsEmpty && !IsMouseDown)
                {
                    // The crop box is used only while the mouse is not down, so a box being
                    // dragged is not read.
                    curAR = (double)UserSettings.CropBox.Width / (double)UserSettings.CropBox.Height;
                }
            }

            // A crop box or aspect ratio with zero height can still produce NaN or Infinity here,
            // and that is reported as 0.
            if ((double.IsNaN(curAR) || double.IsInfinity(curAR)))
            {
                return 0;
            }

            return curAR;
        }

        #endregion


        #region Operation buttons

        /// <summary>
        /// The operation buttons are disabled while the current mode's first action runs and
        /// re-enabled once it returns; in AnimationRunMode it takes a test shot, in SingleShot it
        /// takes a shot, and in BatchMode it takes a batch shot.
        /// </summary>
        private void OperationBtn1_Click(object sender, EventArgs e)
        {
            Logger.Info("Operation Buttion 1 pressed");
            DisableOperationButtons();

            project.UseModified = false;     //27/06/17

            switch (UserSettings.ModeOfOperation)
            {
                case (int)(ModeOfOperation.AnimationRunMode):
                    TakeATestShot();
                    break;
                case (int)(ModeOfOperation.SingleShot):
                    SingleShotSequence();
                    break;
                case (int)(ModeOfOperation.BatchMode):
                    TakeShotBatchMode();
                    break;
            }
            EnableOperationButtons();
            UpdateToolstripAspectRatioAndFinalSize();       // 20/06/2018 Bug-fix: Final Size not correctly displayed.
        }

        /// <summary>
        /// Runs the second action for the current mode: the full turntable sequence or processing
        /// of the single shot. BatchMode does nothing, and SetupOperationButtons hides this button
        /// in that mode.
        /// </summary>
        private void OperationBtn2_Click(object sender, EventArgs e)
        {
            Logger.Info("Operation Buttion 2 pressed");

            // Exit silently if no project
            if (project == null)
            {
                return;
            }
            DisableOperationButtons();

            project.UseModified = false;

            switch (UserSettings.ModeOfOperation)
            {
                case (int)ModeOfOperation.AnimationRunMode:
                    // A failure in the run sequence is logged and reported to the user rather than
                    // thrown, so the buttons and turntable controls below are still re-enabled.
                    try
                    {
                        RunSequenceAutoMode();
                    }
                    catch (Exception ex)
                    {
                        Logger.Error("RunSequenceAutoMode(): ", ex);

                        MessageBoxEx.Show(
                            this,
                            "Problem taking pictures.\n\nConsult the log file for more details",
                            "Run sequence aborted",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                    EnableTurntableControls();
                    break;
                case (int)ModeOfOperation.SingleShot:
                    ProcessSingleShot();
                    break;
                case (int)ModeOfOperation.BatchMode:
                    break;
            }
            EnableOperationButtons();

            // The screen is refreshed after every mode's action, including the BatchMode case that
            // does nothing.
            UpdateScreen();
        }

        private void OperationBtn3_Click(object sender, EventArgs e)
        {
            Logger.Info("Operation Buttion 3 pressed");
            DisableOperationButtons();

            // Third action: reprocessing in AnimationRunMode, shoot and process in SingleShot, and
            // batch processing in BatchMode.
            switch (UserSettings.ModeOfOperation)
            {
                case (int)ModeOfOperation.AnimationRunMode:
                    Logger.Info("button 3 click (): Reprocess");
                    PostProcess360AnimationMode();
                    break;
                case (int)ModeOfOperation.SingleShot:
                    SingleShotShootAndProcess();
                    break;
                case (int)ModeOfOperation.BatchMode:
                    ProcessBatchImages();
                    break;
            }
            EnableOperationButtons();
        }

        private void SetupOperationButtons(ModeOfOperation mode)
        {
            // The file-name box is first hidden and cleared, so it is shown only by the SingleShot
            // and BatchMode cases, which fill it with the product name when a project is open.
            txtSingleShotFilename.Enabled = false;
            txtSingleShotFilename.Visible = false;
            txtSingleShotFilename.Text = "";

            switch (mode)
            {
                case ModeOfOperation.AnimationRunMode:
                    OperationBtn1.Text = "Test Shot";
                    OperationBtn2.Text = "Run Sequence";
                    OperationBtn3.Text = "Process Image(s)";
                    EnableTurntableControls();
                    MenuItemReturnTableToStart.Checked = UserSettings.IsReturnToStartPoint;
                    break;
                case ModeOfOperation.SingleShot:
                    OperationBtn1.Text = "Take Shot";
                    OperationBtn2.Text = "Process Shot";
                    // In a WinForms button, "&&" displays a single ampersand instead of marking a
                    // mnemonic key.
                    OperationBtn3.Text = "Shoot && Process";
                    txtSingleShotFilename.Enabled = true;
                    txtSingleShotFilename.Visible = true;
                    if (project != null)
                    {
                        txtSingleShotFilename.Text = project.ProductName;
                    }
                    DisableTurntableControls();
                    MenuItemReturnTableToStart.Checked = false;
                    break;
                case ModeOfOperation.BatchMode:
                    OperationBtn1.Text = "Take Shot";
                    OperationBtn2.Text = "";
                    // Batch mode has no second action, so its button is blanked, disabled and
                    // hidden.
                    OperationBtn2.Enabled = false;
                    OperationBtn2.Visible = false;
                    OperationBtn3.Text = "Process Batch";
                    txtSingleShotFilename.Enabled = true;
                    txtSingleShotFilename.Visible = true;
                    if (project != null)
                    {
                        txtSingleShotFilename.Text = project.ProductName;
                    }
                    DisableTurntableControls();
                    MenuItemReturnTableToStart.Checked = false;
                    break;
            }
        }

        #endregion

    }
}
