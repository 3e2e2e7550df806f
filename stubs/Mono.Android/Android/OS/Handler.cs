// Stand-in for Android.OS.Handler and Android.OS.Message (Mono.Android): posts onto a Looper.
using System;

namespace Android.OS
{
    public class Handler : Java.Lang.Object
    {
        readonly Looper looper;

        public Handler(Looper looper) { this.looper = looper; }

        public bool Post(Action action) { looper.Post(action); return true; }

        public bool SendEmptyMessage(int what)
        {
            var msg = new Message { What = what };
            looper.Post(() => HandleMessage(msg));
            return true;
        }

        public virtual void HandleMessage(Message msg) { }
    }

    public sealed class Message : Java.Lang.Object
    {
        public int What { get; set; }
    }
}
