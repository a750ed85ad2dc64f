/*
 * Converts between a jQuery version and its minified file name, and downloads the jQuery and j360
 * script files from the web.
 */
using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Product_360_Spin.Classes;
using Product_360_Spin.Helpers;
using Product_360_Spin.IOProcessing;

namespace Product_360_Spin.Classes
{
    class jQuery
    {
        /// <summary>
        /// For example, 3.6.0 becomes jquery-3.6.0.min.js; null or blank input is returned
        /// unchanged.
        /// </summary>
        public static string getJQueryFileName(string jQueryVersion)
        {
            if(!String.IsNullOrWhiteSpace(jQueryVersion)) {
                return "jquery-" + jQueryVersion + ".min.js";
            }
            return jQueryVersion;
        }

        /// <summary>
        /// Inverse of getJQueryFileName: the lazy group captures the text between jquery- and a
        /// trailing .min.js, so jquery-3.6.0.min.js gives 3.6.0, and a name that doesn't match
        /// gives "".
        /// </summary>
        public static string getJQueryVersion(string jQueryFileName) {
            string Version = "";
            if (!String.IsNullOrWhiteSpace(jQueryFileName))
            {
                Regex r = new Regex(@"jquery-(.*?)\.min\.js$");
                Version = r.Match(jQueryFileName).Groups[1].Value;
            }
            return Version;
        }


        /// <summary>
        /// Returns false only when the connectivity check fails. The download call's outcome is not
        /// checked, so true means only that the attempt was made.
        /// </summary>
        public static bool DownloadjQuery(String jQueryFilename)
        {
            if (!Product_360_Spin.IOProcessing.Internet.CheckForInternetConnection())
            {
                MessageBox.Show("Not connected to the Internet", "No Internet Connection", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            string url = "https://code.jquery.com/";
            Internet.DownloadFile(jQueryFilename, url);

            return true;
        }

        /// <summary>
        /// Saves the archive as j360.zip in the given folder. Any failure is logged and reported
        /// as false.
        /// </summary>
        public static bool DownloadJ360(String OutputDirectory)
        {
            try {
                using (WebClient Client = new WebClient()) {
                    Client.DownloadFile("https://www.stableflow.com/uploaded_files/downloads/j360.zip", Path.Combine(OutputDirectory, "j360.zip"));
                }
                return true;
            }
            catch (Exception e) {
                Logger.Info(e.Message);
                return false;
            }
        }
    }
}
