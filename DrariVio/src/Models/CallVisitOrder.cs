/*
 * Holds a visit order read from JSON and stored in SQLite. The schedule slot reaches JSON as the
 * "agenda" object through Period, which SQLite ignores; SQLite instead stores AgendaStr, the slot
 * serialized as text. Status, visit type and gender go through custom converters, and the three
 * timestamps through Unix-time conversion.
 */
using DrariVio.Converters;
using DrariVio.Services;
using Newtonsoft.Json;
using SQLite;
using System;

namespace DrariVio.Models
{
	public class CallVisitOrder
	{
		[PrimaryKey]
		public int Id { get; set; }

		[JsonProperty(PropertyName = "doctor_id")]
		public int DoctorId { get; set; }

		[JsonProperty(PropertyName = "package_id")]
		public int PackageId { get; set; }

		[JsonProperty(PropertyName = "patient_id")]
		public int PatientId { get; set; }

		[JsonProperty(PropertyName = "name")]
		public string PatientName { get; set; }

		CallVisitPeriod period;

		string agendaStr;

		/// <summary>
		/// Once AgendaStr has been set, for instance when SQLite fills the row, each get
		/// deserializes that stored text afresh and overwrites the cached value; the setter only
		/// changes the cache. With '{"week":2,"minutes":[480,720]}' stored, Period returns week 2
		/// with minutes 480 and 720.
		/// </summary>
		[Ignore]
		[JsonProperty(PropertyName = "agenda")]
		public CallVisitPeriod Period
		{
			get
			{
				if (agendaStr != null)
				{
					period = JsonConvert.DeserializeObject<CallVisitPeriod>(agendaStr);
				}
				return period;
			}
			set
			{
				period = value;
			}
		}

		/// <summary>
		/// Reading serializes the current Period, so it follows whatever Period returns; writing
		/// stores raw text for Period to parse on its next read.
		/// </summary>
		public string AgendaStr
		{
			get
			{
				return JsonConvert.SerializeObject(Period);
			}
			set
			{
				agendaStr = value;
			}
		}

		[JsonProperty(PropertyName = "comment")]
		public string Comment { get; set; }

		[JsonProperty(PropertyName = "status")]
		[JsonConverter(typeof(StatusConverter))]
		public RecordStatus Status { get; set; }

		[JsonProperty(PropertyName = "price")]
		public decimal? Price { get; set; }

		[JsonProperty(PropertyName = "create_time")]
		[JsonConverter(typeof(UnixDateTimeConverter))]
		public DateTime? CreateTime { get; set; }

		[JsonProperty(PropertyName = "update_time")]
		[JsonConverter(typeof(UnixDateTimeConverter))]
		public DateTime? UpdateTime { get; set; }

		[JsonProperty(PropertyName = "finish_time")]
		[JsonConverter(typeof(UnixDateTimeConverter))]
		public DateTime? FinishTime { get; set; }

		[JsonConverter(typeof(VisitTypeConverter))]
		[JsonProperty(PropertyName = "product_type")]
		public VisitType Type { get; set; }

		[JsonConverter(typeof(GenderConverter))]
		[JsonProperty(PropertyName = "gender")]
		public Gender PatientGender { get; set; }

		/// <summary>
		/// Returns "女" for female, "男" for male and "?" for any other gender value.
		/// </summary>
		public string PatientGenderText
		{
			get
			{
				if (PatientGender == Gender.Female)
					return "女";
				else if (PatientGender == Gender.Male)
					return "男";
				else
					return "?";
			}
		}

		[JsonProperty(PropertyName = "age")]
		public int PatientAge { get; set; }

		[JsonProperty(PropertyName = "description")]
		public string Description { get; set; }
	}
}
