/*
 * Four delivery states for a chat message, numbered 0 to 3 in order.
 */
namespace DrariVio.Models
{
    public enum RecordChatStatus
    {
        Unsent = 0,              // 未发送  
        SentUnread = 1,          // 已发送未读  
        Read = 2,                // 已读  
        SendFailed = 3           // 发送失败  
    }
}
