// Stand-in for Android's Android.Views.Animations (Animation, AnimationUtils, TranslateAnimation):
// nothing moves on the host.
using Android.Content;
using Android.Runtime;

namespace Android.Views.Animations
{
    public abstract class Animation : Java.Lang.Object
    {
        public virtual bool FillAfter { get; set; }
        public virtual long Duration { get; set; }
    }

    public class TranslateAnimation : Animation
    {
        public TranslateAnimation(float fromXDelta, float toXDelta, float fromYDelta, float toYDelta) { }
    }

    public class AnimationUtils : Java.Lang.Object
    {
        sealed class ResourceAnimation : Animation { }

        public static Animation LoadAnimation(Context context, int id)
        {
            if (AppResources.Name("Animation", id) == null)
                throw new System.InvalidOperationException("No animation resource with id #0x" + id.ToString("x"));
            return new ResourceAnimation();
        }
    }
}
