// Stand-in for Java.Lang.JavaSystem, Java.Lang.String and Java.Lang.ClassLoader (Mono.Android).
using System;

namespace Java.Lang
{
    public sealed class JavaSystem : Object
    {
        public static long CurrentTimeMillis() => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();

        public static void Exit(int status) => Environment.Exit(status);
    }

    public sealed class String : Object { }

    public abstract class ClassLoader : Object
    {
    }
}
