/*
 * Describes one receive on a TCP channel: a buffer whose first Count bytes are valid, with helpers
 * that copy only those bytes.
 */
using System;

namespace DrariVio.Services
{
    public class TcpChannelReceiveEventArgs : EventArgs
    {
        public byte[] Buffer { get; set; }
        public int Count { get; private set; }
        /// <summary>
        /// Allocates a new array on every access; for example, a 4096-byte buffer with Count 120
        /// yields a 120-byte copy.
        /// </summary>
        public byte[] Data
        {
            get
            {
                var data = new byte[Count];
                Array.Copy(Buffer, 0, data, 0, Count);
                return data;
            }
        }
        public TcpChannelReceiveEventArgs(byte[] buffer, int count)
        {
            Buffer = buffer;
            Count = count;
        }
        public void Copy(byte[] destination)
        {
            Copy(destination, 0);
        }
        /// <summary>
        /// The destination must hold at least destinationIndex + Count bytes, or Array.Copy throws.
        /// </summary>
        public void Copy(byte[] destination, int destinationIndex)
        {
            Array.Copy(Buffer, 0, destination, destinationIndex, Count);
        }
    }
}
