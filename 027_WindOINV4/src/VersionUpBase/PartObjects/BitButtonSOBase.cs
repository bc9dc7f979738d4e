/*
 * Serializes a button part as one binary record whose body layout is chosen by the PartID byte of
 * a 4-byte header. PartID 51 carries a 4-byte mode, a name, an empty note, twelve action bytes,
 * one device record and four trailing bytes. PartID 52 carries a mode and revision pair, the same
 * two strings, four transfer bytes and four device records. WriteData, ReadData and GetSize each
 * handle the base data first and then walk one shared field order, so all three must change
 * together for a record to round-trip and for its counted size to match its bytes. SetCurrentMode
 * feeds the mode fields of both layouts.
 */
using System;
using WindLDR.Globals;
using WindOINV3.CDC;
using WindOINV3.Common.HelperClasses;

namespace WindOINV4.VersionUpBase.PartObjects
{
    /// <summary>
    /// Holds the fields of both layouts side by side; only those matching
    /// m_HeaderRangeStruct.PartID are read, written or counted, and the rest keep whatever values
    /// they already had.
    /// </summary>
    public class BitButtonSOBase:PDButtonSOBaseV180
    {
        #region PROPERTIES

        // 51
        protected int m_iCurrentMode;

        // Header Range (51)
        protected HEADERRANGE_STRUCT m_HeaderRangeStruct;

        /// <summary>
        /// Action range written for PartID 51 right after the two strings; Marshal.SizeOf gives 12
        /// bytes here (four bytes plus two Int32), matching the twelve bytes WriteData emits for
        /// it.
        /// </summary>
        protected ACTIONDATARANGE1_STRUCT m_ActionDataRange1Struct;

        /// <summary>
        /// Trailing four bytes of a PartID 51 record; GetSize adds them as a literal 4 instead of
        /// measuring this struct, whose array member is a reference.
        /// </summary>
        protected ACTIONDATARANGE2_STRUCT m_ActionDataRange2Struct;

        /// <summary>
        /// Sole device record of a PartID 51 record, written between OffData and the trailing four
        /// bytes.
        /// </summary>
        protected DEVICE_STRUCT m_DestinationDeviceStruct;	// 50

        /// <summary>
        /// First of the four PartID 52 device records, which always go in the order source
        /// information, destination information, reference source, reference destination.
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
            /// Read and written exactly as stored; nothing in this class computes it from GetSize.
            /// </summary>
            public Byte HeaderSize;	//Size of the structure (Size of the Data within Body).
            /// <summary>
            /// Selects the body in WriteData, ReadData and GetSize; a value other than 51 or 52
            /// leaves a record made of the base data and this header only.
            /// </summary>
            public Byte PartID;
            public Int16 PartNo;			//Each part No.
        }

        // Header Range (51)
        public struct ACTIONDATARANGE1_STRUCT
        {
            public Byte ActionMode;

            /// <summary>
            /// Dummy1 and Dummy2 are still carried through so that Toggle, OnData and OffData keep
            /// their offsets in the record.
            /// </summary>
            public Byte Dummy1;

            public Byte Dummy2;

            public Byte Toggle;	// 0:NoUse 1:Use : Bit Operation Toggle bit

            /// <summary>
            /// OnData and OffData go out through WriteInt and come back through ReadInt32, four
            /// bytes each.
            /// </summary>
            public Int32 OnData;

            public Int32 OffData;
        }

        public struct ACTIONDATARANGE2_STRUCT
        {
            public Byte Write;	// 0:NoUse 1:Use : Bit Operation Toggle bit

            public Byte Dummy4;

            /// <summary>
            /// Must hold two elements before any PartID 51 read or write, since both index [0] and
            /// [1]; in a default-valued instance of this struct it is null and those lines would
            /// throw.
            /// </summary>
            public Byte[] Dummy5Array;

            /// <summary>
            /// The argument is unused; calling this constructor rather than taking the default
            /// value is what allocates the two-byte array and sets Write to 1.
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
            /// For PartID 52 these four bytes follow the two strings; their marshaled size of 4 is
            /// what GetSize adds.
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
        /// Runs the base constructor first, then clears the name and comment and zeroes the mode;
        /// building m_ActionDataRange2Struct here is what lets later PartID 51 reads and writes
        /// index Dummy5Array.
        /// </summary>
        public BitButtonSOBase():base()
        {
            m_sPartsName = string.Empty;

            m_sComment = string.Empty;

            m_iCurrentMode = 0;

            m_ActionDataRange2Struct = new ACTIONDATARANGE2_STRUCT(true);
        }

        /// <summary>
        /// Writes base data, then HeaderSize, PartID and PartNo, then the body picked by the stored
        /// PartID; the byte order must mirror ReadData and the sums in GetSize, and an unrecognised
        /// PartID writes the header only.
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
                        // The mode takes four bytes in both layouts: one int here, and two Int16
                        // fields (CurrentMode, RevisionNo) for PartID 52.
                        bw.WriteInt(m_iCurrentMode);

                        bw.WriteString(m_sPartsNameForPartsData2);

