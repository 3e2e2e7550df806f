/*
 * Exposes doctor, patient-extension, image upload, attachment, record migration, wake-up and
 * circle operations as async methods, each handing its request object to the shared CallAsync
 * helper and awaiting the result. The generic argument to CallAsync sets the response type wrapped
 * in the returned OperationResponse. The methods keep no state of their own and require no
 * particular call order, so each can be called independently.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Security.Cryptography;
using DrariVio.Common;
using Android.Widget;
using AndroidHUD;
using DrariVio.Models;
using DrariVio.Models.Request;
using DrariVio.Models.Response;
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;
using Android.OS;

namespace DrariVio.Services
{
	public static partial class ApiService
	{
		public static async Task<OperationResponse<ShowDoctorResponse>> ShowDoctor(ShowDoctorRequest request)
		{
			return await CallAsync<ShowDoctorResponse> (request);
		}

		public static async Task<OperationResponse<AddDoctorResponse>> AddDoctorAsync(AddDoctorRequest request)
		{
			return await CallAsync<AddDoctorResponse> (request);
		}

		public static async Task<OperationResponse<MaintainDoctorResponse>> MaintainDoctorAsync(MaintainDoctorRequest request)
		{
			return await CallAsync<MaintainDoctorResponse> (request);
		}

		public static async Task<OperationResponse<GetPatientExtensionResponse>> GetPatientExtensionAsync(
			GetPatientExtensionRequest request)
		{
			return await CallAsync<GetPatientExtensionResponse> (request);
		}

		/// <summary>
		/// The image request takes the same CallAsync path as the plain data calls, with no
		/// separate upload handling in this method.
		/// </summary>
		public static async Task<OperationResponse<UploadImageResponse>> UploadImageAsync(UploadImageRequest request)
		{
			return await CallAsync<UploadImageResponse> (request);
		}

		/// <summary>
		/// The attachment request is passed as-is, so whatever links it to a doctor must already be
		/// set on the request object by the caller.
		/// </summary>
		public static async Task<OperationResponse<CreateDoctorAttachmentResponse>> CreateDoctorAttachmentAsync(
			CreateDoctorAttachmentRequest request)
		{
			return await CallAsync<CreateDoctorAttachmentResponse> (request);
		}

		public static async Task<OperationResponse<MigrateRecordResponse>> MigrateRecordAsync(MigrateRecordRequest request)
		{
			return await CallAsync<MigrateRecordResponse> (request);
		}

		/// <summary>
		/// UserWakeupAsync is the only call in this file that passes PostType.Tcp, sending the request
		/// over the socket channel instead of the default transport used by the other calls.
		/// </summary>
		public static async Task<OperationResponse<UserWakeupResponse>> UserWakeupAsync(UserWakeupRequest request)
		{
			return await CallAsync<UserWakeupResponse> (request, PostType.Tcp);
		}

		/// <summary>
		/// The three circle calls differ only in their request and response types and each uses the
		/// default transport.
		/// </summary>
		public static async Task<OperationResponse<CirclesQuitResponse>> CirclesQuitAsync(CirclesQuitRequest request)
		{
			return await CallAsync<CirclesQuitResponse> (request);
		}

		public static async Task<OperationResponse<CirclesMemberResponse>> CirclesMemberAsync(CirclesMemberRequest request)
		{
			return await CallAsync<CirclesMemberResponse> (request);
		}

		public static async Task<OperationResponse<CirclesCleanResponse>> CirclesCleanAsync(CirclesCleanRequest request)
		{
			return await CallAsync<CirclesCleanResponse> (request);
		}
	}
}
