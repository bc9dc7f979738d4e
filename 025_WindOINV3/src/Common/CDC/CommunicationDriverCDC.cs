/*
 * Holds the settings of one communication driver as plain fields behind properties that store
 * whatever value they are given. A new instance starts with empty strings, a fresh port extension,
 * a retry count of 5, a time-out of 20 and every other field at its zero value. The copy
 * constructor and Clone duplicate each field and build a separate port extension, so later edits
 * to the copy's extension leave the source's extension alone. ValidateDeviceAddress passes the
 * three device strings by reference to the shared helper, which can rewrite them in place.
 */
using System;
using WindOINV3.CDC;

namespace WindOINV3.Common.CDC
{
    /// <summary>
    /// Settings of one external device communication driver of the project: the protocol, the
    /// byte order of numeric data, retries and timeouts, the driver parameters and the devices
    /// that report the communication state.
    /// </summary>
    [Serializable]
    public class CommunicationDriverCDC : ICloneable
    {
        /// <summary>
        /// Free-form protocol text that starts empty rather than null. The copy constructor shares
        /// the same string reference, which is harmless because strings are immutable.
        /// </summary>
        private string protocol;
        private eStorageMethodOfNumericData storageMethodOfNumericData;
        private PassThroughCheckBoxState enablePassThroughCheck;
        /// <summary>
        /// These five flags and parameter4 use eCheckState, whose zero value is E_UNCHECKED, so a
        /// flag that was never set reads as unchecked. The value -1 is E_INVALID_CHECK.
        /// </summary>
        private eCheckState continueCommunicationCheck;
        private eCheckState showCommunicationErrorCheck;
        private eCheckState retryAutomaticallyCheck;
        private eCheckState monitorEachStationCheck;
        private eCheckState monitorConnectStatusCheck;
        /// <summary>
        /// retryCount, timeOut, transmissionWait and parameter1 to parameter3 are 16-bit, so their
        /// setters accept -32768 to 32767 with no range check here.
        /// </summary>
        private short retryCount;
        private short timeOut;
        private short transmissionWait;
        private short parameter1;
        private short parameter2;
        private short parameter3;
        private eCheckState parameter4;
        /// <summary>
        /// These three device address strings are the ones ValidateDeviceAddress passes by ref.
        /// They must stay fields, because C# cannot pass a property by ref.
        /// </summary>
        private string monitorAllDevice;
        private string topDevice;
        private string monitorConnectStatusDevice;
        private short occupiedDevices;
        private int numberOfMaxConnections;
        /// <summary>
        /// A byte, so it holds only 0 to 255.
        /// </summary>
        private byte interfaceType;
        private eDeviceAddressFormat deviceAddressFormat;
        private eDriverConnectionType hostIFDriverCommunicationType;
        /// <summary>
        /// This is the only reference-type setting besides the strings. The default constructor
        /// creates it, but the setter can store null, and a copy then keeps that null.
        /// </summary>
        private HostPortExtensionCDC hostPortExtensionCDC;
        private short minSlaveNo;
        private short maxSlaveNo;

        /// <summary>
        /// Each property reads and writes its field directly, with no validation or change
        /// notification.
        /// </summary>
        public string Protocol { get { return protocol; } set { protocol = value; } }
        public eStorageMethodOfNumericData StorageMethodOfNumericData { get { return storageMethodOfNumericData; } set { storageMethodOfNumericData = value; } }
        public PassThroughCheckBoxState EnablePassThroughCheck { get { return enablePassThroughCheck; } set { enablePassThroughCheck = value; } }
        public eCheckState ContinueCommunicationCheck { get { return continueCommunicationCheck; } set { continueCommunicationCheck = value; } }
        public eCheckState ShowCommunicationErrorCheck { get { return showCommunicationErrorCheck; } set { showCommunicationErrorCheck = value; } }
        public eCheckState RetryAutomaticallyCheck { get { return retryAutomaticallyCheck; } set { retryAutomaticallyCheck = value; } }
        public eCheckState MonitorEachStationCheck { get { return monitorEachStationCheck; } set { monitorEachStationCheck = value; } }
        public eCheckState MonitorConnectStatusCheck { get { return monitorConnectStatusCheck; } set { monitorConnectStatusCheck = value; } }
        public short RetryCount { get { return retryCount; } set { retryCount = value; } }
        public short TimeOut { get { return timeOut; } set { timeOut = value; } }
        public short TransmissionWait { get { return transmissionWait; } set { transmissionWait = value; } }
        public short Parameter1 { get { return parameter1; } set { parameter1 = value; } }
        public short Parameter2 { get { return parameter2; } set { parameter2 = value; } }
        public short Parameter3 { get { return parameter3; } set { parameter3 = value; } }
        public eCheckState Parameter4 { get { return parameter4; } set { parameter4 = value; } }
        public string MonitorAllDevice { get { return monitorAllDevice; } set { monitorAllDevice = value; } }
        public string TopDevice { get { return topDevice; } set { topDevice = value; } }
        public string MonitorConnectStatusDevice { get { return monitorConnectStatusDevice; } set { monitorConnectStatusDevice = value; } }
        public short OccupiedDevices { get { return occupiedDevices; } set { occupiedDevices = value; } }
        public int NumberOfMaxConnections { get { return numberOfMaxConnections; } set { numberOfMaxConnections = value; } }
        public byte InterfaceType { get { return interfaceType; } set { interfaceType = value; } }
        public eDeviceAddressFormat DeviceAddressFormat { get { return deviceAddressFormat; } set { deviceAddressFormat = value; } }
        public eDriverConnectionType HostIFDriverCommunicationType { get { return hostIFDriverCommunicationType; } set { hostIFDriverCommunicationType = value; } }
        public HostPortExtensionCDC HostPortExtensionCDC { get { return hostPortExtensionCDC; } set { hostPortExtensionCDC = value; } }
        public short MinSlaveNo { get { return minSlaveNo; } set { minSlaveNo = value; } }
        public short MaxSlaveNo { get { return maxSlaveNo; } set { maxSlaveNo = value; } }

