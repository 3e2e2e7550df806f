// Stand-in for Android's Android.Text pieces the app uses: ClipboardManager (the old text
// clipboard, base of Android.Content.ClipboardManager), TextChangedEventArgs, TextUtils.TruncateAt.
using System;
using System.Collections.Generic;

namespace Android.Text
{
    public abstract class ClipboardManager : Java.Lang.Object
    {
        static string clip;

        /// <summary>One clipboard for the whole device.</summary>
        public virtual string Text
        {
            get => clip;
            set => clip = value;
        }
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(IEnumerable<char> text, int start, int before, int after)
        {
            Text = text; Start = start; BeforeCount = before; AfterCount = after;
        }

        public IEnumerable<char> Text { get; private set; }
        public int Start { get; private set; }
        public int BeforeCount { get; private set; }
        public int AfterCount { get; private set; }
    }

    public class TextUtils : Java.Lang.Object
    {
        public sealed class TruncateAt : Java.Lang.Object
        {
            readonly string name;
            TruncateAt(string name) { this.name = name; }
            public static TruncateAt End { get; } = new TruncateAt("END");
            public override string ToString() => name;
        }
    }
}
