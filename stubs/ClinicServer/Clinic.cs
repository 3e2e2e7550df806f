// Stands in for the clinic backend's business side: the in-memory store (loaded from a seed file)
// and the handlers for every "pack" route (body.url) the app's ApiService sends, replying in the
// envelope its OperationResponse reads ({"Result","Message","Data",...}). Server.cs carries these
// over HTTP and over the TCP channel, which also delivers the chat pushes kept here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json.Linq;

namespace ClinicServer
{
    /// <summary>The wire spellings of the app's enums: lower snake-case names, as its DrariVio.Converters
    /// write them (they read the numbers too).</summary>
    static class Wire
    {
        public static JToken Patient => "patient";      // RecordChatType
        public static JToken Doctor => "doctor";
        public static JToken Text => "text";            // RecordChatContentType
        public static JToken Image => "image";
        public static JToken SentUnread => "sent_unread"; // RecordChatStatus
        static readonly string[] Temps = { "normal", "quit", "clean" };
        static readonly string[] Contacts = { "requesting", "responding", "accepted", "rejected", "blocked", "removed" };
        static readonly string[] Actions = { "accept", "reject", "block", "remove" }; // MaintainAction
        public static JToken Temp(int state) => Temps[state];            // RecordStatusTemp
        public static JToken Contact(int status) => Contacts[status];    // DoctorStatus

        static int Index(JToken t, string[] names) =>
            t == null || t.Type == JTokenType.Null ? -1 : t.Type == JTokenType.Integer ? (int)t : Array.IndexOf(names, ((string)t).ToLowerInvariant());

        public static int Action(JToken a) => Index(a, Actions);
        public static bool IsDoctor(JToken roleType) => Index(roleType, new[] { "patient", "doctor", "assistant" }) == 1;
        public static bool IsImage(JToken contentType) =>
            contentType != null && (contentType.Type == JTokenType.Integer ? (int)contentType == 2 : (string)contentType == "image");
    }

    /// <summary>A TCP connection as the store sees it: who it is bound to, and how to reach it.</summary>
    public abstract class Peer
    {
        public int? Doctor;
        public string Token;
        public string ClientId;
        public abstract void Send(JObject frame);
        public abstract void Close();
    }

    public sealed class Clinic
    {
        public const int WrongPassword = 3001, NotSignedIn = 3002, BadCaptcha = 3032, MobileUnverified = 3033,
            MobileRegistered = 3031, PatientExists = 3034, TagExists = 3035, NotFound = 3040;

        class Session { public string Token; public int Doctor; public string ClientId; }

        readonly object _gate = new object();
        readonly Dictionary<string, List<JObject>> _tables = new Dictionary<string, List<JObject>>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, Session> _sessions = new Dictionary<string, Session>();
        readonly Dictionary<string, JObject> _captchas = new Dictionary<string, JObject>();
        readonly Dictionary<string, byte[]> _files = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<int, Peer> _peers = new Dictionary<int, Peer>();
        readonly Dictionary<int, List<JObject>> _pending = new Dictionary<int, List<JObject>>();
        readonly Random _random = new Random();
        JObject _release = new JObject();
        long _version;
        int _pushSeq;

        /// <summary>Base of the links the server hands out for its own pages (http://127.0.0.1:port).</summary>
        public string SelfUrl = "http://127.0.0.1";

        /// <summary>Where the app's uploads are read back from (RepositoryService.AliyunOSS_UploadImage builds this host).</summary>
        public const string ImageHost = "http://oss.storage.example/";

        static readonly string[] TimeKeys = { "create_time", "update_time", "start", "end", "payment_time", "finish_time",
            "diagnostic_time", "migrate_time", "comment_time", "datetime", "sent_time", "expire_time" };

        public Clinic(string seedPath)
        {
            if (seedPath == null) return;
            var seed = Parse(File.ReadAllText(seedPath));
            var midnight = DateTimeOffset.UtcNow.ToUnixTimeSeconds() / 86400 * 86400;
            foreach (var p in seed.Properties())
            {
                if (p.Value is JObject o) { if (p.Name == "release") _release = o; continue; }
                if (!(p.Value is JArray a)) continue;
                var rows = Table(p.Name);
                foreach (var row in a.OfType<JObject>())
                {
                    // Times under 10^8 are offsets in seconds from today's midnight UTC (negative = before).
                    foreach (var k in TimeKeys)
                        if (row[k] != null && row[k].Type == JTokenType.Integer && Math.Abs((long)row[k]) < 100000000)
                            row[k] = midnight + (long)row[k];
                    Stamp(row);
                    rows.Add(row);
                }
            }
            // Seed images ({"name", "data": base64}) are served like uploaded ones.
            foreach (var f in Table("images")) _files[(string)f["name"]] = Convert.FromBase64String((string)f["data"]);
            foreach (var c in Table("circles"))
            {
                var members = new JArray(new JObject { ["id"] = c["role_id"], ["doctor"] = false, ["state"] = 0 });
                foreach (var d in (c["doctors"] as JArray ?? new JArray(c["doctor_id"])))
                    members.Add(new JObject { ["id"] = d, ["doctor"] = true, ["state"] = 0 });
                c.Remove("doctors");
                c.Remove("doctor_id");
                c["_members"] = members;
            }
            foreach (var chat in Table("chats")) FillSender(chat);
        }

        /// <summary>Parses JSON keeping date-like strings as they were sent.</summary>
        public static JObject Parse(string json) =>
            JObject.Load(new Newtonsoft.Json.JsonTextReader(new StringReader(json)) { DateParseHandling = Newtonsoft.Json.DateParseHandling.None });

        static long Now => DateTimeOffset.UtcNow.ToUnixTimeSeconds();

        List<JObject> Table(string name) => _tables.TryGetValue(name, out var l) ? l : _tables[name] = new List<JObject>();

        void Stamp(JObject row) => row["_v"] = ++_version;

        static bool Newer(JObject row, long since) => (long)row["_v"] > since;

        int NextId(string key, params string[] tables) =>
            tables.SelectMany(Table).Select(r => (int?)r[key] ?? 0).DefaultIfEmpty(0).Max() + 1;

