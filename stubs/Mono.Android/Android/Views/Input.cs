// Stand-in for Android's key and touch events (Android.Views: KeyEvent, MotionEvent
// and their enums). The host makes them to hand a key or a touch to a view.
using System;

namespace Android.Views
{
    public enum KeyEventActions { Down = 0 }

    public enum Keycode { Back = 4 }

    public class KeyEvent : Java.Lang.Object
    {
        public KeyEvent(KeyEventActions action, Keycode code) { Action = action; KeyCode = code; }

        public KeyEventActions Action { get; private set; }

        public Keycode KeyCode { get; private set; }
    }

    [Flags]
    public enum MotionEventActions { Down = 0, Up = 1, Move = 2, PointerDown = 5, PointerUp = 6, Mask = 255 }

    public sealed class MotionEvent : Java.Lang.Object
    {
        readonly float[] xs, ys;

        /// <summary>Stand-in: a touch with one point per (x, y) pair.</summary>
        public MotionEvent(MotionEventActions action, params float[] points)
        {
            Action = action;
            xs = new float[points.Length / 2];
            ys = new float[points.Length / 2];
            for (int i = 0; i < xs.Length; i++) { xs[i] = points[2 * i]; ys[i] = points[2 * i + 1]; }
        }

        public MotionEventActions Action { get; private set; }

        public MotionEventActions ActionMasked => Action & MotionEventActions.Mask;

        public int PointerCount => xs.Length;

        public float GetX() => GetX(0);

        public float GetX(int pointerIndex) => xs[pointerIndex];

        public float GetY() => GetY(0);

        public float GetY(int pointerIndex) => ys[pointerIndex];
    }
}
