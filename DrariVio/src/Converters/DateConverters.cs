using System;
using System.Globalization;
using Newtonsoft.Json;

namespace DrariVio.Converters
{
    /// <summary>
    /// Unix time in seconds on the wire, local time in the model. A missing or empty value gives
    /// null for DateTime? and DateTime.MinValue for DateTime.
    /// </summary>
    public class UnixDateTimeConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(DateTime) || objectType == typeof(DateTime?);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            if (value == null)
            {
                writer.WriteNull();
                return;
            }
            writer.WriteValue(new DateTimeOffset(((DateTime)value).ToUniversalTime()).ToUnixTimeSeconds());
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            double seconds;
            if (reader.Value == null || !double.TryParse(Convert.ToString(reader.Value, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
            {
                return objectType == typeof(DateTime) ? (object)default(DateTime) : null;
            }
            return DateTimeOffset.FromUnixTimeSeconds((long)seconds).LocalDateTime;
        }
    }

    /// <summary>
    /// A date written as "yyyy-MM-dd" (the patient's birthday). Reading takes any date the
    /// invariant culture parses; a missing, empty or unreadable value gives DateTime.MinValue.
    /// </summary>
    public class DateTimeConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(DateTime);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteValue(((DateTime)value).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.Value is DateTime)
            {
                return ((DateTime)reader.Value).Date;
            }
            DateTime date;
            DateTime.TryParse(reader.Value as string, CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
            return date.Date;
        }
    }
}
