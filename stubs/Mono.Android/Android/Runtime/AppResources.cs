// Stand-in only (no Android counterpart): the resource table that aapt and the Android runtime
// provide. Ids and names come from the app's Resource class (the Device sets ResourceClass to
// DrariVio.Resource); values from Resources/values/*.xml; files from the folder of the app
// assembly, where the build copies Resources/** and Assets/**.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Android.Runtime
{
    public static class AppResources
    {
        /// <summary>android.R.id.list and android.R.id.empty, used by ListActivity/ListFragment
        /// layouts as "@android:id/list" and "@android:id/empty".</summary>
        public const int AndroidListId = 0x0102000a, AndroidEmptyId = 0x01020004;

        static Type resourceClass;
        static Dictionary<string, Dictionary<int, string>> names;
        static Dictionary<string, Dictionary<string, int>> ids;
        static Dictionary<string, XElement> values;

        /// <summary>The app's Resource class (DrariVio.Resource); set by the Device at start.</summary>
        public static Type ResourceClass
        {
            get => resourceClass;
            set { resourceClass = value; names = null; ids = null; values = null; }
        }

        /// <summary>Folder of the app assembly: Resources/ and Assets/ lie below it.</summary>
        public static string Folder =>
            Path.GetDirectoryName((resourceClass?.Assembly ?? Assembly.GetEntryAssembly()).Location);

        static void Load()
        {
            if (names != null) return;
            var n = new Dictionary<string, Dictionary<int, string>>(StringComparer.OrdinalIgnoreCase);
            var i = new Dictionary<string, Dictionary<string, int>>(StringComparer.OrdinalIgnoreCase);
            if (resourceClass != null)
            {
                foreach (var nested in resourceClass.GetNestedTypes())
                {
                    var byId = new Dictionary<int, string>();
                    var byName = new Dictionary<string, int>();
                    foreach (var f in nested.GetFields(BindingFlags.Public | BindingFlags.Static))
                    {
                        if (f.FieldType != typeof(int)) continue;
                        int v = (int)f.GetValue(null);
                        byName[f.Name] = v;
                        if (!byId.ContainsKey(v)) byId[v] = f.Name;
                    }
                    n[nested.Name] = byId;
                    i[nested.Name] = byName;
                }
            }
            names = n;
            ids = i;
        }

        /// <summary>Name of a resource id in a nested class of Resource ("Layout", "Id", "String",
        /// "Drawable", "Color", "Array", "Attribute"…); null when there is none.</summary>
        public static string Name(string kind, int id)
        {
            if (kind == "Id")
            {
                if (id == AndroidListId) return "list";
                if (id == AndroidEmptyId) return "empty";
            }
            Load();
            return names.TryGetValue(kind, out var byId) && byId.TryGetValue(id, out var name) ? name : null;
        }

        /// <summary>Id of a named resource; 0 when there is none.</summary>
        public static int Id(string kind, string name)
        {
            Load();
            if (ids.TryGetValue(kind, out var byName) && byName.TryGetValue(name, out var id)) return id;
            if (kind == "Id" && name == "list") return AndroidListId;
            if (kind == "Id" && name == "empty") return AndroidEmptyId;
            return 0;
        }

        /// <summary>Id named by a reference such as "@+id/x", "@id/x", "@layout/x", "@android:id/list".</summary>
        public static int IdOf(string reference)
        {
            if (reference == "@android:id/list") return AndroidListId;
            if (reference == "@android:id/empty") return AndroidEmptyId;
            var r = reference.TrimStart('@', '+');
            int slash = r.IndexOf('/');
            if (slash < 0) return 0;
            return Id(KindOf(r.Substring(0, slash)), r.Substring(slash + 1));
        }

        static string KindOf(string xmlType) => xmlType switch
        {
            "attr" => "Attribute",
            "anim" => "Animation",
            "dimen" => "Dimension",
            _ => char.ToUpperInvariant(xmlType[0]) + xmlType.Substring(1),
        };

        /// <summary>Full path of a file below the app folder, e.g. "Resources/layout/main.xml".</summary>
        public static string FilePath(string relative) => Path.Combine(Folder, relative);

        /// <summary>Path of the layout file for a Resource.Layout id.</summary>
        public static string LayoutPath(int layoutId)
        {
            var name = Name("Layout", layoutId)
                ?? throw new InvalidOperationException("No layout resource with id #0x" + layoutId.ToString("x"));
            return FilePath(Path.Combine("Resources", "layout", name + ".xml"));
        }

        /// <summary>Path of an image for a Resource.Drawable id (png, jpg), or null.</summary>
        public static string DrawablePath(int drawableId)
        {
            var name = Name("Drawable", drawableId);
            var dir = FilePath("Resources");
            if (name == null || !Directory.Exists(dir)) return null;
            lock (drawables)
            {
                if (!drawables.TryGetValue(name, out var path))
                    drawables[name] = path = Directory.GetDirectories(dir, "drawable*")
                        .SelectMany(d => Directory.GetFiles(d, name + ".*"))
                        .FirstOrDefault(f => !f.EndsWith(".xml", StringComparison.OrdinalIgnoreCase));
                return path;
            }
        }

        static readonly Dictionary<string, string> drawables = new Dictionary<string, string>();

        static XElement Value(string xmlType, string name)
        {
            if (values == null)
            {
                var v = new Dictionary<string, XElement>();
                var dir = FilePath(Path.Combine("Resources", "values"));
                if (Directory.Exists(dir))
                    foreach (var file in Directory.GetFiles(dir, "*.xml"))
                        foreach (var e in XDocument.Load(file).Root.Elements())
                        {
                            var type = e.Name.LocalName == "item" ? (string)e.Attribute("type") : e.Name.LocalName;
                            if (type == "string-array" || type == "integer-array") type = "array";
                            v[type + "/" + (string)e.Attribute("name")] = e;
                        }
                values = v;
            }
            return values.TryGetValue(xmlType + "/" + name, out var el) ? el : null;
        }

        static string Unescape(string s) =>
            s.Replace("\\n", "\n").Replace("\\'", "'").Replace("\\\"", "\"");

        /// <summary>Value of a string resource (Resources/values/strings.xml); null when absent.</summary>
        public static string GetString(int id)
        {
            var name = Name("String", id);
            var e = name == null ? null : Value("string", name);
            return e == null ? null : Resolve(Unescape(e.Value));
        }


        /// <summary>A colour resource as written ("#RRGGBB"…), or null.</summary>
        public static string GetColorText(int id)
        {
            var name = Name("Color", id);
            var e = name == null ? null : Value("color", name);
            return e == null ? null : Resolve(e.Value.Trim());
        }

        /// <summary>A layout attribute value: "@string/x" and "@color/x" resolved, other text as is.</summary>
        public static string Resolve(string value)
        {
            if (value == null || !value.StartsWith("@") || value.StartsWith("@+")) return value;
            int slash = value.IndexOf('/');
            if (slash < 0) return value;
            var type = value.Substring(1, slash - 1);
            var name = value.Substring(slash + 1);
            if (type != "string" && type != "color") return value;
            var e = Value(type, name);
            return e == null ? value : Resolve(Unescape(e.Value.Trim()));
        }

        /// <summary>For TypedArray: the value of each attribute in a styleable (attr ids, e.g.
        /// Resource.Styleable.TitleBar) as written in the layout element, resolved; null where the
        /// element does not set it. Attributes are matched by name in any namespace but android:.</summary>
        public static string[] StyledAttributes(Android.Util.IAttributeSet set, int[] attrs)
        {
            var result = new string[attrs?.Length ?? 0];
            if (!(set is Android.Util.XmlAttributeSet xml)) return result;
            for (int k = 0; k < result.Length; k++)
            {
                var name = Name("Attribute", attrs[k]);
                if (name != null) result[k] = Resolve(xml.GetCustom(name));
            }
            return result;
        }
    }
}
