/*
 * Carries audit messages from callers to log4net. AuditEntry checks and stores a severity, a
 * message and an optional exception. The LoggerExtensions methods build entries either from a
 * severity and text or from an exception, and pass them to any ILogger. TraceLogger writes each
 * entry through the wrapped ILog at the level that matches its severity and puts a fixed prefix on
 * the message.
 */
using System;
using log4net;

namespace ManagementToolbox.Managers.Audit
{
    public class AuditEntry
    {
        public readonly LoggingMethod Method;

        public readonly LoggingOperation Operation;

        public readonly LoggingSeverity Severity;

        public readonly string Message;

        public readonly Exception Exception;

        /// <summary>
        /// Rejects a null message with ArgumentNullException and an empty one with
        /// ArgumentException. Method and Operation are not set here, so they keep their default
        /// values.
        /// </summary>
        public AuditEntry(LoggingSeverity severity, string message, Exception exception = null)
        {
            if (message == null)
            {
                throw new ArgumentNullException(nameof(message));
            }

            if (message == string.Empty)
            {
                throw new ArgumentException("Message can not be empty", nameof(message));
            }

            this.Severity = severity;
            this.Message = message;
            this.Exception = exception;
        }
    }

    public static class LoggerExtensions
    {
        public static void Log(this ILogger logger, LoggingSeverity severity, string message)
        {
            logger.Log(new AuditEntry(severity, message));
        }

        public static void Log(this ILogger logger, Exception exception)
        {
            // The exception's Message becomes the entry text, so an exception with an empty
            // message makes the AuditEntry constructor throw.
            logger.Log(new AuditEntry(LoggingSeverity.Error, exception.Message, exception));
        }
    }

    public class TraceLogger : ILogger
    {
        private readonly ILog logger;

        /// <summary>
        /// The given ILog is stored as is and used for every entry.
        /// </summary>
        public TraceLogger(ILog logger)
        {
            this.logger = logger;
        }

        public void Log(AuditEntry entry)
        {
            string formattedEntry = "BORING::" + entry.Message;
            // A severity outside these five cases writes nothing.
            switch (entry.Severity)
            {
                case LoggingSeverity.Debug:
                    this.logger.Debug(formattedEntry, entry.Exception);
                    break;
                case LoggingSeverity.Information:
                    this.logger.Info(formattedEntry, entry.Exception);
                    break;
                case LoggingSeverity.Warning:
                    this.logger.Warn(formattedEntry, entry.Exception);
                    break;
                case LoggingSeverity.Error:
                    this.logger.Error(formattedEntry, entry.Exception);
                    break;
                case LoggingSeverity.Fatal:
                    this.logger.Fatal(formattedEntry, entry.Exception);
                    break;
            }
        }

        /// <summary>
        /// TraceLogger holds no state to reset, so this does nothing.
        /// </summary>
        public void Reset()
        {
        }
    }
}
