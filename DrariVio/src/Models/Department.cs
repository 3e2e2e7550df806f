/*
 * Maps a department's id and name from JSON.
 */
using Newtonsoft.Json;

namespace DrariVio.Models
{
	public class Department
	{
		[JsonProperty(PropertyName = "id")]
		public int Id { get; set; }

		[JsonProperty(PropertyName = "name")]
		public string Name { get; set; }
	}
}
