/*
 * Checks BufferedBackgroundWorker, which collapses calls to Run that arrive within Delay into one
 * run of DoWork with the last state. It reports each run both through DoWorkCompleted and through
 * the task from RunAsync. It must still honor a Run that arrives while a completion is being
 * raised. The last test checks that OneShotStatefulDispatcherTimer fires once with the last state
 * it was started with and then stops; it does this by pumping a WPF dispatcher frame until a timer
 * ends it.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;
using Sap.Talritec.Utilities.Eventing;
using Sap.Talritec.Utilities.Extensions;
using Sap.Talritec.Utilities.Helpers;
using Xunit;

namespace Sap.Talritec.Utilities.Tests.Eventing
{
    public class EventingTests
    {
        [Fact]
        public async Task QuickRunsDoOnlyTheLastWork()
        {
            var done = new List<int>();
            var completed = new TaskCompletionSource<DoWorkEventArgs<int>>();
            var worker = new BufferedBackgroundWorker<int> { Delay = TimeSpan.FromMilliseconds(300), DoWork = done.Add };
            worker.DoWorkCompleted += (s, e) => completed.TrySetResult(e);

            worker.Run(1);
            worker.Run(2);
            // With a 300 ms delay, all three calls fall inside one window, so only state 3 reaches
            // DoWork. The 30-second timeout stops a broken worker from hanging the test.
            var result = await worker.RunAsync(3).TimeoutAfter(TimeSpan.FromSeconds(30));

            Assert.Equal(3, result);
            Assert.Equal(new[] { 3 }, done);
            var args = await completed.Task;
            Assert.True(args.Success);
            Assert.Equal(3, args.State);
        }

        [Fact]
        public async Task RunWhileTheCompletionIsRaisedIsStillDone()
        {
            var done = new List<int>();
            var inCompletion = new ManualResetEventSlim();
            var runDone = new ManualResetEventSlim();
            var second = new TaskCompletionSource<int>();
            var worker = new BufferedBackgroundWorker<int> { DoWork = done.Add };
            // The handler for state 1 blocks until the test has called Run(2), so the second run
            // arrives while the first completion is still being raised.
            worker.DoWorkCompleted += (s, e) =>
            {
                if (e.State == 1)
                {
                    inCompletion.Set();
                    runDone.Wait();
                }
                else
                {
                    second.TrySetResult(e.State);
                }
            };

            worker.Run(1);
            // Waiting here makes sure Run(2) happens inside the first completion rather than
            // before it.
            inCompletion.Wait(TimeSpan.FromSeconds(30));
            worker.Run(2);
            runDone.Set();

            Assert.Equal(2, await second.Task.TimeoutAfter(TimeSpan.FromSeconds(10)));
            Assert.Equal(new[] { 1, 2 }, done);
        }

        [Fact]
        public async Task FailedWorkIsReportedToHandlerAndTask()
        {
            var failure = new InvalidOperationException("work failed");
            var completed = new TaskCompletionSource<DoWorkEventArgs<int>>();
            var worker = new BufferedBackgroundWorker<int> { DoWork = state => throw failure };
            worker.DoWorkCompleted += (s, e) => completed.TrySetResult(e);

            var exception = await Assert.ThrowsAsync<InvalidOperationException>(() => worker.RunAsync(7).TimeoutAfter(TimeSpan.FromSeconds(30)));

            Assert.Same(failure, exception);
            var args = await completed.Task;
            Assert.False(args.Success);
            Assert.Same(failure, args.Exception);
            Assert.Equal(7, args.State);
            // A worker with no DoWork set is still expected to complete RunAsync with its state.
            Assert.Equal(8, await new BufferedBackgroundWorker<int>().RunAsync(8));
        }

        [Fact]
        public void DispatcherOneShotDeliversTheLastStateOnce()
        {
            var received = new List<string>();
            var frame = new DispatcherFrame();
            var timer = new OneShotStatefulDispatcherTimer<string> { Interval = TimeSpan.FromMilliseconds(20) };
            timer.Tick += (s, state) => received.Add(state);

            timer.Start("first");
            timer.Start("second");
            // Ends the frame after 500 ms, well past the 20 ms interval, so the tick has had time
            // to be dispatched.
            WpfHelper.ExecuteUIWorkWithTimer(() => frame.Continue = false, 500);
            var dispatcher = Dispatcher.CurrentDispatcher;
            // A fallback thread-pool timer ends the frame through the dispatcher after 30 seconds,
            // so PushFrame cannot block forever. Disposing the timer once the frame has ended
            // cancels it.
            using (new System.Threading.Timer(_ => dispatcher.BeginInvoke(new Action(() => frame.Continue = false)), null, 30000, -1))
            {
                // PushFrame runs the dispatcher loop on this thread until frame.Continue becomes
                // false.
                Dispatcher.PushFrame(frame);
            }

            Assert.Equal(new[] { "second" }, received);
            Assert.False(timer.IsEnabled);
        }
    }
}
