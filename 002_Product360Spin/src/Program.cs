using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

[assembly: InternalsVisibleTo("Product360Spin.Tests")]

namespace Product_360_Spin
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application. The splash stays up until Form1_Shown closes
        /// it.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            SplashScreen.SplashScreen.ShowSplashScreen();
            Application.Run(new Form1());
        }
    }
}
