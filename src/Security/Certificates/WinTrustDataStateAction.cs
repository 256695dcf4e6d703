namespace Sap.Talritec.Utilities.Security.Certificates
{
	/// <summary>
	/// WinTrustData state action
	/// </summary>
	internal enum WinTrustDataStateAction : uint
	{
		/// <summary>
		/// The numbers must match the native state actions. A call with Verify keeps state that
		/// needs a later call with Close to release it.
		/// </summary>
		Ignore = 0,
		Verify = 1,
		Close = 2,
		AutoCache = 3,
		AutoCacheFlush = 4
	}
}