        /// <summary>
        /// Fields not set here keep their zero values: check states start as E_UNCHECKED, and the
        /// short and int counts and interfaceType start at 0.
        /// </summary>
        public CommunicationDriverCDC()
        {
            protocol = string.Empty;
            monitorAllDevice = string.Empty;
            topDevice = string.Empty;
            monitorConnectStatusDevice = string.Empty;
            hostPortExtensionCDC = new HostPortExtensionCDC();
            // Retry count 5 and time-out 20 are the only nonzero numeric defaults. A copy takes
            // the source's values instead, so these defaults apply only to new instances.
            retryCount = 5;
            timeOut = 20;
        }

        /// <summary>
        /// Copies every setting; the port extension is copied, not shared.
        /// </summary>
        public CommunicationDriverCDC(CommunicationDriverCDC a_CommunicationDriverCDC)
        {
            // Fields are read directly from the source, so a null argument throws
            // NullReferenceException here before anything is copied.
            protocol = a_CommunicationDriverCDC.protocol;
            storageMethodOfNumericData = a_CommunicationDriverCDC.storageMethodOfNumericData;
            enablePassThroughCheck = a_CommunicationDriverCDC.enablePassThroughCheck;
            continueCommunicationCheck = a_CommunicationDriverCDC.continueCommunicationCheck;
            showCommunicationErrorCheck = a_CommunicationDriverCDC.showCommunicationErrorCheck;
            retryAutomaticallyCheck = a_CommunicationDriverCDC.retryAutomaticallyCheck;
            monitorEachStationCheck = a_CommunicationDriverCDC.monitorEachStationCheck;
            monitorConnectStatusCheck = a_CommunicationDriverCDC.monitorConnectStatusCheck;
            retryCount = a_CommunicationDriverCDC.retryCount;
            timeOut = a_CommunicationDriverCDC.timeOut;
            transmissionWait = a_CommunicationDriverCDC.transmissionWait;
            parameter1 = a_CommunicationDriverCDC.parameter1;
            parameter2 = a_CommunicationDriverCDC.parameter2;
            parameter3 = a_CommunicationDriverCDC.parameter3;
            parameter4 = a_CommunicationDriverCDC.parameter4;
            monitorAllDevice = a_CommunicationDriverCDC.monitorAllDevice;
            topDevice = a_CommunicationDriverCDC.topDevice;
            monitorConnectStatusDevice = a_CommunicationDriverCDC.monitorConnectStatusDevice;
            occupiedDevices = a_CommunicationDriverCDC.occupiedDevices;
            numberOfMaxConnections = a_CommunicationDriverCDC.numberOfMaxConnections;
            interfaceType = a_CommunicationDriverCDC.interfaceType;
            deviceAddressFormat = a_CommunicationDriverCDC.deviceAddressFormat;
            hostIFDriverCommunicationType = a_CommunicationDriverCDC.hostIFDriverCommunicationType;
            // For example, when the source holds an extension E, the copy gets a new
            // HostPortExtensionCDC built from E, so changing the copy's extension leaves E
            // unchanged. A null source extension stays null and is not replaced by a fresh one.
            hostPortExtensionCDC = a_CommunicationDriverCDC.hostPortExtensionCDC == null ? null : new HostPortExtensionCDC(a_CommunicationDriverCDC.hostPortExtensionCDC);
            minSlaveNo = a_CommunicationDriverCDC.minSlaveNo;
            maxSlaveNo = a_CommunicationDriverCDC.maxSlaveNo;
        }

        /// <summary>
        /// Returns object as ICloneable requires, so callers must cast it to
        /// CommunicationDriverCDC. The result is the copy constructor's output, with its own port
        /// extension.
        /// </summary>
        public object Clone()
        {
            return new CommunicationDriverCDC(this);
        }

        /// <summary>
        /// The three devices that report the communication state are internal word devices that
        /// the panel writes.
        /// </summary>
        public void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            // The literal "WORD_RW" equals the eDeviceGroup.WORD_RW constant. Each call passes its
            // field by ref with the final flag true, so the helper can replace the stored address
            // directly.
            WindOINV3.CDC.Helper.CheckAndRemoveDeviceAddress(ref this.monitorAllDevice, "WORD_RW", validateInfo, true);
            WindOINV3.CDC.Helper.CheckAndRemoveDeviceAddress(ref this.topDevice, "WORD_RW", validateInfo, true);
            WindOINV3.CDC.Helper.CheckAndRemoveDeviceAddress(ref this.monitorConnectStatusDevice, "WORD_RW", validateInfo, true);
        }
    }
}
