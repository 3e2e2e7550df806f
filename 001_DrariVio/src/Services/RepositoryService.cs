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

namespace DrariVio.Services
{
    public static partial class RepositoryService
    {
        public const string App = "Doctor";
        public const string VersionCode = "04000001";

        public const string WeiXinAppKey = "YOUR_WECHAT_APP_ID";

        public static string TapPushCirclesId { get; set; }

        public static string DeviceType
        {
            get
            {
                return "Android";
            }
        }

        public static string RoleId
        {
            get { return Utility.GetSetting("doctorId"); }
            set
            {
                Utility.SetSetting("doctorId", value);
            }
        }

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

        public static string IsScheduleNotice
        {
            get { return Utility.GetSetting("IsScheduleNotice"); }
            set
            {
                Utility.SetSetting("IsScheduleNotice", value);
            }
        }

        public static bool IsNetworkConnected
        {
            get;
            set;
        }

        public static int? CurrentRecordID
        {
            get;
            set;
        }

        static RepositoryService()
        {
            if (ClientId == null)
            {
                GetClientId();
            }

            TcpService.Pushed += Current_Pushed;
            NetworkConnectionChanged += delegate
            {
                if (IsNetworkConnected && Token != null)
                {
                    UserWakeupAsync();
                    LogService.Write("NetworkConnectionChanged_Connected", "UserWakeupAsync");
                }
            };
        }

        private static void Current_Pushed(object sender, PushDataEventArgs e)
        {
            Utility.RunOnMainThred(() =>
            {
                JToken body = e.Message["body"];
                if (body == null)
                {
                    return;
                }

                string text = "";
                if (e.Message["head"]["message"] != null)
                {
                    text = e.Message["head"]["message"].ToString();
                }
                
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

                        if (Records == null || !Records.Any(s => s.Id == int.Parse(chatid.ToString())))
                        {
                            //新病历，添加新病历。
                            Record pushRecord = chat.ToObject<Record>();
                            using (var c = DbService.GetConnection())
                            {
                                DbService.ReplaceRecord(c, pushRecord);
                                if (pushRecord.LastChat != null)
                                {
                                    pushRecord.LastChat.RecordId = pushRecord.Id;
                                    DbService.ReplaceRecordChat(c, pushRecord.LastChat);
                                }
                            }

                            RepositoryService.SyncRecordAsync();
                            RepositoryService.SyncPatientsAsync();
                            RepositoryService.SyncPatientsCandidateAsync();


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
                            if (chat["patient_name"] != null)
                            {
                                pushRecordChat.PatientName = chat["patient_name"].ToString();
                            }
                            using (var c = DbService.GetConnection())
                            {
                                DbService.ReplaceRecordChat(c, pushRecordChat);
                            }
                            
                            var pushRecord = Records.SingleOrDefault(b => b.Id == pushRecordChat.RecordId); //查询对应的病历。

                            if (pushRecord != null)
                            {
                                if (CurrentRecordID == null || CurrentRecordID != pushRecord.Id)
                                {
                                    if (pushRecord != null && pushRecord.Unread != 0)
                                    {
                                        if (!pushRecord.Unread.HasValue)
                                        {
                                            pushRecord.Unread = 1;
                                        }
                                        else
                                        {
                                            pushRecord.Unread = pushRecord.Unread + 1;
                                        }
                                    }

                                    if (pushRecord.Description == "<暂无描述>")
                                    {
                                        pushRecord.Description = pushRecordChat.Text;
                                    }
                                }
                                if (pushRecord.StatusTemp == RecordStatusTemp.Quit)
                                {
                                    pushRecord.StatusTemp = RecordStatusTemp.Normal;
                                    OnRecordChanged(pushRecord);
                                }

                                using (var c = DbService.GetConnection())
                                {
                                    DbService.ReplaceRecord(c, pushRecord);
                                }
                                
                            }
                            List<RecordChat> pushChats = new List<RecordChat>();
                            pushChats.Add(pushRecordChat);

                            OnConversationChanged(new ConversationChangedEventArgs(pushChats, true));
                            OnRecordsChanged();
                            NotificationService.NotifyRecordChat(pushRecordChat, text);
                        }
                        break;
                }
            });
        }

        public static async Task<bool> LocalLogin()
        {
            if (UserName != null && Password != null)
            {
                var response = await LoginAsync(UserName, Password);

                return response.ErrorCode == OperationErrorCode.None;
            }

            return false;
        }

        public static string GetClientId()
        {
            if (string.IsNullOrEmpty(ClientId))
            {
                ClientId = Guid.NewGuid().ToString();
            }
            return ClientId;
        }

        public static async Task<bool> UserWakeupAsync()
        {
            var response = await ApiService.UserWakeupAsync(null, Token);

            SyncData();

            if (response.ErrorCode == OperationErrorCode.None)
            {
            }
            else if (response.ErrorCode == OperationErrorCode.TokenExpired)
            {
                return await LocalLogin();
            }
            return false;
        }

