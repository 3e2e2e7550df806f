// Stand-in for Android.Content.Res (Mono.Android): Resources (strings, colours, drawables and
// raw files of the app, looked up through Android.Runtime.AppResources), AssetManager (the
// app's Assets/ folder), TypedArray (a layout element's custom attributes) and ColorStateList.
using System;
using System.IO;
using System.Linq;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        internal static readonly Resources Shared = new Resources();

        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message) { }
        }

        public virtual DisplayMetrics DisplayMetrics
        {
            get
            {
                var m = new DisplayMetrics();
                Android.Views.Display.Screen.GetMetrics(m);
                return m;
            }
        }

        public virtual string GetString(int id) =>
            AppResources.GetString(id) ?? throw new NotFoundException("String resource ID #0x" + id.ToString("x"));

        public virtual Color GetColor(int id) =>
            Color.ParseColor(AppResources.GetColorText(id) ?? throw new NotFoundException("Color resource ID #0x" + id.ToString("x")));

        public virtual Drawable GetDrawable(int id) => new BitmapDrawable(BitmapFactory.DecodeResource(this, id));

        /// <summary>The file of a raw or drawable resource.</summary>
        public virtual Stream OpenRawResource(int id)
        {
            var file = AppResources.DrawablePath(id);
            return file != null ? File.OpenRead(file) : throw new NotFoundException("Resource ID #0x" + id.ToString("x"));
        }
    }

    public sealed class AssetManager : Java.Lang.Object
    {
        internal static readonly AssetManager Shared = new AssetManager();

        AssetManager() { }

        public Stream Open(string fileName) => File.OpenRead(AppResources.FilePath(Path.Combine("Assets", fileName)));
    }

    public class TypedArray : Java.Lang.Object
    {
        readonly string[] values;

        internal TypedArray(IAttributeSet set, int[] attrs) { values = AppResources.StyledAttributes(set, attrs); }

        string Value(int index) => index >= 0 && index < values.Length ? values[index] : null;

        public virtual string GetString(int index) => Value(index);

        public virtual bool GetBoolean(int index, bool defValue) =>
            bool.TryParse(Value(index), out var b) ? b : defValue;

        public virtual Color GetColor(int index, int defValue)
        {
            var v = Value(index);
            return v != null && v.StartsWith("#") ? Color.ParseColor(v) : new Color(defValue);
        }

        public virtual int GetResourceId(int index, int defValue)
        {
            var v = Value(index);
            int id = v != null && v.StartsWith("@") ? AppResources.IdOf(v) : 0;
            return id != 0 ? id : defValue;
        }

        public virtual void Recycle() { }
    }

    /// <summary>Colours by view state; only drawing reads them, so nothing keeps them.</summary>
    public class ColorStateList : Java.Lang.Object
    {
        public ColorStateList(int[][] states, int[] colors) { }
    }
}
