using System.Windows.Forms;

using LighthouseHelpers;

namespace SplashScreen
{
    /// <summary>
    /// Shows the product name and version while the main form starts. Program.Main shows it and
    /// Form1_Shown closes it, both on the main thread.
    /// </summary>
    public partial class SplashScreen : Form
    {
        private static SplashScreen splash;

        public SplashScreen()
        {
            InitializeComponent();
            lblProductName.Text = AssemblyInformation.AssemblyProductName;
            lblVersion.Text = $"Version {AssemblyInformation.Version}";
        }

        /// <summary>
        /// Shows the splash and handles its pending paint messages at once, as no message loop runs
        /// yet while Form1 is created.
        /// </summary>
        public static void ShowSplashScreen()
        {
            if (splash != null)
            {
                return;
            }

            splash = new SplashScreen();
            splash.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// Closes the splash; does nothing when none is shown.
        /// </summary>
        public static void CloseForm()
        {
            if (splash == null)
            {
                return;
            }

            splash.Close();
            splash.Dispose();
            splash = null;
        }
    }
}
