/*
 * Builds a title bar from an inflated layout with a back area and a title text view. Every
 * constructor calls init, which wires the back area to the hosting activity's back action and sets
 * the title from the first styled attribute. Setting TitleText later overwrites that text.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace DrariVio.UserControl
{
    public class TitleBar : RelativeLayout
    {
        /// <summary>
        /// Init never writes this field, so the getter returns this default until the setter runs,
        /// even when the view shows the attribute's text.
        /// </summary>
        private string titleText= "标题";
        public string TitleText { get
            {
                return titleText;
            } set
            {
                titleText = value;
                TextView textView = this.FindViewById<TextView>(Resource.Id.tvTitle);
                textView.Text = titleText;
            }
        }

        public TitleBar(Context context)
            : base(context)
        {
            init(context, null, 0);
        }

        public TitleBar(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            init(context, attrs, 0);
        }

        public TitleBar(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            init(context, attrs, defStyle);
        }

        private void init(Context context, IAttributeSet attrs, int defStyle)
        {
            LayoutInflater.From(context).Inflate(Resource.Layout.CustomMyDoctorTitleBar, this, true);
            RelativeLayout btnOnback = FindViewById<RelativeLayout>(Resource.Id.layout_BigPicture);

            btnOnback.Click += delegate {
                ((Android.App.Activity)Context).OnBackPressed();
            };

            var ta = context.ObtainStyledAttributes(attrs, Resource.Styleable.TitleBar, defStyle, 0);

            string strHint = ta.GetString(0);
            TextView textView = this.FindViewById<TextView>(Resource.Id.tvTitle);
            textView.Text = strHint;
        }

    }
}
