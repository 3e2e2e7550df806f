/*
 * Shows a full-screen, swipeable gallery of the attachments that share the patient and Catalog of
 * the attachment whose id arrives in the intent extra "AttachmentId". OnCreate loads that
 * attachment and its siblings from the local database, builds one empty ImageView per attachment,
 * and hands them to the nested pager adapter. Each page selection moves the indicator dot and
 * fills the description and date labels. It then downloads the image for that page only and wraps
 * the view in a PhotoViewAttacher, which the download button and the tap-to-close handler both
 * read.
 */
using System;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Runtime;
using Android.Support.V4;
using Android.Support.V4.View;
using Android.Graphics;
using Android.Graphics.Drawables;
using System.Collections.Generic;
using DrariVio.Common;
using DrariVio.Services;
using SQLite;
using System.Linq;

namespace DrariVio.Activities
{
	[Activity (Label = "@string/ApplicationName", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, Theme="@android:style/Theme.Light.NoTitleBar.Fullscreen")]			
	public class AttachmentImageActivity : BaseActivity, ViewPager.IOnPageChangeListener
	{
		/// <summary>
		/// Pages over a fixed list of prebuilt views; the pager's object for each position is the
		/// view itself, so IsViewFromObject is a plain reference comparison.
		/// </summary>
		public class ViewPagerAdapter : PagerAdapter
		{
			public List<View> views;

			public ViewPagerAdapter (List<View> views)
			{
				this.views = views;
			}

			public override void DestroyItem (ViewGroup container, int position, Java.Lang.Object @object)
			{
				// Removing the view lets InstantiateItem add the same instance again when the page
				// comes back into range.
				container.RemoveView (views [position]);
			}

			public override void FinishUpdate (View arg0)
			{

			}

			public override int Count {
				get {
					if (views != null) {
						return views.Count;
					}
					return 0;
				}
			}

			public override Java.Lang.Object InstantiateItem (ViewGroup container, int position)
			{
				container.AddView (views [position], 0);
				return views [position];
			}

			public override bool IsViewFromObject (View view, Java.Lang.Object @object)
			{
				return view == @object;
			}

			public override void RestoreState (IParcelable state, Java.Lang.ClassLoader loader)
			{

			}

			public override IParcelable SaveState ()
			{
				return null;
			}

			public override void StartUpdate (View arg0)
			{

			}
		}

		/// <summary>
		/// With more attachments than this, or fewer than two, no indicator dots are built and
		/// SetCurDot returns without touching dots.
		/// </summary>
		private const int MAX_DOTS_COUNT = 20;
		List<Models.PatientAttachment> _attachments;
		ViewPager vp;
		ViewPagerAdapter vpAdapter;
		List<View> views;
		List<ImageView> dots;
		/// <summary>
		/// Index of the page whose dot is enabled; SetCurDot reads it before OnPageSelected
		/// overwrites it.
		/// </summary>
		private int currentIndex;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
            SetContentView(Resource.Layout.AttachmentImage);

			//Create your application here
			this.FindViewById<RelativeLayout> (Resource.Id.layTitle).Click += delegate {
				OnBackPressed();
			};
			this.FindViewById<ImageButton> (Resource.Id.ibtDownload).Click+=ibtDownload_Click;

			int currentId= Intent.GetIntExtra ("AttachmentId",-1);
			Models.PatientAttachment currentAttachment;
			using (var conn = DbService.GetConnection ()) {
				currentAttachment = DbService.GetAttachment (conn, currentId);
				// Only attachments of the same patient with the same Catalog as the opened one are
				// paged through.
				_attachments = DbService.GetPatientAttachments (conn, currentAttachment.PatientId).Where (a => a.Catalog == currentAttachment.Catalog).ToList ();
			}

			// initDots reads _attachments, so it has to run after the query.
			initDots ();
			views = new List<View> ();
			LinearLayout.LayoutParams mParams = new LinearLayout.LayoutParams (LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.MatchParent);

			for (int i = 0; i < _attachments.Count; i++) {
				var image = new ImageView (this);
				image.LayoutParameters = mParams;
				views.Add (image);
			}

			vp = FindViewById<ViewPager> (Resource.Id.viewpager);

			vpAdapter = new ViewPagerAdapter (views);

			vp.Adapter = vpAdapter;

			vp.SetOnPageChangeListener (this);

			currentIndex = _attachments.IndexOf (currentAttachment);

			vp.CurrentItem = currentIndex;
			// Setting CurrentItem to 0 on a fresh pager selects no new page, so OnPageSelected is
			// called by hand to load the first image; for any other index the pager raises it
			// itself.
			if (currentIndex == 0) {
				OnPageSelected (0);
			}
		}

		void ibtDownload_Click (object sender, EventArgs e)
		{
			// Saves the bitmap of whichever view the latest PhotoViewAttacher wraps, under a new
			// GUID file name so repeated saves get distinct files.
			if (mAttacher != null && mAttacher.ImageView != null && mAttacher.ImageView.Drawable != null) {
				var fileName = Guid.NewGuid ().ToString () + ".jpg";
				var bitmapDrawable = (BitmapDrawable)mAttacher.ImageView.Drawable;
				ImageHelper.SaveBitmap (bitmapDrawable.Bitmap, Utility.GetImageSavePath (fileName), -1, -1);
				Toast.MakeText (this, "图片已保存至VZhenImage文件夹", ToastLength.Long).Show ();
			} else {
				Toast.MakeText (this, "图片保存失败，请重试", ToastLength.Short).Show ();
			}
		}

