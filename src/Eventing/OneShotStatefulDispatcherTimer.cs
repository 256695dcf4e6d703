namespace Sap.Talritec.Utilities.Eventing
{
    using System;
    using System.Windows.Threading;

    /// <summary>
    /// The one shot stateful dispatcher timer.
    /// </summary>
    /// <typeparam name="T">The type parameter for the one shot integration</typeparam>
    public class OneShotStatefulDispatcherTimer<T> : DispatcherTimer
    {
        /// <summary>
        /// The submitted value.
        /// </summary>
        private T submittedValue;

        /// <summary>
        /// Occurs when there is tick.
        /// </summary>
        public new event EventHandler<T> Tick;

        /// <summary>
        /// Starts the one shot with the state.
        /// </summary>
        /// <param name="state">
        /// The state.
        /// </param>
        public void Start(T state)
        {
            // Unhooking before hooking keeps exactly one InternalTick subscription, however often
            // Start is called. A restart replaces the pending state and restarts the interval.
            base.Tick -= this.InternalTick;
            this.Stop();

            this.submittedValue = state;
            base.Tick += this.InternalTick;
            base.Start();
        }

        /// <summary>
        /// Internal tick to proxy the events.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The event arguments.</param>
        private void InternalTick(object sender, EventArgs e)
        {
            base.Tick -= this.InternalTick;
            // Stopping on the first tick makes the timer one-shot. A later Start is needed to fire
            // again.
            this.Stop();

            // This throws NullReferenceException if no handler is subscribed to Tick.
            this.Tick(this, this.submittedValue);
        }
    }
}
