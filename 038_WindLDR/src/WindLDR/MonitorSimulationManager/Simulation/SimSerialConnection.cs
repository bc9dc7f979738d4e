using System;
using System.Linq;
using static WindLDR.MonitorSimulationManager.SimulationGlobals;
using System.Runtime.InteropServices;
using System.Threading;
using WindLDR.PLCCommunication;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    using Globals.Enums;

    /// <summary>
    /// Wraps a raw COM port handle opened through the Windows API, with overlapped reads and writes
    /// and manual DTR/RTS control.
    /// </summary>
    public class SimSerialConnection
    {
        #region member.
        //  A handle to the opened COM port.
        IntPtr COMHandle = IntPtr.Zero;
        /// <summary>
        /// Set while a read is in progress so Close waits instead of releasing the handle under it.
        /// </summary>
        private bool inCriticalRegion = false;
        ConnectionStatus connectionStatus;
        
        Boolean m_DTR;
        Boolean m_RTS;
        #endregion
        
        #region constructor
        public SimSerialConnection()
        {
            //  Set the handle invalid.
            COMHandle = (IntPtr)SimulationGlobals.INVALID_HANDLE_VALUE;
        }
        #endregion 

        #region public methods
        /// <summary>
        /// Returns false both when the port is already open and when any step fails, because every
        /// exception is caught here.
        /// </summary>
        public bool Open(SimulationGlobals.COMPortSettings comPortSettings)
        {
            try
            {
                //  If the port is already opened, return flase.
                if (COMHandle != (IntPtr)SimulationGlobals.INVALID_HANDLE_VALUE)
                    return false;

                //  The port connection status is set to connecting.
                connectionStatus = ConnectionStatus.Connecting;

                //  Try to open up the COM port.
                COMHandle = SimulationGlobals.GetComHandle(comPortSettings.ComPortName);

                //  Show an error if it failed in opening..
                if (COMHandle == (IntPtr)SimulationGlobals.INVALID_HANDLE_VALUE)
                {
                    // Status goes back to Offline before throwing so a failed open does not leave
                    // the port reported as Connecting.
                    connectionStatus = ConnectionStatus.DisConnected;
                    // The last Win32 error has to be read straight after the failed open, before
                    // another API call overwrites it.
                    int nErrorNum = Marshal.GetLastWin32Error();
                    //  If Access is denied.
                    if (nErrorNum == SimulationGlobals.ERROR_ACCESS_DENIED)
                    {
                        throw new Exception("CreateFile() Failed. Access Denied To " + comPortSettings.ComPortName + ".");
                    }
                    //  If the file couldn't be found.
                    if (nErrorNum == SimulationGlobals.ERROR_FILE_NOT_FOUND)
                    {
                        throw new Exception("CreateFile() Failed. " + comPortSettings.ComPortName + " Is Unavailable Or Invalid.");
                    }
                    //  Any other reason.
                    throw new Exception("CreateFile()" + nErrorNum);
                }
                //  Configure the port according to the settings.
                SimulationGlobals.SetCommunicationTimeOuts(COMHandle, comPortSettings.Timeout);
                //  The connection status is updated to connected
                connectionStatus = ConnectionStatus.Connected;


                //  Create a DCB struct.
                SimulationGlobals.DCB dcb = new SimulationGlobals.DCB();
                //  Get DCB info.
                SimulationGlobals.GetComSettings(COMHandle, ref dcb);

                //  Update DCB values.
                dcb.Parity = (byte)(comPortSettings.Parity);
                dcb.StopBits = (byte)(comPortSettings.StopBits);
                dcb.baudRate = (int)(comPortSettings.BaudRate);
                dcb.byteSize = (byte)(comPortSettings.DataBits);
                // XON and XOFF characters and limits are filled in even though software flow
                // control is turned off below.
                dcb.xonChar = 18;
                dcb.xoffChar = 19;
                dcb.xonLim = 100;
                dcb.xoffLim = 100;

                // The DCB flags are packed into one bit field, so they are built separately and
                // copied into dcb.bitfield in a single step.
                DCBBitField tempBitField = new DCBBitField();
                // Hardware handshaking on input is off; DTR and RTS are driven as plain enabled
                // lines instead.
                tempBitField.fOutxDSRFlow = false;
                tempBitField.fDtrControl2 = PinState.Enable;
                tempBitField.fOutxCTSFlow = false;
                tempBitField.fRTSControl2 = PinState.Enable;
                tempBitField.fOutX = false;
                tempBitField.fInX = false;
                tempBitField.fBinary = true;
                // Parity checking is on, so the parity value set above takes effect.
                tempBitField.fParity = true;

                dcb.bitfield = tempBitField.BitField;



                //  Set the DCB info again.
                SimulationGlobals.SetComSettings(COMHandle, ref dcb);
                // DTR is raised once the settings are applied so the connected device sees the
                // port as ready.
                SimulationGlobals.EscapeCommFunction(COMHandle, SimulationGlobals.SETDTR);
                return true;
            }
            catch
            {
                return false;
            }
        }
        //  This function closes the COM port.
        public bool Close()
        {
            // Marking Disconnecting first makes new reads wait while the current one finishes.
            connectionStatus = ConnectionStatus.DisConnecting;
            while (inCriticalRegion == true)
            {
                Thread.Sleep(10);
            }
            // If CloseHandle fails the status stays Disconnecting, and readers keep waiting.
            if (SimulationGlobals.CloseHandle(COMHandle) == false) return false;
            COMHandle = (IntPtr)SimulationGlobals.INVALID_HANDLE_VALUE;
            connectionStatus = ConnectionStatus.DisConnected;
            return true;
        }
        //  This function returns the number of bytes read from the COM port.
        //
        //  The return value is -1 if the COM port handle is wrong or the read failed.
        //  Otherwise the actual number of bytes read.
        //
        public int ReadCommPort(ref byte[] dataReceive, int dataLength)
        {
            //  Wait while the port is being closed.
            while (connectionStatus == ConnectionStatus.DisConnecting)
            {
                // Busy-waits with no sleep until Close has finished and set the status to Offline.
                while (connectionStatus != ConnectionStatus.DisConnected)
                {
                }
            }
            
            // Flagged before the handle is touched, and cleared in finally on every exit path,
            // including the early returns.
            inCriticalRegion = true;

            try
            {
                IntPtr dataReceived = IntPtr.Zero;
                //  See if the COM is VALID
                if (COMHandle == IntPtr.Zero)
                    return -1;
                uint numberOfBytesReceived = 0;


                OVERLAPPED structOV = new OVERLAPPED();
                // The OVERLAPPED structure gets an event handle, and a copy of it is marshalled to
                // unmanaged memory for ReadFile.
                structOV.hEvent = SimulationGlobals.GetCommEvent();

                //  Get the size of the OVERLAPPED struct
                dataReceived = Marshal.AllocHGlobal(Marshal.SizeOf(structOV));
                Marshal.StructureToPtr(structOV, dataReceived, false);
                //  Call ReadFile() from SimulationGlobals.
                if (SimulationGlobals.ReadFile(COMHandle, dataReceive, (uint)dataLength, out numberOfBytesReceived, dataReceived) == false)
                    return -1;
                //

                if (dataReceived != IntPtr.Zero)
                    Marshal.FreeHGlobal(dataReceived);
                // With no bytes read, the first byte is zeroed so the buffer reads as empty; the
                // buffer must therefore have at least one element.
                if (numberOfBytesReceived <= 0)
                {
                    dataReceive[0] = (byte)0;//  Returned if there weren't any bytes received.
                }
                return (int)numberOfBytesReceived;
            }
            catch (Exception e)
            {
                //  Escape now.
                throw e;
            }
            finally
            {
                inCriticalRegion = false;
            }

        }

        //  This function returns the number of bytes read from the COM port.  This function is different from ReadCommPort() in that it 
        //  will wait until '\r' is received or the timeout is expired.
        public int Read(ref byte[] dataReceive, int dataLength)
        {
            // Reads one byte at a time until a carriage return, dataLength bytes, a zero-length
            // read or an error.
            try
            {
                uint index = 0;
                int nReceivedCount = 0;
                do
                {
                    byte[] charReceive = new byte[1];
                    nReceivedCount = ReadCommPort(ref charReceive, 1);

                    if (nReceivedCount > 0)
                    {
                        index += (uint)nReceivedCount;
                        dataReceive[index - 1] = charReceive[0];
                        // The byte after the data is kept at zero as a terminator, so the buffer
                        // needs room for dataLength + 1 bytes.
                        dataReceive[index] = 0;
                    }
                    else if (nReceivedCount == -1)
                    {
                        // On a read error the buffer is cleared and -1 is returned, even when some
                        // bytes had already been stored.
                        dataReceive[0] = 0;
                        return nReceivedCount;
                    }
                    charReceive = null;


                } while (nReceivedCount != 0 && index < (uint)dataLength && (index == 0 || dataReceive[index - 1] != '\r'));
                // The count includes the trailing carriage return when one was received.
                return (int)index;
            }
            catch (Exception e)
            {
                throw (e);
            }
        }
        //  This function returns the number of bytes written to the COM port.
        public int Write(byte[] dataTransmit, int dataLength)
        {

            try
            {
                //  Check to see if COMHandle is valid.
                if (COMHandle == IntPtr.Zero)
                    return -1;
                //  Write to buffer.
                uint numberOfBytesWritten;

                OVERLAPPED structOV = new OVERLAPPED();
                //  Get the size of the OVERLAPPED struct
                structOV.hEvent = SimulationGlobals.GetCommEvent();
                IntPtr pOV = IntPtr.Zero;
                pOV = Marshal.AllocHGlobal(Marshal.SizeOf(structOV));
                // This copy is marshalled with fDeleteOld set to true, while the read path uses
                // false for the same kind of fresh block.
                Marshal.StructureToPtr(structOV, pOV, true);
                if (SimulationGlobals.WriteFile(COMHandle, dataTransmit, (uint)dataLength, out numberOfBytesWritten, pOV) == false)
                    return -1;

                if (pOV != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(pOV);
                    pOV = IntPtr.Zero;
                }

                return (int)numberOfBytesWritten;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// True only when the modem status query succeeds and has the DSR bit set; a failed query
        /// counts as DSR off.
        /// </summary>
        public bool IsDSRSet()
        {
            UInt32 retValue;
            if (SimulationGlobals.GetCommModemStatus(COMHandle, out retValue))
            {
                if ((retValue & SimulationGlobals.MS_DSR_ON) == SimulationGlobals.MS_DSR_ON)
                    return true;
                else return false;
            }
            else
                return false;
        }

        private bool IsRTSEnabled()
        {
            return m_RTS;
        }

        public bool SetRTS()
        {
            // m_RTS stores whether the escape call succeeded, not the level of the line itself.
            m_RTS = SimulationGlobals.EscapeCommFunction(COMHandle, SimulationGlobals.SETRTS);
            return m_RTS;
        }

        public bool ClearRTS()
        {
            m_RTS = SimulationGlobals.EscapeCommFunction(COMHandle, SimulationGlobals.CLRRTS);
            return m_RTS;
        }
        public void SetDTR()
        {
            m_DTR = SimulationGlobals.EscapeCommFunction(COMHandle, SimulationGlobals.SETDTR);
        }

        public void ClearDTR()
        {
            // Stored inverted, so a successful clear leaves m_DTR false.
            m_DTR = !SimulationGlobals.EscapeCommFunction(COMHandle, SimulationGlobals.CLRDTR);
        }
        #endregion
        public ConnectionStatus GetConnectionStatus { get { return connectionStatus; } }
    }
}
