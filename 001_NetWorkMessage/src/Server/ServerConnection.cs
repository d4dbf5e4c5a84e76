using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Assets.Script.NetWorkHandler.ServerMessage;
using Net;
using UnityEngine;

namespace Server
{
    /// <summary>
    /// One TCP connection to a server. Connecting and reading run on a socket thread that queues
    /// what arrives; Update, called once a frame on the main thread, reports the connection changes
    /// and dispatches the messages in order.
    /// </summary>
    public abstract class ServerConnection<T> : SingleInstance<T> where T : class
    {
        // Queue markers for connection changes; message ids are positive.
        private const int Connected = -1;
        private const int ConnectFailed = -2;
        private const int Closed = -3;

        private TcpClient m_client;
        private Stream m_stream;
        private ConcurrentQueue<KeyValuePair<int, byte[]>> m_received;
        // Frames sent while the connection is being made go out once it is up.
        private List<byte[]> m_pending = new List<byte[]>();

        public bool isConnected
        {
            get { return m_stream != null; }
        }

        /// <summary>
        /// Drops any current connection and starts connecting; OnConnected or OnConnectFailed
        /// follows in a later Update.
        /// </summary>
        public void Connect(string host, int port)
        {
            Close();
            TcpClient client = new TcpClient();
            ConcurrentQueue<KeyValuePair<int, byte[]>> received = new ConcurrentQueue<KeyValuePair<int, byte[]>>();
            m_client = client;
            m_received = received;
            Thread thread = new Thread(() => Receive(client, host, port, received));
            thread.IsBackground = true;
            thread.Name = typeof(T).Name;
            thread.Start();
            ServerUpdater.Ensure(Update);
        }

        /// <summary>
        /// Closes the connection without calling OnDisconnected; what it still had queued is dropped.
        /// </summary>
        public void Close()
        {
            if (m_client != null)
            {
                m_client.Close();
            }
            m_client = null;
            m_stream = null;
            m_received = null;
            m_pending.Clear();
        }

        public void Send<TMsg>(TMsg msg, int code)
        {
            byte[] frame = MessageFrame.Pack(code, msg);
            if (m_stream != null)
            {
                try
                {
                    m_stream.Write(frame, 0, frame.Length);
                }
                catch (IOException)
                {
                    m_received.Enqueue(new KeyValuePair<int, byte[]>(Closed, null));
                }
            }
            else if (m_client != null)
            {
                m_pending.Add(frame);
            }
            else
            {
                Debug.LogWarning(typeof(T).Name + " is not connected, " + code + " not sent");
            }
        }

        public void Update()
        {
            ConcurrentQueue<KeyValuePair<int, byte[]>> received = m_received;
            KeyValuePair<int, byte[]> item;
            // A processor may close or reconnect; what the old connection still queued is dropped.
            while (!Holding && received != null && received == m_received && received.TryDequeue(out item))
            {
                switch (item.Key)
                {
                    case Connected:
                        m_stream = m_client.GetStream();
                        foreach (byte[] frame in m_pending)
                        {
                            m_stream.Write(frame, 0, frame.Length);
                        }
                        m_pending.Clear();
                        OnConnected();
                        break;
                    case ConnectFailed:
                        Close();
                        OnConnectFailed();
                        break;
                    case Closed:
                        Close();
                        OnDisconnected();
                        break;
                    default:
                        MessageDispatcher.Dispatch(item.Key, item.Value);
                        break;
                }
            }
        }

        /// <summary>
        /// While true, what arrives stays queued for a later Update.
        /// </summary>
        protected virtual bool Holding
        {
            get { return false; }
        }

        protected abstract void OnConnected();

        protected abstract void OnConnectFailed();

        protected abstract void OnDisconnected();

        private static void Receive(TcpClient client, string host, int port, ConcurrentQueue<KeyValuePair<int, byte[]>> received)
        {
            try
            {
                client.Connect(host, port);
            }
            catch (SocketException)
            {
                received.Enqueue(new KeyValuePair<int, byte[]>(ConnectFailed, null));
                return;
            }
            catch (System.ObjectDisposedException)
            {
                return;
            }
            received.Enqueue(new KeyValuePair<int, byte[]>(Connected, null));
            try
            {
                Stream stream = client.GetStream();
                int id;
                byte[] body;
                while (MessageFrame.Read(stream, out id, out body))
                {
                    received.Enqueue(new KeyValuePair<int, byte[]>(id, body));
                }
            }
            catch (IOException)
            {
            }
            catch (System.ObjectDisposedException)
            {
            }
            received.Enqueue(new KeyValuePair<int, byte[]>(Closed, null));
        }
    }
}
