using System;
using System.Diagnostics;

using System.Reflection;
using System.Runtime.CompilerServices;
using log4net;
using log4net.Appender;
using log4net.Config;

namespace CAManager
{
    public class CaManagerLog
    {
        private const string caManagerLogConfigFileName = "CAManagerLogConfig.xml";
        private static string modulePath = null;

        public CaManagerLog()
        {
            modulePath = GetModulePath(this);
        }

        protected static bool loggingInitialized = false;
        /// <summary>
        /// This static initializer runs the instance constructor once, which sets modulePath before
        /// any static member can call InitializeLogging.
        /// </summary>
        private static CaManagerLog logger = new CaManagerLog();

        private static bool allowDebugLogging = true;
        private static ILog caManagerLog = null;
        public static ILog CAManagerLog
        {
            get
            {
                InitializeLogging();
                return CaManagerLog.caManagerLog;
            }
        }
        private static string logPath = null;
        public static string LoggingDirectory
        {
            get
            {
                CaManagerLog.InitializeLogging();
                return logPath;
            }
        }

        private static void InitializeLogging()
        {
            InitializeLogging(null, null);
        }
        /// <summary>
        /// Configures the logging
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void InitializeLogging(string configDirectory, string logDirectory)
        {
            // One thread at a time: a caller waits while another configures. The flag is set only
            // once the logger is ready, so a failed attempt is tried again by the next call.
            if (loggingInitialized)
            {
                return;
            }

            string configFullPath = null;

            if(configDirectory == null)
            {
                configFullPath = modulePath;
            }
            else
            {
                configFullPath = configDirectory;
            }

            // The directory and the file name are joined with no separator, so a directory passed
            // in must end with a backslash. For example, "C:\cfg\" gives
            // "C:\cfg\CAManagerLogConfig.xml".
            configFullPath = configFullPath + caManagerLogConfigFileName;

            // make sure the config settings exist            
            bool fileExists = System.IO.File.Exists(configFullPath);

            if (!fileExists)
            {
                EventLog.WriteEntry("CAManagerLog:InitializeLogging", "Corrupted installation.  Can't find path: " + configFullPath,
                    EventLogEntryType.Error);
                // The error is written to the Windows event log first, because file logging cannot
                // exist yet at this point.
                throw new Exception("Corrupted installation.  Can't find path: " + configFullPath);
            }

            // try and configure the logger
            try
            {
                XmlConfigurator.Configure(new System.IO.FileInfo(configFullPath));
            }
            catch (Exception e)
            {
                EventLog.WriteEntry("CAManagerLog:InitializeLogging", "Log file configuration error. Error message: [" + e.Message + "]",
                    EventLogEntryType.Error);
                throw;
            }

            if(logDirectory == null)
            {
                logPath = modulePath + @"log\";
            }
            else
            {
                // A directory passed in gets a CAManager subfolder added and must end with a
                // backslash; with no directory, logs go to a log folder next to the module.
                logPath = logDirectory + @"CAManager\";
            }
            
            
            // set agent log file
            foreach (IAppender append in LogManager.GetRepository().GetAppenders())
            {
                // Only file appenders whose name starts with "CAManager" are redirected. For
                // example, "CAManagerErrorAppender" writes to logPath + "CAManagerError.log".
                if (append is FileAppender && append.Name.StartsWith("CAManager"))
                {
                    string fileName = append.Name.Replace("Appender", "");
                    FileAppender fileAppend = (FileAppender)append;
                    fileAppend.File = logPath + fileName + ".log";
                    // The new File value takes effect only after ActivateOptions is called.
                    fileAppend.ActivateOptions();
                    //dynamically set the minimum logging level for file-base logs
                    if (!allowDebugLogging)
                    {
                        if (LogManager.GetRepository().Threshold == log4net.Core.Level.Debug ||
                            LogManager.GetRepository().Threshold == log4net.Core.Level.All)
                        {
                            fileAppend.Threshold = log4net.Core.Level.Info;
                        }
                    }
                }
            }
            // define the logn4net object
            CaManagerLog.caManagerLog = LogManager.GetLogger("CAManager");
            loggingInitialized = true;
        }
        /// <summary>
        /// Gets the path to where this module is located.
        /// This code uses reflection to find the fully-qualified 
        /// path name of the calling assembly, then strips off
        /// the assembly dll name to determine the path.
        /// </summary>
        /// <param name="caller">Any type being used within the dll or executable.
        /// If inheriting from this class, simple pass "this"</param>
        /// <returns>The path of the specified caller, with no dll name and with a trailing backslash</returns>
        /// <remarks>
        /// expects fully qualified dll name w/ \\
        /// </remarks>
        private string GetModulePath(object caller)
        {
            Module thisDll = caller.GetType().Module;
            // Everything after the last backslash is cut off and the backslash itself is kept. For
            // example, "C:\app\CAManager.dll" gives "C:\app\".
            int lastSlashIndex = thisDll.FullyQualifiedName.LastIndexOf("\\", StringComparison.Ordinal);
            string path = thisDll.FullyQualifiedName.Substring(0, lastSlashIndex + 1);

            return path;
        }
    }
}
