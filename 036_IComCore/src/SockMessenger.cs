/*
 * Activate asks the system for a free loopback port and starts a background thread that accepts
 * connections on it. Send connects to the port named in ToAppID and writes one message. Listen
 * reads each connection to its end and raises Received on its own thread. Dispose stops the
 * listener, which ends that thread.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml.Serialization;
using ICom.Interfaces;

namespace ICom
{
    /// <summary>
    /// Carries messages over loopback TCP: each program listens on a port of this machine, and its
    /// port number is its address. One connection carries one message as XML.
    /// </summary>
    public class SockMessenger : IMessenger
    {
        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(IComMessage));
        private TcpListener listener;

        public event Action<IComMessage> Received;

        public IntPtr Hwnd
        {
            get { return (listener == null) ? IntPtr.Zero : new IntPtr(((IPEndPoint)listener.LocalEndpoint).Port); }
        }

        public void Activate(string appID)
        {
            // A second Activate does nothing; appID only names the listening thread.
            if (listener != null)
            {
                return;
            }
            // Port 0 lets the system pick a free port, which Hwnd then reports, e.g. port 50123 as
            // IntPtr 50123.
            listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Thread thread = new Thread(Listen) { IsBackground = true, Name = "ICom " + appID };
            thread.Start();
        }

        public bool Send(IComMessage message)
        {
            int port;
            // ToAppID must be a port from 1 to 65535; "0" or "abc" gives false without connecting.
            if (!int.TryParse(message.ToAppID, out port) || port <= 0 || port > 65535)
            {
                return false;
            }
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    client.Connect(IPAddress.Loopback, port);
                    using (NetworkStream stream = client.GetStream())
                    {
                        // Disposing the stream and client closes the connection, which tells the
                        // receiver the XML has ended.
                        serializer.Serialize(stream, message);
                    }
                }
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        private void Listen()
        {
            // Stopping the listener in Dispose makes AcceptTcpClient throw, so these catches end
            // the loop quietly.
            try
            {
                while (true)
                {
                    using (TcpClient client = listener.AcceptTcpClient())
                    using (NetworkStream stream = client.GetStream())
                    {
                        MemoryStream buffer = new MemoryStream();
                        // CopyTo returns only once the sender closes, so the whole message is
                        // buffered before deserializing.
                        stream.CopyTo(buffer);
                        buffer.Position = 0;
                        IComMessage message = (IComMessage)serializer.Deserialize(buffer);
                        if (Received != null)
                        {
                            // Runs on the listening thread, and the next connection waits until
                            // handlers return.
                            Received(message);
                        }
                    }
                }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            catch (InvalidOperationException)
            {
            }
        }

        public void Dispose()
        {
            if (listener != null)
            {
                listener.Stop();
                listener = null;
            }
        }
    }
}
