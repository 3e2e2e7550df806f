/*
 * Holds a doctor's profile from JSON and stores it in SQLite under doctor_id. Several fields go
 * through custom converters, and fields without JsonProperty match JSON keys by their own names.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using SQLite;
using DrariVio.Converters;

namespace DrariVio.Models
{
	public class Doctor
	{
		[PrimaryKey]
		[JsonProperty(PropertyName = "doctor_id")]
		public int Id { get; set; }

		public string Hospital { get; set; }

		[JsonProperty(PropertyName = "hospital_id")]
		public int HospitalId { get; set; }

		public string Department { get; set; }

		[JsonProperty(PropertyName = "department_id")]
		public int DepartmentId { get; set; }

		public string Position { get; set; }

		public string Name { get; set; }

		public string Mobile { get; set; }

		[JsonProperty(PropertyName = "qrcode")]
		public string QrCode { get; set; }

		public string Speciality { get; set; }

		public string Description { get; set; }

		/// <summary>
		/// DoctorAvatarConverter turns the JSON avatar_url value into the stored string.
		/// </summary>
		[JsonProperty(PropertyName = "avatar_url")]
		[JsonConverter(typeof(DoctorAvatarConverter))]
		public string Avatar { get; set; }

		[JsonProperty(PropertyName = "email")]
		public string Email { get; set; }

		[JsonProperty(PropertyName = "site_url")]
		public string SiteUrl { get; set; }

		/// <summary>
		/// Nullable, so an absent or null "contacts" value stays null instead of becoming a default
		/// status.
		/// </summary>
		[JsonProperty(PropertyName = "contacts")]
		[JsonConverter(typeof(DoctorStatusConverter))]
		public DoctorStatus? Contacts { get; set; }

		[JsonConverter(typeof(DoctorStatusConverter))]
		public DoctorStatus Status { get; set; }

		[JsonConverter(typeof(AuthenticationStatusConverter))]
		public AuthenticationStatus Authentication { get; set; }

		/// <summary>
		/// Has no converter, so it uses Json.NET's default date parsing instead of the Unix-time
		/// conversion used elsewhere.
		/// </summary>
		public DateTime CreateTime { get; set; }

		/// <summary>
		/// SQLite cannot store the list, so Ignore keeps it out of the table; it lives only on
		/// objects read from JSON or filled in code.
		/// </summary>
		[JsonProperty(PropertyName = "wechat")]
		[Ignore]
		public List<Wechat> Wechats { get; set; }

		[JsonProperty(PropertyName = "bank_name")]
		public string BankName { get; set; }

		[JsonProperty(PropertyName = "bank_card")]
		public string BankCard { get; set; }

		[JsonProperty(PropertyName = "bank_account")]
		public string BankAccount { get; set; }
	}
}
