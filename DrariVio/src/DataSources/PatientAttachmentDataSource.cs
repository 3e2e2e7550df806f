/*
 * Lists one patient's attachments in one catalog. Sync refreshes the patient's attachments through
 * RepositoryService. Load reads them from the local database on a thread-pool thread and keeps
 * only those whose Catalog equals the Catalog property.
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
    /// 病人附件列表数据源
    /// </summary>
    public class PatientAttachmentDataSource : BasicDataSource<PatientAttachment>
    {
        /// <summary>
        /// Must be set before Sync or Load runs, because both read Patient.Id.
        /// </summary>
        public Patient Patient
        {
            get;
            set;
        }

        public PatientAttachmentCatalog Catalog
        {
            get;
            set;
        }

        bool _isNeedSync = true;

        public override bool IsNeedSync
        {
            get
            {
                return _isNeedSync;
            }
            set
            {
                _isNeedSync = value;
            }
        }

        /// <summary>
        /// 同步数据
        /// </summary>
        /// <returns></returns>
        protected async override Task Sync()
        {
            await RepositoryService.SyncPatientAttachments(this.Patient.Id);
        }

        protected override Task<IList<PatientAttachment>> Load()
        {
            return Task.Run(() =>
                {
                    // The connection is opened and disposed inside the background task, and ToList
                    // materializes the filtered result before the connection is disposed.
                    using (var connection = DbService.GetConnection())
                    {
                        var attachments = DbService.GetPatientAttachments(connection, this.Patient.Id);

                        return attachments.Where(a => a.Catalog == Catalog).ToList() as IList<PatientAttachment>;
                    }
                });
        }
    }
}
