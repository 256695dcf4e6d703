namespace Sap.Talritec.Utilities.Exceptions
{
    using System;

    /// <summary>
    /// Occurs when the input custom field data from SAP is inconsistent.
    /// </summary>
    public class CustomFieldInconsistentContentException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CustomFieldInconsistentContentException"/> class.
        /// </summary>
        public CustomFieldInconsistentContentException() : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomFieldInconsistentContentException"/> class.
        /// </summary>
        /// <param name="message"> The message that describes the error.</param>
        public CustomFieldInconsistentContentException(string message) : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomFieldInconsistentContentException"/> class.
        /// </summary>
        /// <param name="message"> The message that describes the error.</param>
        /// <param name="innerException"> The exception that is the cause of the current exception.</param>
        public CustomFieldInconsistentContentException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
