/*
 * Internal enum that picks the transport, Tcp (0) or Http (1).
 */
namespace DrariVio.Services
{
    enum PostType
    {
        Tcp=0,
        Http=1,
    }
}
