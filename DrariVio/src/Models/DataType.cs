namespace DrariVio.Models
{
    /// <summary>
    /// Numbers run 0 to 8 with no gaps. A new type should take 9, and existing numbers should stay
    /// fixed.
    /// </summary>
    public enum DataType
    {
        /// <summary>
        /// 问诊记录
        /// </summary>
        Record = 0,

        /// <summary>
        /// 标签
        /// </summary>
        Tag = 1,

        /// <summary>
        /// 患者
        /// </summary>
        Patients = 2,

        /// <summary>
        /// 预约单
        /// </summary>
        CallVisitOrder = 3,

        /// <summary>
        /// 预约设置
        /// </summary>
        CallVisitSetting = 4,

        /// <summary>
        /// 患者附件
        /// </summary>
        PatientAttachment = 5,

        /// <summary>
        /// 聊天记录
        /// </summary>
        RecordChats = 6,

        /// <summary>
        /// 医生列表
        /// </summary>
        Doctors = 7,

        /// <summary>
        /// 医生行程
        /// </summary>
        Agendas = 8,
    }
}
