/*
 * Sends typed requests to the server and turns the replies into typed results. Each public method
 * passes its request to the generic CallAsync, named for its response type. CallAsync serializes
 * the request to JSON and posts it through the shared SocketMannger instance, keyed by
 * request.ClassName(). It deserializes the reply into the response type and wraps it in an
 * OperationResponse. If the wrapper reports an error, the reply is parsed a second time as an
 * ErrorResponse to fill in the error list. Callers must handle a null result, which covers both a
 * missing reply and an unparsable one.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net.Http;
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;
using DrariVio.Models.Request;
using DrariVio.Models.Response;
using DrariVio.Models;

namespace DrariVio.Services
{
    public static partial class ApiService
    {
        /// <summary>
        /// For example, a LoginRequest is serialized, posted with the default PostType.Http, and
        /// the reply is deserialized as a LoginResponse.
        /// </summary>
        public static async Task<OperationResponse<LoginResponse>> LoginAsync(LoginRequest request)
        {
            return await CallAsync<LoginResponse>(request);
        }

        public static async Task<OperationResponse<ShowDoctorResponse>> ShowDoctorAsync(ShowDoctorRequest request)
        {
            return await CallAsync<ShowDoctorResponse>(request);
        }

        public static async Task<OperationResponse<AddDoctorResponse>> AddDoctorAsync(AddDoctorRequest request)
        {
            return await CallAsync<AddDoctorResponse>(request);
        }

        public static async Task<OperationResponse<MaintainDoctorResponse>> MaintainDoctorAsync(MaintainDoctorRequest request)
        {
            return await CallAsync<MaintainDoctorResponse>(request);
        }

        public static async Task<OperationResponse<GetPatientExtensionResponse>> GetPatientExtensionAsync(GetPatientExtensionRequest request)
        {
            return await CallAsync<GetPatientExtensionResponse>(request);
        }

        /// <summary>
        /// Posts with PostType.FormData rather than the default Http, so SocketMannger receives a
        /// different transport mode for this upload.
        /// </summary>
        public static async Task<OperationResponse<UploadImageResponse>> UploadImageAsync(UploadImageRequest request)
        {
            return await CallAsync<UploadImageResponse>(request, PostType.FormData);
        }

        public static async Task<OperationResponse<CreateDoctorAttachmentResponse>> CreateDoctorAttachmentAsync(CreateDoctorAttachmentRequest request)
        {
            return await CallAsync<CreateDoctorAttachmentResponse>(request);
        }

        public static async Task<OperationResponse<MigrateRecordResponse>> MigrateRecordAsync(MigrateRecordRequest request)
        {
            return await CallAsync<MigrateRecordResponse>(request);
        }

        public static async Task<OperationResponse<UserWakeupResponse>> UserWakeupAsync(UserWakeupRequest request)
        {
            return await CallAsync<UserWakeupResponse>(request);
        }

        public static async Task<OperationResponse<CirclesQuitResponse>> CirclesQuitAsync(CirclesQuitRequest request)
        {
            return await CallAsync<CirclesQuitResponse>(request);
        }

        /// <summary>
        /// Like UploadImageAsync, this call selects PostType.FormData.
        /// </summary>
        public static async Task<OperationResponse<CirclesMemberResponse>> CirclesMemberAsync(CirclesMemberRequest request)
        {
            return await CallAsync<CirclesMemberResponse>(request, PostType.FormData);
        }

        public static async Task<OperationResponse<CirclesCleanResponse>> CirclesCleanAsync(CirclesCleanRequest request)
        {
            return await CallAsync<CirclesCleanResponse>(request);
        }

        public static async Task<OperationResponse<SyncAgendasResponse>> SyncAgendasAsync(SyncAgendasRequest request)
        {
            return await CallAsync<SyncAgendasResponse>(request);
        }

        public static async Task<OperationResponse<CreateAgendaResponse>> CreateAgendaAsync(CreateAgendaRequest request)
        {
            return await CallAsync<CreateAgendaResponse>(request);
        }

        public static async Task<OperationResponse<UpdateProfileResponse>> UpdateProfileAsync(UpdateProfileRequest request)
        {
            return await CallAsync<UpdateProfileResponse>(request);
        }

        public static async Task<OperationResponse<GetDepartmentsResponse>> GetDepartmentsAsync(GetDepartmentsRequest request)
        {
            return await CallAsync<GetDepartmentsResponse>(request);
        }

        public static async Task<OperationResponse<GetDoctorsByDepartmentResponse>> GetDoctorsByDepartmentAsync(GetDoctorsByDepartmentRequest request)
        {
            return await CallAsync<GetDoctorsByDepartmentResponse>(request);
        }

        public static async Task<OperationResponse<GetAssistantsByDepartmentResponse>> GetAssistantsByDepartmentAsync(GetAssistantsByDepartmentRequest request)
        {
            return await CallAsync<GetAssistantsByDepartmentResponse>(request);
        }

        public static async Task<OperationResponse<CaptchaResponse>> CaptchaAsync(CaptchaRequest request)
        {
            return await CallAsync<CaptchaResponse>(request);
        }

        public static async Task<OperationResponse<GetProvincesResponse>> GetProvincesAsync(GetProvincesRequest request)
        {
            return await CallAsync<GetProvincesResponse>(request);
        }

        public static async Task<OperationResponse<GetCitysResponse>> GetCitysAsync(GetCitysRequest request)
        {
            return await CallAsync<GetCitysResponse>(request);
        }

        public static async Task<OperationResponse<GetHospitalsResponse>> GetHospitalsAsync(GetHospitalsRequest request)
        {
            return await CallAsync<GetHospitalsResponse>(request);
        }

        /// <summary>
        /// Sends the same request type through the same path as GetDepartmentsAsync. The target is
        /// chosen only by request.ClassName() and postType, so both methods post identical data.
        /// </summary>
        public static async Task<OperationResponse<GetDepartmentsResponse>> GetDepartmentsWebAsync(GetDepartmentsRequest request)
        {
            return await CallAsync<GetDepartmentsResponse>(request);
        }

        public static async Task<OperationResponse<GetPositionsResponse>> GetPositionsAsync(GetPositionsRequest request)
        {
            return await CallAsync<GetPositionsResponse>(request);
        }

        public static async Task<OperationResponse<VerifyCaptchaResponse>> VerifyCaptchaAsync(VerifyCaptchaRequest request)
        {
            return await CallAsync<VerifyCaptchaResponse>(request);
        }

        public static async Task<OperationResponse<RegisterResponse>> RegisterAsync(RegisterRequest request)
        {
            return await CallAsync<RegisterResponse>(request);
        }

        public static async Task<OperationResponse<SearchHospitalByNameResponse>> SearchHospitalByNameAsync(SearchHospitalByNameRequest request)
        {
            return await CallAsync<SearchHospitalByNameResponse>(request);
        }

        private static async Task<OperationResponse> CallAsync(BaseRequest request)
        {
			return new OperationResponse ();



        }

        /// <summary>
        /// This method has no await, so it runs to completion on the caller's thread and hands back
        /// an already finished task. The TResponse : new() constraint allows the response to be a
        /// concrete model type.
        /// </summary>
        private static async Task<OperationResponse<TResponse>> CallAsync<TResponse>(BaseRequest request, PostType postType = PostType.Http, string apiUrl = null) where TResponse : new()
        {
			var json = JsonConvert.SerializeObject (request);
			// The ClassName() of the request names the call on the SocketMannger side. The JSON
			// body and postType are passed alongside it, and the raw reply comes back as a string.
			var res = SocketMannger.Instance.Post (request.ClassName(), json, postType);
			// A null reply from Post short-circuits to a null result rather than an
			// OperationResponse, so every caller has to null-check.
			if (res == null)
				return null;
			try{
				// The reply is first read as the success type. Even an error reply passes through
				// here, and OperationResponse then decides IsError from the deserialized object.
				var result = JsonConvert.DeserializeObject<TResponse>(res);
					var r = new OperationResponse<TResponse>(result);
					if(r.IsError){
					try{
						// The same raw reply is parsed a second time with the ErrorResponse shape
						// to pull out errorMessage and ret. Any failure in this step, including a
						// null errorResponse, is caught below and leaves r.Errors as it was.
						var errorResponse = JsonConvert.DeserializeObject<ErrorResponse>(res);
						var e = new OperationError{
							ErrorMessage = errorResponse.errorMessage,
							Ret = (int)errorResponse.ret
						};
						// Replaces any existing error list with a new one that holds exactly one
						// OperationError built from the server reply.
						r.Errors = new List<OperationError>();
						r.Errors.Add(e);
					}catch(Exception ex){}
				}
						return r;
			}catch(Exception e){
				// A failure in the first deserialization or in building the wrapper is logged at
				// debug level only. Control then falls through to the null return.
				Tools.LogManager.Debug(e.Message);
			}
			// This line is reached only after the outer catch, so a parse failure looks the same
			// to callers as a missing reply.
			return null;
        }

    }
}
