using System;
using System.Collections.ObjectModel;

namespace Sap.Talritec.Utilities.CommandLine.Arguments
{
	/// <summary>
	/// Defines the contract for a multi value argument.
	/// </summary>
	/// <typeparam name="TValue">Type of the argument's value.</typeparam>
	public interface IMultiValueArgument<TValue> : IMultiValueArgument
	{
		/// <summary>
		/// Gets the values.
		/// </summary>
		ReadOnlyCollection<TValue> Values { get; }
	}

	/// <summary>
	/// Defines the signature of a value argument.
	/// </summary>
	public interface IMultiValueArgument : IArgument, ICloneable, IClearable
	{
		/// <summary>
		/// Adds the specified value.
		/// </summary>
		/// <param name="value">The value.</param>
		void AddValue(string value);

		/// <summary>
		/// Validates the values.
		/// </summary>
		void ValidateValues();
	}
}
