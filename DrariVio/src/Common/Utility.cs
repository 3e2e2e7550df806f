/*
 * Static helpers for an Android app: Chinese date and weekday formatting, text and phone-number
 * checks, guide and upgrade flags, sharing to WeChat, Weibo, SMS or a system chooser, storage
 * paths, density conversion, network, process and package queries, a one-shot location lookup, and
 * MD5 hashing. GetSetting and SetSetting wrap the private "Setting" shared preferences, which
 * IsShowGuide and UpgradeInit update by comparing a VersionCode read from an XML stream with the
 * stored one. SendWX expects an IWXAPI built by GetWXAPI. GetLocationAsync and RunOnMainThred turn
 * Android callbacks into a Task and a main-looper message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Android.App;
using Android.Content;
using Android.Net;
using Android.Telephony;
using Android.Widget;
using Android.Locations;
using Android.Util;
using Java.Security;
using DrariVio.Models;
using Android.Graphics;
using DrariVio.Services;
using Android.Content.PM;
using Com.Tencent.MM.Sdk.Openapi;
using Com.Tencent.MM.Sdk.Modelmsg;
using System.Threading.Tasks;
using Android.OS;
using Java.IO;

namespace DrariVio.Common
{
    public static class Utility
    {
        /// <summary>
        /// Picks one of three formats by calendar day. A time today at 08:30 gives "早上 08:30". A
        /// time yesterday gives "昨天" plus the period word only. Any other day, past or future,
        /// gives month and day, e.g. "03月07日".
        /// </summary>
        public static string ToTimeString(this DateTime dateTime)
        {
            DateTime now = DateTime.Now;
            if (dateTime.Date == now.Date)
            {
                return string.Format("{0} {1:HH:mm}", GetTimeDescription(dateTime), dateTime);
            }
            if (dateTime.Date == now.AddDays(-1).Date)
            {
                return string.Format("昨天 {0}", GetTimeDescription(dateTime));
            }
            return string.Format("{0:MM月dd日}", dateTime);
        }

        /// <summary>
        /// Maps the hour into six periods: 0–4, 5–8, 9–11, 12–13, 14–18, and 19–23. For example,
        /// hour 13 falls in the 12–13 range and gives "中午".
        /// </summary>
        static string GetTimeDescription(DateTime dateTime)
        {
            int num = dateTime.Hour;
            if (num < 5)
            {
                return "凌晨";
            }
            if (num < 9)
            {
                return "早上";
            }
            if (num < 12)
            {
                return "上午";
            }
            if (num < 14)
            {
                return "中午";
            }
            if (num < 19)
            {
                return "下午";
            }
            return "晚上";
        }

        /// <summary>
        /// Numbering runs from 1 for Monday to 7 for Sunday. Zero, negative or larger numbers fall
        /// through to the generic "周几" placeholder.
        /// </summary>
        public static string ToWeekDayString(this int day)
        {
            string str = "周几";
            switch (day)
            {
                case 1:
                    return "周一";

                case 2:
                    return "周二";

                case 3:
                    return "周三";

                case 4:
                    return "周四";

                case 5:
                    return "周五";

                case 6:
                    return "周六";

                case 7:
                    return "周日";
            }
            return str;
        }

        /// <summary>
        /// Unlike ToWeekDayString, this takes .NET's DayOfWeek, where Sunday is 0. The two methods
        /// therefore disagree on numbering and must not be mixed.
        /// </summary>
        public static string ToWeekDayString1(this DayOfWeek day)
        {
            string str = "周几";
            switch (day)
            {
                case DayOfWeek.Sunday:
                    return "周日";

                case DayOfWeek.Monday:
                    return "周一";

                case DayOfWeek.Tuesday:
                    return "周二";

                case DayOfWeek.Wednesday:
                    return "周三";

                case DayOfWeek.Thursday:
                    return "周四";

                case DayOfWeek.Friday:
                    return "周五";

                case DayOfWeek.Saturday:
                    return "周六";
            }
            return str;
        }


        public static string TrimPlus(this string str)
        {
            // Removes every whitespace character anywhere in the string, not just at the ends. For
            // example, " a b " becomes "ab".
            return Regex.Replace(str, @"\s", "");//trim后不能解决英文的全角空格
        }

        public static bool IsChinese(char c)
        {
            // Tests whether the character falls in the range 0x4E00–0x9FBB inside the CJK Unified
            // Ideographs block. Chinese punctuation and letters outside this range return false.
            return c >= 0x4e00 && c <= 0x9fbb;
        }

        public static bool IsChinese(string str)
        {
            char[] chArray = str.ToCharArray();
            // All characters must be in the range. An empty string never enters the loop and
            // returns true.
            for (int i = 0; i < chArray.Length; i++)
            {
                if ((chArray[i] < 0x4e00) || (chArray[i] > 0x9fbb))
                {
                    return false;
                }
            }
            return true;
        }

        public static bool IsTelephone(string str_telephone)
        {
            // Accepts an optional prefix of 0, 86 or 17951, then a three-digit head from the
            // listed sets, then exactly eight digits. For example, "8613812345678" matches.
            // Spaces, dashes or a leading "+" make it fail.
            return Regex.IsMatch(str_telephone, @"^(0|86|17951)?(13[0-9]|15[012356789]|17[678]|18[0-9]|14[57])[0-9]{8}$");
        }


        public static int GetIntGuid()
        {
            // Reads the first four bytes of a fresh GUID as an int, so the result may be negative.
            // Two calls are not guaranteed to differ.
            var buffer = Guid.NewGuid().ToByteArray();
            return BitConverter.ToInt32(buffer, 0);
        }

        /// <summary>
        /// The stream must hold a Guide document with VersionCode and IsShowGuide nodes. int.Parse
        /// or bool.Parse throws if either node is missing or malformed.
        /// </summary>
        public static bool IsShowGuide(Stream stream)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(stream);

            int version = int.Parse(doc.SelectSingleNode("/Guide/VersionCode").InnerText);
            bool isShow = bool.Parse(doc.SelectSingleNode("/Guide/IsShowGuide").InnerText);

            int setting_version = int.Parse(GetSetting("VersionCode") ?? "0");
            bool setting_show = bool.Parse(GetSetting("IsShowGuide") ?? "true");

            // A missing stored version counts as a first run, and the guide is forced on
            // regardless of the XML flag. A newer XML version copies the XML flag. An equal or
            // lower version leaves the stored values alone.
            if (setting_version == 0)
            {
                SetSetting("VersionCode", version.ToString());
                SetSetting("IsShowGuide", "true");
            }
            else if (setting_version < version)
            {
                SetSetting("VersionCode", version.ToString());
                SetSetting("IsShowGuide", isShow.ToString());
            }
            stream.Close();
            // The result always comes from the stored flag after the update above, not from the
            // XML directly.
            return bool.Parse(Utility.GetSetting("IsShowGuide"));
        }

        /// <summary>
        /// Does the same version check as IsShowGuide and additionally stores IsDBUpdate. It
        /// returns nothing, so callers read the flags back through GetSetting.
        /// </summary>
        public static void UpgradeInit(Stream stream)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(stream);

            int version = int.Parse(doc.SelectSingleNode("/Guide/VersionCode").InnerText);
            bool isShow = bool.Parse(doc.SelectSingleNode("/Guide/IsShowGuide").InnerText);
            bool isDBUpdate = bool.Parse(doc.SelectSingleNode("/Guide/IsDBUpdate").InnerText);

            int setting_version = int.Parse(GetSetting("VersionCode") ?? "0");
            bool setting_show = bool.Parse(GetSetting("IsShowGuide") ?? "true");
            bool setting_dbupdate = bool.Parse(GetSetting("IsDBUpdate") ?? "false");

            if (setting_version == 0)
            {
                SetSetting("VersionCode", version.ToString());
                SetSetting("IsShowGuide", "true");
                SetSetting("IsDBUpdate", "false");
            }
            else if (setting_version < version)
            {
                SetSetting("VersionCode", version.ToString());
                SetSetting("IsShowGuide", isShow.ToString());
                SetSetting("IsDBUpdate", isDBUpdate.ToString());
            }
            stream.Close();
        }

        public static IWXAPI GetWXAPI(Context context)
        {
            // The same app ID is used to create the API object and to register it. Both calls must
            // use a matching ID.
            IWXAPI api = WXAPIFactory.CreateWXAPI(context, "YOUR_WECHAT_APP_ID");
            api.RegisterApp("YOUR_WECHAT_APP_ID");
            return api;
        }

        /// <summary>
        /// Returns a user-facing message when sharing is impossible. It returns null after the
        /// request has been handed to the WeChat API, which is not a confirmation that the share
        /// succeeded.
        /// </summary>
        public static async Task<string> SendWX(IWXAPI api, int scene, string url, string type, string title, string description, Bitmap bitmap = null)
        {
            int num = api.WXAppSupportAPI;
            if (num == 0)
            {
                return "您没有安装微信，所以不能分享！";
            }
            // Any nonzero supported-API value below this threshold is treated as too old to share.
            if (num < 0x21020001)
            {
                return "您的微信版本太低，不支持分享到朋友圈！";
            }
            var webpage = new WXWebpageObject();
            webpage.WebpageUrl = url;
            WXMediaMessage msg = new WXMediaMessage(webpage);
            msg.Title = title;
            msg.Description = description;
            // Without a supplied bitmap, the thumbnail comes from the stored doctor's avatar, with
            // the splash drawable as the fallback image. Avatar URLs containing the given host are
            // fetched as they are. All other avatar URLs get the "@100w" suffix appended.
            if (bitmap == null)
            {
                Doctor doctor = RepositoryService.GetDoctor();
                if (!string.IsNullOrEmpty(doctor.Avatar))
                {
                    if (doctor.Avatar.Contains("static.avatars.example"))
                    {
                        bitmap = await ImageHelper.GetImageSource(doctor.Avatar, Resource.Drawable.splash);
                    }
                    else
                    {
                        bitmap = await ImageHelper.GetImageSource(doctor.Avatar + "@100w", Resource.Drawable.splash);
                    }

                }
                else
                {
                    bitmap = BitmapFactory.DecodeResource(Application.Context.Resources, Resource.Drawable.splash);
                }

            }
            // Shrinks the thumbnail until its encoded size is at most 32 KB. The size starts at
            // 96×96 and drops 10 px per pass: 96, 86, 76, and so on. The size uses integer
            // division, so 32.9 KB counts as 32 and stops the loop.
            int width = 96;
            int height = 96;
            bitmap = ImageHelper.ZoomBitmap(bitmap, width, height);
            long size = ImageHelper.ToArray(bitmap, 100).Length / 1024;
            while (size > 32)
            {
                width = width - 10;
                height = height - 10;
                bitmap = ImageHelper.ZoomBitmap(bitmap, width, height);
                size = ImageHelper.ToArray(bitmap, 100).Length / 1024;
            }
            msg.ThumbData = ImageHelper.ToArray(bitmap, 100);

            var req = new SendMessageToWX.Req();
            // The transaction ID is the millisecond timestamp, prefixed with the type when one is
            // given. For example, "web" becomes "web1700000000000".
            req.Transaction = type == null ? Java.Lang.JavaSystem.CurrentTimeMillis().ToString() : type + Java.Lang.JavaSystem.CurrentTimeMillis();
            req.Message = msg;
            req.Scene = scene;
            api.SendReq(req);
            return null;
        }

        public static string GetSetting(string key)
        {
            // Returns null for an unknown key. This is why callers supply defaults with "??".
            return Application.Context.GetSharedPreferences("Setting", FileCreationMode.Private).GetString(key, null);
        }

        public static void SetSetting(string key, string value)
        {
            // Commit writes synchronously, so a GetSetting call right after this sees the new
            // value.
            Application.Context.GetSharedPreferences("Setting", FileCreationMode.Private).Edit()
                .PutString(key, value).Commit();
        }

        //判断手机是否有SDCard
        public static bool CheckSDCardAvailable()
        {
            // True only when external storage is in the fully mounted state. Read-only and removed
            // media both return false.
            return Android.OS.Environment.ExternalStorageState.Equals(Android.OS.Environment.MediaMounted);
        }
        //获取内容下载路径
        public static string GetPath(string path)
        {
            //根目录存放
            Java.IO.File dir = new Java.IO.File(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath + "/TaltaDex");

            // Creates the folder tree under the external storage root when the check fails. The
            // returned path is built the same way whether or not creation succeeds.
            if (!dir.CanExecute())
            {
                dir.Mkdirs();
            }
            // Returns only a path string. No file is created.
            return (new Java.IO.File(dir, path)).ToString();
        }

        //获取存放图片路径
        public static string GetImageSavePath(string path)
        {
            //根目录存放
            var sdDir = Android.OS.Environment.ExternalStorageDirectory.AbsolutePath + "/TaltaDexImage";
            // Works like GetPath but uses a separate image folder.
            var dir = new Java.IO.File(sdDir);
            if (!dir.CanExecute())
            {
                dir.Mkdirs();
            }

            return (new Java.IO.File(dir, path)).ToString();
        }

        //通过设备密度转换设备像素值
        public static int DpToPx(float dpValue)
        {
            float scale = Application.Context.Resources.DisplayMetrics.Density;
            // Adding 0.5 before truncating rounds to the nearest integer for positive values. For
            // example, 10.3 dp at density 2.0 gives 20.6 + 0.5 = 21.1, which becomes 21.
            return (int)((dpValue * scale) + 0.5f);
        }

        //通过设备密度转换设备密度值
        public static int PxToDp(float pxValue)
        {
            float scale = Application.Context.Resources.DisplayMetrics.Density;
            // Uses the inverse formula with the same rounding. For example, 45 px at density 3.0
            // gives 15.5, which becomes 15.
            return (int)((pxValue / scale) + 0.5f);
        }

        //获取状态栏高度
        public static int GetStatusBarHeight(Android.Views.Window w)
        {
            Android.Graphics.Rect rect = new Android.Graphics.Rect();
            w.DecorView.GetWindowVisibleDisplayFrame(rect);
            // The top of the window's visible frame is taken as the status bar height.
            return rect.Top;
        }

        public static bool IsNetworkConnected()
        {
            ConnectivityManager cm = (ConnectivityManager)Application.Context.GetSystemService(Context.ConnectivityService);
            NetworkInfo ni = cm.ActiveNetworkInfo;
            // Returns false when there is no active network at all.
            return ni != null && ni.IsConnected;
        }

        public static bool IsBackground()
        {
            ActivityManager activityManager = (ActivityManager)Application.Context.GetSystemService(Context.ActivityService);
            // Looks for the process whose name equals the app's package name. Only that entry's
            // importance decides the result. If the process is not listed, the method returns
            // false.
            foreach (ActivityManager.RunningAppProcessInfo appProcess in activityManager.RunningAppProcesses)
            {
                if (appProcess.ProcessName.Equals(Application.Context.PackageName))
                {
                    return appProcess.Importance == Android.App.Importance.Background;
                }
            }
            return false;
        }


        /// <summary>
        /// Bridges one location callback to a Task. The first fix, or the provider being disabled
        /// with a null result, completes CompletionSource and unregisters the listener.
        /// </summary>
        class LocationListener : Java.Lang.Object, ILocationListener
        {
            public LocationManager LocationManager
            {
                get;
                private set;
            }

            public TaskCompletionSource<Location> CompletionSource { get; private set; }

            public LocationListener(LocationManager locationManager)
            {
                LocationManager = locationManager;
                CompletionSource = new TaskCompletionSource<Location>();
            }

            public void OnLocationChanged(Android.Locations.Location location)
            {
                CompletionSource.SetResult(location);
                LocationManager.RemoveUpdates(this);
            }

            public void OnProviderDisabled(string provider)
            {
                CompletionSource.SetResult(null);
                LocationManager.RemoveUpdates(this);
            }

            public void OnProviderEnabled(string provider)
            {

            }

            public void OnStatusChanged(string provider, Availability status, Bundle extras)
            {

            }
        }

        /// <summary>
        /// The returned task stays pending until a fix arrives or the provider is disabled. There
        /// is no timeout.
        /// </summary>
        public static Task<Location> GetLocationAsync()
        {
            var locationManager = (LocationManager)Application.Context.GetSystemService(Context.LocationService);

            var locationListener = new LocationListener(locationManager);

            //接受最新位置，移动距离，移动时间间隔

            Criteria criteria = new Criteria()
            {
                Accuracy = Accuracy.Fine,
                AltitudeRequired = false,
                BearingRequired = false,
                CostAllowed = true,
                PowerRequirement = Power.Low
            };

            // With enabledOnly set to true this returns only an enabled provider, and the result
            // can be null when none matches. A null provider completes the task with a null
            // Location.
            var strProvider = locationManager.GetBestProvider(criteria, true);
            if (strProvider == null)
            {
                return Task.FromResult<Location>(null);
            }

            // Requests updates at most every 1000 ms with no minimum distance. This overload
            // delivers callbacks on the calling thread's Looper, so call it from a thread that has
            // one, such as the main thread.
            locationManager.RequestLocationUpdates(strProvider, 1000, 0, locationListener);

            return locationListener.CompletionSource.Task;
        }


        /// <summary>
        /// A Handler bound to the main looper that runs its stored action when it receives message
        /// code 369.
        /// </summary>
        class MainThredHandler : Android.OS.Handler
        {
            private Action action;

            public MainThredHandler(Action actionPar)
                : base(Android.OS.Looper.MainLooper)
            {
                action = actionPar;
            }

            public override void HandleMessage(Android.OS.Message msg)
            {
                base.HandleMessage(msg);
                if (msg.What == 369)
                {
                    action();
                }
            }
        }

        /// <summary>
        /// Each call creates its own handler and queues the message. The action runs later on the
        /// main thread, even when the caller is already on it.
        /// </summary>
        public static void RunOnMainThred(Action action)
        {
            MainThredHandler mthredHandler = new MainThredHandler(action);
            mthredHandler.SendEmptyMessage(369);
        }

        public static bool AppIsRunning(Context context, String packageName)
        {
            ActivityManager am = (ActivityManager)context.GetSystemService(Context.ActivityService);
            // Checks at most 100 running tasks. A package matches if it owns either the top or the
            // base activity of any task.
            IList<ActivityManager.RunningTaskInfo> tasks = am.GetRunningTasks(100);

            foreach (ActivityManager.RunningTaskInfo runningTaskInfo in tasks)
            {
                if (runningTaskInfo.TopActivity.PackageName.Equals(packageName) || runningTaskInfo.BaseActivity.PackageName.Equals(packageName))
                {
                    return true;
                }
            }
            return false;
        }

        //获得应用版本名称
        public static string GetAppVersionName(Context context)
        {
            // Starts as an empty string, so both a failed lookup and a null version name return
            // "".
            string versionName = "";
            try
            {
                PackageManager packageManager = context.PackageManager;
                PackageInfo packageInfo = packageManager.GetPackageInfo(context.PackageName, 0);
                versionName = packageInfo.VersionName;
                if (versionName == null)
                {
                    return "";
                }
            }
            catch (Exception e)
            {
                Log.Error("VersionInfo", "Exception", e);
            }
            return versionName;
        }

        //判断是否安装某个应用
        public static bool ExistsPackage(Context context, string packageName)
        {
            PackageManager pm = context.PackageManager;
            // Scans every installed package for an exact, case-sensitive name match.
            IList<PackageInfo> packs = pm.GetInstalledPackages(0);//获取当前安装的所有应用的包名  
            for (int i = 0; i < packs.Count; i++)
            {
                if (packs.ElementAt(i).PackageName.Equals(packageName))
                {
                    return true;
                }
            }
            return false;
        }

        //获得应用版本代码
        public static int GetAppVersionCode(Context context)
        {
            // Returns -1 when the package lookup throws.
            int versioncode = -1;
            try
            {
                PackageManager packageManager = context.PackageManager;
                PackageInfo packInfo = packageManager.GetPackageInfo(context.PackageName, 0);
                versioncode = packInfo.VersionCode;
            }
            catch (Exception e)
            {
                Log.Error("VersionInfo", "Exception", e);
            }
            return versioncode;
        }

        public static void SendWeibo(Context context, string url, string title, string description)
        {
            var deviceIsIntalledWeibo = ExistsPackage(context, "com.sina.weibo");//判断手机是否有安装新浪微博

            if (!deviceIsIntalledWeibo)
            {
                Toast.MakeText(context, "您没有安装新浪微博，所以不能分享！", ToastLength.Short).Show();
                return;
            }

            // Appends the link and a fixed mention to the description, since the text is the only
            // content sent.
            string des = description + "      链接:" + url + "   @示例医生官微"; //描述加上链接
            Intent intent = new Intent(Intent.ActionSend);

            intent.SetType("text/plain");

            intent.PutExtra(Intent.ExtraSubject, title);

            intent.PutExtra(Intent.ExtraText, des);

            // NewTask lets this start from a non-Activity context.
            intent.SetFlags(ActivityFlags.NewTask);

            // Targets the Weibo app's edit screen directly instead of showing a chooser.
            intent.SetComponent(new ComponentName("com.sina.weibo", "com.sina.weibo.EditActivity"));
            //start activity

            context.StartActivity(intent);
        }

        public static void ShareMore(Context context, string url, string description)
        {
            string des = description + "      链接:" + url + "（来自【示例医生】）"; //描述加上链接
            Intent intent = new Intent(Intent.ActionSend);

            intent.SetType("text/plain");

            intent.PutExtra(Intent.ExtraText, des);

            intent.SetFlags(ActivityFlags.NewTask);

            // Wraps the intent in a chooser titled "分享到", so the user picks the target app.
            context.StartActivity(Intent.CreateChooser(intent, "分享到"));
        }

        public static void SendSMS(Context context, string url, string description)
        {
            string des = description + "      链接:" + url + "（来自【示例医生】）"; //描述加上链接

            Intent intent = new Intent(Intent.ActionView);
            // The "sms_body" extra together with this MIME type pre-fills the message in the
            // messaging app.
            intent.PutExtra("sms_body", des);
            intent.SetType("vnd.android-dir/mms-sms");

            context.StartActivity(intent);
        }

        public static string ComputeMD5Hash(string input)
        {
            MD5 md5Hash = MD5.Create();
            // Hashes the UTF-8 bytes of the input. The result is always 32 lowercase hex
            // characters. For example, an empty string still yields a full 32-character hash.
            byte[] data = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(input));
            StringBuilder sBuilder = new StringBuilder();
            foreach (byte item in data)
            {
                sBuilder.Append(item.ToString("x2").ToLower());// x2 is base 16 
            }
            return sBuilder.ToString();
        }
    }
}
