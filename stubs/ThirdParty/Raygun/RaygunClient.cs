// Stand-in for Mindscape.Raygun4Net's RaygunClient (crash reporting). Attach makes a client that
// reports unhandled exceptions; Send writes the report to the log (standard error) instead of
// posting it to the Raygun service.
using System;

namespace Mindscape.Raygun4Net
{
    public class RaygunClient
    {
        public static void Attach(string apiKey)
        {
            var client = new RaygunClient();
            AppDomain.CurrentDomain.UnhandledException += (s, e) =>
            {
                if (e.ExceptionObject is Exception ex)
                    client.Send(ex);
            };
        }

        public void Send(Exception exception)
        {
            Console.Error.WriteLine("[raygun] " + exception);
        }
    }
}
