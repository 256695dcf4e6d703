/*
 * Checks the enum helpers one by one. It covers lookup by server-side string, reading a member's
 * DefaultErrorResource attribute, converting an int to a member, stepping to the next member with
 * wraparound, reading any attribute of a member, and parsing text into an enum.
 */
using System;
using System.ComponentModel;
using Sap.Talritec.Utilities.Attributes;
using Sap.Talritec.Utilities.Enums;
using Xunit;

namespace Sap.Talritec.Utilities.Tests.Enums
{
    public class EnumUtilitiesTests
    {
        /// <summary>
        /// One member carries the attribute and one does not, so lookups that find the attribute
        /// and lookups that miss it can both be tested.
        /// </summary>
        private enum ServerError
        {
            None,

            [DefaultErrorResource("Title.Locked", "Message.Locked")]
            Locked
        }

        [Fact]
        public void ServerSideAttributeLooksUpTheEnumValue()
        {
            Assert.Equal(TaskType.MetadataCustomFields, EnumUtilities.GetEnumValueByServerSideAttribute<TaskType>("METADATA_CUSTOM_FIELDS"));
            // The lookup is case-sensitive. A lowercase string finds nothing and yields
            // default(TaskType) instead of throwing.
            Assert.Equal(default(TaskType), EnumUtilities.GetEnumValueByServerSideAttribute<TaskType>("metadata_custom_fields"));
        }

        [Fact]
        public void DefaultErrorResourceAttributeIsReadFromTheMember()
        {
            var attribute = EnumUtilities.GetDefaultErrorResourceAttribute(ServerError.Locked);

            Assert.Equal("Title.Locked", attribute.Title);
            Assert.Equal("Message.Locked", attribute.Message);
            Assert.Null(EnumUtilities.GetDefaultErrorResourceAttribute(ServerError.None));
            // 7 is not a member of ServerError, and this is expected to give null rather than
            // throw.
            Assert.Null(EnumUtilities.GetDefaultErrorResourceAttribute((ServerError)7));
        }

        [Fact]
        public void EnumHelpersConvertAndStep()
        {
            Assert.Equal(LifecycleMonths.March, EnumUtilities.GetEnumerator<LifecycleMonths>(3));
            Assert.Equal(LifecycleMonths.April, EnumUtilities.GetNextEnum(LifecycleMonths.March));
            Assert.Equal("XLST_LifecycleMonths_May", LifecycleMonths.May.GetAttribute<DescriptionAttribute>().Description);
            // ToEnum ignores case, unlike the server-side lookup above.
            Assert.Equal(TaskType.TransportationImport, "transportationImport".ToEnum<TaskType>());
        }

        [Fact]
        public void EnumHelpersHandleTheEdges()
        {
            // Stepping past December wraps around to January.
            Assert.Equal(LifecycleMonths.January, EnumUtilities.GetNextEnum(LifecycleMonths.December));
            // 0 maps to no member and is rejected.
            Assert.Throws<ArgumentException>(() => EnumUtilities.GetEnumerator<LifecycleMonths>(0));
            // An int argument, which is not an enum type, is expected to be rejected with
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => EnumUtilities.GetNextEnum(5));
            Assert.Null(((LifecycleMonths)13).GetAttribute<DescriptionAttribute>());
            Assert.Throws<ArgumentException>(() => "Unknown".ToEnum<TaskType>());
        }
    }
}
