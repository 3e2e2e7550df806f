/*
 * Generic list adapter that takes its items and count from a BasicDataSource and leaves the row
 * layout and binding to subclasses through LayoutId and SetView. Assigning DataSource registers
 * the adapter as the source's View, so the source can call NotifyChanged to redraw the list.
 */
namespace DrariVio.Common
{
    using Android.App;
    using Android.Views;
    using Android.Widget;
    using Com.Umeng.Analytics;

    public abstract class BasicListAdapter<T> : BaseAdapter<T>, IViewSource
    {
        #region Fields

        /// <summary>
        /// Assigning this field directly skips the registration that the DataSource setter
        /// performs.
        /// </summary>
        public BasicDataSource<T> _dataSource;

        #endregion

        #region Properties

        protected abstract int LayoutId { get; }

        #endregion


        #region Methods

        public abstract void SetView(int position, T item, View view);

        #endregion


        #region Properties

        public BasicDataSource<T> DataSource
        {
            get { return this._dataSource; }

            set
            {
                this._dataSource = value;
                if (this._dataSource != null)
                {
                    // A null source is stored without registration.
                    this._dataSource.View = this;
                }
            }
        }

        public override T this[int position]
        {
            get
            {
                // The indexer and Count both read DataSource, so it must be set before the list
                // asks for rows.
                return this.DataSource.Data[position];
            }
        }

        public override int Count
        {
            get
            {
                return this.DataSource.Data.Count;
            }
        }


        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = this[position];

            if (convertView == null)
            {
                // Recycled rows are reused as they are. New ones are inflated from the application
                // context with no parent, and every row is then rebound through SetView.
                convertView = LayoutInflater.FromContext(Application.Context).Inflate(LayoutId, null);
            }

            SetView(position, item, convertView);

            return convertView;
        }

        public override long GetItemId(int position)
        {
            // The id is the position, which click handlers cast back to an index into the adapter.
            return position;
        }

        #endregion

        #region IViewSource Members

        public void NotifyChanged()
        {
            NotifyDataSetChanged();
        }

        #endregion
    }
}
