/*
 * Connects to the PLC over a serial port: Open builds a SerialPort from the program's serial
 * settings or from explicit values and records the connection status. ReadBySize gathers a fixed
 * byte count, Read gathers one CR-ended reply, and GetReplyFromHGDevice builds on ReadBySize to
 * read a length-prefixed reply. A read timeout ends a read quietly with the count so far. Write,
 * SetRTS and ResetRTS use the port directly, so Open must succeed before they are called.
 */
using System;
using System.IO;
using System.IO.Ports;
using CommSettings = WindLDR.Globals.PLCCommunication.CommunicationSettings;
using GlobalSettings = WindLDR.Globals.Enums;

namespace WindLDR.PLCCommunication
{
    /// <summary>
    /// Implements the serial (and USB virtual COM port) communication with the settings of the
    /// Communication Settings dialog.
    /// </summary>
    public class SerialConnection : WindLDR.CommonInterfaces.IConnection
    {
        #region Private Member Variables
        private SerialPort port;
        /// <summary>
        /// Becomes Connected only after port.Open succeeds. Close and a failed Open set it back to
        /// CONNECTION_CLOSED.
        /// </summary>
        private GlobalSettings.ConnectionStatus connectionStatus = GlobalSettings.ConnectionStatus.CONNECTION_CLOSED;
        private PLCCommunicationException m_commError = new PLCCommunicationException();
        #endregion Private Member Variables

        public GlobalSettings.ConnectionStatus GetConnectionStatus
        {
            get { return connectionStatus; }
        }

        public CommSettings.ConnectionType ConnectionType
        {
            get { return CommSettings.ConnectionType.Serial; }
        }

        public bool IsPortOpen
        {
            get { return port != null && port.IsOpen; }
        }

        /// <summary>
        /// Opens the port with the serial settings of the program.
        /// </summary>
        public bool Open(bool showMessage)
        {
            CommSettings.Serial settings = WindLDR.Globals.Objects.GlobalObjects.CommSettings.SerialComm;
            // The settings values are cast to the parameter types of the explicit overload. The
            // error is counted and shown only when showMessage is true.
            bool isOpened = Open(settings.COMPort, (ushort)settings.DataBits, (ushort)settings.ParitySelected, settings.BaudRate, (ushort)settings.StopBits, (uint)settings.TimeOut);
            if (!isOpened && showMessage)
            {
                m_commError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                m_commError.ShowErrorMessage(PlcCommunicationResourceId.IDS_UnableToOpenComPort);
            }
            return isOpened;
        }

        /// <summary>
        /// parity is the CommunicationSettings.Parity value (None, Even, Odd); timeOut is in
        /// milliseconds.
        /// </summary>
        public bool Open(string comPortName, ushort dataBits, ushort parity, int baudRate, ushort stopBits, uint timeOut)
        {
            try
            {
                // Closing first means a second Open releases and replaces the earlier port instead
                // of leaving it open.
                Close();
                port = new SerialPort(comPortName, baudRate);
                port.DataBits = dataBits;
                // Even and Odd map to the matching Parity, and every other value, including None,
                // gives Parity.None.
                port.Parity = parity == (ushort)CommSettings.Parity.Even ? Parity.Even : (parity == (ushort)CommSettings.Parity.Odd ? Parity.Odd : Parity.None);
                // Only the value 2 gives two stop bits; 1 or any other number, such as 0, gives
                // one.
                port.StopBits = stopBits == 2 ? StopBits.Two : StopBits.One;
                // The same timeout bounds each Read, ReadByte and Write call on the port, which is
                // what ends the read loops below.
                port.ReadTimeout = (int)timeOut;
                port.WriteTimeout = (int)timeOut;
                port.Open();
                connectionStatus = GlobalSettings.ConnectionStatus.Connected;
                return true;
            }
            catch (Exception exception) when (exception is IOException || exception is UnauthorizedAccessException || exception is ArgumentException || exception is InvalidOperationException)
            {
                connectionStatus = GlobalSettings.ConnectionStatus.CONNECTION_CLOSED;
                return false;
            }
        }

