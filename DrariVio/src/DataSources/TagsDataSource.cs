/*
 * Supplies the tag list from RepositoryService.Tags, newest first. IsNeedSync is a settable flag
 * that starts true, and Sync refreshes tags through the repository.
 */
using DrariVio.Models;
using DrariVio.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DrariVio.DataSources
{
	public class TagsDataSource : Common.BasicDataSource<Tag>
	{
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

		private bool _isNeedSync = true;

		protected override async Task Sync()
		{
			await RepositoryService.SyncTagsAsync();
		}

		/// <summary>
		/// Contains no await, so it finishes synchronously and only wraps the sorted list in a
		/// task.
		/// </summary>
		protected override async Task<IList<Tag>> Load()
		{
			var dataList = RepositoryService.Tags;
			// UpdateTime sets a tag's place, and CreateTime is used when UpdateTime is null: a tag
			// created Monday and updated Friday sorts as Friday.
			var list = dataList.OrderByDescending(t => (t.UpdateTime == null) ? t.CreateTime : t.UpdateTime).ToList();
			return list;
		}
	}
}
