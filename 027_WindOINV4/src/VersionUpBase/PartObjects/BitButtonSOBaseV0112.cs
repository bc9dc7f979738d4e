/*
 * Encodes and decodes a button part record: a 4-byte header whose PartID byte picks one of two
 * body layouts, 51 or 52, each written after the base class's own data. Layout 51 holds a 4-byte
 * mode, two strings, twelve action bytes, one device record and four closing bytes, while layout
 * 52 holds two Int16 mode fields, two strings, four transfer bytes and four device records.
 * WriteData, ReadData and GetSize walk one field order in step, so editing one without the others
 * breaks round-tripping or the size count. The PartID stored at read time, or set by a caller,
 * controls all three.
 */
using System;
using WindLDR.Globals;
using WindOINV3.CDC;
using WindOINV3.Common.HelperClasses;

namespace WindOINV4.VersionUpBase.PartObjects
{
    /// <summary>
    /// Keeps the fields for both layouts at once; the stored PartID decides which of them take part
    /// in reading, writing and sizing.
    /// </summary>
    public class BitButtonSOBaseV0112:WindOINV4.NV4Converter.Base.PartObjects.PDButtonSOBaseV0112
    {
        #region PROPERTIES

        // 51
        protected int m_iCurrentMode;

        // Header Range (51)
        protected HEADERRANGE_STRUCT m_HeaderRangeStruct;

        /// <summary>
        /// Layout 51 action range, written after the two strings; its marshaled size of 12 (four
        /// bytes and two Int32) equals what WriteData writes for it.
        /// </summary>
        protected ACTIONDATARANGE1_STRUCT m_ActionDataRange1Struct;

        /// <summary>
        /// The four bytes that end a layout 51 record; GetSize counts them with a literal 4 rather
        /// than Marshal.SizeOf, because one member is an array reference.
        /// </summary>
        protected ACTIONDATARANGE2_STRUCT m_ActionDataRange2Struct;

        /// <summary>
        /// The one device record of layout 51, between OffData and the closing four bytes.
        /// </summary>
        protected DEVICE_STRUCT m_DestinationDeviceStruct;	// 50

        /// <summary>
        /// Start of layout 52's four device records, kept in the order source information,
        /// destination information, reference source, reference destination.
        /// </summary>
        protected DEVICE_STRUCT m_SourceDeviceInformationStruct;

        protected DEVICE_STRUCT m_DestinationDeviceInformationStruct;

        protected DEVICE_STRUCT m_ReferenceDeviceSourceStruct;

        protected DEVICE_STRUCT m_ReferenceDeviceDestinationStruct;

        // Header Range (51)
        protected HEADERRANGE_FORMOVE_STRUCT m_HeaderRangeForMoveStruct;

        // 52
        protected MOVECOMMANDACTIONDATA_RANGE_STRUCT m_MoveCommandActionDataRangeStruct;

        #endregion

        #region STRUCT

        // Header Range (51,52)
        public struct HEADERRANGE_STRUCT
        {
            /// <summary>
            /// Carried through as read or set; no method here derives it from GetSize.
            /// </summary>
            public Byte HeaderSize;	//Size of the structure (Size of the Data within Body).
            /// <summary>
            /// Drives the switch in WriteData, ReadData and GetSize; values other than 51 or 52
            /// give a record with base data and header but no body.
            /// </summary>
            public Byte PartID;
            public Int16 PartNo;			//Each part No.
        }

        // Header Range (51)
        public struct ACTIONDATARANGE1_STRUCT
        {
            public Byte ActionMode;

            /// <summary>
            /// Dummy1 and Dummy2 are still read and written so Toggle and the two Int32 values stay
            /// at fixed offsets.
            /// </summary>
            public Byte Dummy1;

            public Byte Dummy2;

            public Byte Toggle;	// 0:NoUse 1:Use : Bit Operation Toggle bit

            /// <summary>
            /// OnData and OffData are four bytes each, written by WriteInt and read by ReadInt32.
            /// </summary>
            public Int32 OnData;

            public Int32 OffData;
        }

        public struct ACTIONDATARANGE2_STRUCT
        {
            public Byte Write;	// 0:NoUse 1:Use : Bit Operation Toggle bit

            public Byte Dummy4;

