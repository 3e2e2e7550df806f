// Stand-in for Android's Android.Resource (the platform's R class): the state attributes a
// ColorStateList is built from.
namespace Android
{
    public sealed class Resource
    {
        public sealed class Attribute
        {
            public const int StateEnabled = 16842910;
            public const int StateFocused = 16842908;
            public const int StatePressed = 16842919;
        }
    }
}