                        // An empty note is always written, so a reader must step over one string
                        // and GetSize counts the aligned length of an empty string.
                        string cOptionalNote = string.Empty;

                        bw.WriteString(cOptionalNote);

                        bw.WriteByte(m_ActionDataRange1Struct.ActionMode);

                        bw.WriteByte(m_ActionDataRange1Struct.Dummy1);

                        bw.WriteByte(m_ActionDataRange1Struct.Dummy2);

                        bw.WriteByte(m_ActionDataRange1Struct.Toggle);

                        bw.WriteInt(m_ActionDataRange1Struct.OnData);

                        bw.WriteInt(m_ActionDataRange1Struct.OffData);

                        // GetSize counts each device record as Marshal.SizeOf(DEVICE_STRUCT), so
                        // WriteDeviceData has to emit that many bytes for the size to hold.
                        WriteDeviceData(ref bw, m_DestinationDeviceStruct);

                        bw.WriteByte(m_ActionDataRange2Struct.Write);

                        bw.WriteByte(m_ActionDataRange2Struct.Dummy4);

                        // Indexes the array the constructor allocates; a null or shorter array
                        // would throw here.
                        bw.WriteByte(m_ActionDataRange2Struct.Dummy5Array[0]);

                        bw.WriteByte(m_ActionDataRange2Struct.Dummy5Array[1]);

                        break;
                    }
                    case 52:	// 52
                    {
                        // Holds the value SetCurrentMode stores, narrowed to Int16.
                        bw.WriteShort(m_HeaderRangeForMoveStruct.CurrentMode);

                        bw.WriteShort(m_HeaderRangeForMoveStruct.RevisionNo);

                        bw.WriteString(m_sPartsNameForPartsData2);

                        string cOptionalNote = string.Empty;

                        bw.WriteString(cOptionalNote);

                        bw.WriteByte(m_MoveCommandActionDataRangeStruct.ActionMode);

                        bw.WriteByte(m_MoveCommandActionDataRangeStruct.SourceDataTransfer);

                        bw.WriteByte(m_MoveCommandActionDataRangeStruct.DestinationDataTransfer);

                        bw.WriteByte(m_MoveCommandActionDataRangeStruct.Dummy2);

                        // Same four records, same order, as ReadData fills them.
                        WriteDeviceData(ref bw, m_SourceDeviceInformationStruct);

                        WriteDeviceData(ref bw, m_DestinationDeviceInformationStruct);

                        WriteDeviceData(ref bw, m_ReferenceDeviceSourceStruct);

                        WriteDeviceData(ref bw, m_ReferenceDeviceDestinationStruct);

                        break;
                    }
            }// switch
        }//WriteData()

        /// <summary>
        /// Reads base data and the header, then decodes the body for PartID 51 or 52 into its
        /// matching fields; any other PartID stops after the header and leaves every body field
        /// unchanged.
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

                        // The note is read only to move past it and is not kept; WriteData puts an
                        // empty note in its place.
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
                        // Writes into the array allocated by the constructor, so that constructor
                        // must have run before this read.
                        m_ActionDataRange2Struct.Dummy5Array[0] = rw.ReadByte();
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

                        // Order must match WriteData exactly, or the four device records would
                        // land in the wrong fields.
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
        /// Adds base size, the 4-byte header and each body piece for the stored PartID, using the
        /// 4-byte aligned length for strings and the marshaled size for structs and the int.
        /// </summary>
        public override UInt32 GetSize()
        {
            UInt32 size = 0;

            // Stands for the empty note WriteData always writes, so its aligned length is part of
            // both sums.
            string cOptionalNote = string.Empty;

            switch (m_HeaderRangeStruct.PartID)
            {
                case 51:	// 51
                    {
                        // For PartID 51 the sum is base + 4 header + 4 mode + two aligned strings
                        // + 12 action bytes + one device record + 4 trailing bytes.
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

                        // For PartID 52 the sum is base + 4 header + 4 mode and revision + two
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

                // Any other PartID returns 0, without even the base size.
                default:
                    {
                        break;
                    }
            }

            return size;
        }

        /// <summary>
        /// Returns a fixed tag, the same whatever the PartID.
        /// </summary>
        public override string GetEntityType()
        {
            return "BITBUTTON";
        }

        /// <summary>
        /// Forwards to the base overload with this record's PartID and PartNo, so the link data
        /// reflects whatever header ReadData loaded or a caller set.
        /// </summary>
        public override void SetPartsLinkData(ref PartsLinkDataSOBase partsLinkData, UInt32 partsDataPtr)
        {
            base.SetPartsLinkData(ref partsLinkData, partsDataPtr, m_HeaderRangeStruct.PartID, m_HeaderRangeStruct.PartNo);
        }

        /// <summary>
        /// Sets both mode fields, so whichever layout WriteData picks carries the value; widening
        /// Int16 into the int field loses nothing.
        /// </summary>
        public override void SetCurrentMode(Int16 currentMode)
        {
            m_iCurrentMode = currentMode;

            m_HeaderRangeForMoveStruct.CurrentMode = currentMode;
        }
        #endregion //FUNCTION
    }// BitButtonSOBase
}
