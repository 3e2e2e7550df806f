using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;
using App.Messaging;
using Com.Umeng.Analytics.Onlineconfig;
using Xunit;

namespace DrariVio.Tests
{
    /// <summary>
    /// The rules 002's generated peers rest on, through their own constructors and methods, as
    /// they reach the JNI stand-in.
    /// </summary>
    public class AppMessagingTests
    {
        class AuditedRecord : TimedRecord
        {
            public AuditedRecord(string name, string key, long timestamp) : base(name, key, timestamp) { }
        }

        class ArrayRecordSubclass : JsonArrayRecord { }

        class ConfigListener : Java.Lang.Object, IUmengOnlineConfigureListener
        {
            public string Received;
            public void OnDataReceived(Org.Json.JSONObject p0) => Received = p0.ToString();
        }

        static List<JniCall> During(Action action)
        {
            int from = JNIEnv.Calls.Count;
            action();
            return JNIEnv.Calls.Skip(from).ToList();
        }

        [Fact]
        public void A_bound_class_is_created_as_itself_and_a_managed_subclass_through_its_own_type_with_the_same_signature()
        {
            var bound = During(() => new TimedRecord("visit", "doctor-7", 5L)).Single();
            var sub = During(() => new AuditedRecord("visit", "doctor-7", 5L)).Single();

            Assert.Equal(("new", "u/aly/Q", "<init>", "(Ljava/lang/String;Ljava/lang/String;J)V"),
                         (bound.Kind, bound.Class, bound.Method, bound.Signature));
            Assert.Equal(("new", "drarivio/tests/AuditedRecord", "(Ljava/lang/String;Ljava/lang/String;J)V"),
                         (sub.Kind, sub.Class, sub.Signature));
            Assert.Equal(new[] { "\"visit\"", "\"doctor-7\"", "5" }, sub.Arguments);
        }

        [Fact]
        public void The_exact_bound_type_calls_virtually_and_a_subclass_non_virtually_on_the_nearest_bound_class()
        {
            var plain = During(() => new TimedRecord().Flush()).Last();
            var sub = During(() => new AuditedRecord("a", "b", 1L).Flush()).Last();
            // JsonArrayRecord (u/aly/E) inherits Flush from BridgeBase (u/aly/Y).
            var inherited = During(() => new JsonArrayRecord().Flush()).Last();
            var inheritedSub = During(() => new ArrayRecordSubclass().Flush()).Last();

            Assert.Equal(("call", "u/aly/Q", "b", "()V"), (plain.Kind, plain.Class, plain.Method, plain.Signature));
            Assert.Equal(("nonvirtual", "u/aly/Q", "b", "()V"), (sub.Kind, sub.Class, sub.Method, sub.Signature));
            Assert.StartsWith("drarivio/tests/AuditedRecord#", sub.Target);
            Assert.Equal(("call", "u/aly/E", "d"), (inherited.Kind, inherited.Class, inherited.Method));
            Assert.Equal(("nonvirtual", "u/aly/E", "d"), (inheritedSub.Kind, inheritedSub.Class, inheritedSub.Method));
        }

        [Fact]
        public void A_Java_object_handed_over_as_a_bound_interface_is_wrapped_by_the_invoker_its_Register_names()
        {
            var aD = JNIEnv.FindClass("u/aly/aD");
            var handle = JNIEnv.StartCreateInstance(aD, JNIEnv.GetMethodID(aD, "<init>", "()V"));

            var source = Java.Lang.Object.GetObject<ICountSource>(handle, JniHandleOwnership.TransferLocalRef);
            var read = During(() => source.ReadCount()).Single();

            Assert.Same(source, Java.Lang.Object.GetObject<ICountSource>(source.Handle, JniHandleOwnership.DoNotTransfer));
            Assert.Equal(("call", "u/aly/aD", "a", "()I", "0"), (read.Kind, read.Class, read.Method, read.Signature, read.Result));
        }

        [Fact]
        public void The_SDK_reaches_an_online_config_listener_through_the_connector_its_interface_registers()
        {
            var listener = new ConfigListener();
            JNIEnv.CallFromJava(listener.Handle, "onDataReceived", "(Lorg/json/JSONObject;)V",
                                new Org.Json.JSONObject("{\"VersionCode\":4000002}").Handle);
            Assert.Equal("{\"VersionCode\":4000002}", listener.Received);
        }
    }
}
