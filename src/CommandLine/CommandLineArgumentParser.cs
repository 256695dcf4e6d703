/*
 * Turns an argv-style string array into the list of matched option objects. Parse first clears
 * every clearable allowed argument, because those objects hold values across calls. It then walks
 * a queue of tokens. Each token starting with '-' is looked up by short name, then by long name,
 * and value options consume the tokens that follow it. Empty input, an unknown name, a token
 * without '-', or a missing value is logged as fatal and thrown as
 * InvalidCommandLineArgumentException. The returned list holds the shared allowed-argument
 * instances themselves, now filled with values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sap.Talritec.Common.Utilities.Logger;
using Sap.Talritec.Utilities.CommandLine.Arguments;
using Sap.Talritec.Utilities.CommandLine.Exceptions;

namespace Sap.Talritec.Utilities.CommandLine
{
    public class CommandLineArgumentParser
    {
        private static readonly ILogger log = LogManager.GetLogger(typeof(CommandLineArgumentParser));

        /// <summary>
        /// Parse mutates and returns these same instances, so the results of one Parse are
        /// overwritten by the next.
        /// </summary>
        private readonly IEnumerable<IArgument> allowedArguments;

        public CommandLineArgumentParser(IReadOnlyList<IArgument> allowedArguments)
        {
            this.allowedArguments = allowedArguments;
        }

        public List<IArgument> Parse(string[] commandLineArguments)
        {
            // Without this, a multi-value argument would still hold values from an earlier call,
            // and a single-value one its old value.
            ClearArgumentValues();

            var parsedArguments = new List<IArgument>();

            // An empty array is rejected before any token is read.
            if (commandLineArguments.Count() == 0)
            {
                string message = $"Parsing arguments failed. {InvalidCommandLineArgumentException.MissingArguments}.";
                log.Fatal(message);
                throw new InvalidCommandLineArgumentException(InvalidCommandLineArgumentException.MissingArguments);
            }

            var queue = new Queue<string>(commandLineArguments);

            while (queue.Count() > 0)
            {
                var currentArgument = queue.Dequeue();

                // Any token starting with '-' is treated as an option name, including something
                // like "-5".
                if (currentArgument.StartsWith("-"))
                {
                    // "-v" yields "v". "--verbose" yields "-verbose", which matches only a name
                    // that itself starts with '-'.
                    var argName = currentArgument.Substring(1);

                    IArgument foundArgument = LookupArgument(argName);

                    //Parse Value
                    ParseValueArgument(queue, foundArgument);

                    // An option given twice is added twice. An option that is neither value kind
                    // consumes no tokens.
                    parsedArguments.Add(foundArgument);
                }
                else
                {
                    var error = string.Format(CommandLineConstants.ErrorInvalidArgumentSyntaxFound, currentArgument);
                    var message = $"Parsing arguments failed. {error}";
                    log.Fatal(message);
                    throw new InvalidCommandLineArgumentException(error);
                }
            }

            return parsedArguments;
        }

        private void ClearArgumentValues()
        {
            foreach (var allowedArgument in allowedArguments)
            {
                if (allowedArgument is IClearable clearable)
                {
                    clearable.Clear();
                }
            }
        }

        private void ParseValueArgument(Queue<string> argumentQueue, IArgument foundArgument)
        {
            // The multi-value check comes first, so a type implementing both interfaces is parsed
            // as multi-value.
            if (foundArgument is IMultiValueArgument multiValueArgument)
            {
                ParseMultiValueArgument(argumentQueue, multiValueArgument);
            }
            else if (foundArgument is IValueArgument singleValueArgument)
            {
                ParseSingleValueArgument(argumentQueue, singleValueArgument);
            }
        }

        private void ParseSingleValueArgument(Queue<string> argumentQueue, IValueArgument foundArgument)
        {
            // IsNextEntryArgument throws when the queue is empty. A value option as the last token
            // therefore fails with the end-of-arguments message rather than
            // ErrorValueArgumentWithoutValueFound.
            if (!IsNextEntryArgument(argumentQueue))
            {
                var valueOfArg = argumentQueue.Dequeue();
                foundArgument.StringValue = valueOfArg;
            }
            else
            {
                var error = string.Format(CommandLineConstants.ErrorValueArgumentWithoutValueFound, foundArgument.ShortName);
                var message = $"Parsing arguments failed. {error}";
                log.Fatal(message);
                throw new InvalidCommandLineArgumentException(error);
            }
        }

        private void ParseMultiValueArgument(Queue<string> argumentQueue, IMultiValueArgument valueArgument)
        {
            // Takes tokens until the next option. "-f a b" adds a and b. "-f a -x" adds a and
            // leaves -x queued. If -f is the last token, the first check throws.
            while (!IsNextEntryArgument(argumentQueue))
            {
                var valueOfArg = argumentQueue.Dequeue();
                valueArgument.AddValue(valueOfArg);

                //Reached end and no argument following
                if (argumentQueue.Count <= 0)
                {
                    break;
                }
            }

            // Validation runs once, after all of this option's values have been added.
            valueArgument.ValidateValues();
        }

        private IArgument LookupArgument(string argName)
        {
            // Short names are tried first, so if one argument's short name equals another's long
            // name, the short match wins.
            var foundArgument = LookupShortArgument(argName) ??
                                LookupLongArgument(argName);

            if (foundArgument == null)
            {
                var error = string.Format(CommandLineConstants.ErrorInvalidArgumentFound, argName);
                var message = $"Parsing arguments failed. {error}";
                log.Fatal(message);
                throw new InvalidCommandLineArgumentException(error);
            }

            return foundArgument;
        }

        private IArgument LookupLongArgument(string argName)
        {
            return allowedArguments.FirstOrDefault(a => a.LongName == argName);
        }

        private IArgument LookupShortArgument(string argName)
        {
            return allowedArguments.FirstOrDefault(a => a.ShortName == argName);
        }

        /// <summary>
        /// Peeks without consuming. An empty queue means a value was expected but none remain, so
        /// it throws.
        /// </summary>
        private bool IsNextEntryArgument(Queue<string> argumentQueue)
        {
            if (argumentQueue.Count > 0)
            {
                return argumentQueue.Peek().StartsWith("-");
            }

            var error = "Reached the end of the arguments but could not complete to parse all.";
            var message = $"Parsing arguments failed. {error}";
            log.Fatal(message);
            throw new InvalidCommandLineArgumentException(error);
        }
    }
}
