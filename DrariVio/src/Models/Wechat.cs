/*
 * A SQLite row keyed by Id, whose name and URL are filled from the JSON keys "nickname" and "url".
 */
using SQLite;
using Newtonsoft.Json;

namespace DrariVio.Models
{
	public class Wechat
	{
		[PrimaryKey]
		public int Id {get;set;}

		[JsonProperty(PropertyName = "nickname")]
		public string WechatName {get;set;}

		[JsonProperty(PropertyName = "url")]
		public string WechatUrl {get;set;}
	}
}
