namespace DrariVio.Models
{
    /// <summary>
    /// Same numbers as Category: Now is 0 and History is 1.
    /// </summary>
    public enum VisitCategory
    {
        /// <summary>
        /// 当前
        /// </summary>
        Now = 0,

        /// <summary>
        /// 历史
        /// </summary>
        History = 1
    }
}
