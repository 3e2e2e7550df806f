// Stand-in for Android's Android.Views.ViewGroup (Mono.Android): a view holding child views;
// FindViewById searches the subtree, DumpTree prints it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    public abstract class ViewGroup : View
    {
        public class LayoutParams : Java.Lang.Object
        {
            public const int FillParent = -1;
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height) { Width = width; Height = height; }

            public int Width { get; set; }
            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }

            public int LeftMargin { get; set; }
        }

        readonly List<View> children = new List<View>();

        protected ViewGroup(Context context) : base(context) { }

        protected ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }

        protected ViewGroup(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }

        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int ChildCount => children.Count;

        public virtual View GetChildAt(int index)
        {
            return index >= 0 && index < children.Count ? children[index] : null;
        }

        public virtual void AddView(View child) { AddView(child, -1); }

        public virtual void AddView(View child, int index)
        {
            if (child.Parent != null)
                throw new InvalidOperationException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            if (child.LayoutParameters == null)
                child.LayoutParameters = new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
            if (index < 0 || index > children.Count) children.Add(child);
            else children.Insert(index, child);
            child.Parent = this;
        }

        public virtual void RemoveView(View view)
        {
            if (children.Remove(view)) view.Parent = null;
        }

        public virtual void RemoveAllViews()
        {
            foreach (var c in children) c.Parent = null;
            children.Clear();
        }

        public override View FindViewById(int id)
        {
            var self = base.FindViewById(id);
            if (self != null) return self;
            foreach (var c in children)
            {
                var found = c.FindViewById(id);
                if (found != null) return found;
            }
            return null;
        }

        public override bool DispatchKeyEvent(KeyEvent e)
        {
            foreach (var c in children.ToArray())
                if (c.Visibility == ViewStates.Visible && c.DispatchKeyEvent(e)) return true;
            return base.DispatchKeyEvent(e);
        }

        /// <summary>The children the screen shows (a ViewPager shows only its current page).</summary>
        internal virtual IEnumerable<View> ShownChildren() => children.ToArray();

        public override IEnumerable<View> FindShownViewsById(int id)
        {
            if (Visibility != ViewStates.Visible) return Enumerable.Empty<View>();
            return base.FindShownViewsById(id).Concat(ShownChildren().SelectMany(c => c.FindShownViewsById(id)));
        }

        internal override void DumpChildren(StringBuilder sb, int indent)
        {
            foreach (var c in ShownChildren()) c.DumpTree(sb, indent);
        }
    }
}
