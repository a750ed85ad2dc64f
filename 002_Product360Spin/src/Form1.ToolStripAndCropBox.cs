/*
 * Handles the toolstrip that sets the final output size, the aspect ratio and the crop-box grid
 * pattern, and the mouse handling that draws or drags a crop box over the ProductImage picture
 * box. Toolstrip edits and mouse drags write into UserSettings (FinalImageSize, AspectRatio,
 * CropBox, CropStartPoint, PreviousPoint). The Update methods then rewrite the toolstrip text and
 * enabled state from those settings and repaint the image so the box is redrawn. A drag runs
 * MouseDown, then MouseMove while IsMouseDown is set, then MouseUp or MouseLeave. Each pointer
 * position is first mapped into image-area coordinates and checked against RelativeImageArea.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using SeriousBit.Licensing;
using Microsoft.VisualBasic;
using AForge;
using AForge.Imaging;
using AForge.Imaging.Filters;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
using SizeF = System.Drawing.SizeF;
using Image = System.Drawing.Image;
using LighthouseHelpers.Helpers;
using Product_360_Spin.Helpers;
using Product_360_Spin.Classes;

using Application = System.Windows.Forms.Application;
using Rectangle = System.Drawing.Rectangle;
using SplashScreen;



namespace Product_360_Spin
{
    public partial class Form1 : Form
    {
       
        #region toolstrip functions ---------------------------------------------------------

        /// <summary>
        /// Runs when the height box loses focus. It reads the height, takes the width from the
        /// width box, and replaces that width when an aspect ratio is set. It stores the rounded
        /// pair in FinalImageSize and refreshes the boxes. Bad input is logged and reported, and
        /// the height box is then cleared.
        /// </summary>
        private void toolStripFinalSizeHeight_Leave(object sender, EventArgs e)
        {
            double aspectratio = GetAspectRatio();

            double width = 0;
            double height = 0;

            // A blank height returns before anything is parsed, so the stored final size stays as
            // it was.
            if (string.IsNullOrWhiteSpace(toolStripFinalSizeHeight.Text) == true)
            {
                return;
            }

            try
            {

                isLoadingData = true;

                height = Convert.ToDouble(toolStripFinalSizeHeight.Text);

                if (!string.IsNullOrWhiteSpace(toolStripFinalSizeWidth.Text))
                {
                    // With no ratio set and a blank width box, width stays 0, so only the height
                    // becomes positive.
                    width = Convert.ToDouble(toolStripFinalSizeWidth.Text);
                }

                // if final size aspect ration is set - change width to match desired ratio
                if (aspectratio > 0)
                {
                    // Example: height 600 with ratio 1.5 gives width 900.
                    width = height * aspectratio;
                }

                // Math.Round(x, 0) rounds midpoints to the even neighbour, so a width of 898.5 is
                // stored as 898 and 899.5 as 900.
                UserSettings.FinalImageSize = new Size((int)Math.Round(width, 0), (int)Math.Round(height, 0));

                // UpdateToolstripFinalSize derives height again from the stored width when a ratio
                // is set. With height 601 and ratio 1.5, width 901.5 rounds to 902, and 902 / 1.5
                // = 601.33 is cut back to 601.
                UpdateToolstripFinalSize();

            }
            catch (FormatException ex1)
            {
                Logger.Error("FinalSizeWidth Conversion", ex1);
                isLoadingData = true;
                MessageBoxEx.Show(this, "Invalid value entered", "Invalid Value", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                toolStripFinalSizeHeight.Text = "";
            }
            catch (OverflowException ex2)
            {
                Logger.Error("FinalSizeWidth Conversion", ex2);
                MessageBoxEx.Show(this, "Number entered tool large", "Invalid Value", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                isLoadingData = true;
                MessageBoxEx.Show(this, "Invalid value entered", "Invalid Value", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                toolStripFinalSizeHeight.Text = "";
            }
            catch (Exception ex)
            {
                // Any other exception, including one raised inside UpdateToolstripFinalSize, is
                // handled the same way as bad input.
                Logger.Error("FinalSizeWidth Conversion", ex);
                isLoadingData = true;
                MessageBoxEx.Show(this, "Invalid value entered", "Invalid Value", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                toolStripFinalSizeHeight.Text = "";
            }
            finally
            {
                // Runs on every path, so the flag set inside the catch blocks is cleared again
                // too.
                isLoadingData = false;
            }

        }

        /// <summary>
        /// Selects the first dropdown entry and zeroes the stored ratio, then rewrites both the
        /// ratio and final-size boxes from settings.
        /// </summary>
        private void ClearToolStripAspectRatio()
        {
            toolStripAspectRatioUserSelect.SelectedIndex = 0;
            UserSettings.AspectRatio = new SizeF(0, 0);
            UpdateToolstripAspectRatioAndFinalSize();
        }

        /// <summary>
        /// Zeroing both dimensions makes the final-size boxes show blank. Because width is then not
        /// positive, EnableToolstripControls unlocks the aspect-ratio controls again.
        /// </summary>
        private void ClearToolStripFinalSize()
        {
            UserSettings.FinalImageSize = new Size(0, 0);
            UpdateToolstripFinalSize();
        }

        #endregion

        #region Crop stuff ---------------------------------------------------------

        // cropbox builtin grid pattern dropdown
        private void SetupPredefinedCropBoxGridLinesInDropbox()
        {
            // GetCropBoxGridPattern casts SelectedIndex straight to CropBoxGridPattern, so the
            // order of these entries must match that enum. Index 0 is the blank entry.
            toolStripCropBoxGridPattern.Items.AddRange(new[] { "", "Verticle", "Horizontal", "Cross-Hairs", "Rule of Thirds", "All" });
            toolStripCropBoxGridPattern.SelectedIndex = 0;

        }

        private CropBoxGridPattern GetCropBoxGridPattern()
        {
            // C# does not check enum casts, so an index of -1 with nothing selected yields the
            // value -1 without an exception.
            return (CropBoxGridPattern)toolStripCropBoxGridPattern.SelectedIndex;
        }

        #endregion

        #region event handlers ---------------------------------------------------------

        private void toolStripCropBoxGridPattern_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// While IsChangingCropBoxGrid is set, selection changes are not saved. Otherwise the index
        /// is stored and the picture box is repainted at once, so the new grid shows.
        /// </summary>
        private void toolStripCropBoxGridPattern_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!IsChangingCropBoxGrid)
            {
                UserSettings.CropBoxGridPattern = toolStripCropBoxGridPattern.SelectedIndex;
                ProductImage.Invalidate();
                ProductImage.Refresh();
            }
        }

        #endregion

        #region Enable/Disable Toolstrip controls ------------------------------------------------
        /// <summary>
        /// The aspect-ratio controls stay usable only while the final size lacks a positive width
        /// or height. Once both are positive they are locked. The final-size boxes are always
        /// enabled here.
        /// </summary>
        private void EnableToolstripControls()
        {
            if (UserSettings.FinalImageSize.Width <= 0 || UserSettings.FinalImageSize.Height <= 0)
            {
                EnableToolStripAspectRatioControls();
            }
            else
            {
                DisableToolStripAspectRatioControls();
            }
            EnableToolStripFinalSizeControls();

            // Rectangle.IsEmpty is true only when X, Y, Width and Height are all zero. A zero-size
            // box that MouseDown starts away from (0,0) therefore counts as present.
            if (UserSettings.CropBox.IsEmpty == false)
            {
                // Setting SelectedIndex raises SelectedIndexChanged, which writes the same index
                // back unless IsChangingCropBoxGrid is set.
                toolStripCropBoxGridPattern.SelectedIndex = UserSettings.CropBoxGridPattern;
                EnableToolStripCropBoxControls();
            }
            else
            {
                DisableToolStripCropBoxControls();
            }
        }

        private void DisableToolstripControls()
        {
            DisableToolStripAspectRatioControls();
            DisableToolStripFinalSizeControls();
            DisableToolStripCropBoxControls();
        }

        private void EnableToolStripAspectRatioControls()
        {
            toolStripAspectRatioUserSelect.Enabled = true;
            toolStripAspectRatioWidth.Enabled = true;
            toolStripAspectRatioHeight.Enabled = true;
            toolStripBtnSwitchARWH.Enabled = true;
        }

        private void DisableToolStripAspectRatioControls()
        {
            toolStripAspectRatioUserSelect.Enabled = false;
            toolStripAspectRatioWidth.Enabled = false;
            toolStripAspectRatioHeight.Enabled = false;
            toolStripBtnSwitchARWH.Enabled = false;
        }

        private void EnableToolStripFinalSizeControls()
        {
            toolStripFinalSizeWidth.Enabled = true;
            toolStripFinalSizeHeight.Enabled = true;
        }

        private void DisableToolStripFinalSizeControls()
        {
            toolStripFinalSizeWidth.Enabled = false;
            toolStripFinalSizeHeight.Enabled = false;
        }

        private void EnableToolStripCropBoxControls()
        {
            toolStripCropBoxGridPattern.Enabled = true;
        }

        private void DisableToolStripCropBoxControls()
        {
            toolStripCropBoxGridPattern.Enabled = false;
        }

        #endregion

        #region Update Toolstrip controls ---------------------------------------------------

        /// <summary>
        /// Update screen values from UserSettings
        /// </summary>
        private void UpdateToolstripAspectRatioAndFinalSize()
        {

            // With no project open, every box is blanked and every toolstrip control is disabled
            // instead of showing settings.
            if (project == null)
            {
                ClearToolstipDisplayValues();
                DisableToolstripControls();
                return;
            }

            // The ratio is written first because the final-size step reads the ratio to derive one
            // of its dimensions.
            UpdateToolstripAspectRatio();
            UpdateToolstripFinalSize();
        }

        /// <summary>
        /// Writes the stored ratio into its boxes, showing blank for zero or negative parts.
        /// UpdateCropBox then reshapes any existing crop box to match the ratio.
        /// </summary>
        private void UpdateToolstripAspectRatio()
        {
            isLoadingData = true;

            toolStripAspectRatioWidth.Text = UserSettings.AspectRatio.Width > 0 ? UserSettings.AspectRatio.Width.ToString() : "";
            toolStripAspectRatioHeight.Text = UserSettings.AspectRatio.Height > 0 ? UserSettings.AspectRatio.Height.ToString() : "";
            toolStrip1.Refresh();

            UpdateCropBox();

            isLoadingData = false;
        }

        /// <summary>
        /// When a ratio is set and the final size is not 0x0, width drives the size when positive,
        /// with height = width / ratio. Otherwise height drives, with width = height * ratio. Both
        /// results are truncated by the int cast.
        /// </summary>
        private void UpdateToolstripFinalSize()
        {
            isLoadingData = true;

            double aspectratio = GetAspectRatio();

            if (aspectratio > 0)
            {

                if (UserSettings.FinalImageSize.IsEmpty == false)
                {
                    if (UserSettings.FinalImageSize.Width > 0)
                    {
                        // Example: width 1000 with ratio 1.5 gives 666.67, stored as height 666.
                        UserSettings.FinalImageSize = new Size(UserSettings.FinalImageSize.Width, (int)Math.Abs(UserSettings.FinalImageSize.Width / aspectratio));
                    }
                    else
                    {
                        UserSettings.FinalImageSize = new Size((int)Math.Abs(UserSettings.FinalImageSize.Height * aspectratio), UserSettings.FinalImageSize.Height);
                    }
                }
            }

            // A zero dimension shows as a blank box rather than "0".
            toolStripFinalSizeWidth.Text = UserSettings.FinalImageSize.Width > 0  ? UserSettings.FinalImageSize.Width.ToString() : "";
            toolStripFinalSizeHeight.Text = UserSettings.FinalImageSize.Height > 0 ? UserSettings.FinalImageSize.Height.ToString() : "";

            // Called after the size is stored, so the aspect-ratio controls lock as soon as both
            // dimensions are positive.
            EnableToolstripControls();
            toolStrip1.Refresh();
            UpdateCropBox();

            isLoadingData = false;
        }

        /// <summary>
        /// Clears only the displayed values. Nothing in UserSettings is changed.
        /// </summary>
        private void ClearToolstipDisplayValues()
        {
            toolStripAspectRatioUserSelect.SelectedIndex = 0;
            toolStripAspectRatioWidth.Text = "";
            toolStripAspectRatioHeight.Text = "";
            toolStripFinalSizeWidth.Text = "";
            toolStripFinalSizeHeight.Text = "";
        }

        #endregion

        #region Mouse Events for image -------------------------------------------------------

        /// <summary>
        /// Only a left press over a loaded image counts. A press inside the current crop area
        /// starts a move. Anywhere else it starts a new zero-size box anchored at the press point,
        /// recorded as CropStartPoint.
        /// </summary>
        private void ProductImage_MouseDown(object sender, MouseEventArgs e)
        {
            if (ProductImage.Image == null) return;

            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            // Control coordinates are mapped into the zoomed image's coordinate space. All crop
            // tests and stored points use this mapped point.
            var modifiedPoint = ImageHelper.GetRelativeMousePositionInZoomMode(e.Location, ProductImage.Size,
                ProductImage.Image.Size);

            Logger.Info($"Mouse down Event ---------------- (StartPoint: {e.X},{e.Y}) ModifiedPoint: ({modifiedPoint.X}, {modifiedPoint.Y})");

            // This hit test uses the raw control coordinates e.X and e.Y, not the mapped point.
            IsMouseOverImage = this.GetIsMouseOverImage(e.X, e.Y);

            if (!IsMouseOverImage) return;

            IsMouseDown = true;
            IsMoveCropBox = IsInsideCropArea(modifiedPoint.X, modifiedPoint.Y);
            SetUpCursor(IsMoveCropBox);

            if (IsMoveCropBox == false)
            {
                UserSettings.CropBox = new Rectangle(new Point(modifiedPoint.X, modifiedPoint.Y), new Size());
                UserSettings.CropStartPoint = new Point(modifiedPoint.X, modifiedPoint.Y);
            }

            // Recorded in both modes, because MouseMove measures move offsets from the previous
            // point.
            UserSettings.PreviousPoint = new Point(modifiedPoint.X, modifiedPoint.Y);

            // Invalidate followed by Update repaints the box before the handler returns.
            ProductImage.Invalidate();
            ProductImage.Update();

        }

        private void ProductImage_MouseEnter(object sender, EventArgs e)
        {
        }

       
        /// <summary>
        /// Leaving the picture box ends any drag. Moves after re-entering do nothing until a new
        /// press.
        /// </summary>
        private void ProductImage_MouseLeave(object sender, EventArgs e)
        {
            if (ProductImage.Image == null) return;

            Cursor = Cursors.Default;
            IsMouseDown = false;
            IsMoveCropBox = false;
            ProductImage.Invalidate();
            ProductImage.Update();
        }

        /// <summary>
        /// In draw mode the box grows from CropStartPoint toward the pointer, constrained to the
        /// aspect ratio if one is set. In move mode the box is shifted by the pointer's change
        /// since PreviousPoint. The result is stored and repainted.
        /// </summary>
        private void ProductImage_MouseMove(object sender, MouseEventArgs e)
        {
            if (ProductImage.Image == null) return;
            // Plain hovering is ignored; only a drag that began on the image changes the box.
            if (this.IsMouseDown == false) return;

            int width = 0;
            int height = 0;

            // w and h bound the image area that the crop box must stay inside.
            var w = UserSettings.RelativeImageArea.Width;
            var h = UserSettings.RelativeImageArea.Height;
            double aspectRatio = 0;


            Rectangle crop = UserSettings.CropBox;
            Point cropStart = UserSettings.CropStartPoint;
            Point prevPoint = UserSettings.PreviousPoint;

            Point modifiedPoint = ImageHelper.GetRelativeMousePositionInZoomMode(e.Location, ProductImage.Size,
                ProductImage.Image.Size);

            // adjust the points according to image boundaries (can't cropbox outside the image area)
            if (modifiedPoint.X >= w) modifiedPoint.X = w - 1;
            // Clamping the pointer to 0..w-1 and 0..h-1 keeps leftward and upward drag distances
            // within CropStartPoint.X and CropStartPoint.Y.
            if (modifiedPoint.X < 0) modifiedPoint.X = 0;
            if (modifiedPoint.Y >= h) modifiedPoint.Y = h - 1;
            if (modifiedPoint.Y < 0) modifiedPoint.Y = 0;

            SetUpCursor(IsMoveCropBox);

            if (IsMoveCropBox == false)
            {
                int wMax = 0;
                int hMax = 0;

                int newQuadrant = GetNewMouseQuadrant(cropStart, modifiedPoint);

                // Signed drag size: negative width means left of the start point, negative height
                // means above it.
                width = modifiedPoint.X - cropStart.X;
                height = modifiedPoint.Y - cropStart.Y;

                aspectRatio = GetAspectRatio();
                Logger.Info($"Mouse Move Aspect Ratio:           Aspect Ratio: {aspectRatio}");

                // Width drives the box. Example: start (100,200) and pointer X 400 in an 800-wide
                // area give wMax 300, and with ratio 1.5, hMax 200.
                if (aspectRatio > 0)
                {
                    wMax = Math.Abs(Math.Min(width, w - cropStart.X));
                    hMax = (int) Math.Round(wMax / aspectRatio, 0);

                    // For ratios below 1, only vertical room is checked, upward for quadrants 1
                    // and 2 and downward for 3 and 4. Example: start Y 100, ratio 0.5, wMax 100
                    // gives hMax 200. In quadrant 1 that clips to hMax 100 and wMax 50.
                    if (aspectRatio < 1)
                    {
                        if (newQuadrant == 1 || newQuadrant == 2)
                        {
                            if (cropStart.Y - hMax < 0)
                            {
                                hMax = cropStart.Y;
                                wMax = (int)Math.Round(hMax * aspectRatio, 0);
                            }
                        }
                        else if (newQuadrant == 3 || newQuadrant == 4)
                        {
                            if (cropStart.Y + hMax > h - 1)
                            {
                                hMax = (h - 1) - cropStart.Y;
                                wMax = (int)Math.Round(hMax * aspectRatio, 0);
                            }
                        }
                    }
                    else
                    {
                        // For ratios of 1 or more, each quadrant clips height against its vertical
                        // edge first, then width against its horizontal edge. The second clip can
                        // shrink both dimensions again.
                        Logger.Info($"Initial width   Calculations:     (StartPoint: {cropStart.X},{cropStart.Y}) CurrentPoint: ({modifiedPoint.X}, {modifiedPoint.Y})   w:{wMax} h:{hMax}");
                        if (newQuadrant == 1)
                        {
                            Logger.Info($"Q1 ------------------------------ (StartPoint: {cropStart.X},{cropStart.Y}) CurrentPoint: ({modifiedPoint.X}, {modifiedPoint.Y})   w:{wMax} h:{hMax}");
                            if (cropStart.Y - hMax < 0)
                            {
                                Logger.Info($"**** Min Height Clipped: {cropStart.Y - hMax} ");
                                hMax = cropStart.Y;
                                wMax = (int)Math.Round(hMax * aspectRatio, 0);
                                Logger.Info($"New Width x Height:             (StartPint: {cropStart.X},{cropStart.Y}) CurrentPoint: ({modifiedPoint.X}, {modifiedPoint.Y})   w:{wMax} h:{hMax}");
                            }

                            // Rightward room is (w - 1) - start X. Height is derived again from
                            // the clipped width.
                            if (cropStart.X + wMax > w - 1)
                            {
                                Logger.Info($"**** Max Width Clipped:   {cropStart.X + wMax} ");
                                wMax = (w - 1) - cropStart.X;
                                hMax = (int)Math.Round(wMax / aspectRatio);
                                Logger.Info($"New Width x Height:             (StartPint: {cropStart.X},{cropStart.Y}) CurrentPoint: ({modifiedPoint.X}, {modifiedPoint.Y})   w:{wMax} h:{hMax}");
                            }

                        }

                        if (newQuadrant == 2)
                        {
                            Logger.Info($"Q2 ------------------------------ (StartPoint: {cropStart.X},{cropStart.Y}) CurrentPoint: ({modifiedPoint.X}, {modifiedPoint.Y})   w:{wMax} h:{hMax}");
                            if (cropStart.Y - hMax < 0)
                            {
                                Logger.Info($"**** Min Height Clipped: {cropStart.Y - hMax} ");
                                hMax = cropStart.Y;
                                wMax = (int)Math.Round(hMax * aspectRatio, 0);
                                Logger.Info($"New Width x Height:             (StartPint: {cropStart.X},{cropStart.Y}) CurrentPoint: ({modifiedPoint.X}, {modifiedPoint.Y})   w:{wMax} h:{hMax}");
                            }

                            // Leftward room is the start X itself.
                            if (cropStart.X - wMax < 0)
                            {
                                Logger.Info($"**** Min Width Clipped:   {cropStart.X + wMax} ");
                                wMax = cropStart.X;
                                hMax = (int)Math.Round(wMax / aspectRatio);
                                Logger.Info($"New Width x Height:             (StartPint: {cropStart.X},{cropStart.Y}) CurrentPoint: ({modifiedPoint.X}, {modifiedPoint.Y})   w:{wMax} h:{hMax}");
                            }
                        }

                        if (newQuadrant == 3)
                        {
                            Logger.Info($"Q3 ------------------------------ (StartPoint: {cropStart.X},{cropStart.Y}) CurrentPoint: ({modifiedPoint.X}, {modifiedPoint.Y})   w:{wMax} h:{hMax}");
                            // For integers, >= h is the same test as > h - 1 used in the other
                            // branches.
                            if (cropStart.Y + hMax >= h)
                            {
                                Logger.Info($"**** Max Height Clipped: {cropStart.Y - hMax} ");
                                hMax = (h - 1) - cropStart.Y;
                                wMax = (int)Math.Round(hMax * aspectRatio, 0);
                                Logger.Info($"New Width x Height:             (StartPint: {cropStart.X},{cropStart.Y}) CurrentPoint: ({modifiedPoint.X}, {modifiedPoint.Y})   w:{wMax} h:{hMax}");
                            }

                            if (cropStart.X - wMax < 0)
                            {
                                Logger.Info($"**** Min Width Clipped:   {cropStart.X + wMax} ");
                                wMax = cropStart.X;
                                hMax = (int)Math.Round(wMax / aspectRatio);
                                Logger.Info($"New Width x Height:             (StartPint: {cropStart.X},{cropStart.Y}) CurrentPoint: ({modifiedPoint.X}, {modifiedPoint.Y})   w:{wMax} h:{hMax}");
                            }
                        }

                        if (newQuadrant == 4)
                        {
                            Logger.Info($"Q4 ------------------------------ (StartPoint: {cropStart.X},{cropStart.Y}) CurrentPoint: ({modifiedPoint.X}, {modifiedPoint.Y})   w:{wMax} h:{hMax}");
                            if (cropStart.Y + hMax >= h )
                            {
                                Logger.Info($"**** Max Height Clipped: {cropStart.Y - hMax} ");
                                hMax = (h - 1) - cropStart.Y;
                                wMax = (int)Math.Round(hMax * aspectRatio, 0);
                                Logger.Info($"New Width x Height:             (StartPint: {cropStart.X},{cropStart.Y}) CurrentPoint: ({modifiedPoint.X}, {modifiedPoint.Y})   w:{wMax} h:{hMax}");
                            }

                            if (cropStart.X + wMax > w - 1)
                            {
                                Logger.Info($"**** Max Width Clipped:   {cropStart.X+ wMax} ");
                                wMax = (w - 1) - cropStart.X;
                                hMax = (int)Math.Round(wMax / aspectRatio);
                                Logger.Info($"New Width x Height:             (StartPint: {cropStart.X},{cropStart.Y}) CurrentPoint: ({modifiedPoint.X}, {modifiedPoint.Y})   w:{wMax} h:{hMax}");
                            }
                        }
                    }

                    modifiedPoint.Y = (int)Math.Round(modifiedPoint.X / aspectRatio, 0);
                }
                else
                {
                    // no aspect ratio set - free sized crop box within the image area
                    wMax = Math.Abs(Math.Min(width, w - cropStart.X));
                    // Without a ratio each axis is sized on its own. The clamp on the pointer
                    // keeps leftward and upward sizes within the start point.
                    hMax = Math.Abs(Math.Min(height, h - cropStart.Y));
                }

                Logger.Info($"After Calculations: StartPoint:   ({cropStart.X},{cropStart.Y}) CurrentPoint: ({modifiedPoint.X}, {modifiedPoint.Y})   w:{wMax} h:{hMax}");

                Logger.Info($"Max Height Clip Calculations:     ({cropStart.X},{cropStart.Y}) CurrentPoint: ({modifiedPoint.X}, {modifiedPoint.Y})   w:{wMax} h:{hMax}");

                // The stored size is always non-negative. Direction is expressed by moving the box
                // origin in the switch below.
                crop.Width = Math.Abs(wMax);
                crop.Height = Math.Abs(hMax);

                Logger.Info($"Before Quandrant {newQuadrant}: StartPoint:   ({cropStart.X},{cropStart.Y}) CurrentPoint: ({modifiedPoint.X}, {modifiedPoint.Y})   w:{wMax} h:{hMax}");
                // The start point stays a fixed corner. Example: start (100,200) in quadrant 2
                // with wMax 50 and hMax 30 puts the box at (50,170), size 50x30.
                switch (newQuadrant)
                {
                    case 1:
                        crop.X = cropStart.X;
                        crop.Y = cropStart.Y - hMax;
                        break;
                    case 2:
                        crop.X = cropStart.X - wMax;
                        crop.Y = cropStart.Y - hMax;
                        break;
                    case 3:
                        crop.X = cropStart.X - wMax;
                        crop.Y = cropStart.Y;
                        break;
                    case 4:
                        crop.X = cropStart.X;
                        crop.Y = cropStart.Y;
                        break;
                }

                Logger.Info($"After Quandrant {newQuadrant}: StartPoint:    ({cropStart.X},{cropStart.Y}) CurrentPoint: ({modifiedPoint.X}, {modifiedPoint.Y})   w:{wMax} h:{hMax}");
            }
            else
            {
                // Move crop box by using mouse
                int newCropX = 0;
                int newCropY = 0;
                // Move mode: the offset is the pointer's step since the last event, not since the
                // press.
                int offsetX = modifiedPoint.X - prevPoint.X;
                int offsetY = modifiedPoint.Y - prevPoint.Y;

                newCropX = crop.X + offsetX;
                newCropY = crop.Y + offsetY;

                // If the step would push the far edge to or past the area edge, that axis's step
                // is undone. Example: w 800, X 600, width 190, offset +15 gives 805, so the box
                // stays at 600.
                if (newCropX + crop.Width >= w)
                {
                    newCropX -= offsetX;
                }

                if ((newCropY + crop.Height) >= h)
                {
                    newCropY -= offsetY;
                }

                // A negative origin is clamped to 0 after the far-edge check.
                newCropX = newCropX > 0 ? newCropX : 0;
                newCropY = newCropY > 0 ? newCropY : 0;

                // Fix to nearest boundary if smaller than boundary to avoid image contrast (color change)
                if (modifiedPoint.X > newCropX + crop.Width) modifiedPoint.X = newCropX + crop.Width;
                // Pulling the stored pointer back to the box's far edge means later offsets are
                // measured from the edge. Movement beyond the box is not carried into the next
                // step.
                if (modifiedPoint.Y > newCropY + crop.Height) modifiedPoint.Y = newCropY + crop.Height;

                prevPoint = modifiedPoint;

                crop.X = newCropX;
                crop.Y = newCropY;

            }

            Logger.Info($"Final Crop Box:                   ({crop.X},{crop.Y})                            w:{crop.Width} h:{crop.Height}");


            // CropSize mirrors the box size. The start point is written back unchanged.
            UserSettings.CropBox = crop;
            UserSettings.CropSize = new Size(crop.Width, crop.Height);
            UserSettings.CropStartPoint = cropStart;
            UserSettings.PreviousPoint = modifiedPoint;

            ProductImage.Invalidate();
            ProductImage.Update();
        }

        /// <summary>
        /// Screen Y grows downward, so quadrant 1 is up-right (dx of 0 included), 2 up-left, 3
        /// down-left and 4 down-right. Every other case, including dy = 0 with dx &lt; 0, returns
        /// 4.
        /// </summary>
        private int GetNewMouseQuadrant(Point start, Point current)
        {
            int widthsign = current.X - start.X;
            int heightsign = current.Y - start.Y;

            if (widthsign >= 0 && heightsign < 0) { return 1; }

            if (widthsign < 0 && heightsign < 0) { return 2; }

            if (widthsign < 0 && heightsign > 0) { return 3; }

            return 4;

        }

        /// <summary>
        /// Returns per-axis factors from image-area coordinates to source pixels. Example: a
        /// 4000x3000 source over an 800x600 area gives 5 by 5. The source size comes from the
        /// loaded image, else the project's original size when it has files, else its test image.
        /// </summary>
        private SizeF GetCropScalarMultiplier()
        {
            Size sourceSize = new Size(0, 0);

            SizeF scalar = new SizeF(0,0);

            if (this.ProductImage.Image == null)
            {
                if (this.project.GetImageFileCount() > 0) // using OriginalImageSize property
                {
                    sourceSize = this.project.OriginalImageSize;
                }
                else if (this.project.isTestImage)// using image from test image source
                {
                    sourceSize = project.TestImage.Size;
                }
            }
            else // use image actually loaded into the picturebox
            {
                sourceSize = this.ProductImage.Image.Size;
            }

            // With no source found the size stays 0x0, giving 0 factors. A zero image-area
            // dimension gives Infinity or NaN from float division rather than an exception.
            scalar.Width = (float)sourceSize.Width / UserSettings.RelativeImageArea.Width;
            scalar.Height = ((float)sourceSize.Height / UserSettings.RelativeImageArea.Height);

            return scalar;
        }

        /// <summary>
        /// Resizes an existing crop box to the current aspect ratio while keeping its top-left
        /// corner and width. If the box would reach past the bottom of the image area, the height is
        /// taken as the room below the box's top and the width derived from it.
        /// </summary>
        private void UpdateCropBox()
        {

            if (ProductImage.Image == null)
            {
                return;
            }

            // With no box present there is nothing to reshape, and the grid dropdown is disabled.
            if (UserSettings.CropBox.IsEmpty)
            {
                DisableToolStripCropBoxControls();
                return;
            }

            double aspectratio = GetAspectRatio();

            // Without a ratio the box keeps its free-drawn shape.
            if (aspectratio == 0) return;

            int width = UserSettings.CropBox.Width;
            // Example: width 300 with ratio 1.5 gives height 200. At Y 500 in a 600-high area the
            // height is cut to 100 and the width becomes 150.
            int height = (int)Math.Round(width / aspectratio, 0);

            if (UserSettings.CropBox.Y + height > UserSettings.RelativeImageArea.Height)
            {
                height = UserSettings.RelativeImageArea.Height - UserSettings.CropBox.Y;
                width = (int)Math.Round(height * aspectratio, 0);
            }

            UserSettings.CropBox = new Rectangle(UserSettings.CropBox.X, UserSettings.CropBox.Y, width, height);

            EnableToolStripCropBoxControls();

            ProductImage.Invalidate();
            ProductImage.Update();
        }

        /// <summary>
        /// Ending the drag re-evaluates the toolstrip, so the grid dropdown is enabled once a box
        /// exists.
        /// </summary>
        private void ProductImage_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.ProductImage?.Image == null) return;

            IsMouseDown = false;
            IsMoveCropBox = false;
            Cursor = Cursors.Default;

            EnableToolstripControls();
        }

        #endregion

    }
}
