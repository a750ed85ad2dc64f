/*
 * Draws the crop box and its guide lines over the product image, checks mouse positions against
 * the image and crop area, and clears or resets the crop, aspect-ratio and final-size settings.
 * The crop box is stored in UserSettings relative to the displayed image area, so painting shifts
 * it by RelativeImageArea before drawing. Startup work runs when the form is first shown: a
 * turntable check, an optional warning dialog, and reading version numbers from three DLLs into
 * menu items. Load and save routines copy levels, turntable and menu settings between
 * UserSettings, the toolstrip controls and the current project, holding isLoadingData true while
 * they run. ClickOnce manifest results, single-shot filename checks and disposal of designer
 * components are also handled here.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using LighthouseHelpers.Helpers;
using Product_360_Spin.Classes;
using Product_360_Spin.Forms;
using Product_360_Spin.Helpers;
using log4net;
using log4net.Config;
using LighthouseHelpers;
using System.IO.Compression;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Deployment.Application;
using System.ComponentModel;
using System.Xml.Serialization;
using Microsoft.VisualBasic;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
using Product_360_Spin_Turntable;
using System.Security.Cryptography;

namespace Product_360_Spin
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Paints the crop overlay in control coordinates. Each guide is drawn twice, first as a
        /// wide translucent white line and then as a thin black dashed line on top, so the guide
        /// shows up on both dark and light images.
        /// </summary>
        private void ProductImage_Paint(object sender, PaintEventArgs e)
        {
            if (ProductImage?.Image == null)
            {
                return;
            }
            // UserSettings.CropBox is relative to the image area, so the area's offset is added.
            // For example, an image area at (40, 0) and a CropBox of (10, 20, 200, 100) give a
            // control rectangle of (50, 20, 200, 100).
            int controlX = UserSettings.RelativeImageArea.X + UserSettings.CropBox.X;
            int controlY = UserSettings.RelativeImageArea.Y + UserSettings.CropBox.Y;
            Rectangle cropBox = new Rectangle(new Point(controlX, controlY), UserSettings.CropBox.Size);
            // The size is checked, not the rectangle: Rectangle.IsEmpty needs X and Y zero too, and
            // the box is shifted by the image's offset.
            if (cropBox.Size.IsEmpty)
            {
                //Do not attempt to draw anything into cropbox as it is empty
                return;
            }

            // The three pens are created on every paint and disposed at the end of this method.
            Pen dashPen;
            dashPen = new Pen(Color.Black);
            dashPen.DashStyle = DashStyle.Dash;

            // The pen is 50% transparent white, 11 pixels wide and centred on the path, so the
            // border halo spreads about 5 pixels to each side of the dashed rectangle.
            Pen whiteBorderPen = new Pen(Color.FromArgb(128, 255, 255, 255), 11F);
            whiteBorderPen.Alignment = PenAlignment.Center;
            Pen whiteGuidePen = new Pen(Color.FromArgb(128, 255, 255, 255), 5F);
            whiteGuidePen.Alignment = PenAlignment.Center;

            int x;
            int y;
            int x2;
            int y2;
            // The selected pattern decides which guides are drawn. None, and any value not listed,
            // draw only the border.
            switch (GetCropBoxGridPattern())
            {
                case CropBoxGridPattern.Virtical:
                    //Draw Vertical
                    x = cropBox.X + cropBox.Width / 2;
                    y = cropBox.Y;
                    x2 = cropBox.X + cropBox.Width / 2;
                    y2 = cropBox.Y + cropBox.Height;
                    // The white guide is pulled in 6 pixels at the top and 5 at the bottom, so it
                    // ends near the inner edge of the border halo and the two translucent strokes
                    // do not pile up where they meet.
                    e.Graphics.DrawLine(whiteGuidePen, new Point(x, y + 6), new Point(x2, y2 - 5));
                    e.Graphics.DrawLine(dashPen, new Point(x, y), new Point(x2, y2));
                    break;
                case CropBoxGridPattern.Horizontal:
                    //Draw Horizontal
                    x = cropBox.X;
                    y = cropBox.Y + cropBox.Height / 2;
                    x2 = cropBox.X + cropBox.Width;
                    y2 = cropBox.Y + cropBox.Height / 2;
                    e.Graphics.DrawLine(whiteGuidePen, new Point(x + 5, y), new Point(x2 - 5, y2));
                    e.Graphics.DrawLine(dashPen, new Point(x, y), new Point(x2, y2));
                    break;
                case CropBoxGridPattern.Crosshairs:
                    //Draw Virical
                    x = cropBox.X + cropBox.Width / 2;
                    y = cropBox.Y;
                    x2 = cropBox.X + cropBox.Width / 2;
                    y2 = cropBox.Y + cropBox.Height;
                    e.Graphics.DrawLine(whiteGuidePen, new Point(x, y + 6), new Point(x2, y2 - 5));
                    e.Graphics.DrawLine(dashPen, new Point(x, y), new Point(x2, y2));

                    //Draw horizontal
                    x = cropBox.X;
                    y = cropBox.Y + cropBox.Height / 2;
                    x2 = cropBox.X + cropBox.Width;
                    y2 = cropBox.Y + cropBox.Height / 2;
                    e.Graphics.DrawLine(whiteGuidePen, new Point(x + 5, y), new Point(x2 - 5, y2));
                    e.Graphics.DrawLine(dashPen, new Point(x, y), new Point(x2, y2));
                    break;
                case CropBoxGridPattern.RuleOfThirds:
                    //Draw Vericals
                    x = cropBox.X + cropBox.Width / 3;
                    y = cropBox.Y;
                    x2 = cropBox.X + cropBox.Width / 3;
                    y2 = cropBox.Y + cropBox.Height;
                    e.Graphics.DrawLine(whiteGuidePen, new Point(x, y + 6), new Point(x2, y2 - 5));
                    e.Graphics.DrawLine(dashPen, new Point(x, y), new Point(x2, y2));

                    // Multiplying before dividing gives 200 * 2 / 3 = 133. Doubling the first
                    // third would give 132.
                    x = cropBox.X + (cropBox.Width * 2 / 3);
                    y = cropBox.Y;
                    x2 = cropBox.X + (cropBox.Width * 2 / 3);
                    y2 = cropBox.Y + cropBox.Height;
                    e.Graphics.DrawLine(whiteGuidePen, new Point(x, y + 6), new Point(x2, y2 - 5));
                    e.Graphics.DrawLine(dashPen, new Point(x, y), new Point(x2, y2));

                    //Draw horizontal
                    x = cropBox.X;
                    y = cropBox.Y + cropBox.Height / 3;
                    x2 = cropBox.X + cropBox.Width;
                    y2 = cropBox.Y + cropBox.Height / 3;
                    e.Graphics.DrawLine(whiteGuidePen, new Point(x + 5, y), new Point(x2 - 5, y2));
                    e.Graphics.DrawLine(dashPen, new Point(x, y), new Point(x2, y2));

                    x = cropBox.X;
                    y = cropBox.Y + (cropBox.Height * 2 / 3);
                    x2 = cropBox.X + cropBox.Width;
                    y2 = cropBox.Y + (cropBox.Height * 2 / 3);
                    e.Graphics.DrawLine(whiteGuidePen, new Point(x + 5, y), new Point(x2 - 5, y2));
                    e.Graphics.DrawLine(dashPen, new Point(x, y), new Point(x2, y2));

                    break;
                // All combines the centre cross with the rule-of-thirds lines, giving three
                // vertical and three horizontal guides.
                case CropBoxGridPattern.All:
                    //Draw Vertical
                    x = cropBox.X + cropBox.Width / 2;
                    y = cropBox.Y;
                    x2 = cropBox.X + cropBox.Width / 2;
                    y2 = cropBox.Y + cropBox.Height;
                    e.Graphics.DrawLine(whiteGuidePen, new Point(x, y + 6), new Point(x2, y2 - 5));
                    e.Graphics.DrawLine(dashPen, new Point(x, y), new Point(x2, y2));

                    //Draw horizontal
                    x = cropBox.X;
                    y = cropBox.Y + cropBox.Height / 2;
                    x2 = cropBox.X + cropBox.Width;
                    y2 = cropBox.Y + cropBox.Height / 2;
                    e.Graphics.DrawLine(whiteGuidePen, new Point(x + 5, y), new Point(x2 - 5, y2));
                    e.Graphics.DrawLine(dashPen, new Point(x, y), new Point(x2, y2));

                    //Draw Vericals
                    x = cropBox.X + cropBox.Width / 3;
                    y = cropBox.Y;
                    x2 = cropBox.X + cropBox.Width / 3;
                    y2 = cropBox.Y + cropBox.Height;
                    e.Graphics.DrawLine(whiteGuidePen, new Point(x, y + 6), new Point(x2, y2 - 5));
                    e.Graphics.DrawLine(dashPen, new Point(x, y), new Point(x2, y2));

                    x = cropBox.X + (cropBox.Width * 2 / 3);
                    y = cropBox.Y;
                    x2 = cropBox.X + (cropBox.Width * 2 / 3);
                    y2 = cropBox.Y + cropBox.Height;
                    e.Graphics.DrawLine(whiteGuidePen, new Point(x, y + 6), new Point(x2, y2 - 5));
                    e.Graphics.DrawLine(dashPen, new Point(x, y), new Point(x2, y2));

                    //Draw horizontal
                    x = cropBox.X;
                    y = cropBox.Y + cropBox.Height / 3;
                    x2 = cropBox.X + cropBox.Width;
                    y2 = cropBox.Y + cropBox.Height / 3;
                    e.Graphics.DrawLine(whiteGuidePen, new Point(x + 5, y), new Point(x2 - 5, y2));
                    e.Graphics.DrawLine(dashPen, new Point(x, y), new Point(x2, y2));

                    x = cropBox.X;
                    y = cropBox.Y + (cropBox.Height * 2 / 3);
                    x2 = cropBox.X + cropBox.Width;
                    y2 = cropBox.Y + (cropBox.Height * 2 / 3);
                    e.Graphics.DrawLine(whiteGuidePen, new Point(x + 5, y), new Point(x2 - 5, y2));
                    e.Graphics.DrawLine(dashPen, new Point(x, y), new Point(x2, y2));

                    break;
                case CropBoxGridPattern.None:
                    break;
                default:
                    break;
            }

            // The border is drawn after the guides, so it covers their ends.
            e.Graphics.DrawRectangle(whiteBorderPen, cropBox);
            e.Graphics.DrawRectangle(dashPen, cropBox);
            dashPen.Dispose();
            whiteBorderPen.Dispose();
            whiteGuidePen.Dispose();
        }
        
        /// <summary>
        /// The point is tested against CropBox without adding the RelativeImageArea offset, so x
        /// and y must already be relative to the image area. Rectangle.Contains includes the left
        /// and top edges and excludes the right and bottom edges.
        /// </summary>
        private bool IsInsideCropArea(int x, int y) // For checking if the click is inside or outside the crop area.
        {
            if (!UserSettings.CropBox.Contains(new Point(x, y)))
            {
                return false;
            }
            return true;
        }
        private bool GetIsMouseOverImage(int X, int Y)
        {
            // ProductImage.Image must be set, because its Size is read to map the control point
            // into zoom-mode image space.
            Point point = ImageHelper.GetMousePositionOnImageZoomMode(new Point(X, Y), ProductImage.Size, ProductImage.Image.Size);

            //Is click point valid
            if (point.X < 0 || point.Y < 0)
            {
                return false;
            }
            else
            {
                //Is click point over image
                Rectangle rectangle = UserSettings.RelativeImageArea;

                // A point lying exactly on the width or height of the image area still counts as
                // over the image.
                if (point.X > rectangle.Width || point.Y > rectangle.Height)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// The form's cursor becomes a hand while the box is being moved and a cross otherwise.
        /// </summary>
        private void SetUpCursor(bool IsMoveBox)
        {
            Cursor myCursor;
            if (IsMoveBox)
            {
                myCursor = Cursors.Hand;
            }
            else
            {
                myCursor = Cursors.Cross;
            }
            Cursor = myCursor;
        }
        /// <summary>
        /// Clamps each coordinate into the range 0 to the control size, both ends included. With an
        /// 800x600 control, (-5, 900) becomes (0, 600). If ProductImage is null, both limits are 0
        /// and every point becomes (0, 0). Point is a struct, so the caller's value is not changed.
        /// </summary>
        private Point ClipXY(Point point)
        {
            int productImageWidth = ProductImage?.Size.Width ?? 0;
            int productImageHeight = ProductImage?.Size.Height ?? 0;
            if (point.X < 0)
            {
                point.X = 0;
            }
            if (point.Y < 0)
            {
                point.Y = 0;
            }
            if (point.X > productImageWidth)
            {
                point.X = productImageWidth;
            }
            if (point.Y > productImageHeight)
            {
                point.Y = productImageHeight;
            }
            return point;
        }
        
      
        private void ClearCropLines()
        {
            // The flag is true only while the grid list is reset to its first entry.
            IsChangingCropBoxGrid = true;
            toolStripCropBoxGridPattern.SelectedIndex = 0;
            IsChangingCropBoxGrid = false;

            //Only disable cropping if we are in Projectmode
            if (project != null)
            {
                UserSettings.CropSize = new Size(0, 0);
            }
            // The box and its size are zeroed in every mode, and the Paint handler skips drawing
            // for a box with an empty size.
            UserSettings.CropBox = new Rectangle(0, 0, 0, 0);
            UserSettings.CropSize = new Size(0, 0);

            // Update after Invalidate repaints at once, so the overlay disappears before the
            // toolstrip values are refreshed.
            ProductImage.Invalidate();
            ProductImage.Update();

            UpdateToolstripAspectRatioAndFinalSize();
        }
        private void ProductImageContextMenuStripClearAspectRatio_Click(object sender, EventArgs e)
        {
            ClearToolStripAspectRatio();
        }
        private void ProductImageContextMenuStripClearFinalSize_Click(object sender, EventArgs e)
        {
            ClearToolStripFinalSize();
        }

        private void ProductImageContextMenuStripClearCropBox_Click(object sender, EventArgs e)
        {
            ClearCropLines();
        }

        /// <summary>
        /// Clears the aspect ratio, then the final size, then the crop box.
        /// </summary>
        private void ProductImageContextMenuStripClearAll_Click(object sender, EventArgs e)
        {
            ClearToolStripAspectRatio();
            ClearToolStripFinalSize();
            ClearCropLines();
        }

        private void ProductImageContextMenuStripAutoStraighten_Click(object sender, EventArgs e)
        {
        }

        private void ProductImageContextMenuStripStraighten_Click(object sender, EventArgs e)
        {
        }

        void Form1_Shown(object sender, EventArgs e)
        {
            // IsFormShown is set before anything else, and the splash screen closes before any
            // dialog can appear.
            IsFormShown = true;
            SplashScreen.SplashScreen.CloseForm();

            // A missing turntable or licence is logged and reported, but startup continues.
            if (!FindTurntable())
            {
                Logger.Error("Form1_Shown().FindTurntable");
                MessageBoxEx.Show(this, "No turntable or valid licence key found.\n\nCheck USB and power cables to the turntable\nCheck or add a valid licence key", "Turntable Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            //Warning message at start of Product mode
            if (UserSettings.IsShowNewProjectWarning)
            {
                var formWarning = new NewProjectWarning();
                formWarning.ShowDialog(this);
            }
            // All three DLLs are looked up in the application base directory. If any of them is
            // absent, GetVersionInfo throws, and the rest of this handler, including
            // LoadMenuCheckboxes, does not run.
            String exePath = AppDomain.CurrentDomain.BaseDirectory;
            String cameraDllPath = Path.Combine(exePath, "edsdk.dll");
            String driverDllPath = Path.Combine(exePath, "FTD2XX_NET.dll");
            String turntableDllPath = Path.Combine(exePath, "Product 360 Spin - Tuntable.dll");


            FileVersionInfo cameraDllVersionInfo = FileVersionInfo.GetVersionInfo(cameraDllPath);
            FileVersionInfo driverDllVersionInfo = FileVersionInfo.GetVersionInfo(driverDllPath);
            FileVersionInfo turntableDllVersionInfo = FileVersionInfo.GetVersionInfo(turntableDllPath);

            String CameraVersionString = $"{cameraDllVersionInfo.ProductMajorPart}.{cameraDllVersionInfo.ProductMinorPart}.{cameraDllVersionInfo.ProductBuildPart}.{cameraDllVersionInfo.ProductPrivatePart}";
            String DriverDllVersionString = $"{driverDllVersionInfo.ProductMajorPart}.{driverDllVersionInfo.ProductMinorPart}.{driverDllVersionInfo.ProductBuildPart}.{driverDllVersionInfo.ProductPrivatePart}";
            String TurntableDllVersionString = $"{turntableDllVersionInfo.ProductMajorPart}.{turntableDllVersionInfo.ProductMinorPart}.{turntableDllVersionInfo.ProductBuildPart}.{turntableDllVersionInfo.ProductPrivatePart}";

            tsmCanonDLL.Text = $"Canon DLL: {CameraVersionString}";
            tsmTurntableBoardVersion.Text = $"Turntable Board: {DriverDllVersionString}";
            tsmTurntableDLL.Text = $"Turntable DLL: {TurntableDllVersionString}";

            LoadMenuCheckboxes();

        }
        /// <summary>
        /// Shows Options as a modal dialog. Only when it closes with OK is the return-to-start menu
        /// check refreshed from UserSettings. The form is disposed explicitly because closing a
        /// dialog shown with ShowDialog does not dispose it.
        /// </summary>
        private void OptionsForm()
        {
            var form = new Options();
            var result = form.ShowDialog(); // Show the form
            if (result == DialogResult.OK)
            {
                MenuItemReturnTableToStart.Checked = UserSettings.IsReturnToStartPoint;
            }
            form.Dispose();
        }

        private void LoadApplicationSettings()
        {
            // isLoadingData stays true across the whole load, including the toolstrip index
            // change, and the chosen ratio is applied once afterwards. project must be non-null,
            // as both branches use it.
            isLoadingData = true;
            if (UserSettings.IsReuseProductSettings)
            {
                toolStripAspectRatioUserSelect.SelectedIndex = UserSettings.AspectRatioIndex;
                project.levels.min = UserSettings.LevelsMin;
                project.levels.max = UserSettings.LevelsMax;
                LoadMenuCheckboxes();
                MenuItemReturnTableToStart.Checked = UserSettings.IsReturnToStartPoint;
                LoadTurntableSettings();
            }
            else
            {
                // Without reuse, everything returns to defaults: zero sizes and multiplier,
                // aspect-ratio index 1, levels over the full 0–255 range, and return-to-start and
                // cable release turned off.
                ClearTurntableSettings();
                Size size = new Size(0, 0);
                UserSettings.FinalImageSize = size;
                UserSettings.FinalImageSize = size;
                UserSettings.CropSize = new Size(0, 0);
                UserSettings.CropBox = new Rectangle(0, 0, 0, 0);
                UserSettings.CropMultiplier = new SizeF(0, 0);
                // The chained assignment writes the same value into the control and into
                // UserSettings, so the two stay in step.
                UserSettings.AspectRatioIndex = toolStripAspectRatioUserSelect.SelectedIndex = 1;
                UserSettings.LevelsMin = project.levels.min = 0;
                UserSettings.LevelsMax = project.levels.max = 255;
                UserSettings.IsReturnToStartPoint = false;
                UserSettings.IsUseCableRelease = false;
            }
            isLoadingData = false;
            // The ratio the list now shows is the one the crop box and final size use.
            LookupUserSelectedAspectRatio();
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // project must be non-null here.
            project.SaveProjectSettings();
        }

        private void ProductImageContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling the Opening event stops the menu from appearing at all.
            if (IsHideProductImageContextMenu)
            {
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// Settings are written to the project only when IsReuseProductSettings is true; otherwise
        /// nothing is saved. isLoadingData stays true while the values are copied.
        /// </summary>
        private void SaveApplicationSettings()
        {
            isLoadingData = true;
            if (UserSettings.IsReuseProductSettings)
            {
                SaveTurntableSettings();
                SaveLevelsSettings();
                SaveMenuCheckboxes();
            }
            isLoadingData = false;
        }

        private void SaveLevelsSettings()
        {
            // Copies the levels from UserSettings into project.levels, which is the same direction
            // LoadApplicationSettings uses when reuse is on.
            project.levels.min = UserSettings.LevelsMin;
            project.levels.max = UserSettings.LevelsMax;
        }

        /// <summary>
        /// Handles the result of the ClickOnce manifest download. A download error or a failed
        /// requirements check shows a message and stops. The window title becomes the product name
        /// only when both succeed.
        /// </summary>
        private void iphm_GetManifestCompleted(object sender, System.Deployment.Application.GetManifestCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show("Could not download manifest. Error: " + e.Error.Message);
                return;
            }

            try
            {
                iphm.AssertApplicationRequirements(true);
            }
            catch (Exception ex)
            {
                MessageBox.Show("An error occurred while verifying the application. Error: " + ex.Message);
                return;
            }

            Text = e.ProductName;
        }
        private void txtSingleShotFilename_Leave(object sender, EventArgs e)
        {
            // Empty or whitespace text is left as it is and not checked.
            if (String.IsNullOrWhiteSpace(txtSingleShotFilename.Text))
            {
                return;
            }
            string filename = Validation.GetValidFilename(txtSingleShotFilename.Text);
            // A shorter result means the helper dropped characters. For example, if one character
            // is removed from a 3-character name, the lengths 3 and 2 differ and the warning is
            // shown before the cleaned name is written back.
            if (txtSingleShotFilename.Text.Length != filename.Length)
            {
                MessageBox.Show(this, "Invalid characters removed from filename", "Invalid Character detected", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            txtSingleShotFilename.Text = filename;
        }

        /// <summary>
        /// Disposes the designer's component container when called with disposing true, then lets
        /// the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
