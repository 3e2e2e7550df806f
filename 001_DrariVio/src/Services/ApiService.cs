using System;
using System.Threading.Tasks;
using System.Net.Http;
using DrariVio.Services.Infrastructure;
using DrariVio.Models;
using System.IO;
using Android.Util;
using System.Net.Http.Headers;
using DrariVio.Models.Request;
using DrariVio.Settings;
using DrariVio.Models.Response;
using DrariVio.Settings.Remote;
using Org.Json;
using DrariVio.PhoneInterface;
using Newtonsoft.Json;

namespace DrariVio.Services
{
    public static partial class ApiService
    {
        public const string Domain = "http://open.clinic-service.example/api_v1/doctor";
        public const string WebDomain = "http://open.clinic-service.example/api_v1/web";
        public static event EventHandler OnAuthenticateFailed;
        public static string Url = null;

        public static string GetUrl()
        {
            return ApiService.Url;
        }

        private static string GetApiUrl()
        {
            return GetUrl();
        }

        public static async Task<OperationResponse<ClientIdResponse>> GetClientIdAsync(string iosToken = null)
        {
            return await OperationExecutor.ExecuteAsync(() =>                    
            {
                string mac =  App.Imei;

                var url = ApiService.GetApiUrl();
                url += "&mac=" + mac;
                if (String.IsNullOrEmpty(iosToken) == false)
                {
                    url += "&class=2";
                    url += "&token=" + iosToken;
                }

                var responseMessage = Get(url);
                Console.WriteLine("GetApiUrl: " + url);
                var json = Helper.ReadToEnd(responseMessage);
                var response = Newtonsoft.Json.JsonConvert.DeserializeObject<ClientIdResponse>(json);
                return response.ToOperationResponse();
            });
        }

        public static async Task<OperationResponse<LoginResponse>> LoginAsync(LoginRequest request)
        {
            return await OperationExecutor.ExecuteAsync(() =>
            {
                var url = Path.Combine(Domain, "api/login");
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(request);

                var responseMessage = Post(url, json);
                Console.WriteLine("Login Request: " + url);
                var response = ReadResponse<LoginResponse>(responseMessage);
                return response.ToOperationResponse();
            });
        }

        public static async Task<OperationResponse<LoginOutResponse>> LoginOutAsync(LoginOutRequest request)
        {
            return await OperationExecutor.ExecuteAsync(() =>
            {
                var url = Path.Combine(Domain, "api/logout");
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(request);

                var responseMessage = Post(url, json);
                var response = ReadResponse<LoginOutResponse>(responseMessage);
                return response.ToOperationResponse();
            });
        }

        public static async Task<OperationResponse<SyncRecordResponse>> SyncRecordAsync(SyncRecordRequest request)
        {
            return await OperationExecutor.ExecuteAsync(async () =>               
            {
                var url = Path.Combine(Domain, "api/sync_records");
                var authHeader = new AuthenticationHeaderValue("Bearer", App.AccessToken);

                var json = Newtonsoft.Json.JsonConvert.SerializeObject(request);

                try
                {
                    var responseMessage = await PostAsync(url, json, authHeader);
                    var _response = ReadResponse<SyncRecordResponse>(responseMessage);
                    return _response.ToOperationResponse();
                }
                catch (Exception ex)
                {
                    var response = new OperationResponse<SyncRecordResponse>();
                    response.Code = 501;
                    response.Message = ex.Message + " " + url + " " + json;
                    return response;
                }             
            });
        }

        public static async Task<OperationResponse<SyncPatientsResponse>> SyncPatientsAsync(SyncPatientsRequest request)
        {
            return await OperationExecutor.ExecuteAsync(async () =>
            {
                var url = Path.Combine(Domain, "api/sync_patients");
                var authHeader = new AuthenticationHeaderValue("Bearer", App.AccessToken);
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(request);

                Log.WriteLine(LogPriority.Error, "SyncPatients", url);
                Log.WriteLine(LogPriority.Error, "SyncPatients", json);

                try
                {
                    var responseMessage = await PostAsync(url, json, authHeader);
                    var content = await responseMessage.Content.ReadAsStringAsync();

                    Log.WriteLine(LogPriority.Error, "SyncPatients", content);

                    var response = Newtonsoft.Json.JsonConvert.DeserializeObject<SyncPatientsResponse>(content);
                    return response.ToOperationResponse();
                }
                catch (Exception ex)
                {
                    var response = new OperationResponse<SyncPatientsResponse>();
                    response.Code = 501;
                    response.Message = ex.Message + " " + url + " " + json;
                    return response;
                }
            });
        }

