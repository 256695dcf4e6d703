namespace Sap.Talritec.Utilities.Security.Certificates
{
	/// <summary>
	/// The enum that can possible return as a result from signature validation method.
	/// </summary>
	public enum SignatureValidationResult : uint
	{
		/// <summary>
		/// Operation was successful.
		/// </summary>
		Success = 0,

		/// <summary>
		/// TRUST_E_SYSTEM_ERROR: A system-level error occurred while verifying trust.
		/// </summary>
		TrustESystemError = 0x80096001,

		/// <summary>
		/// TRUST_E_NO_SIGNER_CERT: The certificate for the signer of the message is invalid or not found.
		/// </summary>
		TrustEnoSignerCert = 0x80096002,

		/// <summary>
		/// TRUST_E_COUNTER_SIGNER: One of the counter signatures was invalid.
		/// </summary>
		TrustECounterSigner = 0x80096003,

		/// <summary>
		///  TRUST_E_CERT_SIGNATURE: A specified trust provider certificate signature was not validated.
		/// </summary>
		TrustECertSignature = 0x80096004,

		/// <summary>
		/// TRUST_E_TIMESTAMP: A trust provider could not check the timestamp.
		/// </summary>
		TrustETimeStamp = 0x80096005,

		/// <summary>
		/// TRUST_E_BAD_DIGEST: The digital signature of the object did not verify.
		/// </summary>
		TrustEBadDigest = 0x80096010,

		/// <summary>
		/// TRUST_E_BASIC_CONSTRAINTS: A certificate's basic constraint extension has not been observed.
		/// </summary>
		TrustEBasicConstraints = 0x80096019,

		/// <summary>
		/// TRUST_E_FINANCIAL_CRITERIA: The certificate does not meet or contain the financial extensions.
		/// </summary>
		TrustEFinancialCriteria = 0x8009601E,

		/// <summary>
		/// TRUST_E_PROVIDER_UNKNOWN: The name of the trust provider is not recognized.
		/// </summary>
		TrustEProviderUnknown = 0x800B0001,

		/// <summary>
		/// TRUST_E_ACTION_UNKNOWN: The trust verification action specified is not supported on this computer.
		/// </summary>
		TrustEActionUnknown = 0x800B0002,

		/// <summary>
		/// TRUST_E_SUBJECT_FORM_UNKNOWN: The form specified for the subject is not one supported or known by the trust provider.
		/// </summary>
		TrustESubjectFormUnknown = 0x800B0003,

		/// <summary>
		/// TRUST_E_SUBJECT_NOT_TRUSTED: The subject failed the specified verification action.
		/// </summary>
		TrustESubjectNotTrusted = 0x800B0004,

		/// <summary>
		/// TRUST_E_NOSIGNATURE: No signature was present in the subject.
		/// </summary>
		TrustENosignature = 0x800B0100,

		/// <summary>
		/// CERT_E_EXPIRED: A required certificate is not within its validity period when verifying against the current system clock or the timestamp in the signed file.
		/// </summary>
		CertEExpired = 0x800B0101,

		/// <summary>
		/// CERT_E_VALIDITYPERIODNESTING: The validity periods of the certification chain do not nest correctly.
		/// </summary>
		CertEValidityperiodnesting = 0x800B0102,

		/// <summary>
		/// CERT_E_ROLE: A certificate that can only be used as an end-entity is being used as a CA or vice versa.
		/// </summary>
		CertERole = 0x800B0103,

		/// <summary>
		/// CERT_E_PATHLENCONST: A path length constraint in the certification chain has been violated.
		/// </summary>
		CertEPathlenconst = 0x800B0104,

		/// <summary>
		/// CERT_E_CRITICAL: A certificate contains an unknown extension that is marked ‘critical.’
		/// </summary>
		CertECritical = 0x800B0105,

		/// <summary>
		/// CERT_E_PURPOSE: A certificate is being used for a purpose other than the ones specified by its CA.
		/// </summary>
		CertEPurpose = 0x800B0106,

		/// <summary>
		/// CERT_E_ISSUERCHAINING: A parent of a given certificate in fact did not issue that child certificate.
		/// </summary>
		CertEIssuerchaining = 0x800B0107,

		/// <summary>
		/// CERT_E_MALFORMED: A certificate is missing or has an empty value for an important field, such as a subject or issuer name.
		/// </summary>
		CertEMalformed = 0x800B0108,

		/// <summary>
		/// CERT_E_UNTRUSTEDROOT: A certificate chain processed, but terminated in a root certificate that is not trusted by the trust provider.
		/// </summary>
		CertEUntrustedroot = 0x800B0109,

		/// <summary>
		/// CERT_E_CHAINING: A certificate chain could not be built to a trusted root authority.
		/// </summary>
		CertEChaining = 0x800B010A,

		/// <summary>
		/// TRUST_E_FAIL: Generic trust failure.
		/// </summary>
		TrustEFail = 0x800B010B,

		/// <summary>
		/// CERT_E_REVOKED: A certificate was explicitly revoked by its issuer.
		/// </summary>
		CertERevoked = 0x800B010C,

		/// <summary>
		/// CERT_E_UNTRUSTEDTESTROOT: The root certificate is a testing certificate, and policy settings disallow test certificates.
		/// </summary>
		CertEUntrustedtestroot = 0x800B010D,

		/// <summary>
		/// CERT_E_REVOCATION_FAILURE: The revocation process could not continue—the certificates could not be checked.
		/// </summary>
		CertERevocationFailure = 0x800B010E,

		/// <summary>
		/// CERT_E_CN_NO_MATCH: The certificate's CN name does not match the passed value.
		/// </summary>
		CertEcnnoMatch = 0x800B010F,

		/// <summary>
		/// CERT_E_WRONG_USAGE: The certificate is not valid for the requested usage.
		/// </summary>
		CertEWrongUsage = 0x800B0110,

		/// <summary>
		/// TRUST_E_EXPLICIT_DISTRUST: The certificate was explicitly marked as untrusted by the user.
		/// </summary>
		TrustEExplicitDistrust = 0x800B0111,

		/// <summary>
		/// CERT_E_UNTRUSTEDCA: A certification chain processed correctly but terminated in a root certificate that is not trusted by the trust provider.
		/// </summary>
		CertEUntrustedca = 0x800B0112,

		/// <summary>
		/// CERT_E_INVALID_POLICY: The certificate has invalid policy.
		/// </summary>
		CertEInvalidPolicy = 0x800B0113,

		/// <summary>
		/// CERT_E_INVALID_NAME: The certificate has an invalid name. The name is not included in the permitted list or is explicitly excluded.
		/// </summary>
		CertEInvalidName = 0x800B0114
	}
}
