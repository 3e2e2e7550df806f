/*
 * Builds a request for the /patient/extension path with a patient id and an ExtensionType, which
 * ExtensionTypeConverter writes under the type key.
 */
using DrariVio.Converters;
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;

namespace DrariVio.Models
{
    public class GetPatientExtensionRequest : BaseRequest
    {
        [JsonProperty(PropertyName = "type")]
        [JsonConverter(typeof(ExtensionTypeConverter))]
        public ExtensionType Type { get; set; }

        [JsonProperty(PropertyName = "patient_id")]
        public int PatientId { get; set; }

        public override string ApiUrl
        {
            get { return "/patient/extension"; }
        }
    }
}
