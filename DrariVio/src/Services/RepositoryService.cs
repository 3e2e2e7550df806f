/*
 * Holds app-wide state for the doctor client in one static partial class. Settings-backed
 * properties read and write through Utility on every access, while list and visit properties cache
 * DbService results in static fields on first read. The static constructor makes sure a client id
 * exists and subscribes to TCP pushes and network changes. A pushed chat is handled on the main
 * thread: it is saved through DbService, cached records are updated, and change events and
 * notifications are raised. The push housekeeping methods each open a connection, call DbService,
 * then raise OnPushsChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using DrariVio.Common;
using DrariVio.Models;
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SQLite;

namespace DrariVio.Services
{
    public static partial class RepositoryService
    {
        public const string App = "Doctor";
        public const string VersionCode = "04000001";

        public const string WeiXinAppKey = "YOUR_WECHAT_APP_ID";

        public static string TapPushCirclesId { get; set; }

        /// <summary>
        /// Returns the same fixed value on every platform; nothing here checks the running OS.
        /// </summary>
        public static string DeviceType
        {
            get
            {
                return "Android";
            }
        }

        /// <summary>
        /// Stored under the "doctorId" key, so RoleId and that setting are the same value.
        /// </summary>
        public static string RoleId
        {
            get { return Utility.GetSetting("doctorId"); }
            set
            {
                Utility.SetSetting("doctorId", value);
            }
        }

        /// <summary>
        /// Like the other settings-backed properties, it has no backing field: each get and set
        /// goes straight to Utility, so there is no in-memory copy to keep in step.
        /// </summary>
        public static string UserName
        {
            get { return Utility.GetSetting("UserName"); }
            set
            {
                Utility.SetSetting("UserName", value);
            }
        }

        public static string Password
        {
            get { return Utility.GetSetting("Password"); }
            set
            {
                Utility.SetSetting("Password", value);
            }
        }

        public static string Token
        {
            get { return Utility.GetSetting("Token"); }
            set
            {
                Utility.SetSetting("Token", value);
            }
        }

        public static string iOSToken
        {
            get { return Utility.GetSetting("iOSToken"); }
            set
            {
                Utility.SetSetting("iOSToken", value);
            }
        }

        public static string ClientId
        {
            get { return Utility.GetSetting("clientId"); }
            set
            {
                Utility.SetSetting("clientId", value);
            }
        }

        private static List<Wechat> _Wechats;

        /// <summary>
        /// Loaded from DbService on the first read; later reads return the same list instance until
        /// the field is reset.
        /// </summary>
        public static List<Wechat> Wechats
        {
            get 
            {
                if (_Wechats == null)
                {
                    _Wechats = DbService.GetWechats();
                }

                return _Wechats; 
            }
        }

        private static List<Tag> _Tags;

        public static List<Tag> Tags
        {
            get
            {
                // Unlike the other caches, an empty list also triggers a reload. If the database
                // has no tags, every read queries DbService again until some exist.
                if (_Tags == null || !_Tags.Any())
                {
                    _Tags = DbService.GetTags();
                }

                return _Tags;
            }
        }

        private static List<Patient> _Patients;

        public static List<Patient> Patients
        {
            get
            {
                if (_Patients == null)
                {
                    _Patients = DbService.GetPatients();
                }

                return _Patients;
            }
        }

        private static List<Doctor> _Doctors;

        public static List<Doctor> Doctors
        {
            get
            {
                if (_Doctors == null)
                {
                    _Doctors = DbService.GetDoctors();
                }
                return _Doctors;
            }
        }

        private static List<Record> _Records;

        /// <summary>
        /// The setter lets callers replace the cache; assigning null makes the next read reload
        /// from DbService.
        /// </summary>
        public static List<Record> Records
        {
            get
            {
                if (_Records == null)
                {
                    _Records = DbService.GetRecords();
                }

                return _Records;
            }
            set { _Records = value; }
        }

        private static List<Record> _NowRecords;

        public static List<Record> NowRecords
        {
            get
            {
                if (_NowRecords == null)
                {
                    _NowRecords = DbService.GetNowRecords();
                }

                return _NowRecords;
            }
            set { _NowRecords = value; }
        }

        /// <summary>
        /// Calls and clinic visits each keep their own order list and setting, keyed by
        /// VisitType.Teleinquiry and VisitType.Clinic in the getters below.
        /// </summary>
        private static List<CallVisitOrder> _TeleVisitOrders;
        private static List<CallVisitOrder> _ClinicVisitOrders;
        private static CallVisitSetting _TeleVisitSetting;
        private static CallVisitSetting _ClinicVisitSetting;

        public static List<CallVisitOrder> TeleVisitOrders
        {
            get
            {
                if (_TeleVisitOrders == null)
                {
                    _TeleVisitOrders = DbService.GetCallVisitOrders(VisitType.Teleinquiry);
                }

                return _TeleVisitOrders;
            }
            set { _TeleVisitOrders = value; }
        }

        public static List<CallVisitOrder> ClinicVisitOrders
        {
            get
            {
                if (_ClinicVisitOrders == null)
                {
                    _ClinicVisitOrders = DbService.GetCallVisitOrders(VisitType.Clinic);
                }

                return _ClinicVisitOrders;
            }
            set { _ClinicVisitOrders = value; }
        }

        public static CallVisitSetting TeleVisitSetting
        {
            get
            {
                if (_TeleVisitSetting == null)
                {
                    _TeleVisitSetting = DbService.GetCallVisitSetting(VisitType.Teleinquiry);
                }

                return _TeleVisitSetting;
            }
            set { _TeleVisitSetting = value; }
        }

        public static CallVisitSetting ClinicVisitSetting
        {
            get
            {
                if (_ClinicVisitSetting == null)
                {
                    _ClinicVisitSetting = DbService.GetCallVisitSetting(VisitType.Clinic);
                }

                return _ClinicVisitSetting;
            }
            set { _ClinicVisitSetting = value; }
        }

        private static List<Vedio> _Vedios;

        public static List<Vedio> Vedios
        {
            get
            {
                if (_Vedios == null)
                {
                    _Vedios = DbService.GetVedios();
                }

                return _Vedios;
            }
            set { _Vedios = value; }
        }

        private static List<Push> _Pushs;
        
        public static List<Push> Pushs
        {
            get
            {
                if (_Pushs == null)
                {
                    _Pushs = DbService.GetPushs();
                }

                return _Pushs;
            }
            set { _Pushs = value; }
        }

        private static List<Agenda> _Agendas;

        public static List<Agenda> Agendas
        {
            get
            {
                if (_Agendas == null)
                {
                    _Agendas = DbService.GetAgendas();
                }

                return _Agendas;
            }
        }

        /// <summary>
        /// Kept as a raw string setting; callers must interpret its text themselves.
        /// </summary>
        public static string IsScheduleNotice
        {
            get { return Utility.GetSetting("IsScheduleNotice"); }
            set
            {
                Utility.SetSetting("IsScheduleNotice", value);
            }
        }

        /// <summary>
        /// Held only in memory and not persisted; the network-change handler in the static
        /// constructor reads it before waking the user session.
        /// </summary>
        public static bool IsNetworkConnected
        {
            get;
            set;
        }

        /// <summary>
        /// The push handler compares pushed records with this. While it equals a record's Id, a
        /// new-record push raises no notification, and a chat push leaves that record's unread
        /// count and description alone.
        /// </summary>
        public static int? CurrentRecordID
        {
            get;
            set;
        }

        /// <summary>
        /// Runs once, before the class is first used. A client id is only generated here when the
        /// setting is null; an empty string is left for GetClientId to replace later.
        /// </summary>
        static RepositoryService()
        {
            if (ClientId == null)
            {
                GetClientId();
            }

            TcpService.Pushed += Current_Pushed;
            // Wakes the session only when the connection is up and a token is stored.
            // UserWakeupAsync is started without being awaited, so the log line is written before
            // it finishes.
            NetworkConnectionChanged += delegate
            {
                if (IsNetworkConnected && Token != null)
                {
                    UserWakeupAsync();
                    LogService.Write("NetworkConnectionChanged_Connected", "UserWakeupAsync");
                }
            };
        }

        /// <summary>
        /// Expects a JSON message with "head.message" as notification text and "body.type"
        /// selecting the action. Everything runs through Utility.RunOnMainThred, so cached lists
        /// and events are touched from that thread.
        /// </summary>
        private static void Current_Pushed(object sender, PushDataEventArgs e)
        {
            Utility.RunOnMainThred(() =>
            {
                JToken body = e.Message["body"];
                if (body == null)
                {
                    return;
                }

                // Without a "head.message" value the notification text stays empty.
                string text = "";
                if (e.Message["head"]["message"] != null)
                {
                    text = e.Message["head"]["message"].ToString();
                }
                
                // Only the "chat" type is handled; any other type falls through the switch and
                // does nothing.
                string type = body["type"].ToString();
                switch (type)
                {
                    case "chat":                        
                        var chat = body["chat"];
                        if (chat == null)
                        {
                            return;
                        }
                        var chatid = chat["circles_id"];
                        if (chatid == null)
                        {
                            return;
                        }

                        // A chat is a new record when no cached record has the same Id. Example:
                        // circles_id "42" with no Record whose Id is 42 takes this branch;
                        // otherwise the payload is read as a chat belonging to record 42.
                        if (Records == null || !Records.Any(s => s.Id == int.Parse(chatid.ToString())))
                        {
                            //新病历，添加新病历。
                            Record pushRecord = chat.ToObject<Record>();
                            // The record and its last chat are written on one connection.
                            // LastChat.RecordId is set from the record Id before saving, so the
                            // chat row points at its record.
                            using (var c = DbService.GetConnection())
                            {
                                DbService.ReplaceRecord(c, pushRecord);
                                if (pushRecord.LastChat != null)
                                {
                                    pushRecord.LastChat.RecordId = pushRecord.Id;
                                    DbService.ReplaceRecordChat(c, pushRecord.LastChat);
                                }
                            }

                            // The three syncs are started without waiting for their results, so
                            // the notification below does not depend on them finishing.
                            RepositoryService.SyncRecordAsync();
                            RepositoryService.SyncPatientsAsync();
                            RepositoryService.SyncPatientsCandidateAsync();


                            // Suppresses the push-list event and the notification while the user
                            // already has this record open.
                            if (CurrentRecordID == null || CurrentRecordID != pushRecord.Id)
                            {
                                OnPushsChanged();
                                NotificationService.NotifyRecord(pushRecord, text);
                            }
                        }
                        else
                        {
                            //历史聊天记录，添加历史聊天记录。
                            RecordChat pushRecordChat = chat.ToObject<RecordChat>();
                            // The patient name is copied explicitly from the raw JSON onto the
                            // chat object.
                            if (chat["patient_name"] != null)
                            {
                                pushRecordChat.PatientName = chat["patient_name"].ToString();
                            }
                            // The chat is saved before its record is looked up, so it is stored
                            // even when no cached record matches.
                            using (var c = DbService.GetConnection())
                            {
                                DbService.ReplaceRecordChat(c, pushRecordChat);
                            }
                            
                            // SingleOrDefault returns null when no cached record matches, and
                            // throws if the cache holds two records with the same Id.
                            var pushRecord = Records.SingleOrDefault(b => b.Id == pushRecordChat.RecordId); //查询对应的病历。

                            if (pushRecord != null)
                            {
                                if (CurrentRecordID == null || CurrentRecordID != pushRecord.Id)
                                {
                                    if (pushRecord != null)
                                    {
                                        // A null unread count is treated as zero: null becomes 1,
                                        // while 3 becomes 4.
                                        if (!pushRecord.Unread.HasValue)
                                        {
                                            pushRecord.Unread = 1;
                                        }
                                        else
                                        {
                                            pushRecord.Unread = pushRecord.Unread + 1;
                                        }
                                    }

                                    // The chat text replaces the description only when the
                                    // description equals that exact placeholder string.
                                    if (pushRecord.Description == "<暂无描述>")
                                    {
                                        pushRecord.Description = pushRecordChat.Text;
                                    }
                                }
                                // This runs even when the record is the one currently open. A
                                // record in Quit status returns to Normal when a new chat arrives,
                                // and listeners are told about that record.
                                if (pushRecord.StatusTemp == RecordStatusTemp.Quit)
                                {
                                    pushRecord.StatusTemp = RecordStatusTemp.Normal;
                                    OnRecordChanged(pushRecord);
                                }

                                // The record is saved whether or not any field above changed.
                                using (var c = DbService.GetConnection())
                                {
                                    DbService.ReplaceRecord(c, pushRecord);
                                }
                                
                            }
                            // The single pushed chat is wrapped in a list because
                            // ConversationChangedEventArgs takes a collection.
                            List<RecordChat> pushChats = new List<RecordChat>();
                            pushChats.Add(pushRecordChat);

                            OnConversationChanged(new ConversationChangedEventArgs(pushChats, true));
                            OnRecordsChanged();
                            // Raised for every pushed chat, including chats for the record
                            // currently open.
                            NotificationService.NotifyRecordChat(pushRecordChat, text);
                        }
                        break;
                }
            });
        }

        /// <summary>
        /// Creates and persists a new GUID when the stored id is null or empty. Later calls return
        /// the same stored value.
        /// </summary>
        public static string GetClientId()
        {
            if (string.IsNullOrEmpty(ClientId))
            {
                ClientId = Guid.NewGuid().ToString();
            }
            return ClientId;
        }

        /// <summary>
        /// Keeps the current doctor as a JSON string in settings; passing null clears it.
        /// </summary>
        public static void ReplaceDoctor(Doctor doctor)
        {
            if (doctor == null)
            {
                Utility.SetSetting("CurrentDoctor", null);
            }
            else
            {
                Utility.SetSetting("CurrentDoctor", JsonConvert.SerializeObject(doctor));
            }
        }

        /// <summary>
        /// A missing or empty setting gives null. Otherwise the JSON written by ReplaceDoctor is
        /// deserialized into a new Doctor instance on each call.
        /// </summary>
        public static Doctor GetDoctor()
        {
            if (string.IsNullOrEmpty(Utility.GetSetting("CurrentDoctor")))
            {
                return null;
            }

            return JsonConvert.DeserializeObject<Doctor>(Utility.GetSetting("CurrentDoctor"));
        }

        /// <summary>
        /// The read state is saved through DbService first, then the in-memory Unread is cleared so
        /// counts shown from the cache match. OnRecordsChanged is raised while the connection is
        /// still open.
        /// </summary>
        public static void ReadRecord(Record record)
        {
            using (var c = DbService.GetConnection())
            {
                DbService.ReadRecord(c, record);
                record.Unread = null;
                OnRecordsChanged();
            }
        }

        /// <summary>
        /// Wraps the patient id in a ContactRequest and returns the ApiService task without
        /// awaiting it.
        /// </summary>
        public static Task<OperationResponse> ContactAsync(int patientId)
        {
            return ApiService.ContactAsync(new ContactRequest()
                {
                    PatientId = patientId
                });
        }

        #region Clear Pushs

        /// <summary>
        /// Returns true whenever it returns at all; if DbService throws, the exception propagates
        /// and OnPushsChanged is not raised.
        /// </summary>
        public static bool ClearPushs()
        {
            using (SQLiteConnection db = DbService.GetConnection()) {
                DbService.ClearPushs(db);
            }

            OnPushsChanged();

            return true;
        }
        #endregion

        #region Delete Push

        /// <summary>
        /// The id is passed to DbService unchanged; listeners are notified after the connection is
        /// disposed.
        /// </summary>
        public static bool DeletePush(string id)
        {
            using (SQLiteConnection db = DbService.GetConnection()) {
                DbService.DeletePush(db, id);
            }

            OnPushsChanged();

            return true;
        }

        #endregion

        #region View Pushs

        /// <summary>
        /// A null pushGroup is passed through to DbService.ViewPushs as-is, and the change event
        /// follows once the connection is closed.
        /// </summary>
        public static bool ViewPushs(PushGroup? pushGroup = null)
        {
            using (SQLiteConnection db = DbService.GetConnection()) {
                DbService.ViewPushs(db, pushGroup);
            }

            OnPushsChanged();

            return true;
        }

        #endregion
    }
}
