using System;
using DrariVio.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;
using Record = DrariVio.Models.Record;

namespace DrariVio.Tests
{
    /// <summary>
    /// The wire forms of the DrariVio.Converters, through the models' own attributes.
    /// </summary>
    public class ConvertersTests
    {
        private static object Read(Type model, string json, string property, out object instance)
        {
            instance = JsonConvert.DeserializeObject(json, model);
            return model.GetProperty(property).GetValue(instance);
        }

        private static JToken Written(object instance, string key)
        {
            return JObject.Parse(JsonConvert.SerializeObject(instance))[key];
        }

        // An EnumDescription, a plain name, a snake-case name.
        [Theory]
        [InlineData(typeof(Record), "Status", "Status", "completed", RecordStatus.Finish)]
        [InlineData(typeof(Record), "status", "StatusTemp", "quit", RecordStatusTemp.Quit)]
        [InlineData(typeof(RecordChat), "status", "Status", "sent_unread", RecordChatStatus.SentUnread)]
        public void EnumIsItsWireStringBothWays(Type model, string key, string property, string wire, object expected)
        {
            object instance;
            Assert.Equal(expected, Read(model, "{\"" + key + "\":\"" + wire.ToUpperInvariant() + "\"}", property, out instance));
            Assert.Equal(wire, (string)Written(instance, key));
        }

        [Theory]
        [InlineData("{\"contacts\":\"\"}", "Contacts", null)]
        [InlineData("{\"contacts\":4}", "Contacts", DoctorStatus.Blocked)]
        [InlineData("{\"status\":\"friend\"}", "Status", DoctorStatus.Requesting)]
        [InlineData("{\"status\":9}", "Status", DoctorStatus.Requesting)]
        public void EnumEmptyOrUnknownIsNullOrDefault(string json, string property, object expected)
        {
            object instance;
            Assert.Equal(expected, Read(typeof(Doctor), json, property, out instance));
        }

        [Fact]
        public void EnumValueWithoutMemberIsWrittenAsNull()
        {
            var chat = JsonConvert.DeserializeObject<RecordChat>("{\"content_type\":\"video\"}");
            Assert.Equal(JTokenType.Null, Written(chat, "content_type").Type);
        }

        [Fact]
        public void UnixSecondsAreLocalTimeBothWays()
        {
            var record = JsonConvert.DeserializeObject<Record>("{\"create_time\":1700000000,\"update_time\":1700000000}");
            Assert.Equal(DateTimeOffset.FromUnixTimeSeconds(1700000000).LocalDateTime, record.CreateTime);
            Assert.Equal(record.CreateTime, record.UpdateTime);
            Assert.Equal(1700000000L, (long)Written(record, "create_time"));
        }

        [Theory]
        [InlineData("null")]
        [InlineData("\"\"")]
        public void UnixEmptyIsNullOrMinValue(string wire)
        {
            var record = JsonConvert.DeserializeObject<Record>("{\"create_time\":" + wire + ",\"update_time\":" + wire + "}");
            Assert.Equal(DateTime.MinValue, record.CreateTime);
            Assert.Null(record.UpdateTime);
            Assert.Equal(JTokenType.Null, Written(record, "update_time").Type);
        }

        [Theory]
        [InlineData("\"1980-05-01\"", "1980-05-01")]
        [InlineData("\"1980-05-01 08:30:00\"", "1980-05-01")]
        [InlineData("\"\"", "0001-01-01")]
        public void BirthdayIsADate(string wire, string written)
        {
            var patient = JsonConvert.DeserializeObject<Patient>("{\"birthday\":" + wire + "}");
            Assert.Equal(DateTime.Parse(written), patient.Birthday);
            Assert.Equal(written, (string)Written(patient, "birthday"));
        }

        [Theory]
        [InlineData("images/doctor-photo.png", "http://taltadex.example/images/doctor-photo.png", "images/doctor-photo.png")]
        [InlineData("http://oss.storage.example/a.jpg", "http://oss.storage.example/a.jpg", "http://oss.storage.example/a.jpg")]
        [InlineData("", "", "")]
        public void DoctorAvatarPathBecomesSiteUrl(string wire, string avatar, string written)
        {
            var doctor = JsonConvert.DeserializeObject<Doctor>(new JObject { ["avatar_url"] = wire }.ToString());
            Assert.Equal(avatar, doctor.Avatar);
            Assert.Equal(written, (string)Written(doctor, "avatar_url"));
        }

        [Fact]
        public void PatientNameWhiteSpaceIsNormalised()
        {
            var record = JsonConvert.DeserializeObject<Record>("{\"topic\":\"  张\\n\\t三  \"}");
            Assert.Equal("张 三", record.Topic);
        }

        [Fact]
        public void ChatContentLosesHtml()
        {
            // Tags go before entities are decoded, so an escaped tag and a lone "<" stay as text.
            const string content = "Hi\nthere & you, 1 < 2 <b>";
            var chat = JsonConvert.DeserializeObject<RecordChat>(new JObject { ["content"] = "<p>Hi<br/>there &amp; <b>you</b>, 1 < 2 &lt;b&gt;</p>" }.ToString());
            Assert.Equal(content, chat.Content);
            Assert.Equal(content, (string)Written(chat, "content"));
        }
    }
}
