// Stand-in for Android.Content's ClipboardManager, ContentResolver and Android.Database.ICursor
// (Mono.Android). The content resolver knows the images the gallery handed out
// (content://media/external/images/media/<n>), each row being (_id, _data = file path).
using System.Collections.Generic;
using Android.Database;
using Android.Runtime;

namespace Android.Content
{
    public class ClipboardManager : Android.Text.ClipboardManager
    {
        internal ClipboardManager() { }
    }

    public abstract class ContentResolver : Java.Lang.Object
    {
        internal static readonly DeviceContentResolver Shared = new DeviceContentResolver();

        public ICursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder) =>
            Shared.Find(uri.ToString());

        internal sealed class DeviceContentResolver : ContentResolver
        {
            const string Prefix = "content://media/external/images/media/";
            readonly List<string> files = new List<string>();

            /// <summary>Gives a file a media content Uri.</summary>
            internal Android.Net.Uri Insert(string path)
            {
                lock (files)
                {
                    int id = files.IndexOf(path);
                    if (id < 0) { files.Add(path); id = files.Count - 1; }
                    return Android.Net.Uri.Parse(Prefix + (id + 1));
                }
            }

            /// <summary>The file path behind a media content Uri, or null.</summary>
            internal string PathOf(string uri)
            {
                lock (files)
                    return uri.StartsWith(Prefix) && int.TryParse(uri.Substring(Prefix.Length), out var id) && id >= 1 && id <= files.Count
                        ? files[id - 1] : null;
            }

            internal ICursor Find(string uri)
            {
                var path = PathOf(uri);
                return new Cursor(path == null ? new List<string[]>() : new List<string[]> { new[] { uri.Substring(Prefix.Length), path } });
            }
        }

        sealed class Cursor : Java.Lang.Object, ICursor
        {
            readonly List<string[]> rows;
            int position = -1;

            public Cursor(List<string[]> rows) { this.rows = rows; }

            public bool MoveToFirst()
            {
                position = 0;
                return rows.Count > 0;
            }

            public string GetString(int columnIndex) => rows[position][columnIndex];
        }
    }
}

namespace Android.Database
{
    public interface ICursor : IJavaObject
    {
        bool MoveToFirst();
        string GetString(int columnIndex);
    }
}
