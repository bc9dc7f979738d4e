/*
 * Serializes a contact part as a 12-byte header, a device record handled by the base class and
 * four reserved bytes, and fills two parts link entries for it. The first link points at this
 * part's data, and the second points at the data that follows it, at the offset GetBaseSize gives.
 */
using System;
using System.Runtime.InteropServices;
using WindOINV3.CDC;
using WindOINV3.Common.HelperClasses;
using WindLDR.Globals;

namespace WindOINV4.VersionUpBase.PartObjects
{
    public class PDContact1SOBase : PartObjectSOBase
    {
        /// <summary>
        /// The part header; its constructor sets part ID 2 and stores the header's own byte size in
        /// headerSize.
        /// </summary>
        public struct HEADERRANGE_STRUCT
        {
            public byte headerSize;
            public byte partID;
            public Int16 partNo;
            public Int32 dummy1;
            public Int32 dummy2;

            public HEADERRANGE_STRUCT(bool dummy)
            {
                this.headerSize = 0; this.partID = 2; this.partNo = 0;
                this.dummy1 = 0; this.dummy2 = 0;
                // All fields are assigned first so they can be read here; the sum is 1 + 1 + 2 + 4
                // + 4 = 12.
                this.headerSize = (byte)(Marshal.SizeOf(this.headerSize) + Marshal.SizeOf(this.partID) +
                  Marshal.SizeOf(this.partNo) + Marshal.SizeOf(this.dummy1) + Marshal.SizeOf(this.dummy2));
            }
        }
        protected HEADERRANGE_STRUCT headerRangeStruct;
        protected DEVICE_STRUCT deviceInfoStruct;

        /// <summary>
        /// Four reserved bytes after the device record: one byte plus a three-byte array, which the
        /// constructor allocates so ReadData and WriteData can index it.
        /// </summary>
        public struct ACTIONDATARANGE_STRUCT
        {
            public byte dummy;
            public byte[] arrDummy;

            public ACTIONDATARANGE_STRUCT(bool dummy1)
            {
                this.dummy = 0; this.arrDummy = new byte[3];
            }
        }
        protected ACTIONDATARANGE_STRUCT actionDataRangeStruct;
        public PDContact1SOBase()
        {
            this.headerRangeStruct = new HEADERRANGE_STRUCT(true);
            deviceInfoStruct = new DEVICE_STRUCT(true);
            // Every instance starts with device ID 122 and bit 0. ReadData reads the device record
            // through the base class and assigns it to this field.
            deviceInfoStruct.DeviceID = 122;
            deviceInfoStruct.Bit = 0;

            this.actionDataRangeStruct = new ACTIONDATARANGE_STRUCT(true);
        }

        public override uint GetSize()
        {
            return GetBaseSize();
        }

        /// <summary>
        /// Header size plus device record size plus the four action bytes; with the 12-byte header
        /// that is 16 plus the device size.
        /// </summary>
        protected uint GetBaseSize()
        {
            return (uint)(Marshal.SizeOf(this.headerRangeStruct) + Marshal.SizeOf(this.deviceInfoStruct)
                + 1 + 3);
        }

        /// <summary>
        /// The order must mirror ReadData: header, device record, then the four action bytes.
        /// </summary>
        public override void WriteData(BinaryWriterEx bw)
        {
            bw.WriteByte(this.headerRangeStruct.headerSize);
            bw.WriteByte(this.headerRangeStruct.partID);
            bw.WriteShort(this.headerRangeStruct.partNo);
            bw.WriteInt(this.headerRangeStruct.dummy1);
            bw.WriteInt(this.headerRangeStruct.dummy2);

            base.WriteDeviceData(ref bw, this.deviceInfoStruct);

            bw.WriteByte(this.actionDataRangeStruct.dummy);
            bw.WriteByte(this.actionDataRangeStruct.arrDummy[0]);
            bw.WriteByte(this.actionDataRangeStruct.arrDummy[1]);
            bw.WriteByte(this.actionDataRangeStruct.arrDummy[2]);
        }

        public override void ReadData(BinaryReaderEx rw)
        {
            this.headerRangeStruct.headerSize = rw.ReadByte();
            this.headerRangeStruct.partID = rw.ReadByte();
            this.headerRangeStruct.partNo = rw.ReadShort();
            this.headerRangeStruct.dummy1 = rw.ReadInt32();
            this.headerRangeStruct.dummy2 = rw.ReadInt32();

            this.deviceInfoStruct = base.ReadDeviceData(rw);

            this.actionDataRangeStruct.dummy = rw.ReadByte();
            this.actionDataRangeStruct.arrDummy[0] = rw.ReadByte();
            this.actionDataRangeStruct.arrDummy[1] = rw.ReadByte();
            this.actionDataRangeStruct.arrDummy[2] = rw.ReadByte();
        }

        /// <summary>
        /// partsLinkData is passed by ref, and each link struct is copied into partsLink, edited
        /// and assigned back, so the changes reach the caller's object.
        /// </summary>
        public virtual void SetPartsLinkData(ref PartsLinkDataSOBase partsLinkData,
            uint partsDataPtr, byte partID, Int16 partNo)
        {
            PartsLinkDataSOBase.PARTSLINKDATA_STRUCT partsLink;
            //First link data
            partsLink = partsLinkData.PartsLinkData1Struct;
            partsLink.LinkType = 0x10;
            partsLink.PartID = 2;
            partsLink.PartNo = this.headerRangeStruct.partNo;
            partsLink.DisplayPointX = (Int16)base.m_ptLeftTop.X;
            partsLink.DisplayPointY = (Int16)base.m_ptLeftTop.Y;
            partsLink.PartDataPointer = partsDataPtr;
            partsLinkData.PartsLinkData1Struct = partsLink;

            // The second link points past this part's data; for example, with partsDataPtr 1000
            // and a device record of D bytes it gets 1016 + D.
            partsDataPtr += this.GetBaseSize();

            //Second Link Data
            partsLink = partsLinkData.PartsLinkData2Struct;
            partsLink.LinkType = 0x30;
            partsLink.PartID = partID;
            partsLink.PartNo = partNo;
            partsLink.DisplayPointX = (Int16)base.m_ptLeftTop.X;
            partsLink.DisplayPointY = (Int16)base.m_ptLeftTop.Y;
            partsLink.PartDataPointer = partsDataPtr;
            partsLinkData.PartsLinkData2Struct = partsLink;
        }
    }
}
