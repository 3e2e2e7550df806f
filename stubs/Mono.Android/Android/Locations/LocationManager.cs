// Stand-in for Android.Locations (Mono.Android): the device has no location provider, so
// GetBestProvider finds none and a listener asking for updates is told the provider is off.
using Android.OS;
using Android.Runtime;

namespace Android.Locations
{
    public enum Accuracy { Fine = 1 }

    public enum Power { Low = 1 }

    public enum Availability { }

    public class Criteria : Java.Lang.Object
    {
        public virtual Accuracy Accuracy { get; set; }
        public virtual Power PowerRequirement { get; set; }
        public virtual bool AltitudeRequired { get; set; }
        public virtual bool BearingRequired { get; set; }
        public virtual bool CostAllowed { get; set; }
    }

    public class Location : Java.Lang.Object
    {
    }

    /// <summary>Only OnProviderDisabled is ever called here: the device has no location.</summary>
    public interface ILocationListener : IJavaObject
    {
        void OnProviderDisabled(string provider);
    }

    public class LocationManager : Java.Lang.Object
    {
        internal LocationManager() { }

        public virtual string GetBestProvider(Criteria criteria, bool enabledOnly) => enabledOnly ? null : "passive";

        public virtual void RequestLocationUpdates(string provider, long minTime, float minDistance, ILocationListener listener)
        {
            if (provider == null) throw new System.ArgumentException("invalid provider: null");
            Looper.MainLooper.Post(() => listener.OnProviderDisabled(provider));
        }

        public virtual void RemoveUpdates(ILocationListener listener) { }
    }
}
