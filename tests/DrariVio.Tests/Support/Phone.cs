// Test helper: runs the app as a user does, in the stand-in Device (a child process, so every
// run starts the app fresh), against a ClinicServer of its own running in the test process.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

// Each Device run is a whole app with its own server; run one at a time so none waits on a busy machine.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace DrariVio.Tests.Support
{
    public sealed class Phone : IDisposable
    {
        public readonly ClinicServer.Server Server = new ClinicServer.Server();
        public readonly string Data = Path.Combine(Path.GetTempPath(), "drarivio-" + Guid.NewGuid().ToString("N"));
        public readonly Dictionary<string, string> Env = new Dictionary<string, string>();

        public Phone(string seed = "seed.json")
        {
            Server.Start(seed == null ? null : Path.Combine(AppContext.BaseDirectory, seed), 0, 0);
        }

        /// <summary>Starts the Device on this phone's data folder, types the commands one a line,
        /// and returns all that it printed.</summary>
        public string Run(string commands, int seconds = 90)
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
            var output = device.StandardOutput.ReadToEndAsync();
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
        }
    }
}
