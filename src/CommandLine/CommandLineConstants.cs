/*
 * Format strings for parser errors. {0} receives the option name without its leading '-', or the
 * raw token for syntax errors.
 */
namespace Sap.Talritec.Utilities.CommandLine
{
    internal class CommandLineConstants
    {
        internal const string ErrorInvalidArgumentFound = "-{0} is not a valid argument.";
        internal const string ErrorValueArgumentWithoutValueFound = "-{0} is a value argument, but no value has been provided.";
        internal const string ErrorInvalidArgumentSyntaxFound = "Argument '{0}' is not valid or does not start with a '-'.";
    }
}
