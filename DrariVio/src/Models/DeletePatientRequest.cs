/*
 * Request to /patient/destroy that sends one patient id under the key patient_id.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;

namespace DrariVio.Models
{
	public class DeletePatientRequest : BaseRequest
	{
		[JsonProperty(PropertyName = "patient_id")]
		public int PatientId { get; set; }

		public override string ApiUrl
		{
			get { return "/patient/destroy"; }
		}
	}
}
