/*
 * Describes one schedule entry as read from JSON, with start and end converted from Unix time and
 * the entry's id as its SQLite primary key. Period sorts the entry into a morning, afternoon or
 * other slot.
 */
using DrariVio.Converters;
using Newtonsoft.Json;
using System;

namespace DrariVio.Models
{
	public class Agenda
	{
		[SQLite.PrimaryKey]
		[JsonProperty(PropertyName = "id")]
		public int Id { get; set; }

		[JsonProperty(PropertyName = "chat_id")]
		public int ChatId { get; set; }

		[JsonProperty(PropertyName = "doctor_id")]
		public int DoctorId { get; set; }

		[JsonProperty(PropertyName = "patient_id")]
		public int PatientId { get; set; }

		[JsonConverter(typeof(UnixDateTimeConverter))]
		[JsonProperty(PropertyName = "start")]
		public DateTime? StartTime { get; set; }

		[JsonConverter(typeof(UnixDateTimeConverter))]
		[JsonProperty(PropertyName = "end")]
		public DateTime? EndTime { get; set; }

		/// <summary>
		/// Returns "上午" (morning) for 8-to-12 and "下午" (afternoon) for 12-to-18, and "其他" (other)
		/// otherwise or when either time is null. Only the hours are compared: 08:45–12:30 is
		/// morning, while 08:30–11:00 is other.
		/// </summary>
		public string Period
		{
			get
			{
				if (StartTime == null || EndTime == null)
				{
					return "其他";
				}

				if (StartTime.Value.Hour == 8 && EndTime.Value.Hour == 12)
				{
					return "上午";
				}

				if (StartTime.Value.Hour == 12 && EndTime.Value.Hour == 18)
				{
					return "下午";
				}

				return "其他";
			}
		}

		[JsonProperty(PropertyName = "content")]
		public string Content { get; set; }

		[JsonProperty(PropertyName = "type")]
		public string Type { get; set; }

		[JsonProperty(PropertyName = "status")]
		public string Status { get; set; }

		[JsonProperty(PropertyName = "annotate")]
		public string Annotate { get; set; }
	}
}
