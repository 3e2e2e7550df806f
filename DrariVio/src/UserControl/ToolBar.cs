/*
 * Builds a toolbar with left and right buttons around a search field, from an inflated layout. The
 * constructors that take a context call init, which first fills in fixed defaults and then
 * overwrites them with styled attribute values. So the attributes decide the final button text,
 * hint, visibility and search icon. The IntPtr constructor skips init and leaves all three
 * properties null.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Widget;
using Resources = Android.Content.Res.Resources;

namespace DrariVio.UserControl
{
    public class ToolBar : RelativeLayout
    {
        public Button LeftButton
        {
            get;
            set;
        }

        public Button RightButton
        {
            get;
            set;
        }

        public EditText CentreEditText
        {
            get;
            set;
        }

        public ToolBar(Context context): base(context, null, 0)
        {
            init(context, null, 0);
        }

        public ToolBar(Context context, IAttributeSet attrs): base(context, attrs, 0)
        {
            init(context, attrs, 0);
        }

        public ToolBar(Context context, IAttributeSet attrs, int defStyle): base(context, attrs, defStyle)
        {
            init(context, attrs, defStyle);
        }

        public ToolBar(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer): base(javaReference, transfer)
        {
        }

        private void init(Context context, IAttributeSet attrs, int defStyle)
        {
            LayoutInflater.From(context).Inflate(Resource.Layout.CustomMyDoctorToolBar, this, true);

            LeftButton = this.FindViewById<Button>(Resource.Id.btnToolCancel);
            RightButton = this.FindViewById<Button>(Resource.Id.btnToolDone);
            CentreEditText = this.FindViewById<EditText>(Resource.Id.etSearch);

            // These defaults are replaced below: an unset string attribute gives null, which
            // overwrites Left, Right and the default hint.
            LeftButton.Text = "Left";
            RightButton.Text = "Right";
            LeftButton.Visibility = ViewStates.Visible;
            RightButton.Visibility = ViewStates.Visible;

            CentreEditText.Hint = "请输入搜索关键词";
            var magnifier = this.Resources.GetDrawable(Resource.Drawable.icon_search);
            // SetCompoundDrawables draws nothing unless the drawable has bounds, so the bounds are
            // set to its minimum size first.
            magnifier.SetBounds(0, 0, magnifier.MinimumWidth, magnifier.MinimumHeight);
            CentreEditText.SetCompoundDrawables(magnifier, null, null, null);

            var ta = context.ObtainStyledAttributes(attrs, Resource.Styleable.ToolBar, defStyle, 0);

            string strLeftBtn = ta.GetString(0);
            string strRightBtn = ta.GetString(1);

            // Both buttons stay visible unless their attribute is set to false.
            bool bLeftVis = ta.GetBoolean(2, true);
            bool bRightVis = ta.GetBoolean(3, true);

            string strHint= ta.GetString(4);
            // Without an icon attribute, the same search drawable as above is used.
            int resIcon = ta.GetResourceId(5, Resource.Drawable.icon_search);

            LeftButton.Text = strLeftBtn;
            RightButton.Text = strRightBtn;
            LeftButton.Visibility = bLeftVis ? ViewStates.Visible : ViewStates.Gone;
            RightButton.Visibility = bRightVis ? ViewStates.Visible : ViewStates.Gone;
            CentreEditText.Hint = strHint;
            var icon = this.Resources.GetDrawable(resIcon);
            icon.SetBounds(0, 0, icon.MinimumWidth, icon.MinimumHeight);
            CentreEditText.SetCompoundDrawables(icon, null, null, null);
        }
    }
}
