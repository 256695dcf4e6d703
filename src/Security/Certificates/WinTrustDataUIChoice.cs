namespace Sap.Talritec.Utilities.Security.Certificates
{
	/// <summary>
	/// These values are passed straight to WinVerifyTrust. None (2) suppresses all dialogs, which
	/// matters for checks that run without a user present.
	/// </summary>
	internal enum WinTrustDataUIChoice : uint
	{
		/// <summary>
		/// Display all UI.
		/// </summary>
		All = 1,

		/// <summary>
		/// Do not display UI.
		/// </summary>
		None = 2,

		/// <summary>
		/// Display no bad UI.
		/// </summary>
		NoBad = 3,

		/// <summary>
		/// Display no good UI.
		/// </summary>
		NoGood = 4
	}
}
