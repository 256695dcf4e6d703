namespace Sap.Talritec.Utilities
{
	/// <summary>
	/// Default settings constants.
	/// </summary>
	public static class DefaultSettingsConstants
	{
		/// <summary>
		/// Global type.
		/// </summary>
		public const string Global = "global";
		/// <summary>
		/// User type. Non global.
		/// </summary>
		public const string User = "user";
	}
}
