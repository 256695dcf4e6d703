using System;

namespace Sap.Talritec.Utilities.Attributes
{
	/// <summary>
	/// Attribute used to mark that a property or method should be called using the public api instead of an internal ones.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class UsePublicApi : Attribute
	{
	}
}
