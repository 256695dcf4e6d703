namespace Sap.Talritec.Utilities.Security.Certificates
{
	/// <summary>
	/// Enum options to set revocation checks
	/// </summary>
	internal enum WinTrustDataRevocationChecks : uint
	{
		/// <summary>
		/// These values are passed through to the native revocation field. None skips revocation
		/// checks, and WholeChain checks every certificate in the chain.
		/// </summary>
		None = 0,
		WholeChain = 1,
	}
}
