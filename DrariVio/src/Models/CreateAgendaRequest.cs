/*
 * Request to /agenda/create that carries a circle id, a patient id, a type, start and end times
 * and text content.
 */
using System;
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;
using DrariVio.Converters;

namespace DrariVio.Models
{
    public class CreateAgendaRequest : BaseRequest
    {
        [JsonProperty(PropertyName = "circles_id")]
        public int CirclesId { get; set; }

        [JsonProperty(PropertyName = "patient_id")]
        public int PatientId { get; set; }
        
        /// <summary>
        /// Backing field that starts as "clinic", so Type is sent with that value unless a caller
        /// assigns another one.
        /// </summary>
        private string type = "clinic";

        [JsonProperty(PropertyName = "type")]
        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// Start and End are written through UnixDateTimeConverter rather than Json.NET's default
        /// date format.
        /// </summary>
        [JsonProperty(PropertyName = "start")]
        [JsonConverter(typeof(UnixDateTimeConverter))]
        public DateTime Start { get; set; }

        [JsonProperty(PropertyName = "end")]
        [JsonConverter(typeof(UnixDateTimeConverter))]
        public DateTime End { get; set; }

        [JsonProperty(PropertyName = "content")]
        public string Content { get; set; }

        public override string ApiUrl
        {
            get { return "/agenda/create"; }
        }
    }
}
