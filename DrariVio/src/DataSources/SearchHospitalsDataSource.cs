/*
 * Supplies the hospital list for a name search, reading the query through SearchTextGetter on
 * every load. It returns an empty list when no getter is set or the text is null or empty, so the
 * repository is queried only for real input.
 */
using DrariVio.Models;
using DrariVio.Services;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DrariVio.DataSources
{
	public class SearchHospitalsDataSource : Common.BasicDataSource<Hospital>
	{
		public Func<string> SearchTextGetter { get; set; }

		protected override async Task<IList<Hospital>> Load()
		{
			IList<Hospital> list = new List<Hospital>();
			if (SearchTextGetter != null)
			{
				var text = SearchTextGetter();
				if (!string.IsNullOrEmpty(text))
				{
					// The repository's result replaces the empty default list, so the caller sees
					// exactly what the search returned.
					list = await RepositoryService.SearchHospitalByNameAsync(text);
				}
			}
			return list;
		}
	}
}
