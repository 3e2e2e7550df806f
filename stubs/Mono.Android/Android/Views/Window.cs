// Stand-in for Android's Android.Views window pieces (Window, IWindowManager, Display, SoftInput,
// GravityFlags): one fixed portrait screen of 720x1280 pixels at density 2.
using System;
using Android.Util;

namespace Android.Views
{
    [Flags]
    public enum SoftInput { AdjustResize = 16 }

    [Flags]
    public enum GravityFlags { Bottom = 80, CenterVertical = 16 }

    public class Display : Java.Lang.Object
    {
        /// <summary>Stand-in: the one screen.</summary>
        public static readonly Display Screen = new Display();

        public virtual int Width => 720;

        public virtual int Height => 1280;

        public float Density => 2f;

        public virtual void GetMetrics(DisplayMetrics outMetrics)
        {
            outMetrics.Density = Density;
            outMetrics.WidthPixels = Width;
            outMetrics.HeightPixels = Height;
        }
    }

    public interface IWindowManager : Android.Runtime.IJavaObject
    {
        Display DefaultDisplay { get; }
    }

    /// <summary>Stand-in: the window manager of the one screen.</summary>
    public class ScreenWindowManager : Java.Lang.Object, IWindowManager
    {
        public Display DefaultDisplay => Display.Screen;
    }

    public abstract class Window : Java.Lang.Object
    {
        public abstract View DecorView { get; }
    }

    /// <summary>Stand-in: an activity's window, whose decor view holds the content view.</summary>
    public class PhoneWindow : Window
    {
        readonly View decor;

        public PhoneWindow(View decor) { this.decor = decor; }

        public override View DecorView => decor;
    }
}
