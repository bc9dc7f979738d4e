/*
 * Converts a bit button part between its editor component, a PartObjectComponent carrying a
 * BitButtonCDC, and a binary record. The record takes one of two forms, chosen by the header's
 * part ID: 51 for a bit command and 52 for a move command. SetData fills the header and the
 * matching structs from the component; it picks 52 only when the action mode is W_R, and draws a
 * part number from a counter on the shared ScreenCountManager. GetData and
 * GetDataForMultiFunctionButton go the other way. Write and Read handle the header and then the
 * per-ID body in the same field order. GetSize sums those same pieces, and the other GetData
 * overload registers the part's devices in a read table.
 */
using System;

using System.Drawing;
using System.Runtime.InteropServices;

using WindOINV3;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindLDR.Globals;
using WindOINV3.Data;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Serialization.PartObjects;
using ScriptManager.ScriptCompiler;

namespace WindOINV3.Serialization.PartObjects
{
    /// <summary>
    /// Holds bit-command and move-command state side by side, but only the set matching
    /// m_HeaderRangeStruct.m_byPartID is written, read, copied or converted. The other set keeps
    /// its constructor defaults. The class declares its own m_HeaderRangeStruct, which hides the
    /// base class field of that name, so base.m_HeaderRangeStruct and this one are different data.
    /// </summary>
    internal class BitButtonSO : PDButtonSO
    {
        /// <summary>
        /// Header written ahead of either command body as 1 + 1 + 2 bytes. Write and Read rely on
        /// this field order.
        /// </summary>
        public struct HEADERRANGE_STRUCT
        {
            public byte m_byHeaderSize;
            public byte m_byPartID;     // キー操作ID
            public short m_nPartNo;

            /// <summary>
            /// The bool argument only selects this overload and its value is ignored. The part ID
            /// starts at 51, so a new part is a bit command until SetData switches it to 52.
            /// </summary>
            public HEADERRANGE_STRUCT(bool dummy)
            {
                this.m_byHeaderSize = 0;
                this.m_byPartID = 51;
                this.m_nPartNo = 0;

                // A struct constructor must assign every field before passing this to
                // Marshal.SizeOf, which is why the fields are zeroed first. Under sequential
                // layout, byte + byte + short measures 4, so the header size starts at 4.
                this.m_byHeaderSize = (byte)Marshal.SizeOf(this);
            }

            public HEADERRANGE_STRUCT(HEADERRANGE_STRUCT a_HeaderRangeStruct)
            {
                this = (HEADERRANGE_STRUCT) a_HeaderRangeStruct.MemberwiseClone();
            }
        }
        /// <summary>
        /// Current mode for part ID 51, kept as an int and written as four bytes. Move commands
        /// keep theirs as a short in m_HeaderRangeForMoveStruct.m_nCurrentMode instead.
        /// </summary>
        int m_iCurrentMode;
        HEADERRANGE_STRUCT m_HeaderRangeStruct;
        ACTIONDATARANGE1_STRUCT m_ActionDataRange1Struct;
        ACTIONDATARANGE2_STRUCT m_ActionDataRange2Struct;
        /// <summary>
        /// Target device of a bit command. SetBitCommandData fills it from the CDC's destination
        /// device, and GetData registers it in the read and write tables.
        /// </summary>
        DEVICE_STRUCT m_DestinationDeviceStruct;

        #region 移動コマンド操作用構造体
        /// <summary>
        /// Second header for part ID 52, written right after the main header. Its two shorts give
        /// Marshal.SizeOf 4, which SetData adds to the header size.
        /// </summary>
        public struct HEADERRANGE_FORMOVE_STRUCT
        {
            public short m_nCurrentMode;
            public short m_nRevisionNo;

            public HEADERRANGE_FORMOVE_STRUCT(bool dummy)
            {
                this.m_nCurrentMode = 0;
                this.m_nRevisionNo = 10;
            }

            public HEADERRANGE_FORMOVE_STRUCT(HEADERRANGE_FORMOVE_STRUCT a_HeaderRangeStruct)
            {
                this = (HEADERRANGE_FORMOVE_STRUCT) a_HeaderRangeStruct.MemberwiseClone();
            }
        }

        /// <summary>
        /// Four flag bytes of a move command. SetMoveCommandData sets bits in m_byActionMode, and
        /// the two transfer bytes default to 1.
        /// </summary>
        public struct MOVECOMMANDACTIONDATA_RANGE_STRUCT
        {
            public byte m_byActionMode;
            public byte m_bySourceDataTransfer;
            public byte m_byDestinationDataTransfer;
            public byte m_byDummy2;

            public MOVECOMMANDACTIONDATA_RANGE_STRUCT(bool dummy)
            {
                this.m_byActionMode = 0;
                this.m_bySourceDataTransfer = 1;
                this.m_byDestinationDataTransfer = 1;
                this.m_byDummy2 = 0;
            }

            public MOVECOMMANDACTIONDATA_RANGE_STRUCT(MOVECOMMANDACTIONDATA_RANGE_STRUCT a_MoveCommandActionDataRange)
            {
                this = (MOVECOMMANDACTIONDATA_RANGE_STRUCT) a_MoveCommandActionDataRange.MemberwiseClone();
            }
        }

        #endregion

        HEADERRANGE_FORMOVE_STRUCT m_HeaderRangeForMoveStruct;  // 移動操作データ構造体
        MOVECOMMANDACTIONDATA_RANGE_STRUCT m_MoveCommandActionDataRangeStruct;

        /// <summary>
        /// Source and destination of a move command. These two are converted to and from the CDC's
        /// device strings; the two reference devices below are serialized, but SetData sets only
        /// their Bit.
        /// </summary>
        DEVICE_STRUCT m_SourceDeviceInformationStruct;
        DEVICE_STRUCT m_DestinationDeviceInformationStruct;
        DEVICE_STRUCT m_ReferenceDeviceSourceStruct;    // 参照デバイス    移動元   1点目のデバイス   5点目のデバイス   8点目のデバイス
        DEVICE_STRUCT m_ReferenceDeviceDestinationStruct;   // 参照デバイス    移動先                          6点目のデバイス   9点目のデバイス

