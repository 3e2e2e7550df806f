/*
 * Request that adds no fields of its own; its ApiUrl returns /patient_candidate/sync.
 */
using DrariVio.Services.Infrastructure;

namespace DrariVio.Models.Request
{
    public class SyncPatientsCandidateRequest : BaseRequest
    {
        public override string ApiUrl
        {
            get { return "/patient_candidate/sync"; }
        }
    }
}
