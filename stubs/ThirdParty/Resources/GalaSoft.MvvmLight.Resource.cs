// Stand-in for the Resource class of MvvmLight's Android library project: the writable ids that the app's
// Resource.Designer.cs UpdateIdValues() copies from DrariVio.Resource at start.
namespace GalaSoft.MvvmLight
{
    public partial class Resource
    {
        public partial class String
        {
            public static int ApplicationName;
            public static int Hello;
        }
    }
}
