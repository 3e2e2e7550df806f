// Stand-in for Android.App.Activity, ListActivity and Result (Mono.Android). The host
// (Android.Runtime.DeviceHost) creates activities and runs their lifecycle; the content view
// lives in a FrameLayout standing for the window's decor view.
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public enum Result { Canceled = 0, Ok = -1 }

    public class Activity : Context, IResultTarget
    {
        FrameLayout decor;
        Window window;
        internal Result ResultCode = Result.Canceled;
        internal Intent ResultData;
        /// <summary>Who asked for this activity's result (an Activity or a support Fragment), and the code.</summary>
        internal IResultTarget ResultTarget;
        internal int RequestCode = -1;
        internal bool Finishing, Resumed, Destroyed;

        public Activity() { }

        internal FrameLayout Decor => decor ?? (decor = new FrameLayout(this));

        public virtual IWindowManager WindowManager => windowManager;

        static readonly IWindowManager windowManager = new ScreenWindowManager();

        public virtual Intent Intent { get; set; }

        public virtual View CurrentFocus => FindFocused(Decor);

        static View FindFocused(View v)
        {
            if (v == null || v.Visibility != ViewStates.Visible) return null;
            if (v.IsFocused) return v;
            if (v is ViewGroup g)
                for (int i = 0; i < g.ChildCount; i++)
                {
                    var f = FindFocused(g.GetChildAt(i));
                    if (f != null) return f;
                }
            return null;
        }

        public virtual Window Window => window ?? (window = new PhoneWindow(Decor));

        public virtual void SetContentView(int layoutResID)
        {
            var view = LayoutInflater.From(this).Inflate(layoutResID, null);
            Decor.RemoveAllViews();
            Decor.AddView(view);
        }

        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        public virtual View FindViewById(int id) => Decor.FindViewById(id);

        public void RunOnUiThread(Action action)
        {
            if (Looper.MainLooper.IsCurrentThread) action();
            else Looper.MainLooper.Post(action);
        }

        public virtual bool NavigateUpTo(Intent upIntent) => DeviceHost.NavigateUpTo(this, upIntent);

        public virtual void Finish() => DeviceHost.Finish(this);

        public void SetResult(Result resultCode, Intent data)
        {
            ResultCode = resultCode;
            ResultData = data;
        }

        public virtual void StartActivityForResult(Intent intent, int requestCode) =>
            DeviceHost.StartActivity(this, intent, requestCode, this);

        public virtual void RegisterForContextMenu(View view) =>
            view.RegisterContextMenu(OnCreateContextMenu, OnContextItemSelected);

        public virtual bool OnContextItemSelected(IMenuItem item) => false;

        public virtual void OnCreateContextMenu(IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo) { }

        public virtual bool OnTouchEvent(MotionEvent e) => false;

        public virtual void OnBackPressed() => Finish();

        protected virtual void OnCreate(Bundle savedInstanceState) { }

        protected virtual void OnResume() { }

        protected virtual void OnPause() { }

        protected virtual void OnDestroy() { }

        protected virtual void OnNewIntent(Intent intent) { }

        protected virtual void OnSaveInstanceState(Bundle outState) { }

        protected virtual void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data) { }

        // The host drives the lifecycle through these.
        internal void PerformCreate() => OnCreate(null);
        internal void PerformResume() { Resumed = true; OnResume(); ResumeFragments(true); }
        internal void PerformPause() { if (!Resumed) return; Resumed = false; ResumeFragments(false); OnPause(); }
        internal void PerformDestroy() { if (Destroyed) return; Destroyed = true; DestroyFragments(); OnDestroy(); }
        internal virtual void ResumeFragments(bool resume) { }
        internal virtual void DestroyFragments() { }
        internal void PerformNewIntent(Intent intent) => OnNewIntent(intent);
        void IResultTarget.DeliverResult(int requestCode, Result resultCode, Intent data) =>
            OnActivityResult(requestCode, resultCode, data);

        /// <summary>Stand-in only: the content view the Device prints (the decor view).</summary>
        public View ContentRoot => Decor;
    }

    public class ListActivity : Activity
    {
        ListView listView;

        public virtual IListAdapter ListAdapter
        {
            get => ListView.Adapter;
            set => ListView.Adapter = value;
        }

        public virtual ListView ListView
        {
            get
            {
                if (listView != null) return listView;
                listView = FindViewById<ListView>(AppResources.AndroidListId);
                // As onContentChanged does: "@android:id/empty" in the layout becomes the empty view.
                if (listView != null && FindViewById(AppResources.AndroidEmptyId) is View empty) listView.EmptyView = empty;
                if (listView == null)
                {
                    listView = new ListView(this) { Id = AppResources.AndroidListId };
                    Decor.RemoveAllViews();
                    Decor.AddView(listView);
                }
                listView.ItemClick += (s, e) => OnListItemClick(listView, e.View, e.Position, e.Id);
                return listView;
            }
        }

        public override void SetContentView(int layoutResID)
        {
            listView = null;
            base.SetContentView(layoutResID);
        }

        protected virtual void OnListItemClick(ListView l, View v, int position, long id) { }

        public virtual void SetSelection(int position) => ListView.SetSelection(position);
    }
}