        public static async Task<OperationResponse> LoginAsync(string userName, string password)
        {
            var response = await ApiService.LoginAsync(new LoginRequest(userName, password));

            if (response.ErrorCode == OperationErrorCode.None)
            {
                UserName = userName;
                Password = password;
            }

            return response;
        }

        public static async Task<bool> LoginOutAsync()
        {
            var response = await ApiService.LoginOutAsync(new LoginOutRequest());            

            if (response.ErrorCode == OperationErrorCode.None)
            {
                return true;
            }

            return false;
        }

        public static async Task Logout()
        {
            await LoginOutAsync();

            Utility.SetSetting("UserName", null);
            Utility.SetSetting("Password", null);
            Utility.SetSetting("register", null);
            Utility.SetSetting("Token", null);
            Utility.SetSetting("NowToken", null);            
        }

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

        public static Doctor GetDoctor()
        {
            if (string.IsNullOrEmpty(Utility.GetSetting("CurrentDoctor")))
            {
                return null;
            }

            return JsonConvert.DeserializeObject<Doctor>(Utility.GetSetting("CurrentDoctor"));
        }

        public static void ReadRecord(Record record)
        {
            using (var c = DbService.GetConnection())
            {
                DbService.ReadRecord(c, record);
                record.Unread = null;
                OnRecordsChanged();
            }
        }

        public static Task<OperationResponse> ContactAsync(int patientId)
        {
            return ApiService.ContactAsync(new ContactRequest()
                {
                    PatientId = patientId
                });
        }

        public static async void Post(RecordChat recordChat)
        {
            var result = await ApiService.LeaveMessageAsync(new LeaveMessageRequest()
            {
                Text = recordChat.Text,
                CirclumstanceId = recordChat.RecordId
            });
        }

        public static async Task<OperationResponse> DiagnoseRecordAsync(Record record, decimal price, string diagnosis)
        {
            return await ApiService.DiagnoseRecordAsync(new DiagnoseRecordRequest()
                {
                    Diagnosis = diagnosis,
                    Price = price,
                    RecordId = record.Id
                });
        }

        public static async void SyncData()
        {
            await SyncRecordAsync();

            foreach (var item in Stat.LocalRecords.Where(b => b.IsClosed != false))
            {
                SyncRecordChatsAsync(item.Id, 2);
            }
            await SyncPatientsAsync();
            await SyncPatientsCandidateAsync();
            await SyncTagsAsync();
            await SyncVediosAsync();
            await SyncCallVisitOrdersAsync(VisitType.Teleinquiry);
            await SyncCallVisitOrdersAsync(VisitType.Clinic);
            await SyncCallVisitSettingAsync(VisitType.Teleinquiry);
            await SyncCallVisitSettingAsync(VisitType.Clinic);

            LogService.Write("SyncData", "Sync");
        }

        public static async Task<bool> SyncRecordAsync()
        {
            var response = await ApiService.GetRecordsAsync(new GetRecordsRequest());

            if (response.ErrorCode != OperationErrorCode.None)
            {
                return false;
            }

            List<Record> records;
            using (var c = DbService.GetConnection())
            {
                records = DbService.GetRecords(c);

                foreach (var item in response.Body.Records.OrderBy(b => b.Id))
                {
                    var badge = records.SingleOrDefault(s => s.Id == item.Id);

                    if (badge == null)
                    {
                        DbService.ReplaceRecord(c, item);
                    }
                    else
                    {
                        if (badge.UpdateTime < item.UpdateTime)
                        {
                            DbService.ReplaceRecord(c, item);
                        }
                    }
                }

            }
            Records = null;
            Vedios = null;
            NowRecords = null;
            OnRecordsChanged();

            // 同步置顶病历聊天记录
            Record topRecord = records.OrderBy(b=>b.UpdateTime).FirstOrDefault(b => b.Top != null && b.IsClosed == false);
            if (topRecord != null)
            {
                SyncLatestRecordChatsAsync(topRecord.Id, 10);
            }

            // 同步当前病历的聊天记录
            if (CurrentRecordID.HasValue)
            {
                var tmp = CurrentRecordID;
                SyncLatestRecordChatsAsync(tmp.Value);
            }
            
            return true;
        }

        public static async Task<List<RecordChat>> SyncRecordChatsAsync(int circlesId, int count = 20, int page = 1)
        {
            var response = await ApiService.GetRecordChatsAsync(new GetRecordChatsRequest
                {
                    Domain = false,
                    CirclumstanceId = circlesId,
                    GetAmount = count,
                    Page = page                    
                });

            List<RecordChat> recordChats = response.Body.ToList();

            using (var c = DbService.GetConnection())
            {
                foreach (var item in recordChats)
                {
                    DbService.ReplaceRecordChat(c, item);
                }
            }            

            return response.Body;
        }

