// Stand-in for Android.Locations (Mono.Android): the device has no location provider, so
// GetBestProvider finds none and a listener asking for updates is told the provider is off.
using Android.OS;
using Android.Runtime;

namespace Android.Locations
{
    public enum Accuracy { NoRequirement = 0, Fine = 1, Coarse = 2 }

    public enum Power { NoRequirement = 0, Low = 1, Medium = 2, High = 3 }

    public enum Availability { OutOfService = 0, TemporarilyUnavailable = 1, Available = 2 }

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

    public interface ILocationListener : IJavaObject
    {
        void OnLocationChanged(Location location);
        void OnProviderDisabled(string provider);
        void OnProviderEnabled(string provider);
        void OnStatusChanged(string provider, Availability status, Bundle extras);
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
