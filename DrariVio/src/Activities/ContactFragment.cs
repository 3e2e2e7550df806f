/*
 * Builds the contacts screen as a set of swipeable list pages for patients, doctors in the current
 * doctor's department, and departments. Each page is a separately inflated contact layout with its
 * own list. FillViews adds two extra pages that reuse the departments and patients adapters and
 * places them at the two ends, which gives the base pager's wrap-around order of five pages for
 * three tabs. Search boxes refresh their data source, and the source reads the box text through a
 * getter. Row taps start another activity with the chosen item's id. Repository events and
 * OnResume refresh or reload the sources, and a long-press menu deletes candidate patients.
 */
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Views;
using DrariVio.Common;
using DrariVio.DataSources;
using DrariVio.Models;
using DrariVio.Services;
using DrariVio.UserControl;
using Android.Widget;

namespace DrariVio.Activities
{
    public class ContactFragment : BaseViewPagerFragment
    {
        /// <summary>
        /// The adapters are kept in fields because the search handlers, click handlers, lifecycle
        /// callbacks and repository events all reach items and data sources through them. The end
        /// pages share these same instances.
        /// </summary>
        PatientsAdapter _patientsAdapter;
        DoctorAdapter _doctorAdapter;
        DepartmentAdapter _departmentAdapter;

        /// <summary>
        /// Titles for the three real tabs. The getter builds a new list on every read, and the base
        /// class reads it repeatedly, so its count of non-null entries (three) fixes the page
        /// arithmetic in the pager.
        /// </summary>
        protected override List<string> Items
        {
            get
            {
                var list = new List<string>();
                list.Add("我的患者");
                list.Add("同科室");
                list.Add("院内");
                return list;
            }
        }