        public static async Task<bool> SyncPatientsAsync()
        {
            var result = await ApiService.GetPatientsAsync();
            if (result.ErrorCode != OperationErrorCode.None)
            {
                return false;
            }

            using (var dbConnection = DbService.GetConnection())
            {
                foreach (var item in Patients.Where(b => b.DataStatus != DataStatusType.Normal))
                {
                    DbService.DeletePatient(dbConnection, item.Id);
                }

                foreach (var patient in result.Body)
                {
                    DbService.ReplacePatient(dbConnection, patient);
                }
            }

            _Patients = null;
            OnPatientsChanged();

            return true;
        }

        public static async Task<bool> SyncPatientsCandidateAsync()
        {
            var result = await ApiService.GetPatientsCandidateAsync(new GetPatientsCandidateRequest());

            if (result.ErrorCode != OperationErrorCode.None)
            {
                return false;
            }

            using (var dbConnection = DbService.GetConnection())
            {
                foreach (var patientCandidate in result.Body)
                {
                    DbService.ReplacePatientCandidate(dbConnection, patientCandidate);
                }
            }

            OnPatientCandidatesChanged();

            return true;
        }

        public static async Task<bool> SyncPatientAttachments(int patientId)
        {
            var result = await ApiService.GetPatientAttachments(new GetPatientAttachmentsRequest()
                {
                    PatientId = patientId
                });

            if (result.ErrorCode != OperationErrorCode.None)
            {
                return false;
            }

            using (var connection = DbService.GetConnection())
            {
                foreach (var attachment in result.Body)
                {
                    DbService.ReplacePatientAttachment(connection, attachment);
                }
            }
            return true;
        }

        public static async Task<bool> SyncCallVisitOrdersAsync(VisitType type)
        {
            var result = await ApiService.GetCallVisitOrdersAsync(
               new GetCallVisitOrdersRequest()
               {
                   DoctorId = int.Parse(RoleId),
                   Type = type
               });

            if (result.ErrorCode != OperationErrorCode.None)
            {
                return false;
            }


           DbService.DeleteCallVisitOrderAll(type);

            using (SQLite.SQLiteConnection dbConnection = DbService.GetConnection())
            {
                result.Body.ForEach(callVisitOrder =>
                {
                    DbService.ReplaceCallVisitOrder(dbConnection, callVisitOrder);
                });
            }

            if (type == VisitType.Teleinquiry)
            {
                TeleVisitOrders = null;
            }
            else
            {
                ClinicVisitOrders = null;
            }
            OnCallVisitOrdersChanged();

            return true;
        }

        public static async Task<bool> SyncCallVisitSettingAsync(VisitType type)
        {
            var result = await ApiService.GetCallVisitSettingAsync(
                new GetCallVisitSettingRequest()
                {
                DoctorId = int.Parse(RoleId),
                Type = type
                });

            if (result.ErrorCode != OperationErrorCode.None)
            {
                return false;
            }


            DbService.DeleteCallVisitSetting(type);

            using (SQLite.SQLiteConnection dbConnection = DbService.GetConnection())
            {
                DbService.ReplaceCallVisitSetting(dbConnection, result.Body);
            }

            if (type == VisitType.Teleinquiry)
            {
                TeleVisitSetting = null;
            }
            else
            {
                ClinicVisitSetting = null;
            }
            OnCallVisitSettingChanged();

            return true;
        }

        public static async Task<bool> SyncVediosAsync()
        {
            var result = await ApiService.GetVediosAsync();

            if (result.ErrorCode != OperationErrorCode.None)
            {
                return false;
            }

            DbService.DeleteVedioAll();

            using (var dbConnection = DbService.GetConnection())
            {
                foreach (var item in result.Body)
                {
                    DbService.ReplaceVedio(dbConnection, item);
                }
            }

            Vedios = null;
            OnVediosChanged();

            return true;
        }

        public static async Task<OperationResponse<SyncBanksResponse>> SyncBanksAsync()
        {
            return await ApiService.SyncBanksAsync(new SyncBanksRequest());
        }

        public static async Task<OperationResponse<UpdateBankResponse>> UpdateBankAsync(string bankAccount, string bankName, string bankCard)
        {
            return await ApiService.UpdateBankAsync(new UpdateBankRequest()
                {
                    BankAccount = bankAccount,
                    BankName = bankName,
                    BankCard = bankCard
                });
        }

        public static async Task<bool> SyncTagsAsync()
        {
            var result = await ApiService.GetTagsAsync(new GetTagsRequest());

            if (result.ErrorCode != OperationErrorCode.None)
            {
                return false;
            }

            using (var dbConnection = DbService.GetConnection())
            {
                foreach (var tag in Tags.Where(b => b.DataStatus != DataStatusType.Normal))
                {
                    DbService.DeleteTag(dbConnection, tag.Id);
                }

                foreach (var tag in result.Body)
                {
                    DbService.ReplaceTag(dbConnection, tag);
                }
            }

            _Tags = null;
            OnTagsChanged();

            return true;
        }

        public static async Task<OperationResponse<CreateTagResponse>> CreateTagAsync(string name)
        {
            return await ApiService.CreateTagAsync(new CreateTagRequest()
                {
                    Name = name
                });
        }
    }
}
