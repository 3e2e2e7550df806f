using System;
using System.Net;
using System.Text.RegularExpressions;
using Newtonsoft.Json;

namespace DrariVio.Converters
{
    /// <summary>
    /// The server keeps a default avatar as a path of the web site ("images/doctor-photo.png", as
    /// registration sends it). Reading makes such a path a full URL on the site; writing turns it
    /// back into the path. Full URLs and empty values pass through both ways.
    /// </summary>
    public class DoctorAvatarConverter : JsonConverter
    {
        private const string SiteUrl = "http://taltadex.example/";

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(string);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            string url = value as string;
            if (url != null && url.StartsWith(SiteUrl, StringComparison.OrdinalIgnoreCase))
            {
                url = url.Substring(SiteUrl.Length);
            }
            writer.WriteValue(url);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            string url = reader.Value as string;
            if (string.IsNullOrEmpty(url) || Uri.IsWellFormedUriString(url, UriKind.Absolute))
            {
                return url;
            }
            return SiteUrl + url.TrimStart('/');
        }
    }

    /// <summary>
    /// A string that is read through Clean and written as it stands.
    /// </summary>
    public abstract class ReadTextConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(string);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteValue(value as string);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            return reader.Value == null ? null : Clean(reader.Value.ToString());
        }

        protected abstract string Clean(string text);
    }

    /// <summary>
    /// Names are read with the surrounding white space cut off and inner runs of white space (line
    /// breaks included) made one space.
    /// </summary>
    public class PatientNameConverter : ReadTextConverter
    {
        protected override string Clean(string text)
        {
            return Regex.Replace(text, @"\s+", " ").Trim();
        }
    }

    /// <summary>
    /// Chat text is read as plain text: a line break tag becomes a new line, other tags are dropped
    /// and entities are decoded.
    /// </summary>
    public class NoHTMLConverter : ReadTextConverter
    {
        protected override string Clean(string text)
        {
            text = Regex.Replace(text, @"<br\s*/?>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"</?[A-Za-z][^>]*>", string.Empty);
            return WebUtility.HtmlDecode(text);
        }
    }
}
