// Stand-in for Android's Android.Graphics bitmaps (Bitmap, BitmapFactory, Canvas, Matrix, Paint,
// Rect, RectF): real pixels through SkiaSharp, so sizes, scaling, rotation, JPEG compression and
// saving work on real image files.
using System;
using System.IO;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using SkiaSharp;

namespace Android.Graphics
{
    public sealed class Bitmap : Java.Lang.Object, IParcelable
    {
        public sealed class Config : Java.Lang.Object
        {
            internal readonly int BytesPerPixel;
            Config(int bytesPerPixel) { BytesPerPixel = bytesPerPixel; }
            public static Config Argb8888 { get; } = new Config(4);
            public static Config Rgb565 { get; } = new Config(2);
        }

        public sealed class CompressFormat : Java.Lang.Object
        {
            internal readonly SKEncodedImageFormat Format;
            CompressFormat(SKEncodedImageFormat format) { Format = format; }
            public static CompressFormat Jpeg { get; } = new CompressFormat(SKEncodedImageFormat.Jpeg);
        }

        internal SKBitmap Pixels { get; private set; }
        readonly Config config;

        internal Bitmap(SKBitmap pixels, Config config)
        {
            Pixels = pixels;
            this.config = config ?? Config.Argb8888;
        }

        public int Width => Pixels?.Width ?? 0;

        public int Height => Pixels?.Height ?? 0;

        public bool IsRecycled => Pixels == null;

        public int ByteCount => Width * Height * config.BytesPerPixel;

        SKBitmap Live => Pixels ?? throw new InvalidOperationException("Can't call a method on a recycled bitmap");

        public void Recycle()
        {
            Pixels?.Dispose();
            Pixels = null;
        }

        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            using var image = SKImage.FromBitmap(Live);
            using var data = image.Encode(format.Format, quality);
            if (data == null) return false;
            data.SaveTo(stream);
            return true;
        }

        public static Bitmap CreateBitmap(int width, int height, Config config)
        {
            if (width <= 0 || height <= 0) throw new ArgumentException("width and height must be > 0");
            var pixels = new SKBitmap(new SKImageInfo(width, height, SKColorType.Bgra8888, SKAlphaType.Premul));
            pixels.Erase(SKColors.Transparent);
            return new Bitmap(pixels, config);
        }

