/*
 * Wraps the ApiService lookup calls for departments, department doctors and assistants, provinces,
 * cities, hospitals and positions, plus sending and checking a captcha for a mobile number. Each
 * method builds a request from its arguments, awaits the matching ApiService call, and then
 * returns the raw response, unwraps the list or reduces the result to a bool. The list methods
 * return null when the call fails or when the payload or its list is missing, so callers must test
 * for null. The methods share no state and need no call order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DrariVio.Models;
using DrariVio.Models.Request;
using DrariVio.Services.Infrastructure;

namespace DrariVio.Services
{
	public static partial class RepositoryService
	{
		/// <summary>
		/// Returns the hospital's departments sorted by Name, or null when the call fails or no
		/// department list came back.
		/// </summary>
		public static async Task<IList<Department>> GetDepartmentsWebAsync(int hospitalId)
		{
			GetDepartmentsRequest gDRequest = new GetDepartmentsRequest();
			gDRequest.HospitalId = hospitalId;

			OperationResponse<DrariVio.Models.Response.GetDepartmentsResponse> operationResponse = await ApiService.GetDepartmentsWebAsync(gDRequest);
			if (operationResponse.Result && operationResponse.Data != null
				&& operationResponse.Data.Departments != null)
			{
				List<Department> data = operationResponse.Data.Departments;
				// OrderBy sorts into a new list and keeps the server's order for equal names, so
				// ["Surgery", "Cardiology"] comes back as ["Cardiology", "Surgery"].
				return data.OrderBy(a => a.Name).ToList();
			}

			return null;
		}

		/// <summary>
		/// An excludeId of -1 leaves ExcludeId at the request's default; any other value is sent as
		/// ExcludeId. The whole response is returned, so callers must check Result themselves.
		/// </summary>
		public static async Task<OperationResponse<DrariVio.Models.Response.GetDoctorsByDepartmentResponse>> GetDoctorsByDepartmentAsync(int hospitalId, int departmentId, int excludeId)
		{
			GetDoctorsByDepartmentRequest request;
			if (excludeId == -1)
			{
				request = new GetDoctorsByDepartmentRequest();
				request.HospitalId = hospitalId;
				request.DepartmentId = departmentId;
			}
			else
			{
				request = new GetDoctorsByDepartmentRequest();
				request.HospitalId = hospitalId;
				request.DepartmentId = departmentId;
				request.ExcludeId = excludeId;
			}

			OperationResponse<DrariVio.Models.Response.GetDoctorsByDepartmentResponse> operationResponse = await ApiService.GetDoctorsByDepartmentAsync(request);

			return operationResponse;
		}

		/// <summary>
		/// Builds the request the same way as GetDoctorsByDepartmentAsync, with -1 leaving
		/// ExcludeId unset.
		/// </summary>
		public static async Task<OperationResponse<DrariVio.Models.Response.GetAssistantsByDepartmentResponse>> GetAssistantsByDepartmentAsync(int hospitalId, int departmentId, int excludeId)
		{
			GetAssistantsByDepartmentRequest request;
			if (excludeId == -1)
			{
				request = new GetAssistantsByDepartmentRequest();
				request.HospitalId = hospitalId;
				request.DepartmentId = departmentId;
			}
			else
			{
				request = new GetAssistantsByDepartmentRequest();
				request.HospitalId = hospitalId;
				request.DepartmentId = departmentId;
				request.ExcludeId = excludeId;
			}

			OperationResponse<DrariVio.Models.Response.GetAssistantsByDepartmentResponse> operationResponse = await ApiService.GetAssistantsByDepartmentAsync(request);

			return operationResponse;
		}

		public static async Task<bool> CaptchaAsync(string mobile)
		{
			CaptchaRequest request = new CaptchaRequest();
			request.Mobile = mobile;

			var operationResponse = await ApiService.CaptchaAsync(request);
			// Gives true only when the call succeeds and the server echoes the same mobile, so a
			// success for another number still yields false.
			if (operationResponse.Result && operationResponse.Data.Mobile == mobile)
				return true;
			return false;
		}


		public static async Task<bool> VerifyCaptchaAsync(string mobile, string captcha)
		{
			VerifyCaptchaRequest request = new VerifyCaptchaRequest();
			request.Mobile = mobile;
			request.Captcha = captcha;

			var operationResponse = await ApiService.VerifyCaptchaAsync(request);
			// Both the mobile and the captcha must come back equal to what was sent, compared with
			// ordinal string equality.
			if (operationResponse.Result && operationResponse.Data.Mobile == mobile 
				&& operationResponse.Data.Captcha == captcha)
				return true;
			return false;
		}

		public static async Task<IList<Province>> GetProvincesAsync()
		{
			// Returns the provinces in the order the server sent them, without the sorting applied
			// to departments.
			var operationResponse = await ApiService.GetProvincesAsync(new GetProvincesRequest());
			if (operationResponse.Result && operationResponse.Data != null
				&& operationResponse.Data.Provinces != null)
				return operationResponse.Data.Provinces;
			return null;
		}

		public static async Task<IList<City>> GetCitysAsync(int provinceId)
		{
			GetCitysRequest request = new GetCitysRequest();
			request.ProvinceId = provinceId;

			var operationResponse = await ApiService.GetCitysAsync(request);
			if (operationResponse.Result && operationResponse.Data != null
				&& operationResponse.Data.Citys != null)
				return operationResponse.Data.Citys;
			return null;
		}

		public static async Task<IList<Hospital>> GetHospitalsAsync(int provinceId, int cityId)
		{
			GetHospitalsRequest request = new GetHospitalsRequest();
			request.ProvinceId = provinceId;
			request.CityId = cityId;

			// Sends both ids, so the server's list is scoped to the given province and city.
			var operationResponse = await ApiService.GetHospitalsAsync(request);
			if (operationResponse.Result && operationResponse.Data != null
				&& operationResponse.Data.Hospitals != null)
				return operationResponse.Data.Hospitals;
			return null;
		}

		public static async Task<IList<Position>> GetPositionsAsync()
		{
			var operationResponse = await ApiService.GetPositionsAsync(new GetPositionsRequest());
			if (operationResponse.Result && operationResponse.Data != null
				&& operationResponse.Data.Positions != null)
				return operationResponse.Data.Positions;
			return null;
		}
	}

}
