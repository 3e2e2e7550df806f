/*
 * Profile update for /doctor/profile_update with a doctor id and an avatar URL.
 */
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;

namespace DrariVio.Models.Request
{
    public class UpdateProfileRequest : BaseRequest
    {
        /// <summary>
        /// A string here, while MaintainDoctorRequest and ShowDoctorRequest send doctor_id as an
        /// int.
        /// </summary>
        [JsonProperty(PropertyName = "doctor_id")]
        public string DoctorId { get; set; }

        [JsonProperty(PropertyName = "avatar_url")]
        public string AvatarUrl { get; set; }

        public override string ApiUrl
        {
            get { return "/doctor/profile_update"; }
        }
    }
}
