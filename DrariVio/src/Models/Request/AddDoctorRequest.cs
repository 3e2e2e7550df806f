/*
 * Sends a contact request to another doctor. DoctorId names that doctor and Message carries the
 * accompanying text, under the keys doctor_id and message.
 */
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;

namespace DrariVio.Models.Request
{
    /// <summary>
    /// 医生发送好友请求 
    /// </summary>
    public class AddDoctorRequest : BaseRequest
    {
        [JsonProperty(PropertyName = "doctor_id")]
        public int DoctorId { get; set; }

        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }

        public override string ApiUrl
		{
			get { return "/contacts/add"; }
		}
    }
}
