/*
 * Supplies the video list from RepositoryService.Vedios sorted by descending Id, with an optional
 * text filter. IsNeedSync starts true, and Sync refreshes videos through the repository. Iterate
 * applies the filter to a list given to it, reading the query from SearchTextGetter each time.
 */
using DrariVio.Models;
using DrariVio.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DrariVio.DataSources
{
	public class VediosDataSource : Common.BasicDataSource<Vedio>
	{
		public Func<string> SearchTextGetter { get; set; }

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

		protected async override Task Sync()
		{
			await RepositoryService.SyncVediosAsync();
		}

		protected override async Task<IList<Vedio>> Load()
		{
			var dataList = RepositoryService.Vedios;
			var list = dataList.OrderByDescending(i => i.Id).ToList();
			return list;
		}

		protected override IEnumerable<Vedio> Iterate(IEnumerable<Vedio> list)
		{
			if (SearchTextGetter != null)
			{
				var text = SearchTextGetter();
				// A null or empty query skips filtering and returns the list unchanged.
				if (!string.IsNullOrEmpty(text))
				{
					// A video is kept if Title, From or Author contains the text; the match is
					// ordinal and case-sensitive.
					list = list.Where(i => (i.Title.Contains(text) || i.From.Contains(text) || i.Author.Contains(text)));
				}
			}
			return list;
		}
	}
}
