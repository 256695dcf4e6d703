using System;
using System.Linq;
using System.Reflection;
using Sap.Talritec.Common.Utilities.Logger;
using Sap.Talritec.Utilities.Attributes;

namespace Sap.Talritec.Utilities.Enums
{
    public static class EnumUtilities
    {
        /// <summary>
        /// Gets the Enumerator based on it's integer representation. Throws if the value is not defined for the enumeration.
        /// </summary>
        /// <typeparam name="T">Enumeration type</typeparam>
        /// <param name="value">Integer representation for the value</param>
        /// <returns>An enumerator value of type T</returns>
        public static T GetEnumerator<T>(int value) where T : struct, IConvertible
        {
            // For flags enums a combined value such as 3 is not itself defined, so it throws here.
            if (!Enum.IsDefined(typeof(T), value))
            {
                throw new ArgumentException(
                    $"The value {value} is not defined for an enum of type  {typeof(T).FullName}");
            }

            return (T)Enum.ToObject(typeof(T), value);
        }


        /// <summary>
        /// Returns the next enum based on the current value
        /// </summary>
        /// <typeparam name="T">Enumerator Type</typeparam>
        /// <param name="currentValue">Current Added Dispo Element</param>
        /// <returns>Next Enum Value</returns>
        public static T GetNextEnum<T>(T currentValue) where T : struct, IConvertible
        {
            if (!typeof(T).IsEnum)
            {
                throw new ArgumentException("T must be an enumerated type");
            }

            //Get Enum Value List
            var values = Enum.GetValues(typeof(T)) as T[];

            T result;
            // The last value wraps round to the first, so repeated calls cycle forever.
            if (currentValue.Equals(values.Last()))
            {
                result = values.First();
            }
            else
            {
                // An undefined current value gives index -1, and the result is then the first
                // value.
                var index = Array.IndexOf(values, currentValue);
                result = values[index + 1];
            }

            return result;
        }

        /// <summary>
        /// Returns the value for a given attribute.
        /// </summary>
        /// <typeparam name="T">Resource Key</typeparam>
        /// <param name="enumValue">Enum</param>
        /// <returns>Returns custom attribute compatible with the given type</returns>
        public static T GetAttribute<T>(this Enum enumValue) where T : Attribute
        {
            // For a combined flags value ToString yields "A, B", no member matches, and the result
            // is null.
            var member = enumValue.GetType().GetMember(enumValue.ToString()).FirstOrDefault();
            if (member != null)
            {
                return (T)member.GetCustomAttributes(typeof(T), false).FirstOrDefault();
            }
            return null;
        }

        public static TEnum GetEnumValueByServerSideAttribute<TEnum>(string attributeValue) where TEnum : struct, IConvertible
        {
            Type enumType = typeof(TEnum);

            var attributeType = typeof(ServerSideEnumValueAttribute);
            foreach (var field in enumType.GetFields())
            {
                if (Attribute.GetCustomAttribute(field, attributeType) is ServerSideEnumValueAttribute attribute)
                {
                    // The comparison is ordinal and case-sensitive.
                    if (attribute.ServerSideEnumValue == attributeValue)
                    {
                        return (TEnum)field.GetValue(null);
                    }
                }
            }

            log.Error($"The error message returned from server '{attributeValue}' is not supported by client");
            // An unknown server string yields default(TEnum), often the zero member, rather than
            // an exception; callers cannot tell this apart from a real zero.
            return default(TEnum);
        }

        public static DefaultErrorResourceAttribute GetDefaultErrorResourceAttribute<TEnum>(TEnum @enum)
            where TEnum : struct, IConvertible
        {
            var fieldInfo = typeof(TEnum).GetMember(@enum.ToString());
            if (fieldInfo.Length < 1)
            {
                return null;
            }

            return fieldInfo.First().GetCustomAttribute<DefaultErrorResourceAttribute>();
        }

        /// <summary>
        /// Parse the enum from the given value
        ///
        /// Case insensitive
        /// </summary>
        public static T ToEnum<T>(this string value)
        {
            // Throws on null, empty or unknown names; numeric strings are accepted even when the
            // value is undefined.
            return (T)Enum.Parse(typeof(T), value, true);
        }

        private static readonly ILogger log =
            LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

    }
}