        /// <summary>The (x, y, width, height) part of source, transformed by m; the result is as
        /// large as the transformed part's bounds.</summary>
        public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height, Matrix m, bool filter)
        {
            var src = source.Live;
            if (x < 0 || y < 0 || width <= 0 || height <= 0 || x + width > src.Width || y + height > src.Height)
                throw new ArgumentException("x + width must be <= bitmap.width() and y + height must be <= bitmap.height()");
            var matrix = m?.Value ?? SKMatrix.Identity;
            var bounds = matrix.MapRect(new SKRect(0, 0, width, height));
            int w = Math.Max(1, (int)Math.Round(bounds.Width)), h = Math.Max(1, (int)Math.Round(bounds.Height));
            var result = new SKBitmap(new SKImageInfo(w, h, SKColorType.Bgra8888, SKAlphaType.Premul));
            using (var canvas = new SKCanvas(result))
            {
                canvas.Clear(SKColors.Transparent);
                canvas.Translate(-bounds.Left, -bounds.Top);
                canvas.Concat(in matrix);
                using var paint = new SKPaint { IsAntialias = filter };
                using var image = SKImage.FromBitmap(src);
                var sampling = filter ? new SKSamplingOptions(SKFilterMode.Linear) : new SKSamplingOptions(SKFilterMode.Nearest);
                canvas.DrawImage(image, new SKRect(x, y, x + width, y + height), new SKRect(0, 0, width, height), sampling, paint);
            }
            return new Bitmap(result, source.config);
        }

        /// <summary>Writes ARGB colours: pixels[offset + row * stride + col] goes to (x + col, y + row).</summary>
        public void SetPixels(int[] pixels, int offset, int stride, int x, int y, int width, int height)
        {
            var bmp = Live;
            for (int row = 0; row < height; row++)
                for (int col = 0; col < width; col++)
                    bmp.SetPixel(x + col, y + row, new SKColor(unchecked((uint)pixels[offset + row * stride + col])));
        }
    }

    public class BitmapFactory : Java.Lang.Object
    {
        public class Options : Java.Lang.Object
        {
            public Bitmap.Config InPreferredConfig { get; set; }
            public bool InInputShareable { get; set; }
            public bool InJustDecodeBounds { get; set; }
            public bool InPurgeable { get; set; }
            public int InSampleSize { get; set; }
            public int OutHeight { get; set; }
            public int OutWidth { get; set; }
        }

        public static Bitmap DecodeByteArray(byte[] data, int offset, int length, Options opts) =>
            DecodeStream(new MemoryStream(data, offset, length), null, opts);

        public static Bitmap DecodeFile(string pathName, Options opts)
        {
            if (!File.Exists(pathName)) return null;
            using var stream = File.OpenRead(pathName);
            return DecodeStream(stream, null, opts);
        }

        /// <summary>The image file of a drawable resource (Resources/drawable*/name.png…); null
        /// when there is none or it is not an image.</summary>
        public static Bitmap DecodeResource(Resources res, int id)
        {
            var path = AppResources.DrawablePath(id);
            return path == null ? null : DecodeFile(path, null);
        }

        /// <summary>Decodes a PNG/JPEG/GIF/WebP/BMP stream. InJustDecodeBounds only reads the size
        /// into OutWidth/OutHeight and returns null; InSampleSize shrinks by its largest power of 2.</summary>
        public static Bitmap DecodeStream(Stream @is, Rect outPadding, Options opts)
        {
            if (@is == null) return null;
            var buffer = new MemoryStream();
            @is.CopyTo(buffer);
            buffer.Position = 0;
            using var codec = SKCodec.Create(buffer);
            if (codec == null) return null;
            if (opts != null)
            {
                opts.OutWidth = codec.Info.Width;
                opts.OutHeight = codec.Info.Height;
                if (opts.InJustDecodeBounds) return null;
            }
            var decoded = SKBitmap.Decode(codec);
            if (decoded == null) return null;
            int sample = 1;
            while (opts != null && sample * 2 <= opts.InSampleSize) sample *= 2;
            if (sample > 1)
            {
                var smaller = decoded.Resize(new SKImageInfo(Math.Max(1, decoded.Width / sample), Math.Max(1, decoded.Height / sample)),
                    new SKSamplingOptions(SKFilterMode.Linear));
                decoded.Dispose();
                decoded = smaller;
            }
            if (opts != null) { opts.OutWidth = decoded.Width; opts.OutHeight = decoded.Height; }
            return new Bitmap(decoded, opts?.InPreferredConfig);
        }
    }

    public class Matrix : Java.Lang.Object
    {
        internal SKMatrix Value = SKMatrix.Identity;

        public virtual void Reset() { Value = SKMatrix.Identity; }

        public virtual bool PostRotate(float degrees)
        {
            Value = Value.PostConcat(SKMatrix.CreateRotationDegrees(degrees));
            return true;
        }

        public virtual bool PostScale(float sx, float sy)
        {
            Value = Value.PostConcat(SKMatrix.CreateScale(sx, sy));
            return true;
        }

        public virtual bool PostTranslate(float dx, float dy)
        {
            Value = Value.PostConcat(SKMatrix.CreateTranslation(dx, dy));
            return true;
        }
    }

    public class Paint : Java.Lang.Object
    {
        public virtual Color Color { get; set; } = Color.Black;
        public virtual bool AntiAlias { get; set; }

        internal SKPaint ToSkia() => new SKPaint { Color = new SKColor(unchecked((uint)(int)Color)), IsAntialias = AntiAlias };
    }

    public class Canvas : Java.Lang.Object
    {
        readonly Bitmap bitmap;

        public Canvas(Bitmap bitmap) { this.bitmap = bitmap; }

        public virtual void DrawRoundRect(RectF rect, float rx, float ry, Paint paint)
        {
            using var canvas = new SKCanvas(bitmap.Pixels);
            using var p = paint.ToSkia();
            canvas.DrawRoundRect(new SKRect(rect.Left, rect.Top, rect.Right, rect.Bottom), rx, ry, p);
        }
    }

    public sealed class Rect : Java.Lang.Object
    {
        public Rect() { }

        public Rect(int left, int top, int right, int bottom) { Set(left, top, right, bottom); }

        public int Left { get; set; }
        public int Top { get; set; }
        public int Right { get; set; }
        public int Bottom { get; set; }

        public void Set(int left, int top, int right, int bottom)
        {
            Left = left; Top = top; Right = right; Bottom = bottom;
        }
    }

    public class RectF : Java.Lang.Object
    {
        public RectF(Rect r) { Left = r.Left; Top = r.Top; Right = r.Right; Bottom = r.Bottom; }

        public float Left { get; set; }
        public float Top { get; set; }
        public float Right { get; set; }
        public float Bottom { get; set; }
    }
}
