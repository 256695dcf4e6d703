namespace Sap.Talritec.Utilities.Security.Certificates
{
	/// <summary>
	/// Shows whether the user interface (UI) should be shown for the current verification mode
	/// </summary>
	internal enum WinTrustDataUIContext : uint
	{
		/// <summary>
		/// Use for Execute mode.
		/// </summary>
		Execute = 0,
		/// <summary>
		/// Use to get a verification destination of kernel/usermode-code. 
		/// It will cooperate with GPO authenticode to specify whether kernel-code is permited to be loaded into system
		/// </summary>
		Install = 1
	}
}
