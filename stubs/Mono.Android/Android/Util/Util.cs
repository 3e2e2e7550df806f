// Stand-in for Android's Android.Util (Mono.Android): IAttributeSet (carried here by the
// attributes of a layout element), DisplayMetrics and Log (written to standard error).
using System;
using System.Collections.Generic;
using System.Globalization;
using Android.Runtime;

namespace Android.Util
{
    public interface IAttributeSet : IJavaObject { }

    /// <summary>Stand-in only: the attributes of one layout XML element, by qualified name as
    /// written ("android:text", "app:titleText").</summary>
    public class XmlAttributeSet : Java.Lang.Object, IAttributeSet
    {
        readonly List<KeyValuePair<string, string>> attributes;

        public XmlAttributeSet(List<KeyValuePair<string, string>> attributes) { this.attributes = attributes; }

        /// <summary>The value of an attribute by qualified name, or null.</summary>
        public string Get(string qualifiedName)
        {
            foreach (var a in attributes) if (a.Key == qualifiedName) return a.Value;
            return null;
        }

        /// <summary>The value of an app attribute (any prefix but android:) by local name, or null.</summary>
        public string GetCustom(string localName)
        {
            foreach (var a in attributes)
            {
                int colon = a.Key.IndexOf(':');
                var prefix = colon < 0 ? "" : a.Key.Substring(0, colon);
                if (prefix != "android" && a.Key.Substring(colon + 1) == localName) return a.Value;
            }
            return null;
        }

        /// <summary>A layout size: match_parent/fill_parent -1, wrap_content or none -2, "12dp" in pixels.</summary>
        public static int Dimension(string value)
        {
            if (value == null || value == "wrap_content") return -2;
            if (value == "match_parent" || value == "fill_parent") return -1;
            float scale = 1;
            var v = value;
            foreach (var unit in new[] { "dip", "dp", "sp", "px" })
                if (v.EndsWith(unit))
                {
                    v = v.Substring(0, v.Length - unit.Length);
                    if (unit != "px") scale = Android.Views.Display.Screen.Density;
                    break;
                }
            return float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out var f) ? (int)(f * scale) : -2;
        }
    }

    public class DisplayMetrics : Java.Lang.Object
    {
        public float Density { get; set; }
        public int HeightPixels { get; set; }
        public int WidthPixels { get; set; }
    }

    public enum LogPriority { Error = 6 }

    public sealed class Log : Java.Lang.Object
    {
        public static void WriteLine(LogPriority priority, string tag, string msg)
        {
            Console.Error.WriteLine(priority.ToString()[0] + "/" + tag + ": " + msg);
        }

        public static int Error(string tag, string format, params object[] args)
        {
            var msg = args == null || args.Length == 0 ? format : string.Format(format, args);
            WriteLine(LogPriority.Error, tag, msg);
            return msg.Length;
        }
    }
}
