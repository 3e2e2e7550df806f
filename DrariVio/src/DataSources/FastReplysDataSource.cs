/*
 * Keeps the quick-reply list in step with the local database. Each change is written through
 * DbService first and then applied to the in-memory Source list. Load reads all stored replies
 * newest first by CreateTime.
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
    /// 快速回复列表数据源
    /// </summary>
    public class FastReplysDataSource : BasicDataSource<FastReply>
    {
        protected async override Task<IList<FastReply>> Load()
        {
            var fastReplys = DbService.GetFastReplys();

            return (from f in fastReplys
                    orderby f.CreateTime descending
                    select f).ToList();
        }

        public void AddFastReply(string text)
        {
            var fastReply = new FastReply()
            {
                Text = text,
                CreateTime = DateTime.Now,
                UpdateTime = DateTime.Now
            };

            using (var connection = DbService.GetConnection())
            {
                DbService.InsertFastReply(connection, fastReply);
            }

            // Inserting at index 0 matches the newest-first order that Load produces, so a reload
            // puts the new reply in the same position.
            this.Source.Insert(0, fastReply);

            this.Refresh();
        }

        public void RemoveFastReply(FastReply fastReply)
        {
            using (var connection = DbService.GetConnection())
            {
                DbService.DeleteFastReply(connection, fastReply.Id);
            }

            // Both Source and Data are updated directly here, and Refresh is not called.
            this.Source.Remove(fastReply);
            this.Data.Remove(fastReply);
        }

        public void ReplaceFastReply(FastReply fastReply)
        {
            using (var connection = DbService.GetConnection())
            {
                DbService.ReplaceFastReply(connection, fastReply);
            }

            // First throws if no item in Source has the same Id. The replacement keeps the old
            // item's position, so an item at index 2 stays at index 2.
            int index = this.Source.IndexOf(this.Source.First(f => f.Id == fastReply.Id));
            this.Source.RemoveAt(index);
            this.Source.Insert(index, fastReply);

            this.Refresh();
        }
    }
}
