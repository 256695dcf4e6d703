/*
 * Lists the months as values 1 to 12, each tagged with a Description that holds a resource key
 * rather than display text.
 */
using System.ComponentModel;

namespace Sap.Talritec.Utilities.Enums
{
	/// <summary>
	/// Enum which holds the months in a year.
	/// </summary>
	public enum LifecycleMonths
	{
		/// <summary>
		/// The explicit 1 sets the base and later members count up from it, so March is 3 and
		/// December is 12.
		/// </summary>
		[Description("XLST_LifecycleMonths_January")]
		January = 1,
		[Description("XLST_LifecycleMonths_February")]
		February,
		[Description("XLST_LifecycleMonths_March")]
		March,
		[Description("XLST_LifecycleMonths_April")]
		April,
		[Description("XLST_LifecycleMonths_May")]
		May,
		[Description("XLST_LifecycleMonths_June")]
		June,
		[Description("XLST_LifecycleMonths_July")]
		July,
		[Description("XLST_LifecycleMonths_August")]
		August,
		[Description("XLST_LifecycleMonths_September")]
		September,
		[Description("XLST_LifecycleMonths_October")]
		October,
		[Description("XLST_LifecycleMonths_November")]
		November,
		[Description("XLST_LifecycleMonths_December")]
		December
	}
}
