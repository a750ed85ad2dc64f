/*
 * Runs the main form's capture-and-process workflow. It decides which operation buttons and the
 * filename box appear for the current mode of operation. It takes pictures with the camera, or
 * triggers a cable release, while stepping the turntable. It then passes the resulting files to
 * the post-processing dialogs. Capture methods write into the project's temp or originals
 * directory and record file names in the project's image list, and the post-process methods read
 * that list. Before processing, UserSettings.RelativeImageArea and CropMultiplier are recomputed,
 * because they depend on the size of the image display control and on the project's image size.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;
using System.Windows.Forms;
using LighthouseHelpers.Helpers;
using System.Resources;
using Product_360_Spin_Camera;
using Product_360_Spin.Classes;
using Product_360_Spin.Helpers;
using Product_360_Spin.Forms;
using Product_360_Spin.IOProcessing;
using System.Linq;

namespace Product_360_Spin
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Rebuilds visibility and enabled state from the mode byte, the cable-release setting, the
		/// shot and angle controls and the turntable state. With no project, or no turntable found,
		/// everything is disabled and visibility is left as it was.
		/// </summary>
		private void EnableOperationButtons()
		{
			if (project == null || !FindTurntable())
			{
				DisableOperationButtons();
				return;
			}

			if (UserSettings.ModeOfOperation != (byte)ModeOfOperation.OpenExisting)
			{
				OperationBtn1.Visible = true;
				OperationBtn1.Enabled = true;
			}
			else
			{
				OperationBtn1.Visible = false;
				OperationBtn1.Enabled = false;
			}

			// In animation run mode, button 2 needs a positive shot count, a positive angle and an
			// online turntable, unless cable release is used. In that case it is enabled without
			// these checks. Batch mode hides the button, and every other mode shows and enables
			// it.
			if (UserSettings.ModeOfOperation == (byte)ModeOfOperation.AnimationRunMode)
			{
				OperationBtn2.Visible = true;
				if (!UserSettings.IsUseCableRelease)
				{
					if ((numNumberOfShots.Value > 0) && (numAngleOfRotation.Value > 0) && (turntable?.IsTurntableOnline ?? false))
						OperationBtn2.Enabled = true;
					else
						OperationBtn2.Enabled = false;
				}
				else
					OperationBtn2.Enabled = true;
			}
			else if (UserSettings.ModeOfOperation != (byte)ModeOfOperation.BatchMode)
			{
				OperationBtn2.Enabled = true;
				OperationBtn2.Visible = true;
			}
			else
			{
				OperationBtn2.Enabled = false;
				OperationBtn2.Visible = false;
			}

			// Button 3 is also enabled when the project already holds image files, even if the
			// shot settings are invalid, so existing images stay usable. When it is disabled here,
			// its Visible state is not touched.
			if (UserSettings.ModeOfOperation == (byte)ModeOfOperation.AnimationRunMode)
			{
				if (!UserSettings.IsUseCableRelease)
				{
					if (((numNumberOfShots.Value > 0) && (numAngleOfRotation.Value > 0) && (turntable?.IsTurntableOnline ?? false)) || project.GetImageFileCount() > 0)
					{
						OperationBtn3.Enabled = true;
						OperationBtn3.Visible = true;
					}
					else
						OperationBtn3.Enabled = false;
				}
				else
				{
					OperationBtn3.Visible = false;
					OperationBtn3.Enabled = false;
				}
			}
			else
			{
				OperationBtn3.Enabled = true;
				OperationBtn3.Visible = true;
			}

			// The filename box applies only outside animation mode. In animation mode it is
			// cleared, and elsewhere an empty box is prefilled with the product name.
			if (UserSettings.ModeOfOperation == (byte)ModeOfOperation.AnimationRunMode)
			{
				txtSingleShotFilename.Enabled = false;
				txtSingleShotFilename.Visible = false;
				txtSingleShotFilename.Text = "";
			}
			else
			{
				txtSingleShotFilename.Enabled = true;
				txtSingleShotFilename.Visible = true;
				if (string.IsNullOrWhiteSpace(txtSingleShotFilename.Text) && !string.IsNullOrWhiteSpace(project.ProductName))
					txtSingleShotFilename.Text = project.ProductName;
			}
		}

		/// <summary>
		/// Changes only enabled state; HideOperationButtons is the visibility counterpart.
		/// </summary>
		private void DisableOperationButtons()
		{
			OperationBtn1.Enabled = false;
			OperationBtn2.Enabled = false;
			OperationBtn3.Enabled = false;
			txtSingleShotFilename.Enabled = false;
		}

		private void HideOperationButtons()
		{
			OperationBtn1.Visible = false;
			OperationBtn2.Visible = false;
			OperationBtn3.Visible = false;
			txtSingleShotFilename.Visible = false;
		}

		/// <summary>
		/// The three modes are added with Add, so a second call would try to insert the same keys
		/// again. OpenExisting is not registered here.
		/// </summary>
		private void SetupOperationModeDictionary()
		{
			OperationMode.Add(ModeOfOperation.AnimationRunMode, "360 Animation - Run Mode");
			OperationMode.Add(ModeOfOperation.SingleShot, "Single Shot Mode");
			OperationMode.Add(ModeOfOperation.BatchMode, "Batch Mode");

			// Tools > Mode of Operation offers the same modes under the same names.
			foreach (var mode in OperationMode)
			{
				// The Tag carries the enum key, so the one shared click handler can tell which
				// mode was picked.
				ToolStripMenuItem item = new ToolStripMenuItem(mode.Value) { Tag = mode.Key };
				item.Click += MenuItemModeOfOperationChoice_Click;
				MenuItemModeOfOperation.DropDownItems.Add(item);
			}
		}

		/// <summary>
		/// Maps the stored mode byte to its display name. It returns an empty string when the byte
		/// matches no registered mode, for example OpenExisting.
		/// </summary>
		private String GetOperationMode()
		{
			String value = "";

			ModeOfOperation key = (ModeOfOperation)UserSettings.ModeOfOperation;

			// Check whether the key exists in the
			// dictionary.
			if (OperationMode.ContainsKey(key))
			{
				try
				{
					OperationMode.TryGetValue(key, out value);
				}
				catch (Exception e)
				{
					Logger.Error("OperationMode() ", e);
					value = "";
				}
			}

			return value;
		}

		/// <summary>
		/// Runs the full animation capture in order: checks the project and the take-pictures
		/// setting, then the turntable and the camera (skipped under cable release), then clears
		/// the directories. It then pushes the turntable settings, captures, recomputes the crop
		/// values, post-processes and refreshes the controls. Any failed check returns before
		/// anything is captured.
		/// </summary>
		private void RunSequenceAutoMode()
		{
			if (project == null)
				return;

			if (!UserSettings.IsTakePictures)
				return;

			if (turntable?.IsTurntableOnline != true)
			{
				Logger.Error("RunSequenceAutoMode: Turntable not ready");
				MessageBoxEx.Show(this, "Turntable not ready\nRun sequence aborted", "Turntable not ready", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			if (!UserSettings.IsUseCableRelease)
			{
				FindCamera();
				if (camera?.isCameraReady != true)
				{
					MessageBoxEx.Show(this, "Camera not ready\nRun sequence aborted", "Camera not ready", MessageBoxButtons.OK, MessageBoxIcon.Error);
					Logger.Error("RunSequenceAutoMode: Camera not ready");
					return;
				}
				DisplayCameraSettings(camera?.isCameraReady ?? false);
			}

			string originalsDirectory = project.ProductOriginalsPath;
			try
			{
				// A false result from ClearDirectories aborts the run, and so does an exception
				// while deleting.
				if (!ClearDirectories(project))
				{
					MessageBoxEx.Show(this, "Run sequence aborted", "Run sequence aborted", MessageBoxButtons.OK, MessageBoxIcon.Information);
					Logger.Info("RunSequenceAutoMode: Run sequence aborted");
					return;
				}
			}
			catch (Exception e)
			{
				MessageBoxEx.Show(this, "Problem deleting images", "Run sequence aborted", MessageBoxButtons.OK, MessageBoxIcon.Information);
				Logger.Error("RunSequenceAutoMode: Problem deleting images", e);
				return;
			}

			// The turntable settings are copied from UserSettings on every run, so setting changes
			// apply to the next sequence.
			turntable.NumberOfShots = UserSettings.TurntableNumberOfShots;
			turntable.DegreesOfRotation = UserSettings.TurntableDegreesOfRotation;
			turntable.ExposureDelayTime = UserSettings.TurntableRotationDelay;
			turntable.DirectionOfRotation = UserSettings.IsRotateClockwise ? Product_360_Spin_Turntable.Turntable.Rotation.ClockWise : Product_360_Spin_Turntable.Turntable.Rotation.CounterClockwise;
			turntable.IsUseSlowSpeed = !UserSettings.IsRotateTableNormally;

			camera.ImagePath = originalsDirectory;

			try
			{
				// Capture exceptions are logged and rethrown, so post-processing and the UI
				// refresh below are skipped.
				TakeMultiShotPictures();
			}
			catch (Exception e)
			{
				Logger.Error("RunSequenceAutoMode(), TakeMultiShotPictures(): ", e);
				throw;
			}

			UserSettings.RelativeImageArea = ImageHelper.GetRelativeImageDimensionsXYZoomMode(ProductImage.Size, project.GetImageSize());
			UserSettings.CropMultiplier = GetCropScalarMultiplier();
			Logger.Info("Do Post Process Run Sequence");

			// Under cable release no file names are added to the project list during capture, so
			// animation post-processing runs only for camera captures.
			if (!UserSettings.IsUseCableRelease)
				PostProcess360AnimationMode();

			EnableTurntableControls();
			EnableOperationButtons();
			UpdateScreen();
		}

		/// <summary>
		/// Needs both the display control and a loaded test image before the single shot is
		/// processed.
		/// </summary>
		private void ProcessSingleShot()
		{

			if (ProductImage == null)
				return;

			if (project.TestImage == null)
				return;

			PostProcessSingleShot();
		}

		private void ReprocessRunSequenceAutoMode()
		{
			PostProcess360AnimationMode();
		}

		private void SingleShotShootAndProcess()
		{
			TakeATestShot();

			ProcessSingleShot();
		}

		/// <summary>
		/// Batch processing needs the display control and at least one registered image file.
		/// </summary>
		private void ProcessBatchImages()
		{
			if (ProductImage == null)
				return;

			if (project.GetImageFileCount() < 1)
				return;

			PostProcessBatchMode();
		}

		/// <summary>
		/// Captures one image into the project's temp directory, then loads the first image file
		/// there as TestImage, records its luminance histogram and displays it. It returns false
		/// for no project, no ready camera, a capture error or a load error. Under cable release it
		/// returns true right after triggering, with nothing loaded, and it also returns true when
		/// the temp directory holds no image.
		/// </summary>
		private bool TakeATestShot()
		{
			Logger.Info("TakeSamplePicture()");

			if (project == null)
			{
				MessageBoxEx.Show(this, "You must create a product first", "Missing Product", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			if (UserSettings.IsUseCableRelease)
			{
				turntable?.CableRelease();
				return true;
			}

			FindCamera();

			if (camera?.isCameraReady != true)
			{
				MessageBoxEx.Show(this, "No camera found", "No camera found", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}

			camera.Initialise();
			DisplayCameraSettings(camera?.isCameraReady ?? false);

			// Image.FromFile keeps its file open until the image is disposed, so the previous test
			// image is released before a new capture.
			if (project.TestImage != null)
				project.TestImage.Dispose();

			string TempDirectory = project.ProductTempPath;

			// Passing false keeps the thumbnail list while the main image and histogram are
			// cleared.
			ClearImageControls(false);

			camera.ImagePath = TempDirectory;
			camera.IsUseCameraFilename = false;
			try
			{
				camera.TakePicture();
			}
			catch (Exception e)
			{
				Logger.Error("TakeATestShot(): Take Picture Failed", e);
				MessageBoxEx.Show(this, "Camera couldn't take picture", "Take Picture Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			// Only the first image file in temp is used.
			string[] Files = IOHelpers.GetImagefiles(TempDirectory);
			if (Files.Count() > 0)
			{
				Logger.Info("Display test image");

				try
				{
					project.isTestImage = true;
					project.TestImage = Image.FromFile(Files[0]);
					project.OriginalImageSize = project.TestImage.Size;
					EnableToolstripControls();

					// A second copy is loaded inside a using block for the histogram, so that
					// bitmap is freed while TestImage stays open.
					using (System.Drawing.Image image = Image.FromFile(Files[0]))
					{
						AForge.Imaging.ImageStatisticsHSL hslCurrent = new AForge.Imaging.ImageStatisticsHSL((Bitmap)image);
						project.TestHistogram = hslCurrent.Luminance.Values;
					}

					DisplayImage();

				}
				catch (Exception ce)
				{
					Logger.Error(ce);
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Each pass updates progress, waits the stepper settle time, then fires the cable release
		/// or takes and registers a camera picture, and rotates unless this was the last shot. N
		/// shots give N-1 rotations in the loop. For example, 24 shots give 23 rotations, and a 360
		/// total angle adds one more after the loop, which makes 24 and returns the table to where
		/// it began.
		/// </summary>
		private void TakeMultiShotPictures()
		{
			Logger.Info("Start multi-shot sequence");
			Logger.Info($"Expect to take {turntable.NumberOfShots} pictures");
			if (!turntable.IsTurntableOnline || (!camera.isCameraReady && !UserSettings.IsUseCableRelease))
			{
				MessageBoxEx.Show(this, "Turntable and/or Camera Not Ready", "Device(s) Not Ready", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			project.isTestImage = false;

			Forms.StandardProgressBar progressForm = new Forms.StandardProgressBar();
			// With zero extra steps, the progress total equals the shot count, one increment per
			// picture.
			const int numberOfSteps = 0;

			progressForm.Count(turntable.NumberOfShots * (numberOfSteps + 1));
			progressForm.Text = $@"Taking {turntable.NumberOfShots} pictures";
			progressForm.Show();
			progressForm.CentreInParrent();

			// Marks the start position before the first shot, so ReturnToStartPoint below has a
			// place to return to.
			if (UserSettings.IsReturnToStartPoint)
				turntable.SetStartPoint();

			project.CreateImageFileList();
			if (!UserSettings.IsUseCableRelease)
			{
				camera.ImageFilename = project.ProductName;
				camera.ImagePath = project.ProductOriginalsPath;
				camera.ImageSequenceNumber = 1;
				// The sequence number starts at 1 and goes up after each saved picture.
				// Camera-chosen names are used unless product-name naming is selected.
				camera.IsUseCameraFilename = !UserSettings.IsUseProductName;
			}

			Logger.Info("Start taking pictures loop");

			for (int imageNum = 0; imageNum < turntable.NumberOfShots; imageNum++)
			{
				progressForm.Increment();
				progressForm.Message("Picture " + progressForm.CurrentValue);
				progressForm.Refresh();

				System.Threading.Thread.Sleep(turntable.StepperSettleTime);

				if (UserSettings.IsUseCableRelease)
				{
					Logger.Info($"Cable release {imageNum}");
					turntable.CableRelease();
				}
				else if (camera.isCameraReady)
				{
					camera.IsImagedTransfered = false;
					try
					{
						camera.TakePicture();
						Logger.Info($"Took picture {imageNum}");
					}
					catch (Exception e)
					{
						Logger.Error("TakeATestShot(): Take Picture Failed", e);
						MessageBoxEx.Show(this, "Camera couldn't take picture", "Take Picture Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
						// A camera failure closes the progress form and returns without
						// rethrowing, so the caller carries on and post-processes whatever was
						// captured. Turntable failures, by contrast, rethrow.
						progressForm.Dispose();
						return;
					}

					// SaveImageFilename is read after TakePicture returns and added to the project
					// list.
					project.AddImageFile(camera.SaveImageFilename);

					camera.ImageSequenceNumber++;
				}

				if (imageNum < turntable.NumberOfShots - 1)
				{
					try
					{
						turntable.RotateTable();
						// The delay runs only for combo indexes above 0, and the index itself is
						// passed as the delay choice.
						if(cbxRotationDelay.SelectedIndex > 0)
						{
							progressForm.Message("Picture - Turntable Delay");
							DelayTurntableRotation(cbxRotationDelay.SelectedIndex);
						}
					}
					catch (Exception e)
					{
						Logger.Error("Multishot Sequence - Turntable Failed", e);
						MessageBoxEx.Show(this, "Turntable Error - Operation aborted", "Turntable Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						progressForm.Dispose();

						throw;
					}
				}
			}

			project.SetOriginalImageValues();
			UserSettings.CropMultiplier = GetCropScalarMultiplier();

			// This is an exact decimal comparison, so only exactly 360 triggers the extra closing
			// rotation. Other angles return to start only when that setting is on.
			if (numAngleOfRotation.Value.CompareTo(360.0M) == 0)
			{
				try
				{
					//rotate an extra step to return to the start point (full 360 degree rotation).
					Logger.Info("360 rotation, return table to start");
					turntable.RotateTable();
				}
				catch (Exception e)
				{
					Logger.Error("Multishot Sequence - Rotate table 1 more time failed", e);
					MessageBoxEx.Show(this, "Turntable Error - Operation aborted", "Turntable Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					progressForm.Dispose();

					throw;
				}
			}
			else if (UserSettings.IsReturnToStartPoint)
			{
				try
				{
					Logger.Info("Return table to start");
					turntable.ReturnToStartPoint();
				}
				catch (Exception e)
				{
					Logger.Error("Multishot Sequence - Return to start failed", e);
					MessageBoxEx.Show(this, "Turntable Error - Operation aborted", "Turntable Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					progressForm.Dispose();

					throw;
				}
			}

			// Recomputed again after the table movements above, just before the progress form is
			// closed.
			UserSettings.CropMultiplier = GetCropScalarMultiplier();

			progressForm.Dispose();
			Logger.Info("Finished taking picture");
		}

		private void SingleShotSequence()
		{
			Logger.Info("Start single shot sequence");
			if (!TakeATestShot())
			{
				Logger.Error("SingleShotSequence(): Failed to take picture");
				return;
			}

			project.SetOriginalImageValues();
			UserSettings.CropMultiplier = GetCropScalarMultiplier();
			Logger.Info("Finished taking picture");
		}

		/// <summary>
		/// Takes a shot, then copies the temp image into originals under a name built from the
		/// filename box, after recording that name in the project list. File.Copy without overwrite
		/// throws if the destination already exists.
		/// </summary>
		private void TakeShotBatchMode()
		{
			Logger.Info("Start batch shot sequence");
			if (!TakeATestShot())
			{
				Logger.Error("TakeShotBatchMode(): Failed to take picture");
				return;
			}

			string OutFilename = IOHelpers.GetFilename(project.ProductOriginalsPath, txtSingleShotFilename.Text, "jpg");
			project.AddImageFile(Path.GetFileName(OutFilename));

			string[] Files = IOHelpers.GetImagefiles(project.ProductTempPath);
			string sourceFile = Files[0];

			string destinationFile = Path.Combine(project.ProductOriginalsPath, OutFilename);
			File.Copy(sourceFile, destinationFile);

			project.SetOriginalImageValues();
			UserSettings.CropMultiplier = GetCropScalarMultiplier();
			GetThumbnails(project);

			Logger.Info("Finished taking picture");
		}

		private void ReTakeShotBatchMode()
		{
			Logger.Info("Start batch shot sequence");
			if (!TakeATestShot())
			{
				Logger.Error("ReTakeShotBatchMode(): Failed to take picture");
				return;
			}

			// Files[0] assumes TakeATestShot left at least one image in temp.
			string[] Files = IOHelpers.GetImagefiles(project.ProductTempPath);
			string sourceFile = Files[0];

			// A retake replaces the earlier file of the same name, which stays once in the project
			// list.
			string destinationFile = Path.Combine(project.ProductOriginalsPath, IOHelpers.GetFilename(txtSingleShotFilename.Text));
			if (!project.GetImageFilesList().Contains(Path.GetFileName(destinationFile)))
				project.AddImageFile(Path.GetFileName(destinationFile));
			// Overwrite is true here, so a retake replaces the earlier file.
			File.Copy(sourceFile, destinationFile, true);
			Logger.Info("Finished taking picture");
		}

		/// <summary>
		/// The PostProcess360Mode dialog does the image work, using the settings handed to it. An
		/// OK result updates UseModified. Then the GIF, the scripts and the browser pages follow
		/// according to the settings, whatever the dialog result was. With no image files it
		/// returns early.
		/// </summary>
		private void PostProcess360AnimationMode()
		{
			Logger.Info("Post Process Run Sequence");

			UserSettings.CropMultiplier = GetCropScalarMultiplier();
			if (project.GetImageFileCount() < 1)
				return;

			UserSettings.RelativeImageArea = ImageHelper.GetRelativeImageDimensionsXYZoomMode(ProductImage.Size, project.GetImageSize());
			UserSettings.CropMultiplier = GetCropScalarMultiplier();

			var f = new Forms.PostProcess360Mode
			{
				UseProductName = project.ProductName,
				SourcePath = project.ProductOriginalsPath,
				DestinationPath = project.ProductModifiedPath,
				ImageFiles = project.GetImageFilesList(),
				IsUseProductName = UserSettings.IsUseProductName,
				IsAutoCropImages = UserSettings.IsAutoCropImages,
				IsAutoResizeImages = UserSettings.IsAutoResizeImages,
				IsApplyLevels = UserSettings.IsApplyLevels,
				IsAutoSharpenImage = UserSettings.IsAutoSharpenImage,
				CropBox = UserSettings.CropBox,
				RelativeImageArea = UserSettings.RelativeImageArea,
				CropMultiplier = UserSettings.CropMultiplier,
				CropStartPoint = UserSettings.CropStartPoint,
				CropLastPoint = UserSettings.CropLastPoint,
				FinalImageSize = UserSettings.FinalImageSize,
				LevelsMin = UserSettings.LevelsMin,
				LevelsMax = UserSettings.LevelsMax,
			};

			if (f.ShowDialog() == DialogResult.OK)
			{
				project.UseModified = f.IsUseModified;
			}

			if (UserSettings.IsCreateAnimatedGIF)
				GenerateAnimatedGIF();

			if (UserSettings.IsAutoGenerateScripts)
				GenerateAllScripts();

			if (UserSettings.IsAutoOpenBrowser)
			{
				// One Process object is reused. Each Start with a new FileName opens a separate
				// page, and each launch sits in its own try so one failure doesn't block the
				// other.
				Browser = new Process();
				try
				{
					if (UserSettings.IsGenerateJ360)
					{
						// The page path is the script path, then the enum member name as a folder,
						// then the product name with .html.
						Browser.StartInfo.FileName = Path.Combine(project.ProductScriptpath, OutputDirectories.j360.ToString(), project.ProductName + ".html");
						Browser.StartInfo.UseShellExecute = true;
						Browser.Start();
					}

				}
				catch (Exception e)
				{
					Logger.Error("PostProcessRunSequence().LaunchBrowser.J360", e);
				}

				try
				{
					if (UserSettings.IsGenerateAnimatedGIFScript)
					{
						Browser.StartInfo.FileName = Path.Combine(project.ProductScriptpath, OutputDirectories.GIF.ToString(), project.ProductName + ".html");
						Browser.StartInfo.UseShellExecute = true;
						Browser.Start();
					}
				}
				catch (Exception e)
				{
					Logger.Error("PostProcessRunSequence().LaunchBrowser.AnimatedGIF", e);
				}
			}
			GetThumbnails(project);
		}

		/// <summary>
		/// The source name and extension come from the first image file in temp. The output name
		/// comes from the filename box when it has text, otherwise from the source name. For
		/// example, for temp file shot.png with an empty box, SourceFilename is shot and the
		/// destination name is built from shot. Both branches set FileExtension to jpg.
		/// </summary>
		private void PostProcessSingleShot()
		{
			Logger.Info("Post Process Single Shot");

			UserSettings.RelativeImageArea = ImageHelper.GetRelativeImageDimensionsXYZoomMode(ProductImage.Size, project?.GetImageSize() ?? new Size());
			UserSettings.CropMultiplier = GetCropScalarMultiplier();

			PostProcessImage p = new PostProcessImage(project)
			{
				CropBox = UserSettings.CropBox,
				CropMultiplier = UserSettings.CropMultiplier,
				CropStartPoint = UserSettings.CropStartPoint,
				CropLastPoint = UserSettings.CropLastPoint,
				SourcePath = project.ProductOriginalsPath,
				TempPath = project.ProductTempPath,
				DestinationPath = project.ProductModifiedPath,
				SourceFilename = Path.GetFileNameWithoutExtension(IOHelpers.GetImageFilesList(project.ProductTempPath)[0]),
				FileExtension = Path.GetExtension(IOHelpers.GetImageFilesList(project.ProductTempPath)[0])
			};

			if (!String.IsNullOrWhiteSpace(txtSingleShotFilename.Text))
			{
				p.DestinationFilename = IOHelpers.GetFilenameWithoutExtension(project.ProductModifiedPath, txtSingleShotFilename.Text, "jpg");
				p.FileExtension = "jpg";
			}

			else
			{
				p.DestinationFilename = IOHelpers.GetFilenameWithoutExtension(project.ProductModifiedPath, Path.GetFileNameWithoutExtension(IOHelpers.GetImageFilesList(project.ProductTempPath)[0]), "jpg");
				p.FileExtension = "jpg";
			}


			p.ProcessSingleImage();
		}

		/// <summary>
		/// Shows an error and stops when the project has no image files. Otherwise the batch dialog
		/// processes every listed file, using the filename box text as the base name.
		/// </summary>
		private void PostProcessBatchMode()
		{
			Logger.Info("Post Process Images");

			if(project.GetImageFileCount() < 1)
			{
				Logger.Info("PostProcessBatchMode(): No files to process");
				MessageBoxEx.Show(this, "No files to process", "No Files To Process", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			UserSettings.RelativeImageArea = ImageHelper.GetRelativeImageDimensionsXYZoomMode(ProductImage.Size, project.GetImageSize());
			UserSettings.CropMultiplier = GetCropScalarMultiplier();

			PostProcessBatchMode f = new PostProcessBatchMode
			{
				ImageFiles = project.GetImageFilesList(),
				UseProductName = txtSingleShotFilename.Text,
				FileExtension = "jpg",
				SourcePath = project.ProductOriginalsPath,
				DestinationPath = project.ProductModifiedPath,
				IsAutoCropImages = UserSettings.IsAutoCropImages,
				IsAutoResizeImages = UserSettings.IsAutoResizeImages,
				IsApplyLevels = UserSettings.IsApplyLevels,
				IsAutoSharpenImage = UserSettings.IsAutoSharpenImage,
				CropBox = UserSettings.CropBox,
				RelativeImageArea = UserSettings.RelativeImageArea,
				CropMultiplier = UserSettings.CropMultiplier,
				CropStartPoint = UserSettings.CropStartPoint,
				CropLastPoint = UserSettings.CropLastPoint,
				FinalImageSize = UserSettings.FinalImageSize,
				LevelsMax = UserSettings.LevelsMax,
				LevelsMin = UserSettings.LevelsMin
			};
			// The dialog result is not used; the thumbnails are refreshed either way.
			f.ShowDialog();

			GetThumbnails(project);
		}

		/// <summary>
		/// Does nothing without a project or image files. Otherwise it selects the first image and
		/// shows it.
		/// </summary>
		private void UpdateScreen()
		{
			if (project == null)
				return;

			if (project.GetImageFileCount() == 0)
				return;

			project?.SetOriginalImageValues();

			project.CurrentSelectedImage = 0;
			DisplayImage();
		}

		private void ClearImageControls()
		{
			ClearImageControls(true);
		}

		/// <summary>
		/// Disposes the shown image before dropping it, to free its GDI resources. It resets
		/// RelativeImageArea to an empty rectangle, since that value depends on the displayed
		/// image. The thumbnail list is cleared only when asked.
		/// </summary>
		private void ClearImageControls(bool clearListView)
		{
			if (ProductImage.Image != null)
				ProductImage.Image.Dispose();

			ProductImage.Image = null;
			UserSettings.RelativeImageArea = new Rectangle(0, 0, 0, 0);
			ProductImage.Refresh();
			if (clearListView)
			{
				lvThumbnails.Items.Clear();
				lvThumbnails.Refresh();
			}
			ProductImageHistogram.Values = null;
			ProductImageHistogram.Refresh();
		}
	}
}
