// Stand-in for Android.OS.Looper: the main (UI) thread's message queue. The host or a test runs it on its own thread.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace Android.OS
{
    public sealed partial class Looper : Java.Lang.Object
    {
        static Looper mainLooper;

        readonly Thread thread;
        readonly List<(long due, long seq, Action action)> messages = new List<(long, long, Action)>();
        readonly Stopwatch clock = Stopwatch.StartNew();
        long seq;
        bool ranSinceIdle;

        /// <summary>Runs each time the queue has run work and has nothing more due (as Android's idle handlers; the renderer lays out the screen then).</summary>
        public event Action Idle;

        Looper(Thread thread) { this.thread = thread; }

        public static Looper MainLooper => mainLooper;

        /// <summary>Makes the calling thread the main thread (a new queue, as when the phone starts the app's process).</summary>
        public static void PrepareMainLooper()
        {
            mainLooper = new Looper(Thread.CurrentThread);
            SynchronizationContext.SetSynchronizationContext(new LooperSynchronizationContext(mainLooper));
        }

        public bool IsCurrentThread => Thread.CurrentThread == thread;

        internal void Enqueue(Action action, long delayMillis)
        {
            lock (messages)
            {
                messages.Add((clock.ElapsedMilliseconds + Math.Max(0, delayMillis), seq++, action));
                Monitor.PulseAll(messages);
            }
        }

        /// <summary>Runs every message that is due now (and those they post at once); returns how many ran.</summary>
        public int RunDue()
        {
            int ran = 0;
            while (true)
            {
                Action next = null;
                lock (messages)
                {
                    int best = -1;
                    long now = clock.ElapsedMilliseconds;
                    for (int i = 0; i < messages.Count; i++)
                        if (messages[i].due <= now && (best < 0 || messages[i].due < messages[best].due || (messages[i].due == messages[best].due && messages[i].seq < messages[best].seq)))
                            best = i;
                    if (best < 0 && !ranSinceIdle) return ran;
                    if (best >= 0)
                    {
                        next = messages[best].action;
                        messages.RemoveAt(best);
                    }
                }
                if (next == null)
                {
                    ranSinceIdle = false;
                    Idle?.Invoke();
                    continue;
                }
                ranSinceIdle = true;
                next();
                ran++;
            }
        }

        /// <summary>Waits until a message is due or posted, at most the given time.</summary>
        public void WaitForWork(TimeSpan max)
        {
            lock (messages)
            {
                long now = clock.ElapsedMilliseconds;
                long wait = (long)max.TotalMilliseconds;
                foreach (var m in messages) wait = Math.Min(wait, m.due - now);
                if (wait > 0) Monitor.Wait(messages, TimeSpan.FromMilliseconds(wait));
            }
        }

        /// <summary>Runs the queue until nothing has run for the quiet time (work that comes later stays queued).</summary>
        public void RunUntilIdle(int quietMillis = 150)
        {
            var quiet = Stopwatch.StartNew();
            while (quiet.ElapsedMilliseconds < quietMillis)
            {
                if (RunDue() > 0) quiet.Restart();
                else WaitForWork(TimeSpan.FromMilliseconds(quietMillis - quiet.ElapsedMilliseconds));
            }
        }

        /// <summary>Runs the queue until the condition holds; false when the time runs out first.</summary>
        public bool RunUntil(Func<bool> condition, TimeSpan timeout)
        {
            var time = Stopwatch.StartNew();
            while (true)
            {
                RunDue();
                if (condition()) return true;
                if (time.Elapsed >= timeout) return false;
                WaitForWork(TimeSpan.FromMilliseconds(20));
            }
        }

        sealed class LooperSynchronizationContext : SynchronizationContext
        {
            readonly Looper looper;
            public LooperSynchronizationContext(Looper looper) { this.looper = looper; }

            public override void Post(SendOrPostCallback d, object state) { looper.Enqueue(() => d(state), 0); }

            public override void Send(SendOrPostCallback d, object state)
            {
                if (looper.IsCurrentThread) { d(state); return; }
                using (var done = new ManualResetEventSlim())
                {
                    looper.Enqueue(() => { try { d(state); } finally { done.Set(); } }, 0);
                    done.Wait();
                }
            }

            public override SynchronizationContext CreateCopy() { return this; }
        }
    }
}
