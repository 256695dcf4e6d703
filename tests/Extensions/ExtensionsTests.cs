/*
 * Checks date truncation and the nullable date conversions, the type checks for generic subclasses
 * and nullable types, and the text that names the process bitness. It also checks TimeoutAfter,
 * which passes a task's result or exception through, or throws TimeoutException when the task does
 * not finish in time.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Sap.Talritec.Utilities.Environmentals;
using Sap.Talritec.Utilities.Extensions;
using Xunit;

namespace Sap.Talritec.Utilities.Tests.Extensions
{
    public class ExtensionsTests
    {
        private class Names : List<string> { }

        [Fact]
        public void DatesAreTruncatedAndConverted()
        {
            var time = new DateTime(2026, 12, 14, 10, 37, 45, DateTimeKind.Utc);

            // 10:37:45 truncated to 15-minute steps falls back to 10:30:00 and keeps the UTC kind.
            Assert.Equal(new DateTime(2026, 12, 14, 10, 30, 0, DateTimeKind.Utc), time.Truncate(TimeSpan.FromMinutes(15)));
            Assert.Equal(DateTimeKind.Utc, time.Truncate(TimeSpan.FromMinutes(15)).Kind);
            // A zero step is expected to leave the time unchanged.
            Assert.Equal(time, time.Truncate(TimeSpan.Zero));
            Assert.Equal(time.Date, ((DateTime?)time).GetDateNullable());
            // Converting to local time and back to UTC returns the same instant.
            Assert.Equal(time, ((DateTime?)time).ToLocalTimeNullable().ToUniversalTimeNullable());
            Assert.Null(((DateTime?)null).ToUniversalTimeNullable());
            Assert.Null(((DateTime?)null).ToLocalTimeNullable());
            Assert.Null(((DateTime?)null).GetDateNullable());
        }

        [Fact]
        public void TypesAndProcessAreDescribed()
        {
            // Names derives from the closed List<string>, and the check is expected to match it
            // against the open List<>.
            Assert.True(typeof(Names).IsSubclassOfGenericType(typeof(List<>)));
            Assert.False(typeof(string).IsSubclassOfGenericType(typeof(List<>)));
            Assert.True(typeof(int?).IsNullableType());
            // string is a reference type, not Nullable<T>, so it counts as not nullable.
            Assert.False(typeof(string).IsNullableType());
            Assert.Equal(IntPtr.Size == 8 ? "64 Bit" : "32 Bit", ProcessHelper.GetBit());
        }

        [Fact]
        public async Task TimeoutAfterPassesResultsAndTimesOut()
        {
            Assert.Equal(5, await Task.FromResult(5).TimeoutAfter(TimeSpan.FromSeconds(30)));
            await Assert.ThrowsAsync<InvalidOperationException>(
                () => Task.FromException<int>(new InvalidOperationException()).TimeoutAfter(TimeSpan.FromSeconds(30)));
            await Assert.ThrowsAsync<TimeoutException>(
                () => new TaskCompletionSource<int>().Task.TimeoutAfter(TimeSpan.FromMilliseconds(50)));
        }
    }
}
