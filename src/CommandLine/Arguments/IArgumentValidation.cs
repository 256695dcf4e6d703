namespace Sap.Talritec.Utilities.CommandLine.Arguments
{
	/// <summary>
	/// Defines the signature for property validation.
	/// </summary>
	/// <typeparam name="TValue">Type of the value the validation is made on.</typeparam>
	public interface IArgumentValidation<TValue>
	{
		/// <summary>
		/// Validates the callback.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>Validation details.</returns>
		ValidationDetails ValidateCallback(TValue value);
	}
}
