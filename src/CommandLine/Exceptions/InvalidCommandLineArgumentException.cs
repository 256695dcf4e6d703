/*
 * Exception for malformed command lines: no arguments, an unknown or badly formed option, a
 * missing value, or no matching rule. The constants are shared texts that the parser and rule
 * validator pass in or embed in their messages.
 */
using System;

namespace Sap.Talritec.Utilities.CommandLine.Exceptions
{
    public class InvalidCommandLineArgumentException : CommandLineArgumentException
    {
        public const string InvalidArgument = "Invalid Argument.";
        public const string MissingArguments = "No arguments provided.";
        public const string InvalidArgumentCombination = "Invalid combination of arguments.";

        public InvalidCommandLineArgumentException() { }

        public InvalidCommandLineArgumentException(string message) : base(message) { }

        public InvalidCommandLineArgumentException(string message, Exception innerException) : base(message, innerException) { }
    }
}
