using System.Runtime.InteropServices;

using WindLDR;
using System;
using System.Linq;
using System.Collections;
using System.Threading;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using System.Collections.Generic;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager
{
    /// <summary>
    /// Shared constants, structures and serial port helpers of the simulator.
    /// </summary>
    public class SimulationGlobals
    {
        #region Public Structures

        /// <summary>
        /// Serial port settings kept as plain numbers; ComPortId is zero-based.
        /// </summary>
        public struct COMPortSettings
        {

            #region Private Members
            private UInt16 comPortId;
            private UInt32 baudRate;
            private UInt16 parity;
            private UInt16 dataBits;
            private UInt16 stopBits;
            private UInt32 timeout;
            #endregion

            #region Public Methods

            public void SetPortSettings(UInt16 comPortId, UInt32 baudRate, UInt16 parity, UInt16 dataBits, UInt16 stopBits, UInt16 timeout)
            {
                this.comPortId = comPortId;
                this.baudRate = baudRate;
                this.parity = parity;
                this.dataBits = dataBits;
                this.stopBits = stopBits;
                this.timeout = timeout;

            }
            #endregion

            public String ComPortName
            {
                get
                {
                    // Id 0 gives COM1 and id 2 gives COM3.
                    return "COM" + (comPortId + 1);
                }
            }

            public UInt16 ComPortId
            {

                get { return this.comPortId; }
                set { this.comPortId = value; }
            }

            public UInt32 BaudRate
            {

                get { return this.baudRate; }
                set { this.baudRate = value; }
            }

            public UInt16 Parity
            {

                get { return this.parity; }
                set { this.parity = value; }
            }

            public UInt16 DataBits
            {

                get { return this.dataBits; }
                set { this.dataBits = value; }
            }

            public UInt16 StopBits
            {

                get { return this.stopBits; }
                set { this.stopBits = value; }
            }

            public UInt32 Timeout
            {

                get { return this.timeout; }
                set { this.timeout = value; }
            }
        }

        #endregion
        #region Public Constants and Structs
        /// <summary>
        /// Bit masks returned by GetCommModemStatus for the modem input lines.
        /// </summary>
        internal const UInt32 MS_CTS_ON = 0x0010;
        internal const UInt32 MS_DSR_ON = 0x0020;
        internal const UInt32 MS_RING_ON = 0x0040;
        internal const UInt32 MS_RLSD_ON = 0x0080;

        #region Structures

        internal struct SpecialDRType
        {
            public const int SpecialDRtypeFT1A12 = 0;
            public const int SpecialDRtypeFT1A24 = 1;
            public const int SpecialDRtypeFT1A40 = 2;
            public const int SpecialDRtypeFT1A48 = 3;
            public const int SpecialDRtypeFT1A_Touch = 4;
        }


        /// <summary>
        /// Structure for parameters of the simulator in case of FT1A
        /// </summary>
        internal struct FT1Aparameters
        {
            public const int intervalOfRunLEDTimer = 500;
        }

        #endregion

        #region Kernel constants, structs and Imports

        internal const int INVALID_HANDLE_VALUE = -1;
        internal const uint FILE_FLAG_OVERLAPPED = 0x40000000;
        internal const uint OPEN_EXISTING = 3;
        internal const uint FILE_ATTRIBUTE_NORMAL = 0x80;
        internal const uint GENERIC_READ = 0x80000000;
        internal const uint GENERIC_WRITE = 0x40000000;
        /// <summary>
        /// Same as GENERIC_READ | GENERIC_WRITE, giving 0xC0000000.
        /// </summary>
        internal const uint READ_WRITE = 0x80000000 + 0x40000000;
        internal const uint ERROR_FILE_NOT_FOUND = 2;
        internal const uint ERROR_ACCESS_DENIED = 5;
        internal const uint ERROR_IO_PENDING = 997;

        internal const uint PURGE_TXABORT = 0x0001;  // Kill the transmit queue, and abort any pending write operations.
        internal const uint PURGE_RXABORT = 0x0002;  // Abort any pending read operations.
        internal const uint PURGE_TXCLEAR = 0x0004;  // Clear the output buffer.
        internal const uint PURGE_RXCLEAR = 0x0008;  // Kill the typeahead buffer by deleting any waiting characters in the input buffer. 

        internal const uint EV_RXCHAR = 0x0001;  // Any Character received
        internal const uint EV_RXFLAG = 0x0002;  // Received certain character
        internal const uint EV_TXEMPTY = 0x0004;  // Transmitt Queue Empty
        internal const uint EV_CTS = 0x0008;  // CTS changed state
        internal const uint EV_DSR = 0x0010;  // DSR changed state
        internal const uint EV_RLSD = 0x0020;  // RLSD changed state
        internal const uint EV_BREAK = 0x0040;  // BREAK received
        internal const uint EV_ERR = 0x0080;  // Line status error occurred
        internal const uint EV_RING = 0x0100;  // Ring signal detected
        /// <summary>
        /// 0x01FD is every EV_ bit from 0x0001 to 0x0100 except EV_RXFLAG (0x0002).
        /// </summary>
        internal const uint EV_DEFAULT = 0x01FD; // Excluded: EV_RXFLAG         
        internal const uint EV_MODEM = (EV_CTS | EV_DSR | EV_RLSD | EV_RING);

        internal const uint SETRTS = 0x0003;
        internal const uint CLRRTS = 0x0004;
        internal const uint SETDTR = 0x0005;
        internal const uint CLRDTR = 0x0006;

        /// <summary>
        /// Matches the Win32 DCB layout; fields must stay in this order and size for GetCommState
        /// and SetCommState.
        /// </summary>
        internal struct DCB
        {
            // DWORD
            internal int dcbLength;                          // DCB构造体的大小，要在DCB构造体的初始化时候，先赋这个值
            internal int baudRate;                           // DCB buadrate 为设定流量控制，10进数
            /// <summary>
            /// Holds the packed DCB flag bits such as binary mode, parity check and flow control.
            /// </summary>
            internal uint bitfield;                          // 32 位 bit-array
            internal short wReserved;                        // not currently used 保留，总为零
            internal short xonLim;                           // transmit XON threshold 发送XON设定值
            internal short xoffLim;                          // transmit XOFF threshold 发送XOFF设定值
            internal byte byteSize;                          // number of bits/byte, 4-8 包含发送和接收的数据字节长度（4,5,6,7,8）
            internal byte Parity;                            // 0-4=no,odd,even,mark,space 为奇偶校性
            internal byte StopBits;                          // 0,1,2 = 1, 1.5, 2
            internal byte xonChar;                           // Tx and Rx XON character  发送和接收的XON字符
            internal byte xoffChar;                          // Tx and Rx XOFF character 发送和接收的XOFF字符
            internal byte errorChar;                         // error replacement character 错误代替字符
            internal byte eofChar;                           // end of input character 输入结束字符
            internal byte evtChar;                           // received event character 接收事件字符
            internal short wReserved1;                       // reserved; do not use 保留。不使用
        }


        /// <summary>
        /// OVERLAPPED structure used by asynchronous file operations.
        /// </summary>
        internal struct OVERLAPPED
        {
            internal UIntPtr internalLow;
            internal UIntPtr internalHigh;
            internal uint offset;
            internal uint offsetHigh;
            internal IntPtr hEvent;
        }

        /// <summary>
        /// CreateFile()
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern IntPtr CreateFile(string lpFileName, uint dwDesiredAccess, uint dwShareMode,
            IntPtr lpSecurityAttributes, uint dwCreationDisposition, uint dwFlagsAndAttributes, IntPtr hTemplateFile);

        /// <summary>
        /// GetCommMask()
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool GetCommMask(IntPtr hFile, out IntPtr lpEvtMask);

        /// <summary>
        /// PurgeComm()
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool PurgeComm(IntPtr hFile, uint flags);

        /// <summary>
        /// GetCommTimeouts()
        /// </summary>
        [DllImport("kernel32.dll")]
        internal static extern bool GetCommTimeouts(IntPtr hFile, out COMMTIMEOUTS lpCommTimeouts);

        /// <summary>
        /// SetCommTimeouts()
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool SetCommTimeouts(IntPtr hFile, [In] ref COMMTIMEOUTS lpCommTimeouts);

        /// <summary>
        /// Sequential layout keeps the five fields in the order SetCommTimeouts reads them.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct COMMTIMEOUTS
        {
            internal uint ReadIntervalTimeout;
            internal uint ReadTotalTimeoutMultiplier;
            internal uint ReadTotalTimeoutConstant;
            internal uint WriteTotalTimeoutMultiplier;
            internal uint WriteTotalTimeoutConstant;
        }

        /// <summary>
        /// SetCommMask()
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool SetCommMask(IntPtr hFile, uint dwEvtMask);

        /// <summary>
        /// WaitCommEvent()
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool WaitCommEvent(IntPtr hFile, IntPtr lpEvtMask, IntPtr lpOverlapped);

        /// <summary>
        /// SetupComm()
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool SetupComm(IntPtr hFile, uint dwInQueue, uint dwOutQueue);

        /// <summary>
        ///    ClearCommError.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool ClearCommError(IntPtr hFile, out uint
            lpErrors, out COMSTAT cs);

        /// <summary>
        /// Sequential layout so ClearCommError fills the flag word and both queue counts in order.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        protected internal struct COMSTAT
        {
            internal uint
                bitfield;
            internal uint cbInQue;
            internal uint cbOutQue;
        }

        /// <summary>
        /// GetCommState()
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern int GetCommState(IntPtr hFile, ref DCB lpDCB);

        /// <summary>
        /// SetCommState()
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern int SetCommState(IntPtr hFile, [In] ref DCB lpDCB);

        /// <summary>
        /// WriteFile()
        ///  C Declaration:
        ///  BOOL WriteFile(		HANDLE hFile, LPCVOID lpBuffer, DWORD nNumberOfBytesToWrite,
        ///                         LPDWORD lpNumberOfBytesWritten, LPOVERLAPPED lpOverlapped);  
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool WriteFile(IntPtr fFile, byte[] lpBuffer, uint nNumberOfBytesToWrite, out uint lpNumberOfBytesWritten, IntPtr lpOverlapped);

        /// <summary>
        /// GetOverlappedResult()
        /// </summary>  
        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool GetOverlappedResult(IntPtr hFile, IntPtr lpOverlapped, out uint nNumberOfBytesTransferred, bool bWait);

        /// <summary>
        /// WaitForSingleObject()
        /// </summary>  
        [DllImport("kernel32.dll", EntryPoint = "WaitForSingleObject", SetLastError = true)]
        private static extern uint WaitForSingleObjectNative(IntPtr hHandle, uint dwMilliseconds);

        /// <summary>
        /// True when the object is signaled (WAIT_OBJECT_0) before the timeout.
        /// </summary>
        internal static bool WaitForSingleObject(IntPtr hHandle, uint dwMilliseconds)
        {
            return WaitForSingleObjectNative(hHandle, dwMilliseconds) == 0;
        }

        /// <summary>
        /// ReadFile()
        ///  C Declaration:
        ///  BOOL ReadFile(		HANDLE nRead, LPVOID lpBuffer, DWORD nBytesToRead,
        ///                         LPDWORD lpBytesRead, LPOVERLAPPED lpOverlapped);
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool ReadFile(IntPtr hFile, [Out] byte[] lpBuffer, uint nNumberOfBytesToRead, out uint nNumberOfBytesRead, IntPtr lpOverlapped);    //out put: lpBuffer

        /// <summary>
        /// Overload taking a ref OVERLAPPED and an int handle, separate from the IntPtr form above.
        /// </summary>
        [DllImport("kernel32.dll")]
        internal static extern bool ReadFile(
            int hFile,
            byte[] lpBuffer,
            int nNumberOfBytesToRead,
            ref int lpNumberOfBytesRead,
            ref OVERLAPPED lpOverlapped);


        /// <summary>
        /// Close a port.
        /// </summary>
        [DllImport("kernel32.dll")]
        internal static extern bool CloseHandle(IntPtr hObject);

        /// <summary>
        /// EscapeCommFunction
        /// </summary>
        [DllImport("kernel32.dll")]
        internal static extern bool EscapeCommFunction(IntPtr hFile, uint dwFunc);

        /// <summary>
        /// GetCommModemStatus()
        /// </summary>
        [DllImport("kernel32.dll")]
        internal static extern bool GetCommModemStatus(IntPtr hFile, out uint lpModemStat);
        #endregion
        #region Kernel methods

        /// <summary>
        /// Get HANDLE of Com required
        /// </summary>
        /// <returns></returns>
        internal static IntPtr GetComHandle(String comPortName)
        {
            IntPtr tempHandle = new IntPtr(0);

            try
            {
                // The \\.\ prefix opens the port by device name, which COM10 and above need. Share
                // mode 0 asks for exclusive access, so a port already open elsewhere fails with
                // access denied.
                IntPtr resultOfCreate = CreateFile(@"\\.\" + comPortName, READ_WRITE, 0, tempHandle, OPEN_EXISTING, FILE_ATTRIBUTE_NORMAL, tempHandle);

                // CreateFile reports failure with INVALID_HANDLE_VALUE, not a null handle.
                if (resultOfCreate == (IntPtr)INVALID_HANDLE_VALUE)
                {
                    //show error message
                    int intErr = System.Runtime.InteropServices.Marshal.GetLastWin32Error();
                    if (intErr == ERROR_ACCESS_DENIED)
                    {
                        throw new Exception("CreateFile() Failed. Access Denied To " + comPortName + ".");
                    }
                    else if (intErr == ERROR_FILE_NOT_FOUND)
                    {
                        throw new Exception("CreateFile() Failed. " + comPortName + " Is Unavailable Or Invalid.");
                    }
                    else
                    {
                        throw new Exception("CreateFile()" + intErr);
                    }
                }
                else
                {
                    return resultOfCreate;
                }
            }
            catch (Exception ex)
            {
                // Rethrowing this way resets the stack trace to this method.
                throw ex;
            }
        }

        /// <summary>
        /// Configuration of timeout for read action
        /// </summary>
        /// <param name="commHandle"></param>
        /// <param name="readTimeOut"></param>
        /// <returns></returns>
        internal static void SetCommunicationTimeOuts(IntPtr commHandle, UInt32 readTimeOut)
        {
            //Set the event mask
            SetCommMask(commHandle, EV_RXCHAR);

            // Asks for 4096-byte input and output queues.
            SetupComm(commHandle, 4096, 4096);
            //Clear both transmit and receive queue. And abord the actions on those queue.
            PurgeComm(commHandle, 0x0001 | 0x0002 | 0x0004 | 0x0008);

            // Read first so any field not set below keeps the driver's current value.
            COMMTIMEOUTS timeoutData;
            GetCommTimeouts(commHandle, out timeoutData);  //fill the "commTimeouts" structure with some values

            //Specifies the maximum time, in milliseconds, allowed to elapse between the arrival of two characters on 
            //the communications line. During a ReadFile operation, the time period begins when the first character 
            //is received. 
            //If the interval between the arrival of any two characters exceeds this amount, the ReadFile operation 
            //is completed and any buffered data is returned. A value of zero indicates that interval 
            //time-outs are not used.
            //A value of MAXDWORD, combined with zero values for both the ReadTotalTimeoutConstant and 
            //ReadTotalTimeoutMultiplier members, specifies that the read operation is to return immediately 
            //with the characters that have already been received, even if no characters have been received.
            timeoutData.ReadIntervalTimeout = UInt32.MaxValue;

            // Specifies the multiplier, in milliseconds, used to calculate the total time-out period for 
            //read operations.
            //For each read operation, this value is multiplied by the requested number of bytes to be read.
            timeoutData.ReadTotalTimeoutMultiplier = 0;

            //Specifies the constant, in milliseconds, used to calculate the total time-out period for read 
            //operations. For each read operation, this value is added to the product of the ReadTotalTimeoutMultiplier 
            //member and the requested number of bytes.
            //A value of zero for both the ReadTotalTimeoutMultiplier and ReadTotalTimeoutConstantmembers 
            //indicates that total time-outs are not used for read operations.
            timeoutData.ReadTotalTimeoutConstant = readTimeOut;

            //Specifies the multiplier, in milliseconds, used to calculate the total time-out period for 
            //write operations.
            //For each write operation, this value is multiplied by the number of bytes to be written.
            timeoutData.WriteTotalTimeoutMultiplier = 0;

            //Specifies the constant, in milliseconds, used to calculate the total time-out period for write 
            //operations. For each write operation, this value is added to the product of 
            //the WriteTotalTimeoutMultiplier member and the number of bytes to be written. 
            //A value of zero for both the WriteTotalTimeoutMultiplier and WriteTotalTimeoutConstant
            //members indicates that total time-outs are not used for write operations.
            timeoutData.WriteTotalTimeoutConstant = readTimeOut;
            // set all modified values
            SetCommTimeouts(commHandle, ref timeoutData);
        }

        /// <summary>
        /// Get Communication setting from Com
        /// </summary>
        /// <param name="a_hComPort"></param>
        /// <param name="a_objDCB"></param>
        internal static int GetComSettings(IntPtr a_hComPort, ref DCB a_objDCB)
        {
            return GetCommState(a_hComPort, ref a_objDCB);
        }

        /// <summary>
        /// Set Communication setting to Com                                
        /// </summary>
        /// <param name="comPortHandle"></param>
        /// <param name="dcb"></param>
        internal static int SetComSettings(IntPtr comPortHandle, ref DCB dcb)
        {
            return SetCommState(comPortHandle, ref dcb);
        }

        /// <summary>
        /// Check whether com port is busy.
        /// </summary>
        /// <param name="comPortHandle"></param>
        /// <returns></returns>
        internal static int CheckComPort(IntPtr comPortHandle)
        {
            COMSTAT IpStat;
            uint dwErrorFlags = 0;        //using uint is for the para type "out uint" in the API ClearCommError
            if (ClearCommError(comPortHandle, out dwErrorFlags, out IpStat))
            {
                return (int)dwErrorFlags;
            }
            else
            {
                return 0;
            }
        }

        #endregion
        internal static int InterruptInputStatusBase
        {
            get
            {
                // FT1A controllers place this base at 8070; all other types use 8140.
                return (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType)) ? 8070 : 8140;
            }
        }

        internal static int MemoryCartridgeValue
        {
            get
            {
                // FT1A reports 0xFF here; other types report 0.
                return (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType)) ? 0xFF : 0;
            }
        }
        #region OverlapStruct
        static System.Threading.AutoResetEvent eventOverlap;
        #endregion
        #region CommThreading

        /// <summary>
        /// Creates a new unsignaled auto-reset event for each call and hands out its raw handle.
        /// The static field keeps only the newest event, so earlier ones are no longer referenced.
        /// </summary>
        internal static IntPtr GetCommEvent()
        {
            eventOverlap = new System.Threading.AutoResetEvent(false);
            return eventOverlap.Handle;
        }

        #endregion
        #endregion
    }
}
