// Stand-in for the support library's Android.Support.V4.View (ViewPager, PagerAdapter): the pager
// makes its pages from the adapter when shown, shows the current one and tells its
// OnPageChangeListener when the current page changes.
using System.Collections.Generic;
using System.Text;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Java.Lang;

namespace Android.Support.V4.View
{
    public abstract class PagerAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }

        public abstract bool IsViewFromObject(Android.Views.View view, Java.Lang.Object @object);

        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            throw new System.NotSupportedException("Required method instantiateItem was not overridden");
        }

        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            throw new System.NotSupportedException("Required method destroyItem was not overridden");
        }

        public virtual void StartUpdate(Android.Views.View container) { }

        public virtual void FinishUpdate(Android.Views.View container) { }

        public virtual IParcelable SaveState() => null;

        public virtual void RestoreState(IParcelable state, ClassLoader loader) { }
    }

    public class ViewPager : ViewGroup
    {
        public interface IOnPageChangeListener : IJavaObject
        {
            void OnPageScrollStateChanged(int state);
            void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels);
            void OnPageSelected(int position);
        }

        PagerAdapter adapter;
        IOnPageChangeListener listener;
        int current;
        readonly List<Java.Lang.Object> pages = new List<Java.Lang.Object>();

        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public virtual PagerAdapter Adapter
        {
            get => adapter;
            set
            {
                if (adapter != null) DestroyPages();
                adapter = value;
                current = 0;
            }
        }

        public virtual int CurrentItem
        {
            get => current;
            set => SetCurrentItem(value, true);
        }

        public virtual void SetCurrentItem(int item, bool smoothScroll)
        {
            if (adapter == null || adapter.Count == 0) return;
            if (item < 0) item = 0;
            if (item >= adapter.Count) item = adapter.Count - 1;
            if (item == current) return;
            current = item;
            listener?.OnPageScrolled(item, 0, 0);
            listener?.OnPageSelected(item);
            listener?.OnPageScrollStateChanged(0);
        }

        public virtual void SetOnPageChangeListener(IOnPageChangeListener listener) { this.listener = listener; }

        /// <summary>Makes every page through the adapter the first time the pager is shown.</summary>
        void Populate()
        {
            if (adapter == null || pages.Count > 0) return;
            adapter.StartUpdate(this);
            for (int i = 0; i < adapter.Count; i++) pages.Add(adapter.InstantiateItem(this, i));
            adapter.FinishUpdate(this);
        }

        void DestroyPages()
        {
            adapter.StartUpdate(this);
            for (int i = 0; i < pages.Count; i++) adapter.DestroyItem(this, i, pages[i]);
            adapter.FinishUpdate(this);
            pages.Clear();
        }

        internal override IEnumerable<Android.Views.View> ShownChildren()
        {
            Populate();
            if (current >= pages.Count) yield break;
            foreach (var child in base.ShownChildren())
                if (adapter.IsViewFromObject(child, pages[current])) yield return child;
        }

        internal override void DumpDetails(StringBuilder sb)
        {
            sb.Append(" page=").Append(current + 1).Append('/').Append(adapter?.Count ?? 0);
        }
    }
}
