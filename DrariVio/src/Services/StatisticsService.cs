/*
 * Keeps running counts of bytes sent and received since the last Reset, which also records the
 * start time that Time measures from.
 */
using System;

namespace DrariVio.Services
{
    public static class StatisticsService
    {
        public static int SendSize { get; private set; }
        public static int ReceiveSize { get; private set; }
        public static int TotalSize { get { return SendSize + ReceiveSize; } }
        public static DateTime Date { get; private set; }
        /// <summary>
        /// Before the first Reset, Date is still DateTime.MinValue, so Time spans from year one
        /// rather than from a real start.
        /// </summary>
        public static TimeSpan Time { get { return DateTime.Now - Date; } }
        private static void Flush()
        {
        }
        public static void Send(int size)
        {
            SendSize += size;
            Flush();
        }
        public static void Receive(int size)
        {
            ReceiveSize += size;
            Flush();
        }
        public static void Reset()
        {
            SendSize = 0;
            ReceiveSize = 0;
            Date = DateTime.Now;
            Flush();
        }
    }
}
