/*
 * Three records for IP-address settings, each with a bool constructor that sets defaults and a
 * copy constructor that duplicates an existing value. The copy constructors call MemberwiseClone,
 * which boxes the source and makes a shallow copy, so array fields in the copy refer to the same
 * arrays as the source.
 */
namespace WindOINV4.VersionUpBase.Structures
{
    using System.Runtime.InteropServices;
    using System;

    public struct IP_ADDRESSINFO_STRUCT
    {
        public Int16 IPType;
        public Int16 IPNumber;
        public Int16 IPSize;
        public Int16 dummy;

        /// <summary>
        /// Defaults IPNumber to 32 and IPSize to 16. The parameter named dummy shadows the field of
        /// that name, but the last line assigns through this, so it is the field that gets set.
        /// </summary>
        public IP_ADDRESSINFO_STRUCT(bool dummy)
        {
            this.IPType = 0;
            this.IPNumber = 32;
            this.IPSize = 16;
            this.dummy = 0;
        }
        public IP_ADDRESSINFO_STRUCT(IP_ADDRESSINFO_STRUCT ipAddressInfoStruct)
        {
            this = (IP_ADDRESSINFO_STRUCT)ipAddressInfoStruct.MemberwiseClone();
        }
    }

    public struct IP_ADDRESSINFO_STRUCT_NEW
    {
        public Int16 IPType;
        public Int16 IPNumber;
        public Int16 IPSize;

        public byte Dummy;
        //R#73 : This property forces .csv file to save the spacifyslaveno with deviceaddress
        public byte SpecifySlaveNoByDeviceAddress;
        public WindLDR.Globals.DEVICE_STRUCT TopDeviceAddressSlaveNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Dummy1;

        public IP_ADDRESSINFO_STRUCT_NEW(bool dummy)
        {
            this.IPType = 0;
            this.IPNumber = 32;
            this.IPSize = 16;

            this.Dummy = 0;
            this.SpecifySlaveNoByDeviceAddress = 0;
            // The bool argument is handed on to DEVICE_STRUCT's own bool constructor rather than
            // leaving this field at default.
            this.TopDeviceAddressSlaveNo = new WindLDR.Globals.DEVICE_STRUCT(dummy);
            this.Dummy1 = new byte[16];
            for (int i = 0; i < this.Dummy1.Length; i++)
                this.Dummy1[i] = System.Convert.ToByte('\0');
        }
        /// <summary>
        /// Dummy1 ends up shared between the copy and the source, since MemberwiseClone copies only
        /// the array reference.
        /// </summary>
        public IP_ADDRESSINFO_STRUCT_NEW(IP_ADDRESSINFO_STRUCT_NEW ipAddressInfoStruct)
        {
            this = (IP_ADDRESSINFO_STRUCT_NEW)ipAddressInfoStruct.MemberwiseClone();
        }
    }

    public struct IP_ADDRESS_STRUCT
    {
        public UInt32 IPAddress;
        public UInt16 port;
        public byte deviceNo;
        public byte externalCommDeviceNo;
        public byte[] extension;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] deviceName;
        public byte[] dummy;

        /// <summary>
        /// Sizes the arrays to 8, 20 and 4 bytes. Only deviceName carries a fixed marshalling size,
        /// so the other two lengths come from this constructor alone, and
        /// default(IP_ADDRESS_STRUCT) leaves all three arrays null.
        /// </summary>
        public IP_ADDRESS_STRUCT(bool dummy)
        {
            this.IPAddress = 0;
            this.port = 0;
            this.deviceNo = 0;
            this.externalCommDeviceNo = 0;
            this.extension = new byte[8];
            this.deviceName = new byte[20];
            for (int i = 0; i < this.deviceName.Length; i++)
                this.deviceName[i] = System.Convert.ToByte('\0');
            this.dummy = new byte[4];
        }

        public IP_ADDRESS_STRUCT(IP_ADDRESS_STRUCT ipAddressStruct)
        {
            this = (IP_ADDRESS_STRUCT)ipAddressStruct.MemberwiseClone();
        }
    }
}
