/*
 * Groups the repository's cached patients into sections keyed by each patient's first tag text,
 * with untagged patients under a fixed fallback key that sorts last, and filters each section by a
 * search text. Sync awaits the tag, patient and candidate-patient syncs one after another. Load
 * first rebuilds each patient's Tags from its TagIds against RepositoryService.Tags, so grouping
 * and tag search use those objects. The class is its own comparer for section order.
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
    public class PatientsDataSource : BasicSectionDataSource<string, Patient>, IComparer<string>
    {
        public Func<string> SearchTextGetter { get; set; }
        bool _isNeedSync = true;
        public override bool IsNeedSync
        {
            get
            {
                return this._isNeedSync;
            }
            set
            {
                this._isNeedSync = value;
            }
        }
        protected async override Task Sync()
        {
            await RepositoryService.SyncTagsAsync();
            await RepositoryService.SyncPatientsAsync();
            await RepositoryService.SyncPatientsCandidateAsync();
        }

        protected async override  Task<List<KeyValuePair<string, List<Patient>>>> Load()
        {
            foreach (var patient in RepositoryService.Patients)
            {
                // Tags keep the order of RepositoryService.Tags, not of TagIds, so Tags[0] used
                // for grouping need not match the first id in TagIds.
                patient.Tags = RepositoryService.Tags.Where(t => patient.TagIds.Any(id => id == t.Id)).ToList();
            }
            // Patients within a section are sorted by Name; sections end up in Compare order, e.g.
            // keys B, fallback, A become A, B, fallback.
            return RepositoryService.Patients.GroupBy(r => r.Tags == null || r.Tags.Count == 0 ? "未分类" : r.Tags[0].Text)
                .Where(g => g.Any()).OrderBy(g => g.Key)
                .ToDictionary(g => g.Key, g => g.OrderBy(i => i.Name).ToList())
                .OrderBy(i => i.Key, this).ToList();
        }

        protected override IEnumerable<Patient> Iterate(string section, IEnumerable<Patient> list)
        {
            if (this.SearchTextGetter != null)
            {
                var searchText = this.SearchTextGetter();
                if (!string.IsNullOrEmpty(searchText))
                {
                    list = list.Where(i => {
                        // Candidates match on mobile only; other patients match on name, mobile,
                        // gender text, age digits or any tag text, e.g. searching "3" matches age
                        // 35.
                        if (i.IsCandidate)
                        {
                            return i.Mobile.Contains(searchText);
                        }

                        return i.Name.Contains(searchText) || i.Mobile.Contains(searchText) ||
                        i.GenderText.Contains(searchText) || i.Age.ToString().Contains(searchText) ||
                        i.Tags.Any(t => t.Text.Contains(searchText));
                    });
                }
            }
            return list;
        }

        /// <summary>
        /// Places the fallback key after every other key; other keys use string.CompareTo, which is
        /// culture-sensitive.
        /// </summary>
        public int Compare(string x, string y)
        {
            if (x == "未分类")
                return 1;
            if (y == "未分类")
                return -1;
            return x.CompareTo(y);
        }
    }
}
