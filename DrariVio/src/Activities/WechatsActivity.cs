/*
 * Lists WeChat accounts as rows with generated QR codes and lets the user share the doctor's QR
 * code link. OnCreate loads the doctor, builds the list adapter over WeChatsDataSource, keeps
 * doctor.QrCode in url and builds the share text from the doctor's name; every share action reads
 * these two fields. Tapping the share button opens a bottom popup whose buttons send through WX
 * chat or timeline, send an SMS, copy the link or open it in a browser, and each one closes the
 * popup. The PopupWindow is created once and reused, with new content on each tap.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using DrariVio.DataSources;
using DrariVio.UserControl;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using DrariVio.Common;
using DrariVio.Models;
using DrariVio.Services;
using Com.Tencent.MM.Sdk.Openapi;
using Android.Util;
using Android.Text;
using Android.Graphics.Drawables;
using Android.Net;
using Android.OS;

namespace DrariVio.Activities
{
    [Activity(Label = "@string/ApplicationName", ScreenOrientation = ScreenOrientation.Portrait, Theme = "@android:style/Theme.Light.NoTitleBar")]
    public class WechatsActivity : BaseListActivity
    {
        /// <summary>
        /// WX API handle from Utility.GetWXAPI, used by both WX share handlers.
        /// </summary>
        private IWXAPI api;
        /// <summary>
        /// Created on the first share tap and kept for the activity's life; every popup action
        /// dismisses it.
        /// </summary>
        private PopupWindow mpopupWindow = null;
        private ImageButton btShare;
        /// <summary>
        /// The doctor's QR code link, set in OnCreate; the popup actions share, copy and open it.
        /// </summary>
        private string url;

        private InternalAdapter Adapter { get; set; }
        private string _shareDescription;


       
        protected override void OnCreate(Bundle bundle)
        {
            this.SetContentView(Resource.Layout.Wechats);
            base.OnCreate(bundle);

            // The whole title bar acts as a back button.
            FindViewById<RelativeLayout>(Resource.Id.title_bar).Click += (s, e) => { OnBackPressed(); };

            var doctor = RepositoryService.GetDoctor();
            // The same adapter is kept in both ListAdapter and the Adapter property.
            this.ListAdapter = this.Adapter = new InternalAdapter()
            {
                DataSource = new WeChatsDataSource()
            };

            url = doctor.QrCode;

            FindViewById<LinearLayout>(Resource.Id.add_patient).Click += (s, e) =>
            {
                var intent = new Intent(this, typeof(AddPatientActivity));
                this.StartActivity(intent);
            };


            btShare = FindViewById<ImageButton>(Resource.Id.share);
            btShare.Click += btShare_Click;

            api = Utility.GetWXAPI(this);

            AnalyticsService.OnEvent("EnterQRCode");
            // Built once here; the SMS and WX shares send it as the description.
            _shareDescription = string.Format("你好，我是{0}医生，这是我的微信号，即刻与我在线咨询吧~", doctor.Name);
        }


        private void btShare_Click(object sender, EventArgs e)
        {
            // A new content view is inflated on each tap, so its click handlers attach to fresh
            // views and do not stack up.
            View contentView = View.Inflate(this.ApplicationContext, Resource.Layout.wechats_share, null);

            ImageView ivWecat = contentView.FindViewById<ImageView>(Resource.Id.ivWecat);
            ImageView ivSMS = contentView.FindViewById<ImageView>(Resource.Id.iv_sms);
            ImageView ivFriendsCircle = contentView.FindViewById<ImageView>(Resource.Id.ivFriendsCircle);
            ImageView ivCopyLink = contentView.FindViewById<ImageView>(Resource.Id.ivCopyLink);
            ImageView ivLook = contentView.FindViewById<ImageView>(Resource.Id.ivLook);
            TextView tvCancel = contentView.FindViewById<TextView>(Resource.Id.tvCancel);

            ivWecat.Click += ivWecat_Click;
            ivFriendsCircle.Click += ivFriendsCircle_Click;
            ivSMS.Click += ivSMS_Click;

            ivCopyLink.Click += delegate(object s1, EventArgs e11)
            {

                // Uses the older Android.Text.ClipboardManager, which takes plain text through its
                // Text property.
                Android.Text.ClipboardManager clipboard = (Android.Text.ClipboardManager)Application.Context.GetSystemService(Context.ClipboardService);
                clipboard.Text = url;

                Toast.MakeText(this, "链接复制成功！", ToastLength.Short).Show();

                mpopupWindow.Dismiss();
            };
            ivLook.Click += delegate(object s2, EventArgs e22)
            {
                Intent intent = new Intent(Intent.ActionView);
                intent.SetData(Android.Net.Uri.Parse(url));
                StartActivity(intent);

                mpopupWindow.Dismiss();
            };
            tvCancel.Click += delegate(object s3, EventArgs e23)
            {
                mpopupWindow.Dismiss();
            };
            // A tap on the content view itself closes the popup, so the full-screen backdrop works
            // as a dismiss area.
            contentView.Click += delegate(object s4, EventArgs e45)
            {
                mpopupWindow.Dismiss();
            };

            Animation anim = AnimationUtils.LoadAnimation(this.ApplicationContext, Resource.Animation.dialog_main_show_amination);
            contentView.StartAnimation(anim);

            LinearLayout ll_popup = contentView.FindViewById<LinearLayout>(Resource.Id.ll_popup);
            ll_popup.StartAnimation(AnimationUtils.LoadAnimation(this.ApplicationContext, Resource.Animation.push_bottom_in));
            // Only the first tap builds the window; later taps reuse it and only swap its
            // ContentView.
            if (mpopupWindow == null)
            {
                mpopupWindow = new PopupWindow(this);

                mpopupWindow.Width = ViewGroup.LayoutParams.MatchParent;
                mpopupWindow.Height = ViewGroup.LayoutParams.MatchParent;
                // The popup gets a non-null background, and with Focusable and OutsideTouchable
                // set it can respond to touches outside it and to the back key.
                mpopupWindow.SetBackgroundDrawable(new BitmapDrawable());

                mpopupWindow.Focusable = true;
                mpopupWindow.OutsideTouchable = true;
            }

            mpopupWindow.ContentView = contentView;
            // btShare only supplies the window token; with match-parent size the popup covers the
            // screen, aligned to the bottom.
            mpopupWindow.ShowAtLocation(btShare, GravityFlags.Bottom, 0, 0);
            mpopupWindow.Update();
        }

        private void ivSMS_Click(object sender, EventArgs e)
        {
            Utility.SendSMS(this, url, _shareDescription);
            AnalyticsService.OnEvent("ShareQRCode");
            mpopupWindow.Dismiss();
        }

        private async void ivWecat_Click(object sender, EventArgs e)
        {
            // The second argument picks the WX target, 0 here and 1 in ivFriendsCircle_Click, and
            // that is the only difference between the two handlers. A non-null result is a
            // message, toasted after the popup closes.
            var shareResult = await Utility.SendWX(api, 0, url, "Wechats", "欢迎关注我的微信", _shareDescription);

            AnalyticsService.OnEvent("ShareQRCode");
            mpopupWindow.Dismiss();
            if (shareResult != null)
            {
                Toast.MakeText(this, shareResult, ToastLength.Short).Show();
            }
        }


        private async void ivFriendsCircle_Click(object sender, EventArgs e)
        {
            var shareResult = await Utility.SendWX(api, 1, url, "Wechats", "欢迎关注我的微信", _shareDescription);
            AnalyticsService.OnEvent("ShareQRCode");

            mpopupWindow.Dismiss();
            if (shareResult != null)
            {
                Toast.MakeText(this, shareResult, ToastLength.Short).Show();
            }
        }

        /// <summary>
        /// Each Wechat row shows its name and a QR code made from WechatUrl, 200 dp square after
        /// conversion to pixels.
        /// </summary>
        private class InternalAdapter : BasicListAdapter<Wechat>
        {
            protected override int LayoutId
            {
                get { return Resource.Layout.WechatsItem; }
            }

            public override void SetView(int position, Wechat item, View view)
            {
                view.FindViewById<TextView>(Resource.Id.name).Text = item.WechatName;
                // The bitmap is generated again each time a row is bound.
                view.FindViewById<ImageView>(Resource.Id.qrcode).SetImageBitmap(ImageHelper.GenerateQRCodeBitmap(item.WechatUrl, Utility.DpToPx(200), Utility.DpToPx(200)));
            }
        }
    }
}
