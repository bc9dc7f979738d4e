/*
 * Talks to a PLC or HG device over one TCP socket, using the IP address, port and timeout from the
 * global Ethernet settings. Open connects or keeps an already connected socket, Write discards
 * unread input and sends a request, and Read, ReadBySize and GetReplyFromHGDevice collect the
 * reply one byte at a time by polling DataAvailable with 1 ms sleeps. Close drains and closes the
 * socket and sets a status under which ClearNetworkStream no longer drains. IConnection members
 * with no work over this socket return fixed values.
 */
using System;
using System.Linq;

using System.IO;
using System.Net.Sockets;
using System.Net;
using System.Net.NetworkInformation;
using CommSettings = WindLDR.Globals.PLCCommunication.CommunicationSettings;
using Ethernet = WindLDR.Globals.PLCCommunication.CommunicationSettings.Ethernet;
using GlobalFunction = WindLDR.Globals.Functions.GlobalFunctions;
using GlobalSettings = WindLDR.Globals.Enums;
using System.Windows.Forms;

namespace WindLDR.PLCCommunication
{
    /// <summary>
    /// Implements the Ethernet Communication.
    /// </summary>
    public class EthernetConnection : WindLDR.CommonInterfaces.IConnection
    {
        #region Private Member Variables
        /// <summary>
        /// Set to the settings timeout on every Open. The values become the socket's timeouts in
        /// milliseconds, and the receive value is also the number of 1 ms polls each read loop
        /// makes before giving up on a byte.
        /// </summary>
        int sendTimeout;
        int recieveTimeout;
        Ethernet ethenetSettings;
        private GlobalSettings.ConnectionStatus connectionStatus;
        private Socket server;
        private NetworkStream networkStream;
        private PLCCommunicationException m_commError = new PLCCommunicationException();
        #endregion Private Member Variables

        /// <summary>
        /// Constructor
        /// </summary>
        public EthernetConnection()
        {
            // The settings object is captured once here, while Open reads IsPassthrough through
            // the global each time; if the global object is replaced later, address, port and
            // timeout still come from this captured one.
            ethenetSettings = WindLDR.Globals.Objects.GlobalObjects.CommSettings.EthernetComm;
            sendTimeout = 12000;
            recieveTimeout = 12000;
            connectionStatus = GlobalSettings.ConnectionStatus.CONNECTION_CLOSED;
        }

        #region ICommunications implementations
        /// <summary>
        /// IP Communication handle is open
        /// </summary>
        /// <returns></returns>        
        public bool Open(string comPortName, ushort dataBits, ushort parity, int baudRate, ushort stopBits, uint timeOut)
        {
            // This overload takes serial-style parameters and always returns false; connecting is
            // done by Open(bool).
            return false;
        }

        /// <summary>
        /// Open ethernet port
        /// </summary>
        /// <returns></returns>
        public bool Open(bool showMessage)
        {
            try
            {
                // Refreshing here means a changed timeout reaches the read loops even when the
                // existing socket is kept, but the socket's own timeouts are set only when a new
                // socket is made below.
                sendTimeout = ethenetSettings.TimeOut;
                recieveTimeout = ethenetSettings.TimeOut;
                // An already connected socket is reused as is; only a missing or disconnected
                // socket leads to a new connection.
                if ((server == null) || (!server.Connected))
                {
                    // In pass-through mode the port is always 2538 and the configured port is
                    // ignored.
                    int portNumber = WindLDR.Globals.Objects.GlobalObjects.CommSettings.EthernetComm.IsPassthrough ? 2538 : ethenetSettings.Port;
                    IPAddress ip = IPAddress.Parse(ethenetSettings.SelectedIPAddress);
                    IPEndPoint iep = new IPEndPoint(ip, portNumber);
                    if (server != null)
                    {
                        server.Close();
                    }
                    server = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    server.SendTimeout = sendTimeout;
                    server.ReceiveTimeout = recieveTimeout;
                    server.Connect(iep);
                    System.Threading.Thread.Sleep(100);
                    networkStream = new NetworkStream(server);
                }

                connectionStatus = GlobalSettings.ConnectionStatus.Connected;
                return true;
            }
            catch (Exception)
            {
                // Any failure, including a malformed address or a refused connect, returns false;
                // the error count and message appear only when showMessage is true.
                connectionStatus = GlobalSettings.ConnectionStatus.CONNECTION_CLOSED;
                if (showMessage)
                {
                    m_commError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                    m_commError.ShowErrorMesage(PlcCommunicationResourceId.IDS_IPConnectionFailed, this.ethenetSettings.SelectedIPAddress);
                }
                return false;
            }
        }