        /// <summary>
        /// Four flag bytes followed by two ints, 12 bytes in all. GetBitCommandData decodes it into
        /// an action mode, and SetBitCommandData encodes it back.
        /// </summary>
        public struct ACTIONDATARANGE1_STRUCT
        {
            public byte m_byActionMode;
            public byte m_byDummy1;
            public byte m_byDummy2;
            public byte m_byToggle;
            public int m_iOnData;
            public int m_iOffData;

            public ACTIONDATARANGE1_STRUCT(bool dummy)
            {
                this.m_byActionMode = 0;
                this.m_byDummy1 = 0;
                this.m_byDummy2 = 0;
                this.m_byToggle = 0;
                this.m_iOnData = 0;
                this.m_iOffData = 0;
            }

            public ACTIONDATARANGE1_STRUCT (ACTIONDATARANGE1_STRUCT a_ActionDataRange1Struct)
            {
                this = (ACTIONDATARANGE1_STRUCT) a_ActionDataRange1Struct.MemberwiseClone();
            }
        }

        /// <summary>
        /// Write flag plus three more bytes. Write emits exactly four bytes from it, indexing
        /// m_byDummy5Array at 0 and 1, so the array needs at least two elements; the (true)
        /// overload allocates two.
        /// </summary>
        public struct ACTIONDATARANGE2_STRUCT
        {
            public byte m_byWrite;
            public byte m_byDummy4;
            public byte[] m_byDummy5Array;

            public ACTIONDATARANGE2_STRUCT(bool dummy)
            {
                this.m_byWrite = 1;
                this.m_byDummy4 = 0;
                this.m_byDummy5Array = new byte[2];
            }

            /// <summary>
            /// Allocates a fresh two-byte array so the copy does not share the source's array. It
            /// reads indexes 0 and 1, so the source array must hold at least two bytes.
            /// </summary>
            private ACTIONDATARANGE2_STRUCT (ACTIONDATARANGE2_STRUCT a_ActionDataRange2Struct) 
            {
                this = (ACTIONDATARANGE2_STRUCT) a_ActionDataRange2Struct.MemberwiseClone();
                this.m_byDummy5Array = new byte[] {a_ActionDataRange2Struct.m_byDummy5Array [0], a_ActionDataRange2Struct.m_byDummy5Array [1]};
            }
        }

        /// <summary>
        /// Prepares an empty object to be filled by Read. Only range 2 is allocated, so
        /// ReadBitCommandData has an array to store into. The other structs stay zeroed, including
        /// a part ID of 0, until Read overwrites the header.
        /// </summary>
        public BitButtonSO(ScreenCountManager screenCountManager)
        {
            this.m_sPartsName = string.Empty;
            this.m_sComment = string.Empty;

            this.m_iCurrentMode = 0;
            
            this.m_ActionDataRange2Struct = new ACTIONDATARANGE2_STRUCT(true);

            this.ScreenCountManager = screenCountManager;
        }

        /// <summary>
        /// Every struct gets its defaults first because SetData, called last, writes into them and
        /// decides the part ID.
        /// </summary>
        public BitButtonSO(IComponent component, ScreenCountManager screenCountManager, bool isMulitButtonFlag = false, bool isPartLib = false)
            : base(component)
        {
            IsPartLibrary = isPartLib;
            // Set before SetData, which uses this flag to choose which name length goes into the
            // header size.
            this.SetIsMultiButtonFlag(isMulitButtonFlag);
            this.m_sPartsName = string.Empty;
            this.m_sComment = string.Empty;

            this.m_iCurrentMode = 0;

            this.m_HeaderRangeStruct = new HEADERRANGE_STRUCT(true);
            this.m_ActionDataRange1Struct = new ACTIONDATARANGE1_STRUCT(true);
            this.m_ActionDataRange2Struct = new ACTIONDATARANGE2_STRUCT(true);

            this.m_HeaderRangeForMoveStruct = new HEADERRANGE_FORMOVE_STRUCT(true);

            this.m_DestinationDeviceStruct = new DEVICE_STRUCT(true);
            this.m_SourceDeviceInformationStruct = new DEVICE_STRUCT(true);
            this.m_DestinationDeviceInformationStruct = new DEVICE_STRUCT(true);
            this.m_ReferenceDeviceSourceStruct = new DEVICE_STRUCT(true);
            this.m_ReferenceDeviceDestinationStruct = new DEVICE_STRUCT(true);

            this.m_HeaderRangeForMoveStruct = new HEADERRANGE_FORMOVE_STRUCT(true);
            this.m_MoveCommandActionDataRangeStruct = new MOVECOMMANDACTIONDATA_RANGE_STRUCT (true);

            this.ScreenCountManager = screenCountManager;

            this.SetData(component);
        }

        /// <summary>
        /// Copies the header first because its part ID decides which structs are copied; for an
        /// unknown ID only the header, names, mode and position come across. Struct assignment
        /// copies fields, but the range 2 array is a reference, so the original and the copy share
        /// that array.
        /// </summary>
        public BitButtonSO(BitButtonSO objBitButtonSO)
        {
            m_HeaderRangeStruct = objBitButtonSO.m_HeaderRangeStruct;
            this.m_sPartsName = objBitButtonSO.m_sPartsName;
            this.m_sComment = objBitButtonSO.m_sComment;

            this.m_iCurrentMode = objBitButtonSO.m_iCurrentMode;
            

            switch (this.m_HeaderRangeStruct.m_byPartID)
            {
                case 51:       // ビットボタン
                    this.m_ActionDataRange1Struct = objBitButtonSO.m_ActionDataRange1Struct;
                    this.m_ActionDataRange2Struct = objBitButtonSO.m_ActionDataRange2Struct;
                    this.m_DestinationDeviceStruct = objBitButtonSO.m_DestinationDeviceStruct;
                    break;
                case 52:           // 移動ボタン
                    this.m_HeaderRangeForMoveStruct = objBitButtonSO.m_HeaderRangeForMoveStruct;
                    this.m_MoveCommandActionDataRangeStruct = objBitButtonSO.m_MoveCommandActionDataRangeStruct;
                    this.m_SourceDeviceInformationStruct = objBitButtonSO.m_SourceDeviceInformationStruct;
                    this.m_DestinationDeviceInformationStruct = objBitButtonSO.m_DestinationDeviceInformationStruct;
                    this.m_ReferenceDeviceSourceStruct = objBitButtonSO.m_ReferenceDeviceSourceStruct;
                    this.m_ReferenceDeviceDestinationStruct = objBitButtonSO.m_ReferenceDeviceDestinationStruct;
                    break;
                default:
                    break;
            }

            this.m_ptLeftTop = objBitButtonSO.m_ptLeftTop;
            this.ScreenCountManager = objBitButtonSO.ScreenCountManager;
        }

