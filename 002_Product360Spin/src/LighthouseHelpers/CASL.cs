using System.Windows.Forms;

namespace LighthouseHelpers
{
    /// <summary>
    /// Consent requests shown before anything leaves the computer.
    /// </summary>
    public static class CASL
    {
        /// <summary>
        /// Asks whether the log file may be sent. OK gives consent; Cancel or closing the box does not.
        /// </summary>
        public static DialogResult SendLogInfoConcentRequest()
        {
            return MessageBox.Show(
                "The program's log file will be sent by FTP to the server set in the configuration file, to help find the cause of a problem.\n\nDo you consent to sending it?",
                "Send Log File",
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question);
        }
    }
}
