namespace DrariVio.Models
{
    /// <summary>
    /// 就诊类型
    /// </summary>
    public enum VisitType
    {
        /// <summary>
        /// 电话咨询
        /// </summary>
        Teleinquiry = 0,
        /// <summary>
        /// 门诊预约
        /// </summary>
        Clinic = 1,
    }
}
