/*
 * Uploads an image to /upload/attachment_as_base64, carrying the caller's Base64 text under the
 * combo_image key.
 */
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;

namespace DrariVio.Models.Request
{
    public class UploadImageRequest : BaseRequest
    {
        [JsonProperty(PropertyName = "combo_image")]
        public string ImageBase64 { get; set; }

        public override string ApiUrl
        {
            get { return "/upload/attachment_as_base64"; }
        }
    }
}
