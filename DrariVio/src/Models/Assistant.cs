/*
 * Maps an assistant's JSON record; fields without JsonProperty match JSON keys by their own
 * property names.
 */
using Newtonsoft.Json;

namespace DrariVio.Models
{
	public class Assistant
	{
		[JsonProperty(PropertyName = "assistant_id")]
		public int Id { get; set; }

		public string Hospital { get; set; }

		[JsonProperty(PropertyName = "hospital_id")]
		public int HospitalId { get; set; }

		public string Department { get; set; }

		[JsonProperty(PropertyName = "department_id")]
		public int DepartmentId { get; set; }

		public string Position { get; set; }

		public string Name { get; set; }

		[JsonProperty(PropertyName = "avatar_url")]
		public string Avatar { get; set; }
	}
}
