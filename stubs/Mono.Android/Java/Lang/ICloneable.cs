// Stand-in for Java.Lang.ICloneable (Mono.Android): the java.lang.Cloneable marker.
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/Cloneable", "", "")]
    public interface ICloneable : IJavaObject { }
}
