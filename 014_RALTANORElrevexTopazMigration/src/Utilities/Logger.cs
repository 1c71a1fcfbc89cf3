/*
 * Wraps a single log4net logger that writes every level to a timestamped text file in the user's
 * temp folder. Setup runs once, from the static initializer, before the first Log call.
 */
using System;
using System.IO;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Layout;
using log4net.Repository.Hierarchy;

namespace RALTANOR.Elrevex.TopazMigration.Utilities
{
    public class Logger
    {
        private static bool _initialized = false;
        /// <summary>
        /// Static initializers run in textual order, so _initialized is already false when Create
        /// calls Initialize here.
        /// </summary>
        private static ILog _logger = Create();
        private const string LOG_PATTERN = "%d [%t] %-5p [%logger]%C{1}.%M - %m%n";

        public static void Initialize(string appName) 
        {
            if (!_initialized) 
            {
                Hierarchy hierarchy =  (Hierarchy)log4net.LogManager.GetRepository();

                FileAppender fileAppender = new FileAppender();
                fileAppender.Name = "fileAppender";
                fileAppender.File = getLogFileName(appName);
                fileAppender.AppendToFile = true;

                PatternLayout patternLayout = new PatternLayout();
                patternLayout.ConversionPattern = LOG_PATTERN;
                patternLayout.ActivateOptions();

                fileAppender.Layout = patternLayout;
                fileAppender.ActivateOptions();
 
                hierarchy.Root.AddAppender(fileAppender);
                hierarchy.Root.Level = Level.All;
                hierarchy.Configured = true;
     
                _initialized = true;
            }
        }

        /// <summary>
        /// Returns an empty string when the root has no appender named "fileAppender", for example
        /// if setup did not run.
        /// </summary>
        public static string logFile() 
        {
            Hierarchy hierarchy =  (Hierarchy)log4net.LogManager.GetRepository();
            FileAppender fileAppender = (FileAppender) hierarchy.Root.GetAppender("fileAppender");
            if (fileAppender == null)
                return "";
            return fileAppender.File;
        }

        public static log4net.ILog Create()
        {
            Initialize("TopazMigration");
            return log4net.LogManager.GetLogger("TopazMigration");
        }

        /// <summary>
        /// Levels that aren't debug, warn or error, including any unknown value, are logged as
        /// info.
        /// </summary>
        public static void Log(string message, int logLevel = TopazMigrationUtilities.INFO_LOGLEVEL)
        {
            switch (logLevel)
            {
                case TopazMigrationUtilities.DEBUG_LOGLEVEL:
                    _logger.Debug(message);
                    break;
                case TopazMigrationUtilities.WARN_LOGLEVEL:
                    _logger.Warn(message);
                    break;
                case TopazMigrationUtilities.ERROR_LOGLEVEL:
                    _logger.Error(message);
                    break;
                default:
                    _logger.Info(message);
                    break;
            }
        }

        private static String getLogFileName(String appName)
        {
            // The name is the app name, "Log", and a timestamp with six fractional-second digits,
            // so separate runs get separate files.
            string logFileName = string.Format("{0}Log{1}.txt", appName, DateTime.Now.ToString("yyyy-MM-dd HH.mm.ss.ffffff"));
            return Path.Combine(Path.GetTempPath(), logFileName);
        }

    }
}
