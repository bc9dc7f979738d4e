/*
 * Serializes a print command part as a sequence of pieces: the PDContact2SO record, then trigger
 * condition data, then a header with size, part ID, part number and mode, then the parts name and
 * comment strings, and finally an eight-byte action block. Read, Write and GetSize walk these
 * pieces in the same order, so they must change together. GetData turns the stored values into a
 * PartObjectComponent carrying a PrintCommandCDC. The SetData overloads go the other way, and each
 * call takes the next print serial number from the ScreenCountManager. SetPartsLinkData then
 * describes the part as two link entries pointing into the written data.
 */
using System.Drawing;
using System.Runtime.InteropServices;
using WindLDR.Globals;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;

namespace WindOINV3.Serialization.PartObjects
{
    class PrintCommandSO : PDContact2SO
    {
        /// <summary>
        /// Eight-byte header under sequential layout: two bytes, a short and an int, with no
        /// padding between them.
        /// </summary>
        public struct HEADERRANGE_STRUCT
        {
            public byte byHeaderSize;
            public byte byPartID;
            public short nPartNo;
            public int iCurrentMode;

            /// <summary>
            /// byHeaderSize is set to the struct size only after every field is assigned, because
            /// C# does not allow using this in a struct constructor before that. SetData later
            /// replaces it with the larger size from GetHeadRangeSize.
            /// </summary>
            public HEADERRANGE_STRUCT(bool dummy)
            {
                this.byHeaderSize = 0;
                this.byPartID = WindOINV3.Common.Enums.SerializationConstants.PARTS_LINK_DATA_PRINT;
                this.nPartNo = 0;
                this.iCurrentMode = 0;
                byHeaderSize = (byte)Marshal.SizeOf(this);
            }

            public HEADERRANGE_STRUCT(HEADERRANGE_STRUCT a_HeaderRangeStruct)
            {
                this = (HEADERRANGE_STRUCT)a_HeaderRangeStruct.MemberwiseClone();
            }
        }
        /// <summary>
        /// Action block of two bytes, a short and four more bytes, eight bytes in all, which
        /// GetSize counts through Marshal.SizeOf.
        /// </summary>
        public struct ACTIONDATARANGE_STRUCT
        {
            public byte byPrintType;
            public byte byDate;
            public short iDummy;
            public byte byPrintDevice;
            public byte byDummy1;
            public byte byDummy2;
            public byte byDummy3;
            public ACTIONDATARANGE_STRUCT(bool dummy)
            {
                this.byPrintType = 0;
                this.byDate = 0;
                this.iDummy = 0;
                this.byPrintDevice = 0;
                this.byDummy1 = 0;
                this.byDummy2 = 0;
                this.byDummy3 = 0;
            }

            public ACTIONDATARANGE_STRUCT(ACTIONDATARANGE_STRUCT ActionDataRangeStruct)
            {
                this = (ACTIONDATARANGE_STRUCT)ActionDataRangeStruct.MemberwiseClone();
            }
        }
        private HEADERRANGE_STRUCT HeaderRangeStruct;
        private ACTIONDATARANGE_STRUCT ActionDataRangeStruct;

        public PrintCommandSO(ScreenCountManager screenCountManager)
        {
            this.InitializeMemberVariables();
            this.ScreenCountManager = screenCountManager;
        }

        /// <summary>
        /// IsPartLibrary is set before SetData runs, because SetData ends in
        /// SetBackupDeviceDataForPartLibrary, which checks it.
        /// </summary>
        public PrintCommandSO(IComponent component, ScreenCountManager screenCountManager, bool isPartLib = false)
            : base(component)
        {
            this.IsPartLibrary = isPartLib;
            this.InitializeMemberVariables();
            this.ScreenCountManager = screenCountManager;
            this.SetData((IComponent)component);
        }

        public PrintCommandSO(PrintCommandSO objPrintCommandSO)
        {
            this.HeaderRangeStruct = objPrintCommandSO.HeaderRangeStruct;
            this.m_sPartsName = objPrintCommandSO.m_sPartsName;
            this.m_sComment = objPrintCommandSO.m_sComment;
            this.ActionDataRangeStruct = objPrintCommandSO.ActionDataRangeStruct;
            this.m_ptLeftTop = objPrintCommandSO.m_ptLeftTop;
            this.ScreenCountManager = objPrintCommandSO.ScreenCountManager;
        }

