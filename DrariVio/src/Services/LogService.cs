using System;
using System.Diagnostics;

namespace DrariVio.Services
{
    /// <summary>
    /// Writes the app's log lines to the debug output, each under its category.
    /// </summary>
    public static class LogService
    {
        public static void Write(string message, string category)
        {
            Debug.WriteLine(message, category);
        }

        public static void Write(Exception exception)
        {
            Debug.WriteLine(exception.ToString(), "Exception");
        }
    }
}