        static int Int(JToken t) => t == null || t.Type == JTokenType.Null || (t.Type == JTokenType.String && (string)t == "") ? 0 : (int)t;

        /// <summary>A row as sent: without the server's own keys.</summary>
        static JObject Out(JObject row)
        {
            var o = (JObject)row.DeepClone();
            foreach (var p in o.Properties().Where(p => p.Name.StartsWith("_") || p.Name == "password").ToList()) p.Remove();
            return o;
        }

        static JArray Arr(IEnumerable<JObject> rows) => new JArray(rows);

        /// <summary>A head field whatever its spelling (Token, token, client_id, ClientId...).</summary>
        public static string HeadValue(JObject head, string name)
        {
            if (head == null) return null;
            var p = head.Properties().FirstOrDefault(x => string.Equals(x.Name.Replace("_", ""), name, StringComparison.OrdinalIgnoreCase));
            return p == null || p.Value.Type == JTokenType.Null ? null : ((string)p.Value)?.Trim('"');
        }

        // ---- envelope ----

        public static JObject Ok(JObject data) => new JObject { ["Result"] = true, ["Message"] = "", ["Data"] = data };

        public static JObject Fail(int code, string message) => new JObject
        {
            ["Result"] = false, ["Message"] = message,
            ["ErrorMessage"] = new JObject { ["Code"] = code, ["Message"] = message }
        };

        // ---- TCP binding and pushes ----

        /// <summary>Binds a connection to the doctor whose token its frame carries and sends it the pushes
        /// still waiting; it takes the place of the doctor's earlier connection, which is left open but
        /// unbound (another client's connection was already closed by Login).</summary>
        public void Bind(Peer peer, JObject head)
        {
            lock (_gate)
            {
                var token = HeadValue(head, "token");
                Session s = null;
                if (token != null) _sessions.TryGetValue(token, out s);
                if (s == null || (peer.Doctor == s.Doctor && peer.Token == s.Token)) return;
                Detach(peer);
                peer.Doctor = s.Doctor; peer.Token = s.Token; peer.ClientId = s.ClientId;
                if (_peers.TryGetValue(s.Doctor, out var old) && old != peer) old.Doctor = null;
                _peers[s.Doctor] = peer;
                foreach (var frame in Pending(s.Doctor)) peer.Send(frame);
            }
        }

        public void Unbind(Peer peer)
        {
            lock (_gate) Detach(peer);
        }

        /// <summary>Unbinds a connection: off _peers if it is the one bound to its doctor, and bound to no one.</summary>
        void Detach(Peer peer)
        {
            if (peer.Doctor is int d && _peers.TryGetValue(d, out var p) && p == peer) _peers.Remove(d);
            peer.Doctor = null;
        }

        void Kick(Peer peer)
        {
            Detach(peer);
            peer.Send(new JObject { ["close"] = "signed in elsewhere" });
            peer.Close();
        }

        /// <summary>A push receipt (head.ConfirmMsg = the push_ticket) ends that push's resending.</summary>
        public void Receipt(Peer peer, string ticket)
        {
            lock (_gate)
                if (peer.Doctor is int d)
                    Pending(d).RemoveAll(f => (string)f["head"]["push_ticket"] == ticket);
        }

        List<JObject> Pending(int doctor) => _pending.TryGetValue(doctor, out var l) ? l : _pending[doctor] = new List<JObject>();

        void Push(int doctor, JObject item, string message)
        {
            var frame = new JObject
            {
                ["head"] = new JObject { ["push_ticket"] = "p" + (++_pushSeq), ["message"] = message },
                ["body"] = new JObject { ["type"] = "chat", ["chat"] = item }
            };
            Pending(doctor).Add(frame);
            if (_peers.TryGetValue(doctor, out var peer)) peer.Send(frame);
        }

        /// <summary>Pushes a chat to the circle's doctors other than its sender; a new circle goes as a Record with last_chat.</summary>
        void PushChat(JObject circle, JObject chat, bool newCircle)
        {
            var sender = Int(chat["role_id"]);
            var fromDoctor = Wire.IsDoctor(chat["role_type"]);
            var text = Wire.IsImage(chat["content_type"]) ? "[图片]" : (string)chat["content"];
            foreach (var m in Members(circle).Where(m => (bool)m["doctor"] && (int)m["state"] != 2 && !(fromDoctor && (int)m["id"] == sender)))
            {
                var item = newCircle ? CircleOut(circle, (int)m["id"]) : Out(chat);
                if (!newCircle && !fromDoctor) item["patient_name"] = chat["role_name"];
                Push((int)m["id"], item, chat["role_name"] + "：" + text);
            }
        }

        // ---- lookups ----

        JObject Doctor(int id) => Table("doctors").FirstOrDefault(d => Int(d["doctor_id"]) == id);
        JObject Patient(int doctor, int id) => Table("patients").FirstOrDefault(p => Int(p["id"]) == id && Int(p["doctor_id"]) == doctor);
        JObject Candidate(int doctor, int id) => Table("candidates").FirstOrDefault(c => Int(c["id"]) == id && Int(c["doctor_id"]) == doctor);
        JObject Person(int id) => Table("patients").Concat(Table("candidates")).FirstOrDefault(p => Int(p["id"]) == id);
        JObject Circle(int id) => Table("circles").FirstOrDefault(c => Int(c["circles_id"]) == id);
        /// <summary>The circle of that id if the doctor is one of its members, else null.</summary>
        JObject MyCircle(JToken id, int me)
        {
            var c = Circle(Int(id));
            return c != null && Member(c, me) != null ? c : null;
        }
        /// <summary>The doctor's tag of that id, unless deleted.</summary>
        JObject Tag(int me, int id) => Table("tags").FirstOrDefault(t => Int(t["id"]) == id && Int(t["doctor_id"]) == me && Int(t["is_delete"]) == 0);
        static JArray Members(JObject circle) => (JArray)circle["_members"];
        static JObject Member(JObject circle, int doctor) =>
            Members(circle).OfType<JObject>().FirstOrDefault(m => (bool)m["doctor"] && (int)m["id"] == doctor);