        /// <summary>
        /// Reads in exactly the order Write emits: base record, trigger data, header fields, the
        /// two strings, then the action block.
        /// </summary>
        public override void Read(ref BinaryReaderEx rw)
        {
            base.Read(ref rw);
            this.objTriggerConditionManagerSO.ReadTriggerData(ref rw);
            this.HeaderRangeStruct.byHeaderSize = rw.ReadByte();
            this.HeaderRangeStruct.byPartID = rw.ReadByte();
            this.HeaderRangeStruct.nPartNo = rw.ReadShort();
            this.HeaderRangeStruct.iCurrentMode = rw.ReadInt32();
            this.m_sPartsName = rw.ReadString();
            this.m_sComment = rw.ReadString();
            this.ActionDataRangeStruct.byPrintType = rw.ReadByte();
            this.ActionDataRangeStruct.byDate = rw.ReadByte();
            this.ActionDataRangeStruct.iDummy = rw.ReadShort();
            this.ActionDataRangeStruct.byPrintDevice = rw.ReadByte();
            this.ActionDataRangeStruct.byDummy1 = rw.ReadByte();
            this.ActionDataRangeStruct.byDummy2 = rw.ReadByte();
            this.ActionDataRangeStruct.byDummy3 = rw.ReadByte();
        }

        public override void Write(ref BinaryWriterEx bw)
        {
            base.Write(ref bw);
            this.objTriggerConditionManagerSO.WriteTriggerData(ref bw);
            bw.WriteByte(this.HeaderRangeStruct.byHeaderSize);
            bw.WriteByte(this.HeaderRangeStruct.byPartID);
            bw.WriteShort(this.HeaderRangeStruct.nPartNo);
            bw.WriteInt(this.HeaderRangeStruct.iCurrentMode);
            bw.WriteString(this.m_sPartsName);
            bw.WriteString(this.m_sComment);
            bw.WriteByte(this.ActionDataRangeStruct.byPrintType);
            bw.WriteByte(this.ActionDataRangeStruct.byDate);
            bw.WriteShort(this.ActionDataRangeStruct.iDummy);
            bw.WriteByte(this.ActionDataRangeStruct.byPrintDevice);
            bw.WriteByte(this.ActionDataRangeStruct.byDummy1);
            bw.WriteByte(this.ActionDataRangeStruct.byDummy2);
            bw.WriteByte(this.ActionDataRangeStruct.byDummy3);
        }

        /// <summary>
        /// Total is the base record plus trigger data plus the header with its strings plus 8 for
        /// the action block, the same pieces Write emits.
        /// </summary>
        public override uint GetSize()
        {
            uint totalSize = base.GetSize()
                           + (uint)this.objTriggerConditionManagerSO.GetTriggerObjectSize()
                           + this.GetHeadRangeSize()
                           + (uint)Marshal.SizeOf(this.ActionDataRangeStruct);

            return totalSize;
        }

        /// <summary>
        /// Pre-increments PrintCommandCounter to get the entity ID, so with the counter at 0 the
        /// first call yields ID 1, and each call advances it again. The part data must be a
        /// PrintCommandCDC; otherwise printCommandCDC is null and the first assignment to it
        /// throws.
        /// </summary>
        public override IComponent GetData(ScreenCountManager screenCountManager)
        {
            this.ScreenCountManager = screenCountManager;
            EntityId = ++screenCountManager.PrintCommandCounter;
            PartObjectComponent objPartObjectComponent = new PartObjectComponent(EntityId, "PRINTCOMMAND");
            PartDataCDC partDataCDC = objPartObjectComponent.partDataCDC;
            PrintCommandCDC printCommandCDC = objPartObjectComponent.partDataCDC as PrintCommandCDC;

            // Part-library backup data is read before the base GetData fills partDataCDC.
            GetBackupDeviceDataForPartLibrary(partDataCDC);
            GetData(ref partDataCDC);

            printCommandCDC.EntityType = eEntityType.E_PRINTCOMMAND;
            printCommandCDC.Comment = this.m_sComment;
            GetPrintCommandCDCData(ref printCommandCDC);
            this.objTriggerConditionManagerSO.GetInputTriggerData(printCommandCDC.TriggerConditionCDC);

            partDataCDC.ptStart = new Point(this.m_ptLeftTop.X, this.m_ptLeftTop.Y);
            // The end point is a fixed 20 units right of and below the top-left point, so (100,
            // 50) gives (120, 70); the stored data holds no size for this part.
            partDataCDC.ptEnd = new Point(this.m_ptLeftTop.X + 20, this.m_ptLeftTop.Y + 20);
            objPartObjectComponent.StartPoint = new Point(this.m_ptLeftTop.X, this.m_ptLeftTop.Y);
            objPartObjectComponent.EndPoint = new Point(this.m_ptLeftTop.X + 20, this.m_ptLeftTop.Y + 20);

            return objPartObjectComponent;
        }

