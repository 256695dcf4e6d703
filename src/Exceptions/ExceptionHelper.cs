namespace Sap.Talritec.Utilities.Exceptions
{
    using System;
    using System.Reflection;

    using Sap.Talritec.Common.Utilities.Logger;

    /// <summary>
    /// Class that includes several helper methods to create exceptions
    /// </summary>
    public class ExceptionHelper
    {
        /// <summary>
        ///     The log instance.
        /// </summary>
        private static readonly ILogger log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Creates a new <see cref="NotImplementedException"/> and logs an error
        /// </summary>
        /// <param name="message">Error message</param>
        public static void LogAndThrowNotImplementedException(string message)
        {
            // Logging happens before the throw so the message is recorded even if a caller
            // swallows the exception.
            log.Error(message);

            throw new NotImplementedException(message);
        }
    }
}
