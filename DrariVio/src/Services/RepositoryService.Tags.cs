/*
 * Syncs server data into the local store and sends tag, patient-tag and bank edits to the API.
 * Local rows change only after the server reports success. The two sync methods fetch the data,
 * then write it inside a connection transaction that is rolled back and rethrown if the write
 * throws. Tag and patient edits write one row without a transaction. After a local write, each
 * method raises the matching change event so listeners can reload, while the bank methods only
 * pass calls through to the API.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DrariVio.Models;
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SQLite;
using DrariVio.Models.Request;
using System.Net.Http;
using DrariVio.Common;

namespace DrariVio.Services
{
    public static partial class RepositoryService
    {
        /// <summary>
        /// Sends the locally stored version for call-visit settings so the server can return a
        /// newer setting. Returns false only when the API response reports failure.
        /// </summary>
        public static async Task<bool> SyncCallVisitSettingsAsync(VisitType type)
        {
            var version = DbService.GetVersion(DataType.CallVisitSetting);
            LogService.Write("SyncCallVisitSettingsAsync", "Sync");
            var request = new SyncCallVisitSettingsRequest();
            request.Type = type;
            request.Version = version;
            var response = await ApiService.SyncCallVisitSettingsAsync(request);
            // A successful response with no setting data still counts as a completed sync, so the
            // change event fires and true is returned even though nothing was written.
            if (response.Result)
            {
                if (response.Data != null && response.Data.CallVisitSetting != null)
                {
                    using (var connection = DbService.GetConnection())
                    {
                        connection.BeginTransaction();
                        try
                        {
                            // The requested type is copied onto the returned setting before it is
                            // stored, so the stored row carries the type this sync was made for.
                            response.Data.CallVisitSetting.Type = type;
                            DbService.ReplaceCallVisitSetting(connection, response.Data.CallVisitSetting);
                            connection.Commit();
                        }
                        catch (Exception ex)
                        {
                            LogService.Write(ex);
                            connection.Rollback();
                            // Rethrows after the rollback so the caller sees the failure instead
                            // of a true or false result.
                            throw ex;
                        }
                    }
                }
                OnCallVisitSettingChanged();
                return true;
            }
            return false;
        }
        /// <summary>
        /// Fetches the video list for the current doctor's department with a direct HTTP GET
        /// instead of ApiService. Returns false when there is no network, when the request or
        /// parsing throws, or when deserialization yields null.
        /// </summary>
        public static async Task<bool> SyncVediosAsync()
        {
            LogService.Write("SyncVediosAsync", "Sync");
            List<Vedio> vedios = null; 
            try
            {
                if (!Utility.IsNetworkConnected())
                {
                    return false;
                }

                using (var client = new HttpClient())
                {
                    var request = new HttpRequestMessage(HttpMethod.Get, string.Format("http://203.0.113.10:8080/api/vedios?departmentid={0}", RepositoryService.GetDoctor().DepartmentId));
                    var response = await client.SendAsync(request);
                    var content = await response.Content.ReadAsStringAsync();
                    // The body is a JSON string token whose value is itself JSON text, so it is
                    // parsed twice: once here to unwrap the string, then again into the list.
                    var resultString = JToken.Parse(content).Value<string>();
                    /*同步操作视频*/
                    vedios = JsonConvert.DeserializeObject<List<Vedio>>(resultString);
                }
                
            }
            catch (Exception ex)
            {
                LogService.Write(ex);
                return false;
            }
            if (vedios != null)
            {

                using (var connection = DbService.GetConnection())
                {
                    connection.BeginTransaction();
                    try
                    {
                        DbService.ReplaceVedios(connection, vedios);
                        connection.Commit();
                    }
                    catch (Exception ex)
                    {
                        LogService.Write(ex);
                        connection.Rollback();
                        throw ex;
                    }
                }
                // An empty list is still written and reported as success, but listeners are
                // notified only when at least one video arrived.
                if (vedios.Count != 0)
                {
                    OnVediosChanged();
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Sends an empty request and returns the API response unchanged; nothing is cached
        /// locally.
        /// </summary>
        public static async Task<OperationResponse<SyncBanksResponse>> SyncBanksAsync() 
        {
            OperationResponse<SyncBanksResponse> response = null;
            LogService.Write("SyncBanksAsync", "Sync");
            response = await ApiService.SyncBanksAsync(new Models.Request.SyncBanksRequest());
            return response;
        }

        /// <summary>
        /// Packs the three bank fields into one request and returns the API response as is, without
        /// any local write or change event.
        /// </summary>
        public static async Task<OperationResponse<UpdateBankResponse>> UpdateBankAsync(string bankAccount,string bankName,string bankCard) 
        {
            OperationResponse<UpdateBankResponse> response = null;
            var request = new Models.Request.UpdateBankRequest();
            request.BankAccount = bankAccount;
            request.BankName = bankName;
            request.BankCard = bankCard;
            response = await ApiService.UpdateBankAsync(request);
            return response;
        }

        /// <summary>
        /// On success, records an analytics event, stores the tag exactly as the server returned it
        /// and notifies tag listeners. The whole response is returned so the caller can read the
        /// new tag or the failure.
        /// </summary>
        public static async Task<OperationResponse<CreateTagResponse>> CreateTagAsync(string name)
        {
            OperationResponse<CreateTagResponse> response = null;
            var request = new CreateTagRequest();
            request.Name = name;
            response = await ApiService.CreateTagAsync(request);
            if (response.Result)
            {
                AnalyticsService.OnEvent("AddGroup");
                using (var connection = DbService.GetConnection())
                {
                    DbService.ReplaceTag(connection, response.Data.Tag);
                }
                OnTagsChanged();
            }
            return response;
        }

        /// <summary>
        /// The local row is replaced with the server's copy of the tag rather than built from the
        /// arguments, so any fields the server sets are kept.
        /// </summary>
        public static async Task<OperationResponse> UpdateTagAsync(int tagId, string name)
        {
            OperationResponse<UpdateTagResponse> response = null;
            var request = new UpdateTagRequest();
            request.TagId = tagId;
            request.Name = name;
            response = await ApiService.UpdateTagAsync(request);
            if (response.Result)
            {
                using (var connection = DbService.GetConnection())
                {
                    DbService.ReplaceTag(connection, response.Data.Tag);
                }
                OnTagsChanged();
            }
            return response;
        }

        /// <summary>
        /// The local tag is deleted by the given id only after the server confirms the delete; on
        /// failure the local store is left as it was.
        /// </summary>
        public static async Task<OperationResponse> DeleteTagAsync(int tagId)
        {
            OperationResponse response = null;
            var request = new DeleteTagRequest();
            request.TagId = tagId;
            response = await ApiService.DeleteTagAsync(request);
            if (response.Result)
            {
                using (var connection = DbService.GetConnection())
                {
                    DbService.DeleteTag(connection, tagId);
                }
                OnTagsChanged();
            }
            return response;
        }

        public static async Task<OperationResponse> CreatePatientTagAsync(Patient patient, int tagId)
        {
            OperationResponse response = null;
            var request = new CreatePatientTagRequest();
            request.PatientId = patient.Id;
            request.TagId = tagId;
            response = await ApiService.CreatePatientTagAsync(request);
            if (response.Result)
            {
                using (var connection = DbService.GetConnection())
                {
                    // TagsStr holds tag ids separated by commas, so the id is appended after a
                    // comma. For example, "3,7" with tagId 9 becomes "3,7,9". The passed patient
                    // object itself is changed, so the caller's copy matches the stored row.
                    patient.TagsStr += "," + tagId;
                    DbService.ReplacePatient(connection, patient);
                }
                OnPatientsChanged();
            }
            return response;
        }

        public static async Task<OperationResponse> DeletePatientTagAsync(Patient patient, int tagId)
        {
            OperationResponse response = null;
            var request = new DeletePatientTagRequest();
            request.PatientId = patient.Id;
            request.TagId = tagId;
            response = await ApiService.DeletePatientTagAsync(request);
            if (response.Result)
            {
                using (var connection = DbService.GetConnection())
                {
                    // Splits the id list, removes the entry that equals the tag id as text, and
                    // joins the rest again. For example, "3,7,9" with tagId 7 becomes "3,9".
                    var array = patient.TagsStr.Split(new char[] { ',' }).ToList();
                    array.Remove(tagId.ToString());
                    patient.TagsStr = String.Join(",", array.ToArray());
                    DbService.ReplacePatient(connection, patient);
                }
                OnPatientsChanged();
            }
            return response;
        }
    }
}
