// Stand-in for the Resource class of sqlite-net's old Android library project: the writable ids that the app's
// Resource.Designer.cs UpdateIdValues() copies from DrariVio.Resource at start.
namespace SQLite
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
