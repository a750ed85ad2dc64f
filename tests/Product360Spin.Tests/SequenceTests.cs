/*
 * Drives Form1 and the post-processing dialogs through their own controls, each on a dedicated STA
 * thread, and checks files, settings and FTDI counters afterwards. Each Form1 test goes through
 * OnNewProduct, which snapshots all Settings.Default values and points the product path at the
 * test's temp folder. It then shows the form, creates product "Spin" through File > New, runs the
 * body and restores the settings. A modal dialog blocks the click that opens it, so Answer must be
 * called before that click: it polls on a WinForms timer for the dialog's title and acts on it.
 * RunOnStaThread rethrows whatever the thread or its message loop threw, and ShotFiles hooks the
 * log4net root to record each new shot file with the board's position.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using FTD2XX_NET;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Repository.Hierarchy;
using Product_360_Spin;
using Product_360_Spin.Classes;
using Product_360_Spin.Forms;
using Product_360_Spin.Properties;
using Product_360_Spin_Turntable;
using Xunit;

namespace Product360Spin.Tests
{
    /// <summary>
    /// Form1's run sequence on the stand-ins, its modes, products, crop toolbar and licence key
    /// entry, the J360 page's no-images path and the 360 post-processing pass, each in its own
    /// temp folder.
    /// </summary>
    [Collection("Serial")]
    public class SequenceTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test has its own folder and Dispose
        /// deletes only that one; the product made by OnNewProduct lives in dir/Spin.
        /// </summary>
        private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "SequenceTests-" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose()
        {
            // Recursive, so the product's subfolders and images go too.
            Directory.Delete(dir, true);
        }

        [Fact]
        public void RunSequence_SavesNamedShotsInOrder_TurningBetweenShots()
        {
            // The appender must be attached before the run to see its log messages; disposing it
            // detaches it again.
            using (var shots = new ShotFiles(Path.Combine(dir, "Spin", "Original")))
            {
                OnNewProduct(form =>
                {
                    ((NumericUpDown)form.Controls.Find("numNumberOfShots", true)[0]).Value = 4;
                    ((NumericUpDown)form.Controls.Find("numAngleOfRotation", true)[0]).Value = 360;
                    // OperationBtn2 reads "Run Sequence" because OnNewProduct puts the form in
                    // AnimationRunMode.
                    var run = (Button)form.Controls.Find("OperationBtn2", true)[0];
                    Assert.Equal("Run Sequence", run.Text);
                    // Positions are checked relative to the board's position before the run, so
                    // the test does not depend on earlier tests.
                    long start = FTDI.Position;

                    // The assertions below expect the whole sequence to have finished when
                    // PerformClick returns.
                    run.PerformClick();

                    // 360 / 4 * 8.8888 = 800 steps clockwise after each shot; the last brings it home.
                    Assert.Equal(Enumerable.Range(0, 4).Select(i => $"Spin_{i + 1:D4}.jpg at {start - 800 * i}"), shots.Taken);
                    // Four moves of 800 steps each: shots at start, start-800, start-1600,
                    // start-2400, then start-3200 after the last, a full turn.
                    Assert.Equal(start - 3200, FTDI.Position);
                    // Modified must also hold one file per shot.
                    Assert.Equal(4, Directory.GetFiles(Path.Combine(dir, "Spin", "Modified")).Length);
                });
            }
        }

        [Fact]
        public void RotateNormally_OnATableWithSlowSpeed_KeepsNormalSpeed()
        {
            OnNewProduct(form =>
            {
                // As on a table whose signed settings give a slow speed.
                var turntable = (Turntable)typeof(Form1).GetField("turntable", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                // Set before File > New, so the new product is set up on a table that reports a
                // slow speed.
                turntable.IsUseSlowSpeedAvailable = true;
                // Registered before the click below, because the New Product dialog is modal and
                // the click does not return until it closes.
                Answer("New Product", dialog =>
                {
                    dialog.Controls.Find("txtProductName", true)[0].Text = "Mug";
                    Find<Button>(dialog, "btnOK").PerformClick();
                });
                MenuItem(form, "fileToolStripMenuItem", "MenuItemNew").PerformClick();
                var speed = Find<CheckBox>(form, "chkRotateTableSpeed");
                Assert.Equal("Rotate Normally", speed.Text);

                ((ToolStripMenuItem)MenuItem(form, "toolsToolStripMenuItem", "MenuItemSystemTools")).DropDownItems["MenuItemResetTurntable"].PerformClick();
                // 2000 is the normal speed the reset is expected to send, although slow speed is
                // available.
                Assert.Equal(2000, FTDI.Speed);

                // Toggling off and back on must also leave the normal speed.
                speed.Checked = false;
                speed.Checked = true;
                Assert.Equal(2000, FTDI.Speed);
            });
        }

        [Fact]
        public void TestShot_GoneFromTemp_RedisplayKeepsRunning()
        {
            OnNewProduct(form =>
            {
                // A test shot writes its image into Spin/Temp.
                Find<Button>(form, "OperationBtn1").PerformClick();
                foreach (string shot in Directory.GetFiles(Path.Combine(dir, "Spin", "Temp")))
                {
                    File.Delete(shot);
                }

                // Resetting the levels redisplays the test shot; the test passes if no exception
                // reaches RunOnStaThread.
                Find<Control>(form, "sliderHistogramLevels").ContextMenuStrip.Items["resetLevelsToolStripMenuItem"].PerformClick();
            });
        }

        [Fact]
        public void J360_WithNoImages_SaysSoAndWritesNoPage()
        {
            bool told = false;
            OnNewProduct(form =>
            {
                // The message box is closed rather than answered, and the flag proves it was
                // shown.
                Answer("No Image Files to Process", box => { told = true; box.Close(); });
                var tools = (ToolStripMenuItem)Menu(form)["toolsToolStripMenuItem"];
                ((ToolStripMenuItem)tools.DropDownItems["generateScriptsToolStripMenuItem"]).DropDownItems["j360ToolStripMenuItem"].PerformClick();
            });

            // Checked after OnNewProduct returns, as the flag is set on the STA thread.
            Assert.True(told);
            // Spin/Scripts must already exist, since GetFileSystemEntries throws on a missing
            // folder; the page must leave it empty.
            Assert.Empty(Directory.GetFileSystemEntries(Path.Combine(dir, "Spin", "Scripts")));
        }

        [Fact]
        public void NewAfterOpen_GivesRunModeBack()
        {
            OnNewProduct(form =>
            {
                // A shot in Original gives File > Open an existing product to open.
                SaveShot(Path.Combine(dir, "Spin", "Original", "Spin_0001.jpg"));
                // The folder dialog starts at the open product's folder.
                Answer("Browse For Folder", dialog => Find<Button>(dialog, "OK").PerformClick());
                MenuItem(form, "fileToolStripMenuItem", "MenuItemOpen").PerformClick();
                // Opening switches the stored mode to OpenExisting.
                Assert.Equal((int)Form1.ModeOfOperation.OpenExisting, UserSettings.ModeOfOperation);

                Answer("New Product", dialog =>
                {
                    dialog.Controls.Find("txtProductName", true)[0].Text = "Mug";
                    Find<Button>(dialog, "btnOK").PerformClick();
                });
                // A second New must bring back run mode, checked through the status text and the
                // three buttons.
                MenuItem(form, "fileToolStripMenuItem", "MenuItemNew").PerformClick();

                Assert.Equal("360 Animation - Run Mode", Status(form, "tsCameraMode").Text);
                Assert.Equal("Test Shot", Find<Button>(form, "OperationBtn1").Text);
                Assert.True(Find<Button>(form, "OperationBtn1").Enabled);
                Assert.Equal("Run Sequence", Find<Button>(form, "OperationBtn2").Text);
            });
        }

        [Fact]
        public void ModeOfOperationMenu_SetsButtonsAndTurntableControls()
        {
            OnNewProduct(form =>
            {
                var modes = (ToolStripMenuItem)MenuItem(form, "toolsToolStripMenuItem", "MenuItemModeOfOperation");
                // Single throws if no item, or more than one, has this text.
                Func<string, ToolStripItem> mode = text => modes.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == text);

                mode("Single Shot Mode").PerformClick();
                Assert.Equal((int)Form1.ModeOfOperation.SingleShot, UserSettings.ModeOfOperation);
                Assert.Equal("Single Shot Mode", Status(form, "tsCameraMode").Text);
                Assert.Equal("Take Shot", Find<Button>(form, "OperationBtn1").Text);
                Assert.Equal("Process Shot", Find<Button>(form, "OperationBtn2").Text);
                Assert.False(Find<NumericUpDown>(form, "numNumberOfShots").Enabled);

                // Batch mode uses OperationBtn3 and hides OperationBtn2.
                mode("Batch Mode").PerformClick();
                Assert.Equal("Process Batch", Find<Button>(form, "OperationBtn3").Text);
                Assert.False(Find<Button>(form, "OperationBtn2").Visible);

                // Going back to run mode must show OperationBtn2 again and re-enable the shot
                // count.
                mode("360 Animation - Run Mode").PerformClick();
                Assert.Equal("Run Sequence", Find<Button>(form, "OperationBtn2").Text);
                Assert.True(Find<Button>(form, "OperationBtn2").Visible);
                Assert.True(Find<NumericUpDown>(form, "numNumberOfShots").Enabled);
            });
        }

        [Fact]
        public void Close_LeavesNothingToActOn()
        {
            string shot = Path.Combine(dir, "Spin", "Original", "Spin_0001.jpg");
            bool asked = false;
            OnNewProduct(form =>
            {
                SaveShot(shot);
                // After Close no product is open.
                MenuItem(form, "fileToolStripMenuItem", "MenuItemClose").PerformClick();

                // If clearing images still asked to delete data, the flag would be set; the test
                // expects it not to be.
                Answer("Warning: Existing data will be deleted", box => { asked = true; box.Close(); });
                MenuItem(form, "editToolStripMenuItem", "clearImagesToolStripMenuItem").PerformClick();
                Assert.False(Find<Button>(form, "OperationBtn1").Enabled);
            });

            // Both checks run after the form is gone: no warning was shown and the shot still
            // exists.
            Assert.False(asked);
            Assert.True(File.Exists(shot));
        }

        [Fact]
        public void NewOnExistingName_Declined_LeavesNoProductOpen()
        {
            string shot = Path.Combine(dir, "Spin", "Original", "Spin_0001.jpg");
            OnNewProduct(form =>
            {
                SaveShot(shot);
                Answer("New Product", dialog =>
                {
                    // Same name as the open product, whose folder already holds a shot.
                    dialog.Controls.Find("txtProductName", true)[0].Text = "Spin";
                    Find<Button>(dialog, "btnOK").PerformClick();
                });
                // Closing the warning rather than agreeing counts as declining.
                Answer("New Product Folder Is Not Empty", box => box.Close());
                MenuItem(form, "fileToolStripMenuItem", "MenuItemNew").PerformClick();

                // An empty project path, a disabled Close and a disabled shot button together mean
                // no product is open.
                Assert.Equal("", Status(form, "tsProjectPath").Text);
                Assert.False(MenuItem(form, "fileToolStripMenuItem", "MenuItemClose").Enabled);
                Assert.False(Find<Button>(form, "OperationBtn1").Enabled);
            });

            // Declining must not delete the existing product's files.
            Assert.True(File.Exists(shot));
        }

        [Fact]
        public void AspectRatioSwap_TakesEmptyBoxAsZero_AndSwapsAChosenRatio()
        {
            OnNewProduct(form =>
            {
                var toolbar = ((ToolStrip)form.Controls.Find("toolStrip1", true)[0]).Items;
                // The height box starts empty.
                Assert.Equal("", toolbar["toolStripAspectRatioHeight"].Text);

                // Swapping with empty boxes must not fail and leaves them empty.
                toolbar["toolStripBtnSwitchARWH"].PerformClick();
                Assert.Equal("", toolbar["toolStripAspectRatioWidth"].Text);

                ((ToolStripComboBox)toolbar["toolStripAspectRatioUserSelect"]).SelectedItem = "3 x 4";
                toolbar["toolStripBtnSwitchARWH"].PerformClick();
                Assert.Equal("4", toolbar["toolStripAspectRatioWidth"].Text);
                Assert.Equal("3", toolbar["toolStripAspectRatioHeight"].Text);
            });
        }

        [Fact]
        public void NewProduct_UsesTheListedOriginalRatio_ForTheFinalSize()
        {
            OnNewProduct(form =>
            {
                var toolbar = ((ToolStrip)form.Controls.Find("toolStrip1", true)[0]).Items;
                Assert.Equal("Original Ratio", toolbar["toolStripAspectRatioUserSelect"].Text);
                // The listed original ratio must already be a non-zero size before any shot.
                Assert.NotEqual(0f, UserSettings.AspectRatio.Width);

                // The camera stand-in shoots 1200x800.
                Find<Button>(form, "OperationBtn1").PerformClick();
                toolbar["toolStripFinalSizeWidth"].Text = "600";
                // The Leave handler is private and needs a focus change, so it is invoked directly
                // with a null sender.
                typeof(Form1).GetMethod("toolStripFinalSizeWidth_Leave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });

                // 1200x800 is 3:2, so a width of 600 gives a height of 600 * 800 / 1200 = 400.
                Assert.Equal(new Size(600, 400), UserSettings.FinalImageSize);
            });
        }

        [Fact]
        public void EnterLicenceKey_RefusesAnInvalidKey_AndStoresNothing()
        {
            bool refused = false;
            // Kept to show the refused key is not stored.
            string key = UserSettings.CDKey;
            OnNewProduct(form =>
            {
                Answer("Register Licence Key", dialog =>
                {
                    dialog.Controls.Find("txtLicenceKey", true)[0].Text = "ABCD-1234-MADE-UP";
                    Find<Button>(dialog, "btnOK").PerformClick();
                });
                // Both answers are registered before the click, each waiting for its own title;
                // the refusal box appears after the key dialog's OK.
                Answer("Invalid Licence Key", box => { refused = true; box.Close(); });
                MenuItem(form, "helpToolStripMenuItem", "enterLicenceKeyToolStripMenuItem").PerformClick();

                Assert.True(refused);
                Assert.Equal(key, UserSettings.CDKey);
            });
        }

        [Fact]
        public void PostProcess360Mode_CropsResizesLevelsSharpens_NamedByIndex()
        {
            string modified = Directory.CreateDirectory(Path.Combine(dir, "Modified")).FullName;
            // The list order is kept, not the name order, so IMG_9 must become Mug_0001 and IMG_10
            // Mug_0002.
            var files = new List<string> { "IMG_9.jpg", "IMG_10.jpg" };
            for (int i = 0; i < 2; i++)
            {
                using (var image = new Bitmap(200, 100))
                using (var g = Graphics.FromImage(image))
                {
                    // Image 0 has a black left half and image 1 a grey 80 one; the right half of
                    // both is white.
                    g.Clear(Color.FromArgb(80 * i, 80 * i, 80 * i));
                    g.FillRectangle(Brushes.White, 100, 0, 100, 100);
                    image.Save(Path.Combine(dir, files[i]), ImageFormat.Jpeg);
                }
            }

            // As Form1's PostProcess360AnimationMode sets it; the box is the left half of the display.
            var f = new PostProcess360Mode
            {
                UseProductName = "Mug", SourcePath = dir, DestinationPath = modified, ImageFiles = files,
                IsUseProductName = true, IsAutoCropImages = true, IsAutoResizeImages = true,
                IsApplyLevels = true, IsAutoSharpenImage = true,
                CropBox = new Rectangle(0, 0, 50, 50), RelativeImageArea = new Rectangle(0, 0, 100, 50),
                CropMultiplier = new SizeF(2, 2), FinalImageSize = new Size(30, 20), LevelsMin = 0, LevelsMax = 160
            };
            // The dialog must run its work and close itself with OK; if it waits for input, Join
            // times out after 60 seconds.
            RunOnStaThread(() =>
            {
                Assert.Equal(DialogResult.OK, f.ShowDialog());
                f.Dispose();
            });

            // Read after the thread has finished, so the dialog's result is final.
            Assert.True(f.IsUseModified);
            // Sorted by name so index i matches source image i.
            string[] outputs = Directory.GetFiles(modified).OrderBy(n => n).ToArray();
            Assert.Equal(new[] { "Mug_0001.jpg", "Mug_0002.jpg" }, outputs.Select(Path.GetFileName));
            // At a multiplier of 2 the 100x50 display area covers the 200x100 image, and the 50x50
            // box maps to its left 100x100 half. Levels 0..160 take grey 80 to 80 * 255 / 160 ≈
            // 128 and keep 0 at 0; the margin of 12 allows for JPEG loss.
            for (int i = 0; i < 2; i++)
            {
                using (var image = new Bitmap(outputs[i]))
                {
                    Assert.Equal(new Size(30, 20), image.Size);
                    // The dark half's grey 0 or 80, stretched by 0..160.
                    Assert.InRange(image.GetPixel(15, 10).R, 128 * i - 12, 128 * i + 12);
                }
            }
        }

        [Fact]
        public void PostProcessDialogs_CloseWithNothingToDo_AndReportAFailedSaveAsCancel()
        {
            // With no files the dialog must not report OK.
            var empty = new PostProcess360Mode { SourcePath = dir, DestinationPath = dir, ImageFiles = new List<string>() };
            RunOnStaThread(() =>
            {
                Assert.NotEqual(DialogResult.OK, empty.ShowDialog());
                empty.Dispose();
            });

            // The destination folder is missing, so each save fails.
            SaveShot(Path.Combine(dir, "IMG_1.jpg"));
            // Never created, so each save into it fails.
            string missing = Path.Combine(dir, "Missing");
            // Both dialog kinds share PostProcessBase's paths and file list; batch mode also takes
            // an output extension.
            foreach (PostProcessBase f in new PostProcessBase[] { new PostProcess360Mode(), new PostProcessBatchMode { FileExtension = "jpg" } })
            {
                f.SourcePath = dir;
                f.DestinationPath = missing;
                f.ImageFiles = new List<string> { "IMG_1.jpg" };
                RunOnStaThread(() =>
                {
                    // A failed save must come back as Cancel, not as an exception.
                    Assert.Equal(DialogResult.Cancel, f.ShowDialog());
                    f.Dispose();
                });
            }
        }

        /// <summary>
        /// Shows Form1, makes the product "Spin" in the temp folder through File > New and its
        /// dialog, then runs the body. All settings are restored afterwards.
        /// </summary>
        private void OnNewProduct(Action<Form1> body)
        {
            // Every setting is captured by name so that the finally below can put back whatever
            // the form or test changed, then save it.
            var saved = Settings.Default.Properties.Cast<SettingsProperty>().ToDictionary(p => p.Name, p => Settings.Default[p.Name]);
            // Switched off before the form is built, so the run does not depend on what earlier
            // runs left in the user settings.
            UserSettings.IsFirstTimeUse = UserSettings.IsShowNewProjectWarning = UserSettings.IsReuseProductSettings = false;
            UserSettings.IsCreateAnimatedGIF = UserSettings.IsAutoGenerateScripts = UserSettings.IsAutoOpenBrowser = false;
            // Run mode gives the button texts most tests expect.
            UserSettings.ModeOfOperation = (int)Form1.ModeOfOperation.AnimationRunMode;
            UserSettings.IsUseProductName = true;
            // New products are created under this test's folder.
            UserSettings.ProductPath = dir;
            try
            {
                // Its callback must return a value, so 0 is returned and ignored.
                TurntableTests.InModelsFolder(() =>
                {
                    RunOnStaThread(() =>
                    {
                        var form = new Form1();
                        form.Show();
                        // Show returns before the form is fully shown; pumping messages lets that
                        // happen before File > New is clicked.
                        while (!form.IsFormShown)
                        {
                            Application.DoEvents();
                        }
                        // Registered before the menu click, because the dialog is modal.
                        Answer("New Product", dialog =>
                        {
                            dialog.Controls.Find("txtProductName", true)[0].Text = "Spin";
                            ((Button)dialog.Controls.Find("btnOK", true)[0]).PerformClick();
                        });
                        ((ToolStripMenuItem)Menu(form)["fileToolStripMenuItem"]).DropDownItems["MenuItemNew"].PerformClick();
                        try
                        {
                            body(form);
                        }
                        finally
                        {
                            // Close would run Form1_FormClosing, which ends the process.
                            form.Hide();
                            // Dispose without Close still frees the form and its handles.
                            form.Dispose();
                        }
                    });
                    return 0;
                });
            }
            finally
            {
                foreach (var setting in saved)
                {
                    Settings.Default[setting.Key] = setting.Value;
                }
                // Saving writes the restored values back to the user's settings store.
                Settings.Default.Save();
            }
        }

        private static ToolStripItemCollection Menu(Form1 form)
        {
            // Searches nested controls too, so the menu strip is found wherever it is parented.
            return ((MenuStrip)form.Controls.Find("menuStrip1", true)[0]).Items;
        }

        private static ToolStripItem MenuItem(Form1 form, string menu, string item)
        {
            // The cast throws if the named top menu is not a drop-down menu item.
            return ((ToolStripMenuItem)Menu(form)[menu]).DropDownItems[item];
        }

        private static ToolStripItem Status(Form1 form, string item)
        {
            return ((StatusStrip)form.Controls.Find("statusStrip1", true)[0]).Items[item];
        }

        /// <summary>
        /// The control of this type with this name, or the button with this text on a dialog.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control
        {
            // First by name through all nested controls; otherwise by text with the '&' mnemonic
            // markers removed, so "&OK" matches "OK". First throws if neither matches.
            return form.Controls.Find(name, true).OfType<T>().FirstOrDefault()
                ?? AllControls(form).OfType<T>().First(c => c.Text.Replace("&", "") == name);
        }

        private static IEnumerable<Control> AllControls(Control parent)
        {
            // Depth-first, each parent before its children, through every level.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));
        }

        private static void SaveShot(string path)
        {
            // 1200x800, the same size as the camera's shots; the folder must already exist.
            using (var image = new Bitmap(1200, 800))
            {
                image.Save(path, ImageFormat.Jpeg);
            }
        }

        /// <summary>
        /// Answers the next modal form with this title that opens on the calling thread.
        /// </summary>
        private static void Answer(string title, Action<Form> answer)
        {
            // A WinForms timer ticks on this thread's message loop, which a modal ShowDialog keeps
            // pumping, so it can reach a dialog that blocks the caller.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                // Only modal forms with exactly this title match.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(d => d.Modal && d.Text == title);
                if (dialog != null)
                {
                    // Disposed before answering, so one call answers one dialog, even if the
                    // answer opens another with the same title.
                    timer.Dispose();
                    answer(dialog);
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Runs the action on an STA thread and rethrows what it threw. Workers post back to this
        /// thread: Mono's WinForms context posts to the process's first UI thread, maybe gone.
        /// </summary>
        internal static void RunOnStaThread(Action action)
        {
            // Keeps the first exception from either source; later ones are dropped.
            Exception error = null;
            var thread = new Thread(() =>
            {
                // Exceptions thrown in message-loop callbacks, such as timer ticks or button
                // handlers, arrive here instead of propagating to the action.
                ThreadExceptionEventHandler onError = (sender, e) => error = error ?? e.Exception;
                Application.ThreadException += onError;
                // Stops WinForms from replacing the context below when the form creates its
                // controls.
                WindowsFormsSynchronizationContext.AutoInstall = false;
                SynchronizationContext.SetSynchronizationContext(new ThreadContext());
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    error = error ?? ex;
                }
                // Restored so later threads get the usual WinForms context again.
                WindowsFormsSynchronizationContext.AutoInstall = true;
                Application.ThreadException -= onError;
            });
            // A background thread left blocked after the timeout does not keep the process alive.
            thread.IsBackground = true;
            // WinForms forms and dialogs need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Fails rather than hangs when the thread does not finish within 60 seconds.
            Assert.True(thread.Join(TimeSpan.FromSeconds(60)), "Blocked, e.g. by a modal dialog.");
            if (error != null)
            {
                // Rethrows with the original stack trace on the test thread.
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        /// <summary>
        /// Send is not overridden, so only posted callbacks are queued; they run on the thread that
        /// built this context.
        /// </summary>
        private sealed class ThreadContext : SynchronizationContext
        {
            private readonly Control control = new Control();

            public ThreadContext()
            {
                // BeginInvoke needs a window handle, so the control is created at once on the STA
                // thread.
                control.CreateControl();
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                // Queued on the control's thread and run when its message loop next pumps.
                control.BeginInvoke(d, state);
            }
        }

        /// <summary>
        /// Each new file in the folder with the board's position, as the program logs a shot.
        /// </summary>
        private sealed class ShotFiles : AppenderSkeleton, IDisposable
        {
            private readonly string folder;
            public readonly List<string> Taken = new List<string>();
            /// <summary>
            /// HashSet.Add returns false for a known file, so the Where below yields each file only
            /// once.
            /// </summary>
            private readonly HashSet<string> seen = new HashSet<string>();
            private readonly Hierarchy log = (Hierarchy)LogManager.GetRepository();
            /// <summary>
            /// The repository's previous Configured value, put back on Dispose.
            /// </summary>
            private readonly bool configured;

            public ShotFiles(string folder)
            {
                this.folder = folder;
                configured = log.Configured;
                log.Root.AddAppender(this);
                // An unconfigured hierarchy disables logging, so this makes sure events reach the
                // root appenders.
                log.Configured = true;
            }

            public void Dispose()
            {
                log.Root.RemoveAppender(this);
                // Detaches and puts Configured back, so later tests see log4net as before.
                log.Configured = configured;
            }

            protected override void Append(LoggingEvent loggingEvent)
            {
                // Only shot messages trigger a scan; the position is read when the message is
                // logged.
                if (loggingEvent.RenderedMessage.StartsWith("Took picture"))
                {
                    foreach (string file in Directory.GetFiles(folder).Where(seen.Add))
                    {
                        Taken.Add(Path.GetFileName(file) + " at " + FTDI.Position);
                    }
                }
            }
        }
    }
}
