/*
 * Loads remote images into ImageView and ImageButton controls through a file cache in the app's
 * cache directory, with one file per URL. Requests for the same URL share one running download:
 * waiting views are held by weak references in a static map, and when the download finishes a
 * continuation on the caller's synchronization context sets the image on each view that is still
 * alive. InitBitmap fits a bitmap into an ImageView and attaches a touch handler for one-finger
 * panning and two-finger pinch zoom. The handler, Move and Zoom all keep their state in the static
 * fields below, so the latest InitBitmap call defines the state that every attached handler reads
 * and writes. The remaining helpers decode with subsampling, resize, encode to JPEG, save, shrink
 * toward a target size, read EXIF orientation, rotate and draw QR codes.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Media;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Webkit;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using ZXing.QrCode;
using Environment = Android.OS.Environment;
using Uri = Android.Net.Uri;

namespace DrariVio.Common {
    public static class ImageHelper {

        private static Matrix _matrix; //缩放矩阵
        private static int _viewWidth;//显示图片的控件宽度
        private static int _viewHeight;//显示图片的控件高度
        private static float _bitmapWidth;//图片原始宽度
        private static float _bitmapHeight;//图片原始高度
        private static float _currentBitmapWidth;//当前图片宽度
        private static float _currentBitmapHeight;//当前图片高度
        private static float centerPointX;//两指之间的中心点X轴
        private static float centerPointY;//两指之间的中心点Y轴
        /// <summary>
        /// A value of -1 in both lastXMove and lastYMove marks that no drag is in progress, so the
        /// first Move event of a drag sets them to the current point and produces a zero delta.
        /// </summary>
        private static float lastXMove = -1;//上次移动的x轴坐标
        private static float lastYMove = -1;//上次移动的Y轴坐标
        private static float totalTranslateX;//图片从左上角平移的总距离
        private static float totalTranslateY;//图片从左上角平移的总距离

        /// <summary>
        /// During pinch zoom, totalScale is kept between initScale and 4 * initScale. scaledScale
        /// is the ratio of the last pinch step, and Zoom uses it to scale the translation about the
        /// pinch center.
        /// </summary>
        private static float totalScale;//累计缩放倍数
        private static float scaledScale;//上次缩放倍数
        private static float initScale;//初始化时缩放倍数
        private static double lastFingerDis;//上次两指之间的距离

        #region 网络图片显示

        /// <summary>
        /// Maps a cache file name to the views waiting for that download. An entry exists while a
        /// download for the name is running, and its presence makes later requests join that
        /// download rather than start another.
        /// </summary>
        private static Dictionary<string, List<WeakReference>> _downloadCache = new Dictionary<string, List<WeakReference>>();

        public static void SetImageSource(this ImageView imageView, string url) {
            SetImageSource((View)imageView, url);
        }

        public static void SetImageSource(this ImageButton imageButton, string url) {
            SetImageSource((View)imageButton, url);
        }

        /// <summary>
        /// Both public overloads cast to View so that this single method serves ImageView and
        /// ImageButton.
        /// </summary>
        private static void SetImageSource(View view, string url) {
            // An empty or whitespace URL clears the image and registers nothing.
            if(string.IsNullOrWhiteSpace(url)) {
                SetImageBitmap(view, null);
                return;
            }
            var fileName = Utility.ComputeMD5Hash(url);
            var file = new Java.IO.File(Application.Context.CacheDir, fileName);
            if(file.Exists()) {
                // The view is first removed from every pending list, so an older download for a
                // different URL cannot later replace the image shown now.
                RemoveViewReference(view);
                SetImageURI(view, Uri.FromFile(file));
                return;
            }
            // The view shows no image until the download completes.
            SetImageBitmap(view, null);
            List<WeakReference> items;
            // A download for this name is already running, so the view joins its list and no
            // second download starts.
            if(_downloadCache.TryGetValue(fileName, out items)) {
                RemoveViewReference(view);
                items.Add(new WeakReference(view));
                return;
            }
            // The list is stored before DownloadFile starts, so the continuation can find it by
            // name.
            items = new List<WeakReference>();
            _downloadCache[fileName] = items;
            RemoveViewReference(view);
            items.Add(new WeakReference(view));
            DownloadFile(url, fileName, file);
        }

        /// <summary>
        /// Walks each list backwards so that RemoveAt does not shift indexes still to be visited.
        /// It also drops references whose views have been collected, but it leaves the dictionary
        /// keys in place even when a list becomes empty.
        /// </summary>
        private static void RemoveViewReference(View view) {
            foreach(var i in _downloadCache) {
                for(int j = i.Value.Count - 1; j >= 0; j--) {
                    var item = i.Value;
                    if(!item[j].IsAlive || item[j].Target == view)
                        item.RemoveAt(j);
                }
            }
        }

        /// <summary>
        /// The data is written to a "_temp" sibling and only renamed to the cache name after the
        /// whole body has been read, so along this path the cache name appears only once the data
        /// is complete.
        /// </summary>
        private static void DownloadFile(string url, string fileName, Java.IO.File file) {
            Task.Factory.StartNew(() => {
                using(var client = new WebClient()) {
                    using(var stream = client.OpenRead(url)) {
                        using(var temp = File.Create(file + "_temp")) {
                            // Copies in 1024-byte chunks until Read returns 0 at the end of the
                            // stream.
                            var buffer = new byte[1024];
                            while(true) {
                                var l = stream.Read(buffer, 0, buffer.Length);
                                if(l == 0) break;
                                temp.Write(buffer, 0, l);
                            }
                        }
                    }
                }
                File.Move(file + "_temp", file.ToString());
            }).ContinueWith(t => {
                // The entry is removed before the fault check. After a failure the waiting views
                // keep their cleared image, and the next SetImageSource call for that URL starts a
                // fresh download.
                var items = _downloadCache[fileName];
                _downloadCache.Remove(fileName);
                if(t.IsFaulted) return;
                foreach(var i in items) {
                    // The list is the same object that RemoveViewReference edits, so a view that
                    // was given another URL in the meantime is no longer in it and does not get
                    // this image.
                    if(i.IsAlive)
                        SetImageURI((View)i.Target, Uri.FromFile(file));
                }
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        private static void SetImageBitmap(View view, Bitmap bitmap) {
            if(view is ImageView) {
                var imageView = (ImageView)view;
                imageView.SetImageBitmap(bitmap);
            }
            if(view is ImageButton) {
                var imageButton = (ImageButton)view;
                imageButton.SetImageBitmap(bitmap);
            }
        }

        /// <summary>
        /// If either layout dimension is WrapContent or MatchParent/FillParent, the file is decoded
        /// at full size. Otherwise the view's current pixel size is passed on so the decode is
        /// subsampled toward it. A view that has not been laid out has Width and Height 0, which
        /// makes GetInSampleSize return 1.
        /// </summary>
        private static void SetImageURI(View view, Uri uri) {
            if(view is ImageView) {
                var imageView = (ImageView)view;
                if(imageView.LayoutParameters.Height == ViewGroup.LayoutParams.WrapContent ||
                    imageView.LayoutParameters.Width == ViewGroup.LayoutParams.WrapContent ||
                    imageView.LayoutParameters.Height == ViewGroup.LayoutParams.MatchParent ||
                    imageView.LayoutParameters.Width == ViewGroup.LayoutParams.MatchParent ||
                    imageView.LayoutParameters.Height == ViewGroup.LayoutParams.FillParent ||
                    imageView.LayoutParameters.Width == ViewGroup.LayoutParams.FillParent)
                    imageView.SetImageBitmap(ReadBitMap(uri.Path));
                else
                    imageView.SetImageBitmap(ReadBitMap(uri.Path, imageView.Width, imageView.Height));
            }
            if(view is ImageButton) {
                var imageButton = (ImageButton)view;
                if(imageButton.LayoutParameters.Height == ViewGroup.LayoutParams.WrapContent ||
                    imageButton.LayoutParameters.Width == ViewGroup.LayoutParams.WrapContent ||
                    imageButton.LayoutParameters.Height == ViewGroup.LayoutParams.MatchParent ||
                    imageButton.LayoutParameters.Width == ViewGroup.LayoutParams.MatchParent ||
                    imageButton.LayoutParameters.Height == ViewGroup.LayoutParams.FillParent ||
                    imageButton.LayoutParameters.Width == ViewGroup.LayoutParams.FillParent)
                    imageButton.SetImageBitmap(ReadBitMap(uri.Path));
                else
                    imageButton.SetImageBitmap(ReadBitMap(uri.Path, imageButton.Width, imageButton.Height));
            }
        }

        /// <summary>
        /// If the cache file exists, it is decoded from disk. Otherwise the bytes are downloaded.
        /// Any download error returns the decoded default resource, or null when
        /// defaultResourceImage is -1. On success the bytes are written to the cache and then
        /// decoded from memory.
        /// </summary>
        public static async Task<Bitmap> GetImageSource(string url, int defaultResourceImage = -1, int width = -1, int height = -1) {
            if(string.IsNullOrWhiteSpace(url)) return null;
            var fileName = Utility.ComputeMD5Hash(url);
            var file = new Java.IO.File(Application.Context.CacheDir, fileName);
            if(file.Exists()) {
                return ReadBitMap(file.Path, width, height);
            }
            byte[] data;
            using(var client = new WebClient()) {
                try {
                    data = await client.DownloadDataTaskAsync(new System.Uri(url));
                } catch {
                    return defaultResourceImage == -1 ? null : ReadBitMap(Application.Context, defaultResourceImage);
                }
            }
            // CreateNewFile returns false when the file already exists, and then the bytes are not
            // written again.
            if(file.CreateNewFile()) {
                using(var writer = new Java.IO.FileOutputStream(file)) {
                    writer.Write(data);
                }
            }
            // The sample size comes from the header of the cached file, while the pixels are
            // decoded from the downloaded bytes.
            return BitmapFactory.DecodeByteArray(data, 0, data.Length, new BitmapFactory.Options { InSampleSize = GetInSampleSize(file.Path, width, height) });
        }

        #endregion



        /// <summary>
        /// The view must already have been measured, because its Width and Height define the fit.
        /// Every static field is reset first so that nothing from an earlier image carries over.
        /// </summary>
        public static void InitBitmap(ImageView view, Bitmap bitmap) {
            _matrix = null;
            _viewWidth = 0;//显示图片的控件宽度
            _viewHeight = 0;//显示图片的控件高度
            _bitmapWidth = 0;//图片原始宽度
            _bitmapHeight = 0;//图片原始高度
            _currentBitmapWidth = 0;//当前图片宽度
            _currentBitmapHeight = 0;//当前图片高度
            centerPointX = 0;//两指之间的中心点X轴
            centerPointY = 0;//两指之间的中心点Y轴
            lastXMove = -1;//上次移动的x轴坐标
            lastYMove = -1;//上次移动的Y轴坐标
            totalTranslateX = 0;//图片从左上角平移的总距离
            totalTranslateY = 0;//图片从左上角平移的总距离
            totalScale = 0;//累计缩放倍数
            scaledScale = 0;//上次缩放倍数
            initScale = 0;//初始化时缩放倍数
            lastFingerDis = 0;//上次两指之间的距离

            _viewWidth = view.Width;
            _viewHeight = view.Height;
            _bitmapWidth = bitmap.Width;
            _bitmapHeight = bitmap.Height;
            _matrix = new Matrix();
            // Fits along the side that overflows by the larger ratio. Example: a 2000x1000 bitmap in a 1000x1000
            // view gives scale 0.5 and a top offset of (1000-500)/2 = 250.
            if(_bitmapWidth > _viewWidth || _bitmapHeight > _viewHeight) {
                if(_bitmapWidth / _viewWidth > _bitmapHeight / _viewHeight) {
                    float scale = _viewWidth / (_bitmapWidth * 1.0f);
                    _matrix.PostScale(scale, scale);
                    float translateY = (_viewHeight - (_bitmapHeight * scale)) / 2f;
                    _matrix.PostTranslate(0, translateY);
                    totalTranslateY = translateY;
                    totalScale = initScale = scale;
                } else {
                    float scale = _viewHeight / (_bitmapHeight * 1.0f);
                    _matrix.PostScale(scale, scale);
                    float translateX = (_viewWidth - (_bitmapWidth * scale)) / 2f;
                    _matrix.PostTranslate(translateX, 0);
                    totalTranslateX = translateX;
                    totalScale = initScale = scale;
                }
                // _currentBitmapWidth and _currentBitmapHeight hold the displayed size. Move's
                // bounds checks and Zoom's centering test both read them.
                _currentBitmapWidth = _bitmapWidth * initScale;
                _currentBitmapHeight = _bitmapHeight * initScale;
            } else {
                // For a bitmap smaller than the view, it enlarges along the side with the smaller
                // enlargement ratio. A 500x250 bitmap in a 1000x1000 view gives scale 2 and a top offset of
                // 250.
                if(_viewWidth / _bitmapWidth < _viewHeight / _bitmapHeight) {
                    float scale = _viewWidth / (_bitmapWidth * 1.0f);
                    _matrix.PostScale(scale, scale);
                    float translateY = (_viewHeight - (_bitmapHeight * scale)) / 2f;
                    _matrix.PostTranslate(0, translateY);
                    totalTranslateY = translateY;
                    totalScale = initScale = scale;
                } else {
                    float scale = _viewHeight / (_bitmapHeight * 1.0f);
                    _matrix.PostScale(scale, scale);
                    float translateX = (_viewWidth - (_bitmapWidth * scale)) / 2f;
                    _matrix.PostTranslate(translateX, 0);
                    totalTranslateX = translateX;
                    totalScale = initScale = scale;
                }
                _currentBitmapWidth = _bitmapWidth * initScale;
                _currentBitmapHeight = _bitmapHeight * initScale;
            }
            view.SetImageBitmap(bitmap);
            view.ImageMatrix = _matrix;
            // A new handler is added on each InitBitmap call.
            view.Touch += (v, e) => {
                switch(e.Event.ActionMasked) {
                    // The distance is recorded when the second finger lands, which gives the
                    // baseline for the ratio of the first pinch step.
                    case MotionEventActions.PointerDown:
                        if(e.Event.PointerCount == 2)
                            lastFingerDis = DistanceBetweenFingers(e.Event);
                        break;
                    case MotionEventActions.Move:
                        if(e.Event.PointerCount == 1) {
                            var xMove = e.Event.GetX();
                            var yMove = e.Event.GetY();
                            if(lastXMove == -1 && lastYMove == -1) {
                                lastXMove = xMove;
                                lastYMove = yMove;
                            }
                            var translateX = xMove - lastXMove;
                            var translateY = yMove - lastYMove;
                            // A step is dropped whole when it would pull the left edge inside the
                            // view or the right edge inside the view. Example: view width 1000,
                            // image width 1500, translation -400; a step of -200 is dropped
                            // because 1000 - (-600) = 1600 > 1500.
                            if(totalTranslateX + translateX > 0) {
                                translateX = 0;
                            } else if(_viewWidth - (totalTranslateX + translateX) > _currentBitmapWidth) {
                                translateX = 0;
                            }
                            if(totalTranslateY + translateY > 0) {
                                translateY = 0;
                            } else if(_viewHeight - (totalTranslateY + translateY) > _currentBitmapHeight) {
                                translateY = 0;
                            }
                            Move(view, translateX, translateY);
                            lastXMove = xMove;
                            lastYMove = yMove;
                        }
                        if(e.Event.PointerCount == 2) { //缩放
                            CenterPointBetweenFingers(e.Event);
                            var fingerDis = DistanceBetweenFingers(e.Event);
                            // A step is applied only when spreading below the upper limit or
                            // pinching above initScale. Example: initScale 0.5 and totalScale 1.8;
                            // a distance change from 100 to 120 gives ratio 1.2 and 2.16, which is
                            // clamped to 2.0.
                            if(fingerDis > lastFingerDis && totalScale < 4 * initScale || fingerDis < lastFingerDis && totalScale > initScale) {
                                scaledScale = (float)(fingerDis / lastFingerDis); ;
                                totalScale = totalScale * scaledScale;
                                if(totalScale > 4 * initScale) {
                                    totalScale = 4 * initScale;
                                } else if(totalScale < initScale) {
                                    totalScale = initScale;
                                }
                                Zoom(view);
                                // lastFingerDis changes only when a step is applied, so ignored
                                // movements keep the older baseline.
                                lastFingerDis = fingerDis;
                            }
                        }
                        break;
                    // When one of two fingers lifts, the drag marker is reset so that the
                    // remaining finger's next move starts from a zero delta instead of jumping.
                    case MotionEventActions.PointerUp:
                        if(e.Event.PointerCount == 2) {
                            lastXMove = -1;
                            lastYMove = -1;
                        }
                        break;
                    case MotionEventActions.Up:
                        lastXMove = -1;
                        lastYMove = -1;
                        break;
                }
            };
        }
        /// <summary>
        /// Rebuilds the matrix from scratch. On an axis where the image was smaller than the view
        /// before this step, the image is centered. Otherwise the translation is scaled about the
        /// pinch center as t*s + c*(1-s), which keeps the content under the center fixed, and it is
        /// then clamped so that no gap opens at either edge. Example: t = -100, s = 1.5, c = 500
        /// gives -150 - 250 = -400.
        /// </summary>
        private static void Zoom(ImageView view) {
            _matrix.Reset();
            _matrix.PostScale(totalScale, totalScale);
            float tempCurrentBitmapWidth = _bitmapWidth * totalScale;//图片的实际宽度
            float tempCurrentBitmapHeight = _bitmapHeight * totalScale;//图片的实际高度

            float tempTranslateX = 0;
            float tempTranslateY = 0;
            // The test uses the displayed size from before this step; the new size is stored only
            // at the end.
            if(_currentBitmapWidth < _viewWidth) {
                tempTranslateX = (_viewWidth - tempCurrentBitmapWidth) / 2;
            } else {
                tempTranslateX = totalTranslateX * scaledScale + centerPointX * (1 - scaledScale);
                if(tempTranslateX > 0) {
                    tempTranslateX = 0;
                } else if(_viewWidth - tempTranslateX > tempCurrentBitmapWidth) {
                    tempTranslateX = _viewWidth - tempCurrentBitmapWidth;
                }
            }
            if(_currentBitmapHeight < _viewHeight) {
                tempTranslateY = (_viewHeight - tempCurrentBitmapHeight) / 2;
            } else {
                tempTranslateY = totalTranslateY * scaledScale + centerPointY * (1 - scaledScale);
                if(tempTranslateY > 0) {
                    tempTranslateY = 0;
                } else if(_viewHeight - tempTranslateY > tempCurrentBitmapHeight) {
                    tempTranslateY = _viewHeight - tempCurrentBitmapHeight;
                }
            }
            _matrix.PostTranslate(tempTranslateX, tempTranslateY);
            totalTranslateX = tempTranslateX;
            totalTranslateY = tempTranslateY;
            _currentBitmapWidth = tempCurrentBitmapWidth;
            _currentBitmapHeight = tempCurrentBitmapHeight;
            view.ImageMatrix = _matrix;
        }
        /// <summary>
        /// Rebuilds the matrix from the accumulated scale and translation instead of posting the
        /// delta onto it, so the result stays consistent with what Zoom sets.
        /// </summary>
        private static void Move(ImageView view, float translateX, float translateY) {
            totalTranslateX += translateX;
            totalTranslateY += translateY;
            _matrix.Reset();
            _matrix.PostScale(totalScale, totalScale);
            _matrix.PostTranslate(totalTranslateX, totalTranslateY);
            view.ImageMatrix = _matrix;
        }
        /// <summary>
        /// Euclidean distance between pointers 0 and 1, so the event must carry at least two
        /// pointers.
        /// </summary>
        private static double DistanceBetweenFingers(MotionEvent e) {
            float disX = Math.Abs(e.GetX(0) - e.GetX(1));
            float disY = Math.Abs(e.GetY(0) - e.GetY(1));
            return Math.Sqrt(disX * disX + disY * disY);
        }
        /// <summary>
        /// Stores the midpoint in the static center fields that Zoom reads.
        /// </summary>
        private static void CenterPointBetweenFingers(MotionEvent e) {
            float xPoint0 = e.GetX(0);
            float yPoint0 = e.GetY(0);
            float xPoint1 = e.GetX(1);
            float yPoint1 = e.GetY(1);

            centerPointX = (xPoint0 + xPoint1) / 2;
            centerPointY = (yPoint0 + yPoint1) / 2;
        }


        /// <summary>
        /// 缩放图片
        /// </summary>
        /// <param name="bitmap"></param>
        /// <param name="newWidth"></param>
        /// <param name="newHeight"></param>
        /// <returns></returns>
        public static Bitmap ZoomBitmap(Bitmap bitmap, int newWidth, int newHeight) {
            // Negative sizes, or both sizes zero, return the input unchanged. A zero on one side
            // scales uniformly from the other side: 800x600 with width 400 and height 0 gives
            // 400x300. Two nonzero sizes stretch each axis independently.
            if(newWidth < 0 || newHeight < 0 || newWidth == 0 && newHeight == 0) {
                return bitmap;
            }

            int width = bitmap.Width;
            int height = bitmap.Height;
            Matrix matrix = new Matrix();
            if(newWidth == 0) {
                float scaleHeight = ((float)newHeight / height);
                matrix.PostScale(scaleHeight, scaleHeight);
            } else {
                if(newHeight == 0) {
                    float scaleWidth = ((float)newWidth / width);
                    matrix.PostScale(scaleWidth, scaleWidth);
                } else {
                    float scaleWidth = ((float)newWidth / width);
                    float scaleHeight = ((float)newHeight / height);
                    matrix.PostScale(scaleWidth, scaleHeight);
                }
            }
            return Bitmap.CreateBitmap(bitmap, 0, 0, width, height, matrix, true);
        }

        /// <summary>
        /// Decodes the raw resource as RGB_565, which uses two bytes per pixel and keeps no alpha.
        /// </summary>
        public static Bitmap ReadBitMap(Context context, int resId) {
            BitmapFactory.Options opt = new BitmapFactory.Options();
            opt.InPreferredConfig = Bitmap.Config.Rgb565;
            opt.InPurgeable = true;
            opt.InInputShareable = true;
            //获取资源图片
            var inputstream = context.Resources.OpenRawResource(resId);
            return BitmapFactory.DecodeStream(inputstream, null, opt);
        }

        /// <summary>
        /// -1 for both limits decodes at full size. Any other pair goes through GetInSampleSize,
        /// which returns 1 for a negative value or for both values being zero.
        /// </summary>
        public static Bitmap ReadBitMap(string name, int maxWidth = -1, int maxHeight = -1) {
            BitmapFactory.Options opt = new BitmapFactory.Options {
                InPreferredConfig = Bitmap.Config.Rgb565,
                InPurgeable = true,
                InInputShareable = true,
                InJustDecodeBounds = false
            };
            if(maxWidth == -1 && maxHeight == -1) {
                opt.InSampleSize = 1;
            } else {
                opt.InSampleSize = GetInSampleSize(name, maxWidth, maxHeight);
            }
            using(var reader = new StreamReader(name)) {
                return BitmapFactory.DecodeStream(reader.BaseStream, null, opt);
            }
        }

        /// <summary>
        /// Reads only the image header to get the dimensions, then uses integer division to divide
        /// the side that limits the fit by its maximum. Example: 4000x3000 with limits 1000x1000
        /// has ratio 1.33 &gt; 1.0, so the result is 4000 / 1000 = 4.
        /// </summary>
        private static int GetInSampleSize(string path, int maxWidth, int maxHeight) {
            if(maxWidth < 0 || maxHeight < 0 || maxWidth == 0 && maxHeight == 0) {
                return 1;
            }
            BitmapFactory.Options opts = new BitmapFactory.Options();
            opts.InJustDecodeBounds = true;
            BitmapFactory.DecodeFile(path, opts);
            int[] bitmapOfWidthAndHeight = { opts.OutWidth, opts.OutHeight };
            float actualW = bitmapOfWidthAndHeight[0];
            float actualH = bitmapOfWidthAndHeight[1];
            // Returns 1 here only when the image is strictly smaller than both limits.
            if(maxWidth > actualW && maxHeight > actualH) {
                return 1;
            }
            int sampleSize = 1;
            if(maxWidth == 0) {
                sampleSize = (int)actualH / maxHeight;
            } else {
                if(maxHeight == 0) {
                    sampleSize = (int)actualW / maxWidth;
                } else {
                    float newProportion = ((float)maxWidth) / ((float)maxHeight);
                    float actualProportion = actualW / actualH;
                    if(actualProportion > newProportion) {
                        sampleSize = (int)actualW / maxWidth;
                    } else {
                        sampleSize = (int)actualH / maxHeight;
                    }
                }
            }
            return sampleSize;
        }
        /// <summary>
        /// Encodes as JPEG into memory at the given quality, with 100 as the default; the JPEG
        /// keeps no alpha.
        /// </summary>
        public static byte[] ToArray(this Bitmap bitmap, int quality = 100) {
            using(var ms = new MemoryStream()) {
                bitmap.Compress(Bitmap.CompressFormat.Jpeg, quality, ms);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// 压缩并转为流
        /// </summary>
        /// <param name="bitmap"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="quality"></param>
        /// <returns></returns>
        public static Stream ToStream(this Bitmap bitmap, int width = -1, int height = -1, int quality = 100) {
            // Resizes under the same rules as ZoomBitmap, skipping the call when it would return
            // the input unchanged.
            if(width >= 0 && height >= 0 && (width != 0 || height != 0)) {
                bitmap = ZoomBitmap(bitmap, width, height);
            }
            var ms = new MemoryStream();
            bitmap.Compress(Bitmap.CompressFormat.Jpeg, quality, ms);
            // The position is rewound so the caller reads from the start; the caller owns the
            // returned stream.
            ms.Position = 0;
            return ms;
        }

        /// <summary>
        /// FileMode.Create replaces any existing file. Exceptions from resizing or writing are
        /// caught and ignored, so nothing reports whether the file was written.
        /// </summary>
        public static void SaveBitmap(this Bitmap bitmap, string path, int width = -1, int height = -1) {
            try {
                if(width >= 0 && height >= 0 && (width != 0 || height != 0)) {
                    bitmap = ZoomBitmap(bitmap, width, height);
                }
                using(var fileOutStream = File.Open(path, FileMode.Create, FileAccess.Write)) {
                    bitmap.Compress(Bitmap.CompressFormat.Jpeg, 100, fileOutStream);
                    fileOutStream.Flush();
                }
            } catch(Exception) {

            }
        }

        /// <summary>
        /// Shrinks both sides by 10 pixels per pass until the size is under targetValue KB, or a
        /// side can no longer shrink. Every check uses JPEG bytes.
        /// </summary>
        public static Bitmap CompressionBitmap(this Bitmap bitmap, int targetValue, int startW, int startH) {
            // Each pass rescales the previous result, not the original, and each size check
            // encodes at quality 100. Example: with a start of 500x400 the passes go to 490x390,
            // 480x380 and so on, ending when the size is at or under the target or a side reaches
            // 10.
            bitmap = ZoomBitmap(bitmap, startW, startH);
            int value = bitmap.ToArray().Length / 1024;
            while(value > targetValue && startW > 10 && startH > 10) {
                startW = startW - 10;
                startH = startH - 10;
                bitmap = ZoomBitmap(bitmap, startW, startH);
                value = bitmap.ToArray().Length / 1024;
            }
            return bitmap;
        }

        /// <summary>
        /// Read the orientation of the picture.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static int GetPictureOrientation(string path) {
            // Only Rotate90, Rotate180 and Rotate270 give a nonzero angle. Normal, Transverse, any
            // other value and a read failure all give 0.
            int digree = 0;
            try {
                var exifInterface = new ExifInterface(path);
                int orientation = exifInterface.GetAttributeInt(ExifInterface.TagOrientation, (int)Android.Media.Orientation.Normal);
                switch(orientation) {
                    case (int)Android.Media.Orientation.Rotate90:
                        digree = 90;
                        break;
                    case (int)Android.Media.Orientation.Rotate180:
                        digree = 180;
                        break;
                    case (int)Android.Media.Orientation.Rotate270:
                        digree = 270;
                        break;
                    case (int)Android.Media.Orientation.Transverse:
                        break;
                }
            } catch(Exception) {

            }
            return digree;
        }

        /// <summary>
        /// Returns a new bitmap rotated by angle degrees; width and height swap for 90 or 270.
        /// </summary>
        public static Bitmap RotaingImageView(int angle, Bitmap bitmap) {
            //旋转图片 动作   
            Matrix matrix = new Matrix();
            matrix.PostRotate(angle);
            //创建新的图片   
            Bitmap resizedBitmap = Bitmap.CreateBitmap(bitmap, 0, 0, bitmap.Width, bitmap.Height, matrix, true);
            return resizedBitmap;
        }

        /// <summary>  
        /// 生成二维码  
        /// content：需要编码的字符串  
        /// </summary>
        public static Bitmap GenerateQRCodeBitmap(string content, int width, int height) {
            var writer = new QRCodeWriter();
            // The encoded grid is indexed [x, y] at the requested size. Each true cell becomes a
            // black pixel and each false cell a white one, written row by row into an array whose
            // row stride is width.
            var matrix = writer.encode(content, ZXing.BarcodeFormat.QR_CODE, width, height);
            var bmp = Bitmap.CreateBitmap(width, height, Bitmap.Config.Argb8888);
            var pixels = new int[width * height];
            for(var y = 0; y < height; y++) {
                var offset = y * width;
                for(var x = 0; x < width; x++) {
                    pixels[offset + x] = matrix[x, y] ? Color.Black : Color.White;
                }
            }
            bmp.SetPixels(pixels, 0, width, 0, 0, width, height);
            return bmp;
        }
    }
}
