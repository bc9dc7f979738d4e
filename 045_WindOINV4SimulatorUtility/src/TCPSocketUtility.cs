/*
 * Moves byte messages over TCP, one connection per message. The server side waits on a stored
 * listener for a pending connection, accepts one client, and then either writes a message or reads
 * until the peer closes. The client side connects, writes and closes. StartServerListening has to
 * run first so that tcpListenerMouseInfo or tcpListenerMonitor holds a started listener to pass to
 * ServerSend or ServerReceive, and CloseAndStopTCPServer shuts both down. Every wait is a busy
 * loop counted in the shared static elapsed, and the sender and receiver clients are static too,
 * so overlapping calls share them. Most errors are logged, but a failed connect in ClientSend is
 * rethrown.
 */
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using static WindOINV4.SimulatorUtility.TCPSocketUtility;

namespace WindOINV4.SimulatorUtility
{
    /// <summary>
    /// Chooses which static listener property StartServerListening fills.
    /// </summary>
    public enum ServerType
    {
        MouseInfoServer = 0,
        MonitorServer = 1
    }
    public class TCPSocketUtility
    {
        /// <summary>
        /// 要忽略的完成下線的Error code。 
        /// </summary>
        private const int IGNORE_SOCKET_ERROR_CODE = 10004;

        /// <summary>
        ///  TCPIP 等待時間，單位為次數。
        /// </summary>
        private const int MAX_WAITING_TIME = 6000000;

        /// <summary>
        /// 單個 buffer size。
        /// </summary>
        private const int BUFFER_SIZE = 1024;

        /// <summary>
        /// TCPIP 可使用的最大 ports。
        /// </summary>
        private const int MAX_TCPIP_PORT = 65535;

        /// <summary>
        /// Timer 每次增加值。
        /// </summary>
        private const int TIMER_INCRESMENT = 1;

        /// <summary>
        /// tcpListener 會一直監聽指定的 ip & port，並接收 Receive 或 Send。
        /// </summary>
        /// OIPanel 為 Simulator Server
        /// SimFWBoot 為 Client
        public static TcpListener tcpListenerMouseInfo { get; set; }
        public static TcpListener tcpListenerMonitor { get; set; }

        /// <summary>
        /// 用於計算等待時間，遞增。
        /// </summary>
        private static int elapsed;
        

        public delegate int GetMonitorPort();
		/// <summary>
        /// 取得目前的 monitor port。
        /// </summary>
		public static GetMonitorPort ToGetMonitorPort;
		

        /// <summary>
        /// TCPIP Sender client。
        /// </summary>
        private static TcpClient tcpSender;   
        
        /// <summary>
        /// TCPIP Receiver client。
        /// </summary>
        private static TcpClient tcpReceiver;
		
		

        /// <summary>
        /// 開啟 server tcpIP port 等待連線並傳送 byte 資料。 (成功發送 return true，失敗 return false)
        /// </summary>
        /// <param name="listener"></param>
        /// <param name="message"></param>
        public static bool ServerSend(TcpListener listener, byte[] message)
        {
            // Stays false when the listener is null, when no client is pending before the counter
            // runs out, or when the write fails.
            bool ret = false;

            // This busy-waits for a pending connection, so the AcceptTcpClient call below returns
            // at once instead of blocking.
            bool isWaiting = IsWaitTCPIPPreparing(listener);
            if (isWaiting)
            {
                // AcceptTcpClient is outside any try, so a listener that has been closed meanwhile
                // throws to the caller.
                tcpSender = listener.AcceptTcpClient();
                ret = SendTCPIPData(message);
            }

            return ret;
        }

        /// <summary>
        /// 開啟 client 去傳送 byte 資料。 (成功發送 return true，失敗 return false)
        /// </summary>
        /// <param name="tcpIPAddress"></param>
        /// <param name="port"></param>
        /// <param name="message"></param>
        public static bool ClientSend(string tcpIPAddress, int port, byte[] message)
        {
            // Every call replaces the shared tcpSender, which SendTCPIPData then uses and closes.
            tcpSender = new TcpClient();
            try
            {
                // A refused or unreachable connect closes the client and rethrows, so the caller
                // gets an exception rather than false.
                tcpSender.Connect(tcpIPAddress, port);
            }
            catch
            {
                tcpSender.Close();
                throw;
            }
            return SendTCPIPData(message);
        }