		protected override void OnDestroy ()
		{
			base.OnDestroy ();

			for (int i = 0; i < views.Count; i++) {
				var v = views [i] as ImageView;
				v.DestroyDrawingCache ();
			}

			GC.Collect ();
		}

		private void initDots ()
		{
			if (_attachments.Count > MAX_DOTS_COUNT || _attachments.Count < 2) {
				return;
			}

			LinearLayout mDots = this.FindViewById<LinearLayout> (Resource.Id.layDot);
			dots = new List<ImageView> ();
			// Each dot is 5 dp square with an 8 dp left gap, and all dots share this one
			// LayoutParams instance.
			LinearLayout.LayoutParams mParams = new LinearLayout.LayoutParams (Utility.DpToPx (5), Utility.DpToPx (5));
			mParams.Gravity = Android.Views.GravityFlags.CenterVertical;
			mParams.LeftMargin = Utility.DpToPx (8);

			for (int i = 0; i < _attachments.Count; i++) {
				var image = new ImageView (this);
				image.LayoutParameters = mParams;
				image.Clickable = true;
				image.SetImageResource (Resource.Drawable.dot);
				// All dots start disabled; SetCurDot marks the current page by enabling its dot
				// and disabling the previous one.
				image.Enabled = false;
				image.Tag = i;
				mDots.AddView (image);
				dots.Add (image);
			}
		}

		public void OnPageScrollStateChanged (int state)
		{
		}

		public void OnPageScrolled (int position, float positionOffset,  int positionOffsetPixels)
		{
		}

		public void OnPageSelected (int position)
		{
			SetCurDot (position);
			// The neighbour indices are passed only so SetCurViewImg can drop their drawing
			// caches; they may be -1 or Count, which it range-checks.
			SetCurViewImg (position,position+1,position -1);
			// Updated after SetCurDot so that it still points at the old dot when that dot is
			// disabled.
			currentIndex = position;
		}

		private void SetCurDot (int positon)
		{
			if (positon < 0
				|| positon > _attachments.Count - 1
				|| _attachments.Count > MAX_DOTS_COUNT
				|| _attachments.Count < 2) {
				return;
			}

			dots [currentIndex].Enabled = false;
			dots [positon].Enabled = true;
		}

		/// <summary>
		/// Callers do not wait on this async void method, so a fast swipe can start several
		/// downloads, each writing into its own page's view by index.
		/// </summary>
		async void SetCurViewImg (int currIndex, int nextIndex, int prevIndex)
		{
			var attachment = _attachments [currIndex];
            ((TextView)FindViewById(Resource.Id.txtAttachmentDescription)).Text = attachment.Description;
            ((TextView)FindViewById(Resource.Id.txtAttachmentDate)).Text = attachment.CreateTime != null ? ((DateTime)attachment.CreateTime).ToString("yyyy年MM月dd日") : "";      

            this.AndHUDCanBack("正在下载……");
			// The image URL gets the suffix "@1440w" appended before the download.
			var bitmap = await ImageHelper.GetImageSource (attachment.ImageUrl + "@1440w", -1, -1, -1);

			AndroidHUD.AndHUD.Shared.Dismiss(this);

			if (bitmap != null) {
				// The bitmap is applied on the main thread and mAttacher is replaced with one for
				// this page, so the download button and tap handler act on the last image to
				// finish loading.
				Utility.RunOnMainThred(delegate {
					((ImageView)((ViewPagerAdapter)vp.Adapter).views[currIndex]).SetImageBitmap(bitmap);
					mAttacher = new UK.CO.Senab.Photoview.PhotoViewAttacher(((ViewPagerAdapter)vp.Adapter).views[currIndex] as ImageView);
					mAttacher.ViewTap -= mAttacher_ViewTap;
					mAttacher.ViewTap += new EventHandler<UK.CO.Senab.Photoview.PhotoViewAttacher.ViewTapEventArgs>(mAttacher_ViewTap);
                });
			} else {
				Toast.MakeText (this, "图片获取失败！", ToastLength.Short).Show ();
			}

			// Example: with 3 attachments and position 2, nextIndex is 3 and fails the check, so
			// only views[1] has its cache dropped.
			if (nextIndex >= 0 && nextIndex < _attachments.Count) {
				var n = views [nextIndex] as ImageView;
				n.DestroyDrawingCache ();
			}
			if (prevIndex >= 0 && prevIndex < _attachments.Count) {
				var p = views [prevIndex] as ImageView;
				p.DestroyDrawingCache ();
			}

			GC.Collect ();
		}

		UK.CO.Senab.Photoview.PhotoViewAttacher mAttacher;

		/// <summary>
		/// A tap on the displayed image closes the activity, the same as tapping the title bar.
		/// </summary>
		void mAttacher_ViewTap (object sender, UK.CO.Senab.Photoview.PhotoViewAttacher.ViewTapEventArgs e)
		{
			OnBackPressed ();
		}
	}
}
