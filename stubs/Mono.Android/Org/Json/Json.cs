// Stand-in for Org.Json (Mono.Android): JSONObject and JSONArray appear only as types in the
// binding library's signatures.
namespace Org.Json
{
    public class JSONObject : Java.Lang.Object
    {
    }

    public class JSONArray : Java.Lang.Object
    {
    }
}