        private static bool SendTCPIPData(byte[] message)
        {
            bool ret = false;

            // An unconnected client makes the method return false without closing anything.
            if (tcpSender != null && tcpSender.Connected)
            {
                NetworkStream networkStream = tcpSender.GetStream();
                try
                {
                    elapsed = 0;
                    // The loop has no delay. It retries only while CanWrite is false, and returns
                    // false after 6,000,000 passes.
                    while (elapsed < MAX_WAITING_TIME)
                    {
                        if (networkStream != null && networkStream.CanWrite)
                        {
                            // The message goes out in a single Write with no length prefix, so the
                            // receiver finds the end by waiting for the connection to close.
                            networkStream.Write(message, 0, message.Length);
                            ret = true;
                            break;
                        }
                        elapsed += TIMER_INCRESMENT;
                    }
                }
                catch (Exception ex)
                {
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message,
                                                               ex.StackTrace,
                                                               WindLDR.Globals.Enums.ErrorType.Exception));
                }
                finally
                {
                    // Closing the stream and the client after one message is what ends the
                    // receiver's read loop on the other side.
                    networkStream.Close();
                    tcpSender.Close();
                }
            }

            return ret;
        }
        
        /// <summary>
        /// 開啟 server tcpIP port 等待連線並取得 byte 資料。
        /// </summary>
        /// <param name="listener"></param>
        /// <param name="message"></param>
        public static void ServerReceive(TcpListener listener, ref List<byte> message)
        {
            try
            {
                // A null listener, or no client before the counter runs out, leaves message
                // unchanged because nothing is accepted.
                bool isWaiting = IsWaitTCPIPPreparing(listener);
                if (isWaiting)
                {
                    tcpReceiver = listener.AcceptTcpClient();
                    ReceiveTCPIPData(ref message);
                }
            }
            catch (Exception ex)
            {
                // Only SocketExceptions are logged, except those with the ignored code. Any other
                // exception from accepting or reading is swallowed silently.
                if (ex is SocketException &&
                    ((SocketException)ex).ErrorCode != IGNORE_SOCKET_ERROR_CODE)
                {
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message,
                                                               ex.StackTrace,
                                                               WindLDR.Globals.Enums.ErrorType.Exception));
                }
            }
        }

        private static void ReceiveTCPIPData(ref List<byte> message)
        {
            byte[] recData = new byte[BUFFER_SIZE];
            int byteCount = 0;
            // The caller's list is cleared before waiting, so a timeout returns it empty.
            message.Clear();

            NetworkStream networkStream = null;

            try
            {
                if (tcpReceiver != null)
                {
                    tcpReceiver.ReceiveBufferSize = BUFFER_SIZE;
                    networkStream = tcpReceiver.GetStream();
                }

                elapsed = 0;
                // Busy-waits until data has arrived. When the counter runs out, the method returns
                // with nothing read.
                while (elapsed < MAX_WAITING_TIME)
                {
                    if (networkStream != null &&
                        networkStream.CanRead &&
                        networkStream.DataAvailable)
                    {
                        // Keeps reading in 1024-byte chunks until Read returns 0, which happens
                        // only when the peer closes its side. A peer that leaves the connection
                        // open keeps this loop blocked.
                        while ((byteCount = networkStream.Read(recData, 0, recData.Length)) > 0)
                        {
                            message.AddRange(recData.Take(byteCount).ToArray());
                        }

                        break;
                    }

                    elapsed += TIMER_INCRESMENT;
                }
                // Even on this normal return, the finally block below closes the stream and the
                // client.
                return;
            }
            catch (Exception ex)
            {
                if (ex is SocketException && 
                    ((SocketException)ex).ErrorCode != IGNORE_SOCKET_ERROR_CODE)
                {
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message,
                                                               ex.StackTrace,
                                                               WindLDR.Globals.Enums.ErrorType.Exception));
                }
            }
            finally
            {
                if (networkStream != null)
                {
                    networkStream.Close();
                }

                // The accepted client is closed after every receive, so each message needs a new
                // connection.
                tcpReceiver.Close();
            }
        }

        /// <summary>
        ///  依據指定的 serverType 開啟 IP 與 port 進行監聽。
        /// </summary>
        /// <param name="targetAddress"></param>
        /// <param name="port"></param>
        public static void StartServerListening(string targetAddress, int port, ServerType serverType)
        {
            try
            {
                switch (serverType)
                {
                    // Each listener is stored only once it has started, so a failed start stores no
                    // unstarted listener.
                    case ServerType.MouseInfoServer:
                        // IPAddress.Parse throws a FormatException for a text that is not an
                        // address, and that exception is logged below.
                        TcpListener mouseInfoListener = 
                            new TcpListener(new IPEndPoint(IPAddress.Parse(targetAddress), port));
                        // Start fails with a SocketException when the address and port are already
                        // taken. The stored property then keeps its earlier value.
                        mouseInfoListener.Start();
                        tcpListenerMouseInfo = mouseInfoListener;
                        break;

                    case ServerType.MonitorServer:
                        TcpListener monitorListener =
                            new TcpListener(new IPEndPoint(IPAddress.Parse(targetAddress), port));
                        monitorListener.Start();
                        tcpListenerMonitor = monitorListener;
                        break;

                    // Any other value is ignored.
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, this one logs every exception, including ones that
                // are not SocketExceptions, except a SocketException with the ignored code.
                if (!(ex is SocketException) ||
                    ((SocketException)ex).ErrorCode != IGNORE_SOCKET_ERROR_CODE)
                {
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message,
                                                               ex.StackTrace,
                                                               WindLDR.Globals.Enums.ErrorType.Exception));
                }
            }
        }

        /// <summary>
        /// 關閉 server 並停止接收與發送資料。
        /// </summary>
        public static void CloseAndStopTCPServer()
        {
            try
            {
                if (tcpListenerMouseInfo != null)
                {
                    // Closes the underlying socket and then stops the listener. A thread blocked
                    // in AcceptTcpClient on this listener gets a SocketException, which the
                    // receive path filters by code.
                    tcpListenerMouseInfo.Server.Close();
                    tcpListenerMouseInfo.Stop();
                    tcpListenerMouseInfo = null;
                }
                // This block is skipped if closing the mouse-info listener throws, because both
                // blocks share one try.
                if (tcpListenerMonitor != null)
                {
                    tcpListenerMonitor.Server.Close();
                    tcpListenerMonitor.Stop();
                    tcpListenerMonitor = null;
                }
            }
            catch (Exception ex)
            {
                if (ex is SocketException &&
                    ((SocketException)ex).ErrorCode != IGNORE_SOCKET_ERROR_CODE)
                {
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message,
                                                               ex.StackTrace,
                                                               WindLDR.Globals.Enums.ErrorType.Exception));
                }
            }
        }

        /// <summary>
        /// 如果 port 被佔用，則移往下一個。
        /// </summary>
        public static int CheckAndCreateAutoPort(int port)
        {
            int newPort = port;

            // Takes the list of active listeners once, so a port taken after this call is not
            // seen.
            IPEndPoint[] endPoints = IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpListeners();
            List<IPEndPoint> endPointsList = endPoints.ToList();

            // For example, if 5000 and 5001 are in use, an input of 5000 returns 5002. After 65535
            // the search wraps to 0, which TcpListener treats as a request for a port the system
            // assigns.
            while (endPointsList.Any(ip => ip.Port == newPort))
            {
                // TIMER_INCRESMENT is reused here as a port step of 1.
                newPort = (newPort == MAX_TCPIP_PORT) ? 0 : (newPort + TIMER_INCRESMENT);
            }

            return newPort;
        }

        /// <summary>
        /// 是否持續等待Server資料。 
        /// </summary>
        /// <param name="listener"></param>
        /// <returns></returns>
        private static bool IsWaitTCPIPPreparing(TcpListener listener)
        {
            bool ret = false;

            // Resets the shared counter, so any other wait running at the same time is restarted
            // too.
            elapsed = 0;
            if (listener != null)
            {
                // Pending does not block, so this loop spins at full speed for up to 6,000,000
                // checks.
                while (elapsed < MAX_WAITING_TIME &&
                    !listener.Pending())
                {
                    elapsed += TIMER_INCRESMENT;
                }

                // 若有用 socket 的 connect() 呼叫，accept() 將成功。
                ret = elapsed < MAX_WAITING_TIME;
            }

            return ret;
        }
    }
}
