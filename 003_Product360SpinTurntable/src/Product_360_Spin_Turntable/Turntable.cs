/*
 * Holds the version string that the Turntable constructor writes to the log at startup.
 */
using System;

namespace Product_360_Spin_Turntable
{
    public partial class Turntable
    {
        /// <summary>
        /// Static field, so a change here shows in every later constructor log.
        /// </summary>
        public static string Version = @"1.6";
    }
}
