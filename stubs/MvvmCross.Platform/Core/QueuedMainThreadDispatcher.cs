// Stand-in for MvvmCross, which the NuGet registry here does not serve: plays the platform's
// main thread, which runs what was requested only when it gets to it.
using System;
using System.Collections.Generic;

namespace MvvmCross.Platform.Core
{
    /// <summary>
    /// Queues each requested action; the thread that owns the dispatcher runs them, in order,
    /// with RunPending.
    /// </summary>
    public class QueuedMainThreadDispatcher : IMvxMainThreadDispatcher
    {
        private readonly Queue<Action> _pending = new Queue<Action>();

        public void RequestMainThreadAction(Action action)
        {
            lock (_pending)
            {
                _pending.Enqueue(action);
            }
        }

        /// <summary>
        /// Runs the queued actions, and any that they queue, until the queue is empty.
        /// </summary>
        public void RunPending()
        {
            while (true)
            {
                Action next;
                lock (_pending)
                {
                    if (_pending.Count == 0)
                    {
                        return;
                    }
                    next = _pending.Dequeue();
                }
                next();
            }
        }
    }
}
