/*
 * Four TCP channel states, numbered 0 to 3 implicitly.
 */
namespace DrariVio.Services
{
    public enum TcpChannelState
    {
        Disconnected,
        Connecting,
        Connected,
        Close
    }
}
