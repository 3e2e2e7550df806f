// Stand-in for the support library's Android.Support.V4.Widget namespace: the app names the
// namespace in a using directive but uses none of its classes, so one empty class keeps it.
namespace Android.Support.V4.Widget
{
    public class ViewDragHelper : Java.Lang.Object { }
}
