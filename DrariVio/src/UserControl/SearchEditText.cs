/*
 * Builds a search box from an inflated layout that holds an edit field and a clear icon. Every
 * constructor routes to init, which inflates the layout into this view and reads an optional hint
 * from styled attributes. It also wires the icon to clear the text and to show only while text is
 * present.
 */
using Android.Content;
using Android.Util;
using Android.Widget;
using Android.Views;

namespace DrariVio.UserControl
{
    public class SearchEditText : RelativeLayout
    {
        public EditText EtSearch
        {
            get;
            private set;
        }

        public SearchEditText(Context context)
            : base(context)
        {
            init(context, null, 0);
        }

        public SearchEditText(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            init(context, attrs, 0);
        }

        public SearchEditText(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            init(context, attrs, defStyle);
        }

        private void init(Context context, IAttributeSet attrs, int defStyle)
        {
            LayoutInflater.From(context).Inflate(Resource.Layout.CustomMyDoctorSearchEditText, this, true);

            ImageView ivClear = FindViewById<ImageView>(Resource.Id.ivClear);
            // Hidden at first because the field starts empty; the TextChanged handler below
            // toggles it.
            ivClear.Visibility = ViewStates.Gone;
            ivClear.Click += delegate {
                
                // EtSearch is assigned later in init, but this runs only on a click, after init
                // has finished.
                EtSearch.Text = "";
            };

            EtSearch = FindViewById<EditText>(Resource.Id.etSearch);

            var ta = context.ObtainStyledAttributes(attrs, Resource.Styleable.SearchEditText, defStyle, 0);
            string strHint = ta.GetString(0);
            // A missing or empty hint attribute falls back to the default search label.
            EtSearch.Hint = string.IsNullOrEmpty(strHint) ? "搜索" : strHint;

            EtSearch.TextChanged += delegate
            {
                if (string.IsNullOrEmpty(EtSearch.Text))
                    ivClear.Visibility = ViewStates.Gone;
                else
                    ivClear.Visibility = ViewStates.Visible;

            };
        }

    }
}
