// Stand-in for Android's adapter views (Android.Widget AdapterView, AbsListView,
// ListView): a list fills itself from its adapter when shown (DumpTree) or when an item is
// pressed, keeping the row views as children so ids inside rows can be found. Its empty view
// shows while the adapter is empty. Plumbing for the host: PerformItemClick(int) and
// PerformItemLongClick(int) (a long press shows the registered context menu).
using System;
using System.Collections.Generic;
using System.Text;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public enum ScrollState { TouchScroll = 1, Fling = 2 }

    public enum TranscriptMode { Disabled = 0, AlwaysScroll = 2 }

    public abstract class AdapterView : ViewGroup
    {
        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id)
            {
                Parent = parent; View = view; Position = position; Id = id;
            }

            public AdapterView Parent { get; private set; }
            public View View { get; private set; }
            public int Position { get; private set; }
            public long Id { get; private set; }
        }

        public class AdapterContextMenuInfo : Java.Lang.Object, IContextMenuContextMenuInfo
        {
            public AdapterContextMenuInfo(View targetView, int position, long id)
            {
                TargetView = targetView; Position = position; Id = id;
            }

            public View TargetView { get; set; }
            public int Position { get; set; }
            public long Id { get; set; }
        }

        View emptyView;

        protected AdapterView(Context context) : base(context) { }

        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        public virtual View EmptyView
        {
            get => emptyView;
            set { emptyView = value; UpdateEmptyStatus(); }
        }

        internal abstract IAdapter RawAdapter { get; }

        /// <summary>Shows the empty view instead of the list while the adapter is empty.</summary>
        internal void UpdateEmptyStatus()
        {
            if (emptyView == null) return;
            bool empty = RawAdapter == null || RawAdapter.Count == 0;
            emptyView.Visibility = empty ? ViewStates.Visible : ViewStates.Gone;
            Visibility = empty ? ViewStates.Gone : ViewStates.Visible;
        }

        public virtual bool PerformItemClick(View view, int position, long id)
        {
            var handler = ItemClick;
            if (handler == null) return false;
            handler(this, new ItemClickEventArgs(this, view, position, id));
            return true;
        }

        /// <summary>Host plumbing: taps the row at a position (filling the list first); a row the
        /// adapter disables (a section header) takes no tap.</summary>
        public bool PerformItemClick(int position)
        {
            var row = RowAt(position);
            if (RawAdapter is IListAdapter list && !list.IsEnabled(position)) return false;
            return PerformItemClick(row, position, RawAdapter.GetItemId(position));
        }

        /// <summary>Host plumbing: long-presses the row at a position, which shows the context
        /// menu registered for this list with an AdapterContextMenuInfo.</summary>
        public bool PerformItemLongClick(int position)
        {
            var row = RowAt(position);
            return ShowContextMenu(new AdapterContextMenuInfo(row, position, RawAdapter.GetItemId(position)));
        }

        internal abstract View RowAt(int position);
    }

    public abstract class AbsListView : AdapterView
    {
        public class ScrollEventArgs : EventArgs
        {
            public ScrollEventArgs(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount)
            {
                View = view; FirstVisibleItem = firstVisibleItem; VisibleItemCount = visibleItemCount; TotalItemCount = totalItemCount;
            }

            public AbsListView View { get; private set; }
            public int FirstVisibleItem { get; private set; }
            public int VisibleItemCount { get; private set; }
            public int TotalItemCount { get; private set; }
        }

        public class ScrollStateChangedEventArgs : EventArgs
        {
            public ScrollStateChangedEventArgs(AbsListView view, ScrollState scrollState) { View = view; ScrollState = scrollState; }

            public AbsListView View { get; private set; }
            public ScrollState ScrollState { get; private set; }
        }

        IListAdapter adapter;
        bool stale = true;
        readonly List<View> rows = new List<View>();

        protected AbsListView(Context context) : base(context) { }

        protected AbsListView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<ScrollEventArgs> Scroll;

        public event EventHandler<ScrollStateChangedEventArgs> ScrollStateChanged;

        public virtual Color CacheColorHint { get; set; }

        public virtual TranscriptMode TranscriptMode { get; set; }

        internal override IAdapter RawAdapter => adapter;

        public virtual IListAdapter Adapter
        {
            get => adapter;
            set
            {
                if (adapter is BaseAdapter old) old.DataSetChanged -= OnDataSetChanged;
                adapter = value;
                if (adapter is BaseAdapter now) now.DataSetChanged += OnDataSetChanged;
                OnDataSetChanged();
            }
        }

        void OnDataSetChanged()
        {
            stale = true;
            UpdateEmptyStatus();
        }

        /// <summary>Asks the adapter for every row (convertView null) and keeps them as children.
        /// The whole list counts as visible, so Scroll then reports the last row visible.</summary>
        internal void Fill()
        {
            if (!stale) return;
            stale = false;
            foreach (var r in rows) RemoveView(r);
            rows.Clear();
            int count = adapter?.Count ?? 0;
            for (int i = 0; i < count; i++)
            {
                var row = adapter.GetView(i, null, this);
                rows.Add(row);
                if (row != null)
                {
                    row.Parent?.RemoveView(row);
                    AddView(row);
                }
            }
            Scroll?.Invoke(this, new ScrollEventArgs(this, 0, count, count));
        }

        internal override View RowAt(int position)
        {
            Fill();
            if (position < 0 || position >= rows.Count)
                throw new ArgumentOutOfRangeException(nameof(position), "the list has " + rows.Count + " rows");
            return rows[position];
        }

        public virtual void SetSelection(int position) { Fill(); }

        public override void DumpTree(StringBuilder sb, int indent)
        {
            if (Visibility != ViewStates.Visible) return;
            Fill();
            base.DumpTree(sb, indent);
        }

        internal override void DumpDetails(StringBuilder sb)
        {
            sb.Append(" rows=").Append(rows.Count);
        }

        internal override void DumpChildren(StringBuilder sb, int indent)
        {
            // Rows are printed with their position; any other children as they are.
            foreach (var child in ShownChildren())
            {
                int at = rows.IndexOf(child);
                if (at >= 0) sb.Append(' ', indent * 2).Append('[').Append(at).Append("]\n");
                child.DumpTree(sb, at >= 0 ? indent + 1 : indent);
            }
        }
    }

    public class ListView : AbsListView
    {
        public ListView(Context context) : base(context) { }

        public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public virtual Drawable Divider { get; set; }
    }
}
