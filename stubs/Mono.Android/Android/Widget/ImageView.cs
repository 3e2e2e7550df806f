// Stand-in for Android's Android.Widget.ImageView and ImageButton: they keep the picture they
// were given (a drawable resource or a bitmap) and the image matrix.
using System.Text;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class ImageView : View
    {
        Drawable drawable;
        int resourceId;

        public ImageView(Context context) : base(context) { }

        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public ImageView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }

        /// <summary>A drawable resource's image is decoded when first asked for.</summary>
        public virtual Drawable Drawable
        {
            get
            {
                if (drawable == null && resourceId != 0)
                    drawable = new BitmapDrawable(BitmapFactory.DecodeResource(Resources, resourceId));
                return drawable;
            }
        }

        public virtual Matrix ImageMatrix { get; set; }

        public virtual void SetImageBitmap(Bitmap bm)
        {
            resourceId = 0;
            drawable = bm == null ? null : new BitmapDrawable(bm);
        }

        public virtual void SetImageResource(int resId)
        {
            resourceId = resId;
            drawable = null;
        }

        internal override void ApplyAttributes(XmlAttributeSet attrs)
        {
            base.ApplyAttributes(attrs);
            var src = attrs.Get("android:src");
            if (src != null && src.StartsWith("@drawable/")) SetImageResource(AppResources.IdOf(src));
        }

        internal override void DumpDetails(StringBuilder sb)
        {
            if (resourceId != 0) sb.Append(" src=@drawable/").Append(AppResources.Name("Drawable", resourceId) ?? resourceId.ToString());
            else if (drawable is BitmapDrawable b && b.Bitmap != null) sb.Append(" bitmap=").Append(b.Bitmap.Width).Append('x').Append(b.Bitmap.Height);
        }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}
