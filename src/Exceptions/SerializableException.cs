namespace Sap.Talritec.Utilities.Exceptions
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Xml.Serialization;

    /// <summary>
    /// The <see cref="SerializableException"/> is serializable exception which can be passed to UX. UX tends to not use .NET application. This offers portability among the platforms.
    /// Note : StackTrace is going to be empty in case of serialization
    /// </summary>
    [Serializable]
    public class SerializableException
    {
        /// <summary>
        /// The exception type name.
        /// </summary>
        private readonly string exceptionTypeName;

        /// <summary>
        /// The stacktrace.
        /// </summary>
        private readonly string stacktrace;

        /// <summary>
        /// The message
        /// </summary>
        private readonly string message;

        /// <summary>
        /// The source
        /// </summary>
        private readonly string source;

        // Inner + inner exceptions
        /// <summary>
        /// The inner exceptions.
        /// </summary>
        private readonly IList<SerializableException> innerExceptions = new List<SerializableException>();

        /// <summary>
        /// Initializes a new instance of the <see cref="SerializableException"/> class.
        /// </summary>
        /// <param name="exception">
        /// The exceptions.
        /// </param>
        public SerializableException(Exception exception)
        {
            this.exceptionTypeName = exception.GetType().FullName;
            this.stacktrace = exception.StackTrace;
            this.message = exception.Message;
            this.source = exception.Source;

            // An AggregateException keeps all inner exceptions. Any other exception keeps just its
            // single InnerException, and the chain is copied recursively.
            if (exception is AggregateException aggregateException)
            {
                if (aggregateException.InnerExceptions != null)
                {
                    foreach (var innerException in aggregateException.InnerExceptions)
                    {
                        this.innerExceptions.Add(new SerializableException(innerException));
                    }
                }
            }
            else if (exception.InnerException != null)
            {
                this.innerExceptions.Add(new SerializableException(exception.InnerException));
            }

            // With no inner exceptions the list is set to null rather than left empty, so
            // consumers must handle a null InnerExceptions.
            if (this.innerExceptions.Count == 0)
            {
                this.innerExceptions = null;
            }
        }

        /// <summary>
        /// Gets the exception type name.
        /// </summary>
        /// <value>The exception type name.</value>
        public string ExceptionTypeName
        {
            get
            {
                return exceptionTypeName;
            }
        }

        /// <summary>
        /// Gets the stacktrace.
        /// </summary>
        /// <value>The stacktrace.</value>
        public string Stacktrace
        {
            get
            {
                return stacktrace;
            }
        }

        /// <summary>
        /// Gets the the message.
        /// </summary>
        public string Message
        {
            get
            {
                return message;
            }
        }

        /// <summary>
        /// Gets the source.
        /// </summary>
        public string Source
        {
            get
            {
                return source;
            }
        }

        /// <summary>
        /// Gets the inner exceptions.
        /// </summary>
        /// <value>The inner exceptions.</value>
        public IList<SerializableException> InnerExceptions
        {
            get
            {
                return innerExceptions;
            }
        }

        /// <summary>
        /// Returns the internal exception.
        /// </summary>
        /// <returns>The internal exception.</returns>
        public Exception getException()
        {
            // The wrapper is placed under the key OriginalException in Data. The returned
            // exception's own message and stack are the defaults.
            return new Exception { Data = { { "OriginalException", this } } };
        }
    }
}
