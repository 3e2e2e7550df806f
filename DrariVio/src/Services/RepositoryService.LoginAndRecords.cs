/*
 * Login, logout, chat posting, diagnosis and record sync for the shared RepositoryService state.
 * Each operation calls ApiService first and only touches static session fields, the local SQLite
 * store or change events once the server reports success. Login must succeed before the other
 * calls, since it fills the Token, RoleId and credentials that SyncData checks and Logout later
 * clears. Multi-row writes run inside one transaction, so a failure rolls the local store back to
 * its earlier state.
 */
using System;
using System.Xml.Serialization;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Linq;
using Android.Util;
using Android.Graphics;
using Android.Content;
using Android.OS;
using GalaSoft.MvvmLight.Messaging;
using Aliyun.OpenServices.OSS;
using SQLite;
using DrariVio.Services.Infrastructure;
using DrariVio.Common;
using DrariVio.Models;
using DrariVio.Models.Request;
using DrariVio.Services;
using Mindscape.Raygun4Net;

namespace DrariVio.Services
{
    public static partial class RepositoryService
    {
        /// <summary>
        /// The password is sent hashed with Utility.ComputeMD5Hash and upper-cased. The plain
        /// password is kept in RepositoryService.Password only after the server accepts the login.
        /// </summary>
        public static async Task<OperationResponse> LoginAsync(string userName, string password)
        {
            var request = new LoginRequest()
            {
                UserName = userName,
                Password = Utility.ComputeMD5Hash(password).ToUpper(),
                Version = RepositoryService.VersionCode,
                iOSToken = RepositoryService.iOSToken,
            };
            var result = await ApiService.LoginAsync(request);
            // On a failed login the response is returned untouched and no session field or
            // database row changes.
            if(result.Result)
            {
                RepositoryService.UserName = userName;
                RepositoryService.Password = password;
                RepositoryService.RoleId = result.Data.DoctorId;
                RepositoryService.Token = result.Data.Token;

                // Runs the doctor and wechat writes off the calling thread in a single
                // transaction.
                await Task.Run(() => {
                    using (var db = DbService.GetConnection())
                    {
                        db.BeginTransaction();
                        try{
                            // RoleId comes from DoctorId as a string. A non-numeric value throws
                            // here, which takes the catch path like any other write error.
                            result.Data.Doctor.Id = int.Parse(RepositoryService.RoleId);
                            RepositoryService.ReplaceDoctor(result.Data.Doctor);
                            if(result.Data.Doctor.Wechats != null)
                            {
                                DbService.ReplaceWechats(db, result.Data.Doctor.Wechats);
                            }
                            db.Commit();
                        }catch(Exception ex)
                        {
                            LogService.Write(ex);
                            db.Rollback();
                            RepositoryService.UserName = null;
                            RepositoryService.Password = null;
                            RepositoryService.RoleId = null;
                            RepositoryService.Token = null;
                            throw ex;
                        }
                    }
                });
            }
            return result;
        }

        public static async Task<bool> LoginOutAsync()
        {
            var result = await ApiService.LoginOutAsync(new LoginOutRequest());
            // Gives true only when the call succeeds and the server answers exactly "ok".
            if(result.Result && result.Data.Logout == "ok")
                return true;
            return false;
        }

        public static async Task Logout()
        {
            // The server's answer is ignored, so the local session is torn down even when the
            // remote logout fails.
            await RepositoryService.LoginOutAsync();
            RepositoryService.Token = null;
            TcpService.Current.Close();
            LogService.Write("Logout", "TcpClose");
            RepositoryService.Password = null;
            // Clears every cached collection so the next user's data is loaded fresh rather than
            // read from memory.
            RepositoryService._Wechats = null;
            RepositoryService._Tags = null;
            RepositoryService._Patients = null;
            RepositoryService._Doctors = null;
            RepositoryService._ClinicVisitOrders = null;
            RepositoryService._TeleVisitOrders = null;
            RepositoryService._ClinicVisitSetting = null;
            RepositoryService._TeleVisitSetting = null;
            RepositoryService._NowRecords = null;
            RepositoryService._Records = null;
            RepositoryService._Pushs = null;
            RepositoryService.IsScheduleNotice = null;
            RepositoryService._Agendas = null;
            // UserName is deliberately not cleared above, because it selects which user's database
            // file is deleted.
            DbService.DeleteDb(RepositoryService.UserName, RepositoryService.VersionCode);
            NotificationService.CancelAllNotify();
        }

