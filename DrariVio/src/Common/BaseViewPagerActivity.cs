/*
 * Base for screens that show up to seven tabbed pages in a circular ViewPager, with a sliding
 * indicator under the tab titles. Subclasses supply the titles, the page layout and a hook that
 * fills each page, and they call Init after OnCreate has set the content view. FillViews puts a
 * copy of the last page in front and a copy of the first page at the end. OnPageSelected jumps off
 * these copies to the real pages, so swiping past either end wraps around. Tab clicks, swipes and
 * the indicator animation share the pager, the tab views and the last selected position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;

namespace DrariVio.Common
{
    public abstract class BaseViewPagerActivity : BaseActivity, ViewPager.IOnPageChangeListener
    {
        #region Fields

        private ViewPager viewpager;
        /// <summary>
        /// Held per instance, so each screen's OnPageSelected reads the list its own Init built.
        /// </summary>
        private List<View> viewlist;

        private readonly Android.Graphics.Color _topCurrentColor = Android.Graphics.Color.ParseColor("#323232");
        private readonly Android.Graphics.Color _topNotCurrentColor = Android.Graphics.Color.ParseColor("#999999");

        private TextView tv1;
        private TextView tv2;
        private TextView tv3;
        private TextView tv4;
        private TextView tv5;
        private TextView tv6;
        private TextView tv7;

        protected TextView tvBadge1 { get; private set; }
        protected TextView tvBadge2 { get; private set; }
        protected TextView tvBadge3 { get; private set; }
        protected TextView tvBadge4 { get; private set; }
        protected TextView tvBadge5 { get; private set; }
        protected TextView tvBadge6 { get; private set; }
        protected TextView tvBadge7 { get; private set; }
        protected abstract List<string> Items { get; }

        private ImageView imageView;
        /// <summary>
        /// Half of the pixels lost when the indicator width was rounded down, so offset * 2 + bmpW
        /// gives the exact tab pitch.
        /// </summary>
        private float offset;
        /// <summary>
        /// Last page position the indicator was animated to. It is -1 before any selection, and
        /// after a copy page it is reset to -1 or ItemsCount + 2.
        /// </summary>
        private int currIndex = -1;
        /// <summary>
        /// Indicator width in pixels: the integer part of the screen width divided by the tab
        /// count.
        /// </summary>
        private int bmpW;
        #endregion

        #region Protected Method
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.ViewPager);
        }

        /// <summary>
        /// Page layout that FillViews inflates for every page. The default -1 names no layout, so
        /// subclasses that use FillViews must override it.
        /// </summary>
        protected virtual int LayoutId { get { return -1; } }

        /// <summary>
        /// Called once per built page with its pager position and the 1-based tab number whose
        /// content it shows. The copy pages get the number of the tab they stand for.
        /// </summary>
        protected virtual void AddListViewItem(View view1, int index,int catalog) { }

        #endregion

        #region Private Method
        /// <summary>
        /// Counts only non-null titles, and this count sizes the pages, the indicator and the wrap
        /// logic. Tab k shows Items[k-1] by position, so the two line up when the non-null titles
        /// come first.
        /// </summary>
        private int ItemsCount { get { return Items.Where(s => s != null).Count(); } }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init()
        {
            // All three steps look up views in the layout set in OnCreate, so Init must run after
            // it. The click handlers use the pager built by the first step.
            InitViewPager();
            InitImageView();
            InitClick();
        }

        /// <summary>
        /// 初始化ViewPager
        /// </summary>
        private void InitViewPager()
        {
            viewpager = FindViewById<ViewPager>(Resource.Id.viewpager);
            viewlist = FillViews();
            viewpager.Adapter = new mViewAdapter(viewlist);
            // Position 1 is the first real page. It is set before the listener is attached, so
            // OnPageSelected does not run for it and the indicator stays untranslated, which the
            // animation math treats as the first tab's slot.
            viewpager.CurrentItem = 1;
            viewpager.SetOnPageChangeListener(this);
        }

        protected virtual List<View> FillViews()
        {
            var views = new List<View>();
            var inflater = LayoutInflater.From(this);

            // Builds ItemsCount + 2 pages in all. With 3 titles, page 0 copies tab 3, pages 1 to 3
            // are tabs 1 to 3, and page 4, added after the loop, copies tab 1.
            for (int i = 0; i < ItemsCount + 1; i++)
            {
                if (i == 0)
                {
                    var view = inflater.Inflate(LayoutId, null);
                    AddListViewItem(view, i, ItemsCount);
                    views.Add(view);
                }
                else
                {
                    var view = inflater.Inflate(LayoutId, null);
                    AddListViewItem(view, i, i);
                    views.Add(view);
                }
            }

            var view1 = inflater.Inflate(LayoutId, null);
            AddListViewItem(view1, (ItemsCount + 1),1);
            views.Add(view1);

            return views;
        }

        /// <summary>
        /// 初始化imgview
        /// </summary>
        private void InitImageView()
        {
            DisplayMetrics displayMetrics = new DisplayMetrics();
            WindowManager.DefaultDisplay.GetMetrics(displayMetrics);
            var screenW = displayMetrics.WidthPixels;

            imageView = (ImageView)FindViewById(Resource.Id.img);
            // ItemsCount must be at least 1, since the integer division throws on zero. Example:
            // 1080 px over 7 tabs gives bmpW 154 and offset (154.2857 - 154) / 2, about 0.143.
            bmpW = imageView.LayoutParameters.Width = screenW / ItemsCount;
            offset = (1f * screenW / ItemsCount - bmpW) / 2;
        }

        /// <summary>
        /// 设置文字Button点击
        /// </summary>
        private void InitClick()
        {
            tv1 = FindViewById<TextView>(Resource.Id.textstyle1);
            tvBadge1 = FindViewById<TextView>(Resource.Id.textbadge1);
            // Each of the seven slots shows its title, or hides both the title and its container
            // when the list is shorter or the entry is null.
            if (Items.Count > 0 && Items[0] != null)
            {
                tv1.Text = Items[0];
            }
            else
            {
                FindViewById<RelativeLayout>(Resource.Id.img1).Visibility = ViewStates.Gone;
                tv1.Visibility = ViewStates.Gone;
            }
            tv2 = FindViewById<TextView>(Resource.Id.textstyle2);
            tvBadge2 = FindViewById<TextView>(Resource.Id.textbadge2);
            if (Items.Count > 1 && Items[1] != null)
            {
                tv2.Text = Items[1];
            }
            else
            {
                FindViewById<RelativeLayout>(Resource.Id.img2).Visibility = ViewStates.Gone;
                tv2.Visibility = ViewStates.Gone;
            }
            tv3 = FindViewById<TextView>(Resource.Id.textstyle3);
            tvBadge3 = FindViewById<TextView>(Resource.Id.textbadge3);
            if (Items.Count > 2 && Items[2] != null)
            {
                tv3.Text = Items[2];
            }
            else
            {
                FindViewById<RelativeLayout>(Resource.Id.img3).Visibility = ViewStates.Gone;
                tv3.Visibility = ViewStates.Gone;
            }
            tv4 = FindViewById<TextView>(Resource.Id.textstyle4);
            tvBadge4 = FindViewById<TextView>(Resource.Id.textbadge4);
            if (Items.Count > 3 && Items[3] != null)
            {
                tv4.Text = Items[3];
            }
            else
            {
                FindViewById<RelativeLayout>(Resource.Id.img4).Visibility = ViewStates.Gone;
                tv4.Visibility = ViewStates.Gone;
            }
            tv5 = FindViewById<TextView>(Resource.Id.textstyle5);
            tvBadge5 = FindViewById<TextView>(Resource.Id.textbadge5);
            if (Items.Count > 4 && Items[4] != null)
            {
                tv5.Text = Items[4];
            }
            else
            {
                FindViewById<RelativeLayout>(Resource.Id.img5).Visibility = ViewStates.Gone;
                tv5.Visibility = ViewStates.Gone;
            }
            tv6 = FindViewById<TextView>(Resource.Id.textstyle6);
            tvBadge6 = FindViewById<TextView>(Resource.Id.textbadge6);
            if (Items.Count > 5 && Items[5] != null)
            {
                tv6.Text = Items[5];
            }
            else
            {
                FindViewById<RelativeLayout>(Resource.Id.img6).Visibility = ViewStates.Gone;
                tv6.Visibility = ViewStates.Gone;
            }
            tv7 = FindViewById<TextView>(Resource.Id.textstyle7);
            tvBadge7 = FindViewById<TextView>(Resource.Id.textbadge7);
            if (Items.Count > 6 && Items[6] != null)
            {
                tv7.Text = Items[6];
            }
            else
            {
                FindViewById<RelativeLayout>(Resource.Id.img7).Visibility = ViewStates.Gone;
                tv7.Visibility = ViewStates.Gone;
            }

            // Starts with the first tab highlighted, matching the pager's initial page 1.
            ChangeColor(tv1, tv2, tv3, tv4, tv5, tv6, tv7);

            tv1.Click += (s, e) =>
              {
                  // Tab k maps to page k, since page 0 is the leading copy. The jump is
                  // unanimated, and OnPageSelected still runs for it and moves the indicator.
                  viewpager.SetCurrentItem(1, false);
                  ChangeColor(tv1, tv2, tv3, tv4, tv5, tv6, tv7);
              };
            tv2.Click += (s, e) =>
            {
                viewpager.SetCurrentItem(2, false);
                ChangeColor(tv2, tv1, tv3, tv4, tv5, tv6, tv7);
            };
            tv3.Click += (s, e) =>
            {
                viewpager.SetCurrentItem(3, false);
                ChangeColor(tv3, tv2, tv1, tv4, tv5, tv6, tv7);
            };
            tv4.Click += (s, e) =>
            {
                viewpager.SetCurrentItem(4, false);
                ChangeColor(tv4, tv3, tv2, tv1, tv5, tv6, tv7);
            };
            tv5.Click += (s, e) =>
            {
                viewpager.SetCurrentItem(5, false);
                ChangeColor(tv5, tv4, tv3, tv2, tv1, tv6, tv7);
            };
            tv6.Click += (s, e) =>
            {
                viewpager.SetCurrentItem(6, false);
                ChangeColor(tv6, tv5, tv4, tv3, tv2, tv1, tv7);
            };
            tv7.Click += (s, e) =>
            {
                viewpager.SetCurrentItem(7, false);
                ChangeColor(tv7, tv6, tv5, tv4, tv3, tv2, tv1);
            };
        }

        /// <summary>
        /// 改变Button文字颜色
        /// </summary>
        private void ChangeColor(TextView tv1, TextView tv2, TextView tv3, TextView tv4, TextView tv5, TextView tv6, TextView tv7)
        {
            // Only the first argument is highlighted, so the order of the other six does not
            // matter.
            tv1.SetTextColor(_topCurrentColor);
            tv2.SetTextColor(_topNotCurrentColor);
            tv3.SetTextColor(_topNotCurrentColor);
            tv4.SetTextColor(_topNotCurrentColor);
            tv5.SetTextColor(_topNotCurrentColor);
            tv6.SetTextColor(_topNotCurrentColor);
            tv7.SetTextColor(_topNotCurrentColor);
        }
        #endregion

        #region ViewPager.IOnPageChangeListener Members

        public void OnPageScrollStateChanged(int state)
        {
        }

        public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
        {
        }

        public void OnPageSelected(int position)
        {
            // Landing on a copy page jumps, unanimated, to the real page it mirrors: page 0 goes
            // to the last tab (Count - 2) and the trailing copy goes to tab 1. The pager reports
            // that jump through this same method, so the nested call animates and colors the real
            // page before the rest of this call runs.
            if (position == 0)
            {
                viewpager.SetCurrentItem(viewlist.Count - 2, false);
            }
            else if (position == viewlist.Count - 1)
            {
                viewpager.SetCurrentItem(1, false);
            }

            // Tab pitch in pixels. Every translation below is a multiple of it, measured from the
            // indicator's untranslated place under the first tab.
            float one = offset * 2 + bmpW;

            // After the trailing copy the indicator rests on tab 1, so -1 makes the next move
            // count as rightward. After the leading copy it rests on the last tab, and ItemsCount
            // + 2 makes the next move count as leftward.
            if (currIndex == ItemsCount + 1)
            {
                currIndex = -1;
            }

            if (currIndex == 0)
            {
                currIndex = ItemsCount + 2;
            }

            Animation animation = null;
            // Each branch ends on tab p's slot, one * (p - 1), starting one pitch beside it, so a
            // tab click that skips several tabs still ends in the right place. Example with 3
            // tabs, moving from page 3 to the trailing copy 4: the nested call for page 1 runs
            // first, then this call slides from -one to 0, which is tab 1.
            if (position == ItemsCount + 1)
            {
                animation = new TranslateAnimation(one * -1, one * 0, 0, 0);
            }
            else if (position == 0)
            {
                animation = new TranslateAnimation(one * ItemsCount, one * (ItemsCount - 1), 0, 0);
            }
            else if (currIndex > position)
            {
                animation = new TranslateAnimation(one * position, one * (position - 1), 0, 0);
            }
            else
            {
                animation = new TranslateAnimation(one * (position - 2), one * (position - 1), 0, 0);
            }
            currIndex = position;

            // The indicator's layout never moves, so FillAfter keeps it where the animation ends.
            // This StartAnimation replaces the nested call's animation.
            animation.FillAfter = true;
            animation.Duration = 100;
            imageView.StartAnimation(animation);

            // The trailing copy maps to 0 and the leading copy already is 0, so neither recolors
            // here; the nested call for the real page has already done it.
            switch (position == ItemsCount + 1 ? 0 : position)
            {
                case 1:
                    ChangeColor(tv1, tv2, tv3, tv4, tv5, tv6, tv7);
                    break;
                case 2:
                    ChangeColor(tv2, tv1, tv3, tv4, tv5, tv6, tv7);
                    break;
                case 3:
                    ChangeColor(tv3, tv2, tv1, tv4, tv5, tv6, tv7);
                    break;
                case 4:
                    ChangeColor(tv4, tv2, tv3, tv1, tv5, tv6, tv7);
                    break;
                case 5:
                    ChangeColor(tv5, tv2, tv3, tv4, tv1, tv6, tv7);
                    break;
                case 6:
                    ChangeColor(tv6, tv2, tv3, tv4, tv5, tv1, tv7);
                    break;
                case 7:
                    ChangeColor(tv7, tv2, tv3, tv4, tv5, tv6, tv1);
                    break;
                default:
                    break;
            }
        }

        #endregion

        private class mViewAdapter : PagerAdapter
        {
            private List<View> mlistView;

            public mViewAdapter(List<View> mlistviews)
            {
                this.mlistView = mlistviews;
            }

            public override int Count
            {
                get { return mlistView.Count; }
            }

            /// <summary>
            /// Pages are keyed by the view itself, so the object returned by InstantiateItem is
            /// compared by identity.
            /// </summary>
            public override bool IsViewFromObject(View view, Java.Lang.Object @object)
            {
                return view == @object;
            }

            public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
            {
                // Views are only detached and are kept in the list, so each page keeps its content
                // when the pager adds it again.
                container.RemoveView(mlistView[position]);
            }

            public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
            {
                container.AddView(mlistView[position], 0);
                return mlistView[position];
            }
        }
    }
}
