namespace DrariVio.Models
{
    /// <summary>
    /// 问诊记录的状态
    /// </summary>
    public enum RecordStatus
    {
        /// <summary>
        /// 已发送确认短信  
        /// </summary>
        Confirmed = 0,
        /// <summary>
        /// Confirmed is the only member without an EnumDescription. Some strings differ from the
        /// member names: Payment is "paid", Finish is "completed".
        /// </summary>
        [EnumDescription("pending")]
        Pending = 1,

        /// <summary>
        /// 患者支付完成，医生已接受问诊  
        /// </summary>
        [EnumDescription("processing")]
        Processing = 2,

        /// <summary>  
        /// 患者已解决问诊  
        /// </summary>
        [EnumDescription("resolved_by_patient")]
        RresolvedByPatient = 3,

        /// <summary>  
        /// 医生标记问诊为已解决
        /// </summary>
        [EnumDescription("resolved_by_doctor")]
        ResolvedByDoctor = 4,

        /// <summary>  
        /// 合并
        /// </summary>
        [EnumDescription("migrated")]
        Migrated = 5,

        /// <summary>  
        /// 已支付
        /// </summary>
        [EnumDescription("paid")]
        Payment = 6,
        /// <summary>  
        /// 已预约
        /// </summary>
        [EnumDescription("accepted")]
        Accepted = 7,
		/// <summary>
		/// Rejected has no summary; its string is "rejected" and its number is 8.
		/// </summary>
		[EnumDescription("rejected")]
		Rejected = 8,
		/// <summary>  
		/// 已取消预约
		/// </summary>
		[EnumDescription("canceled")]
        Canceled = 9,
        /// <summary>
        /// Finish and Comment map to "completed" and "commented"; matching by member name would not
        /// find them.
        /// </summary>
        [EnumDescription("completed")]
        Finish = 10,
        [EnumDescription("commented")]
        Comment = 11

    }
}
