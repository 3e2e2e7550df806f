/*
 * Pulls data sets from the server through ApiService, writes them into the local SQLite store
 * through DbService, and then raises change events for listeners. Four of the six syncs are
 * incremental: they read the stored version for a data type and send it with the request. For
 * patients and tags, the returned rows are split by their IsDelete flag into deletions and
 * upserts, and the new version is stored in the same transaction. Database work uses connections
 * from DbService.GetConnection, each disposed by a using block. The boolean syncs return true when
 * the server answered successfully, even with no data, and false when it reported failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using DrariVio.Models;
using DrariVio.Models.Request;
using DrariVio.Services.Infrastructure;
using Microsoft.Practices.ServiceLocation;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SQLite;

namespace DrariVio.Services
{
    public static partial class RepositoryService
    {
        /// <summary>
        /// Fetches one page of record chats for a circle and hands that list to ReplaceRecordChats.
        /// Version is always sent as 0 rather than a stored version. Returns the server's list, or
        /// null when the call failed or brought no chats.
        /// </summary>
        public static async Task<List<RecordChat>> SyncRecordChatsAsync(int circlesId, int count = 0, int page = 0)
        {
            var response = await ApiService.SyncRecordChatsAsync(new SyncRecordChatsRequest
            {
                CirclesId = circlesId,
                Count = count,
                Page = page,
                Version = 0,
            });
            if (response.Result)
            {
                // A successful reply without chats still passes an empty list to
                // ReplaceRecordChats before returning null, so local chats are brought in line
                // with the empty result.
                if (response.Data == null || response.Data.RecordChats == null)
                {
                    using (var connection = DbService.GetConnection())
                    {
                        DbService.ReplaceRecordChats(connection, new List<RecordChat>());
                    }
                    return null;
                }
                using (var connection = DbService.GetConnection())
                {
                    // Errors while storing are logged and not rethrown, so the caller still
                    // receives the server list. There is no transaction here, so a failure after
                    // ReplaceRecordChats leaves the chats written but the version unchanged.
                    try
                    {
                        DbService.ReplaceRecordChats(connection, response.Data.RecordChats);
                        DbService.SetVersion(connection, response.Data.Version, DataType.RecordChats);
                    }
                    catch (Exception ex)
                    {
                        LogService.Write(ex);
                    }
                }
                if (response.Data.RecordChats.Count > 0)
                {
                    Record record;
                    using (var connection = DbService.GetConnection())
                    {
                        record = DbService.GetRecord(connection, response.Data.CirclesId);
                    }
                    // Only the first page raises ConversationChanged, using the record looked up
                    // by the CirclesId the server echoed. Later pages are returned without an
                    // event, and so is page 0, the default.
                    if (page == 1)
                        OnConversationChanged(
                            new ConversationChangedEventArgs(record, response.Data.RecordChats));
                }

                return response.Data.RecordChats;
            }
            return null;
        }

        #region [Patient]

        /// <summary>
        /// Update all patients
        /// </summary>
        /// <returns>true if terminated</returns>
        public static async Task<bool> SyncPatientsAsync()
        {
            // The stored version is sent so the server can answer with patients changed since
            // then.
            var version = DbService.GetVersion(DataType.Patients);
            LogService.Write("SyncPatientsAsync", "Sync");
            var response = await ApiService.SyncPatientsAsync(new SyncPatientsRequest
            {
                Version = version,
            });
            if (response.Result)
            {
                if (response.Data == null || response.Data.Patients == null)
                {
                    // A successful reply with no patient list counts as nothing to do: true is
                    // returned, and neither the store nor listeners are touched.
                    return true;
                }
                using (var connection = DbService.GetConnection())
                {
                    // Deletes, upserts and the new version commit together. On failure the
                    // rollback keeps the old version, so the next call requests the same changes
                    // again, and the exception is passed up to the caller.
                    connection.BeginTransaction();
                    try
                    {
                        // 在本地删除数据
                        var deletePatients = response.Data.Patients.Where(item => item.IsDelete == 1);
                        // 変更データ（削除を除く）
                        var updatePatients = response.Data.Patients.Where(item => item.IsDelete != 1);
                        // Rows with IsDelete equal to 1 are removed by id, and any other value is
                        // treated as live. For example, three returned patients flagged 1, 0, 0
                        // give one id to DeletePatients and two rows to ReplacePatients.
                        DbService.DeletePatients(connection, deletePatients.Select(item => item.Id).ToList());
                        DbService.ReplacePatients(connection, updatePatients.ToList());
                        DbService.SetVersion(connection, response.Data.Version, DataType.Patients);
                        connection.Commit();
                    }
                    catch (Exception ex)
                    {
                        LogService.Write(ex);
                        connection.Rollback();
                        throw ex;
                    }
                }
                // The event fires whenever the server returned at least one row, deleted ones
                // included.
                if (response.Data.Patients.Count > 0)
                    OnPatientsChanged();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sync patient candidates
        /// </summary>
        public static async Task<bool> SyncPatientsCandidateAsync()
        {
            LogService.Write("SyncPatientsCandidateAsync", "Sync");
            // Candidates are requested with no version, so the whole candidate set comes back on
            // each call.
            var response = await ApiService.SyncPatientsCandidateAsync(new SyncPatientsCandidateRequest());
            if (response.Result)
            {
                if (response.Data == null || response.Data.Patients == null)
                {
                    return true;
                }
                using (var connection = DbService.GetConnection())
                {
                    connection.BeginTransaction();
                    try
                    {
                        // Existing candidates are removed first so that ones absent from the new
                        // reply do not linger. The delete and the insert share one transaction and
                        // roll back together.
                        DbService.DeleteAllCandidatePatients(connection);
                        foreach (var item in response.Data.Patients)
                        {
                            item.IsCandidate = true;
                            item.Name = item.Mobile; // 临时，数据库会以名字排序
                        }
                        DbService.ReplacePatients(connection, response.Data.Patients);
                        connection.Commit();
                    }
                    catch (Exception ex)
                    {
                        LogService.Write(ex);
                        connection.Rollback();
                        throw ex;
                    }
                }
                if (response.Data.Patients.Count > 0)
                    OnPatientsChanged();
                return true;
            }
            return false;
        }
        #endregion

        #region [Tags]
        public static async Task<bool> SyncTagsAsync()
        {
            // Tags follow the same versioned pattern as patients. Deleted rows go by id and the
            // others are replaced, with the version saved in one transaction, and any error
            // triggers a rollback and rethrow.
            var version = DbService.GetVersion(DataType.Tag);
            LogService.Write("SyncTagsAsync", "Sync");
            var response = await ApiService.SyncTagsAsync(new Models.Request.SyncTagsRequest
            {
                Version = version,
            });
            if (response.Result)
            {
                if (response.Data == null || response.Data.Tags == null)
                {
                    return true;
                }
                using (var connection = DbService.GetConnection())
                {
                    connection.BeginTransaction();
                    try
                    {
                        // 在本地删除数据
                        var deleteTags = response.Data.Tags.Where(item => item.IsDelete == 1);
                        // 変更データ（削除を除く）
                        var updateTag = response.Data.Tags.Where(item => item.IsDelete != 1);
                        DbService.DeleteTags(connection, deleteTags.Select(item => item.Id).ToList());
                        DbService.ReplaceTags(connection, updateTag.ToList());
                        DbService.SetVersion(connection, response.Data.Version, DataType.Tag);
                        connection.Commit();
                    }
                    catch (Exception ex)
                    {
                        LogService.Write(ex);
                        connection.Rollback();
                        throw ex;
                    }
                }
                if (response.Data.Tags.Count > 0)
                {
                    OnTagsChanged();
                }
                return true;
            }
            return false;
        }
        #endregion

        #region [PatientAttachment]
        public static async Task<bool> SyncPatientAttachments(int patientId)
        {
            long version = DbService.GetVersion(DrariVio.Models.DataType.PatientAttachment);
            LogService.Write("SyncPatientAttachments", "Sync");
            var response = await ApiService.SyncPatientAttachmentsAsync(new SyncPatientAttachmentsRequest
            {
                PatientId = patientId,
                Version = version,
            });
            if (response.Result)
            {
                // The analytics event is sent for every successful reply, before checking whether
                // it carried attachments.
                AnalyticsService.OnEvent("PatientAttachments");
                if (response.Data == null || response.Data.Attachments == null)
                {
                    return true;
                }
                using (var connection = DbService.GetConnection())
                {
                    var attachments = response.Data.Attachments;
                    // Each attachment is stamped with the PatientId from the response before
                    // storing, so the stored rows are tied to that patient.
                    foreach (var item in attachments)
                    {
                        item.PatientId = response.Data.PatientId;
                    }
                    connection.BeginTransaction();
                    try
                    {
                        // Rows are split by the same IsDelete rule as patients: flag 1 means
                        // delete by id, anything else means replace.
                        var deleteAttachments = attachments.Where(item => item.IsDelete == 1);
                        var updateTag = attachments.Where(item => item.IsDelete != 1);
                        DbService.DeletePatientAttachments(connection, deleteAttachments.Select(item => item.Id).ToList());
                        DbService.ReplacePatientAttachments(connection, updateTag.ToList());
                        connection.Commit();
                    }
                    catch (Exception ex)
                    {
                        LogService.Write(ex);
                        connection.Rollback();
                        throw ex;
                    }
                }
                if (response.Data.Attachments.Count > 0)
                {
                    OnPatientAttachmentsChanged();
                }
                return true;
            }
            return false;
        }

        #endregion

        #region [CallVisitOrders]
        public static async Task<bool> SyncCallVisitOrdersAsync(VisitType type)
        {
            // A single version is read for DataType.CallVisitOrder, whichever visit type is
            // requested.
            long version = DbService.GetVersion(DrariVio.Models.DataType.CallVisitOrder);
            LogService.Write("SyncCallVisitOrdersAsync", "Sync");
            var response = await ApiService.SyncCallVisitOrdersAsync(new SyncCallVisitOrdersRequest
            {
                Type = type,
                Version = version,
            });
            if (response.Result)
            {
                if (response.Data == null || response.Data.CallVisitOrders == null)
                {
                    return true;
                }
                using (var connection = DbService.GetConnection())
                {
                    // The replace runs without an explicit transaction. Errors are logged and
                    // rethrown to the caller.
                    try
                    {
                        // Every returned order is given the requested type before storing, so rows
                        // saved locally carry the type this call asked for.
                        foreach (var item in response.Data.CallVisitOrders)
                        {
                            item.Type = type;
                        }
                        DbService.ReplaceCallVisitOrders(connection, response.Data.CallVisitOrders);
                    }
                    catch (Exception ex)
                    {
                        LogService.Write(ex);
                        throw ex;
                    }
                }
                if (response.Data.CallVisitOrders.Count > 0)
                {
                    // Listeners receive the visit type whose orders changed.
                    OnCallVisitOrdersChanged(type);
                }
                return true;
            }
            return false;
        }
        #endregion
    }
}
