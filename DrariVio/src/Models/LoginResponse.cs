/*
 * Login reply with token and doctor_id strings.
 */
using Newtonsoft.Json;

namespace DrariVio.Models
{
    public class LoginResponse
    {
        [JsonProperty(PropertyName = "token")]
        public string Token { get; set; }

        [JsonProperty(PropertyName = "doctor_id")]
        public string DoctorId { get; set; }

        /// <summary>
        /// Has no JsonProperty, so Json.NET binds it by its own name and matches a Doctor key
        /// case-insensitively.
        /// </summary>
        public Doctor Doctor { get; set; }
    }
}
