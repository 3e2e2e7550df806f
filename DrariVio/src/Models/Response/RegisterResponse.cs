/*
 * Deserializes a reply whose only field is the boolean "result".
 */
using Newtonsoft.Json;

namespace DrariVio.Models.Response
{
    public class RegisterResponse
    {
        [JsonProperty(PropertyName = "result")]
        public bool Result { get; set; }
    }
}
