/*
 * Shows a four-page onboarding pager built from the guide_* drawables, with indicator dots taken
 * from the layout and an enter button shown on the last page. Bitmaps are decoded once in
 * OnCreate, kept in bitmaps, and recycled in OnDestroy. Swipes reach SetCurDot through
 * OnPageSelected, while dot taps move the pager and the dot directly, and SetCurDot keeps
 * currentIndex and the enabled dot in step. Tapping enter stores IsShowGuide as "false", then
 * opens HomeActivity if the local login succeeds, or clears the token and opens LoginActivity, and
 * finishes.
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
using System.Collections.Generic;
using DrariVio.Common;
using DrariVio.Services;

namespace DrariVio.Activities
{
	[Activity (Label = "@string/ApplicationName", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, Theme="@android:style/Theme.Light.NoTitleBar")]			
	public class GuideActivity : BaseActivity, ViewPager.IOnPageChangeListener
	{
		/// <summary>
		/// Same shape as the attachment viewer's adapter: pages are the prebuilt views themselves,
		/// removed from and re-added to the container as they leave and enter range.
		/// </summary>
		public class ViewPagerAdapter : PagerAdapter
		{

			List<View> views;

			public ViewPagerAdapter (List<View> views)
			{
				this.views = views;
			}

			public override void DestroyItem (ViewGroup container, int position, Java.Lang.Object @object)
			{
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
		/// Page order and count come from this array; bitmaps, dots and the last-page check all use
		/// its Length.
		/// </summary>
		private static readonly int[] pics = {Resource.Drawable.guide_one, Resource.Drawable.guide_two, Resource.Drawable.guide_three, Resource.Drawable.guide_four};

		ViewPager vp;
		ViewPagerAdapter vpAdapter;
		List<View> views;
		private Bitmap[] bitmaps = new Bitmap[pics.Length];

		private ImageView[] dots;
		private int currentIndex;
		ImageView imgEnter;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.Guide);

			imgEnter = this.FindViewById<ImageView> (Resource.Id.imgEnter);
			imgEnter.Click += async delegate {
				Utility.SetSetting("IsShowGuide", "false");
				if (await RepositoryService.LocalLogin())
				{
					StartActivity(typeof(HomeActivity));
				}
				else
				{
					RepositoryService.Token = null;
					StartActivity(typeof(LoginActivity));
				}
				// Finish runs after the next activity starts, so Back from it does not return to
				// the guide.
				Finish();
			};
			views = new List<View> ();

			// Each page is sized to the full display in pixels rather than to its parent.
			LinearLayout.LayoutParams mParams = new LinearLayout.LayoutParams (Application.Context.Resources.DisplayMetrics.WidthPixels, Application.Context.Resources.DisplayMetrics.HeightPixels);
			for (int i = 0; i < pics.Length; i++) {
				var image = new ImageView (this);
				image.LayoutParameters = mParams;
				bitmaps [i] = ImageHelper.ReadBitMap (this, pics [i]);
				image.SetImageBitmap (bitmaps [i]);
				views.Add (image);
			}

			vp = FindViewById<ViewPager> (Resource.Id.viewpager);
			vpAdapter = new ViewPagerAdapter (views);
			vp.Adapter = vpAdapter;
			vp.SetOnPageChangeListener (this);

			initDots ();
		}

		protected override void OnDestroy ()
		{
			base.OnDestroy ();

			for (int i = 0; i < bitmaps.Length; i++) {
				if (!bitmaps [i].IsRecycled) {
					bitmaps [i].Recycle ();
					GC.Collect ();
				}
			}
		}

		private void initDots ()
		{
			LinearLayout mDots = FindViewById<LinearLayout> (Resource.Id.dotsLayout);

			dots = new ImageView[pics.Length];

			for (int i = 0; i < pics.Length; i++) {
				// The dots are the first pics.Length children of the dots layout, so that layout
				// must hold at least four ImageViews in page order.
				dots [i] = (ImageView)mDots.GetChildAt (i);
				dots [i].Enabled = false;
				dots [i].Click += Dot_Click;
				// Tag holds the page index that Dot_Click reads back.
				dots [i].Tag = i;
			}

			currentIndex = 0;
			dots [currentIndex].Enabled = true;


		}

		private void Dot_Click (object sender, EventArgs e)
		{
			// Setting CurrentItem makes the pager raise OnPageSelected, which calls SetCurDot as
			// well; whichever call comes second returns early because currentIndex already equals
			// position.
			int position = (int)((ImageView)sender).Tag;
			SetCurView (position);
			SetCurDot (position);
		}

		private void SetCurView (int position)
		{
			if (position < 0 || position >= pics.Length) {
				return;
			}

			vp.CurrentItem = position;
		}

		private void SetCurDot (int positon)
		{
			// Returning when the position is unchanged keeps it from disabling the dot it has just
			// enabled.
			if (positon < 0 || positon > pics.Length - 1 || currentIndex == positon) {
				return;
			}

			dots [positon].Enabled = true;
			dots [currentIndex].Enabled = false;

			currentIndex = positon;


			// Example: with four pics, position 3 shows the enter button and positions 0 to 2 hide
			// it; until the page first changes, the button keeps its layout visibility.
			if (positon == pics.Length - 1) {
				imgEnter.Visibility = ViewStates.Visible;
			} else {
				imgEnter.Visibility = ViewStates.Gone;
			}

		}

		#region implemented abstract members of IOnPageChangeListener

		public void OnPageScrollStateChanged (int state)
		{
		}

		public void OnPageScrolled (int position, float positionOffset, int positionOffsetPixels)
		{
		}

		public void OnPageSelected (int position)
		{
			SetCurDot (position);
		}
		#endregion
	}
}
