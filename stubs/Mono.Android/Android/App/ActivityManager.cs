// Stand-in for Android.App.ActivityManager (Mono.Android): the running tasks and processes as
// the host sees them (the app's activity stack, else the launcher).
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;

namespace Android.App
{
    public enum Importance { Foreground = 100, Background = 400 }

    public class ActivityManager : Java.Lang.Object
    {
        internal ActivityManager() { }

        public virtual IList<RunningTaskInfo> GetRunningTasks(int maxNum)
        {
            var tasks = new List<RunningTaskInfo>();
            var stack = DeviceHost.Activities;
            if (stack.Count > 0)
                tasks.Add(new RunningTaskInfo
                {
                    TopActivity = new ComponentName(DeviceHost.PackageName, DeviceHost.JavaClassName(stack[stack.Count - 1].GetType())),
                    BaseActivity = new ComponentName(DeviceHost.PackageName, DeviceHost.JavaClassName(stack[0].GetType())),
                });
            var launcher = new ComponentName("com.android.launcher", "com.android.launcher2.Launcher");
            tasks.Add(new RunningTaskInfo { TopActivity = launcher, BaseActivity = launcher });
            if (tasks.Count > maxNum) tasks.RemoveRange(maxNum, tasks.Count - maxNum);
            return tasks;
        }

        public virtual IList<RunningAppProcessInfo> RunningAppProcesses => new List<RunningAppProcessInfo>
        {
            new RunningAppProcessInfo
            {
                ProcessName = DeviceHost.PackageName,
                Importance = DeviceHost.Activities.Count > 0 ? Importance.Foreground : Importance.Background,
            },
        };

        public class RunningAppProcessInfo : Java.Lang.Object
        {
            public Importance Importance { get; set; }
            public string ProcessName { get; set; }
        }

        public class RunningTaskInfo : Java.Lang.Object
        {
            public ComponentName BaseActivity { get; set; }
            public ComponentName TopActivity { get; set; }
        }
    }
}
