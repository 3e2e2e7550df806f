/*
 * Groups the agendas held by RepositoryService into one section per calendar day for the sectioned
 * base data source. The category given at construction chooses upcoming or past days. Iterate then
 * narrows each section by the text SearchTextGetter returns, which is read again on every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DrariVio.Common;
using DrariVio.Models;
using DrariVio.Services;
using DrariVio.Models.Response;

namespace DrariVio.DataSources
{
	public class ScheduleDataSource:BasicSectionDataSource<DateTime,Agenda>
	{
		private Category _category;
		public Func<string> SearchTextGetter { get; set; }

		public override bool IsNeedSync {
			get{ return _isNeedSync; }
			set{ _isNeedSync = value; }
		}

		bool _isNeedSync = true;

		public ScheduleDataSource(Category category)
		{
			this._category = category;
		}

		protected override async Task Sync ()
		{
			await RepositoryService.SyncAgendasAsync ();
		}

		/// <summary>
		/// Within a day, entries sort by StartTime ticks plus EndTime ticks, which orders them by
		/// midpoint: 9:00–10:00 (sum 19 h) comes before 8:00–12:00 (sum 20 h). The dictionary's
		/// pairs are sorted again afterwards, with Now days ascending and past days newest first.
		/// </summary>
		protected async override Task<List<KeyValuePair<DateTime,List<Agenda>>>> Load ()
		{
			// Now takes entries starting today or later; every other category takes entries
			// before today. Both compare calendar dates, so an entry earlier today still counts as
			// current.
			if (_category == Category.Now)
				return RepositoryService.Agendas.Where (r => r.StartTime.Value.Date >= DateTime.Now.Date)
						.GroupBy(r => r.StartTime.Value.Date)
					
						.Where (g => g.Any ())
					
						.OrderBy (g => g.Key)					
						.ToDictionary (g => g.Key, 
							              g => g.OrderBy (i => i.StartTime.Value.Ticks + i.EndTime.Value.Ticks).ToList ()).OrderBy (i => i.Key).ToList ();
			else
				return RepositoryService.Agendas.Where (r => r.StartTime.Value.Date < DateTime.Now.Date)
						.GroupBy(r => r.StartTime.Value.Date)
					
						.Where (g => g.Any ())
					
						.OrderBy (g => g.Key)					
						.ToDictionary (g => g.Key, 
							              g => g.OrderBy (i => i.StartTime.Value.Ticks + i.EndTime.Value.Ticks).ToList ()).OrderByDescending (i => i.Key).ToList ();
		}


		/// <summary>
		/// The match is a case-sensitive substring test on Content. A null getter or empty text
		/// returns the section unchanged.
		/// </summary>
		protected override IEnumerable<Agenda> Iterate (DateTime section, IEnumerable<Agenda> list)
		{
			if (SearchTextGetter != null) {
				string searchText = SearchTextGetter ();
				if (!string.IsNullOrEmpty (searchText))
					list=list.Where (i => i.Content.Contains (searchText));
			}
			return list;
		}


	}
}