        public static async Task<OperationResponse<SyncPatientsCandidateResponse>> SyncPatientsCandidateAsync(SyncPatientsCandidateRequest request)
        {
            return await OperationExecutor.ExecuteAsync(async () =>
            {
                var url = Path.Combine(Domain, "api/sync_pc");
                var authHeader = new AuthenticationHeaderValue("Bearer", App.AccessToken);
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(request);

                var responseMessage = await PostAsync(url, json, authHeader);

                Log.WriteLine(LogPriority.Error, "SyncPatientsCandidate", url);
                Log.WriteLine(LogPriority.Error, "SyncPatientsCandidate", json);

                var _response = Newtonsoft.Json.JsonConvert.DeserializeObject<SyncPatientsCandidateResponse>(Helper.ReadToEnd(responseMessage));

                Log.WriteLine(LogPriority.Error, "SyncPatientsCandidate", Newtonsoft.Json.JsonConvert.SerializeObject(_response));

                var response = _response.ToOperationResponse();
                return response;
            });
        }

        public static async Task<OperationResponse<SyncPatientsCandidateResponse>> CreatePatientCandidateAsync(CreatePatientCandidateRequest request)
        {
            return await OperationExecutor.ExecuteAsync(async () =>
            {
                var url = Path.Combine(Domain, "api/save_pc");
                var authHeader = new AuthenticationHeaderValue("Bearer", App.AccessToken);
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(request);

                var responseMessage = await PostAsync(url, json, authHeader);
                var response = ReadResponse<SyncPatientsCandidateResponse>(responseMessage);

                return response.ToOperationResponse();
            });
        }

        public static async Task<OperationResponse<SyncPatientsCandidateResponse>> DeletePatientCandidateAsync(DeletePatientCandidateRequest request)
        {
            return await OperationExecutor.ExecuteAsync(async () =>
            {
                var url = Path.Combine(Domain, "api/delete_pc");
                var authHeader = new AuthenticationHeaderValue("Bearer", App.AccessToken);
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(request);

                var responseMessage = await PostAsync(url, json, authHeader);
                var response = ReadResponse<SyncPatientsCandidateResponse>(responseMessage);

                return response.ToOperationResponse();
            });
        }

        public static async Task<OperationResponse<SyncTagsResponse>> SyncTagsAsync(SyncTagsRequest request)
        {
            return await OperationExecutor.ExecuteAsync(async () =>
            {
                var url = Path.Combine(Domain, "api/sync_tags");
                var authHeader = new AuthenticationHeaderValue("Bearer", App.AccessToken);
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(request);

                Console.WriteLine(url);
                Console.WriteLine(json);

                var responseMessage = await PostAsync(url, json, authHeader);
                var response = ReadResponse<SyncTagsResponse>(responseMessage);

                System.Console.WriteLine("SyncTagsAsync: " + response);

                return response.ToOperationResponse();
            });
        }

        public static async Task<OperationResponse> ContactAsync(ContactRequest request)
        {
            return await OperationExecutor.ExecuteAsync(() =>
            {
                var url = Path.Combine(Domain, "api/contact_items");
                return Task.FromResult(default(OperationResponse));
            });
        }

        public static async Task<OperationResponse<PostResponse>> PostAsync(PostRequest request)
        {
            return await OperationExecutor.ExecuteAsync(async () =>
            {
                var url = Path.Combine(Domain, "api/sync_msg");
                var authHeader = new AuthenticationHeaderValue("Bearer", App.AccessToken);
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(request);

                System.Console.WriteLine("PostAsync: " + url);
                System.Console.WriteLine(json);                                                     

                var responseMessage = await PostAsync(url, json, authHeader);
                var response = ReadResponse<PostResponse>(responseMessage);

                System.Console.WriteLine("PostAsync: " + response);
                return response.ToOperationResponse();
            });
        }

