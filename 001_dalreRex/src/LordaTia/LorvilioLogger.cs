/*
 * Static wrapper over log4net that writes Info, Warn and Error entries to a size-rolled UTF-8 file
 * under Logs. Setup adds the root file appender once and stores the logger name. GetLogger creates
 * the named logger lazily on first use, so Setup must run before the first log call for its name
 * to apply. Each logging method first stamps a global "trexdate" property with the current time,
 * which the layout prints at the start of each line.
 */
using System;
using System.IO;
using System.Text;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Core;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using log4net.Util;

namespace LordaTia
{
    public static class LorvilioLogger
    {
        private static string _header = "";
        private static bool _isSetupOk = false;
        private static ILog _log4netLogger;

        public static void Setup(string header)
        {
            _header = header;
            // A repeated call only replaces the header; the appender is added just once.
            if (_isSetupOk) return;
            _isSetupOk = true;
            var hierarchy = (Hierarchy) LogManager.GetRepository();
            var patternLayout = new PatternLayout();
            // %property{trexdate} reads the value set by SetLorvilioLogDateCustomProperty.
            patternLayout.ConversionPattern = "%property{trexdate} [%thread] %-5level %logger - %message%newline";
            patternLayout.ActivateOptions();
            // The file rolls at 10MB and keeps up to 10 backups; MinimalLock holds the file only
            // while writing.
            var roller = new RollingFileAppender
            {
                LockingModel =
                    new FileAppender.MinimalLock(),
                AppendToFile = true,
                File = "Logs//EventLog.txt",
                Layout = patternLayout,
                MaxSizeRollBackups = 10,
                MaximumFileSize = "10MB",
                RollingStyle = RollingFileAppender.RollingMode.Size,
                StaticLogFileName = true
            };
            roller.LockingModel = new FileAppender.MinimalLock();
            roller.Encoding = Encoding.UTF8;
            roller.ActivateOptions();
            hierarchy.Root.AddAppender(roller);
            // Messages below Info are dropped by the root logger.
            hierarchy.Root.Level = Level.Info;
            hierarchy.Configured = true;
            
        }


        public static ILog GetLogger()
        {
            // The logger is cached, so a header set after the first call does not rename it.
            if (_log4netLogger == null)
            {
                XmlConfigurator.Configure();
                _log4netLogger = LogManager.GetLogger(_header);
            }
            return _log4netLogger;
        }

        public static DateTime GetDateTime()
        {
            DateTime result = DateTime.Now;
            // Subtracting the Millisecond component removes it, so 12:00:05.734 becomes 12:00:05
            // plus any sub-millisecond ticks.
            return result.AddMilliseconds(-1 * result.Millisecond);
        }

        private static void SetLorvilioLogDateCustomProperty()
        {
            GlobalContext.Properties["trexdate"] = GetDateTime().ToString("dd-MM-yyyy HH:mm:ss");
        }
        
        public static void Info(object msg)
        {
            SetLorvilioLogDateCustomProperty();
            GetLogger().Info(msg);
        }

        public static void Warn(object msg)
        {
            SetLorvilioLogDateCustomProperty();
            GetLogger().Warn(msg);
        }

        public static void Error(object msg)
        {
            SetLorvilioLogDateCustomProperty();
            GetLogger().Error(msg);
        }

        public static void Error(object msg, Exception ex)
        {
            SetLorvilioLogDateCustomProperty();
            GetLogger().Error(msg, ex);
        }

        /// <summary>
        /// logging do zaploga dané výjimky
        /// </summary>
        public static void Error(Exception ex)
        {
            SetLorvilioLogDateCustomProperty();
            // An empty message leaves the exception details as the entry's content.
            GetLogger().Error("", ex);
        }
    }
}