            /// <summary>
            /// Both reads and writes of layout 51 index [0] and [1], so this needs two elements;
            /// the default struct value leaves it null.
            /// </summary>
            public Byte[] Dummy5Array;

            /// <summary>
            /// The argument is unused; this constructor, not the default struct value, is what
            /// allocates the two-byte array and sets Write to 1.
            /// </summary>
            public ACTIONDATARANGE2_STRUCT(bool dummy)
            {
                Write = 1;

                Dummy4 = 0;

                Dummy5Array = new Byte[2];
            }
        }
        // Header Range (51)
        public struct HEADERRANGE_FORMOVE_STRUCT
        {
            public Int16 CurrentMode;	// in case of start transmitter, "0" is given fixedly.

            public Int16 RevisionNo;	// Fixed "0"
        }

        // 52
        public struct MOVECOMMANDACTIONDATA_RANGE_STRUCT
        {
            /// <summary>
            /// These four bytes come after the strings in layout 52; GetSize counts them as a
            /// marshaled size of 4.
            /// </summary>
            public Byte ActionMode;

            // Orderd by Original
            public Byte SourceDataTransfer;	// For PT2LC1 1:Get source value 2: Not get source value
            public Byte DestinationDataTransfer;		// For PT2LC1 1:Get destination value 2:Not get destination value

            public Byte Dummy2;
        }
        #endregion //STRUCT

        #region FUNCTION

        /// <summary>
        /// After the base constructor, empties the name and comment, zeroes the mode, and builds
        /// m_ActionDataRange2Struct so Dummy5Array exists before any layout 51 read or write.
        /// </summary>
        public BitButtonSOBaseV0112():base()
        {
            m_sPartsName = string.Empty;

            m_sComment = string.Empty;

            m_iCurrentMode = 0;

            m_ActionDataRange2Struct = new ACTIONDATARANGE2_STRUCT(true);
        }

        /// <summary>
        /// Emits base data, the header fields, then the body for the stored PartID; this order must
        /// stay the reverse image of ReadData and agree with GetSize, and an unknown PartID emits
        /// the header alone.
        /// </summary>
        public override void WriteData(BinaryWriterEx bw)
        {
            base.WriteData(bw);

            bw.WriteByte(m_HeaderRangeStruct.HeaderSize);

            bw.WriteByte(m_HeaderRangeStruct.PartID);

            bw.WriteShort(m_HeaderRangeStruct.PartNo);

            switch (m_HeaderRangeStruct.PartID)
            {
                case 51:	// 51
                    {
                        // Four bytes for the mode here; layout 52 instead spends its four bytes on
                        // CurrentMode and RevisionNo.
                        bw.WriteInt(m_iCurrentMode);

                        bw.WriteString(m_sPartsNameForPartsData2);

                        // The note is always empty on output, which is why ReadData skips one
                        // string and GetSize measures an empty one.
                        string cOptionalNote = string.Empty;

                        bw.WriteString(cOptionalNote);

                        bw.WriteByte(m_ActionDataRange1Struct.ActionMode);

                        bw.WriteByte(m_ActionDataRange1Struct.Dummy1);

                        bw.WriteByte(m_ActionDataRange1Struct.Dummy2);

                        bw.WriteByte(m_ActionDataRange1Struct.Toggle);

                        bw.WriteInt(m_ActionDataRange1Struct.OnData);

                        bw.WriteInt(m_ActionDataRange1Struct.OffData);

                        // Each device record is counted in GetSize as
                        // Marshal.SizeOf(DEVICE_STRUCT), so this call must write that many bytes
                        // for the size to agree.
                        WriteDeviceData(ref bw, m_DestinationDeviceStruct);

                        bw.WriteByte(m_ActionDataRange2Struct.Write);

                        bw.WriteByte(m_ActionDataRange2Struct.Dummy4);

                        // Relies on the constructor's two-byte array; a null or shorter one would
                        // throw here.
                        bw.WriteByte(m_ActionDataRange2Struct.Dummy5Array[0]);

                        bw.WriteByte(m_ActionDataRange2Struct.Dummy5Array[1]);

                        break;
                    }
                    case 52:	// 52
                    {
                        // Stays in step with m_iCurrentMode through SetCurrentMode.
                        bw.WriteShort(m_HeaderRangeForMoveStruct.CurrentMode);

                        bw.WriteShort(m_HeaderRangeForMoveStruct.RevisionNo);

                        bw.WriteString(m_sPartsNameForPartsData2);

                        string cOptionalNote = string.Empty;

                        bw.WriteString(cOptionalNote);

                        bw.WriteByte(m_MoveCommandActionDataRangeStruct.ActionMode);

                        bw.WriteByte(m_MoveCommandActionDataRangeStruct.SourceDataTransfer);

                        bw.WriteByte(m_MoveCommandActionDataRangeStruct.DestinationDataTransfer);

                        bw.WriteByte(m_MoveCommandActionDataRangeStruct.Dummy2);

                        // The four device records go out in the order ReadData reads them back.
                        WriteDeviceData(ref bw, m_SourceDeviceInformationStruct);

                        WriteDeviceData(ref bw, m_DestinationDeviceInformationStruct);

                        WriteDeviceData(ref bw, m_ReferenceDeviceSourceStruct);

                        WriteDeviceData(ref bw, m_ReferenceDeviceDestinationStruct);

                        break;
                    }
            }// switch
        }//WriteData()

