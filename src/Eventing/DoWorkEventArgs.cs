namespace Sap.Talritec.Utilities.Eventing
{
    using System;

    /// <summary>
    /// The do work event args.
    /// </summary>
    /// <typeparam name="T">
    /// The generic type to use
    /// </typeparam>
    public class DoWorkEventArgs<T> : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DoWorkEventArgs{T}"/> class.
        /// </summary>
        /// <param name="state">
        /// The state.
        /// </param>
        /// <param name="ex">The <see cref="Exception"/> to pass.</param>
        public DoWorkEventArgs(T state, Exception ex)
            : this(state)
        {
            // A non-null exception marks the work as failed through Success.
            this.Exception = ex;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DoWorkEventArgs{T}"/> class.
        /// </summary>
        /// <param name="state">
        /// The state.
        /// </param>
        public DoWorkEventArgs(T state)
        {
            this.State = state;
        }

        /// <summary>
        /// Gets a value indicating whether success.
        /// </summary>
        public bool Success
        {
            get
            {
                // Success is derived only from the exception, so the state may be valid even when
                // this is false.
                return this.Exception == null;
            }
        }

        /// <summary>
        /// Gets the exception.
        /// </summary>
        public Exception Exception { get; private set; }

        /// <summary>
        /// Gets the state.
        /// </summary>
        public T State { get; private set; }
    }
}
