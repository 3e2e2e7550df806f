/*
 * SQLite row for a city, keyed by Id and holding its name and pinyin.
 */
using SQLite;

namespace DrariVio.Models
{
	public class City
	{
		[PrimaryKey]
		public int Id { get; set; }
		public string Name { get; set; }
		public string Pinyin { get; set; }
	}
}
