// Stand-in for Android.OS.Environment and Android.OS.Vibrator (Mono.Android): external storage
// is a folder below the device's data folder and is always mounted.
using Android.Runtime;

namespace Android.OS
{
    public class Environment : Java.Lang.Object
    {
        public const string MediaMounted = "mounted";

        public static Java.IO.File ExternalStorageDirectory => new Java.IO.File(DeviceHost.Folder("sdcard"));

        public static string ExternalStorageState => MediaMounted;
    }

    public abstract class Vibrator : Java.Lang.Object
    {
        public abstract void Vibrate(long[] pattern, int repeat);
    }
}
