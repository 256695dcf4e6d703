using System;

namespace Sap.Talritec.Common.Utilities.Extensions
{
    /// <summary>
    /// Argument checks that read as a call on the checked value.
    /// </summary>
    public static class ArgumentExtensions
    {
        /// <summary>
        /// Throws <see cref="ArgumentNullException"/> when the value is null.
        /// </summary>
        /// <typeparam name="T">Type of the value.</typeparam>
        /// <param name="value">The value to check.</param>
        /// <param name="parameterName">The name of the checked parameter.</param>
        public static void ThrowIfNull<T>(this T value, string parameterName = null)
        {
            if (value == null)
            {
                throw new ArgumentNullException(parameterName);
            }
        }

        /// <summary>
        /// Throws <see cref="ArgumentNullException"/> for null and <see cref="ArgumentException"/>
        /// for an empty or white-space string.
        /// </summary>
        /// <param name="value">The string to check.</param>
        /// <param name="parameterName">The name of the checked parameter.</param>
        public static void ThrowIfNullOrWhiteSpace(this string value, string parameterName = null)
        {
            value.ThrowIfNull(parameterName);

            if (string.IsNullOrWhiteSpace(value))
            {
                throw new ArgumentException("The value must not be empty or white space.", parameterName);
            }
        }
    }
}
