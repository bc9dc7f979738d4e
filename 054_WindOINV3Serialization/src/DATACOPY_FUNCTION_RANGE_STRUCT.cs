/*
 * Holds a data-copy function range: a fixed header of a 32-bit value, a 16-bit settings count and
 * two padding bytes, followed by a list of offsets and a list of setting structures.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace WindOINV3.Serialization
{
    [StructLayout(LayoutKind.Sequential)]
    public struct DATACOPY_FUNCTION_RANGE_STRUCT
    {
        public UInt32 DataCopyFunctionRange;
        public UInt16 NumberOfSettings;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Dummy;

        public List<UInt32> OffsetToDataCopySetting;
        public List<DATACOPY_SETTINGS_STRUCT> DataCopySettingStruct;

        #region Constructor

        /// <summary>
        /// The bool argument is not read; unlike default(DATACOPY_FUNCTION_RANGE_STRUCT), this
        /// constructor allocates Dummy and both lists.
        /// </summary>
        public DATACOPY_FUNCTION_RANGE_STRUCT(bool dummy)
            : this()
        {
            this.DataCopyFunctionRange = 8;
            // NumberOfSettings is a plain field and is not updated when the lists change.
            this.NumberOfSettings = 0;
            this.Dummy = new byte[2];

            for (int i = 0; i < this.Dummy.Length; i++)
            {
                this.Dummy[i] = Convert.ToByte('\0');
            }
            this.OffsetToDataCopySetting = new List<uint>();
            this.DataCopySettingStruct = new List<DATACOPY_SETTINGS_STRUCT>();
        }

        #endregion
    }
}
