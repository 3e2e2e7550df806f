/*
 * Wraps the server's HTTP API, plus a few local SQLite reads and writes, as static async calls.
 * Most request methods build a new POST to Configuration.BaseUrl plus an endpoint path. They put
 * the session id from ViewModelLocator.Main.Settings into the Authorization header and send
 * form-url-encoded fields through the shared Configuration.HttpClient. The JSON body is read with
 * Newtonsoft into an OperationResponse, or cut down to a bool, a string or a list. Exceptions
 * thrown while sending, reading or parsing are reported to Raygun and turned into a failure value
 * instead of propagating. The two sync methods clear local tables first and then refill them from
 * the server, taking Configuration.LockObject around each SQLite block so writes do not interleave
 * with other holders of that lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Aliyun.OpenServices;
using Aliyun.OpenServices.OSS;
using Aliyun.OpenServices.OSS.Model;
using DrariVio.Android;
using DrariVio.Models;
using DrariVio.Models.Request;
using DrariVio.Models.Repositories;
using DrariVio.Models.Response;
using DrariVio.Services.Infrastructure;
using DrariVio.ViewModels;
using SQLite;
using Newtonsoft.Json;

namespace DrariVio.Services {

    public static partial class RepositoryService {

        #region Update Tag

        /// <summary>
        /// Renames tag tagId to name on the server. The HTTP status code is not checked, so an
        /// error status with a JSON body deserializes like any other reply. A body that is not JSON
        /// throws inside DeserializeObject and ends in the catch.
        /// </summary>
        public async static Task<OperationResponse> UpdateTagAsync(int tagId, string name)
        {
            // A new HttpRequestMessage is built on every call because a request message can be
            // sent only once. It is built outside the try, so a failure here, such as
            // ViewModelLocator.Main being null, propagates to the caller and is not reported to
            // Raygun.
            var request = new HttpRequestMessage(HttpMethod.Post, string.Concat(Configuration.BaseUrl, "operation/tags/update"));
            // TryAddWithoutValidation stores the session id exactly as held, with no scheme prefix
            // and no header parsing, so an empty or odd value is not rejected at this point.
            request.Headers.TryAddWithoutValidation("Authorization", ViewModelLocator.Main.Settings.SessionId);
            request.Headers.TryAddWithoutValidation("Accept", "application/json");
            // FormUrlEncodedContent sets the application/x-www-form-urlencoded content type and
            // percent-encodes each value, so a name containing & or = arrives as data rather than
            // as extra fields.
            request.Content = new FormUrlEncodedContent(new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("tag_id", tagId.ToString()),
                new KeyValuePair<string, string>("name", name),
            });

            try {
                // Every call in this class shares Configuration.HttpClient, so its timeout and
                // default headers apply here too.
                HttpResponseMessage response = await Configuration.HttpClient.SendAsync(request);

                var jsonResults = await response.Content.ReadAsStringAsync();
                // An empty body deserializes to null, and that null is returned to the caller as
                // it is rather than as the catch's failure response.
                return JsonConvert.DeserializeObject<OperationResponse>(jsonResults);
            }
            catch (Exception ex) {
                // Every exception type is reported here, including HttpRequestException,
                // TaskCanceledException on a timeout, and JsonReaderException for a body that is
                // not JSON.
                Mindscape.Raygun4Net.RaygunClient.Current.Send(ex);
                // The message-only constructor carries ex.Message back so the caller can show why
                // the call failed; the exception is not rethrown.
                return  new OperationResponse(ex.Message);
            }
        }

        #endregion

        #region Delete Tag

        /// <summary>
        /// Deletes tag tagId on the server with the same request and error flow as UpdateTagAsync;
        /// tag_id is the only field.
        /// </summary>
        public async static Task<OperationResponse> DeleteTagAsync(int tagId)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, string.Concat(Configuration.BaseUrl, "operation/tags/delete"));
            request.Headers.TryAddWithoutValidation("Authorization", ViewModelLocator.Main.Settings.SessionId);
            request.Headers.TryAddWithoutValidation("Accept", "application/json");
            request.Content = new FormUrlEncodedContent(new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("tag_id", tagId.ToString())
            });

            try {
                HttpResponseMessage response = await Configuration.HttpClient.SendAsync(request);

                var jsonResults = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<OperationResponse>(jsonResults);
            }
            catch (Exception ex) {
                Mindscape.Raygun4Net.RaygunClient.Current.Send(ex);
                return new OperationResponse(ex.Message);
            }
        }

        #endregion

        #region Create Patient Tag

        /// <summary>
        /// Attaches tag tagId to a patient. Only patient.Id is read, so a null patient throws a
        /// NullReferenceException while the form is built, before the try, and that exception is
        /// not reported.
        /// </summary>
        public async static Task<OperationResponse> CreatePatientTagAsync(Patient patient, int tagId)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, string.Concat(Configuration.BaseUrl, "operation/patients/tag"));
            request.Headers.TryAddWithoutValidation("Authorization", ViewModelLocator.Main.Settings.SessionId);
            request.Headers.TryAddWithoutValidation("Accept", "application/json");
            request.Content = new FormUrlEncodedContent(new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("patient_id", patient.Id.ToString()),
                new KeyValuePair<string, string>("tag_id", tagId.ToString()),
            });

            try {
                HttpResponseMessage response = await Configuration.HttpClient.SendAsync(request);

                var jsonResults = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<OperationResponse>(jsonResults);
            }
            catch (Exception ex) {
                Mindscape.Raygun4Net.RaygunClient.Current.Send(ex);
                return new OperationResponse(ex.Message);
            }
        }

        #endregion

        #region Delete Patient Tag

        /// <summary>
        /// Counterpart of CreatePatientTagAsync: it posts the same two fields to the untag
        /// endpoint, and patient must be non-null for the same reason.
        /// </summary>
        public async static Task<OperationResponse> DeletePatientTagAsync(Patient patient, int tagId)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, string.Concat(Configuration.BaseUrl, "operation/patients/untag"));
            request.Headers.TryAddWithoutValidation("Authorization", ViewModelLocator.Main.Settings.SessionId);
            request.Headers.TryAddWithoutValidation("Accept", "application/json");
            request.Content = new FormUrlEncodedContent(new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("patient_id", patient.Id.ToString()),
                new KeyValuePair<string, string>("tag_id", tagId.ToString())
            });

            try {
                HttpResponseMessage response = await Configuration.HttpClient.SendAsync(request);

                var jsonResults = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<OperationResponse>(jsonResults);
            }
            catch (Exception ex) {
                Mindscape.Raygun4Net.RaygunClient.Current.Send(ex);
                return new OperationResponse(ex.Message);
            }
        }

        #endregion

        #region Set Call Visit Settings

        /// <summary>
        /// Saves the call-queue or visit-plan settings. VisitType.Call gives the path
        /// patients/queue/settings, and every other value gives patients/plan/settings. This path
        /// has no operation/ prefix, unlike most endpoints here.
        /// </summary>
        public async static Task<OperationResponse<CallVisitSettingsResponse>> SetCallVisitSettingsAsync(VisitType type, List<CallVisitPeriod> content, string description, int status)
        {
            var typeString = (type == VisitType.Call ? "queue" : "plan");
            var request = new HttpRequestMessage(HttpMethod.Post, string.Concat(Configuration.BaseUrl, "patients/", typeString, "/settings"));
            request.Headers.TryAddWithoutValidation("Authorization", ViewModelLocator.Main.Settings.SessionId);
            request.Headers.TryAddWithoutValidation("Accept", "application/json");

            // The whole period list is serialized into one JSON string sent as the form field
            // content. An empty list becomes [] and a null list becomes the text null.
            var jsonContent = JsonConvert.SerializeObject(content);
            request.Content = new FormUrlEncodedContent(new Dictionary<string, string> {
                {"content", jsonContent},
                {"description", description},
                {"status", status.ToString()}
            });

            try {
                HttpResponseMessage response = await Configuration.HttpClient.SendAsync(request);

                var jsonResults = await response.Content.ReadAsStringAsync();
                // The reply is typed as OperationResponse<CallVisitSettingsResponse>, so the
                // server's settings payload comes back in Data when the body carries one.
                return JsonConvert.DeserializeObject<OperationResponse<CallVisitSettingsResponse>>(jsonResults);
            }
            catch (Exception ex) {
                Mindscape.Raygun4Net.RaygunClient.Current.Send(ex);
                return new OperationResponse<CallVisitSettingsResponse>(ex.Message);
            }
        }

        #endregion

        #region Set Call Visit Records

        /// <summary>
        /// Posts feedback for one queue or plan order. With type Call and orderId 42 the URL is
        /// BaseUrl + patients/queue/42/feedback; any other type gives patients/plan/42/feedback.
        /// </summary>
        public async static Task<OperationResponse<SetCallVisitOrdersResponse>> SetCallVisitOrdersAsync(VisitType type, int orderId, string comment, RecordStatus status)
        {
            var typeString = type == VisitType.Call ? "queue" : "plan";
            var request = new HttpRequestMessage(HttpMethod.Post, string.Concat(Configuration.BaseUrl, "patients/", typeString, "/", orderId.ToString(), "/feedback"));
            request.Headers.TryAddWithoutValidation("Authorization", ViewModelLocator.Main.Settings.SessionId);
            request.Headers.TryAddWithoutValidation("Accept", "application/json");

            // RecordStatus is sent as its underlying integer, so renumbering that enum changes
            // what the server receives.
            request.Content = new FormUrlEncodedContent(new Dictionary<string, string> {
                {"comment", comment},
                {"status", ((int)status).ToString()}
            });

            try {
                HttpResponseMessage response = await Configuration.HttpClient.SendAsync(request);

                var jsonResults = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<OperationResponse<SetCallVisitOrdersResponse>>(jsonResults);
            }
            catch (Exception ex) {
                Mindscape.Raygun4Net.RaygunClient.Current.Send(ex);
                return new OperationResponse<SetCallVisitOrdersResponse>(ex.Message);
            }
        }

        #endregion

        #region Delete Patient

        /// <summary>
        /// Removes a patient by posting target_id with a fixed status of 0 to the life-cycle
        /// endpoint rather than to a delete route.
        /// </summary>
        public async static Task<OperationResponse<DeletePatientResponse>> DeletePatientAsync(int id)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, string.Concat(Configuration.BaseUrl, "operation/patients/life-cycle"));
            request.Headers.TryAddWithoutValidation("Authorization", ViewModelLocator.Main.Settings.SessionId);
            request.Headers.TryAddWithoutValidation("Accept", "application/json");
            request.Content = new FormUrlEncodedContent(new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("target_id", id.ToString()),
                new KeyValuePair<string, string>("status", "0"),
            });

            try {
                HttpResponseMessage response = await Configuration.HttpClient.SendAsync(request);

                var jsonResults = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<OperationResponse<DeletePatientResponse>>(jsonResults);
            }
            catch (Exception ex) {
                Mindscape.Raygun4Net.RaygunClient.Current.Send(ex);
                return  new OperationResponse<DeletePatientResponse>(ex.Message);
            }
        }

        #endregion

        #region Create Patient Candidate

        /// <summary>
        /// Registers a candidate patient by mobile number alone; the number is sent as given, with
        /// no local format check.
        /// </summary>
        public async static Task<OperationResponse> CreatePatientCandidateAsync(string mobile)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, string.Concat(Configuration.BaseUrl, "operation/patients/candidte"));
            request.Headers.TryAddWithoutValidation("Authorization", ViewModelLocator.Main.Settings.SessionId);
            request.Headers.TryAddWithoutValidation("Accept", "application/json");
            request.Content = new FormUrlEncodedContent(new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("mobile", mobile), 
            });

            try {
                HttpResponseMessage response = await Configuration.HttpClient.SendAsync(request);

                var jsonResults = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<OperationResponse>(jsonResults);
            }
            catch (Exception ex) {
                Mindscape.Raygun4Net.RaygunClient.Current.Send(ex);
                return  new OperationResponse(ex.Message);
            }
        }

        #endregion

        #region Delete Patient Candidate

        /// <summary>
        /// Cancels a candidate. The field name is target_id, not patient_id, even though the
        /// parameter holds a patient id.
        /// </summary>
        public async static Task<OperationResponse> DeletePatientCandidateAsync(int patientId)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, string.Concat(Configuration.BaseUrl, "operation/patients/candidte-cancel"));
            request.Headers.TryAddWithoutValidation("Authorization", ViewModelLocator.Main.Settings.SessionId);
            request.Headers.TryAddWithoutValidation("Accept", "application/json");
            request.Content = new FormUrlEncodedContent(new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("target_id", patientId.ToString())
            });

            try {
                HttpResponseMessage response = await Configuration.HttpClient.SendAsync(request);

                var jsonResults = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<OperationResponse>(jsonResults);
            }
            catch (Exception ex) {
                Mindscape.Raygun4Net.RaygunClient.Current.Send(ex);
                return new OperationResponse(ex.Message);
            }
        }

        #endregion

        #region Set Record Read

        /// <summary>
        /// Marks one plan record as read on the server; this method changes no local state.
        /// </summary>
        public async static Task<OperationResponse> SetRecordReadAsync(int recordId)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, string.Concat(Configuration.BaseUrl, "operation/patients/plan/record-reading"));
            request.Headers.TryAddWithoutValidation("Authorization", ViewModelLocator.Main.Settings.SessionId);
            request.Headers.TryAddWithoutValidation("Accept", "application/json");
            request.Content = new FormUrlEncodedContent(new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("record_id", recordId.ToString())
            });

            try {
                HttpResponseMessage response = await Configuration.HttpClient.SendAsync(request);

                var jsonResults = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<OperationResponse>(jsonResults);
            }
            catch (Exception ex) {
                Mindscape.Raygun4Net.RaygunClient.Current.Send(ex);
                return  new OperationResponse(ex.Message);
            }
        }

        #endregion

        #region Check Version

        /// <summary>
        /// Asks the server about the current app version. The form identifies the client with the
        /// fixed mode android and channel cloud, the numeric version code and the version name from
        /// the app's version helpers, the platform string, and the stored PlatformId.
        /// </summary>
        public async static Task<OperationResponse<CheckVersionResponse>> CheckVersionAsync()
        {
            var request = new HttpRequestMessage(HttpMethod.Post, string.Concat(Configuration.BaseUrl, "operation/versions/check"));
            request.Headers.TryAddWithoutValidation("Authorization", ViewModelLocator.Main.Settings.SessionId);
            request.Headers.TryAddWithoutValidation("Accept", "application/json");
            request.Content = new FormUrlEncodedContent(new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("mode", "android"),
                new KeyValuePair<string, string>("channel", "cloud"),
                new KeyValuePair<string, string>("code", RepositoryService.GetAppVersionCode().ToString()),
                new KeyValuePair<string, string>("name", RepositoryService.GetAppVersionName()),
                new KeyValuePair<string, string>("platform", RepositoryService.GetAppPlatform()),
                new KeyValuePair<string, string>("platform_id", ViewModelLocator.Main.Settings.PlatformId),
            });

            try {
                HttpResponseMessage response = await Configuration.HttpClient.SendAsync(request);

                var jsonResults = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<OperationResponse<CheckVersionResponse>>(jsonResults);
            }
            catch (Exception ex) {
                Mindscape.Raygun4Net.RaygunClient.Current.Send(ex);
                return new OperationResponse<CheckVersionResponse>(ex.Message);
            }
        }

        #endregion

        #region Get Patient

        /// <summary>
        /// Reads a patient from the local database through DbService. It sends no network request
        /// and has no exception handling of its own, so database errors reach the caller.
        /// </summary>
        public async static Task<Patient> GetPatient(int id)
        {
            return await DbService.GetPatientAsync(id);
        }

        #endregion

        #region Get Doctors

        /// <summary>
        /// Fetches the friend doctors from browse-friend. The filter enum is sent as its integer
        /// value in the type field; SyncFriendsAsync relies on the default, DoctorsFilter.All.
        /// </summary>
        public async static Task<OperationResponse<GetDoctorsResponse>> GetDoctorsAsync(DoctorsFilter doctorsFilter = DoctorsFilter.All)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, string.Concat(Configuration.BaseUrl, "operation/doctors/browse-friend"));
            request.Headers.TryAddWithoutValidation("Authorization", ViewModelLocator.Main.Settings.SessionId);
            request.Headers.TryAddWithoutValidation("Accept", "application/json");
            request.Content = new FormUrlEncodedContent(new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("type", ((int)doctorsFilter).ToString()),
            });

            try {
                HttpResponseMessage response = await Configuration.HttpClient.SendAsync(request);

                var jsonResults = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<OperationResponse<GetDoctorsResponse>>(jsonResults);
            }
            catch (Exception ex) {
                Mindscape.Raygun4Net.RaygunClient.Current.Send(ex);
                return new OperationResponse<GetDoctorsResponse>(ex.Message);
            }
        }

        /// <summary>
        /// Replaces the locally stored friends with the server's list and returns whether the
        /// server reported Success.
        /// </summary>
        public async static Task<bool> SyncFriendsAsync()
        {
            // Friends are deleted before the request is sent, so if the fetch fails or returns
            // anything but Success, the table stays empty and the method returns false. The lock
            // is released before the await, because C# does not allow await inside a lock block.
            lock (Configuration.LockObject) {
                using (SQLiteConnection db = DbService.GetConnection()) {
                    DbService.DeleteFriends(db);
                }
            }
            // GetDoctorsAsync catches its own exceptions, so most failures arrive here as a
            // response value. A null response from an empty body would instead throw at
            // response.Result, and nothing here catches it.
            var response = await GetDoctorsAsync();
            if (response.Result == OperationResult.Success) {
                // The lock is taken again for the writes, so another holder of LockObject can use
                // the database between the delete and the refill.
                lock (Configuration.LockObject) {
                    using (SQLiteConnection db = DbService.GetConnection()) {
                        // Each doctor gets one SetFriend call, all on one connection. An exception
                        // partway through keeps the doctors already written and propagates out of
                        // the method, since this method has no try.
                        foreach (var doctor in response.Data.Doctors) {
                            DbService.SetFriend(db, doctor);
                        }
                    }
                }
                return true;
            }
            else {
                return false;
            }
        }

        #endregion

        #region Search Doctor

        /// <summary>
        /// Searches doctors by keyword. The keyword is sent unchanged, without trimming, and is
        /// percent-encoded by the form content.
        /// </summary>
        public async static Task<OperationResponse<SearchDoctorResponse>> SearchDoctorAsync(string keyword)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, string.Concat(Configuration.BaseUrl, "operation/doctors/search"));
            request.Headers.TryAddWithoutValidation("Authorization", ViewModelLocator.Main.Settings.SessionId);
            request.Headers.TryAddWithoutValidation("Accept", "application/json");
            request.Content = new FormUrlEncodedContent(new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("keyword", keyword),
            });

            try {
                HttpResponseMessage response = await Configuration.HttpClient.SendAsync(request);

                var jsonResults = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<OperationResponse<SearchDoctorResponse>>(jsonResults);
            }
            catch (Exception ex) {
                Mindscape.Raygun4Net.RaygunClient.Current.Send(ex);
                return new OperationResponse<SearchDoctorResponse>(ex.Message);
            }
        }

        #endregion

        #region Show Doctor

        /// <summary>
        /// Loads one doctor's details. The field name here is the hyphenated doctor-id, while
        /// AddDoctorAsync and MaintainDoctorAsync send doctor_id; keep each key exactly as written
        /// when editing.
        /// </summary>
        public async static Task<OperationResponse<ShowDoctorResponse>> ShowDoctorAsync(int doctorId)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, string.Concat(Configuration.BaseUrl, "operation/doctors/show"));
            request.Headers.TryAddWithoutValidation("Authorization", ViewModelLocator.Main.Settings.SessionId);
            request.Headers.TryAddWithoutValidation("Accept", "application/json");
            request.Content = new FormUrlEncodedContent(new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("doctor-id", doctorId.ToString())
            });

            try {
                HttpResponseMessage response = await Configuration.HttpClient.SendAsync(request);

                var jsonResults = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<OperationResponse<ShowDoctorResponse>>(jsonResults);
            }
            catch (Exception ex) {
                Mindscape.Raygun4Net.RaygunClient.Current.Send(ex);
                return new OperationResponse<ShowDoctorResponse>(ex.Message);
            }
        }

        #endregion

        #region Add Doctor

        /// <summary>
        /// Posts doctorId and the text msg to the doctors/add endpoint and returns the parsed
        /// AddDoctorResponse envelope.
        /// </summary>
        public async static Task<OperationResponse<AddDoctorResponse>> AddDoctorAsync(int doctorId, string msg)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, string.Concat(Configuration.BaseUrl, "operation/doctors/add"));
            request.Headers.TryAddWithoutValidation("Authorization", ViewModelLocator.Main.Settings.SessionId);
            request.Headers.TryAddWithoutValidation("Accept", "application/json");
            request.Content = new FormUrlEncodedContent(new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("doctor_id", doctorId.ToString()),
                new KeyValuePair<string, string>("msg", msg)
            });

            try {
                HttpResponseMessage response = await Configuration.HttpClient.SendAsync(request);

                var jsonResults = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<OperationResponse<AddDoctorResponse>>(jsonResults);
            }
            catch (Exception ex) {
                Mindscape.Raygun4Net.RaygunClient.Current.Send(ex);
                return new OperationResponse<AddDoctorResponse>(ex.Message);
            }
        }

        #endregion

        #region Maintain Doctor

        /// <summary>
        /// Applies a MaintainAction to doctorId through the apply endpoint. The action goes out as
        /// its integer value, so the enum's numbering must match what the server expects.
        /// </summary>
        public async static Task<OperationResponse<MaintainDoctorResponse>> MaintainDoctorAsync(int doctorId, MaintainAction action)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, string.Concat(Configuration.BaseUrl, "operation/doctors/apply"));
            request.Headers.TryAddWithoutValidation("Authorization", ViewModelLocator.Main.Settings.SessionId);
            request.Headers.TryAddWithoutValidation("Accept", "application/json");
            request.Content = new FormUrlEncodedContent(new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("doctor_id", doctorId.ToString()), 
                new KeyValuePair<string, string>("action", ((int)action).ToString())
            });

            try {
                HttpResponseMessage response = await Configuration.HttpClient.SendAsync(request);

                var jsonResults = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<OperationResponse<MaintainDoctorResponse>>(jsonResults);
            }
            catch (Exception ex) {
                Mindscape.Raygun4Net.RaygunClient.Current.Send(ex);
                return new OperationResponse<MaintainDoctorResponse>(ex.Message);
            }
        }

        #endregion

        #region Retrieve Patient Extension

        /// <summary>
        /// Fetches one kind of extension data for a patient; the kind is chosen by the integer
        /// value of ExtensionType in the type field.
        /// </summary>
        public async static Task<OperationResponse<GetPatientExtensionResponse>> GetPatientExtensionAsync(int patientId, ExtensionType type)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, string.Concat(Configuration.BaseUrl, "operation/patients/extension"));
            request.Headers.TryAddWithoutValidation("Authorization", ViewModelLocator.Main.Settings.SessionId);
            request.Headers.TryAddWithoutValidation("Accept", "application/json");
            request.Content = new FormUrlEncodedContent(new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("patient_id", patientId.ToString()),
                new KeyValuePair<string, string>("type", ((int)type).ToString())
            });

            try {
                HttpResponseMessage response = await Configuration.HttpClient.SendAsync(request);

                var jsonResults = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<OperationResponse<GetPatientExtensionResponse>>(jsonResults);
            }
            catch (Exception ex) {
                Mindscape.Raygun4Net.RaygunClient.Current.Send(ex);
                return new OperationResponse<GetPatientExtensionResponse>(ex.Message);
            }
        }

        #endregion

        #region Upload Image

        /// <summary>
        /// Uploads a base64-encoded image and returns the URL the server reports. It returns null
        /// on any failure: a non-success HTTP status, a Failure result or an exception.
        /// </summary>
        public async static Task<string> UploadImageAsync(string imageBase64)
        {
            // The image travels as a form field, so the base64 text is percent-encoded again. Each
            // +, / and = grows to three characters, which makes the body larger than the base64
            // string.
            var request = new HttpRequestMessage(HttpMethod.Post, string.Concat(Configuration.BaseUrl, "common/upload-base64"));
            request.Headers.TryAddWithoutValidation("Authorization", ViewModelLocator.Main.Settings.SessionId);
            request.Headers.TryAddWithoutValidation("Accept", "application/json");
            request.Content = new FormUrlEncodedContent(new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("base64_content", imageBase64), 
            });

            try {
                HttpResponseMessage response = await Configuration.HttpClient.SendAsync(request);

                // Unlike most methods here, this one checks the HTTP status before reading the
                // body, so an error page is never parsed.
                if (!response.IsSuccessStatusCode) return null;

                var jsonResults = await response.Content.ReadAsStringAsync();
                var uploadResponse = JsonConvert.DeserializeObject<OperationResponse<UploadResponse>>(jsonResults);
                // Only Failure maps to null; any other Result returns Data.Url. A null Data throws
                // a NullReferenceException, which the catch also turns into null.
                return uploadResponse.Result == OperationResult.Failure ? null : uploadResponse.Data.Url;
            }
            catch (Exception ex) {
                Mindscape.Raygun4Net.RaygunClient.Current.Send(ex);
                return null;
            }
        }

        #endregion

        #region Create Doctor Attachment

        /// <summary>
        /// Registers an image URL as a doctor attachment in the given catalog. It returns true only
        /// when the server reports Success; a failure reply and an exception both give false.
        /// </summary>
        public async static Task<bool> CreateDoctorAttachmentAsync(DoctorAttachmentCatalog catalog, string imageUrl, string description = null)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, string.Concat(Configuration.BaseUrl, "operation/doctors/create-attachment"));
            request.Headers.TryAddWithoutValidation("Authorization", ViewModelLocator.Main.Settings.SessionId);
            request.Headers.TryAddWithoutValidation("Accept", "application/json");

            // A plain array works because FormUrlEncodedContent accepts any sequence of pairs, and
            // no field is added conditionally here.
            var content = new[] {
                new KeyValuePair<string, string>("catalog", ((int)catalog).ToString()),
                new KeyValuePair<string, string>("image_url", imageUrl),
                new KeyValuePair<string, string>("description", description ?? string.Empty),
            };

            request.Content = new FormUrlEncodedContent(content);

            try {
                HttpResponseMessage response = await Configuration.HttpClient.SendAsync(request);

                var jsonResults = await response.Content.ReadAsStringAsync();
                var doctorUploadResponse = JsonConvert.DeserializeObject<OperationResponse>(jsonResults);
                return doctorUploadResponse.Result == OperationResult.Success;
            }
            catch (Exception ex) {
                Mindscape.Raygun4Net.RaygunClient.Current.Send(ex);
                return false;
            }
        }

        #endregion

        #region Migrate Record

        /// <summary>
        /// Moves a record to another role by posting the record id, the integer value of roleType,
        /// the target roleId and a message. Only record.Id is read from record, so record must be
        /// non-null.
        /// </summary>
        public async static Task<OperationResponse<MigrateRecordResponse>> MigrateRecordAsync(Record record, RecordChatType roleType, int roleId, string message)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, string.Concat(Configuration.BaseUrl, "operation/patients/records/update"));
            request.Headers.TryAddWithoutValidation("Authorization", ViewModelLocator.Main.Settings.SessionId);
            request.Headers.TryAddWithoutValidation("Accept", "application/json");
            request.Content = new FormUrlEncodedContent(new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("record_id", record.Id.ToString()),
                new KeyValuePair<string, string>("role_type", ((int)roleType).ToString()),
                new KeyValuePair<string, string>("role_id", roleId.ToString()),
                new KeyValuePair<string, string>("message", message)
            });

            try {
                HttpResponseMessage response = await Configuration.HttpClient.SendAsync(request);

                var jsonResults = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<OperationResponse<MigrateRecordResponse>>(jsonResults);
            }
            catch (Exception ex) {
                Mindscape.Raygun4Net.RaygunClient.Current.Send(ex);
                return new OperationResponse<MigrateRecordResponse>(ex.Message);
            }
        }

        #endregion

        #region Circles Quit

        /// <summary>
        /// Leaves the circle that record belongs to. The form carries only record_id, whichever
        /// endpoint is chosen.
        /// </summary>
        public async static Task<OperationResponse<CirclesQuitResponse>> CirclesQuitAsync(Record record)
        {
            // IsFamilyDoctor is read when the call is made: true selects the comfortable records
            // exit path and false selects the journey exit path.
            var request = new HttpRequestMessage(HttpMethod.Post, string.Concat(Configuration.BaseUrl, ViewModelLocator.Main.Settings.IsFamilyDoctor ? "operation/patients/comfortable/records/exit" : "operation/patients/journey/exit"));
            request.Headers.TryAddWithoutValidation("Authorization", ViewModelLocator.Main.Settings.SessionId);
            request.Headers.TryAddWithoutValidation("Accept", "application/json");
            request.Content = new FormUrlEncodedContent(new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("record_id", record.Id.ToString())
            });

            try {
                HttpResponseMessage response = await Configuration.HttpClient.SendAsync(request);

                var jsonResults = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<OperationResponse<CirclesQuitResponse>>(jsonResults);
            }
            catch (Exception ex) {
                Mindscape.Raygun4Net.RaygunClient.Current.Send(ex);
                return new OperationResponse<CirclesQuitResponse>(ex.Message);
            }
        }

        #endregion

        #region Circles Member

        /// <summary>
        /// Lists the doctors of a circle, using the same IsFamilyDoctor switch as CirclesQuitAsync.
        /// circlesId is always sent under the key comfortable_id, also on the journey path.
        /// </summary>
        public async static Task<OperationResponse<CirclesMemberResponse>> CirclesMemberAsync(int circlesId)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, string.Concat(Configuration.BaseUrl, ViewModelLocator.Main.Settings.IsFamilyDoctor ? "operation/patients/comfortable/doctors" : "operation/patients/journey/doctors"));
            request.Headers.TryAddWithoutValidation("Authorization", ViewModelLocator.Main.Settings.SessionId);
            request.Headers.TryAddWithoutValidation("Accept", "application/json");
            request.Content = new FormUrlEncodedContent(new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("comfortable_id", circlesId.ToString())
            });

            try {
                HttpResponseMessage response = await Configuration.HttpClient.SendAsync(request);

                var jsonResults = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<OperationResponse<CirclesMemberResponse>>(jsonResults);
            }
            catch (Exception ex) {
                Mindscape.Raygun4Net.RaygunClient.Current.Send(ex);
                return new OperationResponse<CirclesMemberResponse>(ex.Message);
            }
        }

        #endregion

        #region Circles Delete

        /// <summary>
        /// Clears a circle record and reduces the reply to a bool. Unlike CirclesQuitAsync, it
        /// always uses the comfortable path whatever IsFamilyDoctor holds; false covers both a
        /// non-Success reply and any exception.
        /// </summary>
        public async static Task<bool> CirclesCleanAsync(Record record)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, string.Concat(Configuration.BaseUrl, "operation/patients/comfortable/records/clean"));
            request.Headers.TryAddWithoutValidation("Authorization", ViewModelLocator.Main.Settings.SessionId);
            request.Headers.TryAddWithoutValidation("Accept", "application/json");
            request.Content = new FormUrlEncodedContent(new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("record_id", record.Id.ToString())
            });

            try {
                HttpResponseMessage response = await Configuration.HttpClient.SendAsync(request);

                var jsonResults = await response.Content.ReadAsStringAsync();
                var operationResponse = JsonConvert.DeserializeObject<OperationResponse<CirclesCleanResponse>>(jsonResults);

                return operationResponse.Result == OperationResult.Success;
            }
            catch (Exception ex) {
                Mindscape.Raygun4Net.RaygunClient.Current.Send(ex);
                return false;
            }
        }

        #endregion

        #region Sync Agendas

        /// <summary>
        /// Rebuilds the local agendas and plans by paging through doctor/calendar and then
        /// doctor/plan, writing each page to SQLite as it arrives.
        /// </summary>
        public async static Task<bool> SyncAgendasAsync()
        {
            // Agendas are deleted up front, outside the loops, so a failure on any page leaves
            // only the pages stored before it.
            lock (Configuration.LockObject) {
                using (SQLiteConnection db = DbService.GetConnection()) {
                    DbService.DeleteAgendas(db);
                }
            }

            // Pages are numbered from 1 and each request sends Configuration.PageSize. With a page
            // size of 20 and 45 agendas, the replies hold 20, 20, 5 and then 0 items, so the loop
            // ends after four requests; a short page alone does not stop it.
            var currentIndex = 1;
            var succeeded = true;
            while (true) {
                // A new request is created on every pass because an HttpRequestMessage cannot be
                // sent twice.
                var agendasRequest = new HttpRequestMessage(HttpMethod.Post, string.Concat(Configuration.BaseUrl, "doctor/calendar"));
                agendasRequest.Headers.TryAddWithoutValidation("Authorization", ViewModelLocator.Main.Settings.SessionId);
                agendasRequest.Headers.TryAddWithoutValidation("Accept", "application/json");
                agendasRequest.Content = new FormUrlEncodedContent(new List<KeyValuePair<string, string>> {
                    new KeyValuePair<string, string>("page_index", currentIndex.ToString()),
                    new KeyValuePair<string, string>("page_size", Configuration.PageSize.ToString())
                });

                try {
                    HttpResponseMessage response = await Configuration.HttpClient.SendAsync(agendasRequest);

                    var jsonResults = await response.Content.ReadAsStringAsync();
                    var operationResponse = JsonConvert.DeserializeObject<OperationResponse<ListAgendasResponse>>(jsonResults);

                    // Paging stops only on an empty page or an exception. The expression is a
                    // nullable bool: false breaks and true continues. When Data is null the
                    // comparison is false, so the foreach below dereferences Data and throws, and
                    // the catch ends the loop with succeeded set to false.
                    if (false == operationResponse.Data?.Agendas.Any()) break;

                    // Each page takes the lock and opens its own connection, and the lock is
                    // released before the next await.
                    lock (Configuration.LockObject) {
                        using (SQLiteConnection db = DbService.GetConnection()) {
                            foreach (var agenda in operationResponse.Data.Agendas) {
                                // The page number is stored with each agenda, so every row records
                                // which page it came from.
                                DbService.AddAgenda(db, currentIndex, agenda);
                            }
                        }
                    }

                    currentIndex++;
                }
                catch (Exception ex) {
                    Mindscape.Raygun4Net.RaygunClient.Current.Send(ex);
                    succeeded = false;
                    break;
                }
            }

            // The plan loop starts again from page 1 and runs even when the agenda loop failed.
            // succeeded is only ever set to false, so an earlier failure is still reported.
            currentIndex = 1;
            while (true) {
                var planRequest = new HttpRequestMessage(HttpMethod.Post, string.Concat(Configuration.BaseUrl, "doctor/plan"));
                planRequest.Headers.TryAddWithoutValidation("Authorization", ViewModelLocator.Main.Settings.SessionId);
                planRequest.Headers.TryAddWithoutValidation("Accept", "application/json");
                planRequest.Content = new FormUrlEncodedContent(new List<KeyValuePair<string, string>> {
                    new KeyValuePair<string, string>("page_index", currentIndex.ToString()),
                    new KeyValuePair<string, string>("page_size", Configuration.PageSize.ToString())
                });

                try {
                    HttpResponseMessage response = await Configuration.HttpClient.SendAsync(planRequest);

                    var jsonResults = await response.Content.ReadAsStringAsync();
                    var operationResponse = JsonConvert.DeserializeObject<OperationResponse<ListPlansResponse>>(jsonResults);

                    // Same stopping rule as the agenda loop, applied to Plans.
                    if (false == operationResponse.Data?.Plans.Any()) break;

                    lock (Configuration.LockObject) {
                        using (SQLiteConnection db = DbService.GetConnection()) {
                            foreach (var agenda in operationResponse.Data.Plans) {
                                // Each plan is stored together with the page number it came from,
                                // through AddPlan.
                                DbService.AddPlan(db, currentIndex, agenda);
                            }
                        }
                    }

                    currentIndex++;
                }
                catch (Exception ex) {
                    Mindscape.Raygun4Net.RaygunClient.Current.Send(ex);
                    succeeded = false;
                    break;
                }
            }

            // This returns false when either loop stopped on an exception, so callers can tell
            // a partial sync from a full one.
            return succeeded;
        }

        #endregion

        #region Create Agenda

        /// <summary>
        /// Creates a schedule entry for a patient. circlesId is sent under the key record_id, and
        /// both times are formatted as they are, with no time-zone conversion.
        /// </summary>
        public async static Task<OperationResponse<CreateAgendaResponse>> CreateAgendaAsync(int circlesId, int patientId, DateTime start, DateTime end, string content)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, string.Concat(Configuration.BaseUrl, "doctor/create-schedule"));
            request.Headers.TryAddWithoutValidation("Authorization", ViewModelLocator.Main.Settings.SessionId);
            request.Headers.TryAddWithoutValidation("Accept", "application/json");
            request.Content = new FormUrlEncodedContent(new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("record_id", circlesId.ToString()),
                new KeyValuePair<string, string>("patient_id", patientId.ToString()),
                new KeyValuePair<string, string>("start", start.ToString("yyyy-MM-dd HH:mm:ss")),
                new KeyValuePair<string, string>("end", end.ToString("yyyy-MM-dd HH:mm:ss")),
                new KeyValuePair<string, string>("content", content),
            });

            try {
                HttpResponseMessage response = await Configuration.HttpClient.SendAsync(request);

                var jsonResults = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<OperationResponse<CreateAgendaResponse>>(jsonResults);
            }
            catch (Exception ex) {
                Mindscape.Raygun4Net.RaygunClient.Current.Send(ex);
                return new OperationResponse<CreateAgendaResponse>(ex.Message);
            }
        }

        #endregion

        #region Update Profile

        /// <summary>
        /// Sets the account avatar to avatarUrl and returns true only on Success. The reply is
        /// parsed as GetProfileResponse, but only its Result is used.
        /// </summary>
        public async static Task<bool> UpdateProfileAsync(string avatarUrl)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, string.Concat(Configuration.BaseUrl, "operation/settings/account-account"));
            request.Headers.TryAddWithoutValidation("Authorization", ViewModelLocator.Main.Settings.SessionId);
            request.Headers.TryAddWithoutValidation("Accept", "application/json");
            request.Content = new FormUrlEncodedContent(new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("avatar", avatarUrl),
            });

            try {
                HttpResponseMessage response = await Configuration.HttpClient.SendAsync(request);

                var jsonResults = await response.Content.ReadAsStringAsync();
                var operationResponse = JsonConvert.DeserializeObject<OperationResponse<GetProfileResponse>>(jsonResults);

                return operationResponse.Result == OperationResult.Success;
            }
            catch (Exception ex) {
                Mindscape.Raygun4Net.RaygunClient.Current.Send(ex);
                return false;
            }
        }

        #endregion

        #region Get Departments

        public async static Task<IList<Department>> GetDepartmentsAsync(int hospitalId)
        {
            return null;
        }

        /// <summary>
        /// Downloads a hospital's departments, sending hospitalId as provider_id. null means a
        /// failure reply or an exception, while an empty list means Success with no departments.
        /// </summary>
        public async static Task<IList<Department>> GetDepartmentsWebAsync(int hospitalId)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, string.Concat(Configuration.BaseUrl, "common/departments"));
            request.Headers.TryAddWithoutValidation("Authorization", ViewModelLocator.Main.Settings.SessionId);
            request.Headers.TryAddWithoutValidation("Accept", "application/json");
            request.Content = new FormUrlEncodedContent(new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("provider_id", hospitalId.ToString()),
            });

            try {
                HttpResponseMessage response = await Configuration.HttpClient.SendAsync(request);

                var jsonResults = await response.Content.ReadAsStringAsync();
                var departmentsResponse = JsonConvert.DeserializeObject<OperationResponse<List<Department>>>(jsonResults);

                return departmentsResponse.Result == OperationResult.Success ? departmentsResponse.Data : null;
            }
            catch (Exception ex) {
                Mindscape.Raygun4Net.RaygunClient.Current.Send(ex);
                return null;
            }
        }

        #endregion
        #region Get Doctors By Department

        /// <summary>
        /// Asks the recommend endpoint for doctors in one department of a hospital. excludeId uses
        /// -1 to mean "not set": the default sends only provider_id and department_id, while
        /// excludeId 7 also adds exclude_id=7.
        /// </summary>
        public async static Task<OperationResponse<GetDoctorsByDepartmentResponse>> GetDoctorsByDepartmentAsync(int hospitalId, int departmentId, int excludeId = -1)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, string.Concat(Configuration.BaseUrl, "operation/recommend/doctors"));
            request.Headers.TryAddWithoutValidation("Authorization", ViewModelLocator.Main.Settings.SessionId);
            request.Headers.TryAddWithoutValidation("Accept", "application/json");
            var content = new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("provider_id", hospitalId.ToString()),
                new KeyValuePair<string, string>("department_id", departmentId.ToString()),
            };
            // Only -1 is skipped; any other value, including another negative one such as -2, is
            // sent.
            if (excludeId != -1) {
                content.Add(new KeyValuePair<string, string>("exclude_id", excludeId.ToString()));
            }
            request.Content = new FormUrlEncodedContent(content);

            try {
                HttpResponseMessage response = await Configuration.HttpClient.SendAsync(request);

                var jsonResults = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<OperationResponse<GetDoctorsByDepartmentResponse>>(jsonResults);
            }
            catch (Exception ex) {
                Mindscape.Raygun4Net.RaygunClient.Current.Send(ex);
                // This catch returns a response from the parameterless constructor, without
                // ex.Message, so the caller gets no error text, unlike most methods in this class.
                return new OperationResponse<GetDoctorsByDepartmentResponse>();
            }
        }

        #endregion

        #region Get Assistants By Department

        /// <summary>
        /// Same shape as GetDoctorsByDepartmentAsync but against the assistants endpoint, with the
        /// same -1 rule for excludeId and the same failure response without a message.
        /// </summary>
        public async static Task<OperationResponse<GetAssistantsByDepartmentResponse>> GetAssistantsByDepartmentAsync(int hospitalId, int departmentId, int excludeId = -1)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, string.Concat(Configuration.BaseUrl, "operation/recommend/assistants"));
            request.Headers.TryAddWithoutValidation("Authorization", ViewModelLocator.Main.Settings.SessionId);
            request.Headers.TryAddWithoutValidation("Accept", "application/json");
            var content = new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("provider_id", hospitalId.ToString()),
                new KeyValuePair<string, string>("department_id", departmentId.ToString()),
            };
            if (excludeId != -1) {
                content.Add(new KeyValuePair<string, string>("exclude_id", excludeId.ToString()));
            }
            request.Content = new FormUrlEncodedContent(content);

            try {
                HttpResponseMessage response = await Configuration.HttpClient.SendAsync(request);

                var jsonResults = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<OperationResponse<GetAssistantsByDepartmentResponse>>(jsonResults);
            }
            catch (Exception ex) {
                Mindscape.Raygun4Net.RaygunClient.Current.Send(ex);
                return new OperationResponse<GetAssistantsByDepartmentResponse>();
            }
        }

        #endregion

        #region Captcha

        /// <summary>
        /// Asks the server to issue a verification code for mobile and returns true only when the
        /// reply's Result is Success. The current session id is attached, whatever it holds at this
        /// point.
        /// </summary>
        public async static Task<bool> CaptchaAsync(string mobile)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, string.Concat(Configuration.BaseUrl, "common/captcha"));
            request.Headers.TryAddWithoutValidation("Authorization", ViewModelLocator.Main.Settings.SessionId);
            request.Headers.TryAddWithoutValidation("Accept", "application/json");
            request.Content = new FormUrlEncodedContent(new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("mobile", mobile)
            });

            try {
                HttpResponseMessage response = await Configuration.HttpClient.SendAsync(request);

                var jsonResults = await response.Content.ReadAsStringAsync();
                var operationResponse = JsonConvert.DeserializeObject<OperationResponse<CaptchaResponse>>(jsonResults);

                return operationResponse.Result == OperationResult.Success;
            }
            catch (Exception ex) {
                Mindscape.Raygun4Net.RaygunClient.Current.Send(ex);
                return false;
            }
        }

        #endregion

        #region Verify Captcha

        /// <summary>
        /// Checks the code the user entered for mobile. A wrong code, any other non-Success reply
        /// and an exception all return false, so callers cannot tell them apart.
        /// </summary>
        public async static Task<bool> VerifyCaptchaAsync(string mobile, string captcha)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, string.Concat(Configuration.BaseUrl, "common/verify"));
            request.Headers.TryAddWithoutValidation("Authorization", ViewModelLocator.Main.Settings.SessionId);
            request.Headers.TryAddWithoutValidation("Accept", "application/json");
            request.Content = new FormUrlEncodedContent(new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("mobile", mobile),
                new KeyValuePair<string, string>("captcha", captcha)
            });

            try {
                HttpResponseMessage response = await Configuration.HttpClient.SendAsync(request);

                var jsonResults = await response.Content.ReadAsStringAsync();
                var operationResponse = JsonConvert.DeserializeObject<OperationResponse<VerifyResponse>>(jsonResults);

                return operationResponse.Result == OperationResult.Success;
            }
            catch (Exception ex) {
                Mindscape.Raygun4Net.RaygunClient.Current.Send(ex);
                return false;
            }
        }

        #endregion

        #region Get Provinces

        /// <summary>
        /// Loads the province list. It adds no Authorization header and so never reads
        /// ViewModelLocator.Main.Settings; the list is returned on Success and null otherwise.
        /// </summary>
        public  async static Task<IList<Province>> GetProvincesAsync()
        {
            var request = new HttpRequestMessage(HttpMethod.Post, string.Concat(Configuration.BaseUrl, "common/provinces"));
            request.Headers.TryAddWithoutValidation("Accept", "application/json");

            try {
                HttpResponseMessage response = await Configuration.HttpClient.SendAsync(request);

                var jsonResults = await response.Content.ReadAsStringAsync();
                var provincesResponse = JsonConvert.DeserializeObject<OperationResponse<List<Province>>>(jsonResults);

                return provincesResponse.Result == OperationResult.Success ? provincesResponse.Data : null;
            }
            catch (Exception ex) {
                Mindscape.Raygun4Net.RaygunClient.Current.Send(ex);
                return null;
            }
        }

        #endregion
    }

}
