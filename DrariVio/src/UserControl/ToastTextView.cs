/*
 * Paints a TextView's background as a rounded rectangle in a chosen colour. Init reads the colour
 * from styled attributes and falls back to a fixed default. Assigning BgColor re-runs
 * OnSizeChanged with the current size, so the background is redrawn, and the same method runs on
 * real resizes. Drawing is skipped while the text is empty or the view has no width or height.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Widget;

namespace DrariVio.UserControl
{
    public class ToastTextView : TextView
    {
        private const float ROUND_PX = 6;
        private static readonly Color DEFAULT_BG_COLOR = Color.ParseColor("#50b6e6");

        private Color bgColor;
        public Color BgColor {
            get
            {
                return bgColor;
            }
            set
            {
                bgColor = value;
                // Passing the current size as both new and old only reuses the redraw path; during
                // construction Width and Height are still zero, so nothing is drawn until layout
                // gives the view a size.
                OnSizeChanged(Width, Height, Width, Height);
            }
        }

        public ToastTextView(Context context): base(context, null, Resource.Attribute.toastTextViewStyle)
        {
            init(context, null, Resource.Attribute.toastTextViewStyle);
        }

        public ToastTextView(Context context, IAttributeSet attrs): base(context, attrs, Resource.Attribute.toastTextViewStyle)
        {
            init(context, attrs, Resource.Attribute.toastTextViewStyle);
        }

        public ToastTextView(Context context, IAttributeSet attrs, int defStyle): base(context, attrs, defStyle)
        {
            init(context, attrs, defStyle);
        }

        private void init(Context context, IAttributeSet attrs, int defStyle)
        {

            var ta = context.ObtainStyledAttributes(attrs, Resource.Styleable.ToastTextView, defStyle, 0);

            BgColor = ta.GetColor(0, DEFAULT_BG_COLOR);

            ta.Recycle();
        }

        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);

            if (!string.IsNullOrEmpty(Text) && Width > 0 && Height > 0 )
            {
                // The bitmap matches the view size exactly, and each corner uses the 6-pixel
                // ROUND_PX radius.
                Bitmap paintBmp = Bitmap.CreateBitmap(Width, Height, Bitmap.Config.Argb8888);
                Canvas paintCanvas = new Canvas(paintBmp);

                var paint = new Paint();
                var rect = new Rect(0, 0, Width, Height);
                var rectF = new RectF(rect);

                paint.AntiAlias = true;
                paint.Color = BgColor;

                paintCanvas.DrawRoundRect(rectF, ROUND_PX, ROUND_PX, paint);

                var drawable = new BitmapDrawable(paintBmp);

                this.SetBackgroundDrawable(drawable);

            }
        }

    }
}
