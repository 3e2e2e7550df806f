/*
 * Loads a list through the subclass's Load, keeps it as Source, and serves a cached copy passed
 * through Iterate as Data. The first read of Data or Source starts a background load. Until it
 * finishes, Data gives an empty list and Source gives null. When Load completes, Refresh clears
 * the cache and tells View to redraw, so the next Data read runs Iterate over the new Source.
 * IsBusy stops a second lazy load and reports changes through OnBusy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace DrariVio.Common
{
    /// <summary>
    /// 从数据库查询本地数据使用
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public abstract class BasicDataSource<T>
    {
        // ReSharper disable InconsistentNaming
        public IList<T> _data;
        // ReSharper restore InconsistentNaming
        private IList<T> _source;
        bool _isBusy;
        public Action<bool> OnBusy;

        protected abstract Task<IList<T>> Load();

        public IList<T> Data
        {
            get
            {
                // Data is rebuilt only after Refresh has cleared the cache or while nothing has
                // loaded yet; otherwise the same list instance is returned.
                if (_source == null || _data == null)
                {
                    // Reading Source here is what starts the first load. The empty list is not
                    // kept for long, because _source stays null until Load ends and the next read
                    // checks again.
                    if (Source == null)
                    {
                        _data = new List<T>();
                        return _data;
                    }
                    _data = Iterate(Source).ToList();
                }
                return _data;
            }
            private set
            {
                _data = value;
            }
        }

        public IList<T> Source
        {
            get
            {
                // GetDataAsync is fire-and-forget, so this usually returns null on the first call.
                // Its IsBusy check keeps repeated reads from starting more loads.
                if (_source == null)
                    GetDataAsync();
                return _source;
            }
            private set
            {
                _source = value;
            }
        }

        /// <summary>
        /// IView.NotifyChanged()
        /// </summary>
        public IViewSource View { get; set; }

        /// <summary>
        /// 表示当前是否正在查询数据库, FMY特有属性
        /// </summary>
        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                _isBusy = value;
                if (OnBusy != null)
                    OnBusy(value);
            }
        }

        public virtual bool IsNeedSync { get; set; }

        async void GetDataAsync()
        {
            if (IsBusy)
                return;
            IsBusy = true;
            var d = Source = await Load();

            Refresh(); //可能数据发生变化

            if (IsNeedSync)
            {
                await Sync();
                IsNeedSync = false;
            }
            IsBusy = false;
        }

        protected virtual Task Sync()
        {
            return Task.FromResult(0);
        }

        protected virtual IEnumerable<T> Iterate(IEnumerable<T> source)
        {
            return source;
        }

        // 以上是FMY特制

        public async void Reload()
        {
            // Unlike the lazy path, this loads without checking or setting IsBusy, then drops the
            // cached Data.
            var d = Source = await Load(); // _source == null （只要进行赋值操作，就交互Data）
            Refresh();
        }

        public void Refresh()
        {
            Data = null; //重新获取Data
            if (View != null)
                View.NotifyChanged();
        }

        /// <summary>
        /// Runs Sync, then rebuilds Data from the existing Source without calling Load again.
        /// </summary>
        public async Task SyncRefresh()
        {
            await Sync();
            Refresh();
        }

        protected BasicDataSource()
        {
        }
    }
}
