using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using DrariVio.Common;
using DrariVio.DataSources;
using DrariVio.Models;
using DrariVio.Services;

namespace DrariVio.Activities
{
    /// <summary>
    /// A patient's attachments, one tab per PatientAttachmentCatalog (1..5); a tap opens the
    /// attachment full-screen.
    /// </summary>
    [Activity(Label = "@string/ApplicationName", Theme = "@android:style/Theme.Light.NoTitleBar", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class PatientAttachmentsActivity : BaseViewPagerActivity
    {
        private Patient _patient;
        private readonly List<InternalAdapter> _adapters = new List<InternalAdapter>();

        protected override List<string> Items
        {
            get { return new List<string> { "资料1", "资料2", "资料3", "资料4", "资料5" }; }
        }

        protected override int LayoutId { get { return Resource.Layout.PatientAttachment; } }

        protected override async void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            _patient = await RepositoryService.GetPatient(Intent.GetIntExtra("PatientId", -1));
            if (_patient == null)
            {
                Toast.MakeText(this, "网络连接错误，请稍后重试！", ToastLength.Short).Show();
                Finish();
                return;
            }
            Init();
            // The pages fill from the local database; a sync that brings attachments reloads them.
            RepositoryService.PatientAttachmentsChanged += AttachmentsChanged;
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            RepositoryService.PatientAttachmentsChanged -= AttachmentsChanged;
        }

        private void AttachmentsChanged(object sender, EventArgs e)
        {
            foreach (var adapter in _adapters)
                adapter.DataSource.Reload();
        }

        protected override void AddListViewItem(View view1, int index, int catalog)
        {
            var adapter = new InternalAdapter
            {
                DataSource = new PatientAttachmentDataSource
                {
                    Patient = _patient,
                    Catalog = (PatientAttachmentCatalog)catalog
                }
            };
            _adapters.Add(adapter);
            var listView = view1.FindViewById<ListView>(Resource.Id.list);
            listView.Adapter = adapter;
            listView.ItemClick += (sender, e) =>
            {
                var intent = new Intent(this, typeof(AttachmentImageActivity));
                intent.PutExtra("AttachmentId", adapter[e.Position].Id);
                StartActivity(intent);
            };
        }

        private class InternalAdapter : BasicListAdapter<PatientAttachment>
        {
            protected override int LayoutId { get { return Resource.Layout.PatientAttachmentItem; } }

            public override void SetView(int position, PatientAttachment item, View view)
            {
                view.FindViewById<ImageView>(Resource.Id.ivImage).SetImageSource(item.ImageUrl);
                view.FindViewById<TextView>(Resource.Id.tvDescription).Text = item.Description;
                view.FindViewById<TextView>(Resource.Id.tvDate).Text = item.Date != null ? ((DateTime)item.Date).ToString("yyyy年MM月dd日") : "";
            }
        }
    }
}
