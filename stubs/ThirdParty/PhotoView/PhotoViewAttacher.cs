// Stand-in for the PhotoView library's PhotoViewAttacher (UK.CO.Senab.Photoview): it attaches to
// an ImageView and raises ViewTap when that view is clicked. It does no pinch-zoom. As with the
// library, the latest attacher of a view takes its taps.
using System;
using System.Runtime.CompilerServices;
using Android.Widget;

namespace UK.CO.Senab.Photoview
{
    public class PhotoViewAttacher
    {
        static readonly ConditionalWeakTable<ImageView, PhotoViewAttacher> attached = new ConditionalWeakTable<ImageView, PhotoViewAttacher>();

        public PhotoViewAttacher(ImageView imageView)
        {
            ImageView = imageView;
            PhotoViewAttacher previous;
            bool subscribed = attached.TryGetValue(imageView, out previous);
            attached.AddOrUpdate(imageView, this);
            if (!subscribed)
                imageView.Click += (s, e) =>
                {
                    PhotoViewAttacher current;
                    if (attached.TryGetValue(imageView, out current) && current.ViewTap != null)
                        current.ViewTap(current, new ViewTapEventArgs());
                };
        }

        public ImageView ImageView { get; private set; }

        public event EventHandler<ViewTapEventArgs> ViewTap;

        public class ViewTapEventArgs : EventArgs
        {
        }
    }
}
