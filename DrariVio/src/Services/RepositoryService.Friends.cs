/*
 * Wraps the server calls for doctors and reflects some of their results in the local database. The
 * sync call sends the stored Doctors version, then writes the returned doctors and the new version
 * in one transaction, and raises OnDoctorsChanged if any doctors came back. Adding and maintaining
 * a doctor also write the single returned doctor locally and raise the same event on success. The
 * other methods pass the server response through, record an analytics event, or reduce the
 * response to a single value.
 */
using System;
using System.Threading.Tasks;
using DrariVio.Models.Request;
using DrariVio.Models.Response;
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;
using DrariVio.Models;
using SQLite;

namespace DrariVio.Services
{
    public static partial class RepositoryService
    {
        #region 这个医生相关的Action

        /// <summary>
        /// Returns true whenever the server call succeeds, even when the response holds no doctor
        /// data, and false only when the result is not true; an exception during the local write
        /// reaches the caller after rollback.
        /// </summary>
        public static async Task<bool> SyncFriendsAsync()
        {
            // The locally stored version for the Doctors data type is sent so the server can
            // answer relative to what this device already holds.
            long ver = DbService.GetVersion(DataType.Doctors);

            LogService.Write("SyncFriendsAsync", "Sync");

            SyncFriendsRequest request = new SyncFriendsRequest();
            request.Version = ver;

            OperationResponse<SyncFriendsResponse> resp = await ApiService.SyncFriendsAsync(request);

            if (resp.Result == true)
            {
                SyncFriendsResponse _data = resp.Data;
                if (_data != null && _data.Doctors != null)
                {
                    //这两个操作应在同一个事务中 
                    using (SQLiteConnection conn = DbService.GetConnection())
                    {
                        // Doctors and version are written in one transaction so the stored version
                        // never moves ahead of the matching rows or lags behind them; a failure in
                        // either step rolls back both.
                        conn.BeginTransaction();

                        try
                        {
                            DbService.ReplaceDoctors(conn, _data.Doctors);
                            DbService.SetVersion(conn, _data.Version, DataType.Doctors);

                            conn.Commit();
                        }
                        catch (Exception ex)
                        {
                            LogService.Write(ex);
                            conn.Rollback();
                            // Rethrowing makes the caller see the failure instead of a false
                            // result, and OnDoctorsChanged is not raised.
                            throw ex;
                        }
                    }

                    // An empty list still commits the new version but raises no change event; for
                    // example, zero doctors with version 7 sets the stored version to 7 silently.
                    if (_data.Doctors.Count != 0)
                    {
                        OnDoctorsChanged();
                    }
                }

                return true;
            }

            return false;
        }

        #endregion

        #region 医生列表

        public static async Task<OperationResponse<SearchDoctorResponse>> SearchDoctorAsync(string keyword)
        {
            SearchDoctorRequest request = new SearchDoctorRequest();
            // Whitespace around the keyword is removed before it is sent, so " Li " is sent as
            // "Li".
            request.KeyWord = keyword.Trim();

            OperationResponse<SearchDoctorResponse> resp = await ApiService.SearchDoctorAsync(request);

            return resp;
        }

        #endregion
        #region 详细信息

        public static async Task<OperationResponse<ShowDoctorResponse>> ShowDoctorAsync(int doctorId)
        {
            ShowDoctorRequest request = new ShowDoctorRequest();
            request.DoctorId = doctorId;

            OperationResponse<ShowDoctorResponse> resp = await ApiService.ShowDoctorAsync(request);

            return resp;
        }
        #endregion

        #region 加好友

        public static async Task<OperationResponse<AddDoctorResponse>> AddDoctorAsync(int doctorId, string msg)
        {
            AddDoctorRequest request = new AddDoctorRequest();
            request.DoctorId = doctorId;
            request.Message = msg;

            OperationResponse<AddDoctorResponse> resp = await ApiService.AddDoctorAsync(request);

            // On success the doctor from the response replaces the local copy and listeners are
            // notified; the response is returned either way, so the caller can inspect a failure.
            if (resp.Result == true)
            {
                using (SQLiteConnection conn = DbService.GetConnection())
                {
                    DbService.ReplaceDoctor(conn, resp.Data.Doctor);
                }

                OnDoctorsChanged();
            }

            return resp;
        }

        #endregion

        #region 维护

        public static async Task<OperationResponse<MaintainDoctorResponse>> MaintainDoctorAsync(int doctorId, MaintainAction action)
        {
            MaintainDoctorRequest request = new MaintainDoctorRequest();
            request.DoctorId = doctorId;
            request.Action = action;

            OperationResponse<MaintainDoctorResponse> resp = await ApiService.MaintainDoctorAsync(request);

            // Follows the same pattern as adding: the server's updated doctor replaces the local
            // record before listeners are told.
            if (resp.Result == true)
            {
                using (SQLiteConnection conn = DbService.GetConnection())
                {
                    DbService.ReplaceDoctor(conn, resp.Data.Doctor);
                }

                OnDoctorsChanged();
            }

            return resp;
        }

        #endregion
        #region 患者信息扩展

        public static async Task<OperationResponse<GetPatientExtensionResponse>> GetPatientExtensionAsync(int patientId, ExtensionType type)
        {
            GetPatientExtensionRequest request = new GetPatientExtensionRequest();
            request.PatientId = patientId;
            request.Type = type;

            OperationResponse<GetPatientExtensionResponse> resp = await ApiService.GetPatientExtensionAsync(request);

            // Analytics events are recorded only for successful fetches, with one event name per
            // extension type; any other type records nothing.
            if (resp.Result==true)
            {
                switch (type)
                {
                    case ExtensionType.Report:
                        AnalyticsService.OnEvent("PatientReport");
                        break;
                    case ExtensionType.Checkup:
                        AnalyticsService.OnEvent("PatientCheckup");
                        break;
                    case ExtensionType.GLU:
                        AnalyticsService.OnEvent("PatientGLU");
                        break;
                    default:
                        break;
                }
            }

            return resp;
        }

        #endregion

        #region 图片上传
        public static async Task<string> UploadImageAsync(string imageBase64)
        {
            UploadImageRequest request = new UploadImageRequest();
            request.ImageBase64 = imageBase64;
            OperationResponse<UploadImageResponse> resp = await ApiService.UploadImageAsync(request);
            // Returns the server-assigned file name on success and null otherwise, so callers must
            // check for null before using it.
            if (resp.Result==true)
            {
                return resp.Data.FileName;
            }

            return null;
        }
        #endregion
        #region 随访附件

        /// <summary>
        /// Reduces the server response to a success flag; the response data is not read.
        /// </summary>
        public static async Task<bool> CreateDoctorAttachmentAsync(DoctorAttachmentCatalog catalog, string imageUrl, string description)
        {
            CreateDoctorAttachmentRequest request = new CreateDoctorAttachmentRequest();
            request.Catalog = catalog;
            request.ImageUrl = imageUrl;
            request.Description = description;

            OperationResponse<CreateDoctorAttachmentResponse> resp = await ApiService.CreateDoctorAttachmentAsync(request);
            if (resp.Result==true)
            {
                return true;
            }

            return false;
        }

        #endregion
    }
}
