/*
 * Lists patients grouped into sections, with a search box whose text the data source reads through
 * a getter; every change to that text triggers a refresh. Patient and tag change events from
 * RepositoryService reload the list, and these subscriptions last from OnViewCreated to
 * OnDestroyView. Tapping a patient opens a details activity chosen by IsCandidate. Only candidates
 * get a context menu, and its single action passes the Id to DeletePatientCandidateAsync.
 * InternalAdapter fills section headers and patient rows, setting the name width, gender badge and
 * avatar.
 */
using System;
using System.Runtime;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Views;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Content.PM;

using DrariVio.DataSources;
using DrariVio.Common;
using DrariVio.Models;
using DrariVio.Services;
using DrariVio.UserControl;
using DrariVio.ViewModels;

namespace DrariVio.Activities
{
    public class PatientsFragment : BaseListFragment
    {
        InternalAdapter Adapter { get; set; }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup p1, Bundle p2)
        {
            return inflater.Inflate(Resource.Layout.PatientsFragment, null);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            // Both subscriptions are removed in OnDestroyView; otherwise the handlers would keep
            // reloading through a fragment whose view is gone.
            RepositoryService.PatientsChanged += PatientsChanged;
            RepositoryService.TagsChanged += TagsChanged;

            View.FindViewById<LinearLayout>(Resource.Id.AddNewPatient).Click += AddNewPatient_OnClick;

            // Every text change calls Refresh; the new text is not passed in but read back through
            // SearchTextGetter.
            View.FindViewById<SearchEditText>(Resource.Id.MySearchEditText).EtSearch.TextChanged += (sender, e) =>
            {
                Adapter.DataSource.Refresh();
            };

            // ListAdapter and Adapter share one instance, so the search and change handlers act on
            // the list that is on screen.
            ListAdapter = Adapter = new InternalAdapter
            {
                DataSource = new PatientsDataSource
                {
                    SearchTextGetter = () => View.FindViewById<SearchEditText>(Resource.Id.MySearchEditText).EtSearch.Text,
                    OnBusy = (isBusy) => ShowProgressBar(Activity, isBusy)
                }
            };

            RegisterForContextMenu(ListView);
        }

        /// <summary>
        /// Empty override that skips the base call, so nothing is saved to the bundle.
        /// </summary>
        public override void OnSaveInstanceState(Bundle outState)
        {
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();

            RepositoryService.PatientsChanged -= PatientsChanged;
            RepositoryService.TagsChanged -= TagsChanged;
        }

        void PatientsChanged(object sender, EventArgs e)
        {
            Adapter.DataSource.Reload();
        }

        void TagsChanged(object sender, EventArgs e)
        {
            // A tag change is handled like a patient change: a full reload of the data source.
            Adapter.DataSource.Reload();
        }

        public override void OnListItemClick(ListView l, View v, int position, long id)
        {
            // A negative id is ignored; otherwise it is narrowed to int for the adapter index.
            if (id < 0)
                return;

            var patient = Adapter[(int)id];
            if (patient == null)
                return;

            Intent intent;
            // Candidates open PatientTempDetailsActivity and other patients open
            // PatientDetailsActivity; both receive the Id under "PatientId".
            if (patient.IsCandidate)
                intent = new Intent(Activity, typeof(PatientTempDetailsActivity));
            else
                intent = new Intent(Activity, typeof(PatientDetailsActivity));

            intent.PutExtra("PatientId", patient.Id);
            StartActivity(intent);
        }

        public override void OnCreateContextMenu(IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo)
        {
            var info = (AdapterView.AdapterContextMenuInfo)menuInfo;
            if (info == null || info.Id < 0)
                return;

            var patient = Adapter[(int)info.Id];
            // Only candidates get a menu item, so a long press on any other patient adds nothing
            // and no menu appears.
            if (patient.IsCandidate)
            {
                menu.SetHeaderTitle("操作");
                // Item id 1 matches the case in OnContextItemSelected.
                menu.Add(0, 1, 0, "删除");
            }
        }

        public override bool OnContextItemSelected(IMenuItem item)
        {
            var info = (AdapterView.AdapterContextMenuInfo)item.MenuInfo;
            if (info.Id < 0)
                return base.OnContextItemSelected(item);

            var patient = Adapter[(int)info.Id];
            if (item == null)
                return base.OnContextItemSelected(item);

            switch (item.ItemId)
            {
                case 1:
                    // The deletion result is neither awaited nor checked; the handler reports the
                    // item as handled right away.
                    RepositoryService.DeletePatientCandidateAsync(patient.Id);
                    break;

                default:
                    return base.OnContextItemSelected(item);
            }

            return true;
        }

        private void AddNewPatient_OnClick(object sender, EventArgs e)
        {
            StartActivity(new Intent(Activity, typeof(WechatsActivity)));
        }

        #region CodeOfInternalAdapter

        /// <summary>
        /// Supplies one layout for section headers and one for patient rows; SetSectionView writes
        /// the section string into a header, and SetItemView fills a patient row.
        /// </summary>
        class InternalAdapter : BasicSectionListAdapter<PatientsDataSource, string, Patient>
        {
            protected override int SectionLayoutId
            {
                get { return Resource.Layout.ContactsSection; }
            }

            protected override int ItemLayoutId
            {
                get { return Resource.Layout.ContactsItem; }
            }

            public override void SetSectionView(int position, string section, View view)
            {
                var tvTitle = view.FindViewById<TextView>(Resource.Id.tvName);
                tvTitle.Text = section;
            }

            public override void SetItemView(int position, string section, Patient item, View view)
            {
                var tvName = view.FindViewById<TextView>(Resource.Id.tvName);
                tvName.Text = item.Name;

                // Names shorter than 3 characters get a fixed width of 51 dp, longer ones wrap
                // their content. For example, a 2-character name is 51 dp wide and a 3-character
                // name uses WrapContent.
                if (item.Name.Length < 3)
                {
                    tvName.LayoutParameters = new RelativeLayout.LayoutParams(Utility.DpToPx(51), RelativeLayout.LayoutParams.MatchParent);
                }
                else
                {
                    tvName.LayoutParameters = new RelativeLayout.LayoutParams(RelativeLayout.LayoutParams.WrapContent, RelativeLayout.LayoutParams.MatchParent);
                }

                // Both branches set Visibility explicitly, because a reused row view may still
                // carry the state of the other branch.
                if (item.IsCandidate)
                {
                    view.FindViewById<ToastTextView>(Resource.Id.tvGender).Visibility = ViewStates.Gone;
                }
                else
                {
                    var tv = view.FindViewById<ToastTextView>(Resource.Id.tvGender);
                    tv.Visibility = ViewStates.Visible;
                    tv.Text = string.Format("{0}", item.GenderText);
                    // Only the exact text "男" picks the male colour; any other value gets the
                    // female colour.
                    if (item.GenderText == "男")
                        tv.BgColor = view.Resources.GetColor(Resource.Color.gender_male);
                    else
                        tv.BgColor = view.Resources.GetColor(Resource.Color.gender_female);
                }

                var ivAvatar = view.FindViewById<ImageView>(Resource.Id.ivAvatar);

                // A row without AvatarUrl gets the default drawable explicitly, so an image from a
                // reused view does not stay visible.
                if (item.AvatarUrl != null)
                {
                    ImageHelper.SetImageSource(ivAvatar, item.AvatarUrl);
                    return;
                }
                else
                {
                    ivAvatar.SetImageResource(Resource.Drawable.avatar_patient_default);
                }
            }
        }

        #endregion
    }
}
