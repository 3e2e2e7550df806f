using System;
using Newtonsoft.Json;

namespace DrariVio.Services.Infrastructure
{
    /// <summary>
    /// Head of a request sent over TCP: the caller's header plus a ticket of its own, which the
    /// server echoes back as "ticket" so the reply finds its call. The header is what ties the
    /// connection to the signed-in doctor (wakeup sends no other identity).
    /// </summary>
    public class TcpHeader : HttpHeader
    {
        public TcpHeader()
        {
            Ticket = Guid.NewGuid().ToString("N");
            ClientId = RepositoryService.ClientId;
            Token = RepositoryService.Token;
            RoleId = RepositoryService.RoleId;
            DeviceType = RepositoryService.DeviceType;
        }

        [JsonProperty(PropertyName = "ticket")]
        public string Ticket { get; private set; }
    }
}
