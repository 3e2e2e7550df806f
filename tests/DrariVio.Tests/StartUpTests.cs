using System;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using DrariVio.Tests.Support;
using Newtonsoft.Json.Linq;
using Xunit;
using static DrariVio.Tests.Support.Phone;

namespace DrariVio.Tests
{
    /// <summary>
    /// Start-up, launch routing, guide, sign-in, Home and the background jobs (TCP channel, push,
    /// forced re-login, reminders, traffic counters), run in the Device against the server.
    /// </summary>
    public class StartUpTests
    {
        [Fact]
        public void FirstRunGoesThroughGuideAndSignInToSyncedHome_NextLaunchGoesStraightHome()
        {
            using var phone = new Phone();
            var first = phone.Run("item viewpager 2\nitem viewpager 3\nclick imgEnter\n" +
                "type UserName 13800000001\nclick LoginButton\ntype Password 654321\nclick LoginButton\n" +
                "type Password 123456\nclick LoginButton\nclick tabContact\nback\nnotification 1\n");
            var start = first.Substring(0, first.IndexOf("\n> ", StringComparison.Ordinal));
            Assert.Contains("== GuideActivity ==", start);
            Assert.Contains("ViewPager #viewpager page=1/4", start);
            Assert.DoesNotContain("#imgEnter", start);
            Assert.Contains("-- notification 1: uploadservice: 请保持程序在后台运行  -> HomeActivity", start);
            // The dots follow the page; the enter button shows on the last page only.
            Assert.DoesNotContain("#imgEnter", Step(first, "item viewpager 2"));
            Assert.Contains("ImageView src=@drawable/dot\n      ImageView (disabled)", Step(first, "item viewpager 2"));
            Assert.Contains("ImageView (disabled) src=@drawable/dot\n      ImageView src=@drawable/dot\n    ImageView #imgEnter", Step(first, "item viewpager 3"));
            Assert.Contains("== LoginActivity ==", Step(first, "click imgEnter"));
            // An empty password and a wrong one both get the server's answer.
            Assert.Contains("[toast] 用户名或密码错误", Step(first, "click LoginButton"));
            Assert.Contains("[toast] 用户名或密码错误", Step(first, "click LoginButton", 2));
            Assert.Contains("== LoginActivity ==", Step(first, "click LoginButton", 2));
            var home = Step(first, "click LoginButton", 3);
            Assert.Contains("== HomeActivity ==", home);
            Assert.Contains("#tabSettings text=\"我\"", home);
            // The first sync fills the records and the contacts without a refresh.
            Assert.Contains("#tvName text=\"李娜\"", home);
            Assert.Contains("#tvName text=\"张伟\"", home);
            Assert.Contains("[analytics] page LoginActivity", home);
            var contacts = Step(first, "click tabContact");
            Assert.Contains("#lblTitle text=\"王芳\"", contacts);
            Assert.Contains("#lblTitle text=\"13900000011\"", contacts);
            Assert.Contains("ViewPager #viewpager page=2/5", contacts); // the looping tab pager
            Assert.Contains("== (no activity", Step(first, "back"));
            Assert.Contains("== HomeActivity ==", Step(first, "notification 1"));

            // Stored credentials: no guide, no sign-in. A minimum version above the installed one
            // forces the update; any other button closes the app.
            phone.Online("{\"VersionCode\":4000002,\"MinUpdateVersionCode\":4000002}");
            var second = phone.Run("dialog 以后再说\n");
            var relaunch = second.Substring(0, second.IndexOf("\n> ", StringComparison.Ordinal));
            Assert.Contains("== HomeActivity ==", relaunch);
            Assert.DoesNotContain("GuideActivity", second);
            Assert.DoesNotContain("LoginActivity", second);
            Assert.Contains("[dialog] 发现新版本 (version code 4000002)", relaunch);
            var closed = Step(second, "dialog 以后再说");
            Assert.Contains("[toast] 非常抱歉，您需要更新应用才能继续使用", closed);
            Assert.Contains("== (no activity", closed);
        }

