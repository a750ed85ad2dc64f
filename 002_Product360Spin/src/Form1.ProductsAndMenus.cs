/*
 * Shows the selected product image and handles the main form's menu and toolstrip commands.
 * DisplayImage reads either the current original shot or the first test shot from disk, applies
 * levels and optional sharpening, swaps it into the picture box with its histogram, then refreshes
 * the crop multiplier, sliders and toolstrip sizes. Creating, importing, opening and closing a
 * product all replace the shared project field and reset the controls; import and open then build
 * thumbnails, select image 0 and call DisplayImage. The toolstrip handlers write aspect ratio and
 * final size into UserSettings, and raise isLoadingData while they rewrite text boxes so the
 * TextChanged handlers ignore those changes.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using AForge.Controls;

using LighthouseHelpers.Helpers;

using LighthouseHelpers;

using Product_360_Spin.Classes;
using Product_360_Spin.Forms;
using Product_360_Spin.Helpers;
using Product_360_Spin.IOProcessing;
using Product_360_Spin.ProcessGraphics;
using AForge.Imaging.Filters;

namespace Product_360_Spin
{
    /// <summary>
    /// Main form
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// Main Display code
        /// </summary>
        #region Image Display
        /// <summary>
        /// DisplayImage()
        /// </summary>
        /// <remarks>Display image on form</remarks>
        private void DisplayImage()
        {
            // No product selected yet
            if (project == null)
                return;

            // Test shots are read from the temp folder rather than from the thumbnail list, so
            // only captured images need a populated list view.
            if (!project.isTestImage)
            {
                //  We have a thumbnail list but no associated images
                if (lvThumbnails == null)
                {
                    Logger.Info("DisplayImage(): Thumbnail list null");
                    return;
                }
                else
                if (lvThumbnails.Items.Count == 0)
                {
                    Logger.Info("DisplayImage(): Thumbnail list has not images");
                    return;
                }
            }

            // The same index selects the file name, the list view item and the stored histogram,
            // so all three lists must stay in the same order.
            int currentImage = project.CurrentSelectedImage;
            Logger.Info(string.Format("DisplayImage(): Display image {0}", currentImage));

            // Every branch that does not assign display_image returns, so it is always set before
            // the processing below.
            Image display_image;
            if (!project.isTestImage)
            {
                // Convert type for graphics image manipulations and open the image
                Logger.Info("DisplayImage(): Processing captured image");
                // Image.FromFile keeps the file open until the image is disposed, which happens
                // near the end of this method.
                if (project.GetImageFileCount() > 0)
                    display_image = Image.FromFile(Path.Combine(project.ProductOriginalsPath, project.GetImageFile(currentImage)));
                else
                {
                    Logger.Info("DisplayImage(): No captured image to display");
                    return;
                }

                // The list view item is highlighted only when the index is within the thumbnail
                // count, so a shorter list cannot throw here.
                if (currentImage < lvThumbnails.Items.Count)
                {
                    lvThumbnails.Items[currentImage].Selected = true;
                    lvThumbnails.Items[currentImage].Focused = true;
                }
            }
            else
            {
                Logger.Info("DisplayImage(): Processing test shot");
                // Only the first image file found in the temp folder, filelist[0], is shown as the
                // test shot.
                string[] filelist = IOHelpers.GetImagefiles(Path.Combine(new string[] { project.ProductTempPath }));

                if (filelist.Count() > 0)
                    display_image = Image.FromFile(filelist[0]);
                else
                {
                    Logger.Info("DisplayImage(): No test image to display");
                    return;
                }
            }

            // Levels are applied to a fresh copy read from disk on every call, so repeated
            // redisplays never stack the adjustment.
            Logger.Info("DisplayImage(): Apply levels to display Image");

            // Apply the graphics processing 
            display_image = GraphicsProcessing.setLinearColourLevels((Bitmap)display_image, UserSettings.LevelsMin, UserSettings.LevelsMax);

            // Auto-sharpen if selected
            if (UserSettings.IsAutoSharpenImage)
            {
                Logger.Info("DisplayImage(): Sharpen display image");
                // The AForge Sharpen filter changes the levelled bitmap directly instead of
                // returning a new one.
                var sharpen = new Sharpen();
                sharpen.ApplyInPlace((Bitmap)display_image);
            }

            // Update values for the histogram
            if (!project.isTestImage)
            {
                Logger.Info("DisplayImage(): Set Histogram to captured image's histogram");
                // The histogram shows the values stored for this shot, not values taken from the
                // levelled or sharpened display copy.
                ProductImageHistogram.Values = project.Histograms[currentImage];
            }
            else
            {
                Logger.Info("DisplayImage(): Set Histogram to test shot histogam");
                ProductImageHistogram.Values = project.TestHistogram;
            }

            Logger.Info("DisplayImage(): Refresh the histogram");
            ProductImageHistogram.Refresh();

            // The previous bitmap is disposed before it is replaced so each redisplay does not
            // keep another GDI+ image alive.
            if (ProductImage.Image != null)
            {
                Logger.Info("DisplayImage(): Clear existing displayed image");
                ProductImage.Image.Dispose();
            }
            // Clearing the reference stops the picture box from painting the disposed bitmap
            // before the new one is assigned.
            ProductImage.Image = null;

            //Generate image preview for display
            using (Bitmap preview = new Bitmap(display_image))
            {
                Logger.Info("DisplayImage(): Create new display image from processed image");
                // The picture box gets its own copy because preview is disposed when the using
                // block ends and display_image is disposed further down.
                ProductImage.Image = new Bitmap(preview);
                // The relative area comes from the control size and the project's image size, so
                // it is recalculated whenever a new image is shown.
                UserSettings.RelativeImageArea = ImageHelper.GetRelativeImageDimensionsXYZoomMode(ProductImage.Size, project.GetImageSize());
            }

            Logger.Info("DisplayImage(): Refresh displayed image");
            if (ProductImage != null)
            {
                IsHideProductImageContextMenu = false;
            }
            else
            {
                IsHideProductImageContextMenu = true;
            }

            // Invalidate followed by Update forces the repaint to happen now rather than when the
            // message queue next becomes idle.
            this.ProductImage.Invalidate();
            this.ProductImage.Update();

            // The picture box holds its own copy, so the processed image and the file it was read
            // from can be released here.
            display_image?.Dispose();

            // The crop multiplier is recalculated after the new image is in place, so crop lines
            // scale to the image now displayed.
            UserSettings.CropMultiplier = GetCropScalarMultiplier();

            EnableSliderControls();

            txtHistogramMaxLevel.Refresh();
            txtHistogramMinLevel.Refresh();
            sliderHistogramLevels.Refresh();

            // Original Ratio follows the shots once their size is known.
            if (toolStripAspectRatioUserSelect.SelectedIndex == (int)GraphicsProcessing.CropRatio.Original)
                SetOriginalAspectRatio();

            // Update Toolstrip controls
            UpdateToolstripAspectRatioAndFinalSize();
        }
        #endregion

        /// <summary>
        /// Menu, main controls that trigger main functions
        /// </summary>
        #region Menus, Buttons and Triggering events
        #region Menu events
        /// <summary>
        /// MenuItemNew_Click()
        /// </summary>
        /// <remarks>Create a new product</remarks>
        void MenuItemNew_Click(object sender, EventArgs e)
        {
            CreateNewProject();
        }

        // Event handler for a click on the Import button
        void MenuItemImport_Click(object sender, EventArgs e)
        {
            ImportExistingProject();
        }

        void MenuItemOpen_Click(object sender, EventArgs e)
        {
            OpenExistingProject();
        }

        void MenuItemClose_Click(object sender, EventArgs e)
        {
            // After the product is released, every group of controls is disabled so no capture,
            // turntable or slider command can run without a product.
            CloseExistingProject();

            DisableOperationButtons();
            DisableToolstripControls();
            DisableMenuItems();
            DisableTurntableControls();
            DisableSliderControls();
        }

        private void MenuItemAddPhotosToProjectaddExistingFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        // Event handler for a click on the Exit button
        void MenuItemExit_Click(object sender, EventArgs e)
        {
            // ExitProgrammeCheck always returns true, so Exit always proceeds to close the form.
            if (ExitProgrammeCheck())
                this.ExitProgramme();
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (camera != null)
                    camera.Dispose();
                if (turntable != null)
                    turntable = null;
            }
            catch (System.ComponentModel.Win32Exception wine)
            {
                Logger.Error("Exit threw Win32Exception", wine);
            }
            catch (Exception ex)
            {
                Logger.Error("Exit threw a general exception", ex);
            }
            finally
            {
                // The finally block ends the process even if disposing the camera throws, so this
                // FormClosing handler never lets the close be cancelled.
                Environment.Exit(0);
            }
        }

        #region Project operations
        /// <summary>
        /// Runs the New Product dialog and, on OK, saves and releases any open product, prepares
        /// the product folder, and builds a new project with its settings and controls.
        /// </summary>
        private void CreateNewProject()
        {
            NewProduct theNewProduct = new NewProduct();
            theNewProduct.StartPosition = FormStartPosition.CenterParent;

            // A cancelled dialog leaves the current product open and untouched.
            if (theNewProduct.ShowDialog() != DialogResult.OK)
            {
                theNewProduct.Dispose();
                return;
            }

            // Buttons stay disabled while the product is built and are re-enabled at the end
            // whether creation succeeded or failed.
            DisableOperationButtons();

            // Empty display image controls
            ClearImageControls();

            //
            // Create a new project
            //
            string product_path = Path.Combine(theNewProduct.ProjectPath, theNewProduct.ProjectName);
            // The old product's settings are saved before LoadApplicationSettings loads values for
            // the new one, so its choices are not lost.
            if (project != null)
            {
                SaveApplicationSettings();
                project.ClearImages();
                project.Dispose();
            }

            try
            {
                if (Directory.Exists(product_path))
                {
                    // If the user declines to clear an existing folder of the same name, the
                    // previous product, already saved and released, is closed as File > Close
                    // does.
                    if (!ClearProductDirectory(product_path))
                    {
                        theNewProduct.Dispose();
                        MenuItemClose_Click(this, EventArgs.Empty);
                        return;
                    }
                }

                // The name and path are passed to the constructor and then set again through their
                // properties.
                project = new Project(theNewProduct.ProjectName, theNewProduct.ProjectPath);
                project.ProductName = theNewProduct.ProjectName;
                project.ProductPath = theNewProduct.ProjectPath;
                // Folders are created before the settings are loaded and before any capture can
                // write images into them.
                project.CreateDirectories();

                // From global shared variables
                LoadApplicationSettings();

                // From user settings
                UserSettings.ProductName = project.ProductName;
                UserSettings.ProductPath = project.ProductPath;
                // The status bar shows the projects root path from the settings, not this
                // product's own folder.
                tsProjectPath.Text = UserSettings.ProjectPath;
                // A new product is for taking pictures, so it leaves the view-only mode of an
                // opened one.
                if (UserSettings.ModeOfOperation == (int)ModeOfOperation.OpenExisting)
                {
                    UserSettings.ModeOfOperation = (int)ModeOfOperation.AnimationRunMode;
                }
                tsCameraMode.Text = GetOperationMode();

                SetupOperationButtons((ModeOfOperation)UserSettings.ModeOfOperation);
                EnableMenuItems();
                InitialiseTurntableButtons();
                EnableTurntableControls();

                // Ensure control set correctly
                IsHistogramLevelsChange = true;
                // Each assignment sets the slider bound and then writes the same value into its
                // text box; with LevelsMin 10, the slider Min becomes 10 and the box shows "10".
                // IsHistogramLevelsChange is raised above and lowered below around these updates.
                txtHistogramMinLevel.Text = (sliderHistogramLevels.Min = UserSettings.LevelsMin).ToString();
                txtHistogramMaxLevel.Text = (sliderHistogramLevels.Max = UserSettings.LevelsMax).ToString();
                txtHistogramMinLevel.Refresh();
                txtHistogramMaxLevel.Refresh();
                sliderHistogramLevels.Refresh();
                IsHistogramLevelsChange = false;
                UserSettings.IsTakePictures = true;
            }
            catch (IOException ioe)
            {
                Logger.Error(ioe);
                MessageBoxEx.Show(this, ioe.Message, "I/O Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The old product was already released above, so after any failure no product is
                // open and handlers that test project for null do nothing.
                project = null;
            }
            catch (NotSupportedException nse)
            {
                Logger.Error(nse);
                MessageBoxEx.Show(this, nse.Message, "Invalid Directory Name", MessageBoxButtons.OK, MessageBoxIcon.Error);
                project = null;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                MessageBoxEx.Show(this, ex.Message, "System Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                project = null;
            }

            // Disposal here covers the success and error paths; the early returns dispose the
            // dialog themselves.
            theNewProduct.Dispose();

            EnableOperationButtons();

            // Update Toolstrip controls
            UpdateToolstripAspectRatioAndFinalSize();
        }

        /// <summary>
        /// ImportExistingProject()
        /// </summary>
        /// <remarks>
        /// Must select a folder not existing files
        /// </remarks>
        private void ImportExistingProject()
        {
            // Import adds files to an open product, so it does nothing until a product has been
            // created or opened.
            if (project == null)
                return;

            string[] selected_files = IOHelpers.GetImageFileList(Handle, project).ToArray();

            // Check that we have something to import
            if (selected_files.Count() > 0)
            {
                // Empty the project folders
                if (UserSettings.IsClearPreviousImages)
                {
                    DirectoryInfo di = new DirectoryInfo(project.ProductOriginalsPath);
                    // If clearing the folders fails or is refused, the import stops before any
                    // file is copied.
                    if (!ClearDirectories(project))
                    {
                        MessageBoxEx.Show(this, "Import cancelled", 
                            "Import cancelled", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                // The selected files are copied into the originals folder, passing the single-shot
                // filename box text and the jpg extension.
                IOHelpers.ImportFileArray(project, selected_files, project.ProductOriginalsPath, txtSingleShotFilename.Text, "jpg");
                // The steps run in this order: image values, crop multiplier, thumbnails, then
                // selecting image 0, because DisplayImage relies on all of them.
                project.SetOriginalImageValues();

                UserSettings.CropMultiplier = GetCropScalarMultiplier();
                GetThumbnails(project);
                project.CurrentSelectedImage = 0;
                DisplayImage();

                EnableMenuItems();
                EnableOperationButtons();
            }
        }

        /// <summary>
        /// OpenExistingProduct()
        /// </summary>
        /// <remarks>Used to view a 360 set of images</remarks>
        private void OpenExistingProject()
        {
            // config and appSettingsSection are read but not used further in this method.
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            object appSettingsSection = config.GetSection("appSettings");
            // An empty or whitespace result, as from a cancelled folder browser, leaves the
            // current product open.
            string product_path = IOHelpers.BrowseForFolder(Handle, UserSettings.ProjectPath);

            if (!String.IsNullOrWhiteSpace(product_path))
            {
                // Display images of type 'original'
                string[] originalFiles = IOHelpers.GetImagefiles(Path.Combine(product_path, Project.Original));

                // A folder with no images in its Original subfolder is refused before the current
                // product is closed, so it stays open.
                if (originalFiles.Count() < 1)
                {
                    MessageBoxEx.Show(this, "Error: No files to load", 
                        "Open Product Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    // The product being replaced is closed first, so its images are released.
                    CloseExistingProject();
                    // The parameterless constructor is used; the name and path are filled in from
                    // the chosen folder below.
                    project = new Project();
                    project.CreateImageFileList();
                    project.UseModified = false;

                    //...collect the list of images
                    foreach (string filepath in originalFiles)
                    {
                        string filename = Path.GetFileName(filepath);
                        // Only file names are stored; DisplayImage joins them with
                        // ProductOriginalsPath when loading.
                        project.AddImageFile(filename);
                    }

                    // For a chosen folder C:\Shots\Mug, ProductName becomes "Mug" and ProductPath
                    // becomes "C:\Shots".
                    UserSettings.ProductName = project.ProductName = Path.GetFileName(product_path);
                    UserSettings.ProductPath = project.ProductPath = Directory.GetParent(product_path).ToString();
                    // OpenExisting marks a product that is only viewed; CreateNewProject and the
                    // mode menu move away from it.
                    UserSettings.ModeOfOperation = (int)ModeOfOperation.OpenExisting;
                    UserSettings.IsTakePictures = false;
                }

                // Update display
                tsProjectPath.Text = UserSettings.ProjectPath;
                tsCameraMode.Text = GetOperationMode();

                project.SetOriginalImageValues();
                GetThumbnails(project);
                project.CurrentSelectedImage = 0;
                DisplayImage();

                EnableMenuItems();
                // Turntable controls stay disabled because an opened product is viewed, not
                // photographed.
                DisableTurntableControls();

                EnableOperationButtons();
            }
        }

        /// <summary>
        /// Releases the product's images and disposes it, then clears the image controls and status
        /// labels even when no product was open.
        /// </summary>
        private void CloseExistingProject()
        {
            // Close existing project
            if (project != null)
            {
                project.ClearImages();
                project.Dispose();
                project = null;
            }
            ClearImageControls();

            // Only the product name is cleared; ProductPath in the settings keeps its last value.
            UserSettings.ProductName = "";
            tsProjectPath.Text = "";
            tsCameraMode.Text = "";
        }

        private bool ExitProgrammeCheck() { return true; }
        private void ExitProgramme()
        {
            // Close, not Application.Exit: Mono's Application.Exit raises FormClosing while holding
            // its form-list lock, so Environment.Exit there deadlocks with the finalizer.
            this.Close();
        }

        private void watermarkEditorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WatermarkForm theForm = new WatermarkForm();
            theForm.ShowDialog();
        }
        #endregion // End Project operations

        #region Image Operations
        private void clearCropLinesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ClearCropLines();
        }

        private void clearFinalSizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ClearToolStripFinalSize();
        }
        #endregion // End Image operations

        #region Operational operations
        private void clearImagesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Nothing happens without a product, and answering No leaves all files in place.
            if (project == null) { return; }
            else
            if (MessageBoxEx.Show(this, "Warning: All existing files and folders will be deleted\n\n" +
                                "Do you wish to continue?",
                    "Warning: Existing data will be deleted", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning) == DialogResult.No)
            { return; }
            try
            {
                // Any exception raised while deleting is logged and shown, and the buttons are
                // re-enabled either way.
                ClearDirectories(project);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                MessageBoxEx.Show(this, "Problem deleting images\n" + ex.Message,
                    "Remove All Images Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            EnableOperationButtons();
        }

        /// <summary>
        /// Reset all applicatiion values
        /// </summary>
        private void factoryResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Stored values return to their defaults; the application settings are reloaded only
            // when a product is open.
            UserSettings.ResetValues();
            if (project != null)
                LoadApplicationSettings();
        }
        #endregion // End Operational follow-ons

        #region Generate Scripts 
        private void j360ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GenerateJ360();
        }

        private void animatedGIFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GenerateAnimatedGIF();
        }

        private void generateAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GenerateAllScripts();
        }
        #endregion // End Generate Scripts

        #region Help Menu
        private void MenuItemOpenProjectFolderInExplorer_Click(object sender, EventArgs e)
        {
            try
            {
                // With no product open, reading project throws here and the catch shows the "No
                // active product" message.
                string prodpath = Path.Combine(project.ProductPath, project.ProductName);
                // A trailing separator is added to the folder path before Process.Start passes it
                // to the shell.
                if (!prodpath.EndsWith("\\")) { prodpath = prodpath + "\\"; }
                Process.Start(prodpath);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                MessageBoxEx.Show(this, "No active product to open into", 
                    "No valid product", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void MenuItemFindCamera_Click(object sender, EventArgs e)
        {
            // FindCamera runs first so that camera.isCameraReady reflects the latest search.
            FindCamera();

            if (camera.isCameraReady)
            {
                EnableOperationButtons();
            }
            else
                MessageBoxEx.Show(this, "Camera Not Found",
                    "No Camera Found", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void MenuItemFindTurntable_Click(object sender, EventArgs e)
        {
            // This handler only recalculates which operation buttons are enabled.
            EnableOperationButtons();
        }

        private void MenuItemResetTurntable_Click(object sender, EventArgs e)
        {
            try
            {
                // A missing turntable is skipped, and reset errors are only logged, so the user
                // sees no message.
                if (turntable != null)
                    turntable.ResetTurntable();
            }
            catch (Exception ex)
            {
                Logger.Error("resetTurntableToolStripMenuItem_Click ()", ex);
            }

            EnableOperationButtons();
        }

        private void MenuItemReturnTableToStart_Click(object sender, EventArgs e)
        {
            // The check mark toggles and the new state is stored at once, so the setting always
            // matches the menu.
            MenuItemReturnTableToStart.Checked = MenuItemReturnTableToStart.Checked ? false : true;
            UserSettings.IsReturnToStartPoint = MenuItemReturnTableToStart.Checked;
        }

        private void MenuItemRotateTableContinuously_Click(object sender, EventArgs e)
        {
            // The current turntable reference is passed as it stands, including null when none is
            // attached.
            ContinuousRotation contRotForm = new ContinuousRotation(turntable);
            contRotForm.ShowDialog();
        }

        private void MenuItemModeOfOperation_DropDownOpening(object sender, EventArgs e)
        {
            // Each menu item's Tag must hold a ModeOfOperation value; the item whose value equals
            // the stored mode is ticked and all others are cleared.
            foreach (ToolStripMenuItem item in MenuItemModeOfOperation.DropDownItems)
            {
                item.Checked = (int)(ModeOfOperation)item.Tag == UserSettings.ModeOfOperation;
            }
        }

        /// <summary>
        /// Stores the chosen mode and sets the operation buttons, the turntable controls and the
        /// status label for it, as a new product does.
        /// </summary>
        private void MenuItemModeOfOperationChoice_Click(object sender, EventArgs e)
        {
            // The chosen item's Tag holds the ModeOfOperation value that is stored, so each mode
            // item must be tagged the same way.
            UserSettings.ModeOfOperation = (int)(ModeOfOperation)((ToolStripMenuItem)sender).Tag;
            UserSettings.IsTakePictures = true;
            tsCameraMode.Text = GetOperationMode();

            SetupOperationButtons((ModeOfOperation)UserSettings.ModeOfOperation);
            EnableOperationButtons();
        }

        private void MenuItemOptions_Click(object sender, EventArgs e)
        {
            OptionsForm();
            EnableOperationButtons();
        }

        /// <summary>
        /// SaveMenuCheckboxes and LoadMenuCheckboxes mirror each other so the return-to-start tick
        /// and its setting match in both directions.
        /// </summary>
        private void SaveMenuCheckboxes()
        {
            UserSettings.IsReturnToStartPoint = MenuItemReturnTableToStart.Checked;
        }

        private void LoadMenuCheckboxes()
        {
            if (UserSettings.IsReturnToStartPoint)
            {
                MenuItemReturnTableToStart.Checked = true;
            }
            else
            {
                MenuItemReturnTableToStart.Checked = false;
            }
        }

        private void releaseNotesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens SupportedCameras.txt from the current working directory with its shell
            // association.
            Process.Start(Path.Combine(Directory.GetCurrentDirectory(), "SupportedCameras.txt"));
        }

        private void debugNotesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens Revision History.txt from the current working directory with its shell
            // association.
            Process.Start(Directory.GetCurrentDirectory() + "\\Revision History.txt");
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox1 aboutBox = new AboutBox1();
            aboutBox.ShowDialog();
            // ShowDialog has already returned when Hide runs.
            aboutBox.Hide();
        }

        private void canonVersionToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void uploadLogFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The checks run in order: an internet connection, then the user's consent, and only
            // then the upload.
            if (!Internet.CheckForInternetConnection())
            {
                Logger.Error("Log file transfer failed: Not connected to the Internet");
                MessageBoxEx.Show(this,
                    "Cannot up-load log file\nNo connection to Internet available",
                    "Cannot Up-load  Log File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (CASL.SendLogInfoConcentRequest() != DialogResult.OK)
            {
                Logger.Info("Consent not given to transfer log file");
                return;
            }
            Logger.Info("Consent given to transfer log file");

            try
            {
                // The file name is read while logging is still running, before StopLogging.
                string logfilename = Logger.GetLogFile();
                // Logging is stopped so the log file can be uploaded without log4net writing to
                // it. It restarts after the send, whether or not the upload throws.
                Logger.StopLogging();
                ClientFTP.Upload(logfilename);
                Logger.Setup();
                Logger.Info("Log file sent");
                MessageBoxEx.Show(this, "Log file transferred",
                    "Transfer Sucessfull", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                Logger.Setup();
                Logger.Error("Send log file failed:", ex);
                MessageBoxEx.Show(this, "Log file transfer failed",
                    "Transfer Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void openLogFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The log file opens in whatever program the shell associates with it.
            Process.Start(Logger.GetLogFile());
        }

        private void requestLicenceKeyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RequestLicence.GetKey();
        }

        private void registerLicenceKeyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logger.Info("Register licence key");
            RegisterLicenceKey keyBox = new RegisterLicenceKey();

            //Show keyBox as a modal dialog and determine if DialogResult = OK.
            if (keyBox.ShowDialog() != DialogResult.OK)
                return;

            // Only a valid key that has not expired is stored.
            Registration reg = new Registration(keyBox.txtLicenceKey.Text);
            if (!reg.IsLicenceKeyValid || reg.IsLicenceKeyExpired)
            {
                Logger.Info("Licence key refused");
                MessageBoxEx.Show(this,
                "Licence Key is not valid",
                "Invalid Licence Key", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The key and e-mail are stored only after the key passes both the validity and expiry
            // checks.
            UserSettings.CDKey = keyBox.txtLicenceKey.Text;
            UserSettings.UserEmail = keyBox.txtEmailAddress.Text;

            MessageBoxEx.Show(this,
            "Licence Key sucessfully entered",
            "Valid Licence Key Entered", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// The checks run in order: an online turntable shows only its model; otherwise a valid
        /// licence, then an active trial, is reported; if none applies, no message appears.
        /// </summary>
        private void licenceStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Show turntable model if turntable attched
            if (turntable?.IsTurntableOnline == true)
            {
                // The model name comes from the turntable's board number and is used in both the
                // message and its title.
                MessageBoxEx.Show(this, turntable.GetModelNumber(turntable.BoardNumber) + " turntable attached",
                    turntable.GetModelNumber(turntable.BoardNumber) + " Turntable Attached",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Show licence status
            Registration checkKey = new Registration(UserSettings.CDKey, true);

            if ((checkKey.IsLicenceKeyValid) && (!checkKey.IsLicenceKeyExpired))
            {
                MessageBoxEx.Show(this,
                    "A valid licence key is registered",
                    "Licence Key Valid", 
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (checkKey.IsTrialPeriodActive)
            {
                MessageBoxEx.Show(this,
                    checkKey.TrialDaysRemaining.ToString() + " days remaining in trial period",
                    "Trial Period Active",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
        }
        #endregion // End Help Menu
        #endregion // End Menu operations
        #endregion //End Menus and  Button events

        #region ToolStrip events
        private void toolStripAspectRatio_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoadingData) { return; }      //ignore if currently loading a product's values

            // The picture box repaints at once so the crop area shows the newly selected ratio.
            LookupUserSelectedAspectRatio();
            ProductImage.Invalidate();
            ProductImage.Update();
        }

        #region Aspect Ratio
        private void toolStripAspectRatioWidth_KeyPress(object sender, KeyPressEventArgs e)
        {
            char decimalSeparator = Convert.ToChar(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);

            // The width box accepts decimal number characters, while the height box below accepts
            // only integer characters.
            e.Handled = !LighthouseHelpers.Validation.IsADecimalNumber(e.KeyChar); ;
        }

        private void toolStripAspectRatioWidth_Leave(object sender, EventArgs e)
        {
            float w;
            // Text that will not convert is stored as width 0, and the stored height is kept.
            try { w = (float)Convert.ToDouble(toolStripAspectRatioWidth.Text); }
            catch { w = 0; }

            UserSettings.AspectRatio = new SizeF(w, UserSettings.AspectRatio.Height);
            UpdateToolstripAspectRatioAndFinalSize();
        }

        private void toolStripAspectRatioHeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !LighthouseHelpers.Validation.IsAnIntNumber(e.KeyChar);
        }

        private void toolStripAspectRatioHeight_Leave(object sender, EventArgs e)
        {
            float h;
            // Text that will not convert is stored as height 0, and the stored width is kept.
            try { h = (float)Convert.ToDouble(toolStripAspectRatioHeight.Text); }
            catch { h = 0; }

            UserSettings.AspectRatio = new SizeF(UserSettings.AspectRatio.Width, h);
            UpdateToolstripAspectRatioAndFinalSize();
        }

        private void toolStripBtnSwitchARWH_Click(object sender, EventArgs e)
        {
            // Width and height swap, so 4:3 becomes 3:4. Empty or non-numeric text counts as 0.
            double w;
            try { w = Convert.ToDouble(toolStripAspectRatioHeight.Text); }
            catch { w = 0; }
            double h;
            try { h = Convert.ToDouble(toolStripAspectRatioWidth.Text); }
            catch { h = 0; }

            UserSettings.AspectRatio = new SizeF((float)w, (float)h);
            UpdateToolstripAspectRatioAndFinalSize();
        }

        private void toolStripBtnClearARValues_Click(object sender, EventArgs e)
        {
        }
        #endregion // End Aspect Ratio

        #region  Final Size
        private void toolStripFinalSizeWidth_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !LighthouseHelpers.Validation.IsAnIntNumber(e.KeyChar);
        }

        private void toolStripFinalSizeWidth_TextChanged(object sender, EventArgs e)
        {
            if (isLoadingData) { return; }      //ignore if currently loading a product's values
        }

        private void toolStripFinalSizeWidth_Leave(object sender, EventArgs e)
        {
            // Height is recalculated from the width and this ratio, so only the width the user
            // types is kept as entered.
            double ratio = GetAspectRatio();
            double w = 0;
            double h = 0;

            // An empty width box changes nothing and leaves the stored final size as it was.
            if (string.IsNullOrWhiteSpace(toolStripFinalSizeWidth.Text)) { return; }

            try
            {
                // The flag stays raised while the boxes are rewritten so the TextChanged handlers
                // ignore those changes; the finally block lowers it on every path.
                isLoadingData = true;

                w = Convert.ToDouble(toolStripFinalSizeWidth.Text);

                if (!string.IsNullOrWhiteSpace(toolStripFinalSizeHeight.Text))
                    h = Convert.ToDouble(toolStripFinalSizeHeight.Text);

                // Recalculate height to maintain aspect ratio
                if (ratio > 0)
                    h = w / ratio;

                // With width 1200 and ratio 1.5, h is 800; with width 1000, h is 666.67 and rounds
                // to 667. If the ratio is 0 or less, the typed height, or 0 when empty, is kept.
                UserSettings.FinalImageSize = new Size((int)Math.Round(w, 0), (int)Math.Round(h, 0));
                UpdateToolstripFinalSize();
                return;
            }
            catch (FormatException fe)
            {
                Logger.Error("FinalSizeWidth Conversion", fe);
                // After the message the width box is emptied, with the flag raised so clearing it
                // is ignored by TextChanged.
                isLoadingData = true;
                MessageBoxEx.Show(this, "Invalid value entered",
                    "Invalid Value", MessageBoxButtons.OK, MessageBoxIcon.Error);
                toolStripFinalSizeWidth.Text = "";
                isLoadingData = false;
                return;
            }
            catch (OverflowException oe)
            {
                Logger.Error("FinalSizeWidth Conversion", oe);
                // An overflowing number shows two messages, first "too large" and then "Invalid
                // value", before the width box is emptied.
                MessageBoxEx.Show(this, "Number entered tool large",
                        "Invalid Value", MessageBoxButtons.OK, MessageBoxIcon.Error);
                isLoadingData = true;
                MessageBoxEx.Show(this, "Invalid value entered",
                    "Invalid Value", MessageBoxButtons.OK, MessageBoxIcon.Error);
                toolStripFinalSizeWidth.Text = "";
                isLoadingData = false;
                return;
            }
            catch (Exception ex)
            {
                Logger.Error("FinalSizeWidth Conversion", ex);
                isLoadingData = true;
                MessageBoxEx.Show(this, "Invalid value entered",
                    "Invalid Value", MessageBoxButtons.OK, MessageBoxIcon.Error);
                toolStripFinalSizeWidth.Text = "";
                isLoadingData = false;
                return;
            }
            finally
            { isLoadingData = false; }
        }

        private void toolStripFinalSizeHeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !LighthouseHelpers.Validation.IsAnIntNumber(e.KeyChar);
        }

        private void toolStripFinalSizeHeight_TextChanged(object sender, EventArgs e)
        {
            if (isLoadingData) { return; }      //ignore if currently loading a product's values
        }
        #endregion // End Final size
        #endregion // End Toolstrip events
    }
}
