/*
 * Uses the same lazy load, cache and busy pattern as the flat data source, applied to a list of
 * sections that each hold their own item list. Load supplies the section list as Source. Data is
 * rebuilt from it by passing each section's items through Iterate and dropping sections left with
 * no items. GetDataAsync calls Refresh once Load completes, and Sync runs after that first load
 * only when IsNeedSync is set.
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
    /// <typeparam name="TSection"></typeparam>
    /// <typeparam name="TItem"></typeparam>
    public abstract class BasicSectionDataSource<TSection, TItem>
    {
        // ReSharper disable InconsistentNaming
        public List<KeyValuePair<TSection, List<TItem>>> _data;
        // ReSharper restore InconsistentNaming
        private List<KeyValuePair<TSection, List<TItem>>> _source;
        bool _isBusy;
        public Action<bool> OnBusy;

        protected abstract Task<List<KeyValuePair<TSection, List<TItem>>>> Load();

        public List<KeyValuePair<TSection, List<TItem>>> Data
        {
            get
            {
                // For example, Source [(A,[1,2]),(B,[3])] with an Iterate that keeps only even
                // items gives Data [(A,[2])]. B is dropped because its filtered list is empty. The
                // result stays cached until Refresh clears it.
                if (_source == null || _data == null)
                {
                    // While the first load is pending, Source is null and an empty list is
                    // returned. Since _source stays null, the next read checks again.
                    if (Source == null)
                    {
                        _data = new List<KeyValuePair<TSection, List<TItem>>>();
                        return _data;
                    }

                    // 项目为空时，应从数据集中移除数据项
                    _data = Source.Select(p => new KeyValuePair<TSection, List<TItem>>(p.Key, Iterate(p.Key, p.Value).ToList())).Where(p => p.Value.Count > 0).ToList();
                }
                return _data;
            }
            private set
            {
                _data = value;
            }
        }

        public List<KeyValuePair<TSection, List<TItem>>> Source
        {
            get
            {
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

        public virtual bool IsNeedSync { get; set; }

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

        /// <summary>
        /// The IsBusy guard makes repeated lazy reads start only one Load. Refresh runs before
        /// Sync, so the View is notified of the loaded sections before any Sync runs.
        /// </summary>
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

        /// <summary>
        /// This is called once per section with its key, so an override can filter items by
        /// section. Returning no items removes that section from Data.
        /// </summary>
        protected virtual IEnumerable<TItem> Iterate(TSection section, IEnumerable<TItem> items)
        {
            return items;
        }

        // 以上是FMY特制

        public async void Reload()
        {
            // Replaces Source without the IsBusy guard, then Refresh drops the Data that was
            // cached from the old sections.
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
        /// Applies Sync, then rebuilds Data from the current Source without calling Load.
        /// </summary>
        public async Task SyncRefresh()
        {
            await Sync();
            Refresh();
        }

        protected BasicSectionDataSource()
        {
        }
    }
}
