/*
 * Maps a medical staff member from JSON, using the role_ fields for id, name and avatar. The role
 * type goes through RecordChatTypeConverter and the creation time through Unix-time conversion.
 */
using DrariVio.Converters;
using Newtonsoft.Json;
using System;

namespace DrariVio.Models
{
	/// <summary>
	/// 医护人员
	/// </summary>
	public class MedicalStaff
	{
		[JsonProperty(PropertyName = "role_id")]
		public int Id { get; set; }

		public string Hospital { get; set; }

		public string Department { get; set; }

		public string Position { get; set; }

		[JsonProperty(PropertyName = "role_name")]
		public string Name { get; set; }

		[JsonProperty(PropertyName = "role_avatar_url")]
		public string Avatar { get; set; }

		[JsonConverter(typeof(RecordChatTypeConverter))]
		[JsonProperty(PropertyName = "role_type")]
		public RecordChatType Type { get; set; }

		[JsonConverter(typeof(UnixDateTimeConverter))]
		[JsonProperty(PropertyName = "create_time")]
		public DateTime CreateTime { get; set; }

		/// <summary>
		/// Neither flag has a JsonProperty, so each is filled only from a JSON key with its own
		/// name or set in code.
		/// </summary>
		public bool IsInCircles { get; set; }
		public bool IsRelation { get; set; }
	}
}
