/*
 * Gives out log4net loggers that all write, through one rolling file appender on the root of this
 * assembly's repository, to "<program name>.log". The first Create call sets up that appender
 * under a lock and guarded by a flag. Later calls skip the setup, so any log folder they pass is
 * ignored.
 */
using System;
using System.IO;
using System.Reflection;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using CommonUtilities.SystemClasses;

namespace CommonUtilities.Diagnostics
{
    /// <summary>
    /// Hands out log4net loggers; the first caller that gives a log folder (or the first caller at all)
    /// sets up the one file appender every logger writes to.
    /// </summary>
    public class Logger
    {
        private const string LOG_PATTERN = "%d [%t] %-5p [%logger] - %m%n";
        /// <summary>
        /// Serializes the first-time setup so two threads calling Create together can't both add an
        /// appender.
        /// </summary>
        private static readonly object _lock = new object();
        /// <summary>
        /// Set only after the appender is attached; once true, Initialize returns at once on every
        /// later call.
        /// </summary>
        private static bool _initialized = false;

        public static ILog Create()
        {
            return Create(null, null);
        }

        public static ILog Create(object owner)
        {
            return Create(owner, null);
        }

        public static ILog Create(object owner, string logPath)
        {
            // Runs before GetLogger so the returned logger already has a configured repository to
            // write to.
            Initialize(logPath);
            // With no owner, the logger is named "CommonUtilities" in this assembly's repository;
            // otherwise it is named after the owner's runtime type.
            return owner == null ? LogManager.GetLogger(typeof(Logger).Assembly, "CommonUtilities") : LogManager.GetLogger(owner.GetType());
        }

        private static void Initialize(string logPath)
        {
            lock (_lock)
            {
                if (_initialized)
                {
                    return;
                }

                // The program's name, e.g. "PanelUpgradeWizard"; a host without an entry assembly (a test runner) gives its domain's name.
                string executableName = Assembly.GetEntryAssembly() != null ? Assembly.GetEntryAssembly().GetName().Name : AppDomain.CurrentDomain.FriendlyName;
                // With no folder given, the log goes under the logged-on user's personal folder,
                // e.g. <personal>\PanelUpgradeWizard\Logs.
                if (logPath == null)
                {
                    logPath = Path.Combine(Path.Combine(User.GetLoggedOnUserPersonalFolderPath(), executableName), "Logs");
                }

                PatternLayout patternLayout = new PatternLayout();
                patternLayout.ConversionPattern = LOG_PATTERN;
                patternLayout.ActivateOptions();

                RollingFileAppender fileAppender = new RollingFileAppender();
                fileAppender.Name = "fileAppender";
                fileAppender.File = Path.Combine(logPath, executableName + ".log");
                fileAppender.AppendToFile = true;
                // Rolls at 5MB and keeps five backups, so at most about 30MB are on disk: the
                // current file plus five full ones.
                fileAppender.MaxSizeRollBackups = 5;
                fileAppender.MaximumFileSize = "5MB";
                fileAppender.Layout = patternLayout;
                fileAppender.ActivateOptions();

                Hierarchy hierarchy = (Hierarchy)LogManager.GetRepository(typeof(Logger).Assembly);
                hierarchy.Root.AddAppender(fileAppender);
                hierarchy.Root.Level = Level.All;
                // Marks the repository as configured, so log4net doesn't treat it as unconfigured
                // and every level from All upward reaches the file.
                hierarchy.Configured = true;

                _initialized = true;
            }
        }
    }
}
