/*
 * Request to /contacts/maintain that applies a MaintainAction to the doctor with DoctorId.
 * MaintainActionConverter writes the action under the action key.
 */
using DrariVio.Converters;
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;
namespace DrariVio.Models.Request
{
    public class MaintainDoctorRequest : BaseRequest
    {
        [JsonProperty(PropertyName = "doctor_id")]
        public int DoctorId { get; set; }

        [JsonProperty(PropertyName = "action")]
        [JsonConverter(typeof(MaintainActionConverter))]
        public MaintainAction Action { get; set; }

        public override string ApiUrl
        {
            get { return "/contacts/maintain"; }
        }
    }
}
