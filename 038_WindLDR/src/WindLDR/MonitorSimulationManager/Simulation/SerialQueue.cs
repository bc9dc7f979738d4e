using System;
using System.Collections.Generic;
using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Represents a serial queue. This class is intended to be used as a base class.
    /// </summary>
    public class SerialQueue
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public SerialQueue() { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="portNo">Serial Port No</param>
        public SerialQueue(int portNo)
        {
            this.portNo = portNo;
        }

        /// <summary>
        /// Stores serial port data
        /// </summary>
        public List<byte> serialPortData = new List<byte>();

        /// <summary>
        /// Serial Port No
        /// </summary>
        protected int portNo;

        /// <summary>
        /// Serial port status
        /// </summary>
        int status;

        /// <summary>
        /// Adds serial data byte to the queue.
        /// </summary>
        /// <param name="value">Data byte</param>
        public void AddData(byte value)
        {
            serialPortData.Add(value);
        }

        /// <summary>
        /// Get the data from the queue.
        /// </summary>
        /// <param name="id">Count</param>
        /// <returns></returns>
        public byte GetData(int id)
        {
            // A read past the end returns 0 instead of throwing; a negative id is not caught and
            // will throw.
            if (id >= serialPortData.Count)
            {
                return (byte)0;
            }
            return serialPortData[id];
        }

        /// <summary>
        /// Set the data to the queue.
        /// </summary>
        /// <param name="id">Count</param>
        /// <param name="nValue">Byte of data</param>
        public void SetData(int id, byte nValue)
        {
            // A write past the end is dropped silently, so the queue never grows through SetData.
            if (id >= serialPortData.Count)
            {
                return;
            }
            this.serialPortData[id] = nValue;
        }

        /// <summary>
        /// Gets the length of the serial data in bytes.
        /// </summary>
        /// <returns></returns>
        public int GetDataLength()
        {
            return serialPortData.Count;
        }


        /// <summary>
        /// Gets/Sets the status of the serial port
        /// </summary>
        public int Status
        {
            get { return this.status; }
            set { this.status = value; }
        }
    }

    /// <summary>
    /// Represents the maintenance serial queue class.
    /// </summary>
    public class MaintenanceQueue : SerialQueue
    {
        /// <summary>Communication status</summary>
        public const int COMMUNICATION = 0x00;
        /// <summary>Complete status</summary>
        public const int COMPLETE = 0x01;

        /// <summary>
        /// Constructor
        /// </summary>
        public MaintenanceQueue() { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="portNo">Serial port no</param>
        public MaintenanceQueue(int portNo)
            : base(portNo)
        { }
    }

    /// <summary>
    /// Represents the User protocol serial queue class.
    /// </summary>
    public class UserProtocolQueue : SerialQueue
    {
        // COMMUNICATION STATUS
        /// <summary>No Communication status</summary>
        public const int INITIALIZE = 0x00;
        /// <summary>Ready status</summary>
        public const int READY = 0x10;
        /// <summary>Communication status</summary>
        public const int COMMUNICATION = 0x20;
        /// <summary>Analysis status</summary>
        public const int ANALYSIS = 0x30;
        /// <summary>Complete status</summary>
        public const int COMPLETE = 0x40;

        /// <summary>Start Delimiter Initial Status</summary>
        public const int SD_INITIAL = 0;
        /// <summary>Start Delimiter Matched Status</summary>
        public const int SD_MATCHED = 1;
        /// <summary>Start Delimiter Mismatched Status</summary>
        public const int SD_MISMATCHED = 2;


        /// <summary>Remaining Data bytes</summary>
        public int remainingDataBytes;

        EnumOperandTypes completionOutType;
        int completionOutNo;
        int statusDR;
        int counterDR;

        // Variables related to flags
        int totalLength;
        int startDelimiterLength;
        bool startDelimiterEnabled;
        /// <summary>
        /// Room for up to five start-delimiter bytes; SetStartDelimiter does not check the index.
        /// </summary>
        byte[] startDelimiter = new byte[5];
        /// <summary>
        /// Set to SD_INITIAL, SD_MATCHED or SD_MISMATCHED.
        /// </summary>
        int startDelimiterStatus;
        int quantityBccAndConstants;
        bool bccDetected;
        byte endDelimiter;
        bool endDelimiterEnabled;
        int lengthAfterEndDelimiter;
        int bccStartPos;
        int errorStatus;

        /// <summary>
        /// Constructor
        /// </summary>
        public UserProtocolQueue() { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="portNo">Serial port no</param>
        public UserProtocolQueue(int portNo)
            : base(portNo)
        {
            // Only the portNo constructor initialises the status; the parameterless one leaves
            // every field at its default value.
            Status = INITIALIZE;
            // Cast from 0 to the enum's zero value.
            completionOutType = 0;
            completionOutNo = 0;
            statusDR = 0;
            counterDR = 0;

            totalLength = 0;

            startDelimiterEnabled = false;
            startDelimiterLength = 0;
            for (int i = 0; i < 5; i++)
            {
                startDelimiter[i] = 0;
            }
            startDelimiterStatus = SD_INITIAL;

            endDelimiterEnabled = false;
            endDelimiter = 0;

            bccStartPos = 0;
            bccDetected = false;

            errorStatus = 0;
        }

        /// <summary>
        /// Resets the serial communication status.
        /// </summary>
        public void ResetForNextData()
        {
            // Delimiter matching restarts for the next frame; the BCC and end-delimiter settings
            // are kept.
            this.startDelimiterStatus = SD_INITIAL;

            serialPortData.Clear();
            // The byte countdown is reloaded from TotalLength, so TotalLength must be set before
            // this is called.
            remainingDataBytes = totalLength;
        }

        /// <summary>
        /// This defines the start delimiter which may be used for user protocol and non- protocol
        /// serial communication.
        /// </summary>
        /// <param name="i">Start delimiter index</param>
        /// <param name="value">Start delimiter character</param>
        public void SetStartDelimiter(int i, byte value)
        {
            // An index outside 0 to 4 throws, and any call enables the start delimiter, even with
            // a value of 0.
            this.startDelimiter[i] = value;

            // Once enabled, the start delimiter stays enabled; no member here turns it off.
            this.startDelimiterEnabled = true;
        }

        /// <summary>
        /// This defines the end delimiter in user protocol and non-protocol communication
        /// </summary>
        /// <param name="value">End delimiter character</param>
        public void SetEndDelimiter(byte value)
        {
            this.endDelimiter = value;

            this.endDelimiterEnabled = true;
        }

        /// <summary>
        /// This defines the number of Bcc checksums and constant characters.
        /// </summary>
        /// <param name="addition"></param>
        public void AddQuantityOfBccAndConstant(int addition)
        {
            // The quantity accumulates across calls; only the QuantityBccAndConstants setter
            // replaces it outright.
            this.quantityBccAndConstants += addition;
        }


        /// <summary>
        /// This decrements the count of the Bcc checksum and constant characters.
        /// </summary>
        public void DecrementQuantityOfBccAndConstant()
        {
            // Not clamped at zero, so the count can go negative.
            this.quantityBccAndConstants--;
        }

        /// <summary>
        /// The length after the end delimiter used in user protocol and non-protocol
        /// serial communication.
        /// </summary>
        /// <param name="addition"></param>
        public void AddLengthAfterEndDelimiter(int addition)
        {
            // This assigns rather than adds, despite the method name, so the last call wins.
            this.lengthAfterEndDelimiter = addition;
        }

        /// <summary>
        /// Marks the BCC as detected.
        /// </summary>
        public void SetBccDetected()
        {
            // Like the delimiter flags, this flag is never cleared by this class once set.
            this.bccDetected = true;
        }


        /// <summary>
        /// Gets/sets the completion out type
        /// </summary>
        public EnumOperandTypes CompletionOutType
        {
            get { return this.completionOutType; }
            set { this.completionOutType = value; }
        }

        /// <summary>
        /// Gets/sets the completion output number
        /// </summary>
        public int CompletionOutNo
        {
            get { return this.completionOutNo; }
            set { this.completionOutNo = value; }
        }

        /// <summary>
        /// Gets/sets the status Data Register
        /// </summary>
        public int StatusDR
        {
            get { return this.statusDR; }
            set { this.statusDR = value; }
        }

        /// <summary>
        /// Gets/sets the counter Data Register
        /// </summary>
        public int CounterDR
        {
            get { return this.counterDR; }
            set { this.counterDR = value; }
        }

        /// <summary>
        /// Gets/sets the total length
        /// </summary>
        public int TotalLength
        {
            get { return this.totalLength; }
            set { this.totalLength = value; }
        }

        /// <summary>
        /// Gets/sets the start delimiter
        /// </summary>
        public byte[] StartDelimiter
        {
            get { return this.startDelimiter; }
            // The caller's array is stored by reference; SetStartDelimiter assumes it holds at
            // least five elements.
            set { this.startDelimiter = value; }
        }

        /// <summary>
        /// Gets the end delimiter
        /// </summary>
        public byte EndDelimiter
        {
            get { return this.endDelimiter; }
        }

        /// <summary>
        /// Gets/sets the start delimiter status
        /// </summary>
        public int StartDelimiterStatus
        {
            get { return this.startDelimiterStatus; }
            set { this.startDelimiterStatus = value; }
        }

        /// <summary>
        /// Gets/sets the start delimiter length
        /// </summary>
        public int StartDelimiterLength
        {
            get { return this.startDelimiterLength; }
            set { this.startDelimiterLength = value; }
        }


        /// <summary>
        /// Gets the end delimiter enabled or not
        /// </summary>
        public bool EndDelimiterEnabled
        {
            get { return this.endDelimiterEnabled; }
        }

        /// <summary>
        /// Gets/sets the LengthAfterEndDelimiter
        /// </summary>
        public int LengthAfterEndDelimiter
        {
            get { return this.lengthAfterEndDelimiter; }
            set { this.lengthAfterEndDelimiter = value; }
        }

        /// <summary>
        /// Gets/sets the BCC Start Position
        /// </summary>
        public int BccStartPos
        {
            get { return this.bccStartPos; }
            set { this.bccStartPos = value; }
        }

        /// <summary>
        /// Gets/sets the error status
        /// </summary>
        public int ErrorStatus
        {
            get { return this.errorStatus; }
            set { this.errorStatus = value; }
        }
        /// <summary>
        /// GEts/sets the quantity of the BCC and constants
        /// </summary>
        public int QuantityBccAndConstants
        {
            get { return this.quantityBccAndConstants; }
            set { this.quantityBccAndConstants = value; }
        }

        /// <summary>
        /// Gets whether BCC was previously dected.
        /// </summary>
        public bool BccDetected
        {
            get { return this.bccDetected; }
        }

        /// <summary>
        /// Gets if the starting delimiter is enabled.
        /// </summary>
        public bool StartDelimiterEnabled
        {
            get { return this.startDelimiterEnabled; }
        }
    }

}
