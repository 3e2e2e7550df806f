// Stand-in for Android.Net (Mono.Android): Uri (parsed with System.Uri), ConnectivityManager
// and NetworkInfo, which follow the Device's online/offline state.
using Android.OS;
using Android.Runtime;

namespace Android.Net
{
    public abstract class Uri : Java.Lang.Object, IParcelable
    {
        public abstract string Path { get; }

        public static Uri FromFile(Java.IO.File file) => new StringUri("file://" + file.AbsolutePath);

        public static Uri Parse(string uriString) => new StringUri(uriString);

        sealed class StringUri : Uri
        {
            readonly string text;

            public StringUri(string text) { this.text = text; }

            public override string Path
            {
                get
                {
                    if (text.StartsWith("file://")) return System.Uri.UnescapeDataString(text.Substring(7));
                    return System.Uri.TryCreate(text, System.UriKind.Absolute, out var u) ? System.Uri.UnescapeDataString(u.AbsolutePath) : text;
                }
            }

            public override string ToString() => text;
        }
    }

    public class ConnectivityManager : Java.Lang.Object
    {
        public const string ConnectivityAction = "android.net.conn.CONNECTIVITY_CHANGE";

        internal ConnectivityManager() { }

        public virtual NetworkInfo ActiveNetworkInfo => DeviceHost.Online ? new NetworkInfo() : null;
    }

    public class NetworkInfo : Java.Lang.Object
    {
        internal NetworkInfo() { }

        public virtual bool IsConnected => DeviceHost.Online;
    }
}
