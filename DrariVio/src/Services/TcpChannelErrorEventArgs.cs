/*
 * Event payload that carries the exception raised by a TCP channel to its handlers.
 */
using System;

namespace DrariVio.Services
{
    public class TcpChannelErrorEventArgs : EventArgs
    {
        public TcpChannelErrorEventArgs(Exception exception)
        {
            Exception = exception;
        }
        public Exception Exception { get; private set; }
    }
}