        JObject DoctorOut(JObject d, int viewer)
        {
            var o = Out(d);
            var rel = Table("contacts").FirstOrDefault(c => Int(c["doctor_id"]) == viewer && Int(c["contact_id"]) == Int(d["doctor_id"]));
            o["contacts"] = rel?["status"];
            return o;
        }

        JObject CircleOut(JObject c, int viewer)
        {
            var o = Out(c);
            o["status"] = Wire.Temp((int?)Member(c, viewer)?["state"] ?? 0);
            var last = Table("chats").Where(x => Int(x["circles_id"]) == Int(c["circles_id"])).OrderBy(x => Int(x["id"])).LastOrDefault();
            o["last_chat"] = last == null ? null : Out(last);
            // Nothing unread goes out without a count: the app badges a 0 as "new".
            if (Int(o["count_unread_doctor"]) == 0) o["count_unread_doctor"] = null;
            return o;
        }

        JObject PatientOut(JObject p)
        {
            var o = Out(p);
            o.Remove("doctor_id");
            return o;
        }

        void FillSender(JObject chat)
        {
            var id = Int(chat["role_id"]);
            var sender = Wire.IsDoctor(chat["role_type"]) ? Doctor(id) : Person(id);
            if (chat["role_name"] == null) chat["role_name"] = sender?["name"];
            if (chat["role_avatar_url"] == null) chat["role_avatar_url"] = sender?["avatar_url"];
            if (chat["status"] == null) chat["status"] = Wire.SentUnread;
            if (chat["create_time"] == null) chat["create_time"] = Now;
        }

        JObject AddChat(JObject circle, int sender, bool doctor, JToken contentType, string content)
        {
            var chat = new JObject
            {
                ["id"] = NextId("id", "chats"), ["circles_id"] = circle["circles_id"], ["role_id"] = sender,
                ["role_type"] = doctor ? Wire.Doctor : Wire.Patient, ["content_type"] = contentType, ["content"] = content
            };
            FillSender(chat);
            Stamp(chat);
            Table("chats").Add(chat);
            circle["update_time"] = Now;
            if (!doctor)
            {
                circle["count_unread_doctor"] = Int(circle["count_unread_doctor"]) + 1;
                foreach (var m in Members(circle).Where(m => (bool)m["doctor"] && (int)m["state"] == 1)) m["state"] = 0;
            }
            Stamp(circle);
            return chat;
        }

