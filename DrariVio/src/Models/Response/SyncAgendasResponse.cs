/*
 * Holds the version number and agenda list of a sync reply.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DrariVio.Models.Response
{
    public class SyncAgendasResponse
    {
        [JsonProperty(PropertyName = "version")]
        public long Version
        {
            get;
            set;
        }

        /// <summary>
        /// With no JsonProperty here, Newtonsoft binds this by its own name and ignores case.
        /// </summary>
        public List<Agenda> Agendas
        {
            get;
            set;
        }
    }
}
