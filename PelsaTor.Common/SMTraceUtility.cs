using System;
using System.Diagnostics;
using System.Globalization;
using System.Text;

namespace PelsaTor.Common
{
    /// <summary>
    /// Trace levels, Level0 the most severe. A message passes when its level is below the level
    /// of <see cref="SMTraceUtility.Switch"/>.
    /// </summary>
    public enum SMTraceLevel
    {
        Level0 = 0,
        Level1 = 1,
        Level2 = 2,
        Level3 = 3,
        Level4 = 4
    }

    /// <summary>
    /// Writes the Control Point's trace log through the System.Diagnostics trace listeners. The
    /// "SMTraceLevel" switch (set in the application's configuration, Warning by default) filters
    /// the messages by level.
    /// </summary>
    public static class SMTraceUtility
    {
        /// <summary>
        /// The level filter: a message of level n is written when n is below (int)Switch.Level.
        /// </summary>
        internal static readonly TraceSwitch Switch = new TraceSwitch("SMTraceLevel", "Torritix Control Point trace level", "Warning");

        /// <summary>
        /// Writes an information message of the given level.
        /// </summary>
        public static void Info(int level, string message)
        {
            Write(level, "Info", message);
        }

        /// <summary>
        /// Writes a trace message of the given level.
        /// </summary>
        public static void Trace(int level, string message)
        {
            Write(level, "Trace", message);
        }

        /// <summary>
        /// Writes an exception, formatted by <see cref="FormatException"/>, at the given level.
        /// </summary>
        public static void Trace(int level, Exception exception)
        {
            Write(level, "Trace", FormatException(exception));
        }

        /// <summary>
        /// Writes a trace message whose level follows the event type: Critical is Level0, Error
        /// Level1, Warning Level2, Information Level3 and everything else Level4.
        /// </summary>
        public static void Trace(TraceEventType eventType, string message)
        {
            int level;
            switch (eventType)
            {
                case TraceEventType.Critical:
                    level = (int)SMTraceLevel.Level0;
                    break;
                case TraceEventType.Error:
                    level = (int)SMTraceLevel.Level1;
                    break;
                case TraceEventType.Warning:
                    level = (int)SMTraceLevel.Level2;
                    break;
                case TraceEventType.Information:
                    level = (int)SMTraceLevel.Level3;
                    break;
                default:
                    level = (int)SMTraceLevel.Level4;
                    break;
            }
            Write(level, eventType.ToString(), message);
        }

        /// <summary>
        /// Formats an exception with its type, message and stack trace, followed by each inner
        /// exception.
        /// </summary>
        public static string FormatException(Exception exception)
        {
            StringBuilder text = new StringBuilder();
            for (Exception current = exception; current != null; current = current.InnerException)
            {
                if (text.Length > 0)
                {
                    text.AppendLine("Inner exception:");
                }
                text.AppendFormat("{0}: {1}", current.GetType().FullName, current.Message).AppendLine();
                text.AppendLine(current.StackTrace);
            }
            return text.ToString();
        }

        /// <summary>
        /// Flushes the listeners when the program ends.
        /// </summary>
        public static void Stop()
        {
            System.Diagnostics.Trace.Flush();
        }

        private static void Write(int level, string category, string message)
        {
            if (level < (int)Switch.Level)
            {
                System.Diagnostics.Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0:u} [{1}] {2}", DateTime.Now, level, message), category);
            }
        }
    }
}
