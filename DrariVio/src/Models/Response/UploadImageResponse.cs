/*
 * Carries the file name string from the "file_name" key of an image upload reply.
 */
using Newtonsoft.Json;

namespace DrariVio.Models.Response
{
    public class UploadImageResponse
    {
        [JsonProperty(PropertyName = "file_name")]
        public string FileName{ get; set; }
    }
}
