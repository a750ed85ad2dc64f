/*
 * Drives four dialogs the way a user would. Each test builds the form, shows it, looks its
 * controls up by name, presses buttons with PerformClick, and then checks the FTDI static state,
 * the stored UserSettings, or the form's own DialogResult and properties. The turntable comes from
 * a TurntableFixture shared by the class. The "Serial" collection keeps these tests from running
 * in parallel with the other classes in that collection, which set the same static settings. The
 * two tests that set UserSettings read the old values first and put them back in a finally block,
 * so a failed assertion still restores them.
 */
using FTD2XX_NET;
using Product_360_Spin.Classes;
using Product_360_Spin.Forms;
using Product_360_Spin.Helpers;
using Product_360_Spin_Turntable;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Product360Spin.Tests
{
    /// <summary>
    /// The dialogs' own rules, driven through their buttons on shown forms.
    /// </summary>
    [Collection("Serial")]
    public class DialogTests : IClassFixture<TurntableFixture>
    {
        /// <summary>
        /// xUnit builds one TurntableFixture for the whole class, so every test here drives the
        /// same Turntable instance.
        /// </summary>
        readonly Turntable tt;

        public DialogTests(TurntableFixture fixture)
        {
            tt = fixture.Turntable;
        }

        /// <summary>
        /// Find searches nested containers too (the second argument). Single throws when no
        /// control, or more than one, has the name, so a renamed or duplicated control fails the
        /// test at once.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        [Fact]
        public void ContinuousRotation_StartSetsSpeedAndSlews_StopAndCloseHalt()
        {
            // Both stored settings are read before anything changes them, so the finally block can
            // write them back.
            decimal speed = UserSettings.ContinuousMotionSpeed;
            bool clockwise = UserSettings.ContinuousMotionDirection;
            try
            {
                // Without a turntable the dialog opens but cannot start.
                using (var form = new ContinuousRotation(null))
                {
                    Assert.False(Find<Button>(form, "btnStart").Enabled);
                }

                // The test expects Start to use these stored values: speed 5 and clockwise.
                UserSettings.ContinuousMotionSpeed = 5;
                UserSettings.ContinuousMotionDirection = true;
                using (var form = new ContinuousRotation(tt))
                {
                    form.Show();
                    Find<Button>(form, "btnStart").PerformClick();
                    // The expected speed is worked out by the turntable's own
                    // CalculateTargetSpeed. The test therefore checks that the dialog passes the
                    // stored 5 through that conversion, not a fixed number.
                    Assert.Equal(tt.CalculateTargetSpeed(5), FTDI.Speed);
                    // The library slews clockwise with "-S".
                    Assert.Equal(-1, FTDI.SlewDirection);

                    Find<Button>(form, "btnStop").PerformClick();
                    // A direction of 0 is what the test expects after Stop: no slewing.
                    Assert.Equal(0, FTDI.SlewDirection);

                    // Checking the radio button directly, then pressing Start, must flip the slew
                    // to 1. It must also write the new direction back to the stored setting as
                    // false.
                    Find<RadioButton>(form, "rbCounterClockwise").Checked = true;
                    Find<Button>(form, "btnStart").PerformClick();
                    Assert.Equal(1, FTDI.SlewDirection);
                    Assert.False(UserSettings.ContinuousMotionDirection);

                    // Closing the dialog stops a turning table.
                    form.Close();
                    Assert.Equal(0, FTDI.SlewDirection);
                }
            }
            finally
            {
                // Restored even when an assertion above throws.
                UserSettings.ContinuousMotionSpeed = speed;
                UserSettings.ContinuousMotionDirection = clockwise;
            }
        }

        /// <summary>
        /// The licence service stand-in refuses every request, so Send never closes with OK and
        /// RequestLicence.GetKey takes its failure path.
        /// </summary>
        [Fact]
        public void RequestLicenceKey_SendIsRefused()
        {
            using (var form = new RequestLicenceKey())
            {
                form.Show();
                // The box must show the same ID that a fresh Registration works out. The machine
                // ID must therefore come out equal on two separate reads.
                Assert.Equal(new Registration().MachineID, Find<TextBox>(form, "txtMachineID").Text);

                // Both fields are filled before Send, and the expected result is Abort, not OK.
                Find<TextBox>(form, "txtName").Text = "A User";
                Find<TextBox>(form, "txtEmail").Text = "user@example.com";
                Find<Button>(form, "btnSend").PerformClick();
                Assert.Equal(DialogResult.Abort, form.DialogResult);
            }
        }

        /// <summary>
        /// OK keeps the stored GIF page choice and takes the browser choice from its own box; the
        /// jQuery list comes from Scripts\jQueryVersions.xml in the working folder.
        /// </summary>
        [Fact]
        public void Options_OkKeepsGifPageAndBrowserChoice()
        {
            // The two flags, the jQuery file name and the working folder are all saved here, and
            // the finally block puts all four back.
            bool gifPage = UserSettings.IsGenerateAnimatedGIFScript;
            bool browser = UserSettings.IsAutoOpenBrowser;
            string jQueryFile = UserSettings.jQueryFilename;
            string folder = Directory.GetCurrentDirectory();
            try
            {
                // The test assembly's base folder is made current so that the relative
                // Scripts\jQueryVersions.xml is found there.
                Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
                UserSettings.IsGenerateAnimatedGIFScript = true;
                UserSettings.IsAutoOpenBrowser = true;
                // Starting from an empty stored name, pressing OK must store jquery-1.12.4.min.js,
                // built from the first version in the list.
                UserSettings.jQueryFilename = "";
                using (var form = new Options())
                {
                    form.Show();
                    // The items must come in this order, the order the expected list gives.
                    Assert.Equal(new[] { "1.12.4", "2.2.4" }, Find<ComboBox>(form, "cboJQueryVersion").Items.Cast<string>());
                    Find<CheckBox>(form, "chkAutoLaunchBrowser").Checked = false;
                    Find<Button>(form, "btnOK").PerformClick();
                }

                Assert.True(UserSettings.IsGenerateAnimatedGIFScript);
                Assert.False(UserSettings.IsAutoOpenBrowser);
                Assert.Equal("jquery-1.12.4.min.js", UserSettings.jQueryFilename);
            }
            finally
            {
                // The working folder goes back first, then the settings, whatever the assertions
                // did.
                Directory.SetCurrentDirectory(folder);
                UserSettings.IsGenerateAnimatedGIFScript = gifPage;
                UserSettings.IsAutoOpenBrowser = browser;
                UserSettings.jQueryFilename = jQueryFile;
            }
        }

        /// <summary>
        /// OK with a path but no name must leave DialogResult at None, so the form stays open and
        /// shows a message. Once a name is typed, OK closes with OK and exposes both values.
        /// </summary>
        [Fact]
        public void NewProduct_RefusesEmptyName()
        {
            using (var form = new NewProduct())
            {
                form.Show();
                Find<TextBox>(form, "txtProductPath").Text = "/products";
                Find<Button>(form, "btnOK").PerformClick();
                Assert.Equal(DialogResult.None, form.DialogResult);
                Assert.Equal("Please enter a product name", Find<Label>(form, "lblMessage").Text);

                Find<TextBox>(form, "txtProductName").Text = "Mug";
                Find<Button>(form, "btnOK").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("Mug", form.ProjectName);
                Assert.Equal("/products", form.ProjectPath);
            }
        }
    }
}
