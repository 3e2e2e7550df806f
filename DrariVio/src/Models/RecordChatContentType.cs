/*
 * Chat content kinds: App is -1, the others run 1 to 3.
 */
namespace DrariVio.Models
{
    public enum RecordChatContentType
    {
        App=-1,
        Text = 1,
        Image = 2,
        Voice = 3
    }
}
