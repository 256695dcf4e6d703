/*
 * Picks the action tied to a parsed set of options. Each rule maps a list of arguments to an
 * action. The first rule, in dictionary enumeration order, whose list matches the parsed list in
 * count and members is returned. A null parsed list or no match is logged as fatal and thrown.
 */
using System.Collections.Generic;
using System.Linq;
using Sap.Talritec.Common.Utilities.Extensions;
using Sap.Talritec.Common.Utilities.Logger;
using Sap.Talritec.Utilities.CommandLine.Arguments;
using Sap.Talritec.Utilities.CommandLine.Exceptions;

namespace Sap.Talritec.Utilities.CommandLine
{
    public class CommandLineRuleValidator : ICommandLineRuleValidator
    {
        private static readonly ILogger log = LogManager.GetLogger(typeof(CommandLineRuleValidator));

        private readonly IReadOnlyDictionary<List<IArgument>, ICommandLineAction> allowedRules;

        public CommandLineRuleValidator(IReadOnlyDictionary<List<IArgument>, ICommandLineAction> allowedRules)
        {
            allowedRules.ThrowIfNull();

            this.allowedRules = allowedRules;
        }

        public ICommandLineAction GetValidRule(List<IArgument> parsedArguments)
        {

            if (parsedArguments != null)
            {
                foreach (var rule in allowedRules)
                {
                    // Order does not matter: rule [a, b] matches parsed [b, a]. Except compares
                    // with Equals, which CommandLineArgument does not override. Rules must
                    // therefore hold the same argument instances the parser returns.
                    if (rule.Key.Count == parsedArguments.Count && rule.Key.Except(parsedArguments).ToList().Count == 0)
                    {
                        return rule.Value;
                    }
                }
            }

            // The thrown message includes the "Parsing arguments failed." prefix, unlike the
            // parser's messages.
            var message = $"Parsing arguments failed. {InvalidCommandLineArgumentException.InvalidArgumentCombination}.";
            log.Fatal(message);
            throw new InvalidCommandLineArgumentException(message);
        }
    }
}
