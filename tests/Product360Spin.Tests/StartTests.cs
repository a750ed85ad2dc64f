/*
 * Starts the main form on an STA thread and checks its title, device groups, version strings and
 * batch-mode buttons, then checks Project's two image-sort orders. Before building the form, the
 * form tests change persisted UserSettings values so that no first-use dialog or new-project
 * warning waits for input. A finally block puts the saved values back even when an assertion
 * fails. Private Form1 members are reached by reflection so batch mode can be set up without user
 * action.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LighthouseHelpers;
using Product_360_Spin;
using Product_360_Spin.Classes;
using Xunit;

namespace Product360Spin.Tests
{
    /// <summary>
    /// The program's start, and the natural order of image files.
    /// </summary>
    [Collection("Serial")]
    public class StartTests
    {
        /// <summary>
        /// Starts as Program.Main does: splash, then Form1 with the camera and turntable stand-ins.
        /// First use is over and the new-project warning is off, so no dialog waits for a click.
        /// </summary>
        [Fact]
        public void Form1StartsWithCameraTurntableAndDllVersions()
        {
            // The values are read before any change, so the finally block restores the user's own
            // settings rather than defaults.
            bool firstTimeUse = UserSettings.IsFirstTimeUse;
            bool showWarning = UserSettings.IsShowNewProjectWarning;
            UserSettings.IsFirstTimeUse = false;
            UserSettings.IsShowNewProjectWarning = false;
            try
            {
                SequenceTests.RunOnStaThread(() =>
                {
                    SplashScreen.SplashScreen.ShowSplashScreen();
                    var form = new Form1();
                    form.Show();
                    // Application.DoEvents pumps this thread's message queue until IsFormShown
                    // turns true or 30 seconds pass; the next assertion fails in the timeout case.
                    DateTime timeout = DateTime.Now.AddSeconds(30);
                    while (!form.IsFormShown && DateTime.Now < timeout)
                    {
                        Application.DoEvents();
                    }

                    Assert.True(form.IsFormShown);
                    // By the time the form reports itself shown, no splash screen may be left in
                    // Application.OpenForms.
                    Assert.Empty(Application.OpenForms.OfType<SplashScreen.SplashScreen>());
                    Assert.Equal("Product 360 Spin", form.Text);
                    Assert.Equal("Camera: Canon EOS 2000D", form.Controls.Find("grpCamera", true).Single().Text);
                    Assert.DoesNotContain("Not Found", form.Controls.Find("grpTurntable", true).Single().Text);

                    var status = (StatusStrip)form.Controls.Find("statusStrip1", true).Single();
                    string version = status.Items["tsVersionNumber"].Text;
                    // The status bar version is the assembly version followed by a dash and a
                    // suffix, and that suffix must not carry -SA-.
                    Assert.StartsWith(AssemblyInformation.Version + "-", version);
                    Assert.DoesNotContain("-SA-", version);

                    var menu = (MenuStrip)form.Controls.Find("menuStrip1", true).Single();
                    var help = (ToolStripMenuItem)menu.Items["helpToolStripMenuItem"];
                    // Both Help menu entries must end in a four-part dotted number such as
                    // 1.2.3.4.
                    Assert.Matches(@"^Canon DLL: \d+\.\d+\.\d+\.\d+$", help.DropDownItems["tsmCanonDLL"].Text);
                    Assert.Matches(@"^Turntable DLL: \d+\.\d+\.\d+\.\d+$", help.DropDownItems["tsmTurntableDLL"].Text);

                    // Close would run Form1_FormClosing, which ends the process.
                    form.Hide();
                    form.Dispose();
                });
            }
            finally
            {
                UserSettings.IsFirstTimeUse = firstTimeUse;
                UserSettings.IsShowNewProjectWarning = showWarning;
            }
        }

        /// <summary>
        /// Batch mode offers Take Shot (button 1) and Process Batch (button 3), not button 2.
        /// </summary>
        [Fact]
        public void BatchModeEnablesTakeShotAndProcessBatch()
        {
            int mode = UserSettings.ModeOfOperation;
            bool firstTimeUse = UserSettings.IsFirstTimeUse;
            // ProductName and ProductPath are saved and restored although this test never sets
            // them, so any change made while the form is built is undone.
            string productName = UserSettings.ProductName;
            string productPath = UserSettings.ProductPath;
            UserSettings.IsFirstTimeUse = false;
            UserSettings.ModeOfOperation = (int)Form1.ModeOfOperation.BatchMode;
            try
            {
                SequenceTests.RunOnStaThread(() =>
                {
                    using (var form = new Form1())
                    {
                        var flags = BindingFlags.NonPublic | BindingFlags.Instance;
                        // Reflection stores a Project named Batch in the temp folder in the
                        // private project field. It then calls SetupOperationButtons for batch
                        // mode and EnableOperationButtons, in that order.
                        typeof(Form1).GetField("project", flags).SetValue(form, new Project("Batch", Path.GetTempPath()));
                        typeof(Form1).GetMethod("SetupOperationButtons", flags).Invoke(form, new object[] { Form1.ModeOfOperation.BatchMode });
                        typeof(Form1).GetMethod("EnableOperationButtons", flags).Invoke(form, null);

                        Func<string, Button> button = name => (Button)form.Controls.Find(name, true).Single();
                        Assert.Equal("Take Shot", button("OperationBtn1").Text);
                        Assert.True(button("OperationBtn1").Enabled);
                        Assert.False(button("OperationBtn2").Enabled);
                        Assert.Equal("Process Batch", button("OperationBtn3").Text);
                        Assert.True(button("OperationBtn3").Enabled);
                    }
                });
            }
            finally
            {
                UserSettings.ModeOfOperation = mode;
                UserSettings.IsFirstTimeUse = firstTimeUse;
                UserSettings.ProductName = productName;
                UserSettings.ProductPath = productPath;
            }
        }

        [Fact]
        public void ProjectSortsImageFilesByNumberValue()
        {
            var project = new Project();
            foreach (string name in new[] { "img10.jpg", "img2.jpg", "IMG3.jpg", "img1.jpg" })
            {
                project.AddImageFile(name);
            }

            // The null argument gives number-value order: img1, img2, IMG3, img10, with each
            // name's case kept as added.
            project.SortImageFiles(null);
            Assert.Equal(new[] { "img1.jpg", "img2.jpg", "IMG3.jpg", "img10.jpg" }, project.GetImageFilesList());

            // The overload with no argument gives plain text order, where img10 sorts before img2
            // because '1' is compared with '2' at the fourth character.
            project.SortImageFiles();
            Assert.Equal(new[] { "img1.jpg", "img10.jpg", "img2.jpg", "IMG3.jpg" }, project.GetImageFilesList());
        }
    }
}
