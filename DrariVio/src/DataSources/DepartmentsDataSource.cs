using System.Collections.Generic;
using System.Threading.Tasks;
using DrariVio.Models;
using DrariVio.Services;

namespace DrariVio.DataSources
{
	/// <summary>
	/// Lists the departments of the signed-in doctor's hospital, read fresh on every load.
	/// </summary>
	public class DepartmentsDataSource : Common.BasicDataSource<Department>
	{
		protected override Task<IList<Department>> Load()
		{
			return RepositoryService.GetDepartmentsAsync(RepositoryService.GetDoctor().HospitalId);
		}
	}
}
