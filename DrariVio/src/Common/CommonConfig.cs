/*
 * Gathers const values for the service phone number, object storage credentials and bucket, image
 * compression widths, a log file name prefix, the terms page address and a message shown once a
 * consultation has ended.
 */
namespace DrariVio.Common
{
    public static class CommonConfig
    {
        public const string Service_Tel = "4000000000";

        public const string AliyunOSS_accessId = "YOUR_OSS_ACCESS_ID";
        public const string AliyunOSS_accessKey = "YOUR_OSS_ACCESS_KEY";
        public const string AliyunOSS_bucketName = "taltadex";

        public const int Compress_Avatar_W = 480; // 压缩头像宽度

        public const int Compress_SendImage_W = 1024; // 压缩chat图片宽度


        public const string LogFileName = "TaltaDex.Silverlight.Log.";


        public const string Terms_URL = "http://taltadex.example/#!/agreement/doctor"; // 使用条款


        public const string RecordDetails_QuitRecordExpand = "该问诊已经结束，给患者发消息可以重新开启此问诊";



        /// <summary>
        /// These three repeat the values of the AliyunOSS_ fields above, so change both sets
        /// together.
        /// </summary>
        public const string accessId = "YOUR_OSS_ACCESS_ID";
        public const string accessKey = "YOUR_OSS_ACCESS_KEY";
        public const string bucketName = "taltadex";
    }
}
