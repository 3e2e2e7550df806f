namespace DrariVio.Models
{
    /// <summary>
    /// 患者性别
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Implicit numbers make Female 0 and so the default. Reordering the members changes their
        /// numbers.
        /// </summary>
        Female,
        Male,
        Other
    }
}
