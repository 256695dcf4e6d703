/*
 * Checks the command-line parser and the rule validator against argument objects they share.
 * Parsing fills those objects, and the validator maps the set of arguments present to an action.
 * The argument fields are created once per test-class instance and reused by every parser from
 * Parser(), so each parse is expected to reset them first. Malformed command lines are expected to
 * throw InvalidCommandLineArgumentException. Values that fail conversion or a custom check are
 * expected to throw ArgumentValidationException.
 */
using System.Collections.Generic;
using Sap.Talritec.Utilities.CommandLine;
using Sap.Talritec.Utilities.CommandLine.Arguments;
using Sap.Talritec.Utilities.CommandLine.Exceptions;
using Sap.Talritec.Utilities.Enums;
using Xunit;

namespace Sap.Talritec.Utilities.Tests.CommandLine
{
    public class CommandLineTests
    {
        private class HelpAction : ICommandLineAction { }

        private class RunAction : ICommandLineAction { }

        private readonly CommandLineArgument help = new CommandLineArgument("help", "h", "help", "Shows help.", "-h");

        /// <summary>
        /// The check treats the literal value "missing" as an error, so a test can cause a
        /// validation failure without touching the file system.
        /// </summary>
        private readonly CommandLineValueArgument<string> file = new CommandLineValueArgument<string>(
            "file", "f", "file", "The file.", "-f a.csv",
            value => new ValidationDetails { IsError = value == "missing", Reason = "File not found." });

        /// <summary>
        /// Rejects any column list that contains 0.
        /// </summary>
        private readonly CommandLineMultiValueArgument<int> columns = new CommandLineMultiValueArgument<int>(
            "columns", "c", "columns", "The columns.", "-c 1 3",
            values => new ValidationDetails { IsError = values.Contains(0), Reason = "Columns start at 1." });

        private readonly CommandLineValueArgument<TaskType> task = new CommandLineValueArgument<TaskType>(
            "task", "t", "task", "The task.", "-t MetadataCustomFields");

        private CommandLineArgumentParser Parser() => new CommandLineArgumentParser(new List<IArgument> { help, file, columns, task });

        /// <summary>
        /// Only "help alone" and "file with columns" are allowed combinations. Both actions are
        /// passed out so tests can compare the result by reference.
        /// </summary>
        private CommandLineRuleValidator Validator(out ICommandLineAction helpAction, out ICommandLineAction runAction)
        {
            helpAction = new HelpAction();
            runAction = new RunAction();
            return new CommandLineRuleValidator(new Dictionary<List<IArgument>, ICommandLineAction>
            {
                { new List<IArgument> { help }, helpAction },
                { new List<IArgument> { file, columns }, runAction },
            });
        }

        [Fact]
        public void ParsedArgumentsChooseTheMappedActionInAnyOrder()
        {
            var validator = Validator(out var helpAction, out var runAction);

            // The arguments come in the opposite order to the rule and mix long and short names,
            // yet they still match the file-and-columns rule.
            var parsed = Parser().Parse(new[] { "-columns", "1", "3", "-f", "a.csv" });

            Assert.Equal(new List<int> { 1, 3 }, columns.Values);
            Assert.Equal("a.csv", file.Value);
            Assert.Same(runAction, validator.GetValidRule(parsed));
            Assert.Same(helpAction, validator.GetValidRule(Parser().Parse(new[] { "-help" })));
        }

        [Fact]
        public void AnUnmatchedCombinationThrows()
        {
            var validator = Validator(out _, out _);

            // File alone is not in this rule table, so no action matches.
            var parsed = Parser().Parse(new[] { "-f", "a.csv" });

            Assert.Throws<InvalidCommandLineArgumentException>(() => validator.GetValidRule(parsed));
            // A null parse result is expected to throw the same exception, not a null-reference
            // error.
            Assert.Throws<InvalidCommandLineArgumentException>(() => validator.GetValidRule(null));
        }

        [Fact]
        public void EachParseStartsFromClearedArguments()
        {
            var parser = Parser();
            // "transportationimport" is expected to match TaskType.TransportationImport regardless
            // of case.
            parser.Parse(new[] { "-f", "a.csv", "-c", "2", "-task", "transportationimport" });
            Assert.Equal(TaskType.TransportationImport, task.Value);

            // The second parse gives only help, so the values left from the first parse must be
            // gone.
            parser.Parse(new[] { "-h" });

            Assert.Null(file.StringValue);
            Assert.Null(file.Value);
            Assert.Empty(columns.Values);
            Assert.Null(task.StringValue);
        }

        [Theory]
        [InlineData("", "No arguments provided.")]
        [InlineData("-x", "-x is not a valid argument.")]
        [InlineData("-h file", "Argument 'file' is not valid or does not start with a '-'.")]
        [InlineData("-f -h", "-f is a value argument, but no value has been provided.")]
        [InlineData("-h -f", "Reached the end of the arguments")]
        public void MalformedCommandLinesThrowInvalidArgument(string commandLine, string message)
        {
            var exception = Assert.Throws<InvalidCommandLineArgumentException>(
                () => Parser().Parse(commandLine.Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries)));

            Assert.StartsWith(message, exception.Message);
        }

        [Theory]
        [InlineData("-c 1 x", "Required: System.Int32")]
        [InlineData("-c 99999999999", "out of range")]
        [InlineData("-f missing", "File not found.")]
        [InlineData("-c 2 0", "Columns start at 1.")]
        [InlineData("-t Import", "TransportationImport")]
        public void UnusableValuesThrowValidation(string commandLine, string reason)
        {
            // Split(' ') keeps every token here. "99999999999" is beyond the range of int.
            // "Import" is not a task name, and the message is expected to mention
            // TransportationImport.
            var exception = Assert.Throws<ArgumentValidationException>(() => Parser().Parse(commandLine.Split(' ')));

            Assert.Contains(reason, exception.Message);
        }
    }
}
