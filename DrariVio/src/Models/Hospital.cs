/*
 * SQLite row for a hospital keyed by Id, holding its name, pinyin and city and province ids.
 */
using Newtonsoft.Json;
using SQLite;

namespace DrariVio.Models
{
	public class Hospital
	{
		[PrimaryKey]
		public int Id { get; set; }

		public string Name { get; set; }

		public string Pinyin { get; set; }

		public int CityId { get; set; }

		public int ProvinceId { get; set; }

		/// <summary>
		/// Copies all five fields from model into this instance, so an existing object can take the
		/// values of another.
		/// </summary>
		public void Parse(Hospital model)
		{
			Id = model.Id;
			Name = model.Name;
			Pinyin = model.Pinyin;
			CityId = model.CityId;
			ProvinceId = model.ProvinceId;
		}
	}
}
