namespace DrariVio.Models
{
    /// <summary>
    /// 推送组，关联动态内容
    /// </summary>
    public enum PushGroup
    {
        /// <summary>
        /// 新问诊单
        /// </summary>
        NewRecord = 0,

        /// <summary>
        /// 患者已处理
        /// </summary>
        RresolvedByPatientRecord = 1,
        /// <summary>
        /// 已支付
        /// </summary>
        PaymentRecord = 2,

        /// <summary>
        /// 问诊单已完成  FinishRecord
        /// </summary>
        FinishRecord = 3,

        /// <summary>
        /// 问诊单已评价
        /// </summary>
        CommentRecord = 4,

        /// <summary>
        /// 预约单
        /// </summary>
        CallVisitOrder = 5,

        /// <summary>
        /// 购买图文问诊套餐
        /// </summary>
        BuyPackage = 6,
        /// <summary>
        /// 购买出诊套餐
        /// </summary>
        BuyCallVisit = 7,
        /// <summary>
        /// 购买门诊预约
        /// </summary>
        BuyClinic = 8,
        /// <summary>
        /// 门诊预约
        /// </summary>
        ClinicVisit = 9,
    }
}
