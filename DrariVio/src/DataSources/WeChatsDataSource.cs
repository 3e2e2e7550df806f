/*
 * Loads the stored WeChat list on a thread-pool task, so the database read stays off the caller's
 * thread.
 */
using DrariVio.Models;
using DrariVio.Services;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DrariVio.DataSources
{
	public class WeChatsDataSource : Common.BasicDataSource<Wechat>
	{
		protected override Task<IList<Wechat>> Load()
		{
			return Task.Run(()=> 
			{
				IList<Wechat> list;
				// The object from GetConnection is disposed once GetWechats returns.
				using (DbService.GetConnection())
				{
					list = DbService.GetWechats();
				}
				return list;
			});
		}
	}
}
