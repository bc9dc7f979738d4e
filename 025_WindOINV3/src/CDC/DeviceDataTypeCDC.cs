/*
 * Pairs a data type with its display text and an Int32 value range; nothing here checks that
 * MinValue ≤ MaxValue.
 */
using System;

namespace WindOINV3.CDC
{
    public class DeviceDataTypeCDC
    {
        #region Properties

        public string DisplayText { get; set; }

        public Int32 MaxValue { get; set; }

        public Int32 MinValue { get; set; }

        public eDataType DataType { get; set; }

        #endregion
    }
}
