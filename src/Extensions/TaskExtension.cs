namespace Sap.Talritec.Utilities.Extensions
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// The <see cref="Task{TResult}" /> extension.
    /// </summary>
    public static class TaskExtension
    {
        /// <summary>
        /// The timeout after.
        /// </summary>
        /// <param name="task">
        /// The task.
        /// </param>
        /// <param name="timeout">
        /// The timeout.
        /// </param>
        /// <typeparam name="TResult">
        /// Type of return object.
        /// </typeparam>
        /// <returns>
        /// The <see cref="Task"/>.
        /// </returns>
        /// <exception cref="TimeoutException">
        /// Timeout Exception.
        /// </exception>
        public static async Task<TResult> TimeoutAfter<TResult>(this Task<TResult> task, TimeSpan timeout)
        {
            using (var timeoutCancellationTokenSource = new CancellationTokenSource())
            {
                // The delay is cancelled when the task finishes first, so its timer does not
                // linger. On timeout the original task keeps running and is not observed.
                if (await Task.WhenAny(task, Task.Delay(timeout, timeoutCancellationTokenSource.Token)) == task)
                {
                    timeoutCancellationTokenSource.Cancel();
                    // Awaiting the finished task rethrows its own exception or cancellation
                    // instead of a timeout.
                    return await task;
                }
                else
                {
                    throw new TimeoutException("The operation has timed out.");
                }
            }
        }
    }
}