        public override void GetData(ReadTableSO readTableSO)
        {
            objTriggerConditionManagerSO.SetTriggerDeviceDataForReadTable(readTableSO);
        }

        /// <summary>
        /// Each call consumes a new serial number from PrintOutCommandSerialNo, so calling SetData
        /// twice on one object gives it two different part numbers.
        /// </summary>
        public override void SetData(IComponent component)
        {
            PrintCommandCDC printCommandCDC = ((component as PartObjectComponent)).partDataCDC as PrintCommandCDC;
            PartDataCDC partDataCDC = ((component as PartObjectComponent)).partDataCDC;
            this.SetData(ref partDataCDC);
            
            this.HeaderRangeStruct.nPartNo = (short)++ScreenCountManager.PrintOutCommandSerialNo;
            // Computed after the base SetData call, so it uses whatever name and comment are set
            // by then. In an unchecked context the byte cast keeps only the low byte if the total
            // passes 255.
            this.HeaderRangeStruct.byHeaderSize = (byte)GetHeadRangeSize();
            // Mode is stored as CurrentMode's hash code; GetPrintCommandCDCData turns it back
            // through GetCurrentMode after narrowing it to short.
            this.HeaderRangeStruct.iCurrentMode = printCommandCDC.CurrentMode.GetHashCode();
            // Local output is stored as 0 and any other device as 1. Start mode is stored as 0 and
            // any other mode as 128. The time stamp flag is 1 only when checked.
            this.ActionDataRangeStruct.byPrintDevice = printCommandCDC.PrintOutputTo == PrintDevice.LOCAL ? (byte)0 : (byte)1;
            this.ActionDataRangeStruct.byPrintType = printCommandCDC.PrintMode == PrintActionMode.START ? (byte)0 : (byte)128;
            this.ActionDataRangeStruct.byDate = printCommandCDC.PrintTimeStamp == eCheckState.E_CHECKED ? (byte)1 : (byte)0;

            this.objTriggerConditionManagerSO.SetInputTriggerData(partDataCDC.TriggerConditionCDC);
            this.SetBackupDeviceDataForPartLibrary(partDataCDC);
        }

