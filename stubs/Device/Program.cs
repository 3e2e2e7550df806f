// The stand-in device (no Android counterpart): does the host's part for DrariVio on the
// Android stand-in. It starts the [Application] class and the MainLauncher activity, then
// reads commands one a line from standard input and prints the screen after each.
//   dotnet run --project stubs/Device -- [--data DIR]
// Commands: type <id> <text> | click <id> [n] | longclick <id> | item <id> <n> (on a pager: swipe
//   to page n) | longitem <id> <n>
//   | pull <id> | dialog <button text> | back | pick <file> | notification <n> | offline
//   | online | wait <ms> | screen | quit. <id> is a Resource.Id name ("dialog" names the text
//   field of the dialog showing).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Device
{
    static class Program
    {
        const int QuietMs = 300, MaxSettleMs = 15000;

        static int Main(string[] args)
        {
            Console.OutputEncoding = Encoding.UTF8;
            for (int i = 0; i < args.Length; i++)
                if (args[i] == "--data" && i + 1 < args.Length) DeviceHost.DataDir = args[++i];
                else { Console.Error.WriteLine("usage: Device [--data DIR]"); return 2; }
            // The app's SQLite database, kept in the Personal folder, lies in the data folder beside
            // its private files, as on a device; .NET reads the Personal folder from XDG_DOCUMENTS_DIR.
            System.Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", DeviceHost.Folder("files"));

            var app = Assembly.Load("DrariVio");
            var types = LoadableTypes(app);
            var resource = app.GetType("DrariVio.Resource");
            var appType = types.FirstOrDefault(t => typeof(Application).IsAssignableFrom(t) && t.GetCustomAttribute<ApplicationAttribute>() != null);
            var mainType = types.FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t) && t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            AppResources.ResourceClass = resource;
            foreach (var r in types.Where(t => typeof(BroadcastReceiver).IsAssignableFrom(t) && t.GetCustomAttribute<BroadcastReceiverAttribute>() != null))
                DeviceHost.RegisterManifestReceiver(r, r.GetCustomAttributes<IntentFilterAttribute>().SelectMany(f => f.Actions).ToArray());

            HttpRequests.Watch();
            var looper = Looper.MainLooper;
            looper.BindToCurrentThread();
            new Handler(looper).Post(() =>
            {
                DeviceHost.StartApplication(appType);
                var launch = new Intent(Application.Context, mainType).SetFlags(ActivityFlags.NewTask);
                Application.Context.StartActivity(launch);
            });
            Settle();
            PrintScreen();

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                Console.WriteLine("> " + line);
                if (line == "quit") break;
                try
                {
                    Run(line);
                }
                catch (Exception e)
                {
                    Console.WriteLine("!! " + (e is TargetInvocationException t && t.InnerException != null ? t.InnerException : e).Message);
                }
                Settle();
                PrintScreen();
            }
            return 0;
        }

        static Type[] LoadableTypes(Assembly a)
        {
            try { return a.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); }
        }

        /// <summary>Runs the UI loop until it is quiet and no HTTP request of the app is under way
        /// (a reply that is still coming is work the screen waits for), at most MaxSettleMs.</summary>
        static void Settle()
        {
            var end = DateTime.UtcNow.AddMilliseconds(MaxSettleMs);
            do Looper.MainLooper.RunUntilIdle(QuietMs, (int)Math.Max(1, (end - DateTime.UtcNow).TotalMilliseconds));
            while (HttpRequests.InFlight > 0 && DateTime.UtcNow < end);
        }

        /// <summary>Counts the HttpClient requests under way, from the runtime's own diagnostics.</summary>
        sealed class HttpRequests : IObserver<System.Diagnostics.DiagnosticListener>, IObserver<KeyValuePair<string, object>>
        {
            public static int InFlight;

            public static void Watch() => System.Diagnostics.DiagnosticListener.AllListeners.Subscribe(new HttpRequests());

            public void OnNext(System.Diagnostics.DiagnosticListener listener)
            {
                if (listener.Name == "HttpHandlerDiagnosticListener") listener.Subscribe(this, _ => true);
            }

            public void OnNext(KeyValuePair<string, object> e)
            {
                if (e.Key == "System.Net.Http.HttpRequestOut.Start") System.Threading.Interlocked.Increment(ref InFlight);
                else if (e.Key == "System.Net.Http.HttpRequestOut.Stop") System.Threading.Interlocked.Decrement(ref InFlight);
            }

            public void OnCompleted() { }
            public void OnError(Exception error) { }
        }

        static void Run(string line)
        {
            var parts = line.Split(' ', 2);
            var cmd = parts[0];
            var rest = parts.Length > 1 ? parts[1].Trim() : "";
            string Arg(int n) => rest.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries).ElementAtOrDefault(n)
                ?? throw new ArgumentException("usage: see the list at the top of stubs/Device/Program.cs");
            switch (cmd)
            {
                case "type":
                    {
                        var view = Find(Arg(0)) as TextView ?? throw new ArgumentException("#" + Arg(0) + " takes no text");
                        var text = rest.Split(' ', 2).ElementAtOrDefault(1) ?? "";
                        view.RequestFocus();
                        view.Text = text;
                        break;
                    }
                case "click":
                    // "click <id> <n>": the n-th (0-based) shown view with that id, e.g. the image in a later row.
                    if (!(rest.Contains(' ') ? Nth(Arg(0), int.Parse(Arg(1))) : Shown(Find(Arg(0)))).PerformClick()) Console.WriteLine("(nothing handles a click on #" + Arg(0) + ")");
                    break;
                case "longclick":
                    if (!Shown(Find(Arg(0))).PerformLongClick()) Console.WriteLine("(nothing handles a long click on #" + Arg(0) + ")");
                    break;
                case "item":
                    // On a pager, "item" swipes to page n (0-based).
                    if (Shown(Find(Arg(0))) is Android.Support.V4.View.ViewPager pager) pager.CurrentItem = int.Parse(Arg(1));
                    else List(Arg(0)).PerformItemClick(int.Parse(Arg(1)));
                    break;
                case "longitem":
                    List(Arg(0)).PerformItemLongClick(int.Parse(Arg(1)));
                    break;
                case "pull":
                    {
                        var view = Shown(Find(Arg(0)));
                        var pull = view.GetType().GetMethod("DevicePull", Type.EmptyTypes)
                            ?? throw new ArgumentException("#" + Arg(0) + " does not pull to refresh");
                        pull.Invoke(view, null);
                        break;
                    }
                case "dialog":
                    {
                        var button = DeviceScreen.DialogButtons.FirstOrDefault(b => b.Key == rest);
                        if (button.Value == null) throw new ArgumentException("no dialog button \"" + rest + "\"");
                        button.Value();
                        break;
                    }
                case "back":
                    DeviceHost.Back();
                    break;
                case "pick":
                    DeviceHost.Pick(rest);
                    break;
                case "notification":
                    DeviceHost.TapNotification(int.Parse(Arg(0)));
                    break;
                case "offline":
                    DeviceHost.SetOnline(false);
                    break;
                case "online":
                    DeviceHost.SetOnline(true);
                    break;
                case "wait":
                    Looper.MainLooper.RunFor(int.Parse(Arg(0)));
                    break;
                case "screen":
                    break;
                default:
                    throw new ArgumentException("unknown command " + cmd);
            }
        }

        /// <summary>The view with a Resource.Id name: in the windows over the activity (newest
        /// first), then in the activity. "dialog" is the text field of the dialog showing.</summary>
        static View Find(string name)
        {
            if (name == "dialog")
                return FirstText(Dialog.Showing.LastOrDefault()?.ContentView) ?? throw new ArgumentException("no dialog with a text field is showing");
            int id = name == "list" ? AppResources.AndroidListId : AppResources.Id("Id", name);
            if (id == 0) throw new ArgumentException("no Resource.Id." + name);
            foreach (var w in DeviceScreen.Windows.ToArray().Reverse())
                if (w is View root && root.FindViewById(id) is View found) return found;
            var top = DeviceHost.TopActivity ?? throw new InvalidOperationException("no activity is running");
            // A view the screen shows first (the current page of a pager, not another page's).
            // "list" is android:id/list, or else the app's own Resource.Id.list where a screen uses that.
            return top.ContentRoot?.FindShownViewById(id) ?? (name == "list" ? top.ContentRoot?.FindShownViewById(AppResources.Id("Id", name)) : null)
                ?? top.FindViewById(id) ?? throw new ArgumentException("#" + name + " is not on the screen");
        }

        static View Nth(string name, int n) =>
            DeviceHost.TopActivity?.ContentRoot?.FindShownViewsById(AppResources.Id("Id", name)).ElementAtOrDefault(n)
                ?? throw new ArgumentException("#" + name + " is not on the screen " + (n + 1) + " times");

        static TextView FirstText(View v)
        {
            if (v is EditText t) return t;
            if (v is ViewGroup g)
                for (int i = 0; i < g.ChildCount; i++)
                    if (FirstText(g.GetChildAt(i)) is TextView found) return found;
            return null;
        }

        static AdapterView List(string name) =>
            Shown(Find(name)) as AdapterView ?? throw new ArgumentException("#" + name + " is not a list");

        /// <summary>A view the user can reach: it and its parents are visible, and it is enabled.</summary>
        static View Shown(View v)
        {
            for (var p = v; p != null; p = p.Parent)
                if (p.Visibility != ViewStates.Visible) throw new InvalidOperationException("#" + AppResources.Name("Id", v.Id) + " is not shown");
            if (!v.Enabled) throw new InvalidOperationException("#" + AppResources.Name("Id", v.Id) + " is disabled");
            return v;
        }

        static void PrintScreen()
        {
            var sb = new StringBuilder();
            var top = DeviceHost.TopActivity;
            sb.Append("== ").Append(top == null ? "(no activity: the app is in the background)" : top.GetType().Name).Append(" ==\n");
            if (top != null)
            {
                var root = top.ContentRoot as ViewGroup;
                if (root != null)
                    for (int i = 0; i < root.ChildCount; i++) root.GetChildAt(i).DumpTree(sb, 1);
            }
            foreach (var w in DeviceScreen.Windows.ToArray())
                if (w is View v)
                {
                    sb.Append("-- window --\n");
                    v.DumpTree(sb, 1);
                }
            foreach (var d in Dialog.Showing)
                sb.Append("-- dialog: ").Append(d.Describe()).Append('\n');
            if (DeviceScreen.DialogButtons.Count > 0)
                sb.Append("-- buttons: ").Append(string.Join(" | ", DeviceScreen.DialogButtons.Select(b => b.Key))).Append('\n');
            if (DeviceScreen.Overlay != null)
                sb.Append("-- overlay: ").Append(DeviceScreen.Overlay).Append('\n');
            var notes = DeviceHost.Notifications;
            for (int i = 0; i < notes.Count; i++)
                sb.Append("-- notification ").Append(i + 1).Append(": ").Append(notes[i].Describe()).Append('\n');
            if (DeviceHost.PendingPickAction != null)
                sb.Append("-- waiting for: pick <file> (").Append(DeviceHost.PendingPickAction).Append(")\n");
            if (!DeviceHost.Online) sb.Append("-- offline\n");
            foreach (var r in DeviceScreen.Drain()) sb.Append(r).Append('\n');
            Console.Write(sb.ToString());
            Console.Out.Flush();
        }
    }
}
