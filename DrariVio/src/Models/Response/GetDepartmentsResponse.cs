/*
 * Reads the department key of a reply as a list of Department.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DrariVio.Models.Response
{
    public class GetDepartmentsResponse
    {
        [JsonProperty(PropertyName = "department")]
        public List<Department> Departments { get; set; }
    }
}
