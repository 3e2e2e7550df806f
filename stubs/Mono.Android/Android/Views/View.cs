// Stand-in for Android's Android.Views.View (Mono.Android): a view that holds its values and
// raises its events, with no drawing (so backgrounds, padding, animations and touch listeners
// are taken and kept nowhere). Sizes come from the layout parameters and the screen.
// Plumbing for the host (not Android API): DumpTree, FindShownViewById(s), RegisterContextMenu, ShowContextMenu.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views.Animations;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    public partial class View : Java.Lang.Object
    {
        public interface IOnKeyListener : IJavaObject
        {
            bool OnKey(View v, Keycode keyCode, KeyEvent e);
        }

        /// <summary>The Device has no touch, so nothing calls a touch listener.</summary>
        public interface IOnTouchListener : IJavaObject { }

        public class LongClickEventArgs : EventArgs
        {
            public LongClickEventArgs(bool handled) { Handled = handled; }
            public bool Handled { get; set; }
        }

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e) { Handled = handled; Event = e; }
            public bool Handled { get; set; }
            public MotionEvent Event { get; private set; }
        }

        public class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool hasFocus) { HasFocus = hasFocus; }
            public bool HasFocus { get; private set; }
        }

        Context context;
        ViewStates visibility = ViewStates.Visible;
        IOnKeyListener keyListener;
        bool sized;
        int lastWidth, lastHeight;

        public View(Context context) { this.context = context; }

        public View(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }

        public View(Context context, IAttributeSet attrs, int defStyle) : this(context)
        {
            if (attrs is XmlAttributeSet xml) ApplyAttributes(xml);
        }

        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Context Context => context;

        public virtual int Id { get; set; }

        public ViewGroup Parent { get; internal set; }

        public virtual Java.Lang.Object Tag { get; set; }

        public virtual ViewStates Visibility
        {
            get => visibility;
            set => visibility = value;
        }

        public virtual bool Enabled { get; set; } = true;

        public virtual bool Clickable { get; set; }

        public virtual bool Selected { get; set; }

        public bool IsFocused { get; private set; }

        public virtual ViewGroup.LayoutParams LayoutParameters { get; set; }

        public virtual Resources Resources => context?.Resources;

        public virtual IBinder WindowToken => null;

        public int Width => Measure(true);

        public int Height => Measure(false);

        int Measure(bool horizontal)
        {
            var lp = LayoutParameters;
            int v = lp == null ? ViewGroup.LayoutParams.MatchParent : (horizontal ? lp.Width : lp.Height);
            if (v > 0) return v;
            if (v == ViewGroup.LayoutParams.WrapContent)
                return horizontal ? Parent?.Width ?? Display.Screen.Width : (int)(48 * Display.Screen.Density);
            if (Parent != null) return horizontal ? Parent.Width : Parent.Height;
            return horizontal ? Display.Screen.Width : Display.Screen.Height;
        }

        // ---- events ----

        public event EventHandler Click;
        public event EventHandler<LongClickEventArgs> LongClick;
        public event EventHandler<TouchEventArgs> Touch;
        public event EventHandler<FocusChangeEventArgs> FocusChange;

        public virtual bool PerformClick()
        {
            var handler = Click;
            if (handler == null) return false;
            handler(this, EventArgs.Empty);
            return true;
        }

        public virtual bool PerformLongClick()
        {
            var handler = LongClick;
            if (handler != null)
            {
                var e = new LongClickEventArgs(true);
                handler(this, e);
                if (e.Handled) return true;
            }
            return ShowContextMenu(null);
        }

        public virtual void SetOnKeyListener(IOnKeyListener l) { keyListener = l; }

        /// <summary>Kept for a touch; the host has no touch command, so it is never called.</summary>
        public virtual void SetOnTouchListener(IOnTouchListener l) { }

        /// <summary>Offers a key to the key listener of this view (a ViewGroup first asks its
        /// visible children). The host sends Back this way before it calls OnBackPressed.</summary>
        public virtual bool DispatchKeyEvent(KeyEvent e)
        {
            return keyListener != null && Enabled && keyListener.OnKey(this, e.KeyCode, e);
        }

        public virtual bool RequestFocus()
        {
            if (IsFocused) return true;
            IsFocused = true;
            FocusChange?.Invoke(this, new FocusChangeEventArgs(true));
            return true;
        }

        public virtual void ClearFocus()
        {
            if (!IsFocused) return;
            IsFocused = false;
            FocusChange?.Invoke(this, new FocusChangeEventArgs(false));
        }

        // ---- context menus (set by Activity/Fragment.RegisterForContextMenu) ----

        Action<IContextMenu, View, IContextMenuContextMenuInfo> createContextMenu;
        Func<IMenuItem, bool> contextItemSelected;

        /// <summary>Stand-in plumbing for RegisterForContextMenu: what builds the menu on a long
        /// press and what a chosen item is handed to.</summary>
        public void RegisterContextMenu(Action<IContextMenu, View, IContextMenuContextMenuInfo> create,
            Func<IMenuItem, bool> selected)
        {
            createContextMenu = create;
            contextItemSelected = selected;
        }

        /// <summary>Builds the registered context menu and shows its items as dialog buttons.</summary>
        public bool ShowContextMenu(IContextMenuContextMenuInfo info)
        {
            if (createContextMenu == null) return false;
            var menu = new ContextMenu(info);
            createContextMenu(menu, this, info);
            if (menu.Items.Count == 0) return false;
            var selected = contextItemSelected;
            DeviceScreen.DialogButtons.Clear();
            var text = new StringBuilder(menu.HeaderTitle ?? "menu");
            foreach (var item in menu.Items)
            {
                var chosen = item;
                text.Append(" | ").Append(item.Title);
                DeviceScreen.DialogButtons.Add(new System.Collections.Generic.KeyValuePair<string, Action>(item.Title, () =>
                {
                    DeviceScreen.DialogButtons.Clear();
                    selected?.Invoke(chosen);
                }));
            }
            DeviceScreen.Record("menu", text.ToString());
            return true;
        }

        // ---- looks ----

        public virtual void SetBackgroundColor(Color color) { }

        public virtual void SetBackgroundDrawable(Drawable d) { }

        public virtual void SetBackgroundResource(int resid) { }

        public virtual void SetPadding(int left, int top, int right, int bottom) { }

        public virtual void StartAnimation(Animation animation) { }

        public virtual void DestroyDrawingCache() { }

        public virtual void GetWindowVisibleDisplayFrame(Rect outRect)
        {
            outRect.Set(0, 0, Display.Screen.Width, Display.Screen.Height);
        }

        protected virtual void OnSizeChanged(int w, int h, int oldw, int oldh) { }

        /// <summary>Lays the view out: calls OnSizeChanged when its size differs from the last
        /// layout (the first layout passes old sizes of 0).</summary>
        internal virtual void Layout()
        {
            int w = Width, h = Height;
            if (!sized || w != lastWidth || h != lastHeight)
            {
                int ow = lastWidth, oh = lastHeight;
                sized = true; lastWidth = w; lastHeight = h;
                OnSizeChanged(w, h, ow, oh);
            }
        }

        // ---- tree ----

        public virtual View FindViewById(int id)
        {
            return id == Id && id != 0 ? this : null;
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewById(id);
        }

        public bool Post(Action action)
        {
            Looper.MainLooper.Post(action);
            return true;
        }

        public static View Inflate(Context context, int resource, ViewGroup root)
        {
            return LayoutInflater.From(context).Inflate(resource, root);
        }

        /// <summary>Stand-in plumbing: the view with this id among those the screen shows (as
        /// DumpTree prints them), or null.</summary>
        public View FindShownViewById(int id) => FindShownViewsById(id).FirstOrDefault();

        /// <summary>Stand-in plumbing: the views with this id that the screen shows, in print order.</summary>
        public virtual IEnumerable<View> FindShownViewsById(int id)
        {
            if (Visibility == ViewStates.Visible && id == Id && id != 0) yield return this;
        }

        /// <summary>Stand-in plumbing: writes one line per visible view, children indented.</summary>
        public virtual void DumpTree(StringBuilder sb, int indent)
        {
            if (Visibility != ViewStates.Visible) return;
            Layout();
            sb.Append(' ', indent * 2).Append(GetType().Name);
            if (Id != 0)
            {
                var name = AppResources.Name("Id", Id);
                sb.Append(" #").Append(name ?? Id.ToString());
            }
            if (!Enabled) sb.Append(" (disabled)");
            DumpDetails(sb);
            sb.Append('\n');
            DumpChildren(sb, indent + 1);
        }

        internal virtual void DumpChildren(StringBuilder sb, int indent) { }

        internal virtual void DumpDetails(StringBuilder sb) { }

        internal static void Quote(StringBuilder sb, string label, string value)
        {
            if (string.IsNullOrEmpty(value)) return;
            sb.Append(' ').Append(label).Append("=\"").Append(value.Replace("\n", "\\n")).Append('"');
        }

        /// <summary>Reads the android: attributes every view understands from a layout element.</summary>
        internal virtual void ApplyAttributes(XmlAttributeSet attrs)
        {
            var id = attrs.Get("android:id");
            if (id != null) Id = AppResources.IdOf(id);
            var vis = attrs.Get("android:visibility");
            if (vis == "gone") Visibility = ViewStates.Gone;
            else if (vis == "invisible") Visibility = ViewStates.Invisible;
            var enabled = attrs.Get("android:enabled");
            if (enabled != null) Enabled = enabled != "false";
            var tag = attrs.Get("android:tag");
            if (tag != null) Tag = AppResources.Resolve(tag);
            LayoutParameters = new ViewGroup.MarginLayoutParams(
                XmlAttributeSet.Dimension(attrs.Get("android:layout_width")),
                XmlAttributeSet.Dimension(attrs.Get("android:layout_height")));
        }
    }
}