        /// <summary>
        /// Fills two link entries for one part. The first takes its part number from the base
        /// header m_HeaderRangeStruct and points at partsDataPtr. The second takes this class's own
        /// part number and points past the base record and trigger data; for example, with
        /// partsDataPtr 1000, a base size of 40 and 12 bytes of trigger data, the second pointer is
        /// 1052. partsDataPtr is a value parameter, so the caller's variable is unchanged.
        /// </summary>
        public override void SetPartsLinkData(ref PartsLinkData partsLinkData, uint partsDataPtr)
        {
            partsLinkData.m_PartsLinkData1Struct.m_byLinkType = WindOINV3.Common.Enums.SerializationConstants.PARTS_DATA_LINK_TYPE1; // 16
            partsLinkData.m_PartsLinkData1Struct.m_byPartID = WindOINV3.Common.Enums.SerializationConstants.PARTS_LINK_DATA_CONTACT; // 2
            partsLinkData.m_PartsLinkData1Struct.m_nPartNo = this.m_HeaderRangeStruct.m_nPartNo;
            partsLinkData.m_PartsLinkData1Struct.m_nDisplayPointX = (short)this.m_ptLeftTop.X;
            partsLinkData.m_PartsLinkData1Struct.m_nDisplayPointY = (short)this.m_ptLeftTop.Y;
            partsLinkData.m_PartsLinkData1Struct.m_iPartDataPointer = partsDataPtr;
            partsDataPtr += base.GetSize() + (uint)this.objTriggerConditionManagerSO.GetTriggerObjectSize();

            partsLinkData.m_PartsLinkData2Struct.m_byLinkType = WindOINV3.Common.Enums.SerializationConstants.PARTS_DATA_LINK_TYPE2; // 48
            partsLinkData.m_PartsLinkData2Struct.m_byPartID = WindOINV3.Common.Enums.SerializationConstants.PARTS_LINK_DATA_PRINT; //72
            partsLinkData.m_PartsLinkData2Struct.m_nPartNo = this.HeaderRangeStruct.nPartNo; 
            partsLinkData.m_PartsLinkData2Struct.m_nDisplayPointX = (short)this.m_ptLeftTop.X;
            partsLinkData.m_PartsLinkData2Struct.m_nDisplayPointY = (short)this.m_ptLeftTop.Y;
            partsLinkData.m_PartsLinkData2Struct.m_iPartDataPointer = partsDataPtr;

        }
        /// <summary>
        /// Works like the component overload but takes the part data directly, and it always stores
        /// 0 as the current mode.
        /// </summary>
        public void SetData(PartDataCDC objPartDataCDC)
        {
            PrintCommandCDC printCommandCDC = objPartDataCDC as PrintCommandCDC;
            this.SetData(ref objPartDataCDC);

            this.HeaderRangeStruct.nPartNo = (short)++ScreenCountManager.PrintOutCommandSerialNo;
            this.HeaderRangeStruct.byHeaderSize = (byte)GetHeadRangeSize();
            this.HeaderRangeStruct.iCurrentMode = 0;
            this.ActionDataRangeStruct.byPrintDevice = printCommandCDC.PrintOutputTo == PrintDevice.LOCAL ? (byte)0 : (byte)1;
            this.ActionDataRangeStruct.byPrintType = printCommandCDC.PrintMode == PrintActionMode.START ? (byte)0 : (byte)128;
            this.ActionDataRangeStruct.byDate = printCommandCDC.PrintTimeStamp == eCheckState.E_CHECKED ? (byte)1 : (byte)0;

            this.objTriggerConditionManagerSO.SetInputTriggerData(objPartDataCDC.TriggerConditionCDC);
            this.SetBackupDeviceDataForPartLibrary(objPartDataCDC);
        }
        /// <summary>
        /// Decoding accepts more values than encoding produces: any nonzero print type maps to END,
        /// any nonzero device to SERVER and any nonzero date byte to checked.
        /// </summary>
        private void GetPrintCommandCDCData(ref PrintCommandCDC printCommandCDC)
        {
            printCommandCDC.PrintMode = this.ActionDataRangeStruct.byPrintType == 0 ? PrintActionMode.START : PrintActionMode.END;
            printCommandCDC.PrintOutputTo = this.ActionDataRangeStruct.byPrintDevice == 0 ? PrintDevice.LOCAL : PrintDevice.SERVER;
            printCommandCDC.PrintTimeStamp = this.ActionDataRangeStruct.byDate == 0 ? eCheckState.E_UNCHECKED : eCheckState.E_CHECKED;
            printCommandCDC.CurrentMode = GetCurrentMode((short)this.HeaderRangeStruct.iCurrentMode);
        }

        /// <summary>
        /// Header size as stored in byHeaderSize: the eight-byte struct plus
        /// Helper.Get4nAlignedTextLength of the parts name and of the comment.
        /// </summary>
        private uint GetHeadRangeSize()
        {
            uint totalSize = (uint)(Marshal.SizeOf(this.HeaderRangeStruct)
                           + Helper.Get4nAlignedTextLength(this.m_sPartsName)
                           + Helper.Get4nAlignedTextLength(this.m_sComment));
            return (uint)totalSize;
        }

        private void InitializeMemberVariables()
        {
            this.m_sPartsName = string.Empty;
            this.m_sComment = string.Empty;
            this.HeaderRangeStruct = new HEADERRANGE_STRUCT(true);
            this.ActionDataRangeStruct = new ACTIONDATARANGE_STRUCT(true);
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy. Value fields such as the two structs are
        /// duplicated, while reference-typed fields are shared with the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>
        /// Backup data is written only for a part-library part that is not on its first save; in
        /// every other case nothing changes.
        /// </summary>
        public override void SetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        {
            if (this.IsPartLibrary && !cdc.IsPartLibFirstSave)
            {
                objTriggerConditionManagerSO.SetInputConditionDataFirPartLibBackup(cdc.InputConditionData);
                SetKeepDeviceForPartLibrary(this, cdc.KeepDeviceData);
            }
        }

        /// <summary>
        /// Restores keep-device and input-condition backup data only for part-library parts, and
        /// KeepDeviceData is filled in place through ref.
        /// </summary>
        public override void GetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        {
            if (IsPartLibrary)
            {
                GetKeepDeviceForPartLibrary(this, ref cdc.KeepDeviceData);
                cdc.InputConditionData = (ITriggerData)objTriggerConditionManagerSO.GetInputConditionDataFirPartLibBackup();
            }
        }
    }
}
