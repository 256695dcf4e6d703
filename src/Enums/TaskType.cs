using Sap.Talritec.Utilities.Attributes;

namespace Sap.Talritec.Utilities.Enums
{
	/// <summary>
	/// Task types to be used in IScheduler.
	/// </summary>
	public enum TaskType
	{
		/// <summary>
		/// The calculate calculation version lifecycle versions task type
		/// </summary>
		[ServerSideEnumValue("PROJECT_CALCULATE_LIFECYCLE_VERSIONS")]
		ProjectCalculateLifecycleVersions = 1,

		/// <summary>
		/// The metadata add custom fields task type
		/// </summary>
		[ServerSideEnumValue("METADATA_CUSTOM_FIELDS")]
		MetadataCustomFields = 2,

		/// <summary>
		/// The transportation import task type
		/// </summary>
		[ServerSideEnumValue("TRANSPORTATION_IMPORT")]
		TransportationImport = 3
	}
}
