/*
 * Provides a FrameLayout that re-raises every size change as a ResizeChange event carrying the new
 * and old width and height. Android calls OnSizeChanged after the layout changes size. The
 * override runs the base handler first, then builds the event args and fires the event through
 * OnResizeChange.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace DrariVio.UserControl
{
    public class ResizeLayout : FrameLayout
    {
        public event EventHandler<ResizeChangeEventArgs> ResizeChange;

        public void OnResizeChange(ResizeChangeEventArgs e)
        {
            // With no subscribers the event is null, so raising it is skipped.
            if (ResizeChange != null)
                ResizeChange(this, e);
        }

        public ResizeLayout(Context context) : base(context) { }

        public ResizeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public ResizeLayout(Context context, IAttributeSet attrs, int defStyle): base(context, attrs, defStyle) { }

        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);

            OnResizeChange(new ResizeChangeEventArgs(w, h, oldw, oldh));
        }
    }

    public class ResizeChangeEventArgs : System.EventArgs
    {
        public ResizeChangeEventArgs(int wArg, int hArg, int oldwArg, int oldhArg)
        {
            w = wArg;
            h = hArg;
            oldw = oldwArg;
            oldh = oldhArg;
        }

        public int w {get; set;}

        public int h {get; set;}

        public int oldw {get; set;}

        public int oldh {get; set;}
    }
}