        public static async Task<OperationResponse<DiagnoseRecordResponse>> DiagnoseRecordAsync(DiagnoseRecordRequest request)
        {
            return await OperationExecutor.ExecuteAsync(async () =>                    
            {
                var url = Path.Combine(Domain, "api/get_chat_history");

                Log.WriteLine(LogPriority.Error, "DiagnoseRecordAsync", url);
                var authHeader = new AuthenticationHeaderValue("Bearer", App.AccessToken);
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(request);
                var responseMessage = await PostAsync(url, json, authHeader);
                var response = ReadResponse<DiagnoseRecordResponse>(responseMessage);

                return response.ToOperationResponse();
            });
        }

        public static async Task<OperationResponse<CreateTagResponse>> CreateTagAsync(CreateTagRequest request)
        {
            return await OperationExecutor.ExecuteAsync(async () =>
            {
                var url = Path.Combine(Domain, "api/create_tag");
                var authHeader = new AuthenticationHeaderValue("Bearer", App.AccessToken);
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(request);
                var responseMessage = await PostAsync(url, json, authHeader);
                var response = ReadResponse<CreateTagResponse>(responseMessage);

                return response.ToOperationResponse();
            });
        }

        public static async Task<OperationResponse<UpdateTagResponse>> UpdateTagAsync(UpdateTagRequest request)
        {
            return await OperationExecutor.ExecuteAsync(async () =>
            {                
                var url = Path.Combine(Domain, "api/update_tag"); 

                var authHeader = new AuthenticationHeaderValue("Bearer", App.AccessToken);
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(request);

                System.Console.WriteLine(json);                                
                
                var responseMessage = await PostAsync(url, json, authHeader);
                Log.WriteLine(LogPriority.Debug, "UpdateTagAsync", url);
                var response = ReadResponse<UpdateTagResponse>(responseMessage);

                return response.ToOperationResponse();
            });
        }

        public static async Task<OperationResponse> DeleteTagAsync(DeleteTagRequest request)
        {
            return await OperationExecutor.ExecuteAsync(async () =>
            {
                var url = Path.Combine(Domain, "api/delete_tag");                
                var authHeader = new AuthenticationHeaderValue("Bearer", App.AccessToken);
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(request);
                var responseMessage = await PostAsync(url, json, authHeader);
                var response = ReadResponse<OperationResponse>(responseMessage);

                return response;
            });
        }

        public static async Task<OperationResponse> CreatePatientTagAsync(CreatePatientTagRequest request)
        {
            return await OperationExecutor.ExecuteAsync(async () =>
            {
                var url = Path.Combine(Domain, "api/add_patient_tag");
                var authHeader = new AuthenticationHeaderValue("Bearer", App.AccessToken);
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(request);
                var responseMessage = await PostAsync(url, json, authHeader);
                var response = ReadResponse<OperationResponse>(responseMessage);

                return response;
            });
        }

        public static async Task<OperationResponse> DeletePatientTagAsync(DeletePatientTagRequest request)
        {
            return await OperationExecutor.ExecuteAsync(async () =>
            {
                var url = Path.Combine(Domain, "api/del_patient_tag");
                var authHeader = new AuthenticationHeaderValue("Bearer", App.AccessToken);
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(request);
                var responseMessage = await PostAsync(url, json, authHeader);
                var response = ReadResponse<OperationResponse>(responseMessage);

                return response;
            });
        }

        public static async Task<OperationResponse<SyncRecordChatsResponse>> SyncRecordChatsAsync(SyncRecordChatsRequest request)
        {
            return await OperationExecutor.ExecuteAsync(() =>
            {
                var url = Path.Combine(Domain, "api/sync_chat");
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(request);
                var authHeader = new AuthenticationHeaderValue("Bearer", App.AccessToken);

                Console.WriteLine(url);
                Console.WriteLine(json);

                var responseMessage = Post(url, json, authHeader);
                var response = ReadResponse<SyncRecordChatsResponse>(responseMessage);

                return response.ToOperationResponse();
            });
        }

