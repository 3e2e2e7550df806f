/*
 * Shows the image messages of one record in a full-screen pager, opening at the chat whose id
 * arrives in the RecordChatId extra. OnCreate reads that chat and the image chats of the same
 * record from the local database. It builds one empty ImageView per chat and passes them to
 * AttachmentImageActivity's pager adapter. Each page selection downloads that page's image, puts
 * it into the page and, if the page is still shown, wraps it in a PhotoViewAttacher for zooming;
 * the dot indicator moves at the same time. The current attacher is shared with the download
 * button, which saves its bitmap, and with its tap handler, which closes the screen.
 */
namespace DrariVio.Activities
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Android.App;
    using Android.Content;
    using Android.Content.PM;
    using Android.Graphics;
    using Android.Graphics.Drawables;
    using Android.OS;
    using Android.Support.V4.View;
    using Android.Views;
    using Android.Widget;
    using DrariVio.Common;
    using DrariVio.Models;
    using DrariVio.UserControl;
    using DrariVio.Services;
    using UK.CO.Senab.Photoview;

    [Activity(Label = "@string/ApplicationName", Theme = "@android:style/Theme.Light.NoTitleBar.Fullscreen", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ImageChatsActivity : BaseActivity, ViewPager.IOnPageChangeListener
    {
        #region 字段

        /// <summary>
        /// Dots are drawn only for 2 to 20 images. Outside that range, dots stays null and
        /// SetCurDot returns early.
        /// </summary>
        private const int MAX_DOTS_COUNT = 20;

        private List<RecordChat> _recordChats;
        private ViewPager vp;
        private AttachmentImageActivity.ViewPagerAdapter vpAdapter;

        private List<View> views;
        /// <summary>  
        ///  底部小点图片  
        /// </summary>
		List<ImageView> dots;

        /// <summary>  
        ///  记录当前选中位置  
        /// </summary>
		int currentIndex;

        /// <summary>
        /// This is the attacher of the page last loaded while shown. It is replaced in
        /// SetCurViewImg and read by the download button.
        /// </summary>
        private PhotoViewAttacher mAttacher;

        #endregion

        #region 生命周期管理

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            this.SetContentView(Resource.Layout.ImageChatsActivity);

            var rlRoot = this.FindViewById<RelativeLayout>(Resource.Id.rlRoot);
            rlRoot.Click += (sender, e) => this.OnBackPressed();
            var ibtDownload = this.FindViewById<ImageButton>(Resource.Id.ibtDownload);
            ibtDownload.Click += ibtDownload_Click;

            var currentChatId = this.Intent.GetIntExtra("RecordChatId", -1);
            RecordChat currentChat;
            using (var conn = DbService.GetConnection())
            {
                currentChat = conn.GetRecordChat(currentChatId);
                // The pager index is a position in this filtered list of image chats, not in all
                // chats of the record.
                this._recordChats = conn.GetRecordChats(currentChat.RecordId).Where(c => c.ContentType == RecordChatContentType.Image).ToList();
            }          

            this.initDots();

            this.views = new List<View>();

            var layout = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);

            for (int i = 0; i < this._recordChats.Count; i++)
            {
                var chat = new ImageView(this);
                chat.LayoutParameters = layout;
                this.views.Add(chat);
            }

            this.vp = this.FindViewById<ViewPager>(Resource.Id.vp);
            this.vpAdapter = new AttachmentImageActivity.ViewPagerAdapter(this.views);
            this.vp.Adapter = this.vpAdapter;
            // The listener is attached before CurrentItem is set, so moving to a non-zero start
            // page fires OnPageSelected.
            this.vp.SetOnPageChangeListener(this);
            // For example, if the opened chat is the third image of the record, the pager starts
            // at index 2.
            this.currentIndex = this._recordChats.IndexOf(currentChat);
            this.vp.CurrentItem = this.currentIndex;
            // Setting CurrentItem to 0 on a new pager is no change and fires no selection, so page
            // 0 is loaded by calling OnPageSelected directly.
            if (this.currentIndex == 0)
            {
                this.OnPageSelected(0);
            }

        }

        void ibtDownload_Click(object sender, EventArgs e)
        {
            if (mAttacher != null && mAttacher.ImageView != null && mAttacher.ImageView.Drawable != null)
            {
                // A fresh GUID name gives each save its own file. The drawable is read as a
                // BitmapDrawable, as set by SetImageBitmap.
                var fileName = Guid.NewGuid().ToString() + ".jpg";
                var bd = (BitmapDrawable)mAttacher.ImageView.Drawable;
                ImageHelper.SaveBitmap(bd.Bitmap, Utility.GetImageSavePath(fileName), -1, -1);
                Toast.MakeText(this, "图片已保存至VZhenImage文件夹", ToastLength.Long).Show();
            }
            else
            {
                Toast.MakeText(this, "图片保存失败，请重试", ToastLength.Short).Show();
            }
        }



        protected override void OnDestroy()
        {
            base.OnDestroy();
            // Releases the drawing cache of every page view before a forced collection.
            for (int i = 0; i < this.views.Count; i++)
            {
                var image = (ImageView)this.views[i];
                image.DestroyDrawingCache();
            }
            GC.Collect();
        }

        #endregion

        #region Methods

        private void initDots()
        {
            // Uses the same 2 to 20 range that SetCurDot checks, so dots exists whenever it is
            // indexed.
            if (this._recordChats.Count > MAX_DOTS_COUNT || this._recordChats.Count < 2)
            {
                return;
            }

            var ll = this.FindViewById<LinearLayout>(Resource.Id.llDot);

            this.dots = new List<ImageView>();

            // 5dp square dots placed 8dp apart, all sharing one layout parameter object.
            var lp = new LinearLayout.LayoutParams(Utility.DpToPx(5), Utility.DpToPx(5));
            lp.Gravity = GravityFlags.CenterVertical;
            lp.LeftMargin = Utility.DpToPx(8);

            for (int i = 0; i < this._recordChats.Count; i++)
            {
                var dot = new ImageView(this);
                dot.LayoutParameters = lp;
                dot.Clickable = true;
                dot.SetImageResource(Resource.Drawable.point_light);
                // Every dot starts disabled and tagged with its index; SetCurDot enables the
                // current one.
                dot.Enabled = false;
                dot.Tag = i;
                ll.AddView(dot);
                this.dots.Add(dot);
            }
        }


        public void OnPageScrollStateChanged(int state) { }
        public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels) { }
        public void OnPageSelected(int position)
        {
            // Order matters: SetCurDot disables the dot at the old currentIndex, so currentIndex
            // is updated only afterwards.
            this.SetCurDot(position);
            this.SetCurViewImg(position, position + 1, position - 1);
            this.currentIndex = position;
        }

        private void SetCurDot(int positon)
        {
            if (positon < 0 || positon > this._recordChats.Count - 1 || this._recordChats.Count > MAX_DOTS_COUNT || this._recordChats.Count < 2)
            {
                return;
            }

            this.dots[this.currentIndex].Enabled = false;
            this.dots[positon].Enabled = true;
        }

        private async void SetCurViewImg(int currIndex, int nextIndex, int prevIndex)
        {
            var recordChat = this._recordChats[currIndex];
            Action action = null;
            this.AndHUDCanBack("正在加载……");
            var bitmap = await ImageHelper.GetImageSource(recordChat.Content + "@1440w");
            AndroidHUD.AndHUD.Shared.Dismiss(this);

            if (bitmap == null)
            {
                Toast.MakeText(this, "图片获取失败！", ToastLength.Short).Show();
            }
            else
            {
                // The bitmap goes into the page it was requested for; the attacher is bound only
                // if that page is still the one shown.
                action = () =>
                {
                    ((ImageView)((AttachmentImageActivity.ViewPagerAdapter)this.vp.Adapter).views[currIndex]).SetImageBitmap(bitmap);

                    if (this.vp.CurrentItem != currIndex)
                    {
                        return;
                    }

                    this.mAttacher = new PhotoViewAttacher(((ImageView)((AttachmentImageActivity.ViewPagerAdapter)this.vp.Adapter).views[currIndex]));
                    // Removing before adding keeps the tap handler subscribed once.
                    mAttacher.ViewTap -= mAttacher_ViewTap;
                    mAttacher.ViewTap += mAttacher_ViewTap;
                };
                // Android views may be changed only on the UI thread, so the update goes through
                // Utility.RunOnMainThred.
                Utility.RunOnMainThred(action);
            }

            if (nextIndex >= 0 && nextIndex < this._recordChats.Count)
            {
                var nextImage = this.views[nextIndex];
                ((ImageView)nextImage).DestroyDrawingCache();
            }
            if (prevIndex >= 0 && prevIndex < this._recordChats.Count)
            {
                var prevImage = this.views[prevIndex];
                ((ImageView)prevImage).DestroyDrawingCache();
            }

            GC.Collect();
        }

        /// <summary>
        /// Tapping the zoomed image closes the viewer, like tapping the root layout.
        /// </summary>
        private void mAttacher_ViewTap(object sender, PhotoViewAttacher.ViewTapEventArgs e)
        {
            this.OnBackPressed();
        }

        #endregion
    }
}
