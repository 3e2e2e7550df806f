/*
 * Provides thin async wrappers for uploading diagnose records, managing tags and patient tags,
 * syncing record chats, and reading or saving call-visit settings and orders. Each method passes
 * its request unchanged to the shared CallAsync helper of the partial ApiService class and awaits
 * it, and the generic argument picks the type the result is read as. No state is kept here, so the
 * calls are independent and need no particular order.
 */
using System;
using System.Threading.Tasks;
using DrariVio.Models;
using DrariVio.Services.Infrastructure;

namespace DrariVio.Services
{
	public static partial class ApiService
	{
		public async static Task<OperationResponse<DiagnoseRecordResponse>> UploadDiagnoseRecords(DiagnoseRecordRequest request){
			return await CallAsync<DiagnoseRecordResponse>(request);   
		}

		public async static Task<OperationResponse<CreateTagResponse>> CreateTagAsync(CreateTagRequest request){
			return await CallAsync<CreateTagResponse>(request);   
		}

		public async static Task<OperationResponse<UpdateTagResponse>> UpdateTagAsync(UpdateTagRequest request){
			return await CallAsync<UpdateTagResponse>(request);   
		}

		/// <summary>
		/// The three delete and patient-tag calls return the non-generic OperationResponse, so
		/// callers see only the outcome and no payload.
		/// </summary>
		public async static Task<OperationResponse> DeleteTagAsync(DeleteTagRequest request){
			return await CallAsync<DeleteTagRequest>(request);   
		}

		public async static Task<OperationResponse> CreatePatientTagAsync(CreatePatientTagRequest request){
			return await CallAsync<CreatePatientTagRequest>(request);   
		}

		public async static Task<OperationResponse> DeletePatientTagAsync(DeletePatientTagRequest request){
			return await CallAsync<DeletePatientTagRequest>(request);   
		}

		public async static Task<OperationResponse<SyncRecordChatsResponse>> SyncRecordChatsAsync(SyncRecordChatsRequest request){
			return await CallAsync<SyncRecordChatsResponse>(request);   
		}

		/// <summary>
		/// Sync and Set both yield CallVisitSettingsResponse, so fetched and saved settings can be
		/// handled by the same code.
		/// </summary>
		public async static Task<OperationResponse<CallVisitSettingsResponse>> SyncCallVisitSettingsAsync(SyncCallVisitSettingsRequest request){
			return await CallAsync<CallVisitSettingsResponse>(request);   
		}

		public async static Task<OperationResponse<CallVisitSettingsResponse>> SetCallVisitSettingsAsync(SetCallVisitSettingsRequest request){
			return await CallAsync<CallVisitSettingsResponse>(request);   
		}

		public async static Task<OperationResponse<SyncCallVisitOrdersResponse>> SyncCallVisitOrdersAsync(SyncCallVisitOrdersRequest request){
			return await CallAsync<SyncCallVisitOrdersResponse>(request);   
		}

		/// <summary>
		/// This name lacks the Async suffix, yet it returns a task and is awaited like the others.
		/// </summary>
		public async static Task<OperationResponse<SetCallVisitOrdersResponse>> SetCallVisitOrders(SetCallVisitOrdersRequest request){
			return await CallAsync<SetCallVisitOrdersResponse>(request);   
		}

	}
}
