/*
 * Sends DoctorId as doctor_id to the /contacts/show path.
 */
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;

namespace DrariVio.Models.Request
{
    public class ShowDoctorRequest : BaseRequest
    {
        [JsonProperty(PropertyName = "doctor_id")]
        public int DoctorId { get; set; }

        public override string ApiUrl
        {
            get { return "/contacts/show"; }
        }
    }
}
