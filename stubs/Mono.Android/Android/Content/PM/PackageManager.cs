// Stand-in for Android.Content.PM (Mono.Android): the package manager knows the one installed
// app, with the version from its manifest.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Content.PM
{
    public enum LaunchMode { Standard = 0, SingleTop = 1, SingleTask = 2 }

    public enum ScreenOrientation { Portrait = 1 }

    [Flags]
    public enum PackageInfoFlags { }

    public class PackageInfo : Java.Lang.Object
    {
        public int VersionCode { get; set; }
        public string PackageName { get; set; }
        public string VersionName { get; set; }
    }

    public abstract class PackageManager : Java.Lang.Object
    {
        internal static readonly PackageManager Shared = new DevicePackageManager();

        public abstract IList<PackageInfo> GetInstalledPackages(PackageInfoFlags flags);

        public abstract PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags);

        public class NameNotFoundException : System.Exception
        {
            public NameNotFoundException(string name) : base(name) { }
        }

        sealed class DevicePackageManager : PackageManager
        {
            static PackageInfo App() => new PackageInfo
            {
                PackageName = DeviceHost.PackageName,
                VersionName = DeviceHost.ManifestVersion("versionName") ?? "1.0",
                VersionCode = int.TryParse(DeviceHost.ManifestVersion("versionCode"), out var code) ? code : 1,
            };

            public override IList<PackageInfo> GetInstalledPackages(PackageInfoFlags flags) => new List<PackageInfo> { App() };

            public override PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags) =>
                packageName == DeviceHost.PackageName ? App() : throw new NameNotFoundException(packageName);
        }
    }
}
