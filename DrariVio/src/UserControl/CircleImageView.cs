using System;
using Android.Content;
using Android.Util;
using Android.Widget;

namespace DrariVio.UserControl
{
    /// <summary>
    /// The round avatar view of the layouts; callers use it as a plain ImageView.
    /// </summary>
    public class CircleImageView : ImageView
    {
        public CircleImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }
}
