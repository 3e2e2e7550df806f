// Stand-in for the analytics service's online parameters (the key/value pairs the app reads
// through MobclickAgent.GetConfigParams and the update agent's latest version). A run sets them
// in a JSON object file named by the ONLINE_CONFIG environment variable, e.g.
//   {"VersionCode": 120, "MinUpdateVersionCode": 0}
// The file is read on each lookup, so a run may change it while the app runs. No variable, no
// file or no such key gives null.
using System;
using System.IO;
using System.Text.Json;

namespace Com.Umeng.Analytics
{
    static class OnlineParameters
    {
        public static string Get(string key)
        {
            var path = Environment.GetEnvironmentVariable("ONLINE_CONFIG");
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                return null;
            using (var doc = JsonDocument.Parse(File.ReadAllText(path)))
            {
                if (!doc.RootElement.TryGetProperty(key, out var value))
                    return null;
                return value.ValueKind == JsonValueKind.String ? value.GetString() : value.GetRawText();
            }
        }
    }
}
