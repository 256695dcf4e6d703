namespace Sap.Talritec.Utilities.Extensions
{
    using System;
    using System.Globalization;

    /// <summary>
    /// Helpers for converting arbitrary objects and strings to text without depending on the
    /// current culture.
    /// </summary>
    public static class ObjectExtensions
    {
        /// <summary>
        /// Converts the object to invariant notation.
        /// </summary>
        /// <param name="obj">The object to convert.</param>
        /// <returns>The converted object.</returns>
        public static string ToInvariantString(this object obj)
        {
            // IConvertible is checked first, so numbers and dates are formatted with the invariant
            // culture. For example, 1.5m gives "1.5" even under a comma-decimal culture.
            var convertible = obj as IConvertible;
            if (convertible != null) {
                return convertible.ToString(CultureInfo.InvariantCulture);
            }

            var formattable = obj as IFormattable;
            if (formattable != null) {
                return formattable.ToString(null, CultureInfo.InvariantCulture);
            }

            // A null obj reaches this line and throws NullReferenceException.
            return obj.ToString();
        }

        /// <summary>
        /// Fall back to an empty string in case the object is null
        /// </summary>
        /// <param name="value">The object value to check</param>
        /// <returns>The object's to string representation or an empty string in case the object is null.</returns>
        public static string FallbackEmptyString(this object value)
        {
            string cachedString = value?.ToString();

            // If the cached string is null we need to use the empty string as a fallback because it is needed for the downstream logic
            return cachedString ?? string.Empty;
        }

        /// <summary>
        /// The contains compared.
        /// </summary>
        /// <param name="this">
        /// The this.
        /// </param>
        /// <param name="searchText">
        /// The search text.
        /// </param>
        /// <param name="comparisonMode">
        /// The comparison mode.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public static bool ContainsCompared(
            this string @this, 
            string searchText,
            StringComparison comparisonMode = StringComparison.Ordinal)
        {
            // A null searchText returns false, where string.IndexOf would throw.
            if (@this == null) {
                return false;
            }

            return searchText != null && @this.IndexOf(searchText, comparisonMode) != -1;
        }
    }
}
