// Stand-in for Android.App.Dialog, AlertDialog (+Builder) and ProgressDialog (Mono.Android),
// with Android.Content's DialogClickEventArgs and IDialogInterface(OnClickListener). A shown
// dialog records itself, puts its buttons (or items) into DeviceScreen.DialogButtons for the
// Device's `dialog <text>`, and its own view (if any) into DeviceScreen.Windows.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace Android.Content
{
    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }

    public interface IDialogInterface : IJavaObject { }

    public interface IDialogInterfaceOnClickListener : IJavaObject
    {
        void OnClick(IDialogInterface dialog, int which);
    }
}

namespace Android.App
{
    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        static readonly List<Dialog> showing = new List<Dialog>();

        protected readonly Context context;
        View content;
        string title;
        bool cancelable = true;

        public Dialog(Context context, int theme) { this.context = context; }

        internal Dialog(Context context) { this.context = context; }

        /// <summary>Stand-in only: the dialogs showing now, oldest first.</summary>
        public static IReadOnlyList<Dialog> Showing => showing.ToArray();

        /// <summary>Stand-in only: the dialog's own view (SetContentView or the builder's SetView), or null.</summary>
        public View ContentView => content;

        internal View Content { set => content = value; }

        public T FindViewById<T>(int id) where T : View => (T)content?.FindViewById(id);

        public virtual void SetContentView(int layoutResID) =>
            content = LayoutInflater.From(context).Inflate(layoutResID, null);

        public virtual void SetTitle(string title) => this.title = title;

        public virtual void SetCancelable(bool flag) => cancelable = flag;

        public virtual void Show()
        {
            if (showing.Contains(this)) return;
            showing.Add(this);
            if (content != null) DeviceScreen.Windows.Add(content);
            DeviceScreen.Record("dialog", Describe());
            FillButtons();
        }

        public virtual void Dismiss()
        {
            if (!showing.Remove(this)) return;
            if (content != null) DeviceScreen.Windows.Remove(content);
            DeviceScreen.DialogButtons.Clear();
            showing.LastOrDefault()?.FillButtons();
        }

        /// <summary>Back on a cancelable dialog dismisses it; true when a dialog took the key.</summary>
        internal static bool CancelTop()
        {
            var top = showing.LastOrDefault();
            if (top == null) return false;
            if (top.cancelable) top.Dismiss();
            return true;
        }

        /// <summary>Stand-in only: one line for the Device's screen.</summary>
        public virtual string Describe() => title ?? GetType().Name;

        internal virtual void FillButtons() => DeviceScreen.DialogButtons.Clear();
    }

    public class AlertDialog : Dialog
    {
        internal string Message;
        internal string[] Items;
        internal EventHandler<DialogClickEventArgs> ItemsHandler;
        internal readonly List<(string text, int which, EventHandler<DialogClickEventArgs> handler, IDialogInterfaceOnClickListener listener)> Buttons =
            new List<(string, int, EventHandler<DialogClickEventArgs>, IDialogInterfaceOnClickListener)>();

        internal AlertDialog(Context context) : base(context) { }

        public override string Describe()
        {
            var sb = new StringBuilder(base.Describe());
            if (Message != null) sb.Append(": ").Append(Message);
            if (Items != null) sb.Append(" [items: ").Append(string.Join(" | ", Items)).Append(']');
            if (Buttons.Count > 0) sb.Append(" [buttons: ").Append(string.Join(" | ", Buttons.Select(b => b.text))).Append(']');
            return sb.ToString();
        }

        internal override void FillButtons()
        {
            base.FillButtons();
            if (Items != null)
                for (int i = 0; i < Items.Length; i++)
                {
                    int which = i;
                    DeviceScreen.DialogButtons.Add(new KeyValuePair<string, Action>(Items[i], () =>
                    {
                        Dismiss();
                        ItemsHandler?.Invoke(this, new DialogClickEventArgs(which));
                    }));
                }
            foreach (var b in Buttons)
            {
                var button = b;
                DeviceScreen.DialogButtons.Add(new KeyValuePair<string, Action>(b.text, () =>
                {
                    Dismiss();
                    button.handler?.Invoke(this, new DialogClickEventArgs(button.which));
                    button.listener?.OnClick(this, button.which);
                }));
            }
        }

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog dialog;

            public Builder(Context context) { dialog = new AlertDialog(context); }

            public virtual Builder SetTitle(string title) { dialog.SetTitle(title); return this; }

            public virtual Builder SetMessage(string message) { dialog.Message = message; return this; }

            public virtual Builder SetItems(string[] items, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.Items = items;
                dialog.ItemsHandler = handler;
                return this;
            }

            public virtual Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) =>
                AddButton(text, -1, handler, null);

            public virtual Builder SetPositiveButton(string text, IDialogInterfaceOnClickListener listener) =>
                AddButton(text, -1, null, listener);

            public virtual Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) =>
                AddButton(text, -2, handler, null);

            Builder AddButton(string text, int which, EventHandler<DialogClickEventArgs> handler, IDialogInterfaceOnClickListener listener)
            {
                dialog.Buttons.RemoveAll(b => b.which == which);
                dialog.Buttons.Add((text, which, handler, listener));
                return this;
            }

            public virtual Builder SetView(View view) { dialog.Content = view; return this; }

            public virtual AlertDialog Show()
            {
                dialog.Show();
                return dialog;
            }
        }
    }

    public enum ProgressDialogStyle { Horizontal = 1 }

    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context) { }

        public virtual int Max { get; set; }

        public virtual int Progress { get; set; }

        public virtual void SetProgressStyle(ProgressDialogStyle style) { }

        public override string Describe() => base.Describe() + " " + Progress + "/" + Max;
    }
}
