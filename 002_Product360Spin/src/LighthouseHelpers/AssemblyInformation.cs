using System.Reflection;

namespace LighthouseHelpers
{
    /// <summary>
    /// Company, product and version of the program, read from the attributes the build writes into
    /// its assembly.
    /// </summary>
    public static class AssemblyInformation
    {
        private static readonly Assembly Program = typeof(AssemblyInformation).Assembly;

        public static string CompanyName
        {
            get { return Program.GetCustomAttribute<AssemblyCompanyAttribute>()?.Company ?? ""; }
        }

        public static string AssemblyProductName
        {
            get { return Program.GetCustomAttribute<AssemblyProductAttribute>()?.Product ?? ""; }
        }

        /// <summary>
        /// The assembly version, e.g. 1.0.0.0.
        /// </summary>
        public static string Version
        {
            get { return Program.GetName().Version.ToString(); }
        }
    }
}
