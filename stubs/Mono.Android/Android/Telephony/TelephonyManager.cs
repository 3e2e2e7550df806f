// Stand-in for Android.Telephony (Mono.Android): the app names the namespace in a using
// directive only; this type keeps the namespace in existence.
namespace Android.Telephony
{
    public class TelephonyManager : Java.Lang.Object
    {
        internal TelephonyManager() { }
    }
}
