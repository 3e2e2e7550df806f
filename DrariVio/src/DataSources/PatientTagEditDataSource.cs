/*
 * Lists every tag, most recently changed first, narrowed by a search text that a callback
 * supplies, and tracks the one tag assigned to a given patient. The constructor takes the
 * patient's first tag id as the current assignment. SelectPatientTag removes that link before
 * creating the new one. DeletePatientTag only removes it. Each refreshes the list and updates
 * PatientTagId when the repository reports success, and otherwise returns false.
 */
using DrariVio.Common;
using DrariVio.Models;
using DrariVio.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DrariVio.DataSources
{
    public class PatientTagEditDataSource : BasicDataSource<Tag>
    {
        /// <summary>
        /// Null when the patient has no tags, otherwise the first entry of TagIds, so any later ids
        /// in TagIds are not tracked here.
        /// </summary>
        public int? PatientTagId { get; private set; }
        private Patient _patient;
        public PatientTagEditDataSource(Patient patient)
        {
            this._patient = patient;
            if (this._patient.TagIds == null || this._patient.TagIds.Count == 0)
                this.PatientTagId = null;
            else
                this.PatientTagId = this._patient.TagIds.First();
        }
        public Func<string> SearchTextGetter { get; set; }


        /// <summary>
        /// Uses UpdateTime when present, else CreateTime, descending; e.g. a tag created on day 5
        /// and updated on day 9 sorts ahead of one created on day 8 and never updated.
        /// </summary>
        protected async override Task<IList<Tag>> Load()
        {
            using (var db = DbService.GetConnection())
            {
                var tags = DbService.GetTags(db);
                return tags.OrderByDescending(t => t.UpdateTime.HasValue ? t.UpdateTime : t.CreateTime).ToList();
            }
        }
        protected override IEnumerable<Tag> Iterate(IEnumerable<Tag> list)
        {
            if (this.SearchTextGetter != null)
            {
                // The getter is called each time the list is iterated, so the filter uses whatever
                // text is current at that moment.
                var searchText = this.SearchTextGetter();
                if (!string.IsNullOrEmpty(searchText))
                {
                    // string.Contains is an ordinal, case-sensitive substring match.
                    list = list.Where(i => i.Text.Contains(searchText));
                }
            }
            return list;
        }

        /// <summary>
        /// Replaces the patient's tag: if the old link's deletion reports failure or throws, this
        /// returns false before creating anything, so the old tag stays.
        /// </summary>
        public async Task<bool> SelectPatientTag(int selTagId)
        {
           if (this.PatientTagId != null)
            {
                try
                {
                    var response = await RepositoryService.DeletePatientTagAsync(this._patient, this.PatientTagId.Value);
                    if (!response.Result)
                        return false;
                }
                catch
                {
                    return false;
                }
            }
            // Unlike the delete above, this call is not inside a try, so an exception here reaches
            // the caller.
            var result = await RepositoryService.CreatePatientTagAsync(this._patient, selTagId);
            if (result.Result)
            {
                this.PatientTagId = selTagId;
                this.Refresh();
                AnalyticsService.OnEvent("UpdatePatientGroup");
                return true;
            }

            return false;
        }

        public async Task<bool> DeletePatientTag()
        {
            // With no current tag there is nothing to remove, so this reports success without
            // calling the repository.
            if (this.PatientTagId == null)
                return true;
            try
            {
                var result = await RepositoryService.DeletePatientTagAsync(this._patient, this.PatientTagId.Value);
                if (result.Result)
                {
                    this.PatientTagId = null;
                    this.Refresh();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