        /// <summary>
        /// Open ethernet port in silent mode without displaying any error message
        /// This should be called only from PLC Programplus to check if plc is online at regular intervals
        /// </summary>
        /// <returns>true if opened port succesfully, else false</returns>
        public bool OpenSilent()
        {
            return Open(false);
        }

        /// <summary>
        /// IP Communication Port is close
        /// </summary>
        /// <returns></returns>        
        public bool Close()
        {
            try
            {
                // Draining has to happen before the status change below, because
                // ClearNetworkStream skips its work once the status is COMMON_ERROR.
                ClearNetworkStream();

                if (server != null)
                {
                    server.Close();
                    // Sleeping for 10 ms to close connections 

                    System.Threading.Thread.Sleep(10);
                }
                // After Close the status is COMMON_ERROR, not CONNECTION_CLOSED, and networkStream
                // still refers to the closed socket's stream, so Write's first attempt on it fails
                // and goes through Reconnect.
                connectionStatus = GlobalSettings.ConnectionStatus.COMMON_ERROR;
                return true;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        private TcpConnectionInformation[] GetActiveTcpConnections()
        {
            IPGlobalProperties ipProperties = IPGlobalProperties.GetIPGlobalProperties();
            return ipProperties.GetActiveTcpConnections();
        }

        /// <summary>
        /// Scans every active TCP connection on the machine, not only this socket, and reports the
        /// link as unbroken when any remote address matches the selected IP, whatever the port or
        /// process. The setting text is compared with the address as the system formats it, so it
        /// must be written in that same dotted form; with no match, including an empty list, the
        /// result is true.
        /// </summary>
        public bool IsConnectionBroken()
        {
            TcpConnectionInformation[] tcpConnectionInformation = GetActiveTcpConnections();
            bool isConnectionBroken = true;
            foreach (TcpConnectionInformation tcpConnection in tcpConnectionInformation)
            {
                if (tcpConnection.RemoteEndPoint.Address.ToString().Equals(ethenetSettings.SelectedIPAddress))
                {//Means connection is not broken
                    isConnectionBroken = false;
                    break;
                }
            }
            return isConnectionBroken;
        }
        /// <summary>
        /// this method is used for read specified no of bytes from ethernet port
        /// </summary>
        /// <param name="dataReceive">it stores the read bytes</param>
        /// <param name="dataLength">number of bytes</param>
        /// <returns></returns>
        public int ReadBySize(ref byte[] dataReceive, int dataLength)
        {
            // Fills dataReceive from index 0, one byte per pass; when no byte is waiting it polls
            // up to recieveTimeout times with a 1 ms sleep. The loop ends after dataLength bytes,
            // after a wait with no byte, or when the stream reads 0 bytes, and returns the count
            // stored, 0 if nothing came. dataReceive must hold at least dataLength bytes, or the
            // index throws.
            int retVal = 0;
            try
            {
                uint messageLength = 0;
                int noOfBytes = 0;
                do
                {
                    byte[] buffer = new byte[1];
                    int bufferLength = 1;
                    noOfBytes = 0;
                    if (networkStream.DataAvailable == false)
                    {
                        for (int index = 0; index < recieveTimeout; index++)
                        {
                            if (networkStream.DataAvailable)
                            {
                                noOfBytes = networkStream.Read(buffer, 0, bufferLength);
                                break;
                            }

                            System.Threading.Thread.Sleep(1);
                        }
                    }
                    else
                    {
                        noOfBytes = networkStream.Read(buffer, 0, bufferLength);
                    }

                    if (noOfBytes > 0)
                    {
                        dataReceive[messageLength] = buffer[0];
                        messageLength = messageLength + (uint)noOfBytes;
                    }

                    buffer = null;

                } while ((noOfBytes != 0) && (messageLength < dataLength) && (messageLength > 0));

                retVal = (int)messageLength;

            }
            catch (Exception e)
            {
                throw e;
            }

            return retVal;
        }
		
        /// <summary>
        /// Read specified no of bytes from ethernet port
        /// </summary>
        /// <param name="dataReceive">it stores the read bytes</param>
        /// <param name="dataLength">number of bytes</param>
        /// <returns></returns>
        public int Read(ref byte[] dataReceive, int dataLength)
        {
            // Works like ReadBySize but also stops right after a carriage return (0x0D), which is
            // kept and counted. With dataLength 10 and incoming bytes 'O', 'K', 0x0D, 'X', it
            // returns 3 and leaves 'X' in the stream for the next Write's ClearNetworkStream to
            // discard.
            int retVal = 0;
            try
            {
                uint messageLength = 0;
                int noOfBytes = 0;
                do
                {
                    byte[] buffer = new byte[1];
                    int bufferLength = 1;
                    noOfBytes = 0;
                    if (networkStream.DataAvailable == false)
                    {
                        for (int timeoutCount = recieveTimeout; 0 < timeoutCount; timeoutCount--)
                        {
                            if (networkStream.DataAvailable)
                            {
                                noOfBytes = networkStream.Read(buffer, 0, bufferLength);
                                break;
                            }

                            System.Threading.Thread.Sleep(1);
                        }
                    }
                    else
                    {
                        noOfBytes = networkStream.Read(buffer, 0, bufferLength);
                    }

                    if (noOfBytes > 0)
                    {
                        dataReceive[messageLength] = buffer[0];
                        messageLength = messageLength + (uint)noOfBytes;
                    }

                    buffer = null;

                } while ((noOfBytes != 0) && (messageLength < dataLength) && (messageLength == 0 || dataReceive[messageLength - 1] != 0x0D));

                retVal = (int)messageLength;
            }
            catch (Exception e)
            {
                throw e;
            }

            return retVal;
        }

		/// <summary>
        /// Closes and reopens the ethernet connection without displaying any error message
        /// </summary>
        private void Reconnect()
        {
            // Both steps are silent: a failed reopen leaves the status CONNECTION_CLOSED and
            // throws nothing, so the following write is what fails.
            this.Close();
            this.Open(false);
        }

        /// <summary>
        /// Write the specified no os bytes to HG4X
        /// </summary>
        /// <param name="data"></param>
        /// <param name="dataLength"></param>
        /// <returns></returns>
        public int Write(byte[] data, int dataLength)
        {
            // Unread input is dropped first so the next read sees only the reply to this request.
            // If the write throws, including on a never-opened null stream, the connection is
            // reopened once and the write retried; a second exception lands in the outer catch and
            // returns 3. The loop body runs once, since writeStatus becomes 1 on its first pass;
            // success returns dataLength.
            int writeStatus = 0;
            int reconnectCount = -1;

            try
            {
                do
                {
                    ClearNetworkStream();
                    try
                    {
                        networkStream.Write(data, 0, dataLength);
                    }
                    catch // Network stream could already be closed 
                    {
                        this.Reconnect();
                        networkStream.Write(data, 0, dataLength);
                    }
                    writeStatus = 1;
                    reconnectCount++;
                } while ((writeStatus == 0) && (reconnectCount < 1));
            }
            catch (Exception)
            {
                return 3;
            }

            if (writeStatus == 0)
            {
                return 3;
            }
            else
            {
                return dataLength;
            }
        }
		
        /// <summary>
        /// Drains by reading one byte at a time through Read while DataAvailable is true,
        /// discarding anything already received; it does nothing without a stream or when the
        /// status is COMMON_ERROR or CONNECTION_CLOSED.
        /// </summary>
        private void ClearNetworkStream()
        {
            if ((networkStream != null) && (connectionStatus != GlobalSettings.ConnectionStatus.COMMON_ERROR) &&
                (connectionStatus != GlobalSettings.ConnectionStatus.CONNECTION_CLOSED))
            {
                while (networkStream.DataAvailable)
                {
                    byte[] ReadData = new byte[1];
                    Read(ref ReadData, 1);
                }
            }
        }

        /// <summary>
        /// Gets the status of the IP connection.
        /// </summary>
        /// <returns></returns>
        public GlobalSettings.ConnectionStatus GetConnectionStatus
        {
            get
            {
                return connectionStatus;
            }
        }

        public CommSettings.ConnectionType ConnectionType
        {
            get
            {
                return CommSettings.ConnectionType.Ethernet;
            }
        }

        /// <summary>
        /// Socket.Connected reflects the state at the last send or receive, so a link that dropped
        /// since then still reads as open.
        /// </summary>
        public bool IsPortOpen
        {
            get
            {
                bool isOpen = false;


                if (this.server == null)
                {
                    isOpen = false;
                }
                else
                {
                    isOpen = this.server.Connected;
                }

                return isOpen;
            }
        }

        #endregion ICommunications implementations

        /// <summary>
        /// The members from here to InitializeCommunicationWithHGxG do no socket work: the setting
        /// and error methods are empty, and the rest return true.
        /// </summary>
        public void ChangeConnectionSetting(string settingType,object settingValue)
        {
        }

        public void ClearConnectionErrors()
        {
            
        }
        public bool SetRTS(int commID)
        {
            return true;
        }
        public bool ResetRTS(int commID)
        {
            return true;
        }

        public bool OpenConnectionForPassThru(bool showMessage)
        {
            return true;
        }

        public bool OpenConnectionForUSBPLC(bool showMessage)
        {
            return true;
        }
        public bool InitializeCommunicationWithHGxG()
        {
            return true;
        }
        
        /// <summary>
        /// Reads a framed reply into data. When the first byte is 0x01, three header bytes follow
        /// and bytes 2 and 3 form, through MakeWord, a total frame length that includes the four
        /// header bytes, so a length of 10 fills indices 4 to 9. A first byte other than 0x01 is
        /// counted but not stored and leaves the length at 0, returning 1; no first byte returns 0.
        /// data needs at least 4 bytes for the header writes.
        /// </summary>
        public int GetReplyFromHGDevice(byte[] data, int noOfBytesToRead)
        {
            int no_of_bytes = 0;
            byte[] data2 = new byte[2];
            ushort NoOfBytesToReceive = 0;
            if (Read(ref data2, 1) > 0)
            {
                no_of_bytes++;

                if (data2[0] == 0x01)
                {
                    data[0] = 0x01;
                    if (Read(ref data2, 1) > 0)
                    {
                        data[1] = data2[0];
                        no_of_bytes++;

                        if (Read(ref data2, 1) > 0)
                        {
                            data[2] = data2[0];
                            no_of_bytes++;

                            if (Read(ref data2, 1) > 0)
                            {
                                data[3] = data2[0];
                                no_of_bytes++;
                                NoOfBytesToReceive = GlobalFunction.MakeWord(data[3], data[2]);

                            }
                        }
                    }

                }
            }
            else
            {
                return no_of_bytes;
            }
            int byte_count = no_of_bytes;
            int receiveLimit = Math.Min((int)NoOfBytesToReceive, data.Length);
            for (; byte_count < receiveLimit; byte_count++)
            {
                if (Read(ref data2, 1) <= 0)
                    break;

                data[byte_count] = data2[0];

                // A 0x10 triggers one more read: a second 0x10 is dropped and not counted, so a
                // doubled 0x10 is stored once, and any other byte is stored right after it. For
                // 0x10 0x10 0x05 the buffer gets 0x10 0x05.
                if ((data2[0] == 0x10) && (byte_count < NoOfBytesToReceive))
                {
                    if (Read(ref data2, 1) > 0)
                    {
                        if (data2[0] != 0x10)
                        {
                            // With no room for the byte after a 0x10, that byte is dropped, the
                            // count still moves past it, and reading stops.
                            if (byte_count + 1 >= data.Length)
                            {
                                byte_count++;
                                break;
                            }
                            data[++byte_count] = data2[0];
                        }
                    }
                }
            }

            return byte_count;

        }
    }

}
