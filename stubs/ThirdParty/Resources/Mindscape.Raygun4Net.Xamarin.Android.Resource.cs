// Stand-in for the Resource class of the Raygun4Net Android library: the writable ids that the app's
// Resource.Designer.cs UpdateIdValues() copies from DrariVio.Resource at start.
namespace Mindscape.Raygun4Net.Xamarin.Android
{
    public partial class Resource
    {
        public partial class String
        {
            public static int library_name;
        }
    }
}
