/*
 * Describes one data-copy item: a source device, a destination device, a 16-bit count and two
 * padding bytes, laid out in declaration order.
 */
using System;
using System.Runtime.InteropServices;
using WindLDR.Globals;

namespace WindOINV3.Serialization
{
    [StructLayout(LayoutKind.Sequential)]
    public struct DATACOPY_ITEM_STRUCT
    {
        public DEVICE_STRUCT DeviceSourceStruct;
        public DEVICE_STRUCT DeviceDestinationStruct;
        public UInt16 DataCount;
        /// <summary>
        /// Marshaled as exactly two inline bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Dummy;

        #region Constructor

        /// <summary>
        /// The bool argument is not read; unlike default(DATACOPY_ITEM_STRUCT), this builds both
        /// devices with DEVICE_STRUCT(true) and allocates Dummy.
        /// </summary>
        public DATACOPY_ITEM_STRUCT(bool dummy)
            : this()
        {
            this.DeviceSourceStruct = new DEVICE_STRUCT(true);
            this.DeviceDestinationStruct = new DEVICE_STRUCT(true);
            this.DataCount = 0;

            this.Dummy = new byte[2];

            for (int i = 0; i < this.Dummy.Length; i++)
            {
                this.Dummy[i] = Convert.ToByte('\0');
            }
        }

        #endregion
    }
}
