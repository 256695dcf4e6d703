namespace Sap.Talritec.Utilities.CommandLine.Arguments
{
	/// <summary>
	/// Defines the contract for classese who expose Clear method.
	/// </summary>
	public interface IClearable
	{
		/// <summary>
		/// Clears this instance.
		/// </summary>
		void Clear();
	}
}
