// Stand-in for Android.Support.V4.App (the support library): Fragment, ListFragment,
// FragmentActivity, FragmentManager and FragmentTransaction. A committed transaction runs on
// the UI loop: the fragment it replaces loses its view, the new one is created, its
// OnCreateView result goes into the container view, and it follows its activity's resume/pause.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.Support.V4.App
{
    using View = Android.Views.View;

    public class Fragment : Java.Lang.Object, IResultTarget
    {
        internal int ContainerId;
        internal bool Resumed;

        public FragmentActivity Activity { get; internal set; }

        public FragmentManager FragmentManager => Activity?.SupportFragmentManager;

        public View View { get; internal set; }

        public virtual void OnCreate(Bundle savedInstanceState) { }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;

        public virtual void OnViewCreated(View view, Bundle savedInstanceState) { }

        public virtual void OnResume() { }

        public virtual void OnPause() { }

        public virtual void OnDestroyView() { }

        public virtual void OnSaveInstanceState(Bundle outState) { }

        public virtual void OnActivityResult(int requestCode, int resultCode, Intent data) { }

        public virtual bool OnContextItemSelected(IMenuItem item) => false;

        public virtual void OnCreateContextMenu(IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo) { }

        public virtual void RegisterForContextMenu(View view) =>
            view.RegisterContextMenu(OnCreateContextMenu, OnContextItemSelected);

        public virtual void StartActivity(Intent intent) => Activity.StartActivity(intent);

        public virtual void StartActivityForResult(Intent intent, int requestCode) =>
            DeviceHost.StartActivity(Activity, intent, requestCode, this);

        void IResultTarget.DeliverResult(int requestCode, Result resultCode, Intent data) =>
            OnActivityResult(requestCode, (int)resultCode, data);

        internal void PerformResume() { if (Resumed) return; Resumed = true; OnResume(); }

        internal void PerformPause() { if (!Resumed) return; Resumed = false; OnPause(); }
    }

    public class ListFragment : Fragment
    {
        ListView hooked;

        public virtual IListAdapter ListAdapter
        {
            get => ListView?.Adapter;
            set => ListView.Adapter = value;
        }

        public virtual ListView ListView
        {
            get
            {
                var list = View?.FindViewById<ListView>(AppResources.AndroidListId);
                if (list != null && list != hooked)
                {
                    hooked = list;
                    list.ItemClick += (s, e) => OnListItemClick(list, e.View, e.Position, e.Id);
                }
                return list;
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) =>
            new ListView(Activity) { Id = AppResources.AndroidListId };

        public virtual void OnListItemClick(ListView l, View v, int position, long id) { }
    }

    public class FragmentActivity : Android.App.Activity
    {
        FragmentManager manager;

        public virtual FragmentManager SupportFragmentManager => manager ?? (manager = new ActivityFragmentManager(this));

        internal override void ResumeFragments(bool resume)
        {
            if (manager == null) return;
            foreach (var f in manager.Added.ToArray())
                if (resume) f.PerformResume(); else f.PerformPause();
        }

        internal override void DestroyFragments()
        {
            if (manager == null) return;
            foreach (var f in manager.Added.ToArray()) manager.RemoveFragment(f);
        }
    }

    public abstract class FragmentManager : Java.Lang.Object
    {
        internal readonly List<Fragment> Added = new List<Fragment>();

        public abstract FragmentTransaction BeginTransaction();

        internal abstract void RemoveFragment(Fragment f);
    }

    public abstract class FragmentTransaction : Java.Lang.Object
    {
        public abstract FragmentTransaction Replace(int containerViewId, Fragment fragment);

        public abstract int CommitAllowingStateLoss();
    }

    sealed class ActivityFragmentManager : FragmentManager
    {
        readonly FragmentActivity activity;

        public ActivityFragmentManager(FragmentActivity activity) { this.activity = activity; }

        public override FragmentTransaction BeginTransaction() => new Transaction(this);

        internal override void RemoveFragment(Fragment f)
        {
            if (!Added.Remove(f)) return;
            // Fragments inside this one's view go first.
            if (f.View != null)
                foreach (var inner in Added.Where(o => f.View.FindViewById(o.ContainerId) != null).ToArray())
                    RemoveFragment(inner);
            f.PerformPause();
            if (f.View != null)
            {
                f.OnDestroyView();
                (f.View.Parent as ViewGroup)?.RemoveView(f.View);
                f.View = null;
            }
        }

        void Replace(int containerId, Fragment fragment)
        {
            var container = activity.FindViewById(containerId) as ViewGroup
                ?? throw new InvalidOperationException("No view found for id 0x" + containerId.ToString("x")
                    + " (" + AppResources.Name("Id", containerId) + ") for fragment " + fragment.GetType().Name);
            foreach (var old in Added.Where(f => f.ContainerId == containerId).ToArray()) RemoveFragment(old);
            fragment.Activity = activity;
            fragment.ContainerId = containerId;
            Added.Add(fragment);
            fragment.OnCreate(null);
            var view = fragment.OnCreateView(LayoutInflater.From(activity), container, null);
            if (view != null)
            {
                fragment.View = view;
                container.AddView(view);
                fragment.OnViewCreated(view, null);
            }
            if (activity.Resumed) fragment.PerformResume();
        }

        sealed class Transaction : FragmentTransaction
        {
            readonly ActivityFragmentManager manager;
            readonly List<KeyValuePair<int, Fragment>> replaces = new List<KeyValuePair<int, Fragment>>();

            public Transaction(ActivityFragmentManager manager) { this.manager = manager; }

            public override FragmentTransaction Replace(int containerViewId, Fragment fragment)
            {
                replaces.Add(new KeyValuePair<int, Fragment>(containerViewId, fragment));
                return this;
            }

            public override int CommitAllowingStateLoss()
            {
                Looper.MainLooper.Post(() =>
                {
                    if (manager.activity.Destroyed) return;
                    foreach (var r in replaces) manager.Replace(r.Key, r.Value);
                });
                return 0;
            }
        }
    }
}
