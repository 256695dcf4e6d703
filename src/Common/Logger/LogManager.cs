using System;
using System.Diagnostics;

namespace Sap.Talritec.Common.Utilities.Logger
{
    /// <summary>
    /// Hands out loggers that write through <see cref="Trace"/>, so the host decides where the
    /// lines go by its trace listeners.
    /// </summary>
    public static class LogManager
    {
        /// <summary>
        /// Gets the logger for the given type.
        /// </summary>
        /// <param name="type">The type whose name each line carries.</param>
        /// <returns>The logger.</returns>
        public static ILogger GetLogger(Type type)
        {
            return new TraceLogger(type);
        }

        /// <summary>
        /// Writes each call as one trace line: level, type name, message and exception.
        /// </summary>
        private class TraceLogger : ILogger
        {
            private readonly Type type;

            public TraceLogger(Type type)
            {
                this.type = type;
            }

            public void Warn(string message) => Write("WARN", message, null);

            public void Error(string message) => Write("ERROR", message, null);

            public void Error(string message, Exception exception) => Write("ERROR", message, exception);

            public void Fatal(string message) => Write("FATAL", message, null);

            public void Fatal(string message, Exception exception) => Write("FATAL", message, exception);

            private void Write(string level, string message, Exception exception)
            {
                var line = $"{level} {type.Name}: {message}";
                if (exception != null)
                {
                    line += Environment.NewLine + exception;
                }

                Trace.WriteLine(line);
            }
        }
    }
}
