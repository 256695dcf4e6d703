using System;
using System.Collections.Generic;
using System.Linq;

namespace Sap.Talritec.Common.Utilities.Extensions
{
    /// <summary>
    /// Helpers for flags enumerations.
    /// </summary>
    public static class EnumExtensions
    {
        /// <summary>
        /// Gets the declared non-zero members whose bits are all set in the value, in ascending
        /// value order. Example: png | jpg gives jpg and png.
        /// </summary>
        /// <typeparam name="T">The enumeration type.</typeparam>
        /// <param name="value">The combined value.</param>
        /// <returns>The single flags set in the value.</returns>
        public static IEnumerable<T> GetFlags<T>(this T value) where T : struct, Enum
        {
            return Enum.GetValues(typeof(T)).Cast<T>().Where(flag => !flag.Equals(default(T)) && value.HasFlag(flag));
        }
    }
}
