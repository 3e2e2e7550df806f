// Stands in for the clinic backend's network side: one process with an HTTP/1.1 listener (the app
// reaches it through http_proxy, so request targets come in absolute form, "POST http://host/path")
// and the TCP push channel (frames of a 4-byte big-endian length and UTF-8 JSON). HTTP carries the
// "pack" calls, the OSS stand-in's PUTs, image downloads (a trailing "@<N>w" is ignored), the
// course-video list, patient extension pages and the /control/* routes that play the patient's side.
// Usage: ClinicServer [--seed FILE] [--port N (HTTP, default 8089)] [--tcp-port N (default 4503)]
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ClinicServer
{
    public sealed class Server
    {
        TcpListener _http, _tcp;
        volatile bool _running;
        readonly List<TcpClient> _clients = new List<TcpClient>();

        public Clinic Clinic { get; private set; }
        public int HttpPort { get; private set; }
        public int TcpPort { get; private set; }

        public static int Main(string[] args)
        {
            string seed = null;
            int port = 8089, tcpPort = 4503;
            for (var i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--seed") seed = args[i + 1];
                else if (args[i] == "--port") port = int.Parse(args[i + 1]);
                else if (args[i] == "--tcp-port") tcpPort = int.Parse(args[i + 1]);
                else { Console.Error.WriteLine("usage: ClinicServer [--seed FILE] [--port N] [--tcp-port N]"); return 2; }
            }
            var server = new Server();
            server.Start(seed, port, tcpPort);
            Console.WriteLine("ClinicServer listening: http_proxy=http://127.0.0.1:{0}  DRARIVIO_TCP=127.0.0.1:{1}  seed={2}",
                server.HttpPort, server.TcpPort, seed ?? "(none)");
            var stop = new ManualResetEventSlim();
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            AppDomain.CurrentDomain.ProcessExit += (s, e) => stop.Set();
            stop.Wait();
            server.Stop();
            return 0;
        }

        /// <summary>Loads the seed (null: start empty) and listens on 127.0.0.1; a port of 0 takes a free one.</summary>
        public void Start(string seedPath, int httpPort, int tcpPort)
        {
            Clinic = new Clinic(seedPath);
            _http = new TcpListener(IPAddress.Loopback, httpPort);
            _tcp = new TcpListener(IPAddress.Loopback, tcpPort);
            _http.Start();
            _tcp.Start();
            HttpPort = ((IPEndPoint)_http.LocalEndpoint).Port;
            TcpPort = ((IPEndPoint)_tcp.LocalEndpoint).Port;
            Clinic.SelfUrl = "http://127.0.0.1:" + HttpPort;
            _running = true;
            // On the thread pool, so that no caller's SynchronizationContext (the Device's UI loop) runs the server.
            _ = Task.Run(() => Accept(_http, ServeHttp));
            _ = Task.Run(() => Accept(_tcp, ServeTcp));
        }

        public void Stop()
        {
            _running = false;
            _http?.Stop();
            _tcp?.Stop();
            lock (_clients)
            {
                foreach (var c in _clients) c.Close();
                _clients.Clear();
            }
        }

        async Task Accept(TcpListener listener, Func<TcpClient, Task> serve)
        {
            while (_running)
            {
                TcpClient client;
                try { client = await listener.AcceptTcpClientAsync(); }
                catch (Exception) { return; }
                lock (_clients) _clients.Add(client);
                _ = Task.Run(async () =>
                {
                    try { await serve(client); }
                    catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException || e is JsonException) { }
                    finally
                    {
                        lock (_clients) _clients.Remove(client);
                        client.Close();
                    }
                });
            }
        }

        // ---- TCP channel ----

        sealed class TcpPeer : Peer
        {
            readonly TcpClient _client;
            readonly object _write = new object();
            public TcpPeer(TcpClient client) { _client = client; }

            public override void Send(JObject frame)
            {
                var json = Encoding.UTF8.GetBytes(frame.ToString(Formatting.None));
                var buffer = new byte[4 + json.Length];
                BinaryPrimitives.WriteInt32BigEndian(buffer, json.Length);
                json.CopyTo(buffer, 4);
                lock (_write)
                    try { _client.GetStream().Write(buffer, 0, buffer.Length); }
                    catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is InvalidOperationException) { }
            }

            public override void Close()
            {
                try { _client.Client.Shutdown(SocketShutdown.Send); }
                catch (Exception e) when (e is SocketException || e is ObjectDisposedException) { }
            }
        }

        async Task ServeTcp(TcpClient client)
        {
            var peer = new TcpPeer(client);
            var reader = new Reader(client.GetStream());
            try
            {
                while (_running)
                {
                    var length = BinaryPrimitives.ReadInt32BigEndian(await reader.Exact(4));
                    if (length <= 0 || length > 64 << 20) return;
                    var frame = Clinic.Parse(Encoding.UTF8.GetString(await reader.Exact(length)));
                    var head = frame.GetValue("head", StringComparison.OrdinalIgnoreCase) as JObject;
                    var body = frame.GetValue("body", StringComparison.OrdinalIgnoreCase) as JObject;
                    Clinic.Bind(peer, head);
                    if (body == null)
                    {
                        // A heartbeat, or a push receipt (head.ConfirmMsg = the push ticket).
                        var confirm = Clinic.HeadValue(head, "confirmmsg");
                        if (confirm != null) Clinic.Receipt(peer, confirm);
                        else peer.Send(new JObject { ["heartbeat"] = "ok" });
                        continue;
                    }
                    var reply = Clinic.Call(head, body, peer);
                    reply["ticket"] = Clinic.HeadValue(head, "ticket");
                    peer.Send(reply);
                }
            }
            catch (EndOfStreamException) { }
            finally { Clinic.Unbind(peer); }
        }

        // ---- HTTP ----

        async Task ServeHttp(TcpClient client)
        {
            var stream = client.GetStream();
            var reader = new Reader(stream);
            while (_running)
            {
                var line = await reader.Line();
                if (line == null) return;
                if (line == "") continue;
                var parts = line.Split(' ');
                if (parts.Length < 3) return;
                var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                string h;
                while (!string.IsNullOrEmpty(h = await reader.Line()))
                {
                    var i = h.IndexOf(':');
                    if (i > 0) headers[h.Substring(0, i).Trim()] = h.Substring(i + 1).Trim();
                }
                var body = await reader.Exact(headers.TryGetValue("Content-Length", out var cl) ? int.Parse(cl) : 0);

                var target = parts[1];
                if (target.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || target.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                    target = new Uri(target).PathAndQuery;
                var q = target.IndexOf('?');
                var path = Uri.UnescapeDataString(q < 0 ? target : target.Substring(0, q));
                var query = q < 0 ? "" : target.Substring(q + 1);

                var method = parts[0].ToUpperInvariant();
                Response r;
                try { r = Handle(method, path, query, body); }
                catch (Exception e) when (e is JsonException || e is FormatException)
                { r = Json(Clinic.Fail(400, "bad request: " + e.Message)); }

                var close = parts[2] == "HTTP/1.0" || (headers.TryGetValue("Connection", out var conn) && conn.Equals("close", StringComparison.OrdinalIgnoreCase));
                var head = new StringBuilder();
                head.Append("HTTP/1.1 ").Append(r.Status).Append(r.Status == 200 ? " OK" : r.Status == 404 ? " Not Found" : " Bad Request").Append("\r\n");
                head.Append("Content-Type: ").Append(r.Type).Append("\r\n");
                head.Append("Content-Length: ").Append(r.Body.Length).Append("\r\n");
                head.Append(close ? "Connection: close\r\n\r\n" : "Connection: keep-alive\r\n\r\n");
                await stream.WriteAsync(Encoding.ASCII.GetBytes(head.ToString()));
                if (method != "HEAD") await stream.WriteAsync(r.Body);
                if (close) return;
            }
        }

        sealed class Response
        {
            public int Status = 200;
            public string Type = "application/json; charset=utf-8";
            public byte[] Body = Array.Empty<byte>();
        }

        static Response Json(JToken json) => new Response { Body = Encoding.UTF8.GetBytes(json.ToString(Formatting.None)) };

        Response Handle(string method, string path, string query, byte[] body)
        {
            if (path.StartsWith("/control/"))
            {
                var args = method == "POST" && body.Length > 0 ? Clinic.Parse(Encoding.UTF8.GetString(body)) : new JObject();
                foreach (var pair in query.Split('&', StringSplitOptions.RemoveEmptyEntries))
                {
                    var kv = pair.Split('=', 2);
                    args[Uri.UnescapeDataString(kv[0])] = kv.Length > 1 ? Uri.UnescapeDataString(kv[1].Replace('+', ' ')) : "";
                }
                return Json(Clinic.Control(path.Substring("/control/".Length).Trim('/'), args));
            }

            if (method == "PUT")
            {
                // The OSS stand-in: PUT /{bucket}/?acl sets the bucket's access, PUT /{bucket}/{key} stores an object.
                if (query.Split('&').Contains("acl")) return new Response { Type = "application/xml" };
                var name = path.Substring(path.LastIndexOf('/') + 1);
                if (name == "") return new Response { Status = 400, Type = "text/plain" };
                Clinic.PutFile(name, body);
                return new Response { Type = "application/xml" };
            }

            if (method == "GET" || method == "HEAD")
            {
                if (path.EndsWith("/api/vedios"))
                {
                    int.TryParse(System.Web.HttpUtility.ParseQueryString(query)["departmentid"], out var department);
                    return new Response { Body = Encoding.UTF8.GetBytes(Clinic.Videos(department)) };
                }
                var seg = path.Split('/', StringSplitOptions.RemoveEmptyEntries);
                if (seg.Length == 3 && seg[0] == "extension" && int.TryParse(seg[1], out var pid))
                {
                    var page = Clinic.ExtensionPage(pid, seg[2]);
                    return page == null ? new Response { Status = 404, Type = "text/plain" }
                        : new Response { Type = "text/html; charset=utf-8", Body = Encoding.UTF8.GetBytes(page) };
                }
                var file = Clinic.GetFile(path);
                return file == null ? new Response { Status = 404, Type = "text/plain" } : new Response { Type = "image/jpeg", Body = file };
            }

            // POST: a pack {"head":{...},"body":{...,"url":"/route"}}.
            var root = Clinic.Parse(Encoding.UTF8.GetString(body));
            var packHead = root.GetValue("head", StringComparison.OrdinalIgnoreCase) as JObject;
            var packBody = root.GetValue("body", StringComparison.OrdinalIgnoreCase) as JObject;
            if (packBody == null) return Json(Clinic.Fail(400, "no body.url"));
            return Json(Clinic.Call(packHead, packBody, null));
        }

        /// <summary>Buffered reads of lines and exact byte counts from a socket stream.</summary>
        sealed class Reader
        {
            readonly Stream _stream;
            readonly byte[] _buffer = new byte[16384];
            int _pos, _len;
            public Reader(Stream stream) { _stream = stream; }

            async Task<bool> Fill()
            {
                _pos = 0;
                _len = await _stream.ReadAsync(_buffer, 0, _buffer.Length);
                return _len > 0;
            }

            public async Task<string> Line()
            {
                var bytes = new List<byte>();
                while (true)
                {
                    if (_pos == _len && !await Fill()) return bytes.Count == 0 ? null : Encoding.UTF8.GetString(bytes.ToArray());
                    var b = _buffer[_pos++];
                    if (b == '\n') return Encoding.UTF8.GetString(bytes.ToArray()).TrimEnd('\r');
                    bytes.Add(b);
                }
            }

            public async Task<byte[]> Exact(int count)
            {
                var result = new byte[count];
                for (var got = 0; got < count;)
                {
                    if (_pos == _len && !await Fill()) throw new EndOfStreamException();
                    var n = Math.Min(count - got, _len - _pos);
                    Buffer.BlockCopy(_buffer, _pos, result, got, n);
                    _pos += n;
                    got += n;
                }
                return result;
            }
        }
    }
}
