/*
 * Field attribute holding one Type, set once in the constructor and exposed read-only.
 */
using System;

namespace Sap.Talritec.Utilities.Attributes
{
	[AttributeUsage(AttributeTargets.Field)]
	public class MasterDataObjectType : Attribute
	{
		public Type ObjectType { get; }

		public MasterDataObjectType(Type objectType)
		{
			ObjectType = objectType;
		}
	}
}
