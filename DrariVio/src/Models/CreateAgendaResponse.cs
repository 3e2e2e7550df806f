/*
 * Reply holding the created Agenda, one RecordChat from the chat key, and a long version.
 */
using Newtonsoft.Json;

namespace DrariVio.Models
{
    public class CreateAgendaResponse
    {
        [JsonProperty(PropertyName = "agenda")]
        public Agenda Agenda { get; set; }

        [JsonProperty(PropertyName = "chat")]
        public RecordChat Chat { get; set; }

        [JsonProperty(PropertyName = "version")]
        public long Version { get; set; }
    }
}
