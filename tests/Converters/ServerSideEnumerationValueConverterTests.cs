/*
 * Checks that the converter writes TaskType members as their server-side strings and reads those
 * strings back. It is tested both when attached to a property by attribute and when registered in
 * the serializer settings. Through the settings it is also expected to handle TaskType?, including
 * null, while other properties such as Name stay plain JSON. Unknown strings, and enum values that
 * have no mapping, are expected to throw InvalidOperationException.
 */
using Newtonsoft.Json;
using Sap.Talritec.Utilities.Converters;
using Sap.Talritec.Utilities.Enums;
using Xunit;

namespace Sap.Talritec.Utilities.Tests.Converters
{
    public class ServerSideEnumerationValueConverterTests
    {
        private class Job
        {
            [JsonConverter(typeof(ServerSideEnumerationValueConverter<TaskType>))]
            public TaskType Type { get; set; }
        }

        private class OptionalJob
        {
            /// <summary>
            /// This property has no attribute, so only the converter registered in Settings applies
            /// to it.
            /// </summary>
            public TaskType? Type { get; set; }

            public string Name { get; set; }
        }

        private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            Converters = { new ServerSideEnumerationValueConverter<TaskType>() }
        };

        [Fact]
        public void AttributeWritesAndReadsServerSideValues()
        {
            var json = JsonConvert.SerializeObject(new Job { Type = TaskType.MetadataCustomFields });

            Assert.Equal("{\"Type\":\"METADATA_CUSTOM_FIELDS\"}", json);
            Assert.Equal(TaskType.MetadataCustomFields, JsonConvert.DeserializeObject<Job>(json).Type);
        }

        [Fact]
        public void ConvertersListHandlesTheEnumAndItsNullableOnly()
        {
            var json = JsonConvert.SerializeObject(new { Type = TaskType.TransportationImport, Name = "n" }, Settings);

            Assert.Equal("{\"Type\":\"TRANSPORTATION_IMPORT\",\"Name\":\"n\"}", json);
            Assert.Equal(TaskType.TransportationImport, JsonConvert.DeserializeObject<OptionalJob>(json, Settings).Type);
            Assert.Null(JsonConvert.DeserializeObject<OptionalJob>("{\"Type\":null}", Settings).Type);
        }

        [Fact]
        public void UnknownServerValueOrUnmappedEnumValueThrows()
        {
            Assert.Throws<System.InvalidOperationException>(() => JsonConvert.DeserializeObject<Job>("{\"Type\":\"OTHER\"}"));
            // The cast to 9 produces a value that has no server-side string.
            Assert.Throws<System.InvalidOperationException>(() => JsonConvert.SerializeObject(new Job { Type = (TaskType)9 }));
        }
    }
}
