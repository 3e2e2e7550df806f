// Stand-in for Android.Provider.MediaStore (Mono.Android): the camera action and output extra,
// the gallery's Uri, and reading an image behind a file or media Uri.
using Android.Content;
using Android.Graphics;

namespace Android.Provider
{
    public sealed class MediaStore : Java.Lang.Object
    {
        public const string ActionImageCapture = "android.media.action.IMAGE_CAPTURE";
        public const string ExtraOutput = "output";

        public sealed class Images : Java.Lang.Object
        {
            public sealed class Media : Java.Lang.Object
            {
                public static Android.Net.Uri ExternalContentUri { get; } = Android.Net.Uri.Parse("content://media/external/images/media");

                public static Bitmap GetBitmap(ContentResolver cr, Android.Net.Uri url)
                {
                    var path = ContentResolver.Shared.PathOf(url.ToString()) ?? url.Path;
                    return BitmapFactory.DecodeFile(path, null)
                        ?? throw new System.IO.FileNotFoundException("No image at " + url, path);
                }
            }
        }
    }
}
