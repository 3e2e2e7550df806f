// Stand-in for Android.Content.Intent, ComponentName and ActivityFlags (Mono.Android).
using System;
using Android.OS;

namespace Android.Content
{
    [Flags]
    public enum ActivityFlags
    {
        NewTask = 0x10000000,
        ClearTask = 0x8000,
    }

    public class Intent : Java.Lang.Object, IParcelable
    {
        public const string ActionBootCompleted = "android.intent.action.BOOT_COMPLETED";
        public const string ActionCloseSystemDialogs = "android.intent.action.CLOSE_SYSTEM_DIALOGS";
        public const string ActionDial = "android.intent.action.DIAL";
        public const string ActionGetContent = "android.intent.action.GET_CONTENT";
        public const string ActionPick = "android.intent.action.PICK";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionTimeTick = "android.intent.action.TIME_TICK";
        public const string ActionUserPresent = "android.intent.action.USER_PRESENT";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string CategoryOpenable = "android.intent.category.OPENABLE";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public const string ExtraTitle = "android.intent.extra.TITLE";

        readonly Bundle extras = new Bundle();

        public Intent() { }

        public Intent(Context packageContext, Type type) { ComponentType = type; }

        public Intent(string action) { Action = action; }

        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }

        /// <summary>Stand-in only: the activity/service/receiver class the intent names.</summary>
        public Type ComponentType { get; private set; }

        public ComponentName Component { get; private set; }

        public virtual string Action { get; set; }

        public virtual Android.Net.Uri Data { get; private set; }

        public string MimeType { get; private set; }

        public ActivityFlags Flags { get; private set; }

        public virtual Bundle Extras => extras;

        public static Intent CreateChooser(Intent target, string title)
        {
            var i = new Intent(ActionChooser);
            i.extras.Values[ExtraIntent] = target;
            i.extras.Values[ExtraTitle] = title;
            return i;
        }

        public virtual Intent AddCategory(string category) => this;

        public virtual Intent PutExtra(string name, IParcelable value) { extras.Values[name] = value; return this; }
        public virtual Intent PutExtra(string name, bool value) { extras.Values[name] = value; return this; }
        public virtual Intent PutExtra(string name, int value) { extras.Values[name] = value; return this; }
        public virtual Intent PutExtra(string name, string value) { extras.Values[name] = value; return this; }

        public virtual Intent SetComponent(ComponentName component) { Component = component; return this; }
        public virtual Intent SetData(Android.Net.Uri data) { Data = data; return this; }
        public virtual Intent SetDataAndType(Android.Net.Uri data, string type) { Data = data; MimeType = type; return this; }
        public virtual Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public virtual Intent SetType(string type) { MimeType = type; return this; }

        public virtual bool GetBooleanExtra(string name, bool defaultValue) =>
            extras.Values.TryGetValue(name, out var v) && v is bool b ? b : defaultValue;

        public virtual int GetIntExtra(string name, int defaultValue) =>
            extras.Values.TryGetValue(name, out var v) && v is int i ? i : defaultValue;

        public virtual string GetStringExtra(string name) =>
            extras.Values.TryGetValue(name, out var v) ? v as string : null;

        /// <summary>Stand-in only: an extra as stored, or null.</summary>
        public object GetExtra(string name) => extras.Values.TryGetValue(name, out var v) ? v : null;

        /// <summary>Stand-in only: a one-line description for the Device's screen.</summary>
        public string Describe()
        {
            var sb = new System.Text.StringBuilder();
            sb.Append(Action ?? ComponentType?.Name ?? Component?.ClassName ?? "intent");
            if (Data != null) sb.Append(" data=").Append(Data);
            if (MimeType != null) sb.Append(" type=").Append(MimeType);
            foreach (var kv in extras.Values)
                sb.Append(' ').Append(kv.Key).Append('=').Append(kv.Value is Intent inner ? "{" + inner.Describe() + "}" : kv.Value);
            return sb.ToString();
        }
    }

    public sealed class ComponentName : Java.Lang.Object
    {
        public ComponentName(string pkg, string cls) { PackageName = pkg; ClassName = cls; }

        public string ClassName { get; }

        public string PackageName { get; }
    }
}
