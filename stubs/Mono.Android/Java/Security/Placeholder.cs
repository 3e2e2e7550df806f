// Stand-in for Java.Security (Mono.Android): the app names the namespace in a using directive
// only; this type keeps the namespace in existence.
namespace Java.Security
{
    public abstract class MessageDigest : Java.Lang.Object
    {
    }
}
