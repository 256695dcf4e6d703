/*
 * Common base exception for command-line failures, letting callers catch parse errors and value
 * validation errors with one handler.
 */
using System;

namespace Sap.Talritec.Utilities.CommandLine.Exceptions
{
    public class CommandLineArgumentException : Exception
    {
        public CommandLineArgumentException()
        {

        }

        public CommandLineArgumentException(string message) : base(message)
        {

        }

        public CommandLineArgumentException(string message, Exception innerException) : base(message, innerException)
        {

        }
    }
}
