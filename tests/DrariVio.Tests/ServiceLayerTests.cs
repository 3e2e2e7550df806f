using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Runtime;
using DrariVio.Models;
using DrariVio.Models.Request;
using DrariVio.Services;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DrariVio.Tests
{
    /// <summary>
    /// The app's own service layer in this process (its state is static, so these run one at a
    /// time): a ClinicServer for HTTP, the preferences and the SQLite database in a temp folder.
    /// </summary>
    public sealed class ServiceLayerFixture : IDisposable
    {
        public readonly ClinicServer.Server Server = new ClinicServer.Server();
        readonly string _data = Path.Combine(Path.GetTempPath(), "drarivio-svc-" + Guid.NewGuid().ToString("N"));

        public ServiceLayerFixture()
        {
            Directory.CreateDirectory(_data);
            DeviceHost.DataDir = _data;
            // DbService keeps its file in the Personal folder, which .NET reads from XDG_DOCUMENTS_DIR.
            Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", _data);
            Server.Start(Path.Combine(AppContext.BaseDirectory, "seed.json"), 0, 0);
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + Server.HttpPort);
        }

        public void Dispose()
        {
            Server.Stop();
            try { Directory.Delete(_data, true); } catch (IOException) { }
        }
    }

    [CollectionDefinition("ServiceLayer")]
    public class ServiceLayerCollection : ICollectionFixture<ServiceLayerFixture> { }

    [Collection("ServiceLayer")]
    public class ServiceLayerTests
    {
        const string Mobile = "13800000001";
        readonly ServiceLayerFixture _fixture;

        public ServiceLayerTests(ServiceLayerFixture f) { _fixture = f; }

        // ---- TCP channel, against a peer that plays the server ----

        static byte[] Frame(JObject o)
        {
            var json = Encoding.UTF8.GetBytes(o.ToString());
            var frame = new byte[4 + json.Length];
            frame[0] = (byte)(json.Length >> 24); frame[1] = (byte)(json.Length >> 16);
            frame[2] = (byte)(json.Length >> 8); frame[3] = (byte)json.Length;
            json.CopyTo(frame, 4);
            return frame;
        }

        /// <summary>Accepts TcpService's connection, answers its heartbeats and hands the test every
        /// other frame it sends.</summary>
        sealed class Peer : IDisposable
        {
            readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
            readonly BlockingCollection<JObject> _frames = new BlockingCollection<JObject>();
            readonly object _write = new object();
            TcpClient _client;
            NetworkStream _stream;

            public Peer()
            {
                _listener.Start();
                Environment.SetEnvironmentVariable("DRARIVIO_TCP", "127.0.0.1:" + ((IPEndPoint)_listener.LocalEndpoint).Port);
                // The next call connects afresh; the earlier channel, which its peer closed, is dropped.
                TcpService.Current.TcpChannel = null;
                Task.Run(Serve);
            }

            async Task Serve()
            {
                _client = await _listener.AcceptTcpClientAsync();
                _client.NoDelay = true;
                _stream = _client.GetStream();
                try
                {
                    while (true)
                    {
                        var length = new byte[4];
                        await _stream.ReadExactlyAsync(length);
                        var json = new byte[(length[0] << 24) | (length[1] << 16) | (length[2] << 8) | length[3]];
                        await _stream.ReadExactlyAsync(json);
                        var frame = JObject.Parse(Encoding.UTF8.GetString(json));
                        if (frame["body"].Type == JTokenType.Null && frame["head"]["confirm_msg"] == null)
                            Send(Frame(new JObject { ["heartbeat"] = "ok" }), 1 << 20);
                        else
                            _frames.Add(frame);
                    }
                }
                catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is EndOfStreamException) { }
            }

            public JObject Next()
            {
                Assert.True(_frames.TryTake(out var frame, 10000), "TcpService sent nothing");
                return frame;
            }

            /// <summary>Writes the bytes in pieces of <paramref name="piece"/> bytes, each on its own.</summary>
            public void Send(byte[] bytes, int piece)
            {
                lock (_write)
                    for (int i = 0; i < bytes.Length; i += piece)
                    {
                        _stream.Write(bytes, i, Math.Min(piece, bytes.Length - i));
                        _stream.Flush();
                        if (piece < bytes.Length) Thread.Sleep(2);
                    }
            }

            /// <summary>Ends the connection from this side.</summary>
            public void Dispose()
            {
                _listener.Stop();
                _client?.Close();
            }
        }

        static JObject Reply(JObject request) => new JObject
        {
            ["ticket"] = request["head"]["ticket"],
            ["Result"] = true,
            ["Message"] = "已收到 " + request["body"]["url"],
        };

        [Fact]
        public void TcpRepliesArriveInPiecesAndFindTheirCallByTicket()
        {
            using var peer = new Peer();
            var tags = TcpService.Current.CallAsync(new SyncTagsRequest());
            var tagsRequest = peer.Next();
            var patients = TcpService.Current.CallAsync(new SyncPatientsRequest());
            var patientsRequest = peer.Next();
            Assert.NotEqual((string)tagsRequest["head"]["ticket"], (string)patientsRequest["head"]["ticket"]);

            // Both replies, the later call's first, in 3-byte pieces: the split runs through the
            // length prefixes and through the multi-byte UTF-8 text; the first write stops inside
            // the second frame's length prefix.
            var first = Frame(Reply(patientsRequest));
            var both = first.Concat(Frame(Reply(tagsRequest))).ToArray();
            peer.Send(both.Take(first.Length + 2).ToArray(), 3);
            Assert.True(patients.Wait(10000), "the reply did not reach its call");
            Assert.Equal("已收到 /patient/sync", (string)JObject.Parse(patients.Result)["Message"]);
            Assert.False(tags.IsCompleted);

            peer.Send(both.Skip(first.Length + 2).ToArray(), 3);
            Assert.True(tags.Wait(10000), "the reply did not reach its call");
            Assert.Equal("已收到 /tag/sync", (string)JObject.Parse(tags.Result)["Message"]);
        }

        [Fact]
        public void TcpPushGetsItsReceiptAndACloseFrameEndsPendingCalls()
        {
            JToken pushed = null;
            int authenticateFailed = 0;
            EventHandler<PushDataEventArgs> onPush = (s, e) => pushed = e.Message;
            EventHandler onFailed = (s, e) => authenticateFailed++;
            TcpService.Pushed += onPush;
            TcpService.OnAuthenticateFailed += onFailed;
            try
            {
                using var peer = new Peer();
                var wakeup = ApiService.UserWakeupAsync(new UserWakeupRequest());
                Assert.Equal("/user/wakeup", (string)peer.Next()["body"]["url"]);

                peer.Send(Frame(new JObject
                {
                    ["head"] = new JObject { ["push_ticket"] = "p42", ["message"] = "王芳：您好" },
                    ["body"] = new JObject { ["type"] = "notice" },
                }), 5);
                var receipt = peer.Next();
                Assert.Equal("p42", (string)receipt["head"]["confirm_msg"]);
                Assert.Equal(JTokenType.Null, receipt["body"].Type);
                Assert.Equal("王芳：您好", (string)pushed["head"]["message"]);

                peer.Send(Frame(new JObject { ["close"] = "signed in elsewhere" }), 1 << 20);
                Assert.True(wakeup.Wait(10000), "the pending call did not end");
                Assert.False(wakeup.Result.Result);
                Assert.True(SpinWait.SpinUntil(() => authenticateFailed == 1, 5000), "OnAuthenticateFailed was not raised");
            }
            finally
            {
                TcpService.Pushed -= onPush;
                TcpService.OnAuthenticateFailed -= onFailed;
            }
        }

        [Fact]
        public void TcpChannelConnectsAfterAFailedTryAndItsTrafficIsCounted()
        {
            var channel = new TcpChannel();
            // The first try goes to a port that nothing listens on; the next, to the server.
            var nobody = new TcpListener(IPAddress.Loopback, 0);
            nobody.Start();
            var port = nobody.LocalEndpoint;
            nobody.Stop();
            var refused = channel.ConnectAsync(port);
            Assert.IsType<SocketException>(Assert.Throws<AggregateException>(() => refused.Wait(5000)).InnerException);
            var received = new TaskCompletionSource<int>();
            // Closing while the data is handed on (as sign-out does) must not crash the re-armed receive.
            channel.Received += (s, e) => { channel.Close(); received.TrySetResult(e.Data.Length); };
            int sent0 = StatisticsService.SendSize, received0 = StatisticsService.ReceiveSize;
            var connect = channel.ConnectAsync(new IPEndPoint(IPAddress.Loopback, _fixture.Server.TcpPort));
            Assert.True(connect.Wait(5000) && connect.Result, "the second try did not connect");
            // A heartbeat.
            var frame = Frame(new JObject { ["head"] = new JObject(), ["body"] = null });
            Assert.True(channel.Send(frame));
            Assert.True(received.Task.Wait(5000));
            Assert.Equal(frame.Length, StatisticsService.SendSize - sent0);
            Assert.Equal(received.Task.Result, StatisticsService.ReceiveSize - received0);
            Assert.Equal(TcpChannelState.Close, channel.State);
        }

        // ---- HTTP against the ClinicServer ----

        static async Task SignIn()
        {
            DbService.DeleteDb(Mobile, RepositoryService.VersionCode);
            var login = await RepositoryService.LoginAsync(Mobile, "123456");
            Assert.True(login.Result, login.Message);
        }

        JObject OnServer(string url, JObject body)
        {
            body["url"] = url;
            return _fixture.Server.Clinic.Call(new JObject { ["token"] = RepositoryService.Token }, body, null);
        }

        [Fact]
        public async Task SyncsWriteAndDeleteRowsSinceTheStoredVersion()
        {
            await SignIn();

            Assert.True(await RepositoryService.SyncTagsAsync());
            Assert.Equal(new[] { 301, 302 }, DbService.GetTags().Select(t => t.Id));
            var tagVersion = DbService.GetVersion(DataType.Tag);
            Assert.True(tagVersion > 0);
            Assert.True(await RepositoryService.SyncPatientsAsync());
            Assert.Equal(new[] { 2003, 2002, 2001 }, DbService.GetPatients().Select(p => p.Id));
            var patientVersion = DbService.GetVersion(DataType.Patients);

            // Another client of the same doctor deletes a tag and a patient and adds a tag.
            Assert.True((bool)OnServer("/tag/destroy", new JObject { ["id"] = 301 })["Result"]);
            var added = (int)OnServer("/tag/create", new JObject { ["name"] = "随访" })["Data"]["tag"]["id"];
            Assert.True((bool)OnServer("/patient/destroy", new JObject { ["patient_id"] = 2001 })["Result"]);
            // A row the server has not changed since the stored version is not sent again.
            using (var c = DbService.GetConnection()) DbService.DeleteTag(c, 302);

            Assert.True(await RepositoryService.SyncTagsAsync());
            Assert.Equal(new[] { added }, DbService.GetTags().Select(t => t.Id));
            Assert.True(DbService.GetVersion(DataType.Tag) > tagVersion);
            Assert.True(await RepositoryService.SyncPatientsAsync());
            Assert.Equal(new[] { 2003, 2002 }, DbService.GetPatients().Select(p => p.Id));
            Assert.True(DbService.GetVersion(DataType.Patients) > patientVersion);
        }

        [Fact]
        public async Task FailedAndUnauthorisedRepliesReadAsFailures()
        {
            await SignIn();
            int authenticateFailed = 0;
            EventHandler onFailed = (s, e) => authenticateFailed++;
            ApiService.OnAuthenticateFailed += onFailed;
            var token = RepositoryService.Token;
            try
            {
                var taken = await RepositoryService.CreateTagAsync("复诊");
                Assert.False(taken.Result);
                Assert.Equal(ClinicServer.Clinic.TagExists, taken.ErrorMessage.Code);
                Assert.False(string.IsNullOrEmpty(taken.Message));
                Assert.False(taken.IsAuthenticateFailed);
                Assert.Equal(0, authenticateFailed);

                RepositoryService.Token = "expired";
                var stale = await ApiService.SyncTagsAsync(new SyncTagsRequest());
                Assert.False(stale.Result);
                Assert.Equal(ClinicServer.Clinic.NotSignedIn, stale.ErrorMessage.Code);
                Assert.True(stale.IsAuthenticateFailed);
                Assert.Null(stale.Data);
                Assert.Equal(1, authenticateFailed);
            }
            finally
            {
                ApiService.OnAuthenticateFailed -= onFailed;
                RepositoryService.Token = token;
            }
        }
    }
}
