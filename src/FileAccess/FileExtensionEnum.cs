using System;

namespace Sap.Talritec.Utilities.FileAccess
{
	/// <summary>
	/// All allowed file extensions.
	/// </summary>
	[Flags]
	public enum FileExtensionEnum
	{
		/// <summary>
		/// These are powers of two under Flags, so values combine without overlap. For example, jpg
		/// | png = 5 and jpg | jpeg | png = 7. A new extension needs the next power, 8.
		/// </summary>
		jpg = 1,
		jpeg = 2,
		png = 4
	}
}
