// Stand-in for Android.OS.BaseBundle and Android.OS.Bundle (Mono.Android): keyed values.
using System.Collections.Generic;

namespace Android.OS
{
    public abstract class BaseBundle : Java.Lang.Object
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();
    }

    public sealed class Bundle : BaseBundle
    {
        public IParcelable GetParcelable(string key) =>
            Values.TryGetValue(key, out var v) ? v as IParcelable : null;
    }

    public interface IParcelable : Android.Runtime.IJavaObject { }

    public interface IBinder : Android.Runtime.IJavaObject { }
}
