namespace DrariVio.Services.Infrastructure
{
    /// <summary>
    /// Head of the keep-alive pack; it carries nothing.
    /// </summary>
    public class TcpHeartbeatHeader
    {
    }
}
