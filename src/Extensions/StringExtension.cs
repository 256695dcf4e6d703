namespace Sap.Talritec.Utilities.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Reflection;
    using System.Security;
    using System.Text;
    using System.Text.RegularExpressions;

    using Enums;

    using Sap.Talritec.Common.Utilities.Logger;

    /// <summary>
    /// Defines the StringExtension.
    /// </summary>
    public static class StringExtension
    {
        /// <summary>
        /// The log instance.
        /// </summary>
        static readonly ILogger log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The format with dict.
        /// The default implimentation of string format with string return
        /// </summary>
        /// <param name="stringToFormat">
        /// The string to format.
        /// </param>
        /// <param name="source">
        /// The source.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        public static string FormatWithDict(
            this string stringToFormat, 
            IDictionary<ResourcePlaceholder, string> source)
        {
            return FormatWithDict(stringToFormat, null, source);
        }

        /// <summary>
        /// This method replaces all places with curly braces containing a key in the editor text
        /// by the provided value
        /// </summary>
        /// <param name="stringToFormat">
        /// The string of type Editor Text
        /// </param>
        /// <param name="placeholder">
        /// The constant value to look for.
        /// </param>
        /// <param name="replacement">
        /// The replacement value.
        /// </param>
        /// <returns>
        /// String with constant replaced by fields title
        /// </returns>
        public static string ReplacePlaceholder(this string stringToFormat, ResourcePlaceholder placeholder, string replacement)
        {
            // The placeholder enum name is put into the pattern unescaped and matched
            // case-insensitively. For example, a placeholder Name replaces both {Name} and {name}.
            // The replacement's $ signs are doubled, so it is inserted literally.
            return Regex.Replace(
                stringToFormat,
                @"\{" + placeholder + "}",
                (replacement ?? string.Empty).Replace("$", "$$"),
                RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Formats the provided string in the given string format
        /// </summary>
        /// <param name="stringToFormat">
        /// The string to format.
        /// </param>
        /// <param name="provider">
        /// The provider to use.
        /// </param>
        /// <param name="source">
        /// The dictionary containing what to replace in the format string
        /// </param>
        /// <returns>
        /// The Formated string.
        /// </returns>
        private static string FormatWithDict(
            this string stringToFormat,
            IFormatProvider provider,
            IDictionary<ResourcePlaceholder, string> source)
        {
            // An empty format string is rejected with ArgumentNullException, not
            // ArgumentException.
            if (string.IsNullOrEmpty(stringToFormat)) {
                throw new ArgumentNullException("stringToFormat");
            }

            // Replacements run in dictionary order on the already replaced text. A value that
            // contains another placeholder can therefore be replaced again.
            foreach (var item in source)
            {
                stringToFormat = ReplacePlaceholder(stringToFormat, item.Key, item.Value);
            }

            return stringToFormat;
        }
        

        /// <summary>
        /// Converts the current culture decimal string to invariant string.
        /// </summary>
        /// <param name="stringToFormat">String in current culture decimal string notation.</param>
        /// <param name="culture">Indicates the culture of the string if known. If null is passed, the culture will be taken from the current thread.</param>
        /// <returns>String in invariant decimal string notation.</returns>
        public static string ToInvariantDecimal(this string stringToFormat, CultureInfo culture = null)
        {
            // Null and empty strings pass through unchanged.
            if (string.IsNullOrEmpty(stringToFormat)) {
                return stringToFormat;
            }

            if (culture == null) {
                culture = CultureInfo.CurrentCulture;
            }

            // Current culture parsing
            var currentDecimal = decimal.Parse(stringToFormat, culture);

            // Invariant culture formating
            return currentDecimal.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Converts the invariant decimal string to current culture string.
        /// </summary>
        /// <param name="stringToFormat">String in invariant decimal string notation.</param>
        /// <param name="culture">Indicates the culture of the string if known. If null is passed, the culture will be taken from the current thread.</param>
        /// <returns>SString in current culture decimal string notation.</returns>
        public static string ToCultureDecimal(this string stringToFormat, CultureInfo culture = null)
        {
            if (string.IsNullOrEmpty(stringToFormat)) {
                return stringToFormat;
            }

            if (culture == null) {
                culture = CultureInfo.CurrentCulture;
            }

            decimal parsedDecimal;

            // Invariant parsing
            try {
            // The invariant parse means "1.5" becomes "1,5" under a comma-decimal culture.
            parsedDecimal = decimal.Parse(stringToFormat, CultureInfo.InvariantCulture);
            }
            catch (Exception) {
                log.Warn(
                    string.Format(
                   "String {0} could not be converted to decimal under current culture {1}. Value set to default decimal: {2} instead.",
                   stringToFormat,
                    culture.Name,
                   decimal.Zero.ToString(culture)));

                // Any parse failure becomes zero formatted in the target culture, so invalid input
                // is indistinguishable from a real zero.
                return decimal.Zero.ToString(culture);
            }

            // Current culture formating
            return parsedDecimal.ToString(culture);
        }

        /// <summary>
        /// Converts any string to Base64 representation.
        /// </summary>
        /// <param name="stringToEncode">The string that should be encoded.</param>
        /// <returns>Base64 representation of the string.</returns>
        public static string ToBase64(this string stringToEncode)
        {
            if (string.IsNullOrEmpty(stringToEncode)) {
                return string.Empty;
            }

            var result = Convert.ToBase64String(Encoding.UTF8.GetBytes(stringToEncode));

            return result;
        }

        /// <summary>
        /// Converts Base64 encoded text back to plain text.
        /// </summary>
        /// <param name="encodedText">The text to decode.</param>
        /// <returns>The decoded plain text.</returns>
        public static string FromBase64(this string encodedText)
        {
            if (string.IsNullOrEmpty(encodedText)) {
                return string.Empty;
            }

            // Input that is not valid Base64 throws FormatException.
            var result = Encoding.UTF8.GetString(Convert.FromBase64String(encodedText));

            return result;
        }

        /// <summary>
        /// Checks if the text matches AlphaNumericUnderscoreHash format.
        /// </summary>
        /// <param name="input">The text to check.</param>
        /// <returns>True if alphanumeric, underscores and hash. Else false.</returns>
        public static bool IsValidAlphaNumericUnderscoreHash(this string input)
        {
            // Despite the name, spaces, colons, dots, hyphens and slashes are allowed too. \p{L}
            // admits letters of any script, and an empty string fails because of the +.
            return input != null && Regex.Match(input, @"^[0-9_ :#.\-\/\p{L}]+$").Success;
        }

        /// <summary>
        /// Check if a string is a valid regex pattern.
        /// </summary>
        /// <param name="inRegex">String representation of a regex</param>
        /// <returns>True if valid, false if invalid.</returns>
        public static bool IsValidRegex(this string inRegex)
        {
            if (string.IsNullOrEmpty(inRegex)) {
                return false;
            }

            try {
                // RegexOptions.Compiled makes each validation compile a pattern, which is costly
                // to call per keystroke.
                Regex.Match(string.Empty, inRegex, RegexOptions.Compiled);
            }
            catch (ArgumentException) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Extracts a substring from a given position.
        /// </summary>
        /// <param name="input">The string to be cutted.</param>
        /// <param name="position">The position.</param>
        /// <returns>A substring from the input string.</returns>
        public static string ExtractSubstringFromPosition(this string input, int position)
        {
            if (string.IsNullOrEmpty(input)) {
                return string.Empty;
            }

            // A position equal to Length is allowed and yields an empty string. Out-of-range
            // positions also return empty instead of throwing.
            if (position < 0 || position > input.Length) {
                return string.Empty;
            }
            else {
                return input.Substring(position);
            }
        }

        /// <summary>
        /// Returns a secure string created from a plain string
        /// </summary>
        /// <param name="plainString">A string of chars to add to the secure string</param>
        /// <returns>A SecureString representation of the input string</returns>
        public static SecureString ToSecureString(this string plainString)
        {
            if (plainString == null) {
                throw new ArgumentNullException("plainString");
            }

            // The caller owns the returned SecureString and must dispose it.
            var secure = new SecureString();
            foreach (var c in plainString) {
                secure.AppendChar(c);
            }

            return secure;
        }

        /// <summary>
        /// Transforms a value description into the constant field string representation.
        /// </summary>
        /// <param name="stringToFormat">the source string</param>
        /// <returns>The constant formated string</returns>
        public static string ToMasterdataConstantFormat(this string stringToFormat)
        {
            if (string.IsNullOrEmpty(stringToFormat))
            {
                return stringToFormat;
            }

            stringToFormat = stringToFormat.ToLower().Replace(" ", "_");
            // ToTitleCase uses the current culture, so the result can differ per machine. For
            // example, "unit price" becomes "Unit_price", because the underscore does not start a
            // new word.
            stringToFormat = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(stringToFormat);

            return stringToFormat; 
        }

        /// <summary>
        /// In case the current string is null or empty the replacement string is used.
        /// </summary>
        /// <param name="value">The value to determine if it is empty or null.</param>
        /// <param name="replacement">The replacemnt string used in cases where the <paramref name="value"/> is null or empty.</param>
        /// <returns>The proper string to be used.</returns>
        public static string IfNullOrEmpty(this string value, string replacement)
        {
            return string.IsNullOrEmpty(value) ? replacement : value;
        }

        /// <summary>
        /// Returns a unicode with the appropriate string
        /// </summary>
        /// <param name="character">
        /// The argument has to be written in char manner. "\u00BF" e.g.
        /// </param>
        /// <returns>
        /// The passed string converted to a unicode string representation e.g. \u00BF
        /// </returns>
        public static string ToUnicodeRepresentation(this string character)
        {
            switch (character)
            {
                // Only the empty string is special-cased. A null argument fails at the Length
                // check with NullReferenceException.
                case "":
                    return string.Empty;
            }

            if (character.Length > 1)
            {
                throw new ArgumentOutOfRangeException("String must be of length 1");
            }

            return "\\u" + string.Format("{0:X4}", (int)character[0]);
        }
    }
}
