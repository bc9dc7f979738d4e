/*
 * Serializes a go-to-screen button in one of three layouts picked by the header's PartID: change
 * screen, open screen or close screen. Here the header itself holds an int mode. The header, part
 * name and empty comment are written before the switch for every PartID, and only the action data
 * after them varies. WriteData, ReadData and GetSize must keep the same field order and sizes for
 * each branch. The constructor gives every struct its defaults, so a new instance is a
 * change-screen part for screen 1 until PartID is changed or data is read.
 */
using Globals;
using WindLDR.Globals;
using WindOINV3.CDC;
using System.Runtime.InteropServices;
using WindOINV3.Common.HelperClasses;
using WindOINV4.NV4Converter.Base.PartObjects;

namespace WindOINV4.VersionUpBase.PartObjects
{
    public class GoToScreenButtonSOBaseV0115 : PDButtonSOBaseV0115
    {
        #region "Private Fields"
        /// <summary>
        /// Eight-byte header (byte, byte, short, int). Its PartID picks the action layout.
        /// </summary>
        protected HEADERRANGE_STRUCT m_HeaderRangeStruct;
        protected CHANGESCREENACTIONDATA_RANGE_STRUCT m_ChangeScreenActionDataRangeStruct;
        protected OPENSCREENACTIONDATA_RANGE_STRUCT m_OpenScreenActionDataRangeStruct;
        protected CLOSESCREENACTIONDATA_RANGE_STRUCT m_CloseScreenActionDataRangeStruct;
        /// <summary>
        /// Reference device used by both the open and close layouts. Only the open layout also uses
        /// the X and Y devices.
        /// </summary>
        protected DEVICE_STRUCT m_UseReferenceDeviceStruct;
        protected DEVICE_STRUCT m_UseReferenceDeviceXStruct;
        protected DEVICE_STRUCT m_UseReferenceDeviceYStruct;
        #endregion

        #region "Constructor"
        public GoToScreenButtonSOBaseV0115()
        {
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;
            // The bool constructor also sets HeaderSize from the struct's marshalled size.
            m_HeaderRangeStruct = new HEADERRANGE_STRUCT(true);
            m_ChangeScreenActionDataRangeStruct = new CHANGESCREENACTIONDATA_RANGE_STRUCT(true);
            m_OpenScreenActionDataRangeStruct = new OPENSCREENACTIONDATA_RANGE_STRUCT(true);
            m_CloseScreenActionDataRangeStruct = new CLOSESCREENACTIONDATA_RANGE_STRUCT(true);
            m_UseReferenceDeviceStruct = new DEVICE_STRUCT(true);
            m_UseReferenceDeviceXStruct = new DEVICE_STRUCT(true);
            m_UseReferenceDeviceYStruct = new DEVICE_STRUCT(true);
        }
        #endregion

        #region "Override Methods"
        public override void WriteData(BinaryWriterEx bw)
        {
            // Base data first. ReadData reads it at the same point, so both sides stay aligned.
            base.WriteData(bw);
            bw.WriteByte(m_HeaderRangeStruct.HeaderSize);
            bw.WriteByte(m_HeaderRangeStruct.PartID);
            bw.WriteShort(m_HeaderRangeStruct.PartNo);
            bw.WriteInt(m_HeaderRangeStruct.CurrentMode);
            bw.WriteString(m_sPartsNameForPartsData2);
            bw.WriteString(string.Empty);  // dummy string

            // Other PartIDs end after the comment string.
            switch (m_HeaderRangeStruct.PartID)
            {
                case ((byte)PartsID.CHANGESCREENCOMMAND):
                    // Change screen data: an unsigned screen number and a short pad, four bytes.
                    bw.WriteUShort(m_ChangeScreenActionDataRangeStruct.ScreenNo);
                    bw.WriteShort(m_ChangeScreenActionDataRangeStruct.Dummy); 
                    break;
                case ((byte)PartsID.OPENSCREENCOMMAND):
                    // Open screen data: X, Y and screen number as shorts, then mode and pad bytes
                    // (eight bytes in all). Three device blocks follow in a fixed order.
                    bw.WriteShort(m_OpenScreenActionDataRangeStruct.DisplayPoint_X);
                    bw.WriteShort(m_OpenScreenActionDataRangeStruct.DisplayPoint_Y);
                    bw.WriteShort(m_OpenScreenActionDataRangeStruct.ScreenNo);
                    bw.WriteByte(m_OpenScreenActionDataRangeStruct.Mode);
                    bw.WriteByte(m_OpenScreenActionDataRangeStruct.Dummy);
                    WriteDeviceData(ref bw, m_UseReferenceDeviceStruct);
                    WriteDeviceData(ref bw, m_UseReferenceDeviceXStruct);
                    WriteDeviceData(ref bw, m_UseReferenceDeviceYStruct);
                    break;
                case ((byte)PartsID.CLOSESCREENCOMMAND):
                    // Close screen data: type and mode bytes and a short screen number, then one
                    // device block.
                    bw.WriteByte(m_CloseScreenActionDataRangeStruct.ScreenType);
                    bw.WriteByte(m_CloseScreenActionDataRangeStruct.Mode);
                    bw.WriteShort(m_CloseScreenActionDataRangeStruct.ScreenNo); 
                    WriteDeviceData(ref bw, m_UseReferenceDeviceStruct); 
                    break;
            }
        }

