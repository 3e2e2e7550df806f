// Stand-in for three Mono.Android namespaces that the app names in using directives but takes
// nothing from. A namespace exists in an assembly only through a type in it, so each holds one
// empty internal class.
namespace Android.Support.V4.Widget { class UsingOnly { } }
namespace Android.Telephony { class UsingOnly { } }
namespace Java.Security { class UsingOnly { } }
