// Stand-in for Android.Content.Context (Mono.Android). Every
// context shares the one host (Android.Runtime.DeviceHost): its folders, services and activity stack.
using System;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.Runtime;
using Android.Util;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string ActivityService = "activity";
        public const string ClipboardService = "clipboard";
        public const string ConnectivityService = "connectivity";
        public const string InputMethodService = "input_method";
        public const string LocationService = "location";
        public const string NotificationService = "notification";
        public const string VibratorService = "vibrator";

        public virtual AssetManager Assets => AssetManager.Shared;

        public virtual ContentResolver ContentResolver => ContentResolver.Shared;

        public virtual Context ApplicationContext => Application.Context;

        public virtual Java.IO.File CacheDir => new Java.IO.File(DeviceHost.Folder("cache"));

        public virtual PackageManager PackageManager => PackageManager.Shared;

        public virtual Resources Resources => Resources.Shared;

        public virtual string PackageName => DeviceHost.PackageName;

        public TypedArray ObtainStyledAttributes(IAttributeSet set, int[] attrs, int defStyleAttr, int defStyleRes) =>
            new TypedArray(set, attrs);

        public string GetText(int resId) => Resources.GetString(resId);

        public virtual ComponentName StartService(Intent service) => DeviceHost.StartService(this, service);

        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) =>
            SharedPreferences.Open(name);

        public virtual Java.Lang.Object GetSystemService(string name) => DeviceHost.GetSystemService(name);

        public virtual void StartActivity(Intent intent) => DeviceHost.StartActivity(this, intent, -1, null);

        public void StartActivity(Type type) => StartActivity(new Intent(this, type));
    }

    [Flags]
    public enum FileCreationMode { Private = 0 }
}
