// Stand-in for Java.IO.ISerializable (Mono.Android): the java.io.Serializable marker.
using Android.Runtime;

namespace Java.IO
{
    [Register("java/io/Serializable", "", "")]
    public interface ISerializable : IJavaObject { }
}
