/*
 * Hosts a ViewPager with up to seven text tabs and a sliding indicator image, arranged as a
 * wrap-around carousel. The page list holds one extra page before the first tab and one after the
 * last. Subclasses supply Items for the tab titles, and either override FillViews or provide
 * LayoutId and AddListViewItem to fill the pages. Init must be called once the view exists; it
 * wires the pager, indicator and tab clicks, then starts on page 1. OnPageSelected jumps from
 * either end page to its real counterpart, slides the indicator, highlights the matching tab and
 * passes the position to PageSelected.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using DrariVio.Common;
using Java.Lang;
using Exception = System.Exception;

namespace DrariVio.Common
{
    public abstract class BaseViewPagerFragment : BaseFragment, ViewPager.IOnPageChangeListener
    {
        /// <summary>
        /// Text colors for the selected tab and for the others. ChangeColor gives the first color
        /// to its first argument.
        /// </summary>
        readonly Color topCurrentColor = Color.ParseColor("#323232");
        readonly Color topNotCurrentColor = Color.ParseColor("#999999");

        private ViewPager viewpager;//页卡内容
        private List<View> viewlist;// Tab页面列表
        /// <summary>
        /// Default page builder for subclasses that only provide LayoutId and AddListViewItem. It
        /// inflates ItemsCount + 2 pages and passes each its pager index and the tab it shows. With
        /// three tabs the (index, catalog) pairs are (0,3), (1,1), (2,2), (3,3), (4,1), so the ends
        /// repeat the last and first tabs.
        /// </summary>
        protected virtual List<View> FillViews()
        {
            List<View> views = new List<View>();
            var inflater = LayoutInflater.From(Activity);
            var firstView = inflater.Inflate(LayoutId, null);
            AddListViewItem(firstView, 0, ItemsCount);
            views.Add(firstView);
            for (var i = 1;i<ItemsCount+1;i++)
            {
                var view = inflater.Inflate(LayoutId, null);
                AddListViewItem(view, i, i);
                views.Add(view);
            };
            var lastView = inflater.Inflate(LayoutId, null);
            AddListViewItem(lastView, ItemsCount+1, 1);
            views.Add(lastView);

            return views;
        }

        /// <summary>
        /// Badge views beside each tab title. They are assigned in InitClick, so they are null
        /// until Init has run and usable by subclasses afterwards.
        /// </summary>
        protected TextView tvBadge1 { get; private set; }
        protected TextView tvBadge2 { get; private set; }
        protected TextView tvBadge3 { get; private set; }
        protected TextView tvBadge4 { get; private set; }
        protected TextView tvBadge5 { get; private set; }
        protected TextView tvBadge6 { get; private set; }
        protected TextView tvBadge7 { get; private set; }

        /// <summary>
        /// Tab titles in tab order. A missing or null entry hides that tab, and at most seven are
        /// shown.
        /// </summary>
        protected abstract List<string> Items { get; }

        /// <summary>
        /// Every lookup in Init goes through View, so it depends on this layout containing the
        /// pager, the indicator and the tab views.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup p1, Bundle p2)
        {
            return inflater.Inflate(Resource.Layout.layout_viewpager, null);
        }

        /// <summary>
        /// 页数
        /// </summary>
        private int ItemsCount
        {
            // Counts the non-null titles, calling Items again on every read. This number drives
            // the page arithmetic, the indicator width and the wrap checks.
            get { return Items.Where(s => s != null).Count(); }
        }

        /// <summary>
        /// Order matters: pages and adapter first, then the indicator width from ItemsCount, then
        /// labels and click handlers. The pager then moves to page 1, the first real tab, because
        /// page 0 is the copy of the last tab.
        /// </summary>
        public void Init()
        {
            InitViewPager();
            InitImageView();
            InitClick();

            viewpager.CurrentItem = 1;
        }

        private void InitViewPager()
        {
            // Views are built once by FillViews and held in viewlist. The adapter and
            // OnPageSelected both index into that same list.
            this.viewpager = View.FindViewById<ViewPager>(Resource.Id.viewpager);
            viewlist = FillViews();
            this.viewpager.Adapter = new mViewAdapter(viewlist);
            //绑定回调  
            this.viewpager.SetOnPageChangeListener(this);
        }

        /// <summary>
        /// Pager adapter over a fixed list of prebuilt views. It never inflates; it adds the view
        /// for a position to the container and returns that view as the page key, which is why
        /// IsViewFromObject compares by reference.
        /// </summary>
        private class mViewAdapter : PagerAdapter
        {

            List<View> mlistView;

            public mViewAdapter(List<View> mlistviews)
            {
                mlistView = mlistviews;
            }

            public override int Count
            {
                get
                {
                    return mlistView.Count;
                }
            }

            public override bool IsViewFromObject(View view, Object @object)
            {
                return view == @object;
            }

            public override void DestroyItem(ViewGroup container, int position, Object @object)
            {
                // Removes the view by its list position. This is the same view InstantiateItem
                // returned as @object.
                container.RemoveView(mlistView[position]);
            }

            public override Object InstantiateItem(ViewGroup container, int position)
            {
                container.AddView(mlistView[position], 0);
                return mlistView[position];
            }
        }

        /// <summary>
        /// Indicator image that OnPageSelected slides between tab slots. Its width is set in
        /// InitImageView.
        /// </summary>
        ImageView imageView;

        /// <summary>
        /// 动画图片偏移量
        /// </summary>
        private float offset;

        /// <summary>
        /// 动画图片宽度
        /// </summary>
        private int bmpW;

        private void InitImageView()
        {
            DisplayMetrics dm = new DisplayMetrics();
            Activity.WindowManager.DefaultDisplay.GetMetrics(dm);
            int widthPixels = dm.WidthPixels;

            imageView = (ImageView)View.FindViewById(Resource.Id.imageView);
            // The indicator width is the screen width divided by the tab count, in whole pixels;
            // for example, 1080 px and 3 tabs give 360. With no non-null titles, this integer
            // division throws.
            bmpW = imageView.LayoutParameters.Width = widthPixels / ItemsCount;

            // offset is half the fraction lost by the integer division. For 1081 px and 3 tabs,
            // bmpW is 360 and offset is (360.333 - 360) / 2 ≈ 0.167, so offset * 2 + bmpW equals
            // one tab's exact width.
            offset = (widthPixels / (float)ItemsCount - bmpW) / 2f;
        }

        TextView tv1, tv2, tv3, tv4, tv5, tv6, tv7;
        /// <summary>
        /// The last selected pager position. The starting value -1 makes the first selection count
        /// as a forward move.
        /// </summary>
        private int currIndex = -1;

        /// <summary>
        /// Each of the seven label slots shows Items[i], or is hidden together with its container
        /// when the title is missing or null. Clicking label i selects pager page i + 1 without
        /// smooth scrolling, because page 0 is the leading copy.
        /// </summary>
        private void InitClick()
        {
            tv1 = View.FindViewById<TextView>(Resource.Id.TextView01);
            tvBadge1 = View.FindViewById<TextView>(Resource.Id.tvTopBadge1);
            if (Items.Count > 0 && Items[0] != null)
            {
                tv1.Text = Items[0];
            }
            else
            {
                View.FindViewById<RelativeLayout>(Resource.Id.RelativeLayout01).Visibility = ViewStates.Gone;
                tv1.Visibility = ViewStates.Gone;
            }
            tv2 = View.FindViewById<TextView>(Resource.Id.TextView02);
            tvBadge2 = View.FindViewById<TextView>(Resource.Id.tvTopBadge2);
            if (Items.Count > 1 && Items[1] != null)
            {
                tv2.Text = Items[1];
            }
            else
            {
                View.FindViewById<RelativeLayout>(Resource.Id.RelativeLayout02).Visibility = ViewStates.Gone;
                tv2.Visibility = ViewStates.Gone;
            }
            tv3 = View.FindViewById<TextView>(Resource.Id.TextView03);
            tvBadge3 = View.FindViewById<TextView>(Resource.Id.tvTopBadge3);
            if (Items.Count > 2 && Items[2] != null)
            {
                tv3.Text = Items[2];
            }
            else
            {
                View.FindViewById<RelativeLayout>(Resource.Id.RelativeLayout03).Visibility = ViewStates.Gone;
                tv3.Visibility = ViewStates.Gone;
            }
            tv4 = View.FindViewById<TextView>(Resource.Id.TextView04);
            tvBadge4 = View.FindViewById<TextView>(Resource.Id.tvTopBadge4);
            if (Items.Count > 3 && Items[3] != null)
            {
                tv4.Text = Items[3];
            }
            else
            {
                View.FindViewById<RelativeLayout>(Resource.Id.RelativeLayout04).Visibility = ViewStates.Gone;
                tv4.Visibility = ViewStates.Gone;
            }
            tv5 = View.FindViewById<TextView>(Resource.Id.TextView05);
            tvBadge5 = View.FindViewById<TextView>(Resource.Id.tvTopBadge5);
            if (Items.Count > 4 && Items[4] != null)
            {
                tv5.Text = Items[4];
            }
            else
            {
                View.FindViewById<RelativeLayout>(Resource.Id.RelativeLayout05).Visibility = ViewStates.Gone;
                tv5.Visibility = ViewStates.Gone;
            }
            tv6 = View.FindViewById<TextView>(Resource.Id.TextView06);
            tvBadge6 = View.FindViewById<TextView>(Resource.Id.tvTopBadge6);
            if (Items.Count > 5 && Items[5] != null)
            {
                tv6.Text = Items[5];
            }
            else
            {
                View.FindViewById<RelativeLayout>(Resource.Id.RelativeLayout06).Visibility = ViewStates.Gone;
                tv6.Visibility = ViewStates.Gone;
            }
            tv7 = View.FindViewById<TextView>(Resource.Id.TextView07);
            tvBadge7 = View.FindViewById<TextView>(Resource.Id.tvTopBadge7);
            if (Items.Count > 6 && Items[6] != null)
            {
                tv7.Text = Items[6];
            }
            else
            {
                View.FindViewById<RelativeLayout>(Resource.Id.RelativeLayout07).Visibility = ViewStates.Gone;
                tv7.Visibility = ViewStates.Gone;
            }

            // Starts with the first tab highlighted, matching page 1, which Init selects
            // afterwards.
            ChangeColor(tv1, tv2, tv3, tv4, tv5, tv6, tv7);

            this.tv1.Click += delegate
                {
                    this.viewpager.SetCurrentItem(1, false);
                    ChangeColor(tv1, tv2, tv3, tv4, tv5, tv6, tv7);
                };

            this.tv2.Click += delegate
                {
                    this.viewpager.SetCurrentItem(2, false);
                    ChangeColor(tv2, tv1, tv3, tv4, tv5, tv6, tv7);
                };

            this.tv3.Click += delegate
                {
                    this.viewpager.SetCurrentItem(3, false);
                    ChangeColor(tv3, tv2, tv1, tv4, tv5, tv6, tv7);
                };

            this.tv4.Click += delegate
                {
                    this.viewpager.SetCurrentItem(4, false);
                    ChangeColor(tv4, tv3, tv2, tv1, tv5, tv6, tv7);
                };

            this.tv5.Click += delegate
                {
                    this.viewpager.SetCurrentItem(5, false);
                    ChangeColor(tv5, tv4, tv3, tv2, tv1, tv6, tv7);
                };

            this.tv6.Click += delegate
                {
                    this.viewpager.SetCurrentItem(6, false);
                    ChangeColor(tv6, tv5, tv4, tv3, tv2, tv1, tv7);
                };

            this.tv7.Click += delegate
                {
                    this.viewpager.SetCurrentItem(7, false);
                    ChangeColor(tv7, tv6, tv5, tv4, tv3, tv2, tv1);
                };
        }

        /// <summary>
        /// Highlights only the first argument. Callers pass the selected tab first and the other
        /// six in any order.
        /// </summary>
        private void ChangeColor(TextView tv1, TextView tv2, TextView tv3, TextView tv4, TextView tv5, TextView tv6, TextView tv7)
        {
            tv1.SetTextColor(topCurrentColor);
            tv2.SetTextColor(topNotCurrentColor);
            tv3.SetTextColor(topNotCurrentColor);
            tv4.SetTextColor(topNotCurrentColor);
            tv5.SetTextColor(topNotCurrentColor);
            tv6.SetTextColor(topNotCurrentColor);
            tv7.SetTextColor(topNotCurrentColor);
        }

        #region ViewPage回调方法

        public void OnPageScrollStateChanged(int state)
        {

        }

        public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
        {

        }

        /// <summary>
        /// Layout used by the base FillViews. A subclass that relies on that FillViews has to
        /// override it.
        /// </summary>
        protected virtual int LayoutId
        {
            get { return -1; }
        }

        /// <summary>
        /// Called once per page by the base FillViews, with the pager index and the 1-based tab
        /// number that page shows.
        /// </summary>
        protected virtual void AddListViewItem(View view1, int index, int catalog)
        {
            
        }

        /// <summary>
        /// Subclass hook run at the end of OnPageSelected with the raw position, including the end
        /// pages 0 and Count - 1.
        /// </summary>
        protected virtual void PageSelected(int position)
        {
            
        }

        /// <summary>
        /// ViewPage页面选中时回调
        /// </summary>  
        public void OnPageSelected(int position)
        {
            // Wrap-around: landing on the leading copy jumps to the real last-tab page (Count -
            // 2), and landing on the trailing copy jumps to page 1. With five views, 0 goes to 3
            // and 4 goes to 1.
            if (position == 0)
            {
                viewpager.SetCurrentItem(viewlist.Count - 2, false);
            }
            else if (position == viewlist.Count - 1)
            {
                viewpager.SetCurrentItem(1, false);
            }

            // One tab's width in pixels. Indicator slot k, which belongs to tab k + 1, starts at k
            // times this value.
            float screenWidthScale = offset * 2 + bmpW;
            // These remaps prepare currIndex for the direction test below. After the trailing copy
            // it becomes -1, so the next move reads as forward. After the leading copy it becomes
            // ItemsCount + 2, so the next move reads as backward.
            if (currIndex == ItemsCount + 1)
            {
                currIndex = -1;
            }

            if (currIndex == 0)
            {
                currIndex = ItemsCount + 2;
            }

            Animation animation;
            
            // Each branch slides the indicator into slot position - 1. The trailing copy comes
            // from one slot left of the first into slot 0, and the leading copy comes from past
            // the last slot into the last. Otherwise a backward move starts at slot position and a
            // forward move at position - 2. For example, with three 360 px tabs, page 1 to 2
            // animates x from 0 to 360, and page 3 to 2 animates from 720 to 360.
            if (position == ItemsCount + 1)
            {
                animation = new TranslateAnimation(screenWidthScale * -1 + 0, screenWidthScale * 0, 0, 0);
            }
            else if (position == 0)
            {
                animation = new TranslateAnimation(screenWidthScale * ItemsCount + 0, screenWidthScale * (ItemsCount-1), 0, 0);
            }
            else if (currIndex > position)
            {
                animation = new TranslateAnimation(screenWidthScale * position, screenWidthScale * (position - 1), 0, 0);
            }
            else
            {
                animation = new TranslateAnimation(screenWidthScale * (position - 2), screenWidthScale * (position - 1), 0, 0);
            }
            currIndex = position;
            // FillAfter keeps the indicator at its end position after the 100 ms animation instead
            // of letting it snap back.
            animation.FillAfter = true;
            animation.Duration = 100;
            imageView.StartAnimation(animation);

            // The trailing copy maps to 0 and, like position 0, falls to default, so the end pages
            // leave the tab colors unchanged in this call. Pages 1 to 7 highlight their own tab.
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

            PageSelected(position);
        }

        #endregion
    }
}
