// Stand-in for Android's text widgets (Android.Widget TextView, EditText, Button,
// CompoundButton, ToggleButton): they hold text, hint and checked state and raise TextChanged
// and CheckedChange; colours, drawables and line limits only draw, so nothing keeps them.
// Layout attributes read: android:text, android:hint, android:checked.
using System;
using System.Text;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class TextView : View
    {
        string text = "";

        public TextView(Context context) : base(context) { }

        public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public TextView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }

        public event EventHandler<TextChangedEventArgs> TextChanged;

        public string Text
        {
            get => text;
            set
            {
                var before = text;
                text = value ?? "";
                TextChanged?.Invoke(this, new TextChangedEventArgs(text, 0, before.Length, text.Length));
            }
        }

        public string Hint { get; set; }

        public virtual GravityFlags Gravity { get; set; }

        public virtual TextUtils.TruncateAt Ellipsize { get; set; }

        public virtual float TextSize { get; set; }

        public virtual void SetTextColor(Color color) { }

        public virtual void SetTextColor(ColorStateList colors) { }

        public virtual void SetCompoundDrawables(Drawable left, Drawable top, Drawable right, Drawable bottom) { }

        public virtual void SetHeight(int pixels)
        {
            if (LayoutParameters == null) LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.WrapContent, pixels);
            else LayoutParameters.Height = pixels;
        }

        public virtual void SetMaxLines(int maxlines) { }

        internal override void ApplyAttributes(XmlAttributeSet attrs)
        {
            base.ApplyAttributes(attrs);
            var t = attrs.Get("android:text");
            if (t != null) text = AppResources.Resolve(t);
            var h = attrs.Get("android:hint");
            if (h != null) Hint = AppResources.Resolve(h);
        }

        internal override void DumpDetails(StringBuilder sb)
        {
            Quote(sb, "text", Text);
            if (Text.Length == 0) Quote(sb, "hint", Hint);
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }

        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public virtual void SetSelection(int index)
        {
            if (index < 0 || index > Text.Length)
                throw new IndexOutOfRangeException("setSelection(" + index + ") out of bounds: length " + Text.Length);
        }
    }

    public class Button : TextView
    {
        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public abstract class CompoundButton : Button
    {
        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
            public bool IsChecked { get; private set; }
        }

        bool isChecked;

        protected CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public virtual bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
            }
        }

        /// <summary>A click toggles the button, then runs the Click handlers.</summary>
        public override bool PerformClick()
        {
            Checked = !Checked;
            return base.PerformClick();
        }

        internal override void ApplyAttributes(XmlAttributeSet attrs)
        {
            base.ApplyAttributes(attrs);
            isChecked = attrs.Get("android:checked") == "true";
        }

        internal override void DumpDetails(StringBuilder sb)
        {
            base.DumpDetails(sb);
            sb.Append(Checked ? " [checked]" : " [unchecked]");
        }
    }

    public class ToggleButton : CompoundButton
    {
        public ToggleButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}
