/*
 * Gathers fixed values for serial communication with the PLC: request type bytes, transfer-mode
 * codes, the result codes of a communication attempt, reply length and timeout limits, icon file
 * names, and error and refresh counts. All members are constants, so they are read through the
 * class name and copied into calling code when it is compiled.
 */
using System;

namespace WindLDR.PLCCommunication
{
    /// <summary>
    /// Constants used in RS232 Communication with PLC.
    /// </summary>
    public sealed class CommunicationConstants
    {
        public const UInt16 SLEEP_INTERVAL = 1000;
        public const int DEFAULT_DEVICE_NUMBER = 255;

        public const byte EOS = 0x00;
        public const byte WriteRequest = 0x57; //'W'
        public const byte htmlData = 0x48;//'H'
        public const byte ReadRequest = 0x52;//'R'

        public const int ReqMsg1PICDataAddress = 0x0000;
        public const int ReqMsg1PICSize = 0x0000;


        public const byte TransferModeBinary = 0x70;
        public const byte TransferModeAscii = 0x50;
        public const byte TransferModeForceAscii = 0x3E;

        public const byte ASCII = (byte)'A';
        public const byte Binary = (byte)'B';

        /// <summary>
        /// Result codes: the two failure outcomes are negative and success is 1, so a caller can
        /// tell failure from success by the sign.
        /// </summary>
        public const int CommunicationERROR = -1;
        public const int CommunicationCANCEL = -2;
        public const int CommunicationSuccessFull = 1;

        public const int g_ReplyMaxLength = 80;
        public const int MaxTimeOutInMilliseconds = 1000; //For HGZero 
        public const int MinTimeOutInMilliseconds = 500;


        public const long MaxmumWaitTimeToStartPlcAfterDownload = 10000;
        
        public const long MaxStartTimeOut = 2000;
        public const long MaxStopTimeOut = 2000;



        public const string COMError3D = "Error3D-32bits-32.png";
        public const string Information3D = "Information3D-32bits-32.png";

        public const int MaxErrorCount = 47;
        public const int RefreshRate = 10;

        static CommunicationConstants()
        {
        }

        /// <summary>
        /// The private constructor prevents instances; the class only groups constants.
        /// </summary>
        private CommunicationConstants()
        {
        }
    }
}
