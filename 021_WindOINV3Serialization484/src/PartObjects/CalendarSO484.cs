/*
 * Overrides how a calendar part reads its header range: fixed header fields, then a
 * zero-terminated part name, then a reader call sized from the bytes read past the fixed fields,
 * then a comment string. After the base action-range read, it also forces the layer to zero.
 */
using System;
using System.Collections.Generic;
using WindOINV3.Common.HelperClasses;
using WindOINV3.CDC;
using WindOINV4.VersionUpBase.PartObjects;


namespace WindOINV3.Serialization484.PartObjects
{
    //Convert from CalendarSO to NV3 CalendarSO
    public class CalendarSO484 : CalendarSOBase
    {
        #region Constructor
        public CalendarSO484() : base() { }
        #endregion

        protected override void ReadHeaderRangeData(ref BinaryReaderEx rw)
        {
            this.headerRangeStruct.headerSize = rw.ReadByte();                                                   // Header size
            this.headerRangeStruct.partID = rw.ReadByte();                                                       // Part ID
            this.headerRangeStruct.partNo = rw.ReadShort();                                                      // Part Number
            this.headerRangeStruct.currentMode = rw.ReadShort();                                                 // Current Mode
            this.headerRangeStruct.revisionNo = rw.ReadShort();                                                  // Revision number
            this.headerRangeStruct.dummy1 = rw.ReadByte();
            this.headerRangeStruct.dummy2 = rw.ReadByte();

            // Temp collects the two dummy bytes plus the next byte, so its count is always 3 when
            // it is added to the name length below.
            List<byte> Temp = new List<byte>();
            Temp.Add(this.headerRangeStruct.dummy1);
            Temp.Add(this.headerRangeStruct.dummy2);

            byte data = rw.ReadByte();
            Temp.Add(data);

            List<byte> b = new List<byte>();

            // Bytes up to the first zero form the part name; the zero itself is consumed but not
            // counted in b. Example: bytes 'A','B',0 give b.Count 2, so ReadPaddedBytes receives 2
            // + 3 = 5.
            data = rw.ReadByte();
            while (data != 0)
            {
                b.Add(data);
                data = rw.ReadByte();
            }

            m_sPartsName = Helper.ConvertByteArrayToString(b.ToArray());

            rw.ReadPaddedBytes(b.Count + Temp.Count);

            m_sComment = rw.ReadString();                                                  // Comment
        }

        protected override void ReadActionDataRange1Struct(ref BinaryReaderEx rw)
        {
            base.ReadActionDataRange1Struct(ref rw);

            // Layer is set to 0 after the base read, replacing whatever value the stream supplied.
            this.actionDataRange1Struct.Layer = 0;                                         // Layer
        }
    }
}
