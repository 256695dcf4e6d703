namespace Sap.Talritec.Utilities.Eventing
{
    using System;
    using System.Reflection;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// The debounced background worker.
    /// </summary>
    /// <typeparam name="T">
    /// The generic type to use.
    /// </typeparam>
    public class BufferedBackgroundWorker<T>
    {
        /// <summary>
        /// The timer.
        /// </summary>
        private Timer timer;

        /// <summary>
        /// The sync context.
        /// </summary>
        private readonly SynchronizationContext syncContext;

        /// <summary>
        /// The task completion source.
        /// </summary>
        private TaskCompletionSource<T> doWorkTcs;

        /// <summary>
        /// The submitted value.
        /// </summary>
        private T submittedValue;

        /// <summary>
        /// Indicator to reschedule.
        /// </summary>
        private volatile bool reschedule;

        /// <summary>
        /// The sync lock.
        /// </summary>
        private object syncLock = new object();

        /// <summary>
        /// Gets or sets the delay.
        /// </summary>
        public TimeSpan Delay { get;  set; } = TimeSpan.Zero;

        /// <summary>
        /// Initializes a new instance of the <see cref="BufferedBackgroundWorker{T}"/> class.
        /// </summary>
        /// <param name="context">
        /// The synchronization context.
        /// </param>
        public BufferedBackgroundWorker(SynchronizationContext context = null)
        {
            // A null context means DoWork and DoWorkCompleted run on the timer thread. Otherwise
            // they are marshalled synchronously through Send.
            this.syncContext = context;
            this.doWorkTcs = new TaskCompletionSource<T>();
            // The timer starts disarmed and is armed only by Run, with a single due time and no
            // period.
            this.timer = new Timer(Tick, this, Timeout.Infinite, Timeout.Infinite);
        }

        /// <summary>
        /// Gets or sets the do work.
        /// </summary>
        public Action<T> DoWork { get; set; }

        /// <summary>
        /// Occurs when do work completed.
        /// </summary>
        public event EventHandler<DoWorkEventArgs<T>> DoWorkCompleted;

        /// <summary>
        /// The run.
        /// </summary>
        /// <param name="state">
        /// The state.
        /// </param>
        public void Run(T state)
        {
            if (this.DoWork == null)
            {
                // Without DoWork, a fresh already-completed task replaces the pending one. Callers
                // awaiting the earlier task keep waiting until a later Tick completes it.
                this.doWorkTcs = new TaskCompletionSource<T>();
                this.doWorkTcs.SetResult(state);
            }
            else
            {
                // Only the latest submitted value survives. Earlier values submitted before the
                // timer fires are discarded, which is the debounce.
                this.submittedValue = state;

                // Set before TryEnter: a Tick holding the lock either takes the value in its loop
                // or finds the flag once it has released the lock.
                this.reschedule = true;

                if (Monitor.TryEnter(this.syncLock))
                {
                    // Each Run restarts the delay, so work happens Delay after the last call.
                    // TryEnter fails while Tick holds the lock, and the value then stays queued
                    // through the reschedule flag instead.
                    this.reschedule = false;
                    this.timer.Change(this.Delay, TimeSpan.FromMilliseconds(Timeout.Infinite));

                    Monitor.Exit(this.syncLock);
                }
            }
        }

        /// <summary>
        /// The run async.
        /// </summary>
        /// <param name="state">
        /// The state.
        /// </param>
        /// <returns>
        /// The <see cref="Task"/>.
        /// </returns>
        public Task<T> RunAsync(T state)
        {
            // Taken before Run arms the timer: a Tick on another thread can replace the source
            // before Run returns.
            var pending = this.doWorkTcs.Task;
            this.Run(state);
            return this.DoWork != null ? pending : this.doWorkTcs.Task;
        }

        /// <summary>
        /// The ticks of the timer.
        /// </summary>
        /// <param name="state">The parameter to be passed to the method.</param>
        private static void Tick(object state)
        {
            var @this = (BufferedBackgroundWorker<T>)state;
            // IsEntered only detects the lock held by this same thread. A reentrant tick is
            // skipped, and a tick on another thread waits on the lock below.
            if (Monitor.IsEntered(@this.syncLock))
            {
                return;
            }

            lock (@this.syncLock)
            {
                var doWorkTcs = @this.doWorkTcs;
                var processedValue = @this.submittedValue;

                try
                {
                    @this.ExecuteCallback(@this.DoWork, processedValue);

                    // Runs arriving during the work set reschedule. The loop reprocesses the
                    // latest value until none arrive, so the completion reports the last processed
                    // value.
                    while (@this.reschedule)
                    {
                        @this.reschedule = false;
                        processedValue = @this.submittedValue;
                        @this.ExecuteCallback(@this.DoWork, processedValue);
                    }

                    @this.ExecuteCallback(@this.DoWorkCompleted, @this, new DoWorkEventArgs<T>(processedValue));
                    // A new source is installed before completing the old one, so continuations
                    // that call RunAsync get the next task, not the completed one.
                    @this.doWorkTcs = new TaskCompletionSource<T>();
                    doWorkTcs.SetResult(processedValue);
                }
                catch (Exception ex)
                {
                    try
                    {
                        // An exception thrown by the completion handler is swallowed, so the
                        // original work failure is what the task reports.
                        @this.ExecuteCallback(@this.DoWorkCompleted, @this, new DoWorkEventArgs<T>(processedValue, ex));
                    }
                    catch
                    {
                    }
                    finally
                    {
                        @this.doWorkTcs = new TaskCompletionSource<T>();
                        doWorkTcs.SetException(ex);
                    }
                }
            }

            // A Run that came after the loop above ended left its value to this Tick: the timer
            // is armed again for it.
            if (@this.reschedule)
            {
                @this.reschedule = false;
                @this.timer.Change(@this.Delay, TimeSpan.FromMilliseconds(Timeout.Infinite));
            }
        }

        /// <summary>
        /// Executes the callback using the provided <paramref name="callback"/>.
        /// </summary>
        /// <param name="callback">The callback to invoke.</param>
        /// <param name="args">The call arguments.</param>
        private void ExecuteCallback(Delegate callback, params object[] args)
        {
            // Delegates run through DynamicInvoke. The TargetInvocationException is unwrapped so
            // callers see the handler's own exception, though its stack trace restarts here.
            if (callback != null)
            {
                try
                {
                    if (syncContext != null)
                    {
                        this.syncContext.Send(
                            state =>
                            {
                                callback.DynamicInvoke(args);
                            }, 
                            null);
                    }
                    else
                    {
                        callback.DynamicInvoke(args);
                    }
                }
                catch (TargetInvocationException tex)
                {
                    throw tex.InnerException;
                }
            }
        }

        /// <summary>
        /// The finalizer.
        /// </summary>
        ~BufferedBackgroundWorker()
        {
            // The finalizer waits up to 5 seconds for a running callback before releasing the wait
            // handle.
            if (this.timer != null)
            {
                var waitHandle = new ManualResetEvent(false);
                if (this.timer.Dispose(waitHandle))
                {
                    waitHandle.WaitOne(TimeSpan.FromSeconds(5));
                }

                waitHandle.Close();
                this.timer = null;
            }
        }
    }
}
