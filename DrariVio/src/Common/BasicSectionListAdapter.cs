/*
 * Base adapter for a ListView whose rows are grouped into sections, each shown as one header row
 * followed by its item rows. Subclasses supply the two layouts and the two bind methods. The
 * adapter turns the data source's Data, a sequence of section keys each with an item list, into
 * flat positions by walking it in order. Count and the position lookup walk it the same way, so
 * the order of Data sets the order of the sections. Assigning DataSource registers this adapter as
 * the source's View.
 */
using System;
using System.Linq;
using Android.Widget;
using Android.Views;
using Android.App;

namespace DrariVio.Common
{
    public abstract class BasicSectionListAdapter<TDataSource, TSection, TItem> : BaseAdapter, IViewSource
        where TDataSource : BasicSectionDataSource<TSection, TItem>
    {
        public TDataSource _dataSource;

        protected abstract int SectionLayoutId { get; }

        protected abstract int ItemLayoutId { get; }

        public abstract void SetSectionView(int position, TSection section, View view);

        public abstract void SetItemView(int position, TSection section, TItem item, View view);

        public TDataSource DataSource
        {
            get
            {
                return _dataSource;
            }
            set
            {
                _dataSource = value;
                // Setting null only clears the field and leaves the old source's View as it was.
                if (_dataSource != null)
                {
                    _dataSource.View = this;
                }
            }
        }

        public TItem this[int position]
        {
            get
            {
                TSection section;
                TItem item;
                GetItemViewType(position, out section, out item);
                return item;
            }
        }

        public override int Count
        {
            get
            {
                TDataSource dataSource = this.DataSource; // thread-safe access to the value of the DataSource property in case it is changed by the user on another thread
                // Each section adds one extra row for its header: sections with 2, 0 and 3 items
                // give 3 + 1 + 4 = 8 rows.
                return (dataSource.Data.Sum(l => l.Value.Count + 1));
            }
        }

        public override long GetItemId(int position)
        {
            // Ids are just the flattened positions, so header rows are counted in them too.
            return position;
        }

        /// <summary>
        /// This must cover both values that GetItemViewType returns, 0 for items and 1 for headers.
        /// </summary>
        public override int ViewTypeCount { get { return 2; } }

        // 1.列表由多个Section组成，每一个Section由Section和Items组成
        // 2.每个Section，包含一个Section项和多个Item项
        // 3.Section项的视图类型为1，Item项的视图类型为0
        public int GetItemViewType(int position, out TSection section, out TItem item)
        {
            TDataSource dataSource = this.DataSource; // thread-safe access to the value of the DataSource property in case it is changed by the user on another thread

            // With sections of 2, 0 and 3 items, position 5 moves past the first section (5 - 3 =
            // 2) and the empty one (2 - 1 = 1), then lands on item index 0 of the third section.
            // Position 3 is the empty section's header.
            foreach (var l in dataSource.Data)
            {
                if (position == 0)
                {
                    section = l.Key;

                    // 分组项
                    item = default(TItem);
                    return 1;
                }

                var sectionCount = l.Value.Count + 1;
                if (position < sectionCount)
                {
                    section = l.Key;

                    // 子项
                    item = l.Value[position - 1];
                    return 0;
                }

                position -= sectionCount;
            }

            // Reached when position is at or beyond Count.
            throw new IndexOutOfRangeException();
        }

        public override int GetItemViewType(int position)
        {
            TSection section;
            TItem item;
            return GetItemViewType(position, out section, out item);
        }

        public override bool AreAllItemsEnabled()
        {
            // Returning false makes the ListView ask IsEnabled for each row, so header rows cannot
            // be selected or clicked.
            return false;
        }

        public override bool IsEnabled(int position)
        {
            return this.GetItemViewType(position) == 0;
        }

        public override Java.Lang.Object GetItem(int position)
        {
            // Rows are not exposed through GetItem; the typed indexer is used instead, and it
            // gives default(TItem) for header rows.
            return null;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            TSection section;
            TItem item;
            var viewType = this.GetItemViewType(position, out section, out item);
            if (viewType == 1)
            {
                // ListView only hands back a recycled view of the same view type, so a header view
                // is never bound as an item.
                if (convertView == null)
                {
                    convertView = LayoutInflater.FromContext(Application.Context).Inflate(SectionLayoutId, null);

                }
                SetSectionView(position, section, convertView);
            }

            if (viewType == 0)
            {
                if (convertView == null)
                {
                    convertView = LayoutInflater.FromContext(Application.Context).Inflate(ItemLayoutId, null);
                }
                SetItemView(position, section, item, convertView);
            }
            return convertView;
        }

        public void NotifyChanged()
        {
            this.NotifyDataSetChanged();
        }
    }
}
