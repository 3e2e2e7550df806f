/*
 * Request to /doctor_attachment/create that carries an attachment's catalog, description and image
 * URL. The catalog enum is written through DoctorAttachmentCatalogConverter, while the two strings
 * go out under their snake_case names.
 */
using DrariVio.Converters;
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;

namespace DrariVio.Models.Request
{
    public class CreateDoctorAttachmentRequest : BaseRequest
    {
		[JsonProperty(PropertyName = "catalog")]
		[JsonConverter(typeof(DoctorAttachmentCatalogConverter))]
		public DoctorAttachmentCatalog Catalog { get; set; }
		
		[JsonProperty(PropertyName = "description")]
		public string Description { get; set; }
	
		[JsonProperty(PropertyName = "image_url")]
		public string ImageUrl { get; set; }

        public override string ApiUrl
        {
            get { return "/doctor_attachment/create"; }
        }
    }
}