        static string Md5(string s) =>
            Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(s ?? ""))).ToLowerInvariant();

        // ---- routes ----

        static readonly HashSet<string> Open = new HashSet<string>
        {
            "/user/login", "/mobile/captcha", "/mobile/verify", "/doctor/register", "/common/province", "/common/city",
            "/common/hospital", "/common/hospital_by_name", "/common/department", "/common/position", "/release/lastest",
            "/client/keygen", "/upload/attachment_as_base64"
        };

        /// <summary>Answers one pack: body.url picks the route, the head's token (or the bound connection) the doctor.</summary>
        public JObject Call(JObject head, JObject body, Peer peer)
        {
            var url = (string)body["url"] ?? "";
            lock (_gate)
            {
                var token = HeadValue(head, "token");
                int me = 0;
                if (token != null && _sessions.TryGetValue(token, out var s)) me = s.Doctor;
                else if (token == null && peer?.Doctor is int d && _sessions.ContainsKey(peer.Token)) me = d;
                if (me == 0 && !Open.Contains(url))
                {
                    var fail = Fail(NotSignedIn, "登录已失效，请重新登录");
                    if ((token ?? peer?.Token) != null) fail["close"] = "token expired"; // the app's OperationResponse then signs out
                    return fail;
                }
                try { return Route(url, body, head, me, token ?? peer?.Token); }
                catch (Exception e) when (e is InvalidCastException || e is FormatException || e is ArgumentException || e is NullReferenceException)
                { return Fail(400, "请求有误：" + e.Message); }
            }
        }

        JObject Route(string url, JObject b, JObject head, int me, string tok)
        {
            long since = (long?)b["since_version"] ?? 0;
            switch (url)
            {
                // -- session --
                case "/user/login": return Login(b, head);
                case "/user/logout":
                    if (tok != null) _sessions.Remove(tok);
                    return Ok(new JObject { ["logout"] = "ok" });
                case "/user/wakeup": return Ok(new JObject { ["wakeup"] = "ok" });
                case "/client/keygen": return Ok(new JObject { ["client"] = new JObject { ["client_id"] = Guid.NewGuid().ToString() } });

                // -- registration and reference data --
                case "/mobile/captcha":
                {
                    var mobile = (string)b["mobile"];
                    if (string.IsNullOrWhiteSpace(mobile)) return Fail(400, "手机号码有误");
                    var c = new JObject
                    {
                        ["mobile"] = mobile, ["status"] = "sent", ["sent_time"] = Now, ["expire_time"] = Now + 600,
                        ["_code"] = _random.Next(100000, 1000000).ToString(), ["_verified"] = false
                    };
                    _captchas[mobile] = c;
                    return Ok(Out(c));
                }
                case "/mobile/verify":
                {
                    var mobile = (string)b["mobile"];
                    if (!_captchas.TryGetValue(mobile ?? "", out var c) || (string)c["_code"] != (string)b["captcha"] || (long)c["expire_time"] < Now)
                        return Fail(BadCaptcha, "验证码错误");
                    c["_verified"] = true;
                    return Ok(new JObject { ["mobile"] = mobile, ["captcha"] = b["captcha"] });
                }
                case "/doctor/register": return Register(b);
                case "/common/province": return Ok(new JObject { ["province"] = Arr(Table("provinces").Select(Out)) });
                case "/common/city":
                    return Ok(new JObject { ["city"] = Arr(Table("cities").Where(c => Int(c["province_id"]) == Int(b["province_id"])).Select(Out)) });
                case "/common/hospital":
                    return Ok(new JObject { ["hospital"] = Arr(Table("hospitals").Where(h =>
                        (Int(b["province_id"]) == 0 || Int(h["provinceid"]) == Int(b["province_id"])) &&
                        (Int(b["city_id"]) == 0 || Int(h["cityid"]) == Int(b["city_id"]))).Select(Out)) });
                case "/common/hospital_by_name":
                {
                    var name = ((string)b["name"] ?? "").Trim();
                    return Ok(new JObject { ["hospital"] = Arr(Table("hospitals").Where(h =>
                        ((string)h["name"] ?? "").Contains(name, StringComparison.OrdinalIgnoreCase) ||
                        ((string)h["pinyin"] ?? "").Contains(name, StringComparison.OrdinalIgnoreCase)).Select(Out)) });
                }
                case "/common/department":
                    return Ok(new JObject { ["department"] = Arr(Table("departments").Where(d => Int(d["hospital_id"]) == Int(b["hospital_id"]))
                        .Select(d => new JObject { ["id"] = d["id"], ["name"] = d["name"] })) });
                case "/common/position": return Ok(new JObject { ["position"] = Arr(Table("positions").Select(Out)) });
                case "/common/roster":
                {
                    var assistants = string.Equals((string)b["role_type"], "assistant", StringComparison.OrdinalIgnoreCase);
                    var idKey = assistants ? "assistant_id" : "doctor_id";
                    var rows = Table(assistants ? "assistants" : "doctors").Where(d => Int(d["hospital_id"]) == Int(b["hospital_id"]) &&
                        Int(d["department_id"]) == Int(b["department_id"]) && Int(d[idKey]) != Int(b["exclude_id"]));
                    return Ok(new JObject { ["roster"] = Arr(rows.Select(d => assistants ? Out(d) : DoctorOut(d, me))) });
                }

                // -- contacts (doctor to doctor) --
                case "/contacts/sync":
                    return Ok(new JObject
                    {
                        ["contacts"] = Arr(Table("contacts").Where(c => Int(c["doctor_id"]) == me && Newer(c, since))
                            .Select(c => Doctor(Int(c["contact_id"]))).Where(d => d != null).Select(d => DoctorOut(d, me))),
                        ["version"] = _version
                    });
                case "/contacts/roster":
                {
                    var self = Doctor(me);
                    var filter = Int(b["filter"]);
                    var rows = Table("contacts").Where(c => Int(c["doctor_id"]) == me).Select(c => Doctor(Int(c["contact_id"]))).Where(d => d != null &&
                        ((filter & 1) == 0 || (string)d["position"] == (string)self["position"]) &&
                        ((filter & 2) == 0 || Int(d["department_id"]) == Int(self["department_id"])) &&
                        ((filter & 4) == 0 || Int(d["hospital_id"]) == Int(self["hospital_id"])));
                    return Ok(new JObject { ["contacts"] = Arr(rows.Select(d => DoctorOut(d, me))) });
                }
                case "/contacts/search":
                {
                    var k = ((string)b["keyword"] ?? "").Trim();
                    var rows = Table("doctors").Where(d => Int(d["doctor_id"]) != me && k != "" &&
                        new[] { "name", "mobile", "hospital", "department", "speciality" }.Any(f => ((string)d[f] ?? "").Contains(k, StringComparison.OrdinalIgnoreCase)));
                    return Ok(new JObject { ["contacts"] = Arr(rows.Select(d => DoctorOut(d, me))) });
                }
                case "/contacts/show":
                {
                    var d = Doctor(Int(b["doctor_id"]));
                    return d == null ? Fail(NotFound, "医生不存在") : Ok(new JObject { ["doctor"] = DoctorOut(d, me) });
                }
                case "/contacts/add":
                {
                    var other = Int(b["doctor_id"]);
                    if (Doctor(other) == null || other == me) return Fail(NotFound, "医生不存在");
                    SetContact(me, other, 0, (string)b["message"]);
                    SetContact(other, me, 1, (string)b["message"]);
                    return Ok(new JObject { ["contacts"] = DoctorOut(Doctor(other), me), ["version"] = _version });
                }
                case "/contacts/maintain":
                {
                    var other = Int(b["doctor_id"]);
                    var action = Wire.Action(b["action"]);
                    if (Doctor(other) == null || action < 0) return Fail(NotFound, "医生不存在");
                    var status = new[] { 2, 3, 4, 5 }[action]; // accept, reject, block, remove
                    SetContact(me, other, status, null);
                    if (action == 0 || action == 3) SetContact(other, me, status, null);
                    return Ok(new JObject { ["contacts"] = DoctorOut(Doctor(other), me), ["version"] = _version });
                }

                // -- patients and candidates --
                case "/patient/sync":
                    return Ok(new JObject
                    {
                        ["version"] = _version,
                        ["patients"] = Arr(Table("patients").Where(p => Int(p["doctor_id"]) == me && Newer(p, since)).Select(PatientOut))
                    });
                case "/patient/destroy":
                {
                    var p = Patient(me, Int(b["patient_id"]));
                    if (p == null) return Fail(NotFound, "患者不存在");
                    p["is_delete"] = 1;
                    Stamp(p);
                    return Ok(new JObject { ["patients"] = PatientOut(p) });
                }
                case "/patient/grant_tag":
                case "/patient/revoke_tag":
                {
                    // A candidate not yet joined is grouped as a patient is.
                    var p = Patient(me, Int(b["patient_id"])) ?? Candidate(me, Int(b["patient_id"]));
                    var tag = Tag(me, Int(b["tag_id"]));
                    if (p == null || tag == null) return Fail(NotFound, p == null ? "患者不存在" : "分组不存在");
                    var ids = TagIds(p);
                    ids.Remove(Int(tag["id"]));
                    if (url == "/patient/grant_tag") ids.Add(Int(tag["id"]));
                    p["tag_id_list"] = string.Join(",", ids);
                    Stamp(p);
                    return Ok(new JObject());
                }
                case "/patient/extension":
                {
                    var pid = Int(b["patient_id"]);
                    if (Patient(me, pid) == null) return Fail(NotFound, "患者不存在");
                    return Ok(new JObject { ["url"] = SelfUrl + "/extension/" + pid + "/" + (string)b["type"] });
                }
                case "/attachment/sync":
                {
                    var pid = Int(b["patient_id"]);
                    if (Patient(me, pid) == null) return Fail(NotFound, "患者不存在");
                    return Ok(new JObject
                    {
                        ["patient_id"] = pid,
                        ["attachments"] = Arr(Table("attachments").Where(a => Int(a["patient_id"]) == pid && Newer(a, since)).Select(a => { var o = Out(a); o.Remove("patient_id"); return o; }))
                    });
                }
                case "/patient_candidate/sync":
                    return Ok(new JObject { ["patient_candidate"] = Arr(Table("candidates").Where(c => Int(c["doctor_id"]) == me).Select(PatientOut)) });
                case "/patient_candidate/create":
                {
                    var mobile = ((string)b["mobile"] ?? "").Trim();
                    if (mobile == "") return Fail(400, "手机号码有误");
                    if (Table("patients").Any(p => Int(p["doctor_id"]) == me && Int(p["is_delete"]) == 0 && (string)p["mobile"] == mobile))
                        return Fail(PatientExists, "该患者已添加");
                    // A candidate invited before (not yet joined) is invited again: the SMS goes out anew.
                    var invited = Table("candidates").FirstOrDefault(x => Int(x["doctor_id"]) == me && (string)x["mobile"] == mobile);
                    if (invited != null) return Ok(new JObject { ["patient_candidate"] = new JArray(PatientOut(invited)) });
                    var c = new JObject
                    {
                        ["id"] = NextId("id", "patients", "candidates"), ["mobile"] = mobile, ["name"] = mobile,
                        ["createtime"] = DateTime.UtcNow, ["is_delete"] = 0, ["doctor_id"] = me
                    };
                    Stamp(c);
                    Table("candidates").Add(c);
                    return Ok(new JObject { ["patient_candidate"] = new JArray(PatientOut(c)) });
                }
                case "/patient_candidate/destroy":
                {
                    var n = Table("candidates").RemoveAll(c => Int(c["doctor_id"]) == me && Int(c["id"]) == Int(b["patient_candidate_id"]));
                    return n == 0 ? Fail(NotFound, "患者不存在") : Ok(new JObject { ["patient_candidate"] = new JArray() });
                }

                // -- tags --
                case "/tag/sync":
                    return Ok(new JObject { ["version"] = _version, ["tags"] = Arr(Table("tags").Where(t => Int(t["doctor_id"]) == me && Newer(t, since)).Select(TagOut)) });
                case "/tag/create":
                case "/tag/update":
                {
                    var name = ((string)b["name"] ?? "").Trim();
                    var id = url == "/tag/update" ? Int(b["id"]) : 0;
                    if (name == "") return Fail(400, "分组名称不能为空");
                    if (Table("tags").Any(t => Int(t["doctor_id"]) == me && Int(t["is_delete"]) == 0 && (string)t["name"] == name && Int(t["id"]) != id))
                        return Fail(TagExists, "分组名称已存在");
                    var tag = id == 0 ? null : Tag(me, id);
                    if (id != 0 && tag == null) return Fail(NotFound, "分组不存在");
                    if (tag == null)
                    {
                        tag = new JObject { ["id"] = NextId("id", "tags"), ["doctor_id"] = me, ["is_delete"] = 0, ["create_time"] = Now };
                        Table("tags").Add(tag);
                    }
                    tag["name"] = name;
                    tag["update_time"] = Now;
                    Stamp(tag);
                    return Ok(new JObject { ["tag"] = TagOut(tag) });
                }
                case "/tag/destroy":
                {
                    var tag = Tag(me, Int(b["id"]));
                    if (tag == null) return Fail(NotFound, "分组不存在");
                    tag["is_delete"] = 1;
                    tag["update_time"] = Now;
                    Stamp(tag);
                    foreach (var p in Table("patients").Concat(Table("candidates")).Where(p => Int(p["doctor_id"]) == me && TagIds(p).Contains(Int(tag["id"]))).ToList())
                    {
                        p["tag_id_list"] = string.Join(",", TagIds(p).Where(i => i != Int(tag["id"])));
                        Stamp(p);
                    }
                    return Ok(new JObject());
                }

                // -- circles and chats --
                case "/circles/sync":
                    return Ok(new JObject
                    {
                        ["version"] = _version,
                        ["circles"] = Arr(Table("circles").Where(c => Member(c, me) != null && Newer(c, since)).Select(c => CircleOut(c, me)))
                    });
                case "/chat/timeline":
                {
                    var c = MyCircle(b["circles_id"], me);
                    if (c == null) return Fail(NotFound, "咨询不存在");
                    int count = Int(b["count"]) > 0 ? Int(b["count"]) : 20, page = Math.Max(1, Int(b["page"]));
                    var chats = Table("chats").Where(x => Int(x["circles_id"]) == Int(c["circles_id"])).OrderByDescending(x => Int(x["id"]))
                        .Skip((page - 1) * count).Take(count).Select(Out);
                    if (Int(c["count_unread_doctor"]) != 0) { c["count_unread_doctor"] = 0; Stamp(c); }
                    return Ok(new JObject { ["circles_id"] = c["circles_id"], ["chats"] = Arr(chats), ["version"] = _version });
                }
                case "/chat/say":
                {
                    var c = MyCircle(b["circles_id"], me);
                    if (c == null) return Fail(NotFound, "咨询不存在");
                    // A doctor who ended the consultation rejoins it by saying something.
                    var m = Member(c, me);
                    if ((int)m["state"] == 1) m["state"] = 0;
                    var chat = AddChat(c, me, true, b["content_type"], (string)b["content"]);
                    PushChat(c, chat, false);
                    return Ok(new JObject { ["circles_id"] = c["circles_id"], ["chat"] = Out(chat) });
                }
                case "/circles/quit":
                case "/circles/clean":
                case "/circles/migrate":
                {
                    var c = MyCircle(b["circles_id"], me);
                    if (c == null) return Fail(NotFound, "咨询不存在");
                    var m = Member(c, me);
                    var chats = new JArray();
                    if (url == "/circles/migrate")
                    {
                        var to = Doctor(Int(b["role_id"]));
                        if (to == null || !Wire.IsDoctor(b["role_type"])) return Fail(NotFound, "医生不存在");
                        var tm = Member(c, Int(to["doctor_id"]));
                        if (tm == null) Members(c).Add(new JObject { ["id"] = to["doctor_id"], ["doctor"] = true, ["state"] = 0 });
                        else tm["state"] = 0;
                        c["migrate"] = (string)b["message"];
                        c["migrate_to_doctor_id"] = to["doctor_id"];
                        c["migrate_time"] = Now;
                        var chat = AddChat(c, me, true, Wire.Text, "已将您的咨询转给" + to["name"] + "医生" +
                            (string.IsNullOrEmpty((string)b["message"]) ? "" : "：" + b["message"]));
                        chats.Add(Out(chat));
                        PushChat(c, chat, true);
                    }
                    else if (url == "/circles/quit")
                        chats.Add(Out(AddChat(c, me, true, Wire.Text, "医生已结束本次咨询")));
                    m["state"] = url == "/circles/clean" ? 2 : 1;
                    Stamp(c);
                    var reply = new JObject { ["circles_id"] = c["circles_id"], ["version"] = _version };
                    if (url == "/circles/clean") reply["member"] = MembersOut(c); else reply["chats"] = chats;
                    return Ok(reply);
                }
                case "/circles/member":
                {
                    var c = MyCircle(b["circles_id"], me);
                    if (c == null) return Fail(NotFound, "咨询不存在");
                    return Ok(new JObject { ["circles_id"] = c["circles_id"], ["member"] = MembersOut(c), ["version"] = _version });
                }
                case "/record/mark_read":
                {
                    var c = MyCircle(b["record_id"], me);
                    if (c == null) return Fail(NotFound, "咨询不存在");
                    c["count_unread_doctor"] = 0;
                    Stamp(c);
                    return Ok(new JObject());
                }
                case "/record/diagnostic":
                {
                    var c = MyCircle(b["record_id"], me);
                    if (c == null) return Fail(NotFound, "咨询不存在");
                    c["diagnostic"] = (string)b["content"];
                    c["price"] = b["price"];
                    c["diagnostic_time"] = c["finish_time"] = Now;
                    c["Status"] = "completed";
                    Stamp(c);
                    return Ok(new JObject { ["records"] = CircleOut(c, me) });
                }

                // -- agendas --
                case "/agenda/sync":
                    return Ok(new JObject { ["version"] = _version, ["agendas"] = Arr(Table("agendas").Where(a => Int(a["doctor_id"]) == me && Newer(a, since)).Select(Out)) });
                case "/agenda/create":
                {
                    var c = MyCircle(b["circles_id"], me);
                    if (c == null) return Fail(NotFound, "咨询不存在");
                    var start = b["start"];
                    var text = "已为您预约" + ((string)b["type"] == "clinic" ? "门诊" : "") +
                        (start != null && start.Type == JTokenType.Integer ? "：" + FormatUnix((long)start) : "") + "，备注：" + b["content"];
                    var chat = AddChat(c, me, true, Wire.Text, text);
                    PushChat(c, chat, false);
                    var agenda = new JObject
                    {
                        ["id"] = NextId("id", "agendas"), ["chat_id"] = chat["id"], ["doctor_id"] = me, ["patient_id"] = b["patient_id"],
                        ["start"] = start, ["end"] = b["end"], ["content"] = b["content"], ["type"] = b["type"], ["status"] = "pending", ["annotate"] = null
                    };
                    Stamp(agenda);
                    Table("agendas").Add(agenda);
                    return Ok(new JObject { ["agenda"] = Out(agenda), ["chat"] = Out(chat), ["version"] = _version });
                }

                // -- the doctor's own profile, banks, attachments, uploads --
                case "/doctor/profile_update":
                {
                    var d = Doctor(me);
                    if (b["avatar_url"] != null) d["avatar_url"] = b["avatar_url"];
                    Stamp(d);
                    return Ok(new JObject { ["profile"] = DoctorOut(d, me) });
                }
                case "/doctor/bank_list": return Ok(new JObject { ["bank_list"] = Arr(Table("banks").Select(Out)) });
                case "/doctor/update_bank_info":
                {
                    var d = Doctor(me);
                    var info = new JObject();
                    foreach (var k in new[] { "bank_name", "bank_card", "bank_account" }) info[k] = d[k] = b[k];
                    Stamp(d);
                    return Ok(new JObject { ["bank_info"] = info });
                }
                case "/doctor_attachment/create":
                {
                    var a = new JObject { ["id"] = NextId("id", "doctor_attachments"), ["doctor_id"] = me, ["catalog"] = b["catalog"],
                        ["description"] = b["description"], ["image_url"] = b["image_url"], ["create_time"] = Now };
                    Stamp(a);
                    Table("doctor_attachments").Add(a);
                    return Ok(new JObject());
                }
                case "/upload/attachment_as_base64":
                    return Ok(new JObject { ["file_name"] = StoreImage(Convert.FromBase64String((string)b["combo_image"] ?? "")) });
                case "/release/lastest": return Ok((JObject)_release.DeepClone());

                // -- timetable (call-visit settings and orders) --
                case "/timetable/sync":
                    return Ok(new JObject { ["timetable"] = Table("timetables").Where(t => Int(t["doctor_id"]) == me && (string)t["type"] == (string)b["type"]).Select(Out).FirstOrDefault() });
                case "/timetable/setup":
                {
                    var t = Table("timetables").FirstOrDefault(x => Int(x["doctor_id"]) == me && (string)x["type"] == (string)b["type"]);
                    if (t == null) Table("timetables").Add(t = new JObject { ["doctor_id"] = me, ["type"] = b["type"], ["create_time"] = Now });
                    foreach (var k in new[] { "content", "description", "status" }) t[k] = b[k];
                    Stamp(t);
                    return Ok(new JObject { ["timetable"] = Out(t) });
                }
                case "/timetable/orders":
                    return Ok(new JObject { ["timetable_orders"] = Arr(Table("orders").Where(o => Int(o["doctor_id"]) == me && Newer(o, since)).Select(Out)) });
                case "/timetable/deal_order":
                {
                    var o = Table("orders").FirstOrDefault(x => Int(x["doctor_id"]) == me && Int(x["id"]) == Int(b["order_id"]));
                    if (o == null) return Fail(NotFound, "预约不存在");
                    o["status"] = b["status"];
                    o["comment"] = b["comment"];
                    o["update_time"] = Now;
                    Stamp(o);
                    return Ok(new JObject { ["timetable_orders"] = Out(o) });
                }

                // -- the free phone call-back: the service rings the doctor, then the patient --
                case "/phone/callback":
                {
                    var callee = (string)b["mobile"];
                    if (string.IsNullOrWhiteSpace(callee)) return Fail(400, "患者手机号码有误");
                    var call = new JObject { ["id"] = NextId("id", "callbacks"), ["doctor_id"] = me,
                        ["caller"] = (string)b["user_name"] ?? (string)Doctor(me)["mobile"], ["callee"] = callee, ["create_time"] = Now };
                    Stamp(call);
                    Table("callbacks").Add(call);
                    return Ok(new JObject { ["callback"] = "ok", ["id"] = call["id"] });
                }
            }
            return Fail(404, "未知接口：" + url);
        }

        JObject Login(JObject b, JObject head)
        {
            var d = Table("doctors").FirstOrDefault(x => (string)x["mobile"] == (string)b["username"]);
            var sent = (string)b["password"] ?? "";
            var plain = (string)d?["password"];
            if (d == null || !(sent == plain || string.Equals(sent, Md5(plain), StringComparison.OrdinalIgnoreCase)))
                return Fail(WrongPassword, "用户名或密码错误");
            var id = Int(d["doctor_id"]);
            var s = new Session { Token = Guid.NewGuid().ToString("N"), Doctor = id, ClientId = HeadValue(head, "clientid") };
            // Another client signing in to the account ends the earlier client's sessions and connection.
            foreach (var old in _sessions.Values.Where(x => x.Doctor == id && x.ClientId != s.ClientId).ToList()) _sessions.Remove(old.Token);
            if (_peers.TryGetValue(id, out var peer) && peer.ClientId != s.ClientId) Kick(peer);
            _sessions[s.Token] = s;
            return Ok(new JObject { ["token"] = s.Token, ["doctor_id"] = id.ToString(), ["Doctor"] = DoctorOut(d, id) });
        }

        JObject Register(JObject b)
        {
            var mobile = ((string)b["mobile"] ?? "").Trim();
            if (Table("doctors").Any(d => (string)d["mobile"] == mobile)) return Fail(MobileRegistered, "该手机号已注册");
            if (!_captchas.TryGetValue(mobile, out var c) || !(bool)c["_verified"]) return Fail(MobileUnverified, "手机号未验证");
            if (string.IsNullOrWhiteSpace((string)b["name"]) || string.IsNullOrEmpty((string)b["password"])) return Fail(400, "请填写姓名和密码");
            var hospital = Table("hospitals").FirstOrDefault(h => Int(h["id"]) == Int(b["hospital"]));
            var department = Table("departments").FirstOrDefault(x => Int(x["id"]) == Int(b["department"]));
            var position = Table("positions").FirstOrDefault(x => Int(x["id"]) == Int(b["position"]));
            if (hospital == null || department == null || position == null) return Fail(NotFound, "医院、科室或职称有误");
            var doctor = new JObject
            {
                ["doctor_id"] = NextId("doctor_id", "doctors"), ["name"] = ((string)b["name"]).Trim(), ["mobile"] = mobile, ["password"] = b["password"],
                ["hospital_id"] = hospital["id"], ["hospital"] = hospital["name"], ["department_id"] = department["id"], ["department"] = department["name"],
                ["position"] = position["name"], ["avatar_url"] = b["avatar_url"], ["authentication"] = "pending", ["CreateTime"] = DateTime.UtcNow, ["wechat"] = new JArray()
            };
            Stamp(doctor);
            Table("doctors").Add(doctor);
            _captchas.Remove(mobile);
            return Ok(new JObject { ["result"] = true });
        }

        void SetContact(int doctor, int other, int status, string message)
        {
            var c = Table("contacts").FirstOrDefault(x => Int(x["doctor_id"]) == doctor && Int(x["contact_id"]) == other);
            if (c == null) Table("contacts").Add(c = new JObject { ["doctor_id"] = doctor, ["contact_id"] = other });
            c["status"] = Wire.Contact(status);
            if (message != null) c["message"] = message;
            Stamp(c);
        }

        static List<int> TagIds(JObject p) =>
            ((string)p["tag_id_list"] ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();

        static JObject TagOut(JObject t)
        {
            var o = Out(t);
            o.Remove("doctor_id");
            return o;
        }

        static JArray MembersOut(JObject c) => new JArray(Members(c).OfType<JObject>().Select(m => new JObject
        {
            ["role_id"] = m["id"], ["role_type"] = (bool)m["doctor"] ? Wire.Doctor : Wire.Patient, ["status"] = Wire.Temp((int)m["state"])
        }));

        static string FormatUnix(long t) =>
            DateTimeOffset.FromUnixTimeSeconds(t > 100000000000 ? t / 1000 : t).ToLocalTime().ToString("yyyy-MM-dd HH:mm");

        // ---- images ----

        /// <summary>Keeps an image under a new name and gives back the URL the app reads it from.</summary>
        public string StoreImage(byte[] data)
        {
            var name = Guid.NewGuid() + ".jpg";
            lock (_gate) _files[name] = data;
            return ImageHost + name;
        }

        /// <summary>Keeps what an OSS PUT sends, under its object name (the path's last part).</summary>
        public void PutFile(string name, byte[] data) { lock (_gate) _files[name] = data; }

        /// <summary>A stored file by the last part of its URL path, a trailing "@&lt;N&gt;w" size suffix stripped.</summary>
        public byte[] GetFile(string path)
        {
            var name = path.Substring(path.LastIndexOf('/') + 1);
            name = System.Text.RegularExpressions.Regex.Replace(name, @"@\d+w$", "");
            lock (_gate) return _files.TryGetValue(name, out var data) ? data : null;
        }

        /// <summary>The page a patient extension link opens: the patient and their attachments of that kind.</summary>
        public string ExtensionPage(int patientId, string type)
        {
            lock (_gate)
            {
                var p = Person(patientId);
                if (p == null) return null;
                var sb = new StringBuilder("<html><head><meta charset=\"utf-8\"><title>" + type + "</title></head><body>");
                sb.Append("<h1>" + System.Net.WebUtility.HtmlEncode((string)p["name"]) + " · " + System.Net.WebUtility.HtmlEncode(type) + "</h1><ul>");
                foreach (var a in Table("attachments").Where(a => Int(a["patient_id"]) == patientId && Int(a["is_delete"]) == 0))
                    sb.Append("<li><img src=\"" + a["image_url"] + "\"/>" + System.Net.WebUtility.HtmlEncode((string)a["description"]) + "</li>");
                return sb.Append("</ul></body></html>").ToString();
            }
        }

        /// <summary>The course videos of a department, as the app reads them: a JSON string that holds a JSON array.</summary>
        public string Videos(int departmentId)
        {
            lock (_gate)
                return new JValue(Arr(Table("videos").Where(v => Int(v["department_id"]) == departmentId).Select(Out))
                    .ToString(Newtonsoft.Json.Formatting.None)).ToString(Newtonsoft.Json.Formatting.None);
        }

        // ---- the patient's side (control routes) ----

        /// <summary>Runs a control route: consult, say, pay, captcha, callbacks, chats, drop.</summary>
        public JObject Control(string name, JObject b)
        {
            lock (_gate)
            {
                switch (name)
                {
                    case "consult": return Consult(b);
                    case "say":
                    case "pay":
                    {
                        var c = Circle(Int(b["circles_id"]));
                        if (c == null) return Fail(NotFound, "no such circle");
                        var patient = Int(c["role_id"]);
                        JObject chat;
                        if (name == "pay")
                        {
                            if (c["payment_id"] != null && c["payment_id"].Type != JTokenType.Null) return Fail(400, "already paid");
                            c["payment_id"] = NextId("payment_id", "circles");
                            c["payment_time"] = Now;
                            if (b["price"] != null) c["price"] = b["price"];
                            c["Status"] = "paid";
                            chat = AddChat(c, patient, false, Wire.Text, "患者已支付" + (c["price"] == null ? "" : " ¥" + c["price"]));
                        }
                        else if (b["image"] != null || b["image_url"] != null)
                            chat = AddChat(c, patient, false, Wire.Image, (string)b["image_url"] ?? StoreImage(Convert.FromBase64String((string)b["image"])));
                        else
                            chat = AddChat(c, patient, false, Wire.Text, (string)b["text"] ?? "");
                        PushChat(c, chat, false);
                        return Ok(new JObject { ["circles_id"] = c["circles_id"], ["chat"] = Out(chat) });
                    }
                    case "captcha":
                    {
                        var mobile = (string)b["mobile"] ?? "";
                        return _captchas.TryGetValue(mobile, out var c) ? Ok(new JObject { ["mobile"] = mobile, ["captcha"] = c["_code"] }) : Fail(NotFound, "no captcha sent");
                    }
                    case "callbacks": return Ok(new JObject { ["callbacks"] = Arr(Table("callbacks").Select(Out)) });
                    case "drop":
                    {
                        // The server ends a doctor's TCP connection (as on a restart); pushes wait until the app connects again.
                        var id = Int(b["doctor_id"]);
                        if (!_peers.TryGetValue(id, out var peer)) return Ok(new JObject { ["dropped"] = false });
                        Detach(peer);
                        peer.Close();
                        return Ok(new JObject { ["dropped"] = true });
                    }
                    case "chats":
                        return Ok(new JObject { ["chats"] = Arr(Table("chats").Where(x => Int(x["circles_id"]) == Int(b["circles_id"])).OrderBy(x => Int(x["id"])).Select(Out)) });
                }
                return Fail(404, "unknown control route " + name);
            }
        }

        /// <summary>A patient opens a consultation with a doctor: a new circle, its first chat pushed to the doctor.</summary>
        JObject Consult(JObject b)
        {
            var pid = Int(b["patient_id"]);
            var person = pid != 0 ? Person(pid) : Table("patients").Concat(Table("candidates")).FirstOrDefault(p => (string)p["mobile"] == (string)b["mobile"]);
            if (person == null) return Fail(NotFound, "no such patient");
            pid = Int(person["id"]);
            var doctorId = Int(b["doctor_id"]) != 0 ? Int(b["doctor_id"]) : Int(person["doctor_id"]);
            if (Doctor(doctorId) == null) return Fail(NotFound, "no such doctor");
            var patient = Patient(doctorId, pid);
            if (patient == null)
            {
                // A candidate (or another doctor's patient) becomes this doctor's patient.
                Table("candidates").RemoveAll(c => Int(c["id"]) == pid && Int(c["doctor_id"]) == doctorId);
                patient = (JObject)person.DeepClone();
                patient["doctor_id"] = doctorId;
                patient["tag_id_list"] = Int(person["doctor_id"]) == doctorId ? (string)person["tag_id_list"] ?? "" : "";
                if (b["name"] != null) patient["name"] = b["name"];
                Table("patients").Add(patient);
            }
            patient["is_delete"] = 0;
            var age = DateTime.TryParse((string)patient["birthday"], out var born) ? (int)((DateTime.Today - born).TotalDays / 365.25) : 0;
            var description = (string)b["description"] ?? "<暂无描述>";
            var circle = new JObject
            {
                ["circles_id"] = NextId("circles_id", "circles"), ["topic"] = patient["name"], ["icon"] = patient["avatar_url"], ["role_id"] = pid,
                ["description"] = description, ["product_type"] = (string)b["product_type"] ?? "teleinquiry", ["package_id"] = Int(b["package_id"]),
                ["gender"] = patient["gender"], ["age"] = age, ["Status"] = "pending", ["price"] = b["price"],
                ["payment_id"] = null, ["count_unread_doctor"] = 0, ["create_time"] = Now,
                ["_members"] = new JArray(new JObject { ["id"] = pid, ["doctor"] = false, ["state"] = 0 },
                    new JObject { ["id"] = doctorId, ["doctor"] = true, ["state"] = 0 })
            };
            Table("circles").Add(circle);
            patient["circles_id"] = circle["circles_id"];
            Stamp(patient);
            var chat = AddChat(circle, pid, false, Wire.Text, description);
            PushChat(circle, chat, true);
            return Ok(new JObject { ["circles_id"] = circle["circles_id"], ["circle"] = CircleOut(circle, doctorId), ["chat"] = Out(chat) });
        }
    }
}
