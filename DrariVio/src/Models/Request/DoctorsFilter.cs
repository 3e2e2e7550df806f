namespace DrariVio.Models.Request
{
    /// <summary>
    /// 医生筛选器
    /// </summary>
    public enum DoctorsFilter
    {
        /// <summary>
        /// 所有
        /// </summary>
        All = 0,

        /// <summary>
        /// 职务
        /// </summary>
        Position = 1,

        /// <summary>
        /// 科室
        /// </summary>
        Department = 2,

        /// <summary>
        /// 医院
        /// </summary>
        Hospital = 4
    }
}