        /// <summary>
        /// Returns the pages in pager order: departments copy, patients, doctors, departments,
        /// patients copy. The base OnPageSelected jumps from index 0 to Count - 2 and from Count -
        /// 1 to 1, so the first and last views must mirror the last and first real pages.
        /// </summary>
        protected override List<View> FillViews()
        {
            // The current doctor's department id limits the doctors page. This runs before any
            // view is built, so FillViews relies on GetDoctor returning a doctor.
            var doctor = RepositoryService.GetDoctor();
            var patientsDataSource = new PatientsDataSource();
            var doctorsDataSource = new DoctorsDataSource(doctor.DepartmentId);
            var departmentsDataSource = new DepartmentsDataSource();
            var views = new List<View>();
            var inflater = LayoutInflater.From(Activity);
            var firstView = inflater.Inflate(Resource.Layout.layout_contact, null);
            var ucSearchEditText1 = firstView.FindViewById<SearchEditText>(Resource.Id.ucSearchEditText);
            // The handler reads the field rather than a local, so it uses the adapter assigned a
            // few lines below, before the user can type.
            ucSearchEditText1.EtSearch.TextChanged += (s, e) => 
                _patientsAdapter.DataSource.Refresh();

            var firstListView = firstView.FindViewById<ListView>(Resource.Id.listview);
            // The layout's searchEmpty block is shown in place of the list whenever the adapter
            // has no rows.
            firstListView.EmptyView = firstView.FindViewById<LinearLayout>(Resource.Id.searchEmpty);
            // The source gets a getter instead of a copy of the text, so it reads the box's
            // contents at the moment it asks, not at setup time.
            patientsDataSource.SearchTextGetter = () => ucSearchEditText1.EtSearch.Text;
            patientsDataSource.OnBusy = isBusy => ShowProgressBar(Activity, isBusy);
            firstListView.Adapter = _patientsAdapter = new PatientsAdapter
            {
                DataSource = patientsDataSource
            };

            firstListView.ItemClick += patientslist_ItemClick;
            // Only this real patients list is registered, so the long-press handlers below only
            // see rows from _patientsAdapter. The patients copy at the end gets no menu.
            RegisterForContextMenu(firstListView);
            views.Add(firstView);

            var secondView = inflater.Inflate(Resource.Layout.layout_contact, null);
            var ucSearchEditText2 = secondView.FindViewById<SearchEditText>(Resource.Id.ucSearchEditText);
            ucSearchEditText2.EtSearch.TextChanged += (s, e) =>
                    _doctorAdapter.DataSource.Refresh();

            var secondListView = secondView.FindViewById<ListView>(Resource.Id.listview);
            secondListView.EmptyView = secondView.FindViewById<LinearLayout>(Resource.Id.searchEmpty);
            doctorsDataSource.SearchTextGetter = () => ucSearchEditText2.EtSearch.Text;
            doctorsDataSource.OnBusy = isBusy => ShowProgressBar(Activity, isBusy);
            secondListView.Adapter = _doctorAdapter = new DoctorAdapter
            {
                DataSource = doctorsDataSource
            };
            secondListView.ItemClick += doctorlist_ItemClick;
            views.Add(secondView);

            var thirdView = inflater.Inflate(Resource.Layout.layout_contact, null);
            var ucSearchEditText3 = thirdView.FindViewById<SearchEditText>(Resource.Id.ucSearchEditText);
            // Departments have no search, so the box is hidden and departmentsDataSource gets no
            // SearchTextGetter.
            ucSearchEditText3.Visibility = ViewStates.Gone;

            var thirdListView = thirdView.FindViewById<ListView>(Resource.Id.listview);
            thirdListView.EmptyView = thirdView.FindViewById<LinearLayout>(Resource.Id.searchEmpty);
            departmentsDataSource.OnBusy = isBusy => ShowProgressBar(Activity, isBusy);
            thirdListView.Adapter = _departmentAdapter = new DepartmentAdapter()
            {
                DataSource = departmentsDataSource
            };
            thirdListView.ItemClick += departmentlist_ItemClick;
            views.Add(thirdView);

            // This view reuses _departmentAdapter instead of creating a new adapter, so it shows
            // the same rows as the departments page and any reload updates both.
            var fourthView = inflater.Inflate(Resource.Layout.layout_contact, null);

            var fourthListView = fourthView.FindViewById<ListView>(Resource.Id.listview);
            fourthListView.EmptyView = fourthView.FindViewById<LinearLayout>(Resource.Id.searchEmpty);
            var searchEditText = fourthView.FindViewById<SearchEditText>(Resource.Id.ucSearchEditText);
            searchEditText.Visibility = ViewStates.Gone;
            fourthListView.Adapter = _departmentAdapter;
            fourthListView.ItemClick += departmentlist_ItemClick;
            // Inserted at index 0, ahead of the patients page. Swiping back from the first tab
            // lands here, and the base class then jumps to the real departments page.
            views.Insert(0, fourthView);

            // Appended after the departments page as the copy of the patients page. It shares
            // _patientsAdapter but is not registered for the context menu.
            var fiveView = inflater.Inflate(Resource.Layout.layout_contact, null);

            var fiveListView = fiveView.FindViewById<ListView>(Resource.Id.listview);
            fiveListView.EmptyView = fiveView.FindViewById<LinearLayout>(Resource.Id.searchEmpty);
            fiveListView.Adapter = _patientsAdapter;
            fiveListView.ItemClick += patientslist_ItemClick;
            views.Add(fiveView);

            return views;
        }

        /// <summary>
        /// The adapter is indexed by e.Id, not e.Position. Negative ids and null items are ignored.
        /// Candidates open PatientTempDetailsActivity and all other patients open
        /// PatientDetailsActivity, both with the PatientId extra.
        /// </summary>
        private void patientslist_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            if (e.Id < 0)
            {
                return;
            }

            var patient = _patientsAdapter[(int) e.Id];

            if (patient == null)
            {
                return;
            }

            Intent intent;
            if (patient.IsCandidate)
            {
                intent = new Intent(Activity, typeof (PatientTempDetailsActivity));
            }
            else
            {
                intent = new Intent(Activity, typeof (PatientDetailsActivity));                
            }
            intent.PutExtra("PatientId", patient.Id);
            StartActivity(intent);
        }

