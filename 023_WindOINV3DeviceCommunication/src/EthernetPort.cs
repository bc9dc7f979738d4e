/*
 * A TCP port over IPv4 to the current IP address and maintenance port. Initialize connects
 * asynchronously, with a 5-second wait that the connect callback signals. WriteBytes first
 * discards any pending incoming bytes, so each reply is read from a clean stream, then sends with
 * up to two tries. ReadBytes polls the socket every 10 ms until enough bytes are available or the
 * timeout is reached, and then receives exactly the requested count in chunks of up to 4096 bytes.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindOINV3.CDC;
using WindLDR.Globals.ResourceManagement;
using System.Collections.Generic;

namespace WindOINV3.DeviceCommunication
{
    class EthernetPort : Port
    {
        #region Attributes

        IPEndPoint remoteIPEndPoint;
        Socket m_pCommSocket;
        ManualResetEvent timeoutObject = new ManualResetEvent(false);      
        private List<byte> m_RcvBuffer = new List<byte>();
        const long INVALID_HANDLE_VALUE = -1;
        private byte m_byFlag;

        #endregion Attributes

        #region Public Methods

        /// <summary>
        /// m_sCurrentIPAddress must be a valid IPv4 address, because IPAddress.Parse throws
        /// otherwise and that call is outside any try block here.
        /// </summary>
        public bool Initialize(CommunicationCDC pCommunicationCDC, ref string errorMessage)
        {
            m_pCommSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

            remoteIPEndPoint = new IPEndPoint(IPAddress.Parse(pCommunicationCDC.m_sCurrentIPAddress), 
                pCommunicationCDC.CurrentMaintenancePortNumber);
                
            if (TryBeginConnect())
            {
                errorMessage = string.Empty;
                return true;
            }
            else
            {
                errorMessage = XMLResourceManager.Default.GetMLString("WNV_IP_ADDRESS_IS_NOT_AVAILABLE_50");
                return false;
            }
        }

        public override bool DeInitialize()
        {
            if (m_pCommSocket != null)
            {
                m_pCommSocket.Close();
            }

            return true;
        }

        /// <summary>
        /// The event is reset first so an earlier signal cannot pass the wait. On a timeout the
        /// socket is closed, which makes the still-pending callback's EndConnect throw
        /// ObjectDisposedException, and that exception is ignored there. Exceptions from
        /// BeginConnect are logged, and false is returned.
        /// </summary>
        private bool TryBeginConnect()
        {
            bool result = false;
            try
            {
                timeoutObject.Reset();
                m_pCommSocket.BeginConnect(remoteIPEndPoint, new AsyncCallback(ConnectCallBack), m_pCommSocket);
                result = timeoutObject.WaitOne(5000, false);
                if (!result)
                {
                    m_pCommSocket.Close();
                }
            }
            catch (Exception excpn)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(excpn.Message, excpn.StackTrace, ErrorType.Exception));
            }
            return result;
        }

        /// <summary>
        /// The event is set only after EndConnect succeeds, so a refused connection leaves
        /// TryBeginConnect waiting the full 5 seconds before it reports failure.
        /// </summary>
        private void ConnectCallBack(IAsyncResult ar)
        {
            try
            {
                Socket socketClient = (Socket)ar.AsyncState;

                socketClient.EndConnect(ar);
                timeoutObject.Set();
            }
            catch (ObjectDisposedException ex)
            {
            }
            catch (SocketException ex)
            {
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception)); 
            }
        }

        public override bool ReadBytes(List<byte> CommBuffer, uint nNumberOfBytesToRead, out uint lpNumberOfBytesRead, ulong ulUserTimeout,uint dwTotalBytesToRcv)
        {
            int nCount = 0;
            int nTotatalBytesToRead = (int)nNumberOfBytesToRead;
            bool bRetVal = false;
            byte[] tmpBuffer = new byte[4096];
            lpNumberOfBytesRead = 0;

            // Bytes already held in m_RcvBuffer are served first, without touching the socket;
            // they are copied and removed from the front of that buffer.
            if (m_RcvBuffer.Count > 0)
            {
                for (int icount = 0; icount < (int)nNumberOfBytesToRead; icount++)
                {
                    CommBuffer.Add(m_RcvBuffer[icount]);
                }
                if ((int)nNumberOfBytesToRead == m_RcvBuffer.Count)
                {
                    m_RcvBuffer.Clear();
                }
                else
                {
                    for (int icount = 0; icount < (int)nNumberOfBytesToRead; icount++)
                    {
                        m_RcvBuffer.RemoveAt(0);
                    }
                }
                lpNumberOfBytesRead = nNumberOfBytesToRead;
                return true;
            }

            uint total_wait_time = (uint)System.Environment.TickCount;

            while (true)
            {
                if (m_pCommSocket.Available >= nTotatalBytesToRead)
                {
                    bRetVal = true;
                    break;
                }

                // Elapsed time plus one 10 ms sleep is compared with the timeout, so a 100 ms
                // timeout gives up once 90 ms have passed. The arithmetic runs in long and is then
                // truncated to uint, so it stays correct across a TickCount wrap. Because
                // Available is checked first, a zero timeout still allows one check.
                if ((uint)(System.Environment.TickCount - total_wait_time + 10) >= ulUserTimeout)
                {
                    nTotatalBytesToRead = (int)nNumberOfBytesToRead;
                    bRetVal = false;
                    break;
                }

                System.Threading.Thread.Sleep(10);
            }

            if (bRetVal == true)
            {
                // Each Receive asks for at most the bytes still missing, so the loop ends when
                // exactly the requested count has been appended to CommBuffer.
                while (nTotatalBytesToRead != 0)
                {
                    if ((nCount = m_pCommSocket.Receive(tmpBuffer, Math.Min(nTotatalBytesToRead, tmpBuffer.Length), SocketFlags.None)) == -1)
                    {
                        lpNumberOfBytesRead = 0;
                        return false;
                    }
                    for (int icount = 0; icount < nCount; icount++)
                    {
                        CommBuffer.Add(tmpBuffer[icount]);
                    }
                    nTotatalBytesToRead -= nCount;
                }
               
                if (nCount > nNumberOfBytesToRead)
                {
                    for (int icount = (int)nNumberOfBytesToRead; icount < nCount; icount++)
                    {
                        m_RcvBuffer.Add(tmpBuffer[icount]);
                    }
                }
                lpNumberOfBytesRead = nNumberOfBytesToRead; 
            }
            else
            {
                return false;
            }
           
            return true;
        }

        /// <summary>
        /// Only the bytes Available reports when the call starts are discarded, together with
        /// m_RcvBuffer.
        /// </summary>
        public bool FlushBuffers()
        {
            byte[] tmpBuffer = new byte[4096];
            int nNumBytes = m_pCommSocket.Available;

            while (nNumBytes > 0)
                nNumBytes -= m_pCommSocket.Receive(tmpBuffer, Math.Min(nNumBytes, tmpBuffer.Length), SocketFlags.None);
            m_RcvBuffer.Clear();
            return true;
        }

        public override bool WriteBytes(List<byte> CommBuffer, uint nNumberOfBytesToWrite, out uint lpNumberOfBytesWritten, ulong ulUserTimeout, OVERLAPPED lpOverlapped)
        {
            try
            {
                lpNumberOfBytesWritten = 0;

                FlushBuffers();

                if (m_pCommSocket == null)
                {
                    lpNumberOfBytesWritten = 0;
                    return false;
                }

                // Only the first nNumberOfBytesToWrite bytes of CommBuffer are copied, so
                // CommBuffer must hold at least that many; any exception leaves zero written and
                // returns false.
                byte[] tmpBuffer = new byte[nNumberOfBytesToWrite];
                for (int icount = 0; icount < (int)nNumberOfBytesToWrite; icount++)
                {
                    tmpBuffer[icount] = CommBuffer[icount];
                }

                if (IterateSend(2, tmpBuffer, out lpNumberOfBytesWritten, nNumberOfBytesToWrite))
                {
                    tmpBuffer = null;
                    return true;
                }

                return false;
            }
            catch (Exception e)
            {
                lpNumberOfBytesWritten = 0;
                return false;
            }
        }

        /// <summary>
        /// An exception from Send is logged and the send is tried again, up to iIterationCnt times.
        /// bAnyError becomes true on the first Send that completes, and that value is returned. The
        /// written count is Send's result, or 0 if every try threw.
        /// </summary>
        private bool IterateSend(int iIterationCnt, byte[] ppByte, out uint ppNumberOfBytesWritten, uint nNumberOfBytesToWrite)
        {
            int iBytesWritten = 0;
            bool bAnyError = false;
            for (int ii = 0; ii < iIterationCnt; ii++)
            {
                try
                {
                    if ((iBytesWritten = m_pCommSocket.Send(ppByte, (int)nNumberOfBytesToWrite, SocketFlags.None)) == -1)
                    {
                        ppNumberOfBytesWritten = 0;
                        return false;
                    }
                    bAnyError = true;
                    break;
                }
                catch (Exception exception)
                {
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception));
                }
            }
            ppNumberOfBytesWritten = (uint)iBytesWritten;
            return bAnyError;
        }

        public override void SetFlag(byte byFlag)
        {
            m_byFlag = byFlag;
        }

        #endregion Public Methods
    }
}
