/*
 * Checks that SerializableException copies a whole exception tree, keeping the type name and
 * message at each level. It also checks that the helper throws NotImplementedException with the
 * message it was given.
 */
using System;
using Sap.Talritec.Utilities.Exceptions;
using Xunit;

namespace Sap.Talritec.Utilities.Tests.Exceptions
{
    public class ExceptionsTests
    {
        [Fact]
        public void SerializableExceptionKeepsTheInnerExceptions()
        {
            var aggregate = new AggregateException("all", new ArgumentException("first"), new InvalidOperationException("second", new TimeoutException("third")));

            var serializable = new SerializableException(aggregate);

            Assert.Equal(typeof(AggregateException).FullName, serializable.ExceptionTypeName);
            // For an AggregateException, the copy keeps all inner exceptions in order, not only
            // the first one.
            Assert.Equal(new[] { "first", "second" }, new[] { serializable.InnerExceptions[0].Message, serializable.InnerExceptions[1].Message });
            // An inner exception that has no inner exceptions of its own is expected to get null,
            // not an empty list.
            Assert.Null(serializable.InnerExceptions[0].InnerExceptions);
            Assert.Equal(typeof(TimeoutException).FullName, serializable.InnerExceptions[1].InnerExceptions[0].ExceptionTypeName);
            // The exception rebuilt by getException carries the serializable copy in its Data
            // under "OriginalException".
            Assert.Same(serializable, serializable.getException().Data["OriginalException"]);
        }

        [Fact]
        public void LogAndThrowNotImplementedExceptionThrows()
        {
            var exception = Assert.Throws<NotImplementedException>(() => ExceptionHelper.LogAndThrowNotImplementedException("later"));

            Assert.Equal("later", exception.Message);
        }
    }
}
