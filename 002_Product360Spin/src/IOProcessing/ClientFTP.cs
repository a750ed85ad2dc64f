using System;
using System.Configuration;
using System.IO;
using System.Net;

namespace Product_360_Spin.IOProcessing
{
    /// <summary>
    /// Sends a file by FTP to the server named in the program's configuration file (appSettings
    /// FtpServer, FtpUser, FtpPassword).
    /// </summary>
    public static class ClientFTP
    {
        /// <summary>
        /// Uploads the file under its own name into the FtpServer folder, e.g. "ftp://127.0.0.1/logs/".
        /// Throws when no server is set or the transfer fails.
        /// </summary>
        public static void Upload(string file)
        {
            string server = ConfigurationManager.AppSettings["FtpServer"];
            if (String.IsNullOrWhiteSpace(server))
            {
                throw new InvalidOperationException("No FTP server is set in the configuration file");
            }

            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(server.TrimEnd('/') + "/" + Path.GetFileName(file));
            request.Method = WebRequestMethods.Ftp.UploadFile;
            request.Credentials = new NetworkCredential(ConfigurationManager.AppSettings["FtpUser"], ConfigurationManager.AppSettings["FtpPassword"]);

            byte[] contents = File.ReadAllBytes(file);
            request.ContentLength = contents.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(contents, 0, contents.Length);
            }
            // The transfer is only complete once the server's reply has been read.
            request.GetResponse().Close();
        }
    }
}
