using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using DrariVio.Services;
using DrariVio.Tests.Support;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DrariVio.Tests
{
    /// <summary>
    /// Start-up, launch routing, guide, sign-in, Home and the background jobs (TCP channel, push,
    /// forced re-login, reminders, traffic counters), run in the Device against the server.
    /// </summary>
    public class StartUpTests
    {
        const string SignIn = "item viewpager 3\nclick imgEnter\ntype UserName 13800000001\ntype Password 123456\nclick LoginButton\n";

        static JObject Post(Phone phone, string path, string json)
        {
            using var http = new HttpClient(new HttpClientHandler { UseProxy = false });
            var reply = http.PostAsync("http://127.0.0.1:" + phone.Server.HttpPort + path, new StringContent(json, Encoding.UTF8)).Result;
            return JObject.Parse(reply.Content.ReadAsStringAsync().Result);
        }

        /// <summary>The part of the Device's output from the command (its nth time) to the next one.</summary>
        static string After(string output, string command, int nth = 1)
        {
            var start = -1;
            for (int i = 0; i < nth; i++)
                Assert.True((start = output.IndexOf("> " + command + "\n", start + 1, StringComparison.Ordinal)) >= 0, "no command " + command);
            var end = output.IndexOf("\n> ", start + 2, StringComparison.Ordinal);
            return end < 0 ? output.Substring(start) : output.Substring(start, end - start);
        }

        [Fact]
        public void FirstRunGoesThroughGuideAndSignInToSyncedHome_NextLaunchGoesStraightHome()
        {
            using var phone = new Phone();
            var first = phone.Run("item viewpager 2\nitem viewpager 3\nclick imgEnter\n" +
                "type UserName 13800000001\nclick LoginButton\ntype Password 654321\nclick LoginButton\n" +
                "type Password 123456\nclick LoginButton\noffline\nonline\nclick tabContact\nback\nnotification 1\n");
            var start = first.Substring(0, first.IndexOf("\n> ", StringComparison.Ordinal));
            Assert.Contains("== GuideActivity ==", start);
            Assert.Contains("ViewPager #viewpager page=1/4", start);
            Assert.DoesNotContain("#imgEnter", start);
            Assert.Contains("-- notification 1: uploadservice: 请保持程序在后台运行  -> HomeActivity", start);
            // The dots follow the page; the enter button shows on the last page only.
            Assert.DoesNotContain("#imgEnter", After(first, "item viewpager 2"));
            Assert.Contains("ImageView src=@drawable/dot\n      ImageView (disabled)", After(first, "item viewpager 2"));
            Assert.Contains("ImageView (disabled) src=@drawable/dot\n      ImageView src=@drawable/dot\n    ImageView #imgEnter", After(first, "item viewpager 3"));
            Assert.Contains("== LoginActivity ==", After(first, "click imgEnter"));
            // An empty password and a wrong one both get the server's answer.
            Assert.Contains("[toast] 用户名或密码错误", After(first, "click LoginButton"));
            Assert.Contains("[toast] 用户名或密码错误", After(first, "click LoginButton", 2));
            Assert.Contains("== LoginActivity ==", After(first, "click LoginButton", 2));
            var home = After(first, "click LoginButton", 3);
            Assert.Contains("== HomeActivity ==", home);
            Assert.Contains("#tabSettings text=\"我\"", home);
            // The first sync fills the records and the contacts without a refresh.
            Assert.Contains("#tvName text=\"李娜\"", home);
            Assert.Contains("#tvName text=\"张伟\"", home);
            Assert.Contains("[analytics] page LoginActivity", home);
            var contacts = After(first, "click tabContact");
            Assert.Contains("#lblTitle text=\"王芳\"", contacts);
            Assert.Contains("#lblTitle text=\"13900000011\"", contacts);
            Assert.Contains("ViewPager #viewpager page=2/5", contacts); // the looping tab pager
            // Connectivity reaches the App's toast and the records screen's banner.
            Assert.Contains("[toast] 网络连接失败！", After(first, "offline"));
            Assert.Contains("#Header42", After(first, "offline"));
            Assert.DoesNotContain("[toast]", After(first, "online"));
            Assert.DoesNotContain("#Header42", After(first, "online"));
            Assert.Contains("== (no activity", After(first, "back"));
            Assert.Contains("== HomeActivity ==", After(first, "notification 1"));

            // Stored credentials: no guide, no sign-in. A minimum version above the installed one
            // forces the update; any other button closes the app.
            var config = Path.Combine(phone.Data, "online.json");
            File.WriteAllText(config, "{\"VersionCode\":4000002,\"MinUpdateVersionCode\":4000002}");
            phone.Env["ONLINE_CONFIG"] = config;
            var second = phone.Run("dialog 以后再说\n");
            var relaunch = second.Substring(0, second.IndexOf("\n> ", StringComparison.Ordinal));
            Assert.Contains("== HomeActivity ==", relaunch);
            Assert.DoesNotContain("GuideActivity", second);
            Assert.DoesNotContain("LoginActivity", second);
            Assert.Contains("[dialog] 发现新版本 (version code 4000002)", relaunch);
            var closed = After(second, "dialog 以后再说");
            Assert.Contains("[toast] 非常抱歉，您需要更新应用才能继续使用", closed);
            Assert.Contains("== (no activity", closed);
        }

        [Fact]
        public void SigningInElsewhereSignsThisPhoneOut()
        {
            using var phone = new Phone();
            Assert.Contains("== HomeActivity ==", phone.Run(SignIn));
            var other = Post(phone, "/", "{\"head\":{\"clientid\":\"another-phone\"},\"body\":{\"url\":\"/user/login\",\"username\":\"13800000001\",\"password\":\"123456\"}}");
            Assert.True((bool)other["Result"]);

            var kicked = phone.Run("wait 1000\n");
            Assert.Contains("[toast] 您的账号已经被其他人登陆，您已经下线，请重新登陆!", kicked);
            var last = kicked.Substring(kicked.LastIndexOf("> wait 1000", StringComparison.Ordinal));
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
            // The server ends the connection as soon as the app has one, then the patient speaks.
            var patient = Task.Run(() =>
            {
                while (!stop.IsCancellationRequested && !(bool)Post(phone, "/control/drop", "{\"doctor_id\":1001}")["dropped"])
                    Thread.Sleep(200);
                Post(phone, "/control/say", "{\"circles_id\":502,\"text\":\"医生，我今天又胸闷了\"}");
            });
            var output = phone.Run(SignIn + "wait 35000\nnotification 2\nback\nback\n");
            stop.Cancel();
            patient.Wait();

            var waited = After(output, "wait 35000");
            Assert.Contains("-- notification 2: 微诊: 李娜：医生，我今天又胸闷了  -> RecordDetailsActivity RecordId=502 BackHome=True", waited);
            Assert.Matches(new Regex("#tvName text=\"李娜\"\n.*\n.*#tvMessage text=\"医生，我今天又胸闷了\"\n.*#tvNew text=\"2\""), waited);
            var chat = After(output, "notification 2");
            Assert.Contains("== RecordDetailsActivity ==", chat);
            Assert.Contains("[analytics] event EnterCircleDetail", chat);
            // The first back closes the chat's first-time guide, the second goes Home.
            Assert.Contains("== HomeActivity ==", After(output, "back", 2));
        }

        [Fact]
        public void At0750EachMorningAgendaOfTodayGivesOneNotification()
        {
            // The device's clock: a time zone that makes it 07:49 now, so the timer's first tick
            // a minute after start falls in 07:50.
            var now = DateTime.UtcNow;
            if (now.Second > 40) { Thread.Sleep((61 - now.Second) * 1000); now = DateTime.UtcNow; }
            var minutes = (7 * 60 + 49 - (now.Hour * 60 + now.Minute) + 24 * 60) % (24 * 60);
            if (minutes > 12 * 60) minutes -= 24 * 60;
            var offset = TimeSpan.FromMinutes(minutes);
            var zone = Path.Combine(Path.GetTempPath(), "drarivio-tz-" + Guid.NewGuid().ToString("N"));
            var tz = new byte[20 + 24 + 6 + 4];
            Encoding.ASCII.GetBytes("TZif").CopyTo(tz, 0);
            tz[20 + 4 * 4 + 3] = 1; // one local time type
            tz[20 + 5 * 4 + 3] = 4; // four characters of abbreviation
            BitConverter.GetBytes((int)offset.TotalSeconds).Reverse().ToArray().CopyTo(tz, 44);
            Encoding.ASCII.GetBytes("DEV").CopyTo(tz, 50);
            File.WriteAllBytes(zone, tz);

            // Today's (local) agendas: 李娜 in the morning, 王芳 in the afternoon.
            var today = (now + offset).Date;
            long At(int hour) => new DateTimeOffset(DateTime.SpecifyKind(today.AddHours(hour), DateTimeKind.Unspecified), offset).ToUnixTimeSeconds();
            var seed = JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "seed.json")));
            ((JArray)seed["agendas"]).Add(JObject.FromObject(new { id = 602, chat_id = 0, doctor_id = 1001, patient_id = 2002, start = At(8), end = At(12), content = "复诊", type = "clinic", status = "pending" }));
            ((JArray)seed["agendas"]).Add(JObject.FromObject(new { id = 603, chat_id = 0, doctor_id = 1001, patient_id = 2003, start = At(12), end = At(18), content = "初诊", type = "clinic", status = "pending" }));
            var seedPath = zone + ".json";
            File.WriteAllText(seedPath, seed.ToString());
            try
            {
                using var phone = new Phone(seedPath);
                phone.Env["TZ"] = zone;
                var output = phone.Run(SignIn + "wait 62000\n");
                var tick = After(output, "wait 62000");
                Assert.Contains("-- notification 2: 上午门诊:李娜: 患者李娜预约了今天上午门诊", tick);
                Assert.DoesNotContain("门诊:张伟", tick);
                Assert.DoesNotContain("门诊:王芳", tick);
                Assert.DoesNotContain("-- notification 3", tick);
            }
            finally
            {
                File.Delete(zone);
                File.Delete(seedPath);
            }
        }

        [Fact]
        public void TcpTrafficIsCountedInStatisticsService()
        {
            var server = new ClinicServer.Server();
            server.Start(null, 0, 0);
            try
            {
                var channel = new TcpChannel();
                var received = new TaskCompletionSource<int>();
                channel.Received += (s, e) => received.TrySetResult(e.Data.Length);
                int sent0 = StatisticsService.SendSize, received0 = StatisticsService.ReceiveSize;
                Assert.True(channel.ConnectAsync(new System.Net.IPEndPoint(System.Net.IPAddress.Loopback, server.TcpPort)).Result);
                // A heartbeat: 4-byte length, then the JSON.
                var json = Encoding.UTF8.GetBytes("{\"head\":{},\"body\":null}");
                var frame = new byte[] { 0, 0, 0, (byte)json.Length }.Concat(json).ToArray();
                Assert.True(channel.Send(frame));
                Assert.True(received.Task.Wait(5000));
                Assert.Equal(frame.Length, StatisticsService.SendSize - sent0);
                Assert.Equal(received.Task.Result, StatisticsService.ReceiveSize - received0);
                channel.Close();
            }
            finally
            {
                server.Stop();
            }
        }
    }
}