        /// <summary>
        /// Because this is async void, callers cannot await it or catch its exceptions. The outcome
        /// is reported only through the ChatPost event.
        /// </summary>
        public static async void Post(RecordChat recordChat)
        {
            int k;
            // The loop body runs once. A success breaks out with k still 0, while a failed post
            // lets k reach 1 and selects the failure block below.
            for(k=0; k<1; k++)
            {
                using (var db = DbService.GetConnection())
                {
                    // The chat is stored locally before sending, so it stays visible while the
                    // request is in flight.
                    DbService.ReplaceRecordChat(db, recordChat);
                }
                var request = new PostRequest()
                {
                    RecordId = recordChat.RecordId,
                    ContentType = recordChat.ContentType,
                    Content = recordChat.Content,
                    CanCanel = false,
                };
                var result = await ApiService.PostAsync(request);
                if (result.Result)
                {
                    using (var db = DbService.GetConnection())
                    {
                        // The local row is removed by its old Id before Parse copies in the
                        // server's version, whose Id may differ. This keeps a duplicate from being
                        // left behind.
                        DbService.DeleteRecordChat(db, recordChat.Id);
                        recordChat.Parse(result.Data.RecordChat);
                        DbService.ReplaceRecordChat(db, recordChat);
                    }
                    OnChatPost(new ChatPostEventArgs(recordChat));
                    OnRecordsChanged();
                    break;
                }
            }
            if(k >= 1)
            {
                // Marks the stored chat as failed and clears its Token, then raises ChatPost so
                // listeners can show the failure.
                recordChat.Status = RecordChatStatus.SendFailed;
                recordChat.Token = null;
                using (var db = DbService.GetConnection())
                {
                    DbService.ReplaceRecordChat(db, recordChat);
                }
                OnChatPost(new ChatPostEventArgs(recordChat));
            }
        }

        public static async Task<OperationResponse> DiagnoseRecordAsync(Record record, decimal price, string diagnosis)
        {
            var request = new DiagnoseRecordRequest()
            {
                RecordId = record.Id,
                Price = price,
                Diagnosis = diagnosis,
            };
            var result = await ApiService.DiagnoseRecordAsync(request);
            if(result.Result)
            {
                // A server status of Finish is stored locally as Payment, with PaymentTime copied
                // from FinishTime.
                if(result.Data.Record.Status == RecordStatus.Finish)
                {
                    result.Data.Record.Status = RecordStatus.Payment;
                    result.Data.Record.PaymentTime = result.Data.Record.FinishTime;
                }
                using(SQLiteConnection db = DbService.GetConnection())
                {
                    DbService.ReplaceRecord(db, result.Data.Record);
                }
                // Updates the caller's Record object in place so screens holding it see the new
                // state without reloading.
                record.Parse(result.Data.Record);
                RepositoryService.OnRecordsChanged();
            }
            return result;
        }

        public static async void SyncData()
        {
            try
            {
                // Skips the whole sync when offline or not logged in.
                if(!IsNetworkConnected || Token == null || string.IsNullOrEmpty(Token))
                    return;
                
                await RepositoryService.UserWakeupAsync();

                LogService.Write("SyncData", "UserWakeupAsync");

                // The steps run one after another. Any exception stops the remaining steps and is
                // swallowed by the empty catch.
                await SyncRecordAsync();
                await SyncPatientsAsync();
                await SyncPatientsCandidateAsync();
                await SyncAgendasAsync();
                await SyncFriendsAsync();
                await SyncTagsAsync();
            }
            catch (Exception)
            {
            }
        }

        public static async Task<bool> SyncRecordAsync()
        {
            // Asks only for changes since the version stored after the last successful record
            // sync.
            var version = DbService.GetVersion(DataType.Record);
            LogService.Write("SyncRecordAsync", "Sync");
            var request = new SyncRecordRequest() {
                Version = version,
            };
            var result = await ApiService.SyncRecordAsync(request);
            if(result.Result)
            {
                // A successful reply with no records counts as synced and leaves the stored
                // version unchanged.
                if(result.Data == null || result.Data.Records == null)
                    return true;
                
                using (SQLiteConnection db = DbService.GetConnection())
                {
                    db.BeginTransaction();
                    try
                    {
                        DbService.ReplaceRecords(db, result.Data.Records);
                        foreach(Record record in result.Data.Records)
                        {
                            // Each record's LastChat gets its owner's Id before the chats are
                            // written, so the saved chats link to their records.
                            if(record != null && record.LastChat != null)
                                record.LastChat.RecordId = record.Id;
                        }
                        DbService.ReplaceRecordChats(db, result.Data.Records.Select(r => r.LastChat).ToList());
                        // The new version is saved in the same transaction as the data. A rollback
                        // therefore keeps the old version and the same changes are requested again
                        // next time.
                        DbService.SetVersion(db, result.Data.Version, DataType.Record);
                        db.Commit();
                    }
                    catch (Exception ex)
                    {
                        LogService.Write(ex);
                        db.Rollback();
                        throw ex;
                    }
                }

                // Listeners are notified only when at least one record arrived.
                if (result.Data.Records.Count > 0) {
                    RepositoryService.OnRecordsChanged ();
                }
                return true;
            }
            return false;
        }
    }
}
