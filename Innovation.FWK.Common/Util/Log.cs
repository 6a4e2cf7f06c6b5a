/*
 * Sends framework log messages to log4net, choosing the logger by tag and the level by severity.
 * Both WriteLine overloads end in WriteLog: one passes the exception object itself, the other
 * formats the message first.
 */
using System;

using log4net;
using Innovation.FWK.Common.CoreType;
using Innovation.FWK.Common.Enums;

namespace Innovation.FWK.Common.Util
{
    public class Log
    {
        #region Logger
        public static void WriteLine(LogSeverityType severity, string tag, Exception exception)
        {
            WriteLog(severity, tag, exception);
        }

        public static void WriteLine(LogSeverityType severity, string tag, string format, params object[] args)
        {
            // string.Format throws FormatException when placeholders reference missing args,
            // before anything is logged.
            string message = string.Format(format, args);
            WriteLog(severity, tag, message);
        }

        private static void WriteLog(LogSeverityType severity, string tag, object message)
        {
            // Tags are upper-cased, so "framework" and "FRAMEWORK" share one logger; a severity
            // outside the five cases is logged nowhere.
            ILog logger = LogManager.GetLogger(tag.ToUpper());
            switch (severity)
            {
                case LogSeverityType.INFO: logger.Info(message); break;
                case LogSeverityType.DEBUG: logger.Debug(message); break;
                case LogSeverityType.WARN: logger.Warn(message); break;
                case LogSeverityType.ERROR: logger.Error(message); break;
                case LogSeverityType.FATAL: logger.Fatal(message); break;
            }
        }
        #endregion
    }
}
