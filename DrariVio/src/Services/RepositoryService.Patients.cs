/*
 * Runs patient, visit-setting and visit-order operations against the server and keeps the local
 * SQLite cache in step. Each method builds a request and awaits ApiService; the state-changing
 * ones, when Result is true, write the returned entity through DbService and then raise change
 * notifications so listeners reload. Each local write opens its own connection and disposes it
 * before the notifications fire. The response is always returned to the caller unchanged, whether
 * or not it succeeded.
 */
using DrariVio.Models;
using DrariVio.Models.Request;
using DrariVio.Models.Response;
using DrariVio.Services.Infrastructure;
using GalaSoft.MvvmLight.Messaging;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DrariVio.Services
{
	public static partial class RepositoryService
	{
		public static async Task<OperationResponse<CallVisitSettingsResponse>> SetVisitSettingsAsync(VisitType type, List<CallVisitPeriod> content, string description, int status)
		{
			var request = new SetCallVisitSettingsRequest();
			request.Type = type;
			request.Content = content;
			request.Description = description;
			request.Status = status;
			var response = await ApiService.SetCallVisitSettingsAsync(request);

			if (response.Result)
			{
				using (var conn = DbService.GetConnection())
				{
					// Stores the setting the server returned, not the content that was sent, so
					// the cache holds the server's version.
					DbService.ReplaceCallVisitSetting(conn, response.Data.CallVisitSetting);
				}
				OnCallVisitSettingChanged();
			}

			return response;
		}

		public static async Task<OperationResponse<SetCallVisitOrdersResponse>> SetCallVisitOrdersAsync(VisitType type, int orderId, string comment, RecordStatus status)
		{
			var request = new SetCallVisitOrdersRequest();
			request.Type = type;
			request.OrderId = orderId;
			request.Comment = comment;
			request.Status = status;

			var response = await ApiService.SetCallVisitOrdersAsync(request);

			if (response.Result)
			{
				using (var db = DbService.GetConnection())
				{
					DbService.ReplaceCallVisitOrder(db, response.Data.CallVisitOrder);
				}

				// Orders listeners are notified before the related push is removed, and pushes get
				// their own notification afterwards.
				OnCallVisitOrdersChanged(type);

				using (var db = DbService.GetConnection())
				{
					// The push key is derived from the saved order's id, so the push linked to
					// this order is dropped once the order is updated.
					DbService.DeletePush(db, Push.GetCallVisitOrderId(response.Data.CallVisitOrder.Id));
				}

				OnPushsChanged();
			}

			return response;
		}

		public static async Task<OperationResponse<DeletePatientResponse>> DeletePatient(int id)
		{
			var request = new DeletePatientRequest();
			request.PatientId = id;
			
			var response = await ApiService.DeletePatientAsync(request);

			if (response.Result)
			{
				using (var db = DbService.GetConnection())
				{
					DbService.DeletePatient(db, response.Data.Patient.Id);
				}

				// Several lists are notified after a patient is deleted; orders are signalled with
				// a null type rather than one VisitType.
				OnPatientsChanged();
				OnRecordsChanged();
				OnPatientAttachmentsChanged();
				OnCallVisitOrdersChanged(null);
				OnPushsChanged();
			}

			return response;
		}

		public static async Task<OperationResponse> CreatePatientCandidateAsync(string mobile)
		{
			var request = new CreatePatientCandidateRequest();
			request.Mobile = mobile;
			var response = await ApiService.CreatePatientCandidateAsync(request);

			if (response.Result)
			{
				// Single throws InvalidOperationException unless exactly one returned patient has
				// this mobile number.
				var patient = response.Data.Patients.Single(p => p.Mobile == mobile);
				if (patient != null)
				{
					patient.IsCandidate = true;
					// The mobile number is used as the display name, and the patient is flagged as
					// a candidate, before caching.
					patient.Name = patient.Mobile;
					using (var conn = DbService.GetConnection())
					{
						DbService.ReplacePatient(conn, patient);
					}
				}

				OnPatientsChanged();
			}

			return response;
		}

		public static async Task<OperationResponse> DeletePatientCandidateAsync(int patientId)
		{
			var request = new DeletePatientCandidateRequest();
			request.PatientId = patientId;
			
			var response = await ApiService.DeletePatientCandidateAsync(request);

			if (response.Result)
			{
				using (var conn = DbService.GetConnection())
				{
					// Deletes by the requested id instead of an id from the response data.
					DbService.DeletePatient(conn, patientId);
				}

				OnPatientsChanged();
			}

			return response;
		}

		public static async Task<OperationResponse> SetRecordRead(int recordId)
		{
			var request = new SetRecordReadRequest();
			request.RecordId = recordId;
			// Only the server is updated here: no local record changes and no notification is
			// raised.
			var response = await ApiService.SetRecordReadAsync(request);
			
			return response;
		}
		
		public static async Task<Patient> GetPatient(int id)
		{
			Patient patient;
			using (var conn = DbService.GetConnection())
			{
				patient = DbService.GetPatient(conn, id);
			}
			
			// If the patient is not cached, a full patient sync runs and the lookup is retried
			// once. If the sync fails or the patient is still missing, null is returned.
			if (patient == null)
			{
				if (await SyncPatientsAsync())
				{
					using (var conn = DbService.GetConnection())
					{
						patient = DbService.GetPatient(conn, id);
					}
				}
			}
			return patient;
		}

		public static async Task<OperationResponse<GetDoctorsResponse>> GetDoctorsAsync(DoctorsFilter doctorsFilter)
		{
			var request = new GetDoctorsRequest();
			request.Filter = doctorsFilter;

			var response = await ApiService.GetDoctorsAsync(request);
			return response;
		}

		public static async Task<OperationResponse<CheckVersionResponse>> CheckVersionAsync()
		{
			// The call is logged under the "Sync" tag before the request is sent.
			LogService.Write("CheckVersionAsync", "Sync");
			
			var response = await ApiService.CheckVersionAsync(new CheckVersionRequest());
			
			return response;
		}
	}
}