        public bool Close()
        {
            if (port != null)
            {
                port.Close();
                port = null;
            }
            // The status is reset even when no port exists, so Close can be called repeatedly and
            // always returns true.
            connectionStatus = GlobalSettings.ConnectionStatus.CONNECTION_CLOSED;
            return true;
        }

        /// <summary>
        /// Reads until dataLength bytes came or the read timed out; returns the count read.
        /// </summary>
        public int ReadBySize(ref byte[] dataReceive, int dataLength)
        {
            int received = 0;
            try
            {
                while (received < dataLength)
                {
                    // port.Read may return fewer bytes than asked, so the offset advances. For
                    // dataLength 10, a first read of 4 makes the next call ask for 6 bytes at
                    // offset 4.
                    received += port.Read(dataReceive, received, dataLength - received);
                }
            }
            catch (TimeoutException)
            {
            }
            // After a timeout, the bytes already read stay in dataReceive and the partial count is
            // returned, so callers compare it with dataLength.
            return received;
        }

        /// <summary>
        /// Reads one reply, up to and with its CR, or until dataLength bytes or the timeout.
        /// </summary>
        public int Read(ref byte[] dataReceive, int dataLength)
        {
            int received = 0;
            try
            {
                while (received < dataLength)
                {
                    // Reading byte by byte keeps any bytes after the CR in the port for the next
                    // read.
                    dataReceive[received] = (byte)port.ReadByte();
                    received++;
                    // The CR is stored and counted, so a reply "AB" plus CR returns 3.
                    if (dataReceive[received - 1] == 0x0D)
                    {
                        break;
                    }
                }
            }
            catch (TimeoutException)
            {
            }
            return received;
        }

        public int Write(byte[] dataTransmit, int dataLength)
        {
            try
            {
                // Success reports the full dataLength. A timeout returns 0, and other exceptions
                // reach the caller.
                port.Write(dataTransmit, 0, dataLength);
                return dataLength;
            }
            catch (TimeoutException)
            {
                return 0;
            }
        }

        public void ChangeConnectionSetting(string settingType, object settingValue)
        {
        }

        public bool SetRTS(int commID)
        {
            // commID is not used; the port must already be open or port is null.
            port.RtsEnable = true;
            return true;
        }

        public bool ResetRTS(int commID)
        {
            port.RtsEnable = false;
            return true;
        }

        public void ClearConnectionErrors()
        {
            // The check is needed because port is null after Close.
            if (IsPortOpen)
            {
                port.DiscardInBuffer();
                port.DiscardOutBuffer();
            }
        }

        public bool OpenConnectionForPassThru(bool showMessage)
        {
            return Open(showMessage);
        }

        public bool OpenConnectionForUSBPLC(bool showMessage)
        {
            return Open(showMessage);
        }

        public bool InitializeCommunicationWithHGxG()
        {
            // An open port is reused; otherwise it opens without showing a message.
            return IsPortOpen || Open(false);
        }

        /// <summary>
        /// Reads a reply that starts with 0x01 and a two-byte length, then the body.
        /// </summary>
        public int GetReplyFromHGDevice(byte[] data, int noOfBytesToRead)
        {
            byte[] header = new byte[3];
            // Byte 0 is read but not checked. Bytes 1 and 2 hold the body length, low byte first.
            if (ReadBySize(ref header, 3) != 3)
            {
                return 0;
            }
            // For header 01 05 00 the length is 5. With noOfBytesToRead 3 it is capped to 3, and
            // it never exceeds data.Length.
            int length = Math.Min(header[1] | (header[2] << 8), Math.Min(noOfBytesToRead, data.Length));
            byte[] body = new byte[length];
            int received = ReadBySize(ref body, length);
            // Only the received bytes are copied, so after a short read the rest of data keeps its
            // old contents.
            Array.Copy(body, data, received);
            return received;
        }

        public bool IsConnectionBroken()
        {
            // The connection counts as broken when the port is null or closed.
            return !IsPortOpen;
        }
    }
}
