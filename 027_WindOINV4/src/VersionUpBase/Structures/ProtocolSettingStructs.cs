/*
 * Protocol settings for communication with connected devices: a short record for a sub-host and a
 * longer one for a host. Their bool constructors set defaults and allocate the spare arrays. The
 * host record embeds three DEVICE_STRUCT values, each built through DEVICE_STRUCT's bool
 * constructor with the caller's argument passed on.
 */
namespace WindOINV4.VersionUpBase.Structures
{
    using System;
    using WindLDR.Globals;

    public struct PROTOCOL_DATA_STRUCT_SUBHOST
    {
        public int HostCommType;
        public byte Manufacture;
        public byte Protocol2;
        public byte Option;
        public byte Dummy;
        /// <summary>
        /// HostCommType (4 bytes) and four single bytes make an 8-byte record, all zero by default.
        /// </summary>
        public PROTOCOL_DATA_STRUCT_SUBHOST(bool dummy)
        {
            this.HostCommType = 0;
            this.Manufacture = 0;
            this.Protocol2 = 0;
            this.Option = 0;
            this.Dummy = 0;
        }
    }

    public struct PROTOCOL_DATA_STRUCT_HOST
    {
        public byte ExternalDeviceCommNo;
        public byte Protocol1;
        public byte Manufacturer;
        public byte Protocol2;
        public byte UsePathThrough;
        public byte RetryCount;
        public byte TimeOut;
        public byte TransmitWait;
        public byte Parameter1;
        public byte Parameter2;
        public byte Parameter3;
        public byte Parameter4;
        public byte Mode1N;
        public byte[] Dummy1;
        public DEVICE_STRUCT ErrorInfoDevice1N;
        public DEVICE_STRUCT StationErrorInfoDevice1N;
        public Int16 MaxDev1N;
        public byte[] Dummy2;
        public byte Dummy3;
        public byte HostKind;
        public byte DeviceStatement;
        public byte Dummy;
        // Start RK4 error info
        public byte useConnectionInfo;
        public byte dummy5;
        /// <summary>
        /// A 16-bit count that the constructor sets to 4, one of only two non-zero defaults in this
        /// record.
        /// </summary>
        public UInt16 numberofMaxConnction;
        public DEVICE_STRUCT topDeviceofConnecInfo;
        // End
        public PROTOCOL_DATA_STRUCT_HOST(bool dummy)
        {
            this.ExternalDeviceCommNo = 0x01;
            this.Protocol1 = 0;
            this.Manufacturer = 0;
            this.Protocol2 = 0;
            this.UsePathThrough = 0;
            this.RetryCount = 0;
            this.TimeOut = 0;
            this.TransmitWait = 0x00;
            this.Parameter1 = 0x00;
            this.Parameter2 = 0x00;
            this.Parameter3 = 0x00;
            this.Parameter4 = 0x00;
            this.Mode1N = 0x00;
            this.Dummy1 = new byte[15];
            for (int i = 0; i < this.Dummy1.Length; i++)
                this.Dummy1[i] = 0;
            this.ErrorInfoDevice1N = new DEVICE_STRUCT(dummy);
            this.StationErrorInfoDevice1N = new DEVICE_STRUCT(dummy);
            this.MaxDev1N = 0;
            this.Dummy2 = new byte[6];
            this.Dummy3 = 0;
            this.HostKind = 0;
            this.DeviceStatement = 0;
            this.Dummy = 0;
            // Start RK4 error info
            this.useConnectionInfo = 0;
            this.dummy5 = 0;
            this.numberofMaxConnction = 4;
            this.topDeviceofConnecInfo = new DEVICE_STRUCT(dummy);
            // End
        }
    }
}