        public override void ReadData(BinaryReaderEx br)
        {
            base.ReadData(br);
            m_HeaderRangeStruct.HeaderSize = br.ReadByte();
            m_HeaderRangeStruct.PartID = br.ReadByte();
            m_HeaderRangeStruct.PartNo = br.ReadShort();
            // The int mode is read as part of the header here, not inside a branch.
            m_HeaderRangeStruct.CurrentMode = br.ReadInt32();
            string dummyCommentString = string.Empty;
            m_sPartsNameForPartsData2 = br.ReadString();
            // Read only to move past the comment; the value is discarded.
            dummyCommentString = br.ReadString();

            // PartID comes from the stream, so the action data is read with the layout it was
            // written with.
            switch (m_HeaderRangeStruct.PartID)
            {
                case ((byte)PartsID.CHANGESCREENCOMMAND):
                    m_ChangeScreenActionDataRangeStruct.ScreenNo = br.ReadUShort();
                    m_ChangeScreenActionDataRangeStruct.Dummy = br.ReadShort();
                    break;
                case ((byte)PartsID.OPENSCREENCOMMAND):
                    m_OpenScreenActionDataRangeStruct.DisplayPoint_X = br.ReadShort();
                    m_OpenScreenActionDataRangeStruct.DisplayPoint_Y = br.ReadShort();
                    m_OpenScreenActionDataRangeStruct.ScreenNo = br.ReadShort();
                    m_OpenScreenActionDataRangeStruct.Mode = br.ReadByte();
                    m_OpenScreenActionDataRangeStruct.Dummy = br.ReadByte(); 
                    m_UseReferenceDeviceStruct = ReadDeviceData(br); 
                    m_UseReferenceDeviceXStruct = ReadDeviceData(br); 
                    m_UseReferenceDeviceYStruct = ReadDeviceData(br); 
                    break;
                case ((byte)PartsID.CLOSESCREENCOMMAND):
                    m_CloseScreenActionDataRangeStruct.ScreenType = br.ReadByte();
                    m_CloseScreenActionDataRangeStruct.Mode = br.ReadByte();
                    m_CloseScreenActionDataRangeStruct.ScreenNo = br.ReadShort(); 
                    // The close layout fills the same field the open layout uses for its first
                    // device.
                    m_UseReferenceDeviceStruct = ReadDeviceData(br); 
                    break;
            }
        }

