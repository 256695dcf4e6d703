namespace Sap.Talritec.Utilities.Exceptions
{
    using System;

    /// <summary>
    /// Occurs when the custom field value view model constructor creation method throws an exception.
    /// </summary>
    public class CustomFieldValueViewModelCreationException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CustomFieldValueViewModelCreationException"/> class.
        /// </summary>
        public CustomFieldValueViewModelCreationException() : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomFieldValueViewModelCreationException"/> class.
        /// </summary>
        /// <param name="message"> The message that describes the error.</param>
        public CustomFieldValueViewModelCreationException(string message) : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomFieldValueViewModelCreationException"/> class.
        /// </summary>
        /// <param name="message"> The message that describes the error.</param>
        /// <param name="innerException"> The exception that is the cause of the current exception.</param>
        public CustomFieldValueViewModelCreationException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
