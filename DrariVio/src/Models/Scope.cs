namespace DrariVio.Models
{
    /// <summary>
    /// Implicit numbering runs from Patient as 0 up to Broadcast as 4.
    /// </summary>
    public enum Scope
    {
        Patient,                  // 个人
        Department,               // 科室内
        Feedback,                 // 直接消息回馈
        Doctor,                   // 所有医生
        Broadcast                 // 所有人
    }
}