        /// <summary>
        /// Loads base data and the header, then fills the fields of layout 51 or 52 as PartID says;
        /// other PartIDs end after the header and leave every body field as it was.
        /// </summary>
        public override void ReadData(BinaryReaderEx rw)
        {
            base.ReadData(rw);

            m_HeaderRangeStruct.HeaderSize = rw.ReadByte();

            m_HeaderRangeStruct.PartID = rw.ReadByte();

            m_HeaderRangeStruct.PartNo = rw.ReadShort();

            switch (m_HeaderRangeStruct.PartID)
            {
                case 51:	// 51
                    {
                        m_iCurrentMode = rw.ReadInt32();

                        string cOptionalNote = string.Empty;

                        m_sPartsNameForPartsData2 = rw.ReadString();

                        cOptionalNote = string.Empty;

                        // Reads past the note without keeping it; WriteData writes an empty note
                        // in its place.
                        rw.ReadString();

                        m_ActionDataRange1Struct.ActionMode = rw.ReadByte();
                        m_ActionDataRange1Struct.Dummy1 = rw.ReadByte();
                        m_ActionDataRange1Struct.Dummy2 = rw.ReadByte();
                        m_ActionDataRange1Struct.Toggle = rw.ReadByte();

                        m_ActionDataRange1Struct.OnData = rw.ReadInt32();
                        m_ActionDataRange1Struct.OffData = rw.ReadInt32();

                        m_DestinationDeviceStruct = ReadDeviceData(rw);

                        m_ActionDataRange2Struct.Write = rw.ReadByte();
                        m_ActionDataRange2Struct.Dummy4 = rw.ReadByte();
                        m_ActionDataRange2Struct.Dummy5Array[0] = rw.ReadByte();
                        // Depends on Dummy5Array having been allocated by the constructor.
                        m_ActionDataRange2Struct.Dummy5Array[1] = rw.ReadByte();

                        break;

                    }
                case 52:	// 52
                    {
                        m_HeaderRangeForMoveStruct.CurrentMode = rw.ReadShort();
                        m_HeaderRangeForMoveStruct.RevisionNo = rw.ReadShort();

                        m_sPartsNameForPartsData2 = string.Empty;

                        m_sPartsNameForPartsData2 = rw.ReadString();

                        string cOptionalNote = string.Empty;

                        cOptionalNote = string.Empty;
                        rw.ReadString();

                        m_MoveCommandActionDataRangeStruct.ActionMode = rw.ReadByte();

                        m_MoveCommandActionDataRangeStruct.SourceDataTransfer = rw.ReadByte();
                        m_MoveCommandActionDataRangeStruct.DestinationDataTransfer = rw.ReadByte();
                        m_MoveCommandActionDataRangeStruct.Dummy2 = rw.ReadByte();

                        // Read order must equal WriteData's order, or the four device records
                        // would be swapped.
                        m_SourceDeviceInformationStruct = ReadDeviceData(rw);

                        m_DestinationDeviceInformationStruct = ReadDeviceData(rw);

                        m_ReferenceDeviceSourceStruct = ReadDeviceData(rw);

                        m_ReferenceDeviceDestinationStruct = ReadDeviceData(rw);

                        break;
                    }
                default:
                    {
                        break;
                    }
            }// switch
        }//ReadData()

