/*
 * Json.NET converter that writes an enum member as the string from its
 * ServerSideEnumValueAttribute and reads such strings back. The static constructor builds both
 * lookup tables once per TEnum by reflecting over every member. Members without the attribute are
 * left out, so writing them throws InvalidOperationException. Reading an unknown string also
 * throws, while a JSON null reads as null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Sap.Talritec.Utilities.Attributes;

namespace Sap.Talritec.Utilities.Converters
{
    /// <summary>
    /// Serializes an enum to a string during JSON persistence.
    /// The value is taken from the enum's <see cref="ServerSideEnumValueAttribute"/>.
    /// The enum *must* have an attribute for each of its values.
    /// </summary>
    public class ServerSideEnumerationValueConverter<TEnum> : JsonConverter
    {
        private static readonly Dictionary<string, TEnum> serverSideStringToEnumValue;
        private static readonly Dictionary<TEnum, string> serverSideEnumValueToString;

        static ServerSideEnumerationValueConverter()
        {
            serverSideStringToEnumValue = new Dictionary<string, TEnum>();
            serverSideEnumValueToString = new Dictionary<TEnum, string>();

            // Two members with the same attribute string make Add throw here. The type then fails
            // to initialize on first use.
            foreach (TEnum value in Enum.GetValues(typeof(TEnum)).Cast<TEnum>())
            {
                var attribute = value.GetType()
                    .GetMember(value.ToString())
                    .First()
                    .GetCustomAttributes(typeof(ServerSideEnumValueAttribute), false)
                    .FirstOrDefault() as ServerSideEnumValueAttribute;

                if (attribute != null)
                {
                    serverSideStringToEnumValue.Add(attribute.ServerSideEnumValue, value);
                    serverSideEnumValueToString.Add(value, attribute.ServerSideEnumValue);
                }
            }
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // The incoming object must be a boxed TEnum for this cast.
            if (!serverSideEnumValueToString.TryGetValue((TEnum)value, out string serverSideValue))
            {
                throw new InvalidOperationException($"Invalid enum value {value}");
            }

            writer.WriteValue(serverSideValue);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.Value == null)
            {
                // Returning null lets nullable TEnum properties accept a JSON null.
                return null;
            }

            // Lookup is an exact, case-sensitive match against the attribute strings.
            if (serverSideStringToEnumValue.TryGetValue((string)reader.Value, out var result))
            {
                return result;
            }

            throw new InvalidOperationException($"Unknown server-side enum value {reader.Value}");
        }

        public override bool CanConvert(Type objectType)
        {
            // Claims TEnum and a nullable TEnum, so the converter also works from the serializer's
            // Converters list.
            return objectType == typeof(TEnum) || Nullable.GetUnderlyingType(objectType) == typeof(TEnum);
        }
    }
}
