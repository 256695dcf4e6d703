namespace Sap.Talritec.Utilities.Enums
{
	/// <summary>
	/// Specifies options for relaying operations on busy indicator.
	/// </summary>
	public enum BusyIndicatorRelayOptions
	{
		/// <summary>
		/// No changes.
		/// </summary>
		None,
		/// <summary>
		/// Relay only to other managers.
		/// </summary>
		RelayOnly = 100,
		/// <summary>
		/// Stop all busy indicators in the same window.
		/// </summary>
		Stop = 200
	}
}
