using System;
using System.Reflection;
using System.Text.RegularExpressions;
using DrariVio.Models;
using DrariVio.Models.Request;
using Newtonsoft.Json;

namespace DrariVio.Converters
{
    /// <summary>
    /// Writes an enum as a lower-case string: its EnumDescription when it has one, else the member
    /// name in snake case (SentUnread is "sent_unread", GLU is "glu"). Reading ignores case and
    /// also takes the number. A missing, empty or unknown value gives null for a nullable property
    /// and the default value otherwise; a value with no member is written as null.
    /// </summary>
    public abstract class EnumStringConverter<TEnum> : JsonConverter where TEnum : struct, Enum
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(TEnum) || objectType == typeof(TEnum?);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            string name = value == null ? null : Enum.GetName(typeof(TEnum), value);
            if (name == null)
            {
                writer.WriteNull();
                return;
            }
            writer.WriteValue(ToWire(name));
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            object unknown = objectType == typeof(TEnum) ? (object)default(TEnum) : null;
            if (reader.TokenType == JsonToken.Integer)
            {
                object number = Enum.ToObject(typeof(TEnum), Convert.ToInt64(reader.Value));
                return Enum.IsDefined(typeof(TEnum), number) ? number : unknown;
            }
            string text = reader.Value as string;
            if (!string.IsNullOrEmpty(text))
            {
                foreach (string name in Enum.GetNames(typeof(TEnum)))
                {
                    if (string.Equals(ToWire(name), text, StringComparison.OrdinalIgnoreCase))
                    {
                        return Enum.Parse(typeof(TEnum), name);
                    }
                }
            }
            return unknown;
        }

        private static string ToWire(string name)
        {
            var description = typeof(TEnum).GetField(name).GetCustomAttribute<EnumDescriptionAttribute>();
            if (description != null)
            {
                return description.Description;
            }
            return Regex.Replace(name, "(?<=[a-z0-9])(?=[A-Z])", "_").ToLowerInvariant();
        }
    }

    public class DoctorStatusConverter : EnumStringConverter<DoctorStatus> { }

    public class AuthenticationStatusConverter : EnumStringConverter<AuthenticationStatus> { }

    public class VisitTypeConverter : EnumStringConverter<VisitType> { }

    public class RecordChatTypeConverter : EnumStringConverter<RecordChatType> { }

    public class RecordChatContentTypeConverter : EnumStringConverter<RecordChatContentType> { }

    public class RecordChatStatusConverter : EnumStringConverter<RecordChatStatus> { }

    /// <summary>
    /// RecordStatus, written as the strings of its EnumDescription attributes.
    /// </summary>
    public class StatusConverter : EnumStringConverter<RecordStatus> { }

    public class RecordStatusTempConverter : EnumStringConverter<RecordStatusTemp> { }

    public class GenderConverter : EnumStringConverter<Gender> { }

    public class ScopeConverter : EnumStringConverter<Scope> { }

    public class ExtensionTypeConverter : EnumStringConverter<ExtensionType> { }

    public class MaintainActionConverter : EnumStringConverter<MaintainAction> { }

    public class DoctorAttachmentCatalogConverter : EnumStringConverter<DoctorAttachmentCatalog> { }
}
