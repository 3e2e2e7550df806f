/*
 * Shows the signed-in doctor's profile and settings page and lets the doctor change the avatar,
 * toggle schedule reminders, check for updates, call support and log out. Profile data is read
 * from RepositoryService once when the view is created, while the update badge is refreshed on
 * every resume. Changing the avatar is a chain of activity results: the popup starts a gallery
 * pick or camera capture with request code CROP, OnActivityResult hands that image to cropImage,
 * which restarts with CROP_PICTURE, and that second result uploads the cropped file and updates
 * the profile. Temporary file names pass between these steps through the TempAvatar and
 * TempCropImage settings.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Provider;
using Android.Support.V4.App;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using DrariVio.Common;
using DrariVio.Models;
using DrariVio.Services;
using DrariVio.UserControl;
using System;
using System.Linq;
using Java.IO;
using Android.Net;
using Com.Umeng.Update;
using Android.Graphics;
using Com.Umeng.Analytics;
using AndroidHUD;
using System.IO;

namespace DrariVio.Activities
{
    public class SettingsFragment : BaseFragment
    {
        /// <summary>
        /// Request code shared by the gallery pick and the camera capture, so both results enter
        /// the same branch of OnActivityResult; CROP_PICTURE marks the result of the crop activity.
        /// </summary>
        private const int CROP = 0;
        private const int CROP_PICTURE = 1;
        /// <summary>
        /// Created on the first avatar tap and then reused; each tap gives it a freshly inflated
        /// content view.
        /// </summary>
        PopupWindow mpopupWindow;
        CircleImageView _ivAvatar;
               
        public override View OnCreateView(LayoutInflater inflater, ViewGroup p1, Bundle p2)
        {
            // Inflating with a null root means the layout's root element gets no parent layout
            // params at this point.
            return inflater.Inflate(Resource.Layout.fragment_settings, null);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            //微信号
            View.FindViewById<LinearLayout>(Resource.Id.rlWechat).Click += (sender, e)
                =>
                StartActivity(new Intent(Activity, typeof(WechatsActivity)));
          
            //获取医生信息
            Doctor dcoctor = RepositoryService.GetDoctor();

            //设置头像
            _ivAvatar = View.FindViewById<CircleImageView>(Resource.Id.ivAvatar);
            _ivAvatar.Click += ivAvatar_Click;
            // Avatar URLs that contain the host name below are loaded unchanged, and any other URL
            // is loaded with "@150w" appended; a null or empty value falls back to the bundled
            // default drawable. Posting the load queues it on the view's UI message queue instead
            // of running it inside OnViewCreated.
            if (!string.IsNullOrEmpty(dcoctor.Avatar))
            {
                if (dcoctor.Avatar.Contains("static.taltadex.com"))
                {
                    _ivAvatar.Post(() =>
                    {
                        ImageHelper.SetImageSource(_ivAvatar, dcoctor.Avatar);
                    });
                }
                else
                {
                    _ivAvatar.Post(() =>
                    {
                        ImageHelper.SetImageSource(_ivAvatar, dcoctor.Avatar + "@150w");
                    });
                }
            }
            else
            {
                _ivAvatar.SetImageResource(Resource.Drawable.img_avatar_men);
            }

            //姓名
            View.FindViewById<TextView>(Resource.Id.tvName).Text = dcoctor.Name;

            //职称
            View.FindViewById<TextView>(Resource.Id.tvPosition).Text = string.Format("职称：{0}", dcoctor.Position ?? "无");

            //科室
            View.FindViewById<TextView>(Resource.Id.tvDep).Text = string.Format("科室：{0}", dcoctor.Department ?? "无");

            //标签
            View.FindViewById<RelativeLayout>(Resource.Id.rlTags).Click += (sender, e) =>
                    StartActivity(new Intent(Activity, typeof(TagsActivity)));

            //个人微站
            View.FindViewById<RelativeLayout>(Resource.Id.rlMicro_Site).Click += (sender, e) =>
            {
                Intent intent = new Intent(Activity, typeof(MicroSiteActivity));
                // Reads the doctor again at click time rather than using the one captured at view
                // creation, so the Id reflects whatever RepositoryService holds then.
                intent.PutExtra("DoctorId", RepositoryService.GetDoctor().Id);
                intent.PutExtra("IsLogin",true);
                StartActivity(intent);
            };

            //分享App
            View.FindViewById<RelativeLayout>(Resource.Id.rlShare_App).Click += (sender, e) =>
                    StartActivity(new Intent(Activity, typeof(ShareAppActivity)));

            //用药提醒
            View.FindViewById<RelativeLayout>(Resource.Id.rlRemind).Click += (sender, e) =>
                    StartActivity(new Intent(Activity, typeof(ScheduleActivity)));

            //消息提醒开关
            ToggleButton _ClockTogBtn = View.FindViewById<ToggleButton>(Resource.Id.togClock);
            // The handler is attached before Checked is set below, so setting the initial state
            // fires it whenever that state differs from the layout default, which writes the
            // setting back and starts or stops TimerService.
            _ClockTogBtn.CheckedChange += (object o, CompoundButton.CheckedChangeEventArgs e) =>
            {
                if (e.IsChecked == true)
                {
                    RepositoryService.IsScheduleNotice = "true";
                    TimerService.TimerStart();
                }
                else
                {
                    RepositoryService.IsScheduleNotice = "false";
                    TimerService.TimerStop();
                }
            };
            // Only the exact string "false" turns the toggle off; null or any other stored value
            // leaves reminders on.
            if (RepositoryService.IsScheduleNotice == "false")
            {
                _ClockTogBtn.Checked = false;
            }
            else
            {
                _ClockTogBtn.Checked = true;
            }

            //"NEW"提示
            ToastTextView toastNew = View.FindViewById<ToastTextView>(Resource.Id.tvNewMag);
            // Only the badge colour is set here; whether it is shown is decided in OnResume.
            toastNew.BgColor = Color.ParseColor("#e92c2c");

            //版本信息
            View.FindViewById<TextView>(Resource.Id.tvVersions).Text = "版本 V" + Utility.GetAppVersionName(Activity);

            //版本更新
            View.FindViewById<RelativeLayout>(Resource.Id.rlVersion).Click += (sender, e) =>
            {
                try
                {
                    // The remote VersionCode parameter from the analytics online config is parsed
                    // as an integer and compared with the installed version code; for example
                    // remote 12 against installed 11 forces the update dialog, while 11 against 11
                    // shows the up-to-date toast. A missing or non-numeric parameter throws and
                    // the catch swallows it, so the tap then does nothing.
                    if (int.Parse(MobclickAgent.GetConfigParams(Activity, "VersionCode")) > Utility.GetAppVersionCode(Activity))
                    {
                        UmengUpdateAgent.ForceUpdate(Activity);
                    }
                    else
                    {

                        Toast.MakeText(Activity, "已经是最新版本！", ToastLength.Short).Show();
                    }
                }
                catch (Exception) { }
            };
            //客服电话
            View.FindViewById<RelativeLayout>(Resource.Id.rlCustomerCtrl).Click += (sender, e) =>
            {
                // ActionDial opens the dialer with the number filled in and does not place the
                // call itself.
                Intent intent = new Intent(Intent.ActionDial, Android.Net.Uri.Parse("tel:" + CommonConfig.Service_Tel));
                intent.SetFlags(ActivityFlags.NewTask);
                StartActivity(intent);
            };


            //关于我们
            View.FindViewById<RelativeLayout>(Resource.Id.layout_about).Click += (sender, e) =>
            {
            };


            //注销退出
            View.FindViewById<Button>(Resource.Id.btnLogout).Click += (sender, e) =>
            {
                new AlertDialog.Builder(Activity)
                .SetTitle("通知")
                .SetMessage("确定要退出吗")
                .SetPositiveButton("确定", async (s, args) =>
                {
                    // The HUD stays up until Logout finishes and LoginActivity has been started;
                    // the hosting activity is finished last so the settings screen is not left on
                    // the back stack.
                    AndHUD.Shared.Show(Activity, "正在退出……", -1, MaskType.Black);
                    await RepositoryService.Logout();
                    StartActivity(new Intent(Activity, typeof(LoginActivity)));
                    AndHUD.Shared.Dismiss(Activity);
                    Activity.Finish();
                })
                .SetNegativeButton("取消", (s, args) =>
                {
                })
                .Show();

            };
        }

        public override void OnResume()
        {
            base.OnResume();

            //检查更新
            try
            {
                if (int.Parse(MobclickAgent.GetConfigParams(Activity, "VersionCode")) > Utility.GetAppVersionCode(Activity))
                {
                    // Same comparison as the update click; if parsing throws, the badge keeps
                    // whatever visibility it already had.
                    View.FindViewById<ToastTextView>(Resource.Id.tvNewMag).Visibility = ViewStates.Visible;//版本提示
                }
                else
                {
                    View.FindViewById<ToastTextView>(Resource.Id.tvNewMag).Visibility = ViewStates.Gone;//版本提示
                }
            }
            catch (Exception) { }

        }       

        private void ivAvatar_Click(object sender, EventArgs e)
        {
            // The menu view is inflated anew on every tap, so the click handlers below are bound
            // to this view only and do not pile up on earlier ones.
            View view = View.Inflate(Activity.ApplicationContext, Resource.Layout.PopupWindow_Avatar, null);
            RelativeLayout rlPhotoGraph = view.FindViewById<RelativeLayout>(Resource.Id.rlPhotoGraph);
            RelativeLayout rlPhoto = view.FindViewById<RelativeLayout>(Resource.Id.rlPhoto);
            RelativeLayout rlCancel = view.FindViewById<RelativeLayout>(Resource.Id.rlCancel);

            rlPhotoGraph.Click += new EventHandler(rlPhotoGraph_Click);
            rlPhoto.Click += new EventHandler(rlPhoto_Click);
            rlCancel.Click += (object s, EventArgs a) =>
            {
                mpopupWindow.Dismiss();
            };
            // Tapping the full-screen background outside the menu also closes the popup.
            view.Click += (object s, EventArgs a) =>
            {
                mpopupWindow.Dismiss();
            };

            view.StartAnimation(AnimationUtils.LoadAnimation(Activity.ApplicationContext, Resource.Animation.myviewmodel_in));
            LinearLayout menu = view.FindViewById<LinearLayout>(Resource.Id.buttonLayout);
            menu.StartAnimation(AnimationUtils.LoadAnimation(Activity.ApplicationContext, Resource.Animation.push_bottom_in));

            if (mpopupWindow == null)
            {
                mpopupWindow = new PopupWindow(Activity);
                mpopupWindow.Width = ViewGroup.LayoutParams.MatchParent;
                mpopupWindow.Height = ViewGroup.LayoutParams.MatchParent;
                // A background drawable is set so the focusable, outside-touchable popup can be
                // dismissed by touches outside it and by the back key.
                mpopupWindow.SetBackgroundDrawable(new Android.Graphics.Drawables.BitmapDrawable());
                mpopupWindow.Focusable = true; //pop is focusable
                mpopupWindow.OutsideTouchable = true;
            }
            mpopupWindow.ContentView = view;
            // Width and height are MatchParent, so the popup covers the window of the tapped
            // avatar and the menu sits at the bottom via gravity.
            mpopupWindow.ShowAtLocation((View)sender, GravityFlags.Bottom, 0, 0);
            mpopupWindow.Update();
        }

        private void rlPhoto_Click(object sender, EventArgs e)
        {
            try
            {
                // The picked image comes back as a Uri in data.Data, which OnActivityResult
                // prefers over the camera temp file.
                Intent intent = new Intent(Intent.ActionPick, MediaStore.Images.Media.ExternalContentUri);
                StartActivityForResult(intent, CROP);
            }
            catch (Exception ex)
            {
                Toast.MakeText(Activity, ex.Message, ToastLength.Short).Show();
            }
            // The popup is dismissed whether or not the activity could be started.
            mpopupWindow.Dismiss();
        }

        private void rlPhotoGraph_Click(object sender, EventArgs e)
        {
            try
            {
                Intent intent = new Intent("android.media.action.IMAGE_CAPTURE");

                // The previous capture file, named by the TempAvatar setting or tempAvatar.jpg if
                // none is stored, is deleted before a new GUID-based name is recorded.
                Java.IO.File oldTempFile = new Java.IO.File(Utility.GetPath(Utility.GetSetting("TempAvatar") ?? "tempAvatar.jpg"));
                oldTempFile.Delete();

                string tempAvatarName = Guid.NewGuid().ToString() + ".jpg";
                // Storing the name lets OnActivityResult rebuild the path when the camera returns
                // no data Uri, as camera apps may do when ExtraOutput is supplied.
                Utility.SetSetting("TempAvatar", tempAvatarName);

                Android.Net.Uri uri = Android.Net.Uri.FromFile(new Java.IO.File(Utility.GetPath(tempAvatarName)));
                intent.PutExtra(MediaStore.ExtraOutput, uri);

                StartActivityForResult(intent, CROP);
            }
            catch (Exception ex)
            {
                Toast.MakeText(Activity, ex.Message, ToastLength.Short).Show();
            }
            mpopupWindow.Dismiss();
        }

        //获得图片回调处理
        public override async void OnActivityResult(int requestCode, int resultCode, Intent data)
        {
            // Cancelled or failed results from any of the three launches are ignored, leaving the
            // avatar unchanged.
            if (resultCode != ((int)Result.Ok))
                return;

            switch (requestCode)
            {
                case CROP:
                    {
                        Android.Net.Uri orginalUri = null;
                        // A gallery pick carries its Uri in the result; otherwise the image is
                        // taken to be the camera capture written to the TempAvatar file.
                        if (data != null && data.Data != null)
                        {
                            orginalUri = data.Data;
                        }
                        else
                        {
                            orginalUri = Android.Net.Uri.FromFile(new Java.IO.File(Utility.GetPath(Utility.GetSetting("TempAvatar"))));
                        }
                        try
                        {
                            // Both crop dimensions use Compress_Avatar_W, giving a square output
                            // that matches the 1:1 aspect set in cropImage.
                            cropImage(orginalUri, CommonConfig.Compress_Avatar_W, CommonConfig.Compress_Avatar_W, CROP_PICTURE);
                        }
                        catch
                        {
                            Toast.MakeText(Activity, "头像更换失败，麻烦重试一下！", ToastLength.Short).Show();
                        }
                    }
                    break;
                case CROP_PICTURE:
                    {
                        if (data == null)
                            return;

                        //获取截取的图片
                        Bitmap photo = null;
                        // The cropped image is read back from the file that cropImage named in
                        // TempCropImage.
                        Android.Net.Uri newUri = Android.Net.Uri.FromFile(new Java.IO.File(Utility.GetPath(Utility.GetSetting("TempCropImage"))));
                        if (newUri != null)
                        {
                            try
                            {
                                photo = MediaStore.Images.Media.GetBitmap(Activity.ContentResolver, newUri);
                            }
                            catch (Exception ex)
                            {
                                Toast.MakeText(Activity, ex.Message, ToastLength.Short).Show();

                                return;
                            }
                        }
                        else
                        {
                            Bundle photoBmp = data.Extras;
                            if (photoBmp != null)
                            {
                                photo = (Bitmap)photoBmp.GetParcelable("data");
                            }
                        }

                        // Upload then profile update: ToStream compresses the bitmap to
                        // Compress_Avatar_W, the returned URL is saved through UpdateProfileAsync,
                        // and the on-screen avatar is swapped for the new bitmap only when that
                        // update reports success. The HUD is dismissed after both the success and
                        // the failure paths.
                        AndHUD.Shared.Show(Activity, "正在更换头像……", -1, MaskType.Black);
                        try
                        {
                            Stream steam = ImageHelper.ToStream(photo, CommonConfig.Compress_Avatar_W);
                            string avatarImagUrl = await RepositoryService.AliyunOSS_UploadImage(steam);
                            steam.Close();
                            //更新对象属性
                            if (await RepositoryService.UpdateProfileAsync(avatarImagUrl))
                            {
                                if (photo != null)
                                {
                                    _ivAvatar.SetImageBitmap(photo);
                                }
                            }
                            else
                            {
                                Toast.MakeText(Activity, "头像更换失败，麻烦重试一下！", ToastLength.Short).Show();
                            }
                        }
                        catch
                        {
                            Toast.MakeText(Activity, "头像更换失败，麻烦重试一下！", ToastLength.Short).Show();
                        }
                        AndHUD.Shared.Dismiss(Activity);
                    }
                    break;
            }
        }     
       
        /// <summary>
        /// Builds a crop request for the given image with a 1:1 aspect and the requested output
        /// size, directs its result to a new temp file and starts it with requestCode so the result
        /// returns to OnActivityResult.
        /// </summary>
        public void cropImage(Android.Net.Uri uri, int outputX, int outputY, int requestCode)
        {
            Intent intent = new Intent("com.android.camera.action.CROP");
            intent.SetDataAndType(uri, "image/*");
            intent.PutExtra("crop", "true");

            // aspectX aspectY 是宽高的比例
            intent.PutExtra("aspectX", 1);
            intent.PutExtra("aspectY", 1);

            // outputX,outputY 是剪裁图片的宽高
            intent.PutExtra("outputX", outputX);
            intent.PutExtra("outputY", outputY);

            intent.PutExtra("scale", true);
            intent.PutExtra("scaleUpIfNeeded", true);

            // The previous crop file, named by TempCropImage or tempcropimage.jpg if none is
            // stored, is deleted so only the latest crop stays on disk.
            Java.IO.File oldTempFile = new Java.IO.File(Utility.GetPath(Utility.GetSetting("TempCropImage") ?? "tempcropimage.jpg"));
            oldTempFile.Delete();

            string tempAvatarName = Guid.NewGuid().ToString() + ".jpg";
            // The new name must be stored before the crop starts, since the CROP_PICTURE branch
            // reads this setting to find the output.
            Utility.SetSetting("TempCropImage", tempAvatarName);

            Android.Net.Uri imageUri = Android.Net.Uri.FromFile(new Java.IO.File(Utility.GetPath(tempAvatarName)));
            intent.PutExtra("output", imageUri);

            StartActivityForResult(intent, requestCode);
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
        }
    }
}
