// Stand-in for Android's Android.Widget.PopupWindow: while shown, its content view is a window
// root on the Device's screen (DeviceScreen.Windows); Dismiss removes it. Back dismisses the
// newest focusable one (DismissTop, host plumbing).
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Views;

namespace Android.Widget
{
    public class PopupWindow : Java.Lang.Object
    {
        static readonly System.Collections.Generic.List<PopupWindow> showing = new System.Collections.Generic.List<PopupWindow>();

        View shownView;

        public PopupWindow(Context context) { }

        public PopupWindow(View contentView, int width, int height)
        {
            ContentView = contentView;
            Width = width;
            Height = height;
        }

        public virtual View ContentView { get; set; }

        public virtual bool Focusable { get; set; }

        public virtual bool OutsideTouchable { get; set; }

        public virtual int Height { get; set; }

        public virtual int Width { get; set; }

        public virtual void SetBackgroundDrawable(Drawable background) { }

        public virtual void ShowAsDropDown(View anchor, int xoff, int yoff) => Show();

        public virtual void ShowAtLocation(View parent, GravityFlags gravity, int x, int y) => Show();

        void Show()
        {
            if (shownView != null) return;
            shownView = ContentView;
            if (shownView.LayoutParameters == null)
                shownView.LayoutParameters = new ViewGroup.LayoutParams(Width, Height);
            lock (DeviceScreen.Windows) { DeviceScreen.Windows.Add(shownView); showing.Add(this); }
        }

        /// <summary>Host plumbing for Back: dismisses the newest focusable popup; false if none.</summary>
        public static bool DismissTop()
        {
            PopupWindow top;
            lock (DeviceScreen.Windows) top = showing.FindLast(p => p.Focusable);
            top?.Dismiss();
            return top != null;
        }

        public virtual void Update() { }

        public virtual void Dismiss()
        {
            if (shownView == null) return;
            lock (DeviceScreen.Windows) { DeviceScreen.Windows.Remove(shownView); showing.Remove(this); }
            shownView = null;
        }
    }
}
