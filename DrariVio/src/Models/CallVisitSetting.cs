/*
 * Holds a doctor's visit settings, keyed in SQLite by doctor id. The slot list comes from JSON
 * "content" through CallVisitPeriods, which SQLite ignores; SQLite stores ContentStr, the list
 * serialized as text. Type is ignored by JSON, so it is set by the app rather than by the server.
 */
using DrariVio.Converters;
using Newtonsoft.Json;
using SQLite;
using System;
using System.Collections.Generic;

namespace DrariVio.Models
{
	public class CallVisitSetting
	{
		List<CallVisitPeriod> callVisitPeriods;
		string contentStr;

		[PrimaryKey]
		[JsonProperty(PropertyName = "doctor_id")]
		public int DoctorId { get; set; }

		[JsonProperty(PropertyName = "content")]
		[Ignore]
		public List<CallVisitPeriod> CallVisitPeriods
		{
			// Once ContentStr has been set, each get re-parses that text and replaces the cached
			// list, so changes made through the setter, or to the returned list, last only until
			// the next read.
			get
			{
				if (contentStr != null)
				{
					callVisitPeriods = JsonConvert.DeserializeObject<List<CallVisitPeriod>>(contentStr);
				}
				return callVisitPeriods;
			}
			set
			{
				callVisitPeriods = value;
			}
		}

		/// <summary>
		/// Reading serializes the current CallVisitPeriods; writing stores raw text for the list
		/// getter to parse.
		/// </summary>
		public string ContentStr
		{
			get
			{
				return JsonConvert.SerializeObject(CallVisitPeriods);
			}
			set
			{
				contentStr = value;
			}
		}

		[JsonProperty(PropertyName = "description")]
		public string Description { get; set; }

		[JsonProperty(PropertyName = "status")]
		public int Status { get; set; }

		[JsonProperty(PropertyName = "create_time")]
		[JsonConverter(typeof(UnixDateTimeConverter))]
		public DateTime? CreateTime { get; set; }

		[JsonIgnore]
		public VisitType Type { get; set; }
	}
}
