// Stand-in for Android's Android.Views.LayoutInflater (Mono.Android): builds views from
// Resources/layout/<name>.xml, the name being the app's Resource.Layout field with that id.
// Elements name stand-in widgets (TextView, android.support.v4.view.ViewPager…) or own view
// classes by full name, made with their (Context, IAttributeSet) constructor.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    public class LayoutInflater : Java.Lang.Object
    {
        static readonly string[] WidgetNamespaces = { "Android.Widget.", "Android.Views.", "Android.Webkit." };
        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
        static readonly Dictionary<int, XElement> layouts = new Dictionary<int, XElement>();

        readonly Context context;

        LayoutInflater(Context context) { this.context = context; }

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public static LayoutInflater FromContext(Context context) => From(context);

        public virtual View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public virtual View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var top = Layout(resource);
            if (top.Name.LocalName == "merge")
            {
                if (root == null || !attachToRoot)
                    throw new InvalidOperationException("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
                AddChildren(top, root);
                return root;
            }
            var view = Create(top);
            if (view is ViewGroup group) AddChildren(top, group);
            if (root != null && attachToRoot)
            {
                root.AddView(view);
                return root;
            }
            return view;
        }

        void AddChildren(XElement element, ViewGroup parent)
        {
            foreach (var child in element.Elements())
            {
                var name = child.Name.LocalName;
                if (name == "requestFocus") continue;
                if (name == "include")
                {
                    var layoutId = AppResources.IdOf((string)child.Attribute("layout"));
                    if (Layout(layoutId).Name.LocalName == "merge")
                    {
                        Inflate(layoutId, parent, true);
                        continue;
                    }
                    var included = Inflate(layoutId, parent, false);
                    var attrs = Attributes(child);
                    if (attrs.Get("android:id") != null) included.Id = AppResources.IdOf(attrs.Get("android:id"));
                    var vis = attrs.Get("android:visibility");
                    if (vis == "gone") included.Visibility = ViewStates.Gone;
                    else if (vis == "invisible") included.Visibility = ViewStates.Invisible;
                    parent.AddView(included);
                    continue;
                }
                var view = Create(child);
                if (view is ViewGroup group) AddChildren(child, group);
                parent.AddView(view);
            }
        }

        /// <summary>The root element of a layout file, parsed once.</summary>
        static XElement Layout(int id)
        {
            lock (layouts)
            {
                if (!layouts.TryGetValue(id, out var root))
                    layouts[id] = root = XDocument.Load(AppResources.LayoutPath(id)).Root;
                return root;
            }
        }

        static XmlAttributeSet Attributes(XElement e)
        {
            var list = new List<KeyValuePair<string, string>>();
            foreach (var a in e.Attributes())
            {
                if (a.IsNamespaceDeclaration) continue;
                var prefix = a.Name.Namespace == XNamespace.None ? null : e.GetPrefixOfNamespace(a.Name.Namespace);
                list.Add(new KeyValuePair<string, string>(prefix == null ? a.Name.LocalName : prefix + ":" + a.Name.LocalName, a.Value));
            }
            return new XmlAttributeSet(list);
        }

        View Create(XElement e)
        {
            var attrs = Attributes(e);
            var name = e.Name.LocalName == "view" ? (string)e.Attribute("class") : e.Name.LocalName;
            var type = FindType(name) ?? throw new InvalidOperationException("Binary XML: Error inflating class " + name);
            var withAttrs = type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) });
            try
            {
                if (withAttrs != null) return (View)withAttrs.Invoke(new object[] { context, attrs });
                var plain = type.GetConstructor(new[] { typeof(Context) })
                    ?? throw new InvalidOperationException("Binary XML: Error inflating class " + name + ": no (Context) constructor");
                var view = (View)plain.Invoke(new object[] { context });
                view.ApplyAttributes(attrs);
                return view;
            }
            catch (TargetInvocationException ex) when (ex.InnerException != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }

        static Type FindType(string name)
        {
            lock (types)
            {
                if (types.TryGetValue(name, out var known)) return known;
                Type found = null;
                if (name.Contains('.'))
                {
                    var app = AppResources.ResourceClass?.Assembly;
                    if (app != null) found = app.GetType(name);
                    found ??= AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(t => t != null);
                    // Java package names of platform widgets (android.support.v4.view.ViewPager).
                    found ??= typeof(View).Assembly.GetType(name, false, true);
                }
                else
                {
                    foreach (var ns in WidgetNamespaces)
                        if ((found = typeof(View).Assembly.GetType(ns + name)) != null) break;
                }
                if (found != null && !typeof(View).IsAssignableFrom(found)) found = null;
                types[name] = found;
                return found;
            }
        }
    }
}
