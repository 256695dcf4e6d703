/*
 * Checks the string helpers. It covers placeholder replacement by ResourcePlaceholder, moving
 * decimals between a culture's format and the invariant one, Base64 and substring conversions,
 * validity checks, and invariant formatting of objects. German (de-DE) is used because it swaps
 * the roles of comma and period, so using the wrong culture shows up in the output.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Sap.Talritec.Utilities.Enums;
using Sap.Talritec.Utilities.Extensions;
using Xunit;

namespace Sap.Talritec.Utilities.Tests.Extensions
{
    public class StringExtensionTests
    {
        private static readonly CultureInfo German = new CultureInfo("de-DE");

        [Fact]
        public void PlaceholdersAreReplacedIgnoringCase()
        {
            var values = new Dictionary<ResourcePlaceholder, string>
            {
                { ResourcePlaceholder.Name, "Ann" },
                { ResourcePlaceholder.Count, null },
            };

            // Placeholder names match in any case. A null value replaces its placeholder with
            // nothing, which leaves two spaces.
            Assert.Equal("Ann has  of Ann", "{Name} has {count} of {NAME}".FormatWithDict(values));
            Assert.Equal("File a.csv", "File {FileName}".ReplacePlaceholder(ResourcePlaceholder.FileName, "a.csv"));
            // The "$" in the value is copied as plain text, not read as a substitution pattern.
            Assert.Equal("Costs $0.50", "Costs {Count}".ReplacePlaceholder(ResourcePlaceholder.Count, "$0.50"));
            // An empty template is expected to throw ArgumentNullException rather than return an
            // empty string.
            Assert.Throws<ArgumentNullException>(() => string.Empty.FormatWithDict(values));
        }

        [Fact]
        public void DecimalsMoveBetweenCultureAndInvariant()
        {
            // In de-DE, "." groups thousands and "," marks decimals, so "1.234,5" becomes 1234.5.
            Assert.Equal("1234.5", "1.234,5".ToInvariantDecimal(German));
            Assert.Equal("1234,5", "1234.5".ToCultureDecimal(German));
            // Text that is not a number is expected to come back as "0".
            Assert.Equal("0", "abc".ToCultureDecimal(German));
            Assert.Null(((string)null).ToInvariantDecimal(German));
        }

        [Fact]
        public void ConversionsOfText()
        {
            Assert.Equal("w6QgYg==", "ä b".ToBase64());
            Assert.Equal("ä b", "w6QgYg==".FromBase64());
            Assert.Equal(string.Empty, ((string)null).ToBase64());
            Assert.Equal("cdef", "abcdef".ExtractSubstringFromPosition(2));
            // Start positions past the end or below zero give an empty string instead of throwing.
            Assert.Equal(string.Empty, "abcdef".ExtractSubstringFromPosition(7));
            Assert.Equal(string.Empty, "abcdef".ExtractSubstringFromPosition(-1));
            Assert.Equal(3, "abc".ToSecureString().Length);
            // Title casing after the underscore differs between .NET Framework and Mono.
            Assert.Equal("Unit_price", "UNIT price".ToMasterdataConstantFormat(), ignoreCase: true);
            Assert.StartsWith("Unit", "UNIT price".ToMasterdataConstantFormat());
            Assert.Equal("fallback", "".IfNullOrEmpty("fallback"));
            Assert.Equal("x", "x".IfNullOrEmpty("fallback"));
            Assert.Equal("\\u00BF", "\u00BF".ToUnicodeRepresentation());
            Assert.Throws<ArgumentOutOfRangeException>(() => "ab".ToUnicodeRepresentation());
        }

        [Fact]
        public void ValidityChecks()
        {
            // Letters beyond ASCII, such as ß, are accepted, along with space and the characters _
            // # : . / -.
            Assert.True("Straße_1 #:./-".IsValidAlphaNumericUnderscoreHash());
            Assert.False("a$b".IsValidAlphaNumericUnderscoreHash());
            // An empty string counts as invalid.
            Assert.False(string.Empty.IsValidAlphaNumericUnderscoreHash());
            Assert.True("^[a-z]+$".IsValidRegex());
            Assert.False("[a-z".IsValidRegex());
        }

        [Fact]
        public void ObjectsTurnIntoInvariantText()
        {
            var culture = CultureInfo.CurrentCulture;
            try
            {
                // The culture is switched to German and restored in finally. A comma decimal would
                // show here if the formatting were not invariant, and other tests still see the
                // original culture.
                CultureInfo.CurrentCulture = German;
                Assert.Equal("1.5", 1.5m.ToInvariantString());
                Assert.Equal("00:00:01.5000000", TimeSpan.FromSeconds(1.5).ToInvariantString());
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }

            Assert.Equal(string.Empty, ((object)null).FallbackEmptyString());
            Assert.True("Hello".ContainsCompared("ELL", StringComparison.OrdinalIgnoreCase));
            // Without a comparison argument, the check is case-sensitive.
            Assert.False("Hello".ContainsCompared("ELL"));
            // A null search string gives false.
            Assert.False("Hello".ContainsCompared(null));
        }
    }
}