        /// <summary>
        /// Sums base size, the header, the aligned name and empty comment, and the branch's action
        /// struct and devices. PartIDs outside the three cases return 0.
        /// </summary>
        public override uint GetSize()
        {
            uint retSize = 0;
            string dummyCommentString = string.Empty; 
            switch (m_HeaderRangeStruct.PartID)
            {
                case ((byte)PartsID.CHANGESCREENCOMMAND):
                     // Change screen: base + 8 (header) + aligned name + aligned comment + 4
                     // (ushort and short).
                     retSize = (uint)((uint)base.GetSize() +
                        Marshal.SizeOf(m_HeaderRangeStruct) +
                        Helper.Get4nAlignedTextLength(m_sPartsNameForPartsData2) +
                        Helper.Get4nAlignedTextLength(dummyCommentString) +
                        Marshal.SizeOf(m_ChangeScreenActionDataRangeStruct));
                    break;
                case ((byte)PartsID.OPENSCREENCOMMAND):
                    // Open screen: base + 8 + both strings + 8 (three shorts and two bytes) +
                    // three device sizes.
                    retSize = (uint)((uint)base.GetSize() +
                        Marshal.SizeOf(m_HeaderRangeStruct) +
                        Helper.Get4nAlignedTextLength(m_sPartsNameForPartsData2) +
                        Helper.Get4nAlignedTextLength(dummyCommentString) +
                        Marshal.SizeOf(m_OpenScreenActionDataRangeStruct) +
                        Marshal.SizeOf(m_UseReferenceDeviceStruct) +
                        Marshal.SizeOf(m_UseReferenceDeviceXStruct) +
                        Marshal.SizeOf(m_UseReferenceDeviceYStruct));
                    break;
                case ((byte)PartsID.CLOSESCREENCOMMAND):
                    // Close screen: base + 8 + both strings + 4 (two bytes and a short) + one
                    // device size.
                    retSize = (uint)((uint)base.GetSize() +
                        Marshal.SizeOf(m_HeaderRangeStruct) +
                        Helper.Get4nAlignedTextLength(m_sPartsNameForPartsData2) +
                        Helper.Get4nAlignedTextLength(dummyCommentString) +
                        Marshal.SizeOf(m_CloseScreenActionDataRangeStruct) +
                        Marshal.SizeOf(m_UseReferenceDeviceStruct));
                    break;
            }
            return retSize;
        }

        /// <summary>
        /// Entityタイプを返却します。
        /// </summary>
        /// <returns></returns>
        public override string GetEntityType()
        {
            return "GOTOSCREENBUTTON";
        }

        public override void SetPartsLinkData(ref PartsLinkDataSOBase partsLinkData, uint partsDataPtr)
        {
            // PartID and PartNo come from the header, so the link data carries the values last
            // read or set.
            base.SetPartsLinkData(ref partsLinkData, partsDataPtr, m_HeaderRangeStruct.PartID, m_HeaderRangeStruct.PartNo);
        }

        public override void SetCurrentMode(short currentMode)
        {
            // Only the header holds the mode in this class; the short widens to the int field.
            m_HeaderRangeStruct.CurrentMode = currentMode;
        }
        #endregion

        #region "Structures"
        public struct HEADERRANGE_STRUCT
        {
            public byte HeaderSize;
            public byte PartID;
            public short PartNo;
            public int CurrentMode;
            /// <summary>
            /// Every field is assigned before Marshal.SizeOf(this), since a struct constructor must
            /// assign all fields before using this. HeaderSize then becomes 8 (1 + 1 + 2 + 4 with
            /// sequential layout).
            /// </summary>
            public HEADERRANGE_STRUCT(bool dummy)
            {
                HeaderSize = 0;
                // A new header defaults to the change screen layout.
                PartID = (byte)PartsID.CHANGESCREENCOMMAND;
                PartNo = 0;
                CurrentMode = 0;
                HeaderSize = (byte)System.Runtime.InteropServices.Marshal.SizeOf(this);
            }
        }

        public struct CHANGESCREENACTIONDATA_RANGE_STRUCT
        {
            public ushort ScreenNo;
            public short Dummy;
            /// <summary>
            /// Defaults to screen number 1.
            /// </summary>
            public CHANGESCREENACTIONDATA_RANGE_STRUCT(bool dummy)
            {
                ScreenNo = 1;
                Dummy = 0;
            }
        }

        public struct OPENSCREENACTIONDATA_RANGE_STRUCT
        {
            public short DisplayPoint_X;
            public short DisplayPoint_Y;
            public short ScreenNo;
            /// <summary> ウィンドウ表示モードです。</summary>
            public byte Mode;
            /// <summary> 予約領域です。</summary>
            public byte Dummy;
            /// <summary>
            /// Starts at display point (0, 0), screen 1, mode 0.
            /// </summary>
            public OPENSCREENACTIONDATA_RANGE_STRUCT(bool dummy)
            {
                DisplayPoint_X = 0;
                DisplayPoint_Y = 0;
                ScreenNo = 1;
                Mode = 0;
                Dummy = 0;
            }
        }

        public struct CLOSESCREENACTIONDATA_RANGE_STRUCT
        {
            public byte ScreenType;
            public byte Mode;
            public short ScreenNo;
            /// <summary>
            /// Defaults to screen 1 with type and mode 0.
            /// </summary>
            public CLOSESCREENACTIONDATA_RANGE_STRUCT(bool dummy)
            {
                ScreenType = 0;
                ScreenNo = 1;
                Mode = 0;
            }
        }
        #endregion
    }
}
