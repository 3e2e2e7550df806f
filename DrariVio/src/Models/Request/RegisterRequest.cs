/*
 * Registration request for /doctor/register. The caller sets the mobile number, name and password,
 * plus integer position, hospital and department ids.
 */
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;

namespace DrariVio.Models.Request
{
    public class RegisterRequest : BaseRequest
    {
        [JsonProperty(PropertyName = "mobile")]
        public string Mobile { get; set; }

        /// <summary>
        /// Get-only with a constant value, so every registration sends this same captcha text, and
        /// Json.NET ignores the key when reading.
        /// </summary>
        [JsonProperty(PropertyName = "captcha")]
        public string Captcha { get { return "vzhenv"; } }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "password")]
        public string Password { get; set; }

        [JsonProperty(PropertyName = "position")]
        public int Position { get; set; }

        [JsonProperty(PropertyName = "hospital")]
        public int Hospital { get; set; }

        [JsonProperty(PropertyName = "department")]
        public int Department { get; set; }

        /// <summary>
        /// Also get-only, so each new account is sent with the same relative avatar path.
        /// </summary>
        [JsonProperty(PropertyName = "avatar_url")]
        public string AvatarUrl { get { return "images/doctor-photo.png"; } }

        public override string ApiUrl
        {
            get { return "/doctor/register"; }
        }
    }
}
