// Stand-in for Android.OS.Looper (Mono.Android): the one UI thread's message loop. The host
// (stubs/Device) runs it between commands; a SynchronizationContext posts awaits back onto it.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace Android.OS
{
    public sealed class Looper : Java.Lang.Object
    {
        static readonly Looper main = new Looper();
        public static Looper MainLooper => main;

        readonly Queue<Action> queue = new Queue<Action>();
        readonly Stopwatch clock = Stopwatch.StartNew();
        long lastPost;
        Thread thread;

        Looper() { }

        /// <summary>Stand-in only: the calling thread becomes the UI thread, with a
        /// SynchronizationContext that posts onto this loop.</summary>
        public void BindToCurrentThread()
        {
            thread = Thread.CurrentThread;
            SynchronizationContext.SetSynchronizationContext(new LooperSynchronizationContext(this));
        }

        /// <summary>Stand-in only: whether the caller runs on the loop's thread.</summary>
        public bool IsCurrentThread => thread == null || thread == Thread.CurrentThread;

        long Now => clock.ElapsedMilliseconds;

        internal void Post(Action action)
        {
            lock (queue)
            {
                queue.Enqueue(action);
                lastPost = Now;
                Monitor.PulseAll(queue);
            }
        }

        /// <summary>The next posted action, waiting for one until <paramref name="until"/>; null if none came.</summary>
        Action Next(long until)
        {
            lock (queue)
            {
                while (queue.Count == 0)
                {
                    long wait = until - Now;
                    if (wait <= 0) return null;
                    Monitor.Wait(queue, (int)wait);
                }
                return queue.Dequeue();
            }
        }

        void RunOne(Action a)
        {
            try { a(); }
            catch (Exception e)
            {
                // Android would end the app here; the stand-in shows it and goes on.
                Console.Error.WriteLine("uncaught on the UI thread: " + e);
                Android.Runtime.DeviceScreen.Record("crash", e.GetType().Name + ": " + e.Message);
            }
        }

        /// <summary>Stand-in only: runs the loop for <paramref name="ms"/> milliseconds.</summary>
        public void RunFor(int ms)
        {
            long until = Now + ms;
            Action a;
            while ((a = Next(until)) != null) RunOne(a);
        }

        /// <summary>Stand-in only: runs the loop until nothing was posted or run for
        /// <paramref name="quietMs"/>, at most <paramref name="maxMs"/>.</summary>
        public void RunUntilIdle(int quietMs, int maxMs)
        {
            long end = Now + maxMs;
            long lastWork = Now;
            while (Now < end)
            {
                var a = Next(Math.Min(end, Now + 20));
                if (a != null) { RunOne(a); lastWork = Now; continue; }
                long quietSince;
                lock (queue) quietSince = Math.Max(lastWork, lastPost);
                if (Now - quietSince >= quietMs) return;
            }
        }

        sealed class LooperSynchronizationContext : SynchronizationContext
        {
            readonly Looper looper;
            public LooperSynchronizationContext(Looper looper) { this.looper = looper; }
            public override void Post(SendOrPostCallback d, object state) => looper.Post(() => d(state));
            public override void Send(SendOrPostCallback d, object state)
            {
                if (looper.IsCurrentThread) { d(state); return; }
                using (var done = new ManualResetEventSlim())
                {
                    looper.Post(() => { try { d(state); } finally { done.Set(); } });
                    done.Wait();
                }
            }
            public override SynchronizationContext CreateCopy() => this;
        }
    }
}
