/*
 * Shows a dropdown list anchored to a button. Popwindow sets the items and the row layout. Each
 * click on the button then builds a new PopupWindow around the same ListView, sizes it from the
 * item count and key lengths, gives it a left or right background, and shows it below the button.
 * PopDismiss closes the window from the latest click.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using DrariVio;

namespace DrariVio.PopupWindows
{
    class BundlePopWindow<TList>
    {
        Android.App.Activity mcontext;
        public ListView listview;
        Android.Widget.PopupWindow popwindow;
        IList<KeyValuePair<string, TList>> list = new List<KeyValuePair<string, TList>>();
        /// <summary>
        /// Set when any key is longer than four characters, which makes the popup four button
        /// widths wide instead of two. Nothing resets it, so later clicks stay wide.
        /// </summary>
        bool flag = false;

        int Pheight;
        bool isLeft;
        Button button;

        public BundlePopWindow(Button buttonPar, Android.App.Activity context, bool isLeftPar)
        {
            button = buttonPar;
            mcontext = context;
            isLeft = isLeftPar;
            listview = new ListView(context);
            listview.CacheColorHint = Android.Graphics.Color.Argb(230, 79, 188, 190);
            listview.Divider = null;
            button.Click += (s,e) =>
            {
                foreach (var p in list)
                {
                    if (p.Key.Length > 4)
                    {
                        flag = true;
                    }
                }
                if (flag == true)
                {
                    popAdapterDes(button, list, 4);
                }
                else
                {
                    popAdapterDes(button, list, 2);
                }
                if (isLeft)
                {
                    popwindow.SetBackgroundDrawable(mcontext.Resources.GetDrawable(Resource.Drawable.popupwindow3));
                    // Left-anchored popups shift 1 dp left. Others shift left by the button's
                    // width less 1 dp.
                    xOff = -DpToPx(1);
                }
                else
                {
                    popwindow.SetBackgroundDrawable(mcontext.Resources.GetDrawable(Resource.Drawable.popupwindow4));
                    xOff = -button.Width + DpToPx(1);
                }
                // Outside touch and focus are set after showing, so Update applies them to the
                // visible window.
                popwindow.ShowAsDropDown(button, xOff, 10);
                popwindow.OutsideTouchable = true;
                popwindow.Focusable = true;
                popwindow.Update();
            };
        }

        int xOff;

        public void Popwindow(IList<KeyValuePair<string, TList>> listPar, int layout)
        {
            // The adapter and the click handler both read this list, so the rows and the sizing
            // follow the latest call.
            this.list = listPar;
            listview.Adapter = new MyAdapter(mcontext, list, layout);
            ((MyAdapter)listview.Adapter).NotifyDataSetChanged();
        }

        void popAdapterDes(Button button, IList<KeyValuePair<string, TList>> list, int mul)
        {
            // Adds 15 to 22 dp of padding for 1 to 8 items, and 23 dp for any other count,
            // including an empty list.
            switch (list.Count)
            {
                case 1:
                    PopAdapter(button, list, 15, mul);
                    break;
                case 2:
                    PopAdapter(button, list, 16, mul);
                    break;
                case 3:
                    PopAdapter(button, list, 17, mul);
                    break;
                case 4:
                    PopAdapter(button, list, 18, mul);
                    break;
                case 5:
                    PopAdapter(button, list, 19, mul);
                    break;
                case 6:
                    PopAdapter(button, list, 20, mul);
                    break;
                case 7:
                    PopAdapter(button, list, 21, mul);
                    break;
                case 8:
                    PopAdapter(button, list, 22, mul);
                    break;
                default:
                    PopAdapter(button, list, 23, mul);
                    break;
            }
        }

        void PopAdapter(Button button, IList<KeyValuePair<string, TList>> list, int heigh, int mul)
        {
            // Each row counts as 30 dp, matching the row height set in GetView. Example: 3 items
            // give 30 * 3 + 17 = 107 dp, which is 214 px at density 2, then capped at half the
            // display height.
            Pheight = DpToPx((30 * list.Count + heigh));
            if (Pheight > mcontext.WindowManager.DefaultDisplay.Height / 2)
            {
                Pheight = (mcontext.WindowManager.DefaultDisplay.Height / 2);
            }
            // A new window is made on every click, wrapping the same ListView.
            popwindow = new Android.Widget.PopupWindow(listview, mul * button.Width, Pheight);
        }

        private class MyAdapter : BaseAdapter
        {
            Android.App.Activity context;
            IList<KeyValuePair<string, TList>> list;
            int layout;

            public MyAdapter(Android.App.Activity context, IList<KeyValuePair<string, TList>> list, int layout)
            {
                this.context = context;
                this.list = list;
                this.layout = layout;
            }

            public override int Count
            {
                get { return list.Count; }
            }

            public override Java.Lang.Object GetItem(int position)
            {
                return position;
            }

            public override long GetItemId(int position)
            {
                return position;
            }

            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                int WC = BundlePopWindow<TList>.DpToPx(30);

                if (convertView == null)
                {
                    // Inflates a row only when there is none to recycle. The text view is restyled
                    // on every call either way.
                    convertView = Android.Views.View.Inflate(context, layout, null);

                }
                TextView tx = convertView.FindViewById<TextView>(Resource.Id.PopTextView1);

                // Pressed and focused rows use the grey-green color and other enabled rows use
                // white. The first matching state set wins, so pressed is checked first.
                int[] colors = new int[] { Android.Graphics.Color.Rgb(207, 222, 222), 
                Android.Graphics.Color.Rgb(207, 222, 222),
                Android.Graphics.Color.White};
                Android.Content.Res.ColorStateList csl = new Android.Content.Res.ColorStateList(new int[][] {
                    new int[] { Android.Resource.Attribute.StatePressed}, 
                    new int[] { Android.Resource.Attribute.StateFocused },
                    new int[] {Android.Resource.Attribute.StateEnabled } }, colors);

                tx.SetTextColor(csl);
                tx.SetHeight(WC);
                tx.TextSize = 17;
                tx.Gravity = GravityFlags.CenterVertical;

                KeyValuePair<string, TList> p = list[position];
                tx.Text = p.Key;
                tx.Ellipsize = Android.Text.TextUtils.TruncateAt.End;
                tx.SetMaxLines(1);

                return convertView;
            }
        }

        //屏幕密度转换
        private static int DpToPx(float dpValue)
        {
            float scale = Android.App.Application.Context.Resources.DisplayMetrics.Density;
            // Adding 0.5 before truncation rounds to the nearest pixel: 1 dp at density 2.75 gives
            // 3.25, so 3 px.
            return (int)(dpValue * scale + 0.5f);
        }

        private static int PxToDp(float pxValue)
        {
            float scale = Android.App.Application.Context.Resources.DisplayMetrics.Density;
            return (int)(pxValue / scale + 0.5f);
        }

        public void PopDismiss()
        {
            // Dismisses only the window created by the most recent click.
            popwindow.Dismiss();
        }
    }
}