        public static async Task<OperationResponse<CallVisitSettingsResponse>> SyncCallVisitSettingsAsync(SyncCallVisitSettingsRequest request)
        {
            return await OperationExecutor.ExecuteAsync(async () =>
            {
                var url = Path.Combine(Domain, "api/get_settings");
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(request);
                var authHeader = new AuthenticationHeaderValue("Bearer", App.AccessToken);

                var responseMessage = await PostAsync(url, json, authHeader);
                var response = Newtonsoft.Json.JsonConvert.DeserializeObject<CallVisitSettingsResponse>(Helper.ReadToEnd(responseMessage), new JsonSerializerSettings());

                return response.ToOperationResponse();
            });
        }

        public static async Task<OperationResponse<CallVisitSettingsResponse>> SetCallVisitSettingsAsync(SetCallVisitSettingsRequest request)
        {
            return await OperationExecutor.ExecuteAsync(async () =>
            {
                var url = Path.Combine(Domain, "api/set_settings");
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(request);
                var authHeader = new AuthenticationHeaderValue("Bearer", App.AccessToken);

                var responseMessage = await PostAsync(url, json, authHeader);
                var response = Newtonsoft.Json.JsonConvert.DeserializeObject<CallVisitSettingsResponse>(Helper.ReadToEnd(responseMessage), new JsonSerializerSettings());

                return response.ToOperationResponse();
            });
        }

        public static async Task<OperationResponse<SyncCallVisitOrdersResponse>> SyncCallVisitOrdersAsync(SyncCallVisitOrdersRequest request)
        {
            return await OperationExecutor.ExecuteAsync(async () =>
            {
                var url = Path.Combine(Domain, "api/search_appointment");
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(request);
                var authHeader = new AuthenticationHeaderValue("Bearer", App.AccessToken);

                Log.WriteLine(LogPriority.Error, "SyncCallVisitOrdersAsync", url);
                Log.WriteLine(LogPriority.Error, "SyncCallVisitOrdersAsync", json);

                var responseMessage = await PostAsync(url, json, authHeader);
                var response = Newtonsoft.Json.JsonConvert.DeserializeObject<SyncCallVisitOrdersResponse>(Helper.ReadToEnd(responseMessage));

                return response.ToOperationResponse();
            });
        }

        public static async Task<OperationResponse<SetCallVisitOrdersResponse>> SetCallVisitOrdersAsync(SetCallVisitOrdersRequest request)
        {
            return await OperationExecutor.ExecuteAsync(async () =>
            {
                var url = Path.Combine(Domain, "api/update_appointment");
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(request);
                var authHeader = new AuthenticationHeaderValue("Bearer", App.AccessToken);

                Console.WriteLine(url);
                Console.WriteLine(json);

                var responseMessage = await PostAsync(url, json, authHeader);
                var response = Newtonsoft.Json.JsonConvert.DeserializeObject<SetCallVisitOrdersResponse>(Helper.ReadToEnd(responseMessage), new JsonSerializerSettings());

                return response.ToOperationResponse();
            });
        }

        public static async Task<OperationResponse<SyncPatientAttachmentsResponse>> SyncPatientAttachmentsAsync(SyncPatientAttachmentsRequest request)
        {
            return await OperationExecutor.ExecuteAsync(async () =>
            {
                var url = Path.Combine(Domain, "api/sync_patient_files");
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(request);
                var authHeader = new AuthenticationHeaderValue("Bearer", App.AccessToken);

                Console.WriteLine(url);
                Console.WriteLine(json);

                var responseMessage = await PostAsync(url, json, authHeader);
                var response = ReadResponse<SyncPatientAttachmentsResponse>(responseMessage);

                return response.ToOperationResponse();
            });
        }

        public static async Task<OperationResponse<SyncBanksResponse>> SyncBanksAsync(SyncBanksRequest request)
        {
            return await OperationExecutor.ExecuteAsync(async () =>                    
            {
                var url = Path.Combine(Domain, "api/sync_wallet");
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(request);
                var authHeader = new AuthenticationHeaderValue("Bearer", App.AccessToken);

                Log.WriteLine(LogPriority.Error, "SyncBanksAsync", url);

                var responseMessage = await PostAsync(url, json, authHeader);
                var response = ReadResponse<SyncBanksResponse>(responseMessage);

                return response;
            });
        }