        /// <summary>
        /// Uses the same id and null checks as the patient handler, then opens
        /// DoctorDetailsActivity with the DoctorId extra.
        /// </summary>
        private void doctorlist_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            if (e.Id < 0)
            {
                return;
            }
            
            var doctor = _doctorAdapter[(int)e.Id];
            if (doctor == null)
            {
                return;
            }

            var intent = new Intent(Activity, typeof (DoctorDetailsActivity));
            intent.PutExtra("DoctorId", doctor.Id);
            StartActivity(intent);
        }

        /// <summary>
        /// Department rows open DoctorsActivity, passing both the department id and its name as
        /// extras.
        /// </summary>
        private void departmentlist_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            if (e.Id < 0)
            {
                return;
            }

            var department = _departmentAdapter[(int)e.Id];
            if (department == null)
            {
                return;
            }

            var intent = new Intent(Activity, typeof(DoctorsActivity));            
            intent.PutExtra("DepartmentId", department.Id);
            intent.PutExtra("DepartmentName", department.Name);
            StartActivity(intent);
        }

        #region 生命周期
        /// <summary>
        /// Init must run after the view exists because the base class finds the pager, indicator
        /// and tab labels through View. It is called last, after this fragment's title-bar setup.
        /// </summary>
        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            // These subscriptions are paired with the removals in OnDestroyView. Without that
            // pairing, each recreated view would add another handler, and old handlers would keep
            // reloading lists whose views are gone.
            RepositoryService.PatientsChanged += PatientsChanged;
            RepositoryService.TagsChanged += TagsChanged;

            View.FindViewById<TitleBar>(Resource.Id.title_bar).Visibility =
                ViewStates.Gone;
            View.FindViewById<RelativeLayout>(Resource.Id.RelativeLayout).Visibility =
                ViewStates.Visible;
            View.FindViewById<TextView>(Resource.Id.tv_top_title).Text =
                "联系人";

            View.FindViewById<LinearLayout>(Resource.Id.llt_contact_add_bg).Click +=
                (param0, param1) => StartActivity(new Intent(this.Activity, typeof(WechatsActivity)));

            Init();
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            
        }

        /// <summary>
        /// All three sources are refreshed every time the fragment resumes, for example after
        /// returning from a detail activity. The adapters are already set by then because Init runs
        /// in OnViewCreated.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();

            // 为简化逻辑，总是重新读取数据
            if (_patientsAdapter != null)
            {
                _patientsAdapter.DataSource.Refresh();
            }
            else
            {
                _patientsAdapter.DataSource.Reload();
            }
            if (_doctorAdapter != null)
            {
                _doctorAdapter.DataSource.Refresh();
            }
            else
            {
                _doctorAdapter.DataSource.Reload();
            }
            if (_departmentAdapter != null)
            {
                _departmentAdapter.DataSource.Refresh();
            }
            else
            {
                _departmentAdapter.DataSource.Reload();
            }
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();

            RepositoryService.PatientsChanged -= PatientsChanged;
            RepositoryService.TagsChanged -= TagsChanged;
        }
        #endregion

        #region 长按操作菜单

        /// <summary>
        /// Both repository events reload only the patients source. Reload is used here, while
        /// OnResume and the search boxes use Refresh.
        /// </summary>
        private void PatientsChanged(object sender, System.EventArgs e)
        {
            _patientsAdapter.DataSource.Reload();
        }

        private void TagsChanged(object sender, System.EventArgs e)
        {
            _patientsAdapter.DataSource.Reload();
        }

        /// <summary>
        /// ListView supplies AdapterContextMenuInfo, and info.Id indexes the patients adapter the
        /// same way the click handlers do. Only candidates get a header and a delete entry with
        /// item id 1. For other patients nothing is added, so no menu is shown.
        /// </summary>
        public override void OnCreateContextMenu(IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo)
        {
            var info = (AdapterView.AdapterContextMenuInfo)menuInfo;
            if (info == null || info.Id < 0)
            {
                return;
            }

            var patient = _patientsAdapter[(int)info.Id];
            if (patient.IsCandidate)
            {
                menu.SetHeaderTitle("操作");
                menu.Add(0, 1, 0, "删除");
            }
        }

        /// <summary>
        /// Item id 1 matches the delete entry added in OnCreateContextMenu and deletes the
        /// candidate by patient id. Any other id goes to the base implementation.
        /// </summary>
        public override bool OnContextItemSelected(IMenuItem item)
        {
            var info = (AdapterView.AdapterContextMenuInfo)item.MenuInfo;
            if (info.Id < 0)
            {
                return base.OnContextItemSelected(item);
            }

            var patient = _patientsAdapter[(int) info.Id];

            if (item == null)
            {
                return base.OnContextItemSelected(item);
            }

            switch (item.ItemId)
            {
                case 1:
                    RepositoryService.DeletePatientCandidateAsync(patient.Id);
                    break;
                default:
                    return base.OnContextItemSelected(item);
            }

            return true;
        }
        #endregion

        #region Adapter
        /// <summary>
        /// A sectioned list keyed by string. Section headers use listview_item_section and show the
        /// section text. Rows use the two-line layout and show the patient's name and avatar.
        /// </summary>
        private class PatientsAdapter : BasicSectionListAdapter<PatientsDataSource, string, Patient>
        {
            protected override int SectionLayoutId
            {
                get { return Resource.Layout.listview_item_section; }
            }

            protected override int ItemLayoutId
            {
                get { return Resource.Layout.listview_item_two_lines; }
            }

            public override void SetSectionView(int position, string section, View view)
            {
                view.FindViewById<TextView>(Resource.Id.lblTitle).Text = section;
            }

            public override void SetItemView(int position, string section, Patient item, View view)
            {
                view.FindViewById<TextView>(Resource.Id.lblTitle).Text = item.Name;
                var iv_Avatar = view.FindViewById<ImageView>(Resource.Id.ivAvatar);
                // Only a null URL falls back to the default image. Any other value, including an
                // empty string, is handed to ImageHelper.
                if (item.AvatarUrl != null)
                {
                    ImageHelper.SetImageSource(iv_Avatar, item.AvatarUrl);
                }
                else
                {
                    iv_Avatar.SetImageResource(Resource.Drawable.user_default);
                }
            }
        }

        /// <summary>
        /// One-line rows showing only the department name. The departments page and its copy at
        /// pager index 0 share one instance of this adapter.
        /// </summary>
        public class DepartmentAdapter : BasicListAdapter<Department>
        {
            protected override int LayoutId {
                get { return Resource.Layout.listview_item_one_line; }
            }

            public override void SetView(int position, Department item, View view)
            {
                view.FindViewById<TextView>(Resource.Id.lblTitle).Text = item.Name;
            }
        }

        public class DoctorAdapter : BasicListAdapter<Doctor>
        {
            protected override int LayoutId {
                get { return Resource.Layout.listview_item_two_lines; }
            }

            public override void SetView(int position, Doctor item, View view)
            {
                view.FindViewById<TextView>(Resource.Id.lblTitle).Text = item.Name;
                var ivAvatar = view.FindViewById<ImageView>(Resource.Id.ivAvatar);
                if (!string.IsNullOrEmpty(item.Avatar))
                {
                    // Avatars containing the fixed marker string are loaded unchanged. Others get
                    // a width suffix built from 45 dp converted to pixels; for example, "a.jpg"
                    // with DpToPx returning 135 becomes "a.jpg@135w". Loading is posted to the
                    // view's queue, and the early return stops the second post from also running.
                    if (item.Avatar.Contains("static.example"))
                    {
                        ivAvatar.Post(() => ImageHelper.SetImageSource(ivAvatar, item.Avatar));
                        return;
                    }
                    ivAvatar.Post(() => ImageHelper.SetImageSource(ivAvatar,
                        string.Format("{0}@{1}w", item.Avatar, Utility.DpToPx(45.0f))));
                }
                else
                {
                    // A null or empty avatar shows the default doctor image immediately, without
                    // posting.
                    ivAvatar.SetImageResource(Resource.Drawable.user_doctor_default);
                }
            }
        }
        #endregion
    }
}
