/*
 * A tag that is both deserialized from JSON and stored as a SQLite row keyed by Id.
 */
using System;
using Newtonsoft.Json;
using DrariVio.Converters;
using SQLite;

namespace DrariVio.Models
{
    public class Tag
    {
       	/// <summary>
       	/// Id has no JsonProperty, so JSON binds it by name, and it also serves as the SQLite
       	/// primary key.
       	/// </summary>
       	[PrimaryKey]
        public int Id
        {
            get;
            set;
        }

        [JsonProperty(PropertyName = "name")]
        public string Text
        {
            get;
            set;
        }

        /// <summary>
        /// The deletion flag is kept as an int, not a bool.
        /// </summary>
        [JsonProperty(PropertyName = "is_delete")]
        public int IsDelete
        {
            get;
            set;
        }	

		[JsonConverter(typeof(UnixDateTimeConverter))]
		[JsonProperty(PropertyName = "create_time")]
        public DateTime CreateTime
        {
            get;
            set;
        }

		[JsonConverter(typeof(UnixDateTimeConverter))]
		[JsonProperty(PropertyName = "update_time")]
        public DateTime? UpdateTime
        {
            get;
            set;
        }
    }
}
