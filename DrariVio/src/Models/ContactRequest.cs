/*
 * Request that holds only a patient id, with no JSON name set. Reading its ApiUrl throws
 * NotSupportedException, so it supplies no endpoint path.
 */
using System;
using Newtonsoft.Json;
using DrariVio.Converters;
using DrariVio.Services.Infrastructure;

namespace DrariVio.Models
{
    /// <summary>
    /// 联系人详细
    /// </summary>
    public class ContactRequest : BaseRequest
    {
        public int PatientId { get; set; }

        public override string ApiUrl
        {
            get { throw new NotSupportedException(); }
        }
    }
}
