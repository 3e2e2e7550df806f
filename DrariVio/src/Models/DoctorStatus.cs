namespace DrariVio.Models
{
    public enum DoctorStatus
    {
        /// <summary>
        /// Accepted is 2 here but Accept is 0 in MaintainAction, so convert between them by name.
        /// </summary>
        Requesting = 0,          // 请求添加  
        Responding = 1,          // 等待处理
        Accepted = 2,            // 已接受
        Rejected = 3,            // 已拒绝
        Blocked = 4,             // 已阻止
        Removed = 5,             // 已删除
    }

}
