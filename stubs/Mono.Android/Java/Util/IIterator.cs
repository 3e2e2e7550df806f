// Stand-in for Java.Util.IIterator (Mono.Android): the java.util.Iterator type, used as a type only.
using Android.Runtime;

namespace Java.Util
{
    [Register("java/util/Iterator", "", "")]
    public interface IIterator : IJavaObject { }
}
