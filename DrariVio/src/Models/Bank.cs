/*
 * Maps a bank's full and short names from JSON.
 */
using Newtonsoft.Json;

namespace DrariVio.Models
{
	public class Bank
	{
		[JsonProperty(PropertyName = "name")]
		public string Name { get; set; }

		[JsonProperty(PropertyName = "short_name")]
		public string ShortName { get; set; }
	}
}