        /// <summary>
        /// Totals base size, the 4-byte header and each body piece of the stored PartID, taking
        /// aligned lengths for strings and marshaled sizes for structs and the int.
        /// </summary>
        public override UInt32 GetSize()
        {
            UInt32 size = 0;

            // Mirrors the empty note WriteData writes, so its aligned length is included in both
            // sums.
            string cOptionalNote = string.Empty;

            switch (m_HeaderRangeStruct.PartID)
            {
                case 51:	// 51
                    {
                        // For layout 51 this is base + 4 header + 4 mode + two aligned strings +
                        // 12 action bytes + one device record + 4 closing bytes.
                        size = (UInt32)base.GetSize()
                            + (UInt32)System.Runtime.InteropServices.Marshal.SizeOf(m_HeaderRangeStruct)
                            + (UInt32)System.Runtime.InteropServices.Marshal.SizeOf(m_iCurrentMode)
                            + (UInt32)WindOINV3.CDC.Helper.Get4nAlignedTextLength(m_sPartsNameForPartsData2)
                            + (UInt32)WindOINV3.CDC.Helper.Get4nAlignedTextLength(cOptionalNote)
                            + (UInt32)System.Runtime.InteropServices.Marshal.SizeOf(m_ActionDataRange1Struct)
                            + (UInt32)System.Runtime.InteropServices.Marshal.SizeOf(m_DestinationDeviceStruct)
                            + 4;

                        break;
                    }
                case 52:	// 52
                    {

                        // For layout 52 this is base + 4 header + 4 mode and revision + two
                        // aligned strings + 4 transfer bytes + four device records.
                        size = (UInt32)base.GetSize()
                        + (UInt32)System.Runtime.InteropServices.Marshal.SizeOf(m_HeaderRangeStruct)
                            + (UInt32)System.Runtime.InteropServices.Marshal.SizeOf(m_HeaderRangeForMoveStruct)
                            + (UInt32)WindOINV3.CDC.Helper.Get4nAlignedTextLength(m_sPartsNameForPartsData2)
                            + (UInt32)WindOINV3.CDC.Helper.Get4nAlignedTextLength(cOptionalNote)
                            + (UInt32)System.Runtime.InteropServices.Marshal.SizeOf(m_MoveCommandActionDataRangeStruct)
                            + (UInt32)System.Runtime.InteropServices.Marshal.SizeOf(m_SourceDeviceInformationStruct)
                            + (UInt32)System.Runtime.InteropServices.Marshal.SizeOf(m_DestinationDeviceInformationStruct)
                            + (UInt32)System.Runtime.InteropServices.Marshal.SizeOf(m_ReferenceDeviceSourceStruct)
                            + (UInt32)System.Runtime.InteropServices.Marshal.SizeOf(m_ReferenceDeviceDestinationStruct);

                        break;
                    }

                // Any other PartID returns 0, leaving out the base size as well.
                default:
                    {
                        break;
                    }
            }

            return size;
        }

        /// <summary>
        /// A fixed tag, not dependent on PartID.
        /// </summary>
        public override string GetEntityType()
        {
            return "BITBUTTON";
        }

        /// <summary>
        /// Hands the base overload this record's PartID and PartNo, so the link data follows the
        /// current header.
        /// </summary>
        public override void SetPartsLinkData(ref PartsLinkDataSOBase partsLinkData, UInt32 partsDataPtr)
        {
            base.SetPartsLinkData(ref partsLinkData, partsDataPtr, m_HeaderRangeStruct.PartID, m_HeaderRangeStruct.PartNo);
        }

        /// <summary>
        /// Updates the mode of both layouts so whichever one is written carries it; the Int16 fits
        /// into the int without loss.
        /// </summary>
        public override void SetCurrentMode(Int16 currentMode)
        {
            m_iCurrentMode = currentMode;

            m_HeaderRangeForMoveStruct.CurrentMode = currentMode;
        }
        #endregion //FUNCTION
    }// BitButtonSOBaseV0112
}
