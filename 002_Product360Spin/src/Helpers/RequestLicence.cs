/*
 * Sends a licence key request through the RequestLicenceKey dialog after first checking for an
 * Internet connection. GetKey returns true only when the dialog closes with OK. Every other path
 * logs an error and returns false, and the failed-dialog path also tells the user whom to contact.
 */
using LighthouseHelpers;
using LighthouseHelpers.Helpers;
using Product_360_Spin.Forms;
using Product_360_Spin.IOProcessing;
using System.Text;
using System.Windows.Forms;

namespace Product_360_Spin.Helpers
{
    class RequestLicence
    {
        public static bool GetKey()
        {
            bool r = false;

            // With no connection the dialog is never created, so nothing needs disposing on this
            // path.
            if (!Internet.CheckForInternetConnection())
            {
                MessageBoxEx.Show(MessageBoxEx.MainFormWrapper,
                    "You must be connected to the Internet to complete this process",
                    "Not Connected To The Internet",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                Logger.Error("Send RLK - Not connected to the Internet");
                return false;
            }

            RequestLicenceKey d = new RequestLicenceKey();
            // Any result other than OK, including a dialog closed without sending, counts as a
            // failure.
            if (d.ShowDialog() == DialogResult.OK)
            {
                Logger.Info("Send RLK - Sucessfull");

                r = true;
            }
            else
            {
                Logger.Error("Send RLK - Failed to send");

                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("Request failed to send");
                sb.AppendLine();
                sb.AppendFormat("Contact {0} for further information", AssemblyInformation.CompanyName);

                MessageBoxEx.Show(MessageBoxEx.MainFormWrapper,
                    sb.ToString(),
                    "Request Failed",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // explicitly.
            d.Dispose();
            return r;
        }
    }
}
