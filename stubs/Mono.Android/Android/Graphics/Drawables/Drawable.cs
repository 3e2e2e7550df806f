// Stand-in for Android's Android.Graphics.Drawables (Drawable, BitmapDrawable): a drawable knows
// its picture's size and its bounds.

namespace Android.Graphics.Drawables
{
    public abstract class Drawable : Java.Lang.Object
    {
        public Rect Bounds { get; } = new Rect();

        public virtual int IntrinsicHeight => -1;

        public virtual int IntrinsicWidth => -1;

        public virtual int MinimumHeight => IntrinsicHeight > 0 ? IntrinsicHeight : 0;

        public virtual int MinimumWidth => IntrinsicWidth > 0 ? IntrinsicWidth : 0;

        public virtual void SetBounds(int left, int top, int right, int bottom) => Bounds.Set(left, top, right, bottom);
    }

    public class BitmapDrawable : Drawable
    {
        public BitmapDrawable() { }

        public BitmapDrawable(Bitmap bitmap) { Bitmap = bitmap; }

        public Bitmap Bitmap { get; private set; }

        public override int IntrinsicHeight => Bitmap == null ? -1 : Bitmap.Height;

        public override int IntrinsicWidth => Bitmap == null ? -1 : Bitmap.Width;
    }
}
