using System;

namespace Sap.Talritec.Utilities.CommandLine.Arguments
{
	/// <summary>
	/// Defines the signature for a value argument.
	/// </summary>
	/// <typeparam name="TValue">Type of argument's value.</typeparam>
	public interface IValueArgument<TValue> : IValueArgument
	{
		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		/// <value>The value.</value>
		TValue Value { get; set; }
	}

	/// <summary>
	/// Defines the signature for a value argument.
	/// </summary>
	public interface IValueArgument : IArgument, ICloneable, IClearable
	{
		/// <summary>
		/// Gets or sets the string value.
		/// </summary>
		/// <value>The string value.</value>
		string StringValue { get; set; }
	}
}
