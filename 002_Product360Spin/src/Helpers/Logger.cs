/*
 * Wraps a log4net logger behind static methods used across the program. The static constructor
 * takes a logger named after this class. Setup then configures the repository root with a
 * size-rolling log file and an in-memory appender at Info level. GetLogFile returns an empty
 * string until Setup has run, and StopLogging flushes and closes the rolling file appenders.
 */
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using LighthouseHelpers;
using System;
using System.IO;

namespace Product_360_Spin.Helpers
{
    public class Logger
    {
        static string logFilename = "";

        private static ILog Log { get; set; }

        static Logger()
        {
            Log = LogManager.GetLogger(typeof(Logger));
        }

        public static void Setup()
        {
            Hierarchy hierarchy = (Hierarchy)log4net.LogManager.GetRepository();

            // The file sits under the user's local application data, inside company and product
            // folders, and is named after the product with a .log extension.
            logFilename = System.IO.Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                AssemblyInformation.CompanyName,
                AssemblyInformation.AssemblyProductName,
                AssemblyInformation.AssemblyProductName + ".log");

            PatternLayout patternLayout = new PatternLayout();
            
            patternLayout.ConversionPattern = "%date [%thread] %-5level %logger - %message%newline";
            patternLayout.ActivateOptions();

            RollingFileAppender roller = new RollingFileAppender();
            // With AppendToFile false, each Setup starts a fresh file instead of adding to the
            // previous run's log.
            roller.AppendToFile = false;
            roller.File = logFilename;            
            roller.Layout = patternLayout;
            // Rolls by size only: once the file passes 1GB it becomes a numbered backup, at most
            // five are kept, and StaticLogFileName keeps the active file under the same name.
            roller.MaxSizeRollBackups = 5;
            roller.MaximumFileSize = "1GB";
            roller.RollingStyle = RollingFileAppender.RollingMode.Size;
            roller.StaticLogFileName = true;
            // MinimalLock opens the file only for each write, so other processes can read it
            // between writes.
            roller.LockingModel = new FileAppender.MinimalLock();
            roller.ActivateOptions();
            
            hierarchy.Root.AddAppender(roller);

            // Keeps logged events in memory alongside the file.
            MemoryAppender memory = new MemoryAppender();
            memory.ActivateOptions();
            hierarchy.Root.AddAppender(memory);

            // Info and above are recorded and Debug is dropped; Configured = true marks the
            // repository as set up so log4net uses these appenders.
            hierarchy.Root.Level = Level.Info;
            hierarchy.Configured = true;
        }

        internal static void StopLogging()
        {
            // ensure all files are flushed, in case they don't auto clear
            foreach (log4net.Appender.IAppender iAppender in log4net.LogManager.GetRepository().GetAppenders())
            {
                // Only rolling file appenders are flushed and closed; the memory appender is left
                // as it is.
                RollingFileAppender fAppender = iAppender as RollingFileAppender;

                if (fAppender != null)
                {
                    fAppender.ImmediateFlush = true;
                    fAppender.Close();
                }
            }
        }

        public static void Error(object msg)
        {
            Log.Error(msg);
        }
        public static void Error(object msg, Exception ex)
        {
            Log.Error(msg, ex);
        }
        public static void Error(Exception ex)
        {
            Log.Error(ex.Message, ex);
        }

        public static void Info(object msg)
        {
            Log.Info(msg);
        }

        internal static string GetLogFile()
        {
            return logFilename;
        }
    }
}
