namespace DrariVio.Models.Request
{
    /// <summary>
    /// 患者或医生管理类型
    /// </summary>
    public enum MaintainAction
    {
        /// <summary>
        /// These numbers do not line up with DoctorStatus, so a cast between the two gives the
        /// wrong member.
        /// </summary>
        Accept = 0,              // 接受  
        Reject = 1,              // 拒绝  
        Block = 2,               // 阻止  
        Remove = 3,              // 删除  
    }
}
