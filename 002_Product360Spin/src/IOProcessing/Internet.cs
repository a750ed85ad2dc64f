using Product_360_Spin.Helpers;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;

namespace Product_360_Spin.IOProcessing
{
    /// <summary>
    /// Network check and downloads into the program's Scripts folder.
    /// </summary>
    public static class Internet
    {
        /// <summary>
        /// True when a network interface other than loopback is up. It does not contact any host.
        /// </summary>
        public static bool CheckForInternetConnection()
        {
            return NetworkInterface.GetIsNetworkAvailable()
                && NetworkInterface.GetAllNetworkInterfaces().Any(n => n.OperationalStatus == OperationalStatus.Up
                    && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
        }

        /// <summary>
        /// Downloads url + fileName into the Scripts folder beside the program, so "jquery-1.12.4.min.js"
        /// and "https://code.jquery.com/" fetch https://code.jquery.com/jquery-1.12.4.min.js. A failure
        /// is logged and gives false.
        /// </summary>
        public static bool DownloadFile(string fileName, string url)
        {
            string destination = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Scripts", fileName);
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.DownloadFile(url + fileName, destination);
                }
                Logger.Info($"DownloadFile(): {url}{fileName} saved as {destination}");
                return true;
            }
            catch (Exception e)
            {
                Logger.Error($"DownloadFile(): {url}{fileName} failed", e);
                return false;
            }
        }
    }
}
