using System.Globalization;
using System.Linq;

namespace LighthouseHelpers
{
    /// <summary>
    /// Checks for typed keys and file names. The key checks let control keys such as Backspace
    /// through, so a KeyPress handler can still edit the box.
    /// </summary>
    public static class Validation
    {
        /// <summary>
        /// Characters Windows does not allow in a file name, whatever system runs the program.
        /// </summary>
        private const string InvalidFilenameChars = "\"<>|:*?\\/";

        /// <summary>
        /// True for the digits 0-9 and control keys.
        /// </summary>
        public static bool IsAnIntNumber(char c)
        {
            return (c >= '0' && c <= '9') || char.IsControl(c);
        }

        /// <summary>
        /// True for the digits 0-9, control keys and the current culture's decimal separator.
        /// </summary>
        public static bool IsADecimalNumber(char c)
        {
            return IsAnIntNumber(c) || CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.IndexOf(c) >= 0;
        }

        /// <summary>
        /// Removes the characters a file name cannot hold, e.g. "a:b?.jpg" gives "ab.jpg".
        /// </summary>
        public static string GetValidFilename(string filename)
        {
            return new string(filename.Where(c => !char.IsControl(c) && InvalidFilenameChars.IndexOf(c) < 0).ToArray());
        }
    }
}
