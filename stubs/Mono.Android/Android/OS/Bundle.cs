// Stand-in for Android.OS.Bundle (Mono.Android): keyed values.
using System.Collections.Generic;

namespace Android.OS
{
    public sealed class Bundle : Java.Lang.Object
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();

        public IParcelable GetParcelable(string key) =>
            Values.TryGetValue(key, out var v) ? v as IParcelable : null;
    }

    public interface IParcelable : Android.Runtime.IJavaObject { }

    public interface IBinder : Android.Runtime.IJavaObject { }
}
