// Stand-in for Org.Json (Mono.Android): JSONObject holds the JSON text it is made with (the online
// parameters the SDK hands its listener); JSONArray appears only as a type in the binding's signatures.
namespace Org.Json
{
    public class JSONObject : Java.Lang.Object
    {
        readonly string json;

        public JSONObject(string json) { this.json = json; }

        public override string ToString() => json;
    }

    public class JSONArray : Java.Lang.Object
    {
    }
}
