namespace Sap.Talritec.Utilities.Enums
{
	/// <summary>
	/// Status quessiting types.
	/// </summary>
	public enum StatusType
	{
		/// <summary>
		/// Of type inactive.
		/// </summary>
		Inactive = 1,

		/// <summary>
		/// Of type active.
		/// </summary>
		Active = 2,

		/// <summary>
		/// Of type completed.
		/// </summary>
		Completed = 3,

		/// <summary>
		/// Of type canceled.
		/// </summary>
		Canceled = 4,

		/// <summary>
		/// Of type failed.
		/// </summary>
		Failed = 5
	}
}
