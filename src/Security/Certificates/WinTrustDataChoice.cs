namespace Sap.Talritec.Utilities.Security.Certificates
{
	/// <summary>
	/// Struct choice enum.
	/// </summary>
	internal enum WinTrustDataChoice : uint
	{
		/// <summary>
		/// Signed file.
		/// </summary>
		File = 1,

		/// <summary>
		/// Catalog.
		/// </summary>
		Catalog = 2,

		/// <summary>
		/// Blob.
		/// </summary>
		Blob = 3,

		/// <summary>
		/// Signer.
		/// </summary>
		Signer = 4,

		/// <summary>
		/// Digital certificate.
		/// </summary>
		Certificate = 5,
	}
}
