using Sap.Talritec.Utilities.CommandLine.Arguments;
using System.Collections.Generic;

namespace Sap.Talritec.Utilities.CommandLine
{
	/// <summary>
	/// Defines the signature for a command line rule.
	/// </summary>
	public interface ICommandLineRuleValidator
	{
		/// <summary>
		/// Gets the valid rule out of the parsed arguments.
		/// </summary>
		/// <param name="parsedArguments">The parsed arguments.</param>
		/// <returns>Valid rule.</returns>
		ICommandLineAction GetValidRule(List<IArgument> parsedArguments);
	}
}
