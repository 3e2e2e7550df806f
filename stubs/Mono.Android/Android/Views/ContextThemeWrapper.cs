// Stand-in for Android.Views.ContextThemeWrapper (Mono.Android): the base of Activity.
namespace Android.Views
{
    public class ContextThemeWrapper : Android.Content.ContextWrapper
    {
    }
}
