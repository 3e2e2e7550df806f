/*
 * Supplies the conversation list. Sync asks RepositoryService to sync records. Load orders
 * RepositoryService.NowRecords by latest activity and pins the Department and Feedback scopes to
 * the top. Iterate filters the list by Topic or Message text. IsNeedSync starts true and callers
 * can switch it off.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DrariVio.Common;
using DrariVio.Models;
using DrariVio.Services;

namespace DrariVio.DataSources
{
    /// <summary>
    /// 对话列表数据源
    /// </summary>
    public class NowRecordsDataSource : BasicDataSource<Record>
    {
        public Func<string> SearchTextGetter
        {
            get;
            set;
        }

        #region 重写的方法

        bool _isNeedSync = true;

        public override bool IsNeedSync
        {
            get
            {
                return _isNeedSync;
            }
            set
            {
                _isNeedSync = value;
            }
        }
        /// <summary>
        /// 同步数据
        /// </summary>
        /// <returns></returns>
        protected async override Task Sync()
        {
            await RepositoryService.SyncRecordAsync();
        }

        protected override async Task<IList<Record>> Load()
        {
            var records = RepositoryService.NowRecords;

            // Each record is keyed by its last chat's CreateTime, or by its own CreateTime when it
            // has no last chat, newest first. ToList builds a new list, so the moves below leave
            // NowRecords unchanged.
            records = (from i in records
                       orderby i.LastChat == null ? i.CreateTime : i.LastChat.CreateTime descending
                       select i).ToList();

            if (records.Exists(r => r.Scope == Scope.Department))
            {
                // Single throws if more than one record has Department scope, so at most one such
                // record is expected.
                var record = records.Single(r => r.Scope == Scope.Department);
                records.Remove(record);
                records.Insert(0, record);
            }

            // This runs after the Department step, so when both exist Feedback ends at index 0 and
            // Department at index 1; for example, [A, Dept, Fb] becomes [Fb, Dept, A].
            if (records.Exists(r => r.Scope == Scope.Feedback))
            {
                var record = records.Single(r => r.Scope == Scope.Feedback);
                records.Remove(record);
                records.Insert(0, record);
            }

            return records;
        }

        protected override IEnumerable<Record> Iterate(IEnumerable<Record> list)
        {
            if (this.SearchTextGetter != null)
            {
                var searchText = this.SearchTextGetter();

                // Null or empty text returns the list unchanged; otherwise a case-sensitive
                // substring match on Topic or Message decides which records stay.
                if (!String.IsNullOrEmpty(searchText))
                {
                    list = list.Where(i => i.Topic.Contains(searchText) || i.Message.Contains(searchText));
                }
            }

            return list;
        }
        #endregion
    }
}
