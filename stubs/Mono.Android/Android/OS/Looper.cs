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

        readonly List<(long due, long seq, Action action)> queue = new List<(long, long, Action)>();
        readonly Stopwatch clock = Stopwatch.StartNew();
        long seq;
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

        internal long Now => clock.ElapsedMilliseconds;

        internal void Post(Action action, long delayMs = 0)
        {
            lock (queue)
            {
                queue.Add((Now + Math.Max(0, delayMs), seq++, action));
                lastPost = Now;
                Monitor.PulseAll(queue);
            }
        }

        internal void Remove(Action action)
        {
            lock (queue) queue.RemoveAll(e => e.action == action);
        }

        Action Next(long until)
        {
            lock (queue)
            {
                while (true)
                {
                    int best = -1;
                    for (int i = 0; i < queue.Count; i++)
                        if (best < 0 || queue[i].due < queue[best].due || (queue[i].due == queue[best].due && queue[i].seq < queue[best].seq))
                            best = i;
                    long now = Now;
                    if (best >= 0 && queue[best].due <= now)
                    {
                        var a = queue[best].action;
                        queue.RemoveAt(best);
                        return a;
                    }
                    if (now >= until) return null;
                    long wait = until - now;
                    if (best >= 0) wait = Math.Min(wait, queue[best].due - now);
                    Monitor.Wait(queue, (int)Math.Max(1, wait));
                }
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
        /// <paramref name="quietMs"/> and nothing is due within it, at most <paramref name="maxMs"/>.</summary>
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
