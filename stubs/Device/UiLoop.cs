// Stand-in for the phone's UI thread: a SynchronizationContext that runs on the phone's main
// thread what is posted to it, and counts the app's running async void handlers, so that after a
// touch the phone can wait until the app is idle.
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace PhoneStandIn
{
    public class UiLoop : SynchronizationContext
    {
        private readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        private int running;
        private Thread thread;

        public bool IsCurrent => Thread.CurrentThread == thread;

        public override void Post(SendOrPostCallback d, object state) => queue.Add(() => d(state));

        public override void Send(SendOrPostCallback d, object state)
        {
            if (IsCurrent)
            {
                d(state);
                return;
            }
            using (var done = new ManualResetEventSlim())
            {
                queue.Add(() => { try { d(state); } finally { done.Set(); } });
                done.Wait();
            }
        }

        public override void OperationStarted() => Interlocked.Increment(ref running);

        public override void OperationCompleted() => Interlocked.Decrement(ref running);

        /// <summary>
        /// Runs the action on the calling thread as the UI thread, then what it posts, until no
        /// handler is running and nothing is queued.
        /// </summary>
        public void Run(Action action)
        {
            SynchronizationContext previous = Current;
            thread = Thread.CurrentThread;
            SetSynchronizationContext(this);
            try
            {
                action();
                while (Volatile.Read(ref running) > 0 || queue.Count > 0)
                {
                    if (queue.TryTake(out Action next, 50))
                    {
                        next();
                    }
                }
            }
            finally
            {
                SetSynchronizationContext(previous);
            }
        }
    }
}
