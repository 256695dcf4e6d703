using System;

namespace Sap.Talritec.Utilities.CommandLine.Arguments
{
	/// <summary>
	/// Defines the signature of a command line argument.
	/// </summary>
	public interface IArgument : ICloneable
	{
		/// <summary>
		/// Gets the description.
		/// </summary>
		string Description { get; }

		/// <summary>
		/// Gets the example.
		/// </summary>
		string Example { get; }

		/// <summary>
		/// Gets the id.
		/// </summary>
		string Id { get; }

		/// <summary>
		/// Gets the long name.
		/// </summary>
		string LongName { get; }

		/// <summary>
		/// Gets the short name.
		/// </summary>
		string ShortName { get; }
	}
}
