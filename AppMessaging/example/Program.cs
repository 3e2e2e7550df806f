// Runs a few records of the binding library (002) against the JNI stand-in of stubs/Mono.Android
// and prints every call that reached JNIEnv: kind, Java class, method, signature, target,
// arguments and the value handed back, then what the managed method returned. Last, it plays the
// SDK's part and delivers the online parameters to a listener of its own.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Android.Runtime;
using App.Messaging;
using Com.Umeng.Analytics.Onlineconfig;

namespace AppMessaging.Example
{
    // A managed subclass: created through its own Java wrapper class, and its calls into the
    // bound methods go non-virtually to u/aly/Q.
    class AuditedRecord : TimedRecord
    {
        public AuditedRecord(string name, string key, long timestamp) : base(name, key, timestamp) { }

        public override void Flush()
        {
            Console.WriteLine("  (managed override of Flush runs, then calls the Java one)");
            base.Flush();
        }
    }

    // The app's side of the online parameters: the SDK calls onDataReceived on it from Java.
    class PrintingListener : Java.Lang.Object, IUmengOnlineConfigureListener
    {
        public void OnDataReceived(Org.Json.JSONObject p0)
            => Console.WriteLine("  listener.OnDataReceived(" + p0 + "), called by " + new StackFrame(1).GetMethod().Name);
    }

    static class Program
    {
        static int shown;

        static void Step(string what, Func<object> action)
        {
            Console.WriteLine(what);
            var result = action();
            for (; shown < JNIEnv.Calls.Count; shown++)
                Console.WriteLine("  JNI " + JNIEnv.Calls[shown]);
            if (result != null)
                Console.WriteLine("  returned: " + Describe(result));
        }

        static string Describe(object value)
            => value is Nothing ? "(void)" : value is IJavaObject peer ? peer.GetType().Name + " peer" : value.ToString();

        sealed class Nothing { }
        static readonly Nothing Void = new Nothing();

        static void Main()
        {
            Console.WriteLine("No Java class of the SDK is here: the JNI stand-in records each call into Java (class, method, signature, arguments) and answers it with its return type's default.");
            TimedRecord visit = null;
            Step("new TimedRecord(\"visit\", \"doctor-7\", 1700000000000)",
                 () => visit = new TimedRecord("visit", "doctor-7", 1700000000000L));
            Step("visit.SetActive(true)", () => { visit.SetActive(true); return Void; });
            Step("visit.WithName(\"consultation\")", () => (object)visit.WithName("consultation") ?? "null");
            Step("visit.GetTimestamp()", () => visit.GetTimestamp());
            Step("visit.IsValid()", () => visit.IsValid());

            AuditedRecord audited = null;
            Step("new AuditedRecord(\"audit\", \"doctor-7\", 42)", () => audited = new AuditedRecord("audit", "doctor-7", 42));
            Step("audited.Flush()", () => { audited.Flush(); return Void; });
            Step("audited.GetName()", () => audited.GetName() ?? "null");

            RecordStore store = null;
            Step("new RecordStore()", () => store = new RecordStore());
            Step("store.WithRecords([visit, audited])",
                 () => (object)store.WithRecords(new List<TimedRecord> { visit, audited }) ?? "null");
            Step("store.GetRecordCount()", () => store.GetRecordCount());

            SessionRecord session = null;
            Step("new SessionRecord(\"session-1\")", () => session = new SessionRecord("session-1"));
            Step("session.SetIdentifier(\"session-2\")", () => (object)session.SetIdentifier("session-2") ?? "null");
            Step("session.GetPipelinesSize()", () => session.GetPipelinesSize());

            var listener = new PrintingListener();
            Step("SDK: listener.onDataReceived({\"VersionCode\":4000002}), from the Java side",
                 () => { JNIEnv.CallFromJava(listener.Handle, "onDataReceived", "(Lorg/json/JSONObject;)V",
                                             new Org.Json.JSONObject("{\"VersionCode\":4000002}").Handle); return Void; });
        }
    }
}
