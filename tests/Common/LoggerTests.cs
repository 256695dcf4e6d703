/*
 * Captures the library's trace output in a string through a TextWriterTraceListener. It triggers
 * one logged error, from an unknown server-side enum value, and one logged failure, from an
 * argument value that cannot be converted. It then checks each line's level, source type and
 * message, and that the underlying exception type appears.
 */
using System.Diagnostics;
using System.IO;
using Sap.Talritec.Utilities.CommandLine.Arguments;
using Sap.Talritec.Utilities.CommandLine.Exceptions;
using Sap.Talritec.Utilities.Enums;
using Xunit;

namespace Sap.Talritec.Utilities.Tests.Common
{
    public class LoggerTests
    {
        [Fact]
        public void LibraryCallsAreTracedWithLevelTypeMessageAndException()
        {
            var written = new StringWriter();
            var listener = new TextWriterTraceListener(written);
            // Trace listeners are global to the process, so this one is removed in finally even
            // when a step inside fails.
            Trace.Listeners.Add(listener);
            try
            {
                EnumUtilities.GetEnumValueByServerSideAttribute<TaskType>("OTHER");
                Assert.Throws<ArgumentValidationException>(
                    () => new CommandLineValueArgument<int>("n", "n", "number", "", "").StringValue = "x");
            }
            finally
            {
                Trace.Listeners.Remove(listener);
            }

            var text = written.ToString();
            Assert.Contains("ERROR EnumUtilities: The error message returned from server 'OTHER' is not supported by client", text);
            // The source is named after the generic base type, including its arity suffix, not
            // after CommandLineValueArgument.
            Assert.Contains("FATAL CommandLineValueArgumentBase`1: The value 'x' for argument 'n' is not valid.", text);
            Assert.Contains("System.FormatException", text);
        }
    }
}
