namespace Sap.Talritec.Utilities.Exceptions
{
    using System;

    /// <summary>
    /// This exception is thrown when the application is misconfigured 
    /// and should not be used whatsoever in this condition.
    /// </summary>
    public class ApplicationMisconfigurationException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationMisconfigurationException"/> class.
        /// </summary>
        public ApplicationMisconfigurationException() : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationMisconfigurationException"/> class.
        /// </summary>
        /// <param name="message"> The message that describes the error.</param>
        public ApplicationMisconfigurationException(string message) : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationMisconfigurationException"/> class.
        /// </summary>
        /// <param name="message"> The message that describes the error.</param>
        /// <param name="innerException"> The exception that is the cause of the current exception.</param>
        public ApplicationMisconfigurationException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
