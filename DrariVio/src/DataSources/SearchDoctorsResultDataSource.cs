/*
 * Looks up doctors by the current search text through RepositoryService and hands them to the base
 * data source. Load returns an empty list when no getter is set, when the text is null or empty,
 * or when the response fails or has no doctors, so it never returns null.
 */
using System;
using System.Collections.Generic;
using DrariVio.Common;
using DrariVio.Services;
using DrariVio.Services.Infrastructure;
using DrariVio.Models.Response;
using DrariVio.Models;
using System.Threading.Tasks;

namespace DrariVio.DataSources
{
	public class SearchDoctorsResultDataSource: BasicDataSource<Doctor>
	{
		public Func<string> SearchTextGetter { get; set; }

		protected override async Task<IList<Doctor>> Load ()
		{
			IList<Doctor> result = new List<Doctor> ();
			if (SearchTextGetter != null) {
				string searchText = SearchTextGetter ();
				if (!string.IsNullOrEmpty (searchText)) {
					OperationResponse<SearchDoctorResponse> response = await RepositoryService.SearchDoctorAsync (searchText);
					if (response.Result && response.Data != null && response.Data.Doctors != null) {
						result = response.Data.Doctors;
					}
				}
			}
			return result;
		}
	}
}
