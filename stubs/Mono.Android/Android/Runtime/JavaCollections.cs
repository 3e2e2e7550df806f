// Stand-in for the static conversions of Android.Runtime.JavaList<T> / JavaDictionary<K, V>
// (Mono.Android): java.util.ArrayList and HashMap instances in the JNI stand-in's handle table,
// converted to and from .NET collections.
using System;
using System.Collections.Generic;

namespace Android.Runtime
{
    public static class JavaList<T>
    {
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero) return null;
            var items = JNIEnv.GetValue(handle) as System.Collections.IList
                ?? throw new InvalidCastException("JNI stand-in: handle is not a java.util.List");
            if (transfer != JniHandleOwnership.DoNotTransfer) JNIEnv.DeleteLocalRef(handle);
            var list = new List<T>(items.Count);
            foreach (var item in items) list.Add((T)item);
            return list;
        }

        public static IntPtr ToLocalJniHandle(IList<T> items)
            => JNIEnv.NewCollection("java/util/ArrayList", items == null ? null : new List<T>(items));
    }

    public static class JavaDictionary<K, V>
    {
        public static IDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero) return null;
            var map = JNIEnv.GetValue(handle) as System.Collections.IDictionary
                ?? throw new InvalidCastException("JNI stand-in: handle is not a java.util.Map");
            if (transfer != JniHandleOwnership.DoNotTransfer) JNIEnv.DeleteLocalRef(handle);
            var result = new Dictionary<K, V>(map.Count);
            foreach (System.Collections.DictionaryEntry e in map) result.Add((K)e.Key, (V)e.Value);
            return result;
        }

        public static IntPtr ToLocalJniHandle(IDictionary<K, V> dictionary)
            => JNIEnv.NewCollection("java/util/HashMap", dictionary == null ? null : new Dictionary<K, V>(dictionary));
    }
}
