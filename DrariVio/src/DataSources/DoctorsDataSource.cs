/*
 * Builds the doctor list for one department, optionally drops doctors already in a given circle,
 * and filters the list by search text. Load asks for the department's doctors using the hospital
 * id and own id of the doctor returned by GetDoctor. When a circle id was given, it removes
 * doctors who are active doctor members of that circle, then sorts by Name. Iterate narrows any
 * sequence it is given by Name or Mobile, using text read from SearchTextGetter at the moment it
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DrariVio.Common;
using DrariVio.Models;
using DrariVio.Services;

namespace DrariVio.DataSources
{
    /// <summary>
    /// 医生列表数据原
    /// </summary>
    public class DoctorsDataSource : BasicDataSource<Doctor>
    {
        public Func<string> SearchTextGetter
        {
            get;
            set;
        }

        /// <summary>
        /// A value of -1 means no circle; the one-argument constructor keeps it, so Load skips the
        /// membership filter.
        /// </summary>
        readonly int _circlesId = -1;
        readonly int _departmentId = -1;

        public DoctorsDataSource(int departmentId, int circlesId)
        {
            this._departmentId = departmentId;
            this._circlesId = circlesId;
        }

        public DoctorsDataSource(int departmentId)
        {
            this._departmentId = departmentId;
        }

        #region 重写的方法

        protected async override Task<IList<Doctor>> Load()
        {
            var doctor = RepositoryService.GetDoctor();

            var doctors = new List<Doctor>();

            // 首先获得该部门的医生列表
            var result = await RepositoryService.GetDoctorsByDepartmentAsync(doctor.HospitalId, this._departmentId, doctor.Id);

            // On a failed or empty response, doctors stays an empty list, and the method still
            // goes on to the circle step and returns an empty list.
            if (result.Result && result.Data != null && result.Data.Doctors != null)
            {
                doctors = result.Data.Doctors;
            }

            // 如果需要的话过滤已经加入了该安心圈的医生
            if (_circlesId != -1)
            {
                var members = new List<CirclesMember>();
                // 获得指定安心圈下面的医生列表
                var cResult = await RepositoryService.CirclesMemberAsync(this._circlesId);

                if (cResult.Result && cResult.Data != null && cResult.Data.CirclesMembers != null)
                {
                    members = cResult.Data.CirclesMembers;
                }

                // 过滤已经在安心圈里面的人
                var del = new List<DrariVio.Models.Doctor>();
                foreach (var item in doctors)
                {
                    // Only doctor members still in the circle are removed; members who quit it and
                    // non-doctor members with the same id still appear.
                    if (members.Any(c => c.Status == RecordStatusTemp.Normal && c.CirclesMemberType == RecordChatType.Doctor && c.RoleId == item.Id))
                    {
                        del.Add(item);
                    }
                }

                // Removal runs in a second loop because removing from doctors while the foreach
                // above enumerates it would throw.
                foreach (var i in del)
                {
                    doctors.Remove(i);
                }

            }

            return (from i in doctors
                    orderby i.Name
                    select i).ToList();
        }

        protected override IEnumerable<Doctor> Iterate(IEnumerable<Doctor> list)
        {
            if (this.SearchTextGetter != null)
            {
                var searchText = this.SearchTextGetter();

                // Null or empty text leaves the list unfiltered; otherwise a case-sensitive
                // substring test on Name or Mobile keeps matching doctors.
                if (!String.IsNullOrEmpty(searchText))
                {
                    list = list.Where(i => i.Name.Contains(searchText) || i.Mobile.Contains(searchText));
                }
            }

            return list;
        }
        #endregion
    }
}
