/*
 * Wraps one IPv4 TCP socket in SocketAsyncEventArgs-based connect, send and receive, and reports
 * each outcome through events. Connect moves the state from Disconnected to Connecting, and
 * ConnectCompleted either reaches Connected (starting the receive loop, raising Connected and
 * completing any pending ConnectAsync task) or returns to Disconnected and faults that task.
 * Receive and ReceiveCompleted re-arm each other, handing every chunk to Received, while Send
 * continues partial writes until the whole buffer is out. A failed send or receive calls Close,
 * which raises Disconnected, and then raises Error. Byte counts go to StatisticsService.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace DrariVio.Services
{
    public class TcpChannel
    {
        /// <summary>
        /// Null until Connect runs, and null again after a failed connect.
        /// </summary>
        private Socket Socket { get; set; }
        /// <summary>
        /// Gates every public operation: Connect works only from Disconnected, Send and Close only
        /// from Connected. Close never returns the state to Disconnected, so after it Connect
        /// returns false.
        /// </summary>
        public TcpChannelState State { get; private set; }
        public EndPoint RemoteEndPoint { get { return Socket == null ? null : Socket.RemoteEndPoint; } }

        public TcpChannel()
        {
            State = TcpChannelState.Disconnected;
        }

        private TaskCompletionSource<bool> ConnectTask { get; set; }
        public Task<bool> ConnectAsync(EndPoint remoteEndPoint)
        {
            return ConnectAsync(remoteEndPoint, null);
        }
        public async Task<bool> ConnectAsync(EndPoint remoteEndPoint, Queue<byte[]> sendQueue)
        {
            // Stored before Connect so that a connect finishing synchronously inside Connect still
            // finds the task to complete.
            var connectTask = ConnectTask = new TaskCompletionSource<bool>();
            if (!Connect(remoteEndPoint, sendQueue))
            {
                return false;
            }
            // A failed connect faults this task, so the await throws SocketException; false comes
            // only when the state was not Disconnected.
            return await connectTask.Task;
        }
        public bool Connect(EndPoint remoteEndPoint)
        {
            return Connect(remoteEndPoint, null);
        }
        public bool Connect(EndPoint remoteEndPoint, Queue<byte[]> sendQueue)
        {
            if (State != TcpChannelState.Disconnected)
            {
                return false;
            }
            if (Socket == null)
            {
                Socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                // Built together with the socket, so these args keep the endpoint passed when the
                // socket was created.
                SendAsyncEventArgs = new SocketAsyncEventArgs() { RemoteEndPoint = remoteEndPoint };
                SendAsyncEventArgs.Completed += ConnectCompleted;
            }
            State = TcpChannelState.Connecting;
            // A false result means the connect finished synchronously and Completed will not fire,
            // so the handler is called directly.
            if (!Socket.ConnectAsync(SendAsyncEventArgs))
            {
                ConnectCompleted(Socket, SendAsyncEventArgs);
            }
            return true;
        }
        private void ConnectCompleted(object sender, SocketAsyncEventArgs e)
        {
            // The connect handler is detached here; on success the same args get the send handler
            // instead.
            e.Completed -= ConnectCompleted;
            if (e.SocketError == SocketError.Success)
            {
                LogService.Write((Socket.LocalEndPoint as IPEndPoint).Port.ToString(), "SocketPort");
                State = TcpChannelState.Connected;
                SendAsyncEventArgs.Completed += SendCompleted;
                ReceiveAsyncEventArgs = new SocketAsyncEventArgs();
                ReceiveAsyncEventArgs.Completed += ReceiveCompleted;
                // Each Received event therefore carries at most ReceiveBufferSize bytes.
                ReceiveBuffer = new byte[Socket.ReceiveBufferSize];
                // The receive loop starts before Connected is raised.
                Receive();
                OnConnected();
                if (ConnectTask != null)
                {
                    ConnectTask.SetResult(true);
                    ConnectTask = null;
                }
            }
            else
            {
                State = TcpChannelState.Disconnected;
                // A socket that failed to connect can't connect again: the next Connect makes a new one.
                Socket.Close();
                Socket = null;
                OnError(e.SocketError);
                if (ConnectTask != null)
                {
                    ConnectTask.SetException(new SocketException((int)e.SocketError));
                    ConnectTask = null;
                }
            }
        }

        private SocketAsyncEventArgs SendAsyncEventArgs { get; set; }
        public bool Send(byte[] buffer)
        {
            if (State != TcpChannelState.Connected)
            {
                return false;
            }
            // Every send gets its own args, so overlapping sends do not share offsets or buffers.
            var args = new SocketAsyncEventArgs();
            args.SetBuffer(buffer, 0, buffer.Length);
            args.Completed += SendCompleted;
            if (!Socket.SendAsync(args))
            {
                SendCompleted(Socket, args);
            }
            return true;
        }
        private void SendCompleted(object sender, SocketAsyncEventArgs e)
        {
            if(e.SocketError == SocketError.Success && e.BytesTransferred > 0)
            {
                StatisticsService.Send(e.BytesTransferred);
                // For a 1000-byte buffer of which 600 went out, the buffer is moved to offset 600
                // with count 400 and sent again; Sended fires only once every byte is sent.
                if (e.BytesTransferred < e.Count)
                {
                    e.SetBuffer(e.Offset + e.BytesTransferred, e.Count - e.BytesTransferred);
                    if (!Socket.SendAsync(e))
                    {
                        SendCompleted(sender, e);
                    }
                }
                else
                {
                    OnSended();
                }
            }
            else if (State != TcpChannelState.Close)
            {
                Close();
                OnError(e.SocketError);
            }
        }

        private SocketAsyncEventArgs ReceiveAsyncEventArgs { get; set; }
        private byte[] ReceiveBuffer { get; set; }
        private void Receive()
        {
            ReceiveAsyncEventArgs.SetBuffer(ReceiveBuffer, 0, ReceiveBuffer.Length);
            try
            {
                if (!Socket.ReceiveAsync(ReceiveAsyncEventArgs))
                {
                    ReceiveCompleted(Socket, ReceiveAsyncEventArgs);
                }
            }
            catch (ObjectDisposedException)
            {
                // Close() ran on another thread (sign-out, a missed heartbeat) while the last data was handed on.
            }
        }
        private void ReceiveCompleted(object sender, SocketAsyncEventArgs e)
        {
            // Success with zero bytes means the remote side closed; that takes the Close path and
            // reports Error with SocketError.Success.
            if (e.SocketError == SocketError.Success && e.BytesTransferred > 0)
            {
                StatisticsService.Receive(e.BytesTransferred);
                // The shared ReceiveBuffer is passed as is and refilled by the next Receive, so
                // handlers must copy what they need before returning.
                OnReceived(ReceiveBuffer, e.BytesTransferred);
                Receive();
            }
            else if (State != TcpChannelState.Close)
            {
                Close();
                OnError(e.SocketError);
            }
        }

        //调用此方法后切断，丢弃缓存区数据
        public bool Close()
        {
            // From Connecting or an earlier Close this returns false and raises nothing.
            if (State != TcpChannelState.Connected)
            {
                return false;
            }
            // Errors from Shutdown or Close are ignored so the state change and Disconnected event
            // always follow.
            try
            {
                Socket.Shutdown(SocketShutdown.Both);
                Socket.Close();
            }
            catch (Exception)
            {
            }
            State = TcpChannelState.Close;
            OnDisconnectCompleted();
            return true;
        }

        public event EventHandler Connected;
        protected virtual void OnConnected()
        {
            if (Connected != null)
            {
                Connected(this, EventArgs.Empty);
            }
        }

        public event EventHandler Disconnected;
        protected virtual void OnDisconnectCompleted()
        {
            if (Disconnected != null)
            {
                Disconnected(this, EventArgs.Empty);
            }
        }

        public event EventHandler Sended;
        protected virtual void OnSended()
        {
            if (Sended != null)
            {
                Sended(this, EventArgs.Empty);
            }
        }

        public event EventHandler<TcpChannelReceiveEventArgs> Received;
        public event EventHandler<TcpChannelReceiveEventArgs> Pushed;
        protected virtual void OnReceived(byte[] buffer, int count)
        {
            if (Received != null)
            {
                // The args wrap the buffer with only the valid byte count.
                Received(this, new TcpChannelReceiveEventArgs(buffer, count));
            }
        }

        public event EventHandler<TcpChannelErrorEventArgs> Error;
        protected virtual void OnError(SocketError socketError)
        {
            if (Error != null)
            {
                // The SocketException is built from the error code alone, with no original
                // exception attached.
                Error(this, new TcpChannelErrorEventArgs(new SocketException((int)socketError)));
            }
        }
    }
}
