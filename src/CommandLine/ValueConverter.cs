/*
 * Converts raw argument text to string, int or any enum type. Int parsing uses the invariant
 * culture, and enum names match ignoring case. Any other target type yields default(TValue)
 * without error.
 */
using System;
using System.Globalization;

namespace Sap.Talritec.Utilities.CommandLine
{
    internal class ValueConverter
    {
        private readonly CultureInfo cultureInfo = CultureInfo.InvariantCulture;

        internal TValue Convert<TValue>(string stringValue)
        {
            Type valueType = typeof(TValue);

            if (valueType == typeof(string))
            {
                return (TValue)(object)stringValue;
            }
            if (valueType == typeof(int))
            {
                return (TValue)(object)int.Parse(stringValue, cultureInfo);
            }
            if (typeof(Enum).IsAssignableFrom(valueType))
            {
                // Enum.Parse also accepts numeric text such as "2".
                return (TValue)Enum.Parse(valueType, stringValue, true/* ignore case */);
            }

            return default(TValue);
        }
    }
}
