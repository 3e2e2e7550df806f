// Stand-in for Android.Runtime.JNIEnv (Mono.Android): there is no JVM here. A handle table keeps
// the Java-side instances (their class, a string/boxed/collection value, their fields) and the
// managed peers bound to them. Every call on a Java class is recorded in JNIEnv.Calls and answers
// with the return type's default, since none of those Java classes is here. CallFromJava delivers a
// call from the Java side to a managed object, through the connector its binding registers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Android.Runtime
{
    // One call that reached the stand-in, as shown at the time of the call: Kind is new, call
    // (virtual), nonvirtual, static, getfield or setfield; Target, Arguments and Result are shown
    // as JNIEnv.Show gives them (Java strings quoted, other references as class#instance).
    public sealed class JniCall
    {
        public string Kind, Class, Method, Signature, Target, Result;
        public string[] Arguments;

        public override string ToString()
            => Kind + " " + Class + "." + Method + Signature
               + (Target != null ? " on " + Target : "")
               + " (" + string.Join(", ", Arguments) + ")"
               + (Result != null ? " -> " + Result : "");
    }

    public static class JNIEnv
    {
        // The Java side of a handle: which class it is an instance of, and what it holds.
        sealed class Instance
        {
            static int count;
            public readonly int Id = System.Threading.Interlocked.Increment(ref count);
            public string Class;
            public object Value;
            public IJavaObject Peer;
            public readonly Dictionary<string, object> Fields = new Dictionary<string, object>();
        }

        sealed class Member { public string Class, Name, Signature; }

        static readonly object gate = new object();
        static long next = 0x1000;
        static readonly Dictionary<IntPtr, Instance> handles = new Dictionary<IntPtr, Instance>();
        static readonly Dictionary<string, IntPtr> classes = new Dictionary<string, IntPtr>();
        static readonly Dictionary<IntPtr, Member> members = new Dictionary<IntPtr, Member>();

        public static readonly List<JniCall> Calls = new List<JniCall>();

        static IntPtr NewRef(Instance instance)
        {
            lock (gate) {
                var h = new IntPtr(next += 8);
                handles[h] = instance;
                return h;
            }
        }

        static Instance Find(IntPtr handle)
        {
            if (handle == IntPtr.Zero) return null;
            lock (gate) {
                if (handles.TryGetValue(handle, out var i)) return i;
            }
            throw new InvalidOperationException("JNI stand-in: handle 0x" + handle.ToString("x") + " is not (or no longer) valid");
        }

        // ---- handle table plumbing for the peers (Java.Lang.Object, Throwable) ----

        internal static IntPtr NewPeerHandle(IJavaObject peer)
            => NewRef(new Instance { Class = JavaName(peer.GetType()), Peer = peer });

        internal static void RegisterPeer(IntPtr handle, IJavaObject peer) => Find(handle).Peer = peer;

        internal static void UnregisterPeer(IntPtr handle, IJavaObject peer)
        {
            lock (gate) {
                if (handles.TryGetValue(handle, out var i) && i.Peer == peer) i.Peer = null;
                handles.Remove(handle);
            }
        }

        internal static IntPtr NewValue(object value)
            => NewRef(new Instance { Class = value is int ? "java/lang/Integer" : "java/lang/Object", Value = value });

        internal static object GetValue(IntPtr handle) => Find(handle)?.Value;

        // GetObject<T>: null for IntPtr.Zero, the bound peer when it is a T, else a new peer made
        // through the (IntPtr, JniHandleOwnership) constructor of T (or of its Invoker when T is an
        // interface or abstract class), bound to a reference of its own.
        internal static T GetPeer<T>(IntPtr handle) where T : class, IJavaObject
        {
            var instance = Find(handle);
            if (instance == null) return null;
            if (instance.Peer is T peer) return peer;
            var type = typeof(T);
            if (type.IsInterface || type.IsAbstract) {
                var connector = type.GetCustomAttribute<RegisterAttribute>()?.Connector;
                type = type.Assembly.GetType(string.IsNullOrEmpty(connector) ? type.FullName + "Invoker" : connector)
                       ?? throw new InvalidOperationException("JNI stand-in: no invoker type for " + typeof(T));
            }
            var ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                                           new[] { typeof(IntPtr), typeof(JniHandleOwnership) }, null)
                       ?? throw new InvalidOperationException("JNI stand-in: " + type + " has no (IntPtr, JniHandleOwnership) constructor");
            var created = (T)ctor.Invoke(new object[] { NewRef(instance), JniHandleOwnership.TransferLocalRef });
            instance.Peer = created;
            return created;
        }

        // The Java class a managed type stands for: its own [Register] name, else the name of the
        // Java wrapper class a managed subclass gets (lower-cased namespace, then the type's name).
        internal static string JavaName(Type type)
            => type.GetCustomAttribute<RegisterAttribute>(false)?.Name
               ?? (type.Namespace ?? "").ToLowerInvariant().Replace('.', '/') + "/" + type.Name;

        // How the call log shows a value: Java strings quoted, collections with their items,
        // other references as their Java class and instance number.
        public static string Show(object value)
        {
            switch (value) {
            case null: return "null";
            case string s: return "\"" + s + "\"";
            case bool b: return b ? "true" : "false";
            case IJavaObject peer: return Show(peer.Handle);
            case IntPtr h:
                if (h == IntPtr.Zero) return "null";
                Instance held;
                lock (gate) handles.TryGetValue(h, out held);
                return held == null ? "0x" + h.ToString("x") : Show(held);
            case Instance i:
                switch (i.Value) {
                case string str: return Show(str);
                case System.Collections.IDictionary map:
                    return i.Class + "{" + string.Join(", ", map.Keys.Cast<object>().Select(k => Show(k) + "=" + Show(map[k]))) + "}";
                case System.Collections.IList list: return i.Class + "[" + string.Join(", ", list.Cast<object>().Select(Show)) + "]";
                default: return i.Class + "#" + i.Id + (i.Value != null ? "(" + i.Value + ")" : "");
                }
            default: return Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        // ---- strings and references ----

        public static IntPtr NewString(string text)
            => text == null ? IntPtr.Zero : NewRef(new Instance { Class = "java/lang/String", Value = text });

        public static string GetString(IntPtr value, JniHandleOwnership transfer)
        {
            var i = Find(value);
            if (i == null) return null;
            if (transfer != JniHandleOwnership.DoNotTransfer) DeleteLocalRef(value);
            return i.Value as string;
        }

        public static IntPtr ToLocalJniHandle(IJavaObject value)
            => value == null || value.Handle == IntPtr.Zero ? IntPtr.Zero : NewRef(Find(value.Handle));

        internal static IntPtr NewCollection(string javaClass, object value)
            => value == null ? IntPtr.Zero : NewRef(new Instance { Class = javaClass, Value = value });

        public static void DeleteLocalRef(IntPtr jobject)
        {
            lock (gate) {
                if (handles.TryGetValue(jobject, out var i) && (i.Peer == null || i.Peer.Handle != jobject))
                    handles.Remove(jobject);
            }
        }

        // ---- classes, methods, fields ----

        public static IntPtr FindClass(string className)
        {
            lock (gate) {
                if (!classes.TryGetValue(className, out var h))
                    classes[className] = h = NewRef(new Instance { Class = "java/lang/Class", Value = className });
                return h;
            }
        }

        public static IntPtr FindClass(string className, ref IntPtr cachedJniClassHandle)
        {
            if (cachedJniClassHandle == IntPtr.Zero)
                cachedJniClassHandle = FindClass(className);
            return cachedJniClassHandle;
        }

        static IntPtr MemberId(IntPtr kls, string name, string signature)
        {
            var m = new Member { Class = (string)Find(kls).Value, Name = name, Signature = signature };
            lock (gate) {
                foreach (var e in members)
                    if (e.Value.Class == m.Class && e.Value.Name == name && e.Value.Signature == signature) return e.Key;
                var id = new IntPtr(next += 8);
                members[id] = m;
                return id;
            }
        }

        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => MemberId(kls, name, signature);

        public static IntPtr GetStaticMethodID(IntPtr jclass, string name, string sig) => MemberId(jclass, name, sig);

        public static IntPtr GetFieldID(IntPtr jclass, string name, string sig) => MemberId(jclass, name, sig);

        static Member MemberOf(IntPtr id)
        {
            lock (gate) {
                return members.TryGetValue(id, out var m) ? m
                    : throw new InvalidOperationException("JNI stand-in: unknown method or field id 0x" + id.ToString("x"));
            }
        }

        // The parameter types of a JNI signature, one letter each (L and [ are references).
        static List<char> ParameterKinds(string signature)
        {
            var kinds = new List<char>();
            for (int p = signature.IndexOf('(') + 1; p > 0 && p < signature.Length && signature[p] != ')'; p++) {
                char c = signature[p];
                kinds.Add(c == '[' ? 'L' : c);
                while (signature[p] == '[') p++;
                if (signature[p] == 'L') p = signature.IndexOf(';', p);
            }
            return kinds;
        }

        static string[] Decode(string signature, JValue[] args)
        {
            args = args ?? Array.Empty<JValue>();
            var kinds = ParameterKinds(signature);
            var values = new string[args.Length];
            for (int k = 0; k < args.Length; k++) {
                var a = args[k];
                switch (k < kinds.Count ? kinds[k] : 'L') {
                case 'Z': values[k] = Show(a.z); break;
                case 'B': values[k] = Show(a.b); break;
                case 'C': values[k] = Show(a.c); break;
                case 'S': values[k] = Show(a.s); break;
                case 'I': values[k] = Show(a.i); break;
                case 'J': values[k] = Show(a.j); break;
                case 'F': values[k] = Show(a.f); break;
                case 'D': values[k] = Show(a.d); break;
                default: values[k] = Show(a.l); break;
                }
            }
            return values;
        }

        static object Record(string kind, string cls, Member m, IntPtr target, JValue[] args, object result)
        {
            var call = new JniCall {
                Kind = kind, Class = cls, Method = m.Name, Signature = m.Signature,
                Target = target == IntPtr.Zero ? null : Show(target), Arguments = Decode(m.Signature, args),
                Result = kind == "new" || m.Signature.EndsWith(")V") ? null : Show(result),
            };
            lock (gate) Calls.Add(call);
            return result;
        }

        static object Virtual(IntPtr jobject, IntPtr jmethod, JValue[] parms, object result)
        {
            var m = MemberOf(jmethod);
            return Record("call", Find(jobject)?.Class ?? m.Class, m, jobject, parms, result);
        }

        static object Nonvirtual(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue[] parms, object result)
            => Record("nonvirtual", (string)Find(jclass).Value, MemberOf(jmethod), jobject, parms, result);

        static object Static(IntPtr jclass, IntPtr jmethod, JValue[] parms, object result)
            => Record("static", (string)Find(jclass).Value, MemberOf(jmethod), IntPtr.Zero, parms, result);

        // ---- calls from the Java side ----

        // What the VM does when Java calls a method that a managed object implements: the [Register]
        // of that Java method on the object's type (or an interface it implements) names a connector,
        // "GetXHandler[:Type, Assembly]"; its delegate is invoked with the env, the object's handle
        // and the arguments' handles.
        public static void CallFromJava(IntPtr jobject, string name, string signature, params IntPtr[] args)
        {
            var type = Find(jobject)?.Peer?.GetType()
                       ?? throw new InvalidOperationException("JNI stand-in: no managed object at handle 0x" + jobject.ToString("x"));
            var (method, register) = new[] { type }.Concat(type.GetInterfaces())
                .SelectMany(t => t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                .Select(m => (m, r: m.GetCustomAttribute<RegisterAttribute>()))
                .FirstOrDefault(x => x.r != null && x.r.Name == name && x.r.Signature == signature && !string.IsNullOrEmpty(x.r.Connector));
            if (method == null) throw new InvalidOperationException("JNI stand-in: " + type + " registers no " + name + signature);
            var connector = register.Connector.Split(':', 2);
            var owner = connector.Length > 1 ? Type.GetType(connector[1], true) : method.DeclaringType;
            var handler = (Delegate)owner.GetMethod(connector[0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, null);
            handler.DynamicInvoke(new object[] { IntPtr.Zero, jobject }.Concat(args.Cast<object>()).ToArray());
        }

        // ---- construction, in two steps like Mono.Android's ----

        public static IntPtr StartCreateInstance(Type type, string jniCtorSignature, params JValue[] constructorParameters)
        {
            var cls = JavaName(type);
            Record("new", cls, new Member { Class = cls, Name = "<init>", Signature = jniCtorSignature }, IntPtr.Zero, constructorParameters, null);
            return NewRef(new Instance { Class = cls });
        }

        public static IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
        {
            var cls = (string)Find(jclass).Value;
            Record("new", cls, MemberOf(constructorId), IntPtr.Zero, constructorParameters, null);
            return NewRef(new Instance { Class = cls });
        }

        // The Java constructor body would run here; the instance is already recorded and bound.
        public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters) => Find(instance);

        public static void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters) => Find(instance);

        // ---- instance calls ----

        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod) => Virtual(jobject, jmethod, null, null);
        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => Virtual(jobject, jmethod, parms, null);
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod) => (IntPtr)Virtual(jobject, jmethod, null, IntPtr.Zero);
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => (IntPtr)Virtual(jobject, jmethod, parms, IntPtr.Zero);
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod) => (bool)Virtual(jobject, jmethod, null, false);
        public static short CallShortMethod(IntPtr jobject, IntPtr jmethod) => (short)Virtual(jobject, jmethod, null, (short)0);
        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod) => (int)Virtual(jobject, jmethod, null, 0);
        public static long CallLongMethod(IntPtr jobject, IntPtr jmethod) => (long)Virtual(jobject, jmethod, null, 0L);
        public static double CallDoubleMethod(IntPtr jobject, IntPtr jmethod) => (double)Virtual(jobject, jmethod, null, 0d);

        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => Nonvirtual(jobject, jclass, jmethod, null, null);
        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => Nonvirtual(jobject, jclass, jmethod, parms, null);
        public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => (IntPtr)Nonvirtual(jobject, jclass, jmethod, null, IntPtr.Zero);
        public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => (IntPtr)Nonvirtual(jobject, jclass, jmethod, parms, IntPtr.Zero);
        public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => (bool)Nonvirtual(jobject, jclass, jmethod, null, false);
        public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => (int)Nonvirtual(jobject, jclass, jmethod, null, 0);
        public static long CallNonvirtualLongMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => (long)Nonvirtual(jobject, jclass, jmethod, null, 0L);
        public static double CallNonvirtualDoubleMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => (double)Nonvirtual(jobject, jclass, jmethod, null, 0d);

        public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) => (IntPtr)Static(jclass, jmethod, parms, IntPtr.Zero);
        public static void CallStaticVoidMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) => Static(jclass, jmethod, parms, null);

        // ---- fields: kept on the instance, by name ----

        static object GetField(IntPtr jobject, IntPtr jfieldID, object absent)
        {
            var m = MemberOf(jfieldID);
            var i = Find(jobject);
            object value;
            lock (gate) value = i.Fields.TryGetValue(m.Name, out var v) ? v : null;
            value = value is Instance held ? NewRef(held) : value ?? absent;
            return Record("getfield", i.Class, m, jobject, null, value);
        }

        static void PutField(IntPtr jobject, IntPtr jfieldID, object value, JValue arg)
        {
            var m = MemberOf(jfieldID);
            var i = Find(jobject);
            var stored = value is IntPtr h ? Find(h) : value;
            lock (gate) i.Fields[m.Name] = stored;
            Record("setfield", i.Class, new Member { Class = m.Class, Name = m.Name, Signature = "(" + m.Signature + ")V" }, jobject, new[] { arg }, null);
        }

        public static IntPtr GetObjectField(IntPtr jobject, IntPtr jfieldID) => (IntPtr)GetField(jobject, jfieldID, IntPtr.Zero);
        public static sbyte GetByteField(IntPtr jobject, IntPtr jfieldID) => (sbyte)GetField(jobject, jfieldID, (sbyte)0);
        public static void SetField(IntPtr jobject, IntPtr jfieldID, IntPtr val) => PutField(jobject, jfieldID, val, new JValue(val));
        public static void SetField(IntPtr jobject, IntPtr jfieldID, sbyte val) => PutField(jobject, jfieldID, val, new JValue(val));
    }
}
