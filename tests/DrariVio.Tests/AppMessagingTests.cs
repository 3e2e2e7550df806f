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
    /// The rules 002's generated peers rest on, through their own methods, as they reach the JNI
    /// stand-in, and the one call that runs the other way, from the SDK to a listener.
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
        public void The_SDK_reaches_an_online_config_listener_through_the_connector_its_interface_registers()
        {
            var listener = new ConfigListener();
            JNIEnv.CallFromJava(listener.Handle, "onDataReceived", "(Lorg/json/JSONObject;)V",
                                new Org.Json.JSONObject("{\"VersionCode\":4000002}").Handle);
            Assert.Equal("{\"VersionCode\":4000002}", listener.Received);
        }
    }
}
