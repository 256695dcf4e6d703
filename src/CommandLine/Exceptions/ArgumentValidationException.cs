/*
 * Exception for an option value that fails conversion or validation. It derives from
 * CommandLineArgumentException, so callers can catch both kinds of command-line failure through
 * the base.
 */
using System;

namespace Sap.Talritec.Utilities.CommandLine.Exceptions
{
    public class ArgumentValidationException : CommandLineArgumentException
    {
        public const string InvalidArgumentValue = "Invalid Argument Value";

        public ArgumentValidationException() { }

        public ArgumentValidationException(string message) : base(message) { }

        public ArgumentValidationException(string message, Exception innerException) : base(message, innerException) { }
    }
}
