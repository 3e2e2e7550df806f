namespace DrariVio.Models.Request
{
    public enum DoctorAttachmentCatalog
    {
        /// <summary>
        /// 认证附件（1.执业证书，2.身份证，3.医院工牌）
        /// </summary>
        Authentication = 0,

        /// <summary>
        /// 个人相册（1.15）
        /// </summary>
        Image = 1,
    }
}