        public static async Task<OperationResponse<UpdateBankResponse>> UpdateBankAsync(UpdateBankRequest request)
        {
            return await OperationExecutor.ExecuteAsync(async () =>
            {
                var url = Path.Combine(Domain, "api/add_wallet");
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(request);
                var authHeader = new AuthenticationHeaderValue("Bearer", App.AccessToken);

                var responseMessage = await PostAsync(url, json, authHeader);
                var response = ReadResponse<UpdateBankResponse>(responseMessage);

                return response;
            });
        }

        public static async Task<OperationResponse<DeletePatientResponse>> DeletePatientAsync(DeletePatientRequest request)
        {
            return await OperationExecutor.ExecuteAsync(async () =>
            {
                var url = Path.Combine(Domain, "api/delete_patient");
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(request);
                var authHeader = new AuthenticationHeaderValue("Bearer", App.AccessToken);

                var responseMessage = await PostAsync(url, json, authHeader);
                var response = ReadResponse<DeletePatientResponse>(responseMessage);

                return response;
            });
        }

        public static async Task<OperationResponse> SetRecordReadAsync(SetRecordReadRequest request)
        {
            return await OperationExecutor.ExecuteAsync(async () =>                    
            {
                return new OperationResponse();
            });
        }

        public static async Task<OperationResponse<CheckVersionResponse>> CheckVersionAsync(CheckVersionRequest request)
        {
            return await OperationExecutor.ExecuteAsync(async () =>
            {
                var url = Path.Combine(Domain, "api/update/check_new");
                
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(request);
                var authHeader = new AuthenticationHeaderValue("Bearer", App.AccessToken);
                var responseMessage = await PostAsync(url, json, authHeader);
                var content = Helper.ReadToEnd(responseMessage);

                var response = new OperationResponse<CheckVersionResponse>();

                if (String.IsNullOrEmpty(content) == false)
                {
                    var o = Newtonsoft.Json.JsonConvert.DeserializeObject<CheckVersionResponse.ResponseObject>(content);
                    response.Response = o.Owner;
                }
                else
                {
                    response.Code = (short)ResponseCode.UnknownError;
                    response.Message = "未知错误";
                }

                return response;
            });
        }

        public static async Task<OperationResponse<GetDoctorsResponse>> GetDoctorsAsync(GetDoctorsRequest request)
        {
            return await OperationExecutor.ExecuteAsync(async () =>
            {
                var url = Path.Combine(Domain, "sync_friends");
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(request);
                var authHeader = new AuthenticationHeaderValue("Bearer", App.AccessToken);
                var responseMessage = await PostAsync(url, json, authHeader);
                var response = ReadResponse<GetDoctorsResponse>(responseMessage, new JsonSerializerSettings
                {
                    DateParseHandling = DateParseHandling.None
                });

                return response.ToOperationResponse();
            });
        }

        public static async Task<OperationResponse<SyncFriendsResponse>> SyncFriendsAsync(SyncFriendsRequest request)
        {
            return await OperationExecutor.ExecuteAsync(async () =>
            {
                var url = Path.Combine(Domain, "api/sync_friends");
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(request);
                var authHeader = new AuthenticationHeaderValue("Bearer", App.AccessToken);

                Console.WriteLine(url);
                Console.WriteLine(json);

                var responseMessage = await PostAsync(url, json, authHeader);
                var response = ReadResponse<SyncFriendsResponse>(responseMessage, new JsonSerializerSettings
                {
                    DateParseHandling = DateParseHandling.None
                });

                return response.ToOperationResponse();
            });
        }

        public static async Task<OperationResponse<SearchDoctorResponse>> SearchDoctorAsync(SearchDoctorRequest request)
        {
            return await OperationExecutor.ExecuteAsync(async () =>
            {
                var url = Path.Combine(Domain, "api/search_friends");
                System.Console.WriteLine("SearchDoctor: " + url);
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(request);
                var authHeader = new AuthenticationHeaderValue("Bearer", App.AccessToken);

                var responseMessage = await PostAsync(url, json, authHeader);
                var content = await responseMessage.Content.ReadAsStringAsync();
                var response = Newtonsoft.Json.JsonConvert.DeserializeObject<SearchDoctorResponse>(content, new JsonSerializerSettings
                {
                    DateParseHandling = DateParseHandling.None
                });

                return response.ToOperationResponse();
            }, 20000);
        }
    }
}
