/*
 * Wraps circle, agenda, profile and department server calls so that, after the API reports
 * success, the local database and in-memory state match the server and listeners are notified.
 * Most mutating methods follow one path: build a request, await ApiService, and only on a true
 * Result open a DbService connection. There they write inside a transaction that either commits as
 * a whole or rolls back, logs and rethrows, and they raise change events after the connection is
 * disposed. Records are changed in place, so callers holding the same Record object see the new
 * StatusTemp. CirclesCleanAsync reverses the order, writing locally before contacting the server.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;

using DrariVio.Models;
using DrariVio.Models.Request;
using DrariVio.Models.Response;
using DrariVio.Services.Infrastructure;

namespace DrariVio.Services
{
    /// <summary>
    /// 仓储服务
    /// </summary>
    public static partial class RepositoryService
    {
        /// <summary>
        /// 迁移病例
        /// </summary>
        /// <param name="record"></param>
        /// <param name="roleId"></param>
        /// <param name="roleType"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public static async Task<OperationResponse<MigrateRecordResponse>> MigrateRecordAsync(
            Record record, RecordChatType roleType, int roleId, string message)
        {
            // The request carries only the record's Id plus the target role and message; the rest
            // of the record stays on the client.
            var request = new MigrateRecordRequest()
            {
                RecordId = record.Id,
                RoleType = roleType,
                RoleId = roleId,
                Message = message
            };
            // Nothing local is touched unless resp.Result is true; otherwise the response is
            // returned as is so the caller can inspect it.
            var resp = await ApiService.MigrateRecordAsync(request);
            if (resp.Result)
            {
                AnalyticsService.OnEvent("CirclesMigrate");
                using (var db = DbService.GetConnection())
                {
                    // The Quit status and any returned chats share one transaction, so a failure
                    // while writing chats also undoes the stored status.
                    db.BeginTransaction();
                    try
                    {
                        // This mutates the caller's object before it is persisted; a later
                        // rollback restores the database row but not this in-memory value.
                        record.StatusTemp = RecordStatusTemp.Quit;
                        DbService.ReplaceRecord(db, record);
                        // 更新内存中缓存的圈子
                        if (_NowRecords != null)
                        {
                            // _NowRecords may hold a different instance with the same Id, so that
                            // copy is updated too and cached lists show the circle as quit.
                            var n = _NowRecords.FirstOrDefault(s => s.Id == record.Id);
                            if (n != null)
                            {
                                n.StatusTemp = RecordStatusTemp.Quit;
                            }
                        }
                        // 存储到数据库
                        if (resp.Data != null && resp.Data.RecordChats != null)
                        {
                            // Chats are stored only when the server returned a list; a missing
                            // list still commits the status change.
                            DbService.ReplaceRecordChats(db, resp.Data.RecordChats);
                        }
                        db.Commit();
                    }
                    catch (Exception ex)
                    {
                        LogService.Write(ex);
                        db.Rollback();
                        // Rethrowing after rollback means the caller sees the failure and neither
                        // change event below is raised.
                        throw ex;
                    }
                }
                // 触发对话更改
                OnConversationChanged(new ConversationChangedEventArgs(resp.Data.RecordChats, true));
                // Listeners receive the already-mutated record, whose StatusTemp is now Quit.
                OnRecordChanged(record);
            }
            return resp;
        }

        /// <summary>
        /// 退出圈子
        /// </summary>
        /// <param name="record"></param>
        /// <returns></returns>
        public static async Task<OperationResponse<CirclesQuitResponse>> CirclesQuitAsync(Record record)
        {
            // Only the circle Id is sent; after success the handling matches MigrateRecordAsync,
            // marking the record Quit in the database and in _NowRecords and storing any returned
            // chats.
            var request = new CirclesQuitRequest()
            {
                CirclesId = record.Id,
            };
            var resp = await ApiService.CirclesQuitAsync(request);
            if (resp.Result)
            {
                AnalyticsService.OnEvent("CirclesQuit");
                using (var db = DbService.GetConnection())
                {
                    db.BeginTransaction();
                    try
                    {
                        record.StatusTemp = RecordStatusTemp.Quit;
                        DbService.ReplaceRecord(db, record);
                        // 更新内存中缓存的圈子
                        if (_NowRecords != null)
                        {
                            var n = _NowRecords.FirstOrDefault(s => s.Id == record.Id);
                            if (n != null)
                            {
                                n.StatusTemp = RecordStatusTemp.Quit;
                            }
                        }
                        // 存储到数据库
                        if (resp.Data != null && resp.Data.RecordChats != null)
                        {
                            DbService.ReplaceRecordChats(db, resp.Data.RecordChats);
                        }
                        db.Commit();
                    }
                    catch (Exception ex)
                    {
                        LogService.Write(ex);
                        db.Rollback();
                        throw ex;
                    }
                }
                // 触发对话更改
                OnConversationChanged(new ConversationChangedEventArgs(resp.Data.RecordChats, true));
                OnRecordChanged(record);
            }
            return resp;
        }

        /// <summary>
        /// 获取圈子成员信息
        /// </summary>
        /// <returns></returns>
        public static async Task<OperationResponse<CirclesMemberResponse>> CirclesMemberAsync(int circlesId)
        {
            var request = new CirclesMemberRequest()
            {
                CirclesId = circlesId,
            };
            // Member data is fetched from the server on every call and is not stored locally.
            return await ApiService.CirclesMemberAsync(request);
        }

        /// <summary>
        /// 圈子清空
        /// </summary>
        /// <param name="record"></param>
        /// <returns></returns>
        public static async Task<bool> CirclesCleanAsync(Record record)
        {
            // The Clean status is saved, without a transaction, and OnRecordsChanged is raised
            // before the server is contacted; a false result below does not revert it.
            using (var db = DbService.GetConnection())
            {
                record.StatusTemp = RecordStatusTemp.Clean;
                DbService.ReplaceRecord(db, record);
            }
            OnRecordsChanged();
            var request = new CirclesCleanRequest()
            {
                CirclesId = record.Id,
            };
            var resp = await ApiService.CirclesCleanAsync(request);
            // True only when the server succeeds and echoes the same circle Id; for example, a
            // success naming circle 7 while record.Id is 12 returns false.
            if (resp.Result && resp.Data.CirclesId == record.Id)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 同步日程
        /// </summary>
        /// <returns></returns>
        public static async Task<bool> SyncAgendasAsync()
        {
            // The stored Agendas version goes into the request, and the version the server returns
            // is saved afterwards.
            var version = DbService.GetVersion(DataType.Agendas);
            LogService.Write("SyncAgendasAsync", "Sync");
            var request = new SyncAgendasRequest()
            {
                Version = version,
            };
            var resp = await ApiService.SyncAgendasAsync(request);
            if (resp.Result)
            {
                // A successful reply without an agenda list counts as success but leaves the
                // stored version unchanged.
                if (resp.Data == null || resp.Data.Agendas == null)
                {
                    return true;
                }
                // 存储到数据库
                using (var db = DbService.GetConnection())
                {
                    db.BeginTransaction();
                    try
                    {
                        DbService.ReplaceAgendas(db, resp.Data.Agendas);
                        // The version is written in the same transaction as the agendas, so a
                        // failed write keeps the old version and the next sync sends it again.
                        DbService.SetVersion(db, resp.Data.Version,DataType.Agendas);
                        db.Commit();
                    }
                    catch (Exception ex)
                    {
                        LogService.Write(ex);
                        db.Rollback();
                        throw ex;
                    }
                }
                // 是否有内容更改
                if (resp.Data.Agendas.Count > 0)
                {
                    // Listeners are notified only when at least one agenda came back; an empty
                    // list still commits the new version.
                    OnAgendasChanged();
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 创建日程
        /// </summary>
        /// <param name="circlesId"></param>
        /// <param name="patientId"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        public static async Task<OperationResponse<CreateAgendaResponse>> CreateAgendaAsync(
            int circlesId, int patientId, DateTime start, DateTime end, string content)
        {
            var request = new CreateAgendaRequest()
            {
                CirclesId = circlesId,
                PatientId = patientId,
                Start = start,
                End = end,
                Content = content
            };
            // The chat stored and announced below is one the server returns, not one the client
            // builds.
            var resp = await ApiService.CreateAgendaAsync(request);
            if (resp.Result)
            {
                AnalyticsService.OnEvent("CirclesPlus");
                // 存储到数据库
                using (var db = DbService.GetConnection())
                {
                    db.BeginTransaction();
                    try
                    {
                        // The new agenda and its chat message are stored together, so neither
                        // exists locally without the other.
                        DbService.ReplaceAgenda(db, resp.Data.Agenda);
                        DbService.ReplaceRecordChat(db, resp.Data.Chat);
                        db.Commit();
                    }
                    catch (Exception ex)
                    {
                        LogService.Write(ex);
                        db.Rollback();
                        throw ex;
                    }
                }
                // Agenda listeners are notified before the conversation event.
                OnAgendasChanged();
                // 触发对话更改
                using (var db = DbService.GetConnection())
                {
                    var danyaoRecord = DbService.GetRecord(db, circlesId);
                }
                var list = new List<RecordChat>();
                list.Add(resp.Data.Chat);
                // The single new chat is wrapped in a one-element list for the conversation event.
                OnConversationChanged(new ConversationChangedEventArgs(list, true));
            }
            return resp;
        }

        /// <summary>
        /// 更新头像
        /// </summary>
        /// <param name="avatarUrl"></param>
        /// <returns></returns>
        public static async Task<bool> UpdateProfileAsync(string avatarUrl)
        {
            // DoctorId is taken from RoleId, the current role held by this class, so only the
            // signed-in doctor's profile is targeted.
            var request = new UpdateProfileRequest() 
            {
                AvatarUrl = avatarUrl,
                DoctorId = RoleId,
            };
            var resp = await ApiService.UpdateProfileAsync(request);
            if (resp.Result)
            {
                AnalyticsService.OnEvent("UpdateAvatar");
                // The local doctor is updated only if one is cached; when GetDoctor returns null,
                // the server change still stands and the method returns true.
                var doctor = GetDoctor();
                if (doctor != null)
                {
                    doctor.Avatar = avatarUrl;
                    ReplaceDoctor(doctor);
                }
            }
            return resp.Result;
        }

        /// <summary>
        /// 获取科室路径
        /// </summary>
        /// <param name="hospitalId"></param>
        /// <returns></returns>
        public static async Task<IList<Department>> GetDepartmentsAsync(int hospitalId)
        {
            var request = new GetDepartmentsRequest()
            {
                HospitalId = hospitalId,
            };
            var resp = await ApiService.GetDepartmentsAsync(request);
            // On success the departments come back as a new list sorted by Name; OrderBy is
            // stable, so departments with equal names keep the server's order.
            if (resp.Result && resp.Data != null && resp.Data.Departments != null)
            {
                // 排序
                return resp.Data.Departments.OrderBy(a => a.Name).ToList();
            }
            // Null, not an empty list, is returned for a failed call or a missing list, so callers
            // must check for null.
            return null;
        }
    }
}
