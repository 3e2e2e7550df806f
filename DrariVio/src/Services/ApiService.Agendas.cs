/*
 * Exposes the agenda, department, doctor and hospital-lookup operations as thin async wrappers
 * over the shared generic CallAsync, each choosing its response type by the generic argument. The
 * agenda, department and doctor calls pass only the request and so use CallAsync's default
 * transport and target. Captcha, province and city calls instead pass PostType.Http and WebDomain
 * explicitly.
 */
using System;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Android.Util;
using System.Net.Http;
using Aliyun.OpenServices.OpenStorageService;
using DrariVio.Models;
using DrariVio.Models.Response;
using DrariVio.Models.Request;
using System.Security.Cryptography;

namespace DrariVio.Services
{
	using Infrastructure;

	public static partial class ApiService
	{
		/// <summary>
		/// Lacks the Async suffix but is awaited like the others; the generic argument alone fixes
		/// the payload type of the returned OperationResponse.
		/// </summary>
		public static async Task<OperationResponse<CirclesCleanResponse>> CleanAgendasCircles (CirclesCleanRequest request){
			return await CallAsync<CirclesCleanResponse> (request);
		}

		#region agenda

		public static async Task<OperationResponse<SyncAgendasResponse>> SyncAgendasAsync(SyncAgendasRequest request)
		{
			return await CallAsync<SyncAgendasResponse>(request);
		}

		public static async Task<OperationResponse<CreateAgendaResponse>> CreateAgendaAsync(CreateAgendaRequest request)
		{
			return await CallAsync<CreateAgendaResponse>(request);
		}
			

		/// <summary>
		/// Grouped under agenda yet uses the same default CallAsync overload as every other call
		/// outside the hospitals region.
		/// </summary>
		public static async Task<OperationResponse<UpdateProfileResponse>> UpdateProfileAsync(UpdateProfileRequest request)
		{
			return await CallAsync<UpdateProfileResponse>(request);
		}

		#endregion

		#region departments

		public static async Task<OperationResponse<GetDepartmentsResponse>> GetDepartmentsAsync(GetDepartmentsRequest request)
		{
			return await CallAsync<GetDepartmentsResponse>(request);
		}

		#endregion

		#region doctors

		/// <summary>
		/// The doctor and assistant lookups differ only in their request and response types, so a
		/// change to one likely belongs in both.
		/// </summary>
		public static async Task<OperationResponse<GetDoctorsByDepartmentResponse>> GetDoctorsByDepartmentAsync(GetDoctorsByDepartmentRequest request)
		{
			return await CallAsync<GetDoctorsByDepartmentResponse>(request);
		}

		
		public static async Task<OperationResponse<GetAssistantsByDepartmentResponse>> GetAssistantsByDepartmentAsync(GetAssistantsByDepartmentRequest request)
		{
			return await CallAsync<GetAssistantsByDepartmentResponse>(request);
		}

		#endregion

		#region hospitals

		/// <summary>
		/// Passing PostType.Http and WebDomain overrides CallAsync's defaults for this call only.
		/// </summary>
		public static async Task<OperationResponse<CaptchaResponse>> CaptchaAsync(CaptchaRequest request)
		{
			return await CallAsync<CaptchaResponse> (request,PostType.Http,WebDomain);
		}

		/// <summary>
		/// Same Http transport and WebDomain as CaptchaAsync, so province lookups follow the captcha
		/// call rather than the agenda and doctor calls.
		/// </summary>
		public static async Task<OperationResponse<GetProvincesResponse>> GetProvincesAsync(GetProvincesRequest request)
		{
			return await CallAsync<GetProvincesResponse>(request,PostType.Http,WebDomain);
		}

		/// <summary>
		/// Keeps the same Http and WebDomain arguments as GetProvincesAsync; changing them here
		/// alone would send city lookups somewhere other than province lookups.
		/// </summary>
		public static async Task<OperationResponse<GetCitysResponse>> GetCitysAsync(GetCitysRequest request)
		{
			return await CallAsync<GetCitysResponse>(request,PostType.Http,WebDomain);
		}

		#endregion
	}
}