        [Fact]
        public void SigningInElsewhereSignsThisPhoneOut()
        {
            using var phone = new Phone();
            Assert.Contains("== HomeActivity ==", phone.Run(SignIn));
            var other = phone.Server.Clinic.Call(new JObject { ["clientid"] = "another-phone" },
                new JObject { ["url"] = "/user/login", ["username"] = "13800000001", ["password"] = "123456" }, null);
            Assert.True((bool)other["Result"]);

            var kicked = phone.Run("wait 1000\n");
            Assert.Contains("[toast] 您的账号已经被其他人登陆，您已经下线，请重新登陆!", kicked);
            var last = From(kicked, "wait 1000");
            Assert.Contains("== LoginActivity ==", last);
            Assert.Contains("EditText #UserName text=\"13800000001\"", last);
            Assert.Contains("EditText #Password hint=", last);

            // The stored password went with the sign-out: the next launch opens the login screen.
            var relaunch = phone.Run("screen\n");
            Assert.StartsWith("== LoginActivity ==", relaunch.TrimStart());
            Assert.DoesNotContain("HomeActivity ==", relaunch);
        }

        [Fact]
        public void AfterTheServerDropsTheConnectionAPushStillArrivesAndOpensItsChat()
        {
            using var phone = new Phone();
            using var stop = new CancellationTokenSource();
            // Once the sign-in's syncs are over (a sync after the words would count them before their
            // push does), the server ends the app's connection, then the patient speaks. The app sees
            // the connection end at once and connects again two seconds on, well before its heartbeat
            // would miss an answer.
            using var signedIn = new ManualResetEventSlim();
            var patient = Task.Run(() =>
            {
                signedIn.Wait(stop.Token);
                while (!stop.IsCancellationRequested && !(bool)phone.Control("drop", new { doctor_id = 1001 })["dropped"])
                    Thread.Sleep(200);
                phone.Control("say", new { circles_id = 502, text = "医生，我今天又胸闷了" });
            });
            var output = phone.Run(SignIn + "wait 7000\nnotification 2\nback\nback\n", onLine: line => { if (line == "> wait 7000") signedIn.Set(); });
            stop.Cancel();
            patient.Wait();

            var waited = Step(output, "wait 7000");
            Assert.Matches("-- notification 2: \\S+: 李娜：医生，我今天又胸闷了  -> RecordDetailsActivity RecordId=502 BackHome=True", waited);
            Assert.Matches(new Regex("#tvName text=\"李娜\"\n.*\n.*#tvMessage text=\"医生，我今天又胸闷了\"\n.*#tvNew text=\"2\""), waited);
            var chat = Step(output, "notification 2");
            Assert.Contains("== RecordDetailsActivity ==", chat);
            Assert.Contains("[analytics] event EnterCircleDetail", chat);
            // The first back closes the chat's first-time guide, the second goes Home.
            Assert.Contains("== HomeActivity ==", Step(output, "back", 2));
        }

        [Fact]
        public void At0750EachMorningAgendaOfTodayGivesOneNotification()
        {
            // The device's clock: a time zone that makes it 07:49 now, so the timer's first tick
            // a minute after start falls in 07:50.
            var now = DateTime.UtcNow;
            if (now.Second > 40) { Thread.Sleep((61 - now.Second) * 1000); now = DateTime.UtcNow; }
            var offset = OffsetWhereItIs(7, 49);

            // Today's (local) agendas: 李娜 in the morning, 王芳 in the afternoon.
            var today = (now + offset).Date;
            long At(int hour) => new DateTimeOffset(DateTime.SpecifyKind(today.AddHours(hour), DateTimeKind.Unspecified), offset).ToUnixTimeSeconds();
            using var phone = new Phone(seed =>
            {
                ((JArray)seed["agendas"]).Add(JObject.FromObject(new { id = 602, chat_id = 0, doctor_id = 1001, patient_id = 2002, start = At(8), end = At(12), content = "复诊", type = "clinic", status = "pending" }));
                ((JArray)seed["agendas"]).Add(JObject.FromObject(new { id = 603, chat_id = 0, doctor_id = 1001, patient_id = 2003, start = At(12), end = At(18), content = "初诊", type = "clinic", status = "pending" }));
            });
            phone.TimeZone(offset);
            var output = phone.Run(SignIn + "wait 62000\n");
            var tick = Step(output, "wait 62000");
            Assert.Contains("-- notification 2: 上午门诊:李娜: 患者李娜预约了今天上午门诊", tick);
            Assert.DoesNotContain("门诊:张伟", tick);
            Assert.DoesNotContain("门诊:王芳", tick);
            Assert.DoesNotContain("-- notification 3", tick);
        }
    }
}