        #region IDataSerializer 実装
        /// <summary>
        /// The base record is emitted only when the part is not inside a multi-function button. The
        /// header and the per-ID body follow it; for a part ID other than 51 or 52, only the header
        /// is written.
        /// </summary>
        public override void Write (ref BinaryWriterEx bw)
        {

            if (!this.IsMultiButtonFlag)
            {
                base.Write(ref bw);
            }

            
            bw.WriteByte (this.m_HeaderRangeStruct.m_byHeaderSize);
            bw.WriteByte(this.m_HeaderRangeStruct.m_byPartID);
            bw.WriteShort (this.m_HeaderRangeStruct.m_nPartNo);

            switch (this.m_HeaderRangeStruct.m_byPartID)
            {
                case 51:
                    WriteBitCommandData(ref bw);
                    break;
                case 52:
                    WriteMoveCommandData(ref bw);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The bit layout is an int mode, two strings, four flag bytes, the ON and OFF ints, the
        /// device, and four bytes of range 2. ReadBitCommandData and case 51 of GetSize must follow
        /// the same order.
        /// </summary>
        private void WriteBitCommandData(ref BinaryWriterEx bw)
        {
            bw.WriteInt(this.m_iCurrentMode);
            bw.WriteString(m_sPartsNameForPartsData2);

            // This local hides the field, so the second string slot is always written empty and
            // the field's value is never written here.
            string m_sPartsName = string.Empty;
            bw.WriteString(m_sPartsName);

            bw.WriteByte(this.m_ActionDataRange1Struct.m_byActionMode);
            bw.WriteByte(this.m_ActionDataRange1Struct.m_byDummy1);
            bw.WriteByte(this.m_ActionDataRange1Struct.m_byDummy2);
            bw.WriteByte(this.m_ActionDataRange1Struct.m_byToggle);

            bw.WriteInt(this.m_ActionDataRange1Struct.m_iOnData);
            bw.WriteInt(this.m_ActionDataRange1Struct.m_iOffData);

            this.WriteDeviceData(ref bw, this.m_DestinationDeviceStruct);

            bw.WriteByte(this.m_ActionDataRange2Struct.m_byWrite);
            bw.WriteByte(this.m_ActionDataRange2Struct.m_byDummy4);
            // These two array bytes plus the two above give the four bytes that GetSize counts for
            // range 2.
            bw.WriteByte(this.m_ActionDataRange2Struct.m_byDummy5Array[0]);
            bw.WriteByte(this.m_ActionDataRange2Struct.m_byDummy5Array[1]);
        }

        /// <summary>
        /// The move layout is two shorts, two strings, four flag bytes, then four devices.
        /// ReadMoveCommandData and case 52 of GetSize depend on this order.
        /// </summary>
        private void WriteMoveCommandData(ref BinaryWriterEx bw)
        {
            bw.WriteShort(this.m_HeaderRangeForMoveStruct.m_nCurrentMode);
            bw.WriteShort(this.m_HeaderRangeForMoveStruct.m_nRevisionNo);
            bw.WriteString(this.m_sPartsNameForPartsData2);
            string m_sPartsName = string.Empty;
            bw.WriteString(m_sPartsName);

            bw.WriteByte(this.m_MoveCommandActionDataRangeStruct.m_byActionMode);
            bw.WriteByte(this.m_MoveCommandActionDataRangeStruct.m_bySourceDataTransfer);
            bw.WriteByte(this.m_MoveCommandActionDataRangeStruct.m_byDestinationDataTransfer);
            bw.WriteByte(this.m_MoveCommandActionDataRangeStruct.m_byDummy2);

            this.WriteDeviceData(ref bw, this.m_SourceDeviceInformationStruct);
            this.WriteDeviceData(ref bw, this.m_DestinationDeviceInformationStruct);

            // The reference devices are written even though SetMoveCommandData only clears their
            // Bit; otherwise they keep what the constructor or Read left.
            this.WriteDeviceData(ref bw, this.m_ReferenceDeviceSourceStruct); 
            this.WriteDeviceData(ref bw, this.m_ReferenceDeviceDestinationStruct);
        }

        /// <summary>
        /// Reads the base record, then the header, whose part ID selects the body. For an unknown
        /// ID nothing past the header is consumed.
        /// </summary>
        public override void Read (ref BinaryReaderEx rw)
        {
            base.Read(ref rw);
            this.m_HeaderRangeStruct.m_byHeaderSize = rw.ReadByte();
            this.m_HeaderRangeStruct.m_byPartID = rw.ReadByte();
            this.m_HeaderRangeStruct.m_nPartNo = rw.ReadShort();

            switch (this.m_HeaderRangeStruct.m_byPartID)
            {
                case 51:
                    ReadBitCommandData(ref rw);
                    break;
                case 52:
                    ReadMoveCommandData(ref rw);
                    break;
                default:
                    break;
            }
        }

        private void ReadBitCommandData(ref BinaryReaderEx rw)
        {
            // ReadInt32 pairs with the WriteInt of the current mode, so both take four bytes.
            this.m_iCurrentMode = rw.ReadInt32();

            string sTempString = string.Empty;
            this.m_sPartsNameForPartsData2 = rw.ReadString();
            // Read only to move the stream past the second string slot; the value is discarded.
            sTempString = rw.ReadString();


            this.m_ActionDataRange1Struct.m_byActionMode = rw.ReadByte();
            this.m_ActionDataRange1Struct.m_byDummy1 = rw.ReadByte();
            this.m_ActionDataRange1Struct.m_byDummy2 = rw.ReadByte();
            this.m_ActionDataRange1Struct.m_byToggle = rw.ReadByte();
            this.m_ActionDataRange1Struct.m_iOnData = rw.ReadInt32();
            this.m_ActionDataRange1Struct.m_iOffData = rw.ReadInt32();
            this.m_DestinationDeviceStruct = this.ReadDeviceData(rw);

            this.m_ActionDataRange2Struct.m_byWrite = rw.ReadByte();
            this.m_ActionDataRange2Struct.m_byDummy4 = rw.ReadByte();
            // The byte is consumed even when there is no array, so the later reads stay aligned
            // with what Write emitted.
            if (this.m_ActionDataRange2Struct.m_byDummy5Array != null)
            {
                this.m_ActionDataRange2Struct.m_byDummy5Array[0] = rw.ReadByte();
            }
            else
            {
                rw.ReadByte();
            }
            if (this.m_ActionDataRange2Struct.m_byDummy5Array != null)
            {
                this.m_ActionDataRange2Struct.m_byDummy5Array[1] = rw.ReadByte();
            }
            else
            {
                rw.ReadByte();
            }
        }

        /// <summary>
        /// Mirrors WriteMoveCommandData field for field; the second string is again read and thrown
        /// away.
        /// </summary>
        private void ReadMoveCommandData(ref BinaryReaderEx rw)
        {
            this.m_HeaderRangeForMoveStruct.m_nCurrentMode = rw.ReadShort();
            this.m_HeaderRangeForMoveStruct.m_nRevisionNo = rw.ReadShort();
            this.m_sPartsNameForPartsData2 = string.Empty;
            this.m_sPartsNameForPartsData2 = rw.ReadString();
            string sTempString = string.Empty;
            sTempString = rw.ReadString();

            this.m_MoveCommandActionDataRangeStruct.m_byActionMode = rw.ReadByte();
            this.m_MoveCommandActionDataRangeStruct.m_bySourceDataTransfer = rw.ReadByte();
            this.m_MoveCommandActionDataRangeStruct.m_byDestinationDataTransfer = rw.ReadByte();
            this.m_MoveCommandActionDataRangeStruct.m_byDummy2 = rw.ReadByte();

            this.m_SourceDeviceInformationStruct = this.ReadDeviceData(rw);
            this.m_DestinationDeviceInformationStruct = this.ReadDeviceData(rw);

            this.m_ReferenceDeviceSourceStruct = this.ReadDeviceData(rw);
            this.m_ReferenceDeviceDestinationStruct = this.ReadDeviceData(rw);
        }

        /// <summary>
        /// Adds up the same pieces Write emits for the current part ID. With base size B, aligned
        /// name length N and aligned empty-string length E, case 51 gives B + 4 + 4 + N + E + 12 +
        /// 4 + device size. An unknown ID returns 0, not even the base size.
        /// </summary>
        public override uint GetSize()
        {
            uint uSize = 0;
            string sTempString = string.Empty;

            switch (this.m_HeaderRangeStruct.m_byPartID)
            {
                case 51:
                    uSize = (uint)((base.GetSize ())
                        + Marshal.SizeOf(this.m_HeaderRangeStruct)
                        + Marshal.SizeOf(this.m_iCurrentMode)
                        + Helper.Get4nAlignedTextLength(this.m_sPartsNameForPartsData2)
                        + Helper.Get4nAlignedTextLength(sTempString)
                        + Marshal.SizeOf(this.m_ActionDataRange1Struct)
                        + 4     // ACTIONDATARANGE2_STRUCT　の要素はデータpart 図　で　２　バイトだが16ビットcpu　のため、アライメントも入れて4バイトになっている。
                              // 但し実データとしての、出力時は2バイト出力
                        + Marshal.SizeOf(this.m_DestinationDeviceStruct)
                                            );
                    break;
                case 52:
                    // Case 52 gives B + 4 + 4 + N + E + 4, plus four device sizes.
                    uSize = (uint)((base.GetSize ())
                        + Marshal.SizeOf (this.m_HeaderRangeStruct)
                        + Marshal.SizeOf (this.m_HeaderRangeForMoveStruct)
                        + Helper.Get4nAlignedTextLength(this.m_sPartsNameForPartsData2)
                        + Helper.Get4nAlignedTextLength (sTempString)
                        + Marshal.SizeOf (this.m_MoveCommandActionDataRangeStruct)
                        + Marshal.SizeOf (this.m_SourceDeviceInformationStruct)
                        + Marshal.SizeOf (this.m_DestinationDeviceInformationStruct)
                        + Marshal.SizeOf (this.m_ReferenceDeviceSourceStruct)
                        + Marshal.SizeOf (this.m_ReferenceDeviceDestinationStruct));

                    break;
                default:
                    break;
            }
            return uSize;
        }
        #endregion

        #region IConverter 実装
        /// <summary>
        /// Builds the editor component for a standalone button. The entity ID is pre-incremented on
        /// the shared manager, so the first bit button gets 1 and later parts keep counting.
        /// </summary>
        public override IComponent GetData (ScreenCountManager screenCountManager)
        {
            this.ScreenCountManager = screenCountManager;
            ScreenCountManager objScreenCountManager = screenCountManager;

            LayerOrderFrontBack layerFlg;

            this.EntityId = ++objScreenCountManager.BitButtonCounter;
            PartObjectComponent lineComponent = new PartObjectComponent(this.EntityId, "BITBUTTON");

            // Both casts view the same partDataCDC object, so settings made through either one
            // land on the same CDC; an as-cast yields null if the type does not match.
            PartLabelCDC pPartDataCDC = lineComponent.partDataCDC as PartLabelCDC;
            BitButtonCDC bitButtonCDC = lineComponent.partDataCDC as BitButtonCDC;
            // Part-library backups are restored before the base GetData fills geometry and layer.
            this.GetBackupDeviceDataForPartLibrary(bitButtonCDC);

            this.GetData(ref pPartDataCDC, out layerFlg);
            lineComponent.LayerOrder = layerFlg;
            lineComponent.partDataCDC.EntityType = eEntityType.E_BITBUTTON;
            lineComponent.partDataCDC.PartName = this.m_sPartsName;
            lineComponent.partDataCDC.Comment = this.m_sComment;

            switch (this.m_HeaderRangeStruct.m_byPartID)
            {
                case 51:       // ビットボタン      51　の 1を設定
                    GetBitCommandData(ref bitButtonCDC);
                    // For ID 51 the mode comes from the int field; for ID 52 it comes from the
                    // move header's short.
                    lineComponent.partDataCDC.CurrentMode = GetCurrentMode(Convert.ToInt16(m_iCurrentMode));
                    break;
                case 52:           //移動ボタン       52　の2を設定
                    GetMoveCommandData(ref bitButtonCDC);
                    bitButtonCDC.CurrentMode = GetCurrentMode(this.m_HeaderRangeForMoveStruct.m_nCurrentMode);
                    break;
                default:
                    break;
            }

            // A standalone button has no multi-function mode, unlike
            // GetDataForMultiFunctionButton.
            bitButtonCDC.ActionModeForMultiFunction = eActionMode.NONE;
            lineComponent.StartPoint = new Point(pPartDataCDC.ptStart.X, pPartDataCDC.ptStart.Y);
            lineComponent.EndPoint = new Point(pPartDataCDC.ptEnd.X, pPartDataCDC.ptEnd.Y);
            return lineComponent;
        }

        /// <summary>
        /// Forces ActionMode to W_R, which is the value SetData checks before choosing part ID 52,
        /// so a move button stays a move button after a round trip. The device strings come from
        /// SerializationManager, using different access strings for source and destination.
        /// </summary>
        private void GetMoveCommandData(ref BitButtonCDC bitButtonCDC)
        {
            bitButtonCDC.SourceDataTransfer = this.m_MoveCommandActionDataRangeStruct.m_bySourceDataTransfer;
            bitButtonCDC.ActionMode = eActionMode.W_R;
            var cdc = new CRegisteredDeviceCDC();
            cdc.m_nBit = (short)this.m_SourceDeviceInformationStruct.Bit;
            cdc.m_byDeviceID = this.m_SourceDeviceInformationStruct.DeviceID;
            cdc.m_byPortNo = this.m_SourceDeviceInformationStruct.PortNo;
            cdc.m_dwAddress = (int)this.m_SourceDeviceInformationStruct.Address;
            bitButtonCDC.SSourceDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(this.m_SourceDeviceInformationStruct, "BIT_R_RW");

            var desDevice = new CRegisteredDeviceCDC();
            desDevice.m_nBit = (short)this.m_DestinationDeviceInformationStruct.Bit;
            desDevice.m_byDeviceID = this.m_DestinationDeviceInformationStruct.DeviceID;
            desDevice.m_byPortNo = this.m_DestinationDeviceInformationStruct.PortNo;
            desDevice.m_dwAddress = (int)this.m_DestinationDeviceInformationStruct.Address;
            bitButtonCDC.SDestinationDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(this.m_DestinationDeviceInformationStruct, "BIT_RW");
        }

        /// <summary>
        /// The checks run in order, so the first match wins. With bit 5 clear, an ON value of 0
        /// gives MOMENTARY, and an ON value of 1 gives BIT_ON or TOGGLE depending on the toggle
        /// byte. With bit 5 set, view-mode bit 2 chooses between ALTERNATE and RESET. For example,
        /// OnData 1, bit 5 clear and Toggle 1 gives TOOGLE. Any ON value other than 0 or 1 leaves
        /// ActionMode unchanged.
        /// </summary>
        private void GetBitCommandData(ref BitButtonCDC bitButtonCDC)
        {
            if ((0 == this.m_ActionDataRange1Struct.m_iOnData) &&
                (false == BitOperations.GetBitAtPosition((ushort)this.m_ActionDataRange1Struct.m_byActionMode, 5)))
            {
                bitButtonCDC.ActionMode = eActionMode.E_MOMENTARY;
            }
            else if ((1 == this.m_ActionDataRange1Struct.m_iOnData) &&
                (false == BitOperations.GetBitAtPosition((ushort)this.m_ActionDataRange1Struct.m_byActionMode, 5)) &&
                (0 == this.m_ActionDataRange1Struct.m_byToggle))
            {
                bitButtonCDC.ActionMode = eActionMode.E_SET;
            }
            else if ((1 == this.m_ActionDataRange1Struct.m_iOnData) &&
                (false == BitOperations.GetBitAtPosition((ushort)this.m_ActionDataRange1Struct.m_byActionMode, 5)) &&
                (1 == this.m_ActionDataRange1Struct.m_byToggle))
            {
                bitButtonCDC.ActionMode = eActionMode.E_TOGGLE;
            }
            else if ((1 == this.m_ActionDataRange1Struct.m_iOnData) &&
                (BitOperations.GetBitAtPosition((ushort)this.z.m_byActionOrViewMode, 2)))
            {
                // Reached with OnData 1 only when bit 5 is set, or when the toggle byte is neither
                // 0 nor 1. Bit 2 of z.m_byActionOrViewMode then picks ALTERNATE when set and RESET
                // when clear.
                bitButtonCDC.ActionMode = eActionMode.E_ALTERNATE;
            }
            else if ((1 == this.m_ActionDataRange1Struct.m_iOnData) &&
                (false == BitOperations.GetBitAtPosition((ushort)this.z.m_byActionOrViewMode, 2)))
            {
                bitButtonCDC.ActionMode = eActionMode.E_RESET;
            }

            // Done for every decoded mode, including when no branch above matched.
            bitButtonCDC.SDestinationDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(this.m_DestinationDeviceStruct, "BIT_RW");
            bitButtonCDC.Write = this.m_ActionDataRange2Struct.m_byWrite;
        }

        /// <summary>
        /// Steps run in order: base data, header size, per-mode body, part number, then
        /// part-library backup. The part ID keeps its constructor value of 51 unless the mode is
        /// W_R, and an action mode outside the listed cases leaves the body structs unchanged.
        /// </summary>
        public override void SetData (IComponent component)
        {
            BitButtonCDC pBitButtonCDC = (component as PartObjectComponent).partDataCDC as BitButtonCDC;
            PartLabelCDC pPartDataCDC = (component as PartObjectComponent).partDataCDC as PartLabelCDC;

            // Runs first because the base fills name fields that the size calculation below
            // measures.
            this.SetData(ref pPartDataCDC, component.LayerOrder);

            string sTempName = string.Empty;
            int iSize = 0;
            if (this.IsMultiButtonFlag)
            {
                iSize = Helper.Get4nAlignedTextLength(this.m_sPartsName);
            }
            else
            {
                iSize = Helper.Get4nAlignedTextLength(this.m_sPartsNameForPartsData2);
            }
            // The size is the 4-byte header, the aligned name length and the aligned empty-string
            // length. The byte cast keeps only the low 8 bits of the total.
            this.m_HeaderRangeStruct.m_byHeaderSize = (byte)(Marshal.SizeOf(this.m_HeaderRangeStruct) +iSize + Helper.Get4nAlignedTextLength(sTempName));

            switch (pBitButtonCDC.ActionMode)
            {
                case eActionMode.E_SET:
                case eActionMode.E_RESET:
                case eActionMode.E_ALTERNATE:
                case eActionMode.E_MOMENTARY:
                case eActionMode.E_TOGGLE:
                    // The extra 4 bytes are the int current mode that WriteBitCommandData puts
                    // after the header.
                    this.m_HeaderRangeStruct.m_byHeaderSize += 4;
                    SetBitCommandData(ref pBitButtonCDC);
                    // The enum is stored as its hash code, and GetCurrentMode turns the number
                    // back into a mode when the part is read.
                    this.m_iCurrentMode = pBitButtonCDC.CurrentMode.GetHashCode();
                    break;
                case eActionMode.W_R:
                    // The header grows by the 4-byte move header that WriteMoveCommandData emits.
                    this.m_HeaderRangeStruct.m_byHeaderSize += (byte)Marshal.SizeOf(this.m_HeaderRangeForMoveStruct);
                    this.m_HeaderRangeStruct.m_byPartID = 52;
                    this.SetMoveCommandData(ref pBitButtonCDC);
                    this.m_HeaderRangeForMoveStruct.m_nCurrentMode = (short)pBitButtonCDC.CurrentMode.GetHashCode();
                    break;
                default:
                    break;
            }

            switch (this.m_HeaderRangeStruct.m_byPartID)
            {
                case 51:
                    // Bit and move commands are numbered from separate counters on the shared
                    // manager. Pre-increment makes the first of each kind 1, and the cast to short
                    // keeps only the low 16 bits.
                    this.m_HeaderRangeStruct.m_nPartNo = (short)++this.ScreenCountManager.WriteCommandSerialNo;
                    break;
                case 52:
                    this.m_HeaderRangeStruct.m_nPartNo = (short)++this.ScreenCountManager.MoveCommandSerialNo;
                    break;
                default:
                    break;
            }

            // Runs after everything else so the part-library backup reflects the finished CDC.
            this.SetBackupDeviceDataForPartLibrary(pPartDataCDC);
        }

        /// <summary>
        /// Clears bits 0 and 1 and sets bits 2 and 7 of the action byte, leaving the other bits as
        /// they were.
        /// </summary>
        private void SetMoveCommandData(ref BitButtonCDC l_pBitButtonCDC)
        {
            BitOperations.SetBitAtPosition(ref this.m_MoveCommandActionDataRangeStruct.m_byActionMode, 0, false);
            BitOperations.SetBitAtPosition(ref this.m_MoveCommandActionDataRangeStruct.m_byActionMode, 1, false);
            BitOperations.SetBitAtPosition(ref this.m_MoveCommandActionDataRangeStruct.m_byActionMode, 2, true);     // データムーブ設定
            BitOperations.SetBitAtPosition(ref this.m_MoveCommandActionDataRangeStruct.m_byActionMode, 7, true);

            this.m_MoveCommandActionDataRangeStruct.m_bySourceDataTransfer = l_pBitButtonCDC.SourceDataTransfer;
            // Both transfer bytes take the CDC's SourceDataTransfer value.
            this.m_MoveCommandActionDataRangeStruct.m_byDestinationDataTransfer = l_pBitButtonCDC.SourceDataTransfer;

            SerializationManager.Default.GetDeviceInfo(l_pBitButtonCDC.SSourceDevice, ref this.m_SourceDeviceInformationStruct);
            SerializationManager.Default.GetDeviceInfo(l_pBitButtonCDC.SDestinationDevice, ref this.m_DestinationDeviceInformationStruct);

            this.m_ReferenceDeviceSourceStruct.Bit = 0;
            this.m_ReferenceDeviceDestinationStruct.Bit = 0;
        }

        /// <summary>
        /// Encodes the mode so GetBitCommandData can decode it again. For example, E_TOGGLE sets
        /// OnData 1 and toggle 1 with bit 5 clear, which decodes through the third branch.
        /// E_ALTERNATE sets bit 5 and OnData 1 here and bit 2 below, which decodes through the
        /// fourth branch. E_SET leaves the toggle byte as it was, which is 0 from the constructor.
        /// </summary>
        private void SetBitCommandData(ref BitButtonCDC l_pBitButtonCDC)
        {
            switch (l_pBitButtonCDC.ActionMode)
            {
                case eActionMode.E_SET:
                    BitOperations.SetBitAtPosition(ref this.m_ActionDataRange1Struct.m_byActionMode, 5, false);
                    this.m_ActionDataRange1Struct.m_iOnData = 1;
                    break;
                case eActionMode.E_TOGGLE:
                    BitOperations.SetBitAtPosition(ref this.m_ActionDataRange1Struct.m_byActionMode, 5, false);
                    this.m_ActionDataRange1Struct.m_iOnData = 1;
                    this.m_ActionDataRange1Struct.m_byToggle = 1;
                    break;
                case eActionMode.E_MOMENTARY:
                    BitOperations.SetBitAtPosition(ref this.m_ActionDataRange1Struct.m_byActionMode, 5, false);
                    this.m_ActionDataRange1Struct.m_iOnData = 0;
                    break;
                case eActionMode.E_ALTERNATE:       // 反転
                case eActionMode.E_RESET:         // 点灯
                    BitOperations.SetBitAtPosition(ref this.m_ActionDataRange1Struct.m_byActionMode, 5, true);
                    this.m_ActionDataRange1Struct.m_iOnData = 1;
                    break;
                default:
                    break;
            }
            // Bits 6 and 7 are set for every mode, including unlisted ones.
            BitOperations.SetBitAtPosition(ref this.m_ActionDataRange1Struct.m_byActionMode, 6, true);
            BitOperations.SetBitAtPosition(ref this.m_ActionDataRange1Struct.m_byActionMode, 7, true);

            // View-mode bit 2 in the base data is what separates E_ALTERNATE from E_RESET when
            // the mode is decoded.
            switch (l_pBitButtonCDC.ActionMode)
            {
                // W_R is listed here, but SetData only calls this method for the five bit modes.
                case eActionMode.E_SET:
                case eActionMode.E_MOMENTARY:
                case eActionMode.E_TOGGLE:
                case eActionMode.E_RESET:
                case eActionMode.W_R:
                    BitOperations.SetBitAtPosition(ref this.z.m_byActionOrViewMode, 2, false);
                    break;
                case eActionMode.E_ALTERNATE:
                    BitOperations.SetBitAtPosition(ref this.z.m_byActionOrViewMode, 2, true);
                    break;
                default:
                    break;
            }

            BitOperations.SetBitAtPosition(ref this.m_ActionDataRange1Struct.m_byActionMode, 4, true);       // オン時動作を設定してから.....
            SerializationManager.Default.GetDeviceInfo(l_pBitButtonCDC.SDestinationDevice, ref this.m_DestinationDeviceStruct);
            this.m_ActionDataRange2Struct.m_byWrite = l_pBitButtonCDC.Write;
        }

        /// <summary>
        /// Fills two link records for the part. The first points at the base data at
        /// a_uiPartsDataPtr. The second points just past it, where this part's header begins: with
        /// a pointer of 100 and a base size of 40, the second record gets 140.
        /// </summary>
        public override void SetPartsLinkData (ref PartsLinkData a_pPartsLinkData, uint a_uiPartsDataPtr)
        {
            // LINK_TYPE_BASIC_DATA_HEAD
            a_pPartsLinkData.m_PartsLinkData1Struct.m_byLinkType = 16;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_byPartID = 7;
            // Uses the base class's header part number, not the number SetData assigned to this
            // class's header.
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nPartNo = base.m_HeaderRangeStruct.m_nPartNo;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nDisplayPointX = (short)this.m_ptLeftTop.X;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nDisplayPointY = (short)this.m_ptLeftTop.Y;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_iPartDataPointer = a_uiPartsDataPtr;

            a_uiPartsDataPtr += base.GetSize();

            // LINK_TYPE_BIT_COMMAND
            a_pPartsLinkData.m_PartsLinkData2Struct.m_byLinkType = 0x30;
            // Part ID and number come from this class's header, so they reflect SetData's choice
            // of 51 or 52.
            a_pPartsLinkData.m_PartsLinkData2Struct.m_byPartID = this.m_HeaderRangeStruct.m_byPartID;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nPartNo = this.m_HeaderRangeStruct.m_nPartNo;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nDisplayPointX = (short)this.m_ptLeftTop.X;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nDisplayPointY = (short)this.m_ptLeftTop.Y;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_iPartDataPointer = a_uiPartsDataPtr;
        }


        /// <summary>
        /// Passes only the label CDC to the base. Unlike SetData, it does not touch this class's
        /// header, structs or part number.
        /// </summary>
        public void SetDataForMultiFunctionButton(IComponent component)
        {
            PartLabelCDC pPartDataCDC = (component as PartObjectComponent).partDataCDC as PartLabelCDC;
            this.SetDataForMultiFunctionButton(ref pPartDataCDC);
        }

        /// <summary>
        /// Registers the part's devices for reading and writing. The steps after the switch run for
        /// every part ID, using whatever values the unused structs hold.
        /// </summary>
        public override void GetData(ReadTableSO readTableSO)
        {
            
            switch (this.m_HeaderRangeStruct.m_byPartID)
            {
                case 51:       // ビットボタン      51
                       // In the SAMEASSET mode the device is registered with a fixed write value
                       // of 1; otherwise the part's own write byte is used.
                       if(this.GetCurrentMode(Convert.ToInt16(this.m_iCurrentMode)) == eCurrentMode.SAMEASSET)
                        {
                            this.AddDeviceToReadTable(this.m_DestinationDeviceStruct, readTableSO, false, 1, false);
                            this.AddDeviceToWriteTable(this.m_DestinationDeviceStruct, readTableSO, 1);
                        }
                        else
                        {
                            this.AddDeviceToReadTable(this.m_DestinationDeviceStruct, readTableSO, false, this.m_ActionDataRange2Struct.m_byWrite, false);
                            this.AddDeviceToWriteTable(this.m_DestinationDeviceStruct, readTableSO, this.m_ActionDataRange2Struct.m_byWrite);
                        }
                    break;
                case 52:           //移動ボタン       52
                    // A move command always registers its destination with 1 in both tables.
                    this.AddDeviceToReadTable(this.m_DestinationDeviceInformationStruct, readTableSO, false, 1, false);
                    this.AddDeviceToWriteTable(this.m_DestinationDeviceInformationStruct, readTableSO, 1);
                    break;
                default:
                    break;
            }

            // Same test as the E_TOGGLE branch of GetBitCommandData, so only toggle buttons get
            // this extra read entry for their target.
            if ((1 == this.m_ActionDataRange1Struct.m_iOnData) &&
                (false == BitOperations.GetBitAtPosition((ushort)this.m_ActionDataRange1Struct.m_byActionMode, 5)) &&
                (1 == this.m_ActionDataRange1Struct.m_byToggle))
            {
                this.AddDeviceToReadTable(this.m_DestinationDeviceStruct, readTableSO, true, 1, false);
            }

            this.AddDeviceToReadTable(this.m_ReferenceDeviceStruct, readTableSO, true, 1, false);

            // The source transfer byte is passed where the bit branch passes its write byte.
            this.AddDeviceToReadTable(this.m_SourceDeviceInformationStruct, readTableSO, true, this.m_MoveCommandActionDataRangeStruct.m_bySourceDataTransfer, false);

            // Trigger and visibility condition devices are added after the part's own devices.
            objTriggerConditionManagerSO.SetTriggerDeviceDataForReadTable(readTableSO);

            objTriggerConditionManagerSO.SetVisibleTriggerDeviceDataForReadTable(readTableSO);
        }
        /// <summary>
        /// Builds the component for a button inside a multi-function button. Its entity ID comes
        /// from BitWriteCommandCounter instead of BitButtonCounter.
        /// </summary>
        public IComponent GetDataForMultiFunctionButton(ScreenCountManager screenCountManager)
        {
            this.ScreenCountManager = screenCountManager;
            ScreenCountManager objScreenCountManager = screenCountManager;

            this.EntityId = ++objScreenCountManager.BitWriteCommandCounter;
            PartObjectComponent lineComponent = new PartObjectComponent(this.EntityId, "BITBUTTON");

            PartLabelCDC pPartDataCDC = lineComponent.partDataCDC as PartLabelCDC;
            BitButtonCDC bitButtonCDC = lineComponent.partDataCDC as BitButtonCDC;
            // Restores part-library data the same way GetBackupDeviceDataForPartLibrary does,
            // before the base fills the CDC.
            if (this.IsPartLibrary)
            {
                this.GetKeepDeviceForPartLibrary(this, ref pPartDataCDC.KeepDeviceData);
                pPartDataCDC.InputConditionData = this.objTriggerConditionManagerSO.GetInputConditionDataFirPartLibBackup();
                pPartDataCDC.VisibleConditionData = this.objTriggerConditionManagerSO.GetVisibleConditionDataFirPartLibBackup();
            }

            this.GetDataForMultiFunctionButton(ref pPartDataCDC);
            pPartDataCDC.EntityType = eEntityType.E_BITBUTTON;

            switch (this.m_HeaderRangeStruct.m_byPartID)
            {
                case 51:       // ビットボタン      51　の 1を設定
                    GetBitCommandData(ref bitButtonCDC);
                    pPartDataCDC.CurrentMode = GetCurrentMode(Convert.ToInt16(m_iCurrentMode));
                    break;
                case 52:           //移動ボタン       52　の2を設定
                    GetMoveCommandData(ref bitButtonCDC);
                    pPartDataCDC.CurrentMode = GetCurrentMode(this.m_HeaderRangeForMoveStruct.m_nCurrentMode);
                    break;
                default:
                    break;
            }

            // Bit 2 of z.m_byActionOrViewMode, which SetBitCommandData sets only for E_ALTERNATE,
            // picks BIT_INVERSE when set and BIT_ON_2 when clear.
            if (BitOperations.GetBitAtPosition((ushort)this.z.m_byActionOrViewMode, 2))
            {
                pPartDataCDC.ActionModeForMultiFunction = eActionMode.BIT_INVERSE;
            }
            else if (!BitOperations.GetBitAtPosition((ushort)this.z.m_byActionOrViewMode, 2))
            {
                pPartDataCDC.ActionModeForMultiFunction = eActionMode.BIT_ON_2;
            }

            lineComponent.StartPoint = new Point(pPartDataCDC.ptStart.X, pPartDataCDC.ptStart.Y);
            lineComponent.EndPoint = new Point(pPartDataCDC.ptEnd.X, pPartDataCDC.ptEnd.Y);
            // A layer flag of 1 maps to the front layer, and any other value to the back.
            lineComponent.LayerOrder = (this.z.layerFlg == 1 ? LayerOrderFrontBack.FRONT_LAYER : LayerOrderFrontBack.BACK_LAYER);

            return lineComponent;
        }

        /// <summary>
        /// Forwards the component's label CDC to the base overload that takes a reference.
        /// </summary>
        public void SetNameForMultiFunctionButton(IComponent component)
        {
            PartLabelCDC pPartDataCDC = (component as PartObjectComponent).partDataCDC as PartLabelCDC;
            this.SetNameForMultiFunctionButton(ref pPartDataCDC);
        }

        /// <summary>
        /// Stores conditions and keep devices only for part-library parts, and skips the part
        /// library's first save. GetBackupDeviceDataForPartLibrary reads them back.
        /// </summary>
        public override void SetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        {
            if (this.IsPartLibrary)
            {
                if (!cdc.IsPartLibFirstSave)
                {
                    this.objTriggerConditionManagerSO.SetInputConditionDataFirPartLibBackup(cdc.InputConditionData);
                    this.objTriggerConditionManagerSO.SetVisibleConditionDataFirPartLibBackup(cdc.VisibleConditionData);
                    this.SetKeepDeviceForPartLibrary(this, cdc.KeepDeviceData);
                }
            }
        }

        /// <summary>
        /// Inverse of SetBackupDeviceDataForPartLibrary: copies the stored keep devices and
        /// conditions back into the CDC for part-library parts only.
        /// </summary>
        public override void GetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        {
            if (this.IsPartLibrary)
            {
                this.GetKeepDeviceForPartLibrary(this, ref cdc.KeepDeviceData);
                cdc.InputConditionData = this.objTriggerConditionManagerSO.GetInputConditionDataFirPartLibBackup();
                cdc.VisibleConditionData = this.objTriggerConditionManagerSO.GetVisibleConditionDataFirPartLibBackup();
            }
        }
        #endregion
    }
}
