using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using System;
using System.IO;
using System.Reflection;

namespace Product_360_Spin_Camera.Helpers
{
    /// <summary>
    /// Static wrapper over log4net for the camera library. Setup gives the camera's logger its own
    /// file; its events also reach whatever the root logger writes to.
    /// </summary>
    internal static class CA_Logger
    {
        private static ILog Log { get; set; }

        static CA_Logger()
        {
            Log = LogManager.GetLogger(typeof(CA_Logger));
        }

        /// <summary>
        /// Logs to LocalApplicationData\Company\Product\Product.log, named from this library's
        /// assembly attributes. A repeat call replaces the appender instead of adding another.
        /// </summary>
        public static void Setup()
        {
            Assembly assembly = typeof(CA_Logger).Assembly;
            string company = assembly.GetCustomAttribute<AssemblyCompanyAttribute>()?.Company ?? "";
            string product = assembly.GetCustomAttribute<AssemblyProductAttribute>()?.Product ?? assembly.GetName().Name;

            string logFilename = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                company,
                product,
                product + ".log");

            PatternLayout patternLayout = new PatternLayout();
            patternLayout.ConversionPattern = "%date [%thread] %-5level %logger - %message%newline";
            patternLayout.ActivateOptions();

            RollingFileAppender roller = new RollingFileAppender();
            roller.AppendToFile = false;
            roller.File = logFilename;
            roller.Layout = patternLayout;
            roller.MaxSizeRollBackups = 5;
            roller.MaximumFileSize = "1GB";
            roller.RollingStyle = RollingFileAppender.RollingMode.Size;
            roller.StaticLogFileName = true;
            roller.LockingModel = new FileAppender.MinimalLock();
            roller.ActivateOptions();

            Logger logger = (Logger)Log.Logger;
            logger.RemoveAllAppenders();
            logger.AddAppender(roller);
            logger.Level = Level.Info;
            logger.Repository.Configured = true;
        }

        public static void Error(string msg)
        {
            Log.Error(msg);
        }

        public static void Info(string msg)
        {
            Log.Info(msg);
        }
    }
}
