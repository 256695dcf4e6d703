namespace Sap.Talritec.Utilities.Enums
{
	/// <summary>
	/// Project entity types.
	/// </summary>
	public enum EntityTypes
	{
		/// <summary>
		/// Project entity.
		/// </summary>
		Project,
		/// <summary>
		/// Calculation entity.
		/// </summary>
		Calculation,
		/// <summary>
		/// Calculation version entity.
		/// </summary>
		CalculationVersion
	}
}
