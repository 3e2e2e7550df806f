/*
 * Wraps each login, logout, sync, patient-candidate, tag, contact, post and diagnose-record
 * endpoint as a typed call. Every method hands its request to the shared CallAsync helper with the
 * response type it expects and returns the resulting OperationResponse as is. LoginAsync alone
 * adds a side effect: it stores the returned token in RepositoryService.Token when the call
 * succeeds.
 */
using DrariVio.Models;
using DrariVio.Models.Request;
using DrariVio.Models.Response;
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace DrariVio.Services
{
    public static partial class ApiService
    {
        public static async Task<OperationResponse<LoginResponse>> LoginAsync(LoginRequest request)
        {
            var result = await CallAsync<LoginResponse>(request);
            // The token is written only when Result is true, so a failed login leaves any
            // previously stored token in place.
            if (result.Result)
            {
                // Data is read without a null check, so a successful login result is expected to
                // carry a payload.
                RepositoryService.Token = result.Data.Token;
            }
            return result;
        }

        public static async Task<OperationResponse<LoginOutResponse>> LoginOutAsync(LoginOutRequest request)
        {
            return await CallAsync<LoginOutResponse>(request);
        }

        public static async Task<OperationResponse<SyncRecordResponse>> SyncRecordAsync(SyncRecordRequest request)
        {
            return await CallAsync<SyncRecordResponse>(request);
        }

        public static async Task<OperationResponse<SyncPatientsResponse>> SyncPatientsAsync(SyncPatientsRequest request)
        {
            return await CallAsync<SyncPatientsResponse>(request);
        }

        public static async Task<OperationResponse<SyncPatientsCandidateResponse>> SyncPatientsCandidateAsync(SyncPatientsCandidateRequest request)
        {
            return await CallAsync<SyncPatientsCandidateResponse>(request);
        }

        /// <summary>
        /// Creating a candidate reuses the candidate sync response type, so callers read the same
        /// result shape that SyncPatientsCandidateAsync returns.
        /// </summary>
        public static async Task<OperationResponse<SyncPatientsCandidateResponse>> CreatePatientCandidateAsync(CreatePatientCandidateRequest request)
        {
            return await CallAsync<SyncPatientsCandidateResponse>(request);
        }

        /// <summary>
        /// Deleting a candidate also returns that shared candidate sync response type.
        /// </summary>
        public static async Task<OperationResponse<SyncPatientsCandidateResponse>> DeletePatientCandidateAsync(DeletePatientCandidateRequest request)
        {
            return await CallAsync<SyncPatientsCandidateResponse>(request);
        }


        public static async Task<OperationResponse<SyncTagsResponse>> SyncTagsAsync(SyncTagsRequest request)
        {
            return await CallAsync<SyncTagsResponse>(request);
        }

        /// <summary>
        /// Unlike the other methods, this one returns the non-generic OperationResponse, so callers
        /// get no typed payload back.
        /// </summary>
        public static async Task<OperationResponse> ContactAsync(ContactRequest request)
        {
            return await CallAsync<ContactRequest>(request);
        }

        public static async Task<OperationResponse<PostResponse>> PostAsync(PostRequest request)
        {
            return await CallAsync<PostResponse>(request);
        }

        public static async Task<OperationResponse<DiagnoseRecordResponse>> DiagnoseRecordAsync(DiagnoseRecordRequest request)
        {
            return await CallAsync<DiagnoseRecordResponse>(request);
        }
    }
}
