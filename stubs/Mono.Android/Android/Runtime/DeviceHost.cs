// Stand-in only (no Android counterpart): the part of the Android system that runs one app —
// the activity stack and its lifecycle, services, broadcasts, the apps that answer intents
// (camera, gallery, crop), the status bar's notifications, network state and the data folder.
// Android.App/Content call in here; stubs/Device drives it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.Runtime
{
    internal interface IResultTarget
    {
        void DeliverResult(int requestCode, Result resultCode, Intent data);
    }

    public static class DeviceHost
    {
        static string dataDir;
        static string packageName;
        static readonly List<Activity> stack = new List<Activity>();
        static readonly Dictionary<Type, Service> services = new Dictionary<Type, Service>();
        static readonly List<KeyValuePair<Type, string[]>> manifestReceivers = new List<KeyValuePair<Type, string[]>>();
        static readonly List<KeyValuePair<int, Notification>> notifications = new List<KeyValuePair<int, Notification>>();
        static readonly Dictionary<string, Java.Lang.Object> systemServices = new Dictionary<string, Java.Lang.Object>();
        static PendingPick pendingPick;
        static int serviceStartId;

        sealed class PendingPick
        {
            public Intent Intent;
            public int RequestCode;
            public IResultTarget Target;
        }

        /// <summary>The device's data folder (the app's private storage and external storage lie below it).</summary>
        public static string DataDir
        {
            get => dataDir ?? (dataDir = Path.Combine(Path.GetTempPath(), "drarivio-device"));
            set => dataDir = Path.GetFullPath(value);
        }

        /// <summary>A folder below the data folder, created when missing.</summary>
        public static string Folder(string relative)
        {
            var path = Path.Combine(DataDir, relative);
            Directory.CreateDirectory(path);
            return path;
        }

        static readonly Lazy<System.Xml.Linq.XElement> manifest = new Lazy<System.Xml.Linq.XElement>(() =>
        {
            var path = AppResources.FilePath(Path.Combine("Properties", "AndroidManifest.xml"));
            return File.Exists(path) ? System.Xml.Linq.XDocument.Load(path).Root : null;
        });

        static System.Xml.Linq.XElement Manifest() => manifest.Value;

        /// <summary>The manifest's package name (else the app assembly's name).</summary>
        public static string PackageName =>
            packageName ?? (packageName = (string)Manifest()?.Attribute("package")
                ?? AppResources.ResourceClass?.Assembly.GetName().Name ?? "app");

        internal static string ManifestVersion(string attribute) =>
            (string)Manifest()?.Attribute(System.Xml.Linq.XName.Get(attribute, "http://schemas.android.com/apk/res/android"));

        /// <summary>The Java class name Android gives a managed type (lower-cased namespace + type name).</summary>
        public static string JavaClassName(Type t) =>
            JNIEnv.JavaName(t).Replace('/', '.');

        // ---------------- application and activities ----------------

        /// <summary>Creates the [Application] class (through its (IntPtr, JniHandleOwnership)
        /// constructor) and runs its OnCreate; a plain Application when <paramref name="appType"/> is null.</summary>
        public static Application StartApplication(Type appType)
        {
            Application app;
            if (appType == null) app = new Application();
            else
            {
                var ctor = appType.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance,
                    null, new[] { typeof(IntPtr), typeof(JniHandleOwnership) }, null);
                app = ctor != null
                    ? (Application)ctor.Invoke(new object[] { IntPtr.Zero, JniHandleOwnership.DoNotTransfer })
                    : (Application)Activator.CreateInstance(appType, true);
            }
            app.OnCreate();
            return app;
        }

        /// <summary>The activities, bottom first.</summary>
        public static IReadOnlyList<Activity> Activities { get { lock (stack) return stack.ToArray(); } }

        /// <summary>The activity on top, or null when none runs.</summary>
        public static Activity TopActivity { get { lock (stack) return stack.Count == 0 ? null : stack[stack.Count - 1]; } }

        internal static void StartActivity(Context caller, Intent intent, int requestCode, object resultTarget)
        {
            var type = intent.ComponentType;
            if (type != null && typeof(Activity).IsAssignableFrom(type))
            {
                Looper.MainLooper.Post(() => Launch(intent, requestCode, resultTarget as IResultTarget));
                return;
            }
            var action = intent.Action;
            var inner = action == Intent.ActionChooser ? intent.GetExtra(Intent.ExtraIntent) as Intent : null;
            var answered = inner ?? intent;
            bool picks = answered.Action == Android.Provider.MediaStore.ActionImageCapture
                || answered.Action == Intent.ActionPick || answered.Action == Intent.ActionGetContent
                || answered.Action == CropAction;
            if (picks && requestCode >= 0 && resultTarget is IResultTarget target)
            {
                pendingPick = new PendingPick { Intent = answered, RequestCode = requestCode, Target = target };
                DeviceScreen.Record("intent", intent.Describe() + "  (answer with: pick <file>)");
                // The camera, gallery or crop screen now covers the app's activity.
                Looper.MainLooper.Post(() => TopActivity?.PerformPause());
            }
            else
                DeviceScreen.Record("intent", intent.Describe());
        }

        const string CropAction = "com.android.camera.action.CROP";

        static ActivityAttribute AttributeOf(Type t) => t.GetCustomAttribute<ActivityAttribute>(true);

        static void Launch(Intent intent, int requestCode, IResultTarget target)
        {
            var type = intent.ComponentType;
            var mode = AttributeOf(type)?.LaunchMode ?? Android.Content.PM.LaunchMode.Standard;
            var top = TopActivity;
            if ((intent.Flags & ActivityFlags.ClearTask) != 0 && (intent.Flags & ActivityFlags.NewTask) != 0)
            {
                top?.PerformPause();
                foreach (var a in Activities.Reverse()) { a.Finishing = true; a.PerformDestroy(); }
                lock (stack) stack.Clear();
                top = null;
            }
            else if (top != null && top.GetType() == type && mode == Android.Content.PM.LaunchMode.SingleTop)
            {
                top.PerformPause();
                top.PerformNewIntent(intent);
                top.PerformResume();
                return;
            }
            else if (mode == Android.Content.PM.LaunchMode.SingleTask && Activities.Any(a => a.GetType() == type))
            {
                var existing = Activities.Last(a => a.GetType() == type);
                ClearAbove(existing);
                existing.PerformNewIntent(intent);
                existing.PerformResume();
                return;
            }
            var activity = (Activity)Activator.CreateInstance(type, true);
            activity.Intent = intent;
            activity.RequestCode = requestCode;
            activity.ResultTarget = target;
            top?.PerformPause();
            lock (stack) stack.Add(activity);
            activity.PerformCreate();
            if (!activity.Finishing && TopActivity == activity) activity.PerformResume();
        }

        /// <summary>Finishes every activity above <paramref name="keep"/> (which stays, paused).</summary>
        static void ClearAbove(Activity keep)
        {
            TopActivity?.PerformPause();
            while (TopActivity != keep)
            {
                var a = TopActivity;
                lock (stack) stack.RemoveAt(stack.Count - 1);
                a.Finishing = true;
                a.PerformDestroy();
            }
        }

        internal static void Finish(Activity activity)
        {
            if (activity.Finishing) return;
            activity.Finishing = true;
            Looper.MainLooper.Post(() => Remove(activity));
        }

        static void Remove(Activity activity)
        {
            bool wasTop = TopActivity == activity;
            if (wasTop) activity.PerformPause();
            lock (stack) if (!stack.Remove(activity)) return;
            if (activity.ResultTarget != null)
                activity.ResultTarget.DeliverResult(activity.RequestCode, activity.ResultCode, activity.ResultData);
            if (wasTop && TopActivity != null && !TopActivity.Resumed) TopActivity.PerformResume();
            activity.PerformDestroy();
        }

        internal static bool NavigateUpTo(Activity from, Intent upIntent)
        {
            var type = upIntent.ComponentType;
            var all = Activities.ToList();
            int index = all.IndexOf(from);
            var target = index < 0 ? null : all.Take(index).LastOrDefault(a => a.GetType() == type);
            if (target == null)
            {
                from.Finish();
                return false;
            }
            from.Finishing = true;
            Looper.MainLooper.Post(() =>
            {
                ClearAbove(target);
                var mode = AttributeOf(type)?.LaunchMode ?? Android.Content.PM.LaunchMode.Standard;
                if (mode == Android.Content.PM.LaunchMode.Standard)
                {
                    // A standard activity is recreated with the up intent.
                    lock (stack) stack.Remove(target);
                    target.Finishing = true;
                    target.PerformDestroy();
                    Launch(upIntent, -1, null);
                }
                else
                {
                    target.PerformNewIntent(upIntent);
                    target.PerformResume();
                }
            });
            return true;
        }

        /// <summary>The Back key: cancels the HUD, a waiting camera/gallery/crop, a dialog or a
        /// popup, else offers Back to the top activity's views (key listeners), else calls its
        /// OnBackPressed.</summary>
        public static void Back()
        {
            if (DeviceScreen.Overlay != null && DeviceScreen.OverlayCancel != null)
            {
                DeviceScreen.OverlayCancel();
                return;
            }
            if (pendingPick != null)
            {
                // Back in the camera, gallery or crop screen cancels it.
                var pick = pendingPick;
                pendingPick = null;
                Answer(pick, Result.Canceled, null);
                return;
            }
            if (Dialog.CancelTop()) return;
            if (Android.Widget.PopupWindow.DismissTop()) return;
            var top = TopActivity;
            if (top == null) return;
            var down = new KeyEvent(KeyEventActions.Down, Keycode.Back);
            if (top.ContentRoot.DispatchKeyEvent(down)) return;
            top.OnBackPressed();
        }

        // ---------------- apps that answer intents ----------------

        /// <summary>What a pending camera/gallery/crop intent waits for; null when none.</summary>
        public static string PendingPickAction => pendingPick?.Intent.Action;

        /// <summary>Answers the pending camera, gallery or crop intent with a file: the camera and
        /// crop write it to their output Uri, the gallery hands back a content Uri for it.</summary>
        public static void Pick(string file)
        {
            var pick = pendingPick ?? throw new InvalidOperationException("no camera, gallery or crop intent is waiting");
            if (!File.Exists(file)) throw new FileNotFoundException("no such file", file);
            pendingPick = null;
            var intent = pick.Intent;
            Intent data;
            if (intent.Action == Android.Provider.MediaStore.ActionImageCapture || intent.Action == CropAction)
            {
                var output = intent.GetExtra(Android.Provider.MediaStore.ExtraOutput) as Android.Net.Uri;
                if (output != null)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(output.Path));
                    File.Copy(file, output.Path, true);
                }
                // The camera gives no data when it wrote EXTRA_OUTPUT; crop hands back its output.
                data = intent.Action == CropAction ? new Intent().SetData(output) : null;
            }
            else
                data = new Intent().SetData(ContentResolver.Shared.Insert(Path.GetFullPath(file)));
            Answer(pick, Result.Ok, data);
        }

        static void Answer(PendingPick pick, Result result, Intent data) =>
            Looper.MainLooper.Post(() =>
            {
                pick.Target.DeliverResult(pick.RequestCode, result, data);
                if (TopActivity != null && !TopActivity.Resumed) TopActivity.PerformResume();
            });

        // ---------------- services and broadcasts ----------------

        internal static ComponentName StartService(Context caller, Intent intent)
        {
            var type = intent.ComponentType;
            if (type == null || !typeof(Service).IsAssignableFrom(type)) return null;
            Looper.MainLooper.Post(() =>
            {
                if (!services.TryGetValue(type, out var service))
                {
                    service = (Service)Activator.CreateInstance(type, true);
                    services[type] = service;
                    service.OnCreate();
                }
                service.OnStartCommand(intent, 0, ++serviceStartId);
            });
            return new ComponentName(PackageName, JavaClassName(type));
        }

        /// <summary>Declares a receiver as the manifest would ([BroadcastReceiver] with [IntentFilter]).</summary>
        public static void RegisterManifestReceiver(Type receiverType, string[] actions) =>
            manifestReceivers.Add(new KeyValuePair<Type, string[]>(receiverType, actions));

        /// <summary>Sends a broadcast to the receivers whose filters name its action.</summary>
        public static void SendBroadcast(Intent intent)
        {
            foreach (var r in manifestReceivers.Where(r => r.Value.Contains(intent.Action)).ToArray())
            {
                var type = r.Key;
                Looper.MainLooper.Post(() =>
                    ((BroadcastReceiver)Activator.CreateInstance(type, true)).OnReceive(Application.Context, intent));
            }
        }

        // ---------------- network ----------------

        /// <summary>Whether the device has a network connection.</summary>
        public static bool Online { get; private set; } = true;

        /// <summary>Turns the network on or off and broadcasts CONNECTIVITY_CHANGE.</summary>
        public static void SetOnline(bool online)
        {
            if (Online == online) return;
            Online = online;
            SendBroadcast(new Intent(Android.Net.ConnectivityManager.ConnectivityAction));
        }

        // ---------------- notifications ----------------

        /// <summary>The notifications in the status bar, oldest first.</summary>
        public static IReadOnlyList<Notification> Notifications { get { lock (notifications) return notifications.Select(n => n.Value).ToArray(); } }

        internal static void Notify(int id, Notification notification)
        {
            lock (notifications)
            {
                int at = notifications.FindIndex(n => n.Key == id);
                if (at >= 0) notifications[at] = new KeyValuePair<int, Notification>(id, notification);
                else notifications.Add(new KeyValuePair<int, Notification>(id, notification));
            }
            DeviceScreen.Record("notification", notification.Describe());
        }

        internal static void CancelNotification(int? id) { lock (notifications) notifications.RemoveAll(n => id == null || n.Key == id); }

        internal static void RemoveNotification(Notification notification) { lock (notifications) notifications.RemoveAll(n => n.Value == notification); }

        /// <summary>Taps the n-th notification (1 = oldest): starts its PendingIntent and, if it
        /// auto-cancels, removes it.</summary>
        public static void TapNotification(int n)
        {
            KeyValuePair<int, Notification> entry;
            lock (notifications)
            {
                if (n < 1 || n > notifications.Count) throw new ArgumentException("no notification " + n);
                entry = notifications[n - 1];
                if ((entry.Value.Flags & NotificationFlags.AutoCancel) != 0) notifications.RemoveAt(n - 1);
            }
            entry.Value.ContentIntent?.Send();
        }

        // ---------------- system services ----------------

        internal static Java.Lang.Object GetSystemService(string name)
        {
            lock (systemServices)
            {
                if (systemServices.TryGetValue(name, out var s)) return s;
                switch (name)
                {
                    case Context.ActivityService: s = new ActivityManager(); break;
                    case Context.ClipboardService: s = new ClipboardManager(); break;
                    case Context.ConnectivityService: s = new Android.Net.ConnectivityManager(); break;
                    case Context.InputMethodService: s = new Android.Views.InputMethods.InputMethodManager(); break;
                    case Context.LocationService: s = new Android.Locations.LocationManager(); break;
                    case Context.NotificationService: s = new NotificationManager(); break;
                    case Context.VibratorService: s = new DeviceVibrator(); break;
                    default: return null;
                }
                systemServices[name] = s;
                return s;
            }
        }

        sealed class DeviceVibrator : Vibrator
        {
            public override void Vibrate(long[] pattern, int repeat) =>
                DeviceScreen.Record("vibrate", string.Join(",", pattern));
        }
    }
}
