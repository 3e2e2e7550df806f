/*
 * Normal is 0; Quit and Clean follow implicitly as 1 and 2.
 */
namespace DrariVio.Models
{
    /// <summary>
    /// 问诊记录的临时状态。如退出问诊
    /// </summary>
    public enum RecordStatusTemp
    {
        Normal = 0,
        Quit,
        Clean
    }
}
