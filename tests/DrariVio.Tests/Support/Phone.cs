// Test helper: runs the app as a user does, in the stand-in Device (a child process, so every
// run starts the app fresh), against a ClinicServer of its own running in the test process.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using SkiaSharp;
using Xunit;

// Each Device run is a whole app with its own server; run one at a time so none waits on a busy machine.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace DrariVio.Tests.Support
{
    public sealed class Phone : IDisposable
    {
        /// <summary>The commands that sign 陈明 in from a fresh data folder: past the guide to the login screen.</summary>
        public const string SignIn = "item viewpager 3\nclick imgEnter\ntype UserName 13800000001\ntype Password 123456\nclick LoginButton\n";

        public readonly ClinicServer.Server Server = new ClinicServer.Server();
        public readonly string Data = Path.Combine(Path.GetTempPath(), "drarivio-" + Guid.NewGuid().ToString("N"));
        public readonly Dictionary<string, string> Env = new Dictionary<string, string>();

        public Phone()
        {
            Server.Start(Path.Combine(AppContext.BaseDirectory, "seed.json"), 0, 0);
        }

        /// <summary>A phone whose server starts from seed.json as <paramref name="edit"/> leaves it.</summary>
        public Phone(Action<JObject> edit)
        {
            var seed = JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "seed.json")));
            edit(seed);
            var path = Data + "-seed.json";
            File.WriteAllText(path, seed.ToString());
            Server.Start(path, 0, 0);
        }

        /// <summary>The app's online parameters from the next run on.</summary>
        public void Online(string json)
        {
            var path = Data + "-online.json";
            File.WriteAllText(path, json);
            Env["ONLINE_CONFIG"] = path;
        }

        /// <summary>The offset from UTC, within 12 hours either way, at which it is now hh:mm.</summary>
        public static TimeSpan OffsetWhereItIs(int hour, int minute)
        {
            var now = DateTime.UtcNow;
            var minutes = (hour * 60 + minute - (now.Hour * 60 + now.Minute) + 24 * 60) % (24 * 60);
            return TimeSpan.FromMinutes(minutes > 12 * 60 ? minutes - 24 * 60 : minutes);
        }

        /// <summary>The Device's time zone from the next run on: a fixed offset from UTC, as a TZif file
        /// with one local time type.</summary>
        public void TimeZone(TimeSpan offset)
        {
            var tz = new byte[20 + 24 + 6 + 4];
            System.Text.Encoding.ASCII.GetBytes("TZif").CopyTo(tz, 0);
            tz[20 + 4 * 4 + 3] = 1; // one local time type
            tz[20 + 5 * 4 + 3] = 4; // four characters of abbreviation
            BitConverter.GetBytes((int)offset.TotalSeconds).Reverse().ToArray().CopyTo(tz, 44);
            System.Text.Encoding.ASCII.GetBytes("DEV").CopyTo(tz, 50);
            Env["TZ"] = Data + "-tz";
            File.WriteAllBytes(Env["TZ"], tz);
        }

        /// <summary>Runs one of the server's control routes (the patient's side) and returns its reply's Data.</summary>
        public JObject Control(string route, object args = null) =>
            (JObject)Server.Clinic.Control(route, args == null ? new JObject() : JObject.FromObject(args))["Data"];

        /// <summary>The chats of a consultation on the server, oldest first.</summary>
        public JArray Chats(int circle) => (JArray)Control("chats", new { circles_id = circle })["chats"];

        /// <summary>A small JPEG next to the data folder, w x h as stored, with an EXIF orientation tag.</summary>
        public string Jpeg(string name, int w, int h, byte orientation)
        {
            using var bitmap = new SKBitmap(w, h);
            using (var canvas = new SKCanvas(bitmap)) canvas.Clear(SKColors.Red);
            var jpeg = bitmap.Encode(SKEncodedImageFormat.Jpeg, 80).ToArray();
            // APP1 "Exif", big-endian TIFF, IFD0 with the one entry Orientation (0x0112, SHORT).
            var app1 = new byte[] { 0xFF, 0xE1, 0, 34, (byte)'E', (byte)'x', (byte)'i', (byte)'f', 0, 0,
                (byte)'M', (byte)'M', 0, 42, 0, 0, 0, 8, 0, 1, 0x01, 0x12, 0, 3, 0, 0, 0, 1, 0, orientation, 0, 0, 0, 0, 0, 0 };
            var path = Data + "-" + name;
            File.WriteAllBytes(path, jpeg.Take(2).Concat(app1).Concat(jpeg.Skip(2)).ToArray());
            return path;
        }

        /// <summary>What the Device printed from the command's nth use on.</summary>
        public static string From(string output, string command, int nth = 1)
        {
            var at = -1;
            for (int i = 0; i < nth; i++)
                Assert.True((at = output.IndexOf("> " + command + "\n", at + 1, StringComparison.Ordinal)) >= 0, "no \"" + command + "\" in:\n" + output);
            return output.Substring(at);
        }

        /// <summary>Asserts that the parts stand in the text, each after the one before.</summary>
        public static void InOrder(string text, params string[] parts)
        {
            int at = -1;
            foreach (var p in parts)
            {
                int i = text.IndexOf(p, at + 1, StringComparison.Ordinal);
                Assert.True(i > at, "\"" + p + "\" out of order in:\n" + text);
                at = i;
            }
        }

        /// <summary>What the Device printed for the command's nth use only.</summary>
        public static string Step(string output, string command, int nth = 1)
        {
            var s = From(output, command, nth);
            var next = s.IndexOf("\n> ", StringComparison.Ordinal);
            return next < 0 ? s : s.Substring(0, next);
        }

        /// <summary>Starts the Device on this phone's data folder, types the commands one a line,
        /// and returns all that it printed; onLine sees each line as it comes.</summary>
        public string Run(string commands, int seconds = 90, Action<string> onLine = null)
        {
            var start = new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "Device.dll") + "\" --data \"" + Data + "\"")
            {
                RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true,
                UseShellExecute = false, StandardOutputEncoding = System.Text.Encoding.UTF8,
            };
            start.Environment["http_proxy"] = "http://127.0.0.1:" + Server.HttpPort;
            start.Environment["DRARIVIO_TCP"] = "127.0.0.1:" + Server.TcpPort;
            foreach (var e in Env) start.Environment[e.Key] = e.Value;
            using var device = Process.Start(start);
            var output = Task.Run(() =>
            {
                var all = new System.Text.StringBuilder();
                for (string line; (line = device.StandardOutput.ReadLine()) != null; all.Append(line).Append('\n')) onLine?.Invoke(line);
                return all.ToString();
            });
            var errors = device.StandardError.ReadToEndAsync();
            device.StandardInput.WriteLine(commands.Trim() + "\nquit");
            device.StandardInput.Close();
            if (!device.WaitForExit(seconds * 1000))
            {
                device.Kill(true);
                throw new TimeoutException("the Device did not finish:\n" + output.Result);
            }
            return output.Result + errors.Result;
        }

        public void Dispose()
        {
            Server.Stop();
            try { Directory.Delete(Data, true); } catch (IOException) { }
            // The files a test put next to the data folder.
            foreach (var file in Directory.GetFiles(Path.GetDirectoryName(Data), Path.GetFileName(Data) + "-*")) File.Delete(file);
        }
    }
}
