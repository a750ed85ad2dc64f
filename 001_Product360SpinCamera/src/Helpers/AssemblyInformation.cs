namespace Product_360_Spin_Camera.Helpers
{
    /// <summary>
    /// Version parts of the camera library's assembly.
    /// </summary>
    internal static class AssemblyInformation
    {
        public static int Major
        {
            get { return typeof(AssemblyInformation).Assembly.GetName().Version.Major; }
        }

        public static int Minor
        {
            get { return typeof(AssemblyInformation).Assembly.GetName().Version.Minor; }
        }
    }
}
