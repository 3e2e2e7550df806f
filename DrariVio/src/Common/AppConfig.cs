/*
 * Collects compile-time constants shared across the app: the package name, keys for outside
 * services, a version number, the setting keys for the current and minimum update version codes,
 * picture field names and web page addresses. Each value is const, so it is copied into calling
 * code at compile time, and changing one means recompiling every caller.
 */
namespace DrariVio.Common
{
    public static class AppConfig
    {
        public const string MY_PKG_NAME = "TaltaDex.Doctor";

        public const string WEI_XIN_APPKEY = "YOUR_WECHAT_APP_ID";
        public const int TIMELINE_SUPPORTED_VERSION = 0x21020001;

        public const string RAYGUN_APPKEY = "YOUR_RAYGUN_API_KEY";

        public const string VERSION_CODE_KEY = "VersionCode";

        public const string MINUPDATE_VERSION_CODE_KEY = "MinUpdateVersionCode";

        public const string SHARE_APP_URL = "http://taltadex.example/vz/doctor/poster.html";

        public const string CERTIFICATE_PICTURE = "CertificatePicture";
        public const string IDCARD_PICTURE = "IdcardPicture";

        public const string UMENG_APPKEY = "YOUR_UMENG_APPKEY";

        public const string REGISTER_URL = "http://taltadex.example/#!/register?from=app";

        public const string RESET_PASSWORD_URL = "http://taltadex.example/#!/reset-password?from=app";
    }
}
