/*
 * Trust provider option bits; each member is a distinct power of two, so options combine with
 * bitwise OR.
 */
using System;

namespace Sap.Talritec.Utilities.Security.Certificates
{
	/// <summary>
	/// Trust provider option flags
	/// </summary>
	[Flags]
	internal enum WinTrustDataProvFlags : uint
	{
		UseIe4TrustFlag = 0x00000001,
		NoIe4ChainFlag = 0x00000002,
		NoPolicyUsageFlag = 0x00000004,
		/// <summary>
		/// The four revocation options occupy the adjacent bits 0x10 to 0x80.
		/// </summary>
		RevocationCheckNone = 0x00000010,
		RevocationCheckEndCert = 0x00000020,
		RevocationCheckChain = 0x00000040,
		RevocationCheckChainExcludeRoot = 0x00000080,
		SaferFlag = 0x00000100,
		HashOnlyFlag = 0x00000200,
		UseDefaultOsverCheck = 0x00000400,
		LifetimeSigningFlag = 0x00000800,
		CacheOnlyUrlRetrieval = 0x00001000,
	}
}
