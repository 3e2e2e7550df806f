/*
 * Who sent a chat entry: Patient 0, Doctor 1, Assistant 2.
 */
namespace DrariVio.Models
{
    /// <summary>
    /// 问诊对话类型
    /// </summary>
    public enum RecordChatType
    {
        Patient = 0,

        Doctor = 1,
        Assistant = 2
    }
}
