/*
 * A profile update reply carries a Doctor read from the "profile" key.
 */
using Newtonsoft.Json;

namespace DrariVio.Models
{
    public class UpdateProfileResponse
    {
        [JsonProperty(PropertyName = "profile")]
        public Doctor Doctor { get; set; }
    }
}
