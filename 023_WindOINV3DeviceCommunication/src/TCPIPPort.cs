/*
 * A port that exchanges bytes with a local monitor server on the loopback address through
 * TCPSocketUtility's static tcpListenerMonitor. Initialize starts that listener only when none
 * exists and creates the read buffer, so it must run before ReadBytes. WriteBytes sends the whole
 * buffer through the listener, and ReadBytes serves buffered bytes first and receives more only
 * when too few are held. DeInitialize stops the listener and sets it to null; because the listener
 * is static, this affects every user of it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindOINV3.CDC;
using WindLDR.Globals.ResourceManagement;
using System.IO.Ports;
using WindOINV4.SimulatorUtility;

namespace WindOINV3.DeviceCommunication
{
    public class TCPIPPort : Port
    {
        #region Ephemeral Variables

        private List<byte> readBuffer;

        #endregion Ephemeral Variables

        #region Public Methods

        public bool Initialize(CommunicationCDC communicationCDC, ref string errorMessage)
        {
            bool bRetVal = true;
            try
            {
                // An existing listener is reused. Any exception gives its message and false, and
                // readBuffer may then not have been created.
                if (TCPSocketUtility.tcpListenerMonitor == null)
                {
                    TCPSocketUtility.StartServerListening("127.0.0.1", TCPSocketUtility.ToGetMonitorPort(), ServerType.MonitorServer);
                }

                readBuffer = new List<byte>();

            }
            catch (Exception exception)
            {
                errorMessage = exception.Message;
                bRetVal = false;
            }
            return bRetVal;
        }

        public override bool WriteBytes(List<byte> commBuffer, uint numberOfBytesToWrite, out uint numberOfBytesWritten, ulong userTimeout, OVERLAPPED overlapped)
        {
            bool bRetVal = false;
            numberOfBytesWritten = 0;
            // The whole commBuffer is sent whatever numberOfBytesToWrite is, and the written count
            // reports commBuffer.Count; the timeout and overlapped arguments are not used.
            if (TCPSocketUtility.tcpListenerMonitor != null && TCPSocketUtility.ServerSend(TCPSocketUtility.tcpListenerMonitor, commBuffer.ToArray()))
            {
                numberOfBytesWritten = (uint)commBuffer.Count;
                bRetVal = true;
            }
            return bRetVal;
        }

        public override bool ReadBytes(List<byte> commBuffer, uint numberOfBytesToRead, out uint numberOfBytesReaded, ulong userTimeout, uint totalBytesReceived)
        {
            bool bRetVal = false;
            numberOfBytesReaded = 0;

            // With enough bytes buffered, no receive is done: holding 10 bytes and asked for 4,
            // the call takes 4 and leaves 6.
            if (readBuffer.Count >= numberOfBytesToRead)
            {
                commBuffer.AddRange(readBuffer.Take((int)numberOfBytesToRead));
                readBuffer = readBuffer.Skip((int)numberOfBytesToRead).ToList();
                numberOfBytesReaded = numberOfBytesToRead;
                bRetVal = true;
            }

            // This path returns true even when no bytes end up taken. With no listener the result
            // is false and commBuffer is unchanged.
            if (!bRetVal && TCPSocketUtility.tcpListenerMonitor != null)
            {
                // After a receive the call reports the number of bytes actually taken, which may be
                // fewer than requested; commBuffer then holds only what was available.
                TCPSocketUtility.ServerReceive(TCPSocketUtility.tcpListenerMonitor, ref readBuffer);
                numberOfBytesReaded = Math.Min((uint)readBuffer.Count, numberOfBytesToRead);
                commBuffer.AddRange(readBuffer.Take((int)numberOfBytesToRead));
                readBuffer = readBuffer.Skip((int)numberOfBytesToRead).ToList();
                bRetVal = true;
            }

            return bRetVal;
        }

        /// <summary>
        /// Always returns true, whether or not a listener was running.
        /// </summary>
        public override bool DeInitialize()
        {
            if (TCPSocketUtility.tcpListenerMonitor != null)
            {
                TCPSocketUtility.tcpListenerMonitor.Stop();
                TCPSocketUtility.tcpListenerMonitor = null;
            }

            return true;
        }

        #endregion Public Methods
    }
}
