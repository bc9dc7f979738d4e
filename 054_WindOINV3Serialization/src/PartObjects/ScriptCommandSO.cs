/*
 * Serializes a script command part to and from a binary stream and converts it to and from the
 * part component model. Write emits the inherited contact data, the trigger-condition data, an
 * 8-byte header, the part name, the comment and a 4-byte block with the script ID. Read consumes
 * these in the same order, and GetSize and SetPartsLinkData count the same pieces. Both SetData
 * overloads fill the header and script ID from part data and hand the trigger condition to
 * objTriggerConditionManagerSO, which GetData reads back when it builds a component. Part numbers
 * come from the ScriptSerialNo counter that ScriptButtonSO also uses.
 */
using WindLDR.Globals;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Data.DataObjects;
using WindOINV3.CDC;
using System.Runtime.InteropServices;
using System.Drawing;
using WindOINV3.Common;

namespace WindOINV3.Serialization.PartObjects
{
    internal class ScriptCommandSO : PDContact2SO
    {
        #region Variable Declaration
        #region Structures
        /// <summary>
        /// Header of 1 + 1 + 2 + 4 = 8 bytes in sequential layout; m_byPartID starts at 54, the
        /// same value the script button header uses.
        /// </summary>
        public struct HEADERRANGE_STRUCT
        {
            public byte m_byHeaderSize;
            public byte m_byPartID;
            public short m_nPartNo;
            public int m_iCurrentMode;

            /// <summary>
            /// The bool argument only picks this constructor. m_byHeaderSize is zeroed first so
            /// every field is assigned before this is passed to Marshal.SizeOf, which then yields
            /// 8.
            /// </summary>
            public HEADERRANGE_STRUCT(bool dummy)
            {
                m_byHeaderSize = 0;
                m_byPartID = 54;
                m_nPartNo = 0;
                m_iCurrentMode = 0;
                m_byHeaderSize = (byte)Marshal.SizeOf<HEADERRANGE_STRUCT>(this);
            }
            public HEADERRANGE_STRUCT(HEADERRANGE_STRUCT a_HeaderRangeStruct)
            {
                this = (HEADERRANGE_STRUCT)a_HeaderRangeStruct.MemberwiseClone();
            }
        }

        /// <summary>
        /// 4-byte action block: the 16-bit script ID and a second 16-bit field that round-trips
        /// through Read and Write.
        /// </summary>
        public struct ACTIONDATARANGE_STRUCT
        {
            public short m_nScriptID;	//ACTION DATA REF
            public short m_nDummy;
            public ACTIONDATARANGE_STRUCT(bool dummy)
            {
                m_nScriptID = 0;
                m_nDummy = 0;
            }
            public ACTIONDATARANGE_STRUCT(ACTIONDATARANGE_STRUCT a_ACTIONDATARANGE_STRUCT)
            {
                this = (ACTIONDATARANGE_STRUCT)a_ACTIONDATARANGE_STRUCT.MemberwiseClone();
            }
        }
        #endregion


        private HEADERRANGE_STRUCT m_HeaderRangeStruct;
        private ACTIONDATARANGE_STRUCT m_ActionDataRangeStruct;
        private static int m_iSerialNo;

        #endregion

        #region Construstor(s)
        /// <summary>
        /// Creates a part with default structures and empty name and comment; no component data is
        /// copied in and SetData is not called.
        /// </summary>
        public ScriptCommandSO(ScreenCountManager screenCountManager)
        {
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;
            m_HeaderRangeStruct = new HEADERRANGE_STRUCT(true);
            m_ActionDataRangeStruct = new ACTIONDATARANGE_STRUCT(true);
            ScreenCountManager = screenCountManager;
        }

        /// <summary>
        /// ScreenCountManager must be assigned before SetData(component), because SetData
        /// pre-increments its ScriptSerialNo. IsPartLibrary is set first so the backup step at the
        /// end of SetData sees it.
        /// </summary>
        public ScriptCommandSO(IComponent component, ScreenCountManager screenCountManager, bool isPartLib = false) : base(component)
        {
            IsPartLibrary = isPartLib;
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;
            m_HeaderRangeStruct = new HEADERRANGE_STRUCT(true);
            m_ActionDataRangeStruct = new ACTIONDATARANGE_STRUCT(true);
            ScreenCountManager = screenCountManager;
            SetData(component);
        }

        /// <summary>
        /// The structs are value types, so these assignments copy their fields.
        /// </summary>
        public ScriptCommandSO(ScriptCommandSO objScriptCommandSO)
        {
            m_HeaderRangeStruct = objScriptCommandSO.m_HeaderRangeStruct;
            m_ActionDataRangeStruct = objScriptCommandSO.m_ActionDataRangeStruct;
            m_sPartsName = objScriptCommandSO.m_sPartsName;
            m_sComment = objScriptCommandSO.m_sComment;
            m_ptLeftTop = objScriptCommandSO.m_ptLeftTop;
            ScreenCountManager = objScriptCommandSO.ScreenCountManager;
        }
        #endregion


        #region Public Method(s)
        /// <summary>
        /// Takes the next EntityId from ScriptCommandCounter, restores part-library backup data and
        /// lets the inherited GetData fill the part data. It then sets a fixed 20 by 20 extent from
        /// m_ptLeftTop; a left-top of (100, 50) gives an end point of (120, 70). Comment, entity
        /// type and script ID are written through the ScriptCommandCDC view of the same object, and
        /// the trigger condition is filled last.
        /// </summary>
        public override IComponent GetData(ScreenCountManager screenCountManager)
        {
            ScreenCountManager = screenCountManager;
            EntityId = ++screenCountManager.ScriptCommandCounter;
            PartObjectComponent partComponent = new PartObjectComponent(EntityId, "SCRIPTCOMMAND");
            PartDataCDC partDataCDC = partComponent.partDataCDC;

            GetBackupDeviceDataForPartLibrary(partDataCDC);
            GetData(ref partDataCDC);
            partDataCDC.ptStart = new Point(m_ptLeftTop.X, m_ptLeftTop.Y);
            partDataCDC.ptEnd = new Point(m_ptLeftTop.X + 20, m_ptLeftTop.Y + 20);
            partComponent.StartPoint = new Point(partDataCDC.ptStart.X, partDataCDC.ptStart.Y);
            partComponent.EndPoint = new Point(partDataCDC.ptEnd.X, partDataCDC.ptEnd.Y);
            ScriptCommandCDC partDataCDCObj = partComponent.partDataCDC as ScriptCommandCDC;
            partDataCDCObj.Comment = m_sComment;

            partDataCDCObj.EntityType = eEntityType.E_SCRIPTCOMMAND;

            partDataCDCObj.ScriptID = (ulong)m_ActionDataRangeStruct.m_nScriptID;
            objTriggerConditionManagerSO.GetInputTriggerData(partDataCDC.TriggerConditionCDC, partComponent.ComponentType);
            return partComponent;
        }

        /// <summary>
        /// Reads the component's part data both as ScriptCommandCDC and as PartDataCDC; the direct
        /// cast throws InvalidCastException if it is not a ScriptCommandCDC. After the inherited
        /// fill it takes the next ScriptSerialNo as part number and stores the comment, header size
        /// and script ID. It then passes the trigger condition with the component type and finally
        /// saves part-library backup data.
        /// </summary>
        public override void SetData(IComponent component)
        {
            ScriptCommandCDC objPartDataCDC = (ScriptCommandCDC)((PartObjectComponent)component).partDataCDC;
            PartDataCDC partDataCDC = ((PartObjectComponent)component).partDataCDC;
            SetData(ref partDataCDC);
            m_HeaderRangeStruct.m_nPartNo = (short)++ScreenCountManager.ScriptSerialNo;
            m_sComment = objPartDataCDC.Comment;
            // Header size is 8 plus the 4-byte-aligned lengths of name and comment, cast to byte,
            // so a sum above 255 keeps only its low 8 bits.
            m_HeaderRangeStruct.m_byHeaderSize = (byte)(Marshal.SizeOf(m_HeaderRangeStruct) + (uint)Helper.Get4nAlignedTextLength(m_sPartsName) + (uint)Helper.Get4nAlignedTextLength(m_sComment));
            m_ActionDataRangeStruct.m_nScriptID = (short)objPartDataCDC.ScriptID;

            objTriggerConditionManagerSO.SetInputTriggerData(partDataCDC.TriggerConditionCDC, component.ComponentType);
            SetBackupDeviceDataForPartLibrary(partDataCDC);
        }

        /// <summary>
        /// Runs the same steps as the IComponent overload, except that the trigger condition is
        /// stored with an empty component type.
        /// </summary>
        public void SetData(PartDataCDC objPartDataCDC)
        {
            SetData(ref objPartDataCDC);
            m_HeaderRangeStruct.m_nPartNo = (short)++ScreenCountManager.ScriptSerialNo;
            m_sComment = objPartDataCDC.Comment;
            m_HeaderRangeStruct.m_byHeaderSize = (byte)(Marshal.SizeOf(m_HeaderRangeStruct) + (uint)Helper.Get4nAlignedTextLength(m_sPartsName) + (uint)Helper.Get4nAlignedTextLength(m_sComment));
            m_ActionDataRangeStruct.m_nScriptID = (short)objPartDataCDC.ScriptID;
            objTriggerConditionManagerSO.SetInputTriggerData(objPartDataCDC.TriggerConditionCDC, "");
            SetBackupDeviceDataForPartLibrary(objPartDataCDC);
        }

        /// <summary>
        /// Reads in the order Write writes: inherited data, trigger data tagged SCRIPTCOMMAND,
        /// header, name, comment, script ID and the second 16-bit field.
        /// </summary>
        public override void Read(ref BinaryReaderEx br)
        {

            base.Read(ref br);
            objTriggerConditionManagerSO.ReadTriggerData(ref br, "SCRIPTCOMMAND");
            m_HeaderRangeStruct.m_byHeaderSize = br.ReadByte();
            m_HeaderRangeStruct.m_byPartID = br.ReadByte();
            m_HeaderRangeStruct.m_nPartNo = br.ReadShort();
            m_HeaderRangeStruct.m_iCurrentMode = br.ReadInt32();
            m_sPartsName = br.ReadString();
            m_sComment = br.ReadString();
            m_ActionDataRangeStruct.m_nScriptID = br.ReadShort();
            m_ActionDataRangeStruct.m_nDummy = br.ReadShort();
        }

        /// <summary>
        /// The trigger data sits between the inherited data and the header, which is why GetSize
        /// and SetPartsLinkData add GetTriggerObjectSize before counting the header.
        /// </summary>
        public override void Write(ref BinaryWriterEx bw)
        {
            base.Write(ref bw);
            objTriggerConditionManagerSO.WriteTriggerData(ref bw);
            bw.WriteByte(m_HeaderRangeStruct.m_byHeaderSize);
            bw.WriteByte(m_HeaderRangeStruct.m_byPartID);
            bw.WriteShort(m_HeaderRangeStruct.m_nPartNo);
            bw.WriteInt(m_HeaderRangeStruct.m_iCurrentMode);
            bw.WriteString(m_sPartsName);
            bw.WriteString(m_sComment);
            bw.WriteShort(m_ActionDataRangeStruct.m_nScriptID);
            bw.WriteShort(m_ActionDataRangeStruct.m_nDummy);
        }

        /// <summary>
        /// Link 1 points at the inherited data at a_uiPartsDataPtr. The local pointer is then
        /// advanced past the inherited data and the trigger data, so link 2, with part ID 0x36 (54,
        /// matching the header), points at this class's header. For example, a pointer of 1000 with
        /// a base size of 40 and a trigger size of 12 gives link 2 the pointer 1052.
        /// </summary>
        public override void SetPartsLinkData(ref PartsLinkData a_pPartsLinkData, uint a_uiPartsDataPtr)
        {
            a_pPartsLinkData.m_PartsLinkData1Struct.m_byLinkType = (byte)0x10;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_byPartID = (byte)2;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nPartNo = base.m_HeaderRangeStruct.m_nPartNo;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nDisplayPointX = (short)m_ptLeftTop.X;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nDisplayPointY = (short)m_ptLeftTop.Y;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_iPartDataPointer = a_uiPartsDataPtr;
            a_uiPartsDataPtr += base.GetSize() + (uint)objTriggerConditionManagerSO.GetTriggerObjectSize();

            /*Parts Link 2*/
            a_pPartsLinkData.m_PartsLinkData2Struct.m_byLinkType = (byte)0x30;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_byPartID = (byte)0x36;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nPartNo = m_HeaderRangeStruct.m_nPartNo;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nDisplayPointX = (short)m_ptLeftTop.X;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nDisplayPointY = (short)m_ptLeftTop.Y;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_iPartDataPointer = a_uiPartsDataPtr;
        }

        /// <summary>
        /// Must equal the bytes Write emits: base size, trigger size, 8 for the header, the aligned
        /// name and comment lengths, and 4 for the action block.
        /// </summary>
        public override uint GetSize()
        {
            return (uint)(base.GetSize() + objTriggerConditionManagerSO.GetTriggerObjectSize() + Marshal.SizeOf(m_HeaderRangeStruct) +
                 (uint)Helper.Get4nAlignedTextLength(m_sPartsName) +
                 (uint)Helper.Get4nAlignedTextLength(m_sComment) + Marshal.SizeOf(m_ActionDataRangeStruct));
        }

        /// <summary>
        /// Adds only the trigger devices to the read table.
        /// </summary>
        public override void GetData(ReadTableSO readTableSO)
        {
            objTriggerConditionManagerSO.SetTriggerDeviceDataForReadTable(readTableSO);
        }
        public short GetScriptID()
        {
            return m_ActionDataRangeStruct.m_nScriptID;
        }

        public override eEntityType GetEntityType()
        {
            return eEntityType.E_SCRIPTCOMMAND;
        }

        public void SetDataForMultiFunctionButton(IComponent component)
        {
            var obj = (component as PartObjectComponent).partDataCDC;
            PartLabelCDC objPartDataCDC = (component as PartObjectComponent).partDataCDC as PartLabelCDC;
            SetDataForMultiFunctionButton(ref objPartDataCDC);
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy: the structs are duplicated, while reference-type
        /// fields are shared with the original.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// Stores input trigger conditions and keep-device data only for part-library parts past
        /// their first save; visible conditions are not kept for this part type.
        /// </summary>
        public override void SetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        {
            if (IsPartLibrary)
            {
                if (cdc.IsPartLibFirstSave == false)
                {
                    objTriggerConditionManagerSO.SetInputConditionDataFirPartLibBackup(cdc.InputConditionData);
                    this.SetKeepDeviceForPartLibrary<ScriptCommandSO>(this, cdc.KeepDeviceData);
                }
            }
        }
        /// <summary>
        /// For part-library parts, restores keep-device data and input trigger conditions into the
        /// given data, regardless of IsPartLibFirstSave.
        /// </summary>
        public override void GetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        {
            if (IsPartLibrary)
            {
                this.GetKeepDeviceForPartLibrary<ScriptCommandSO>(this, ref cdc.KeepDeviceData);
                cdc.InputConditionData = (ITriggerData)objTriggerConditionManagerSO.GetInputConditionDataFirPartLibBackup();
            }
        }
        #endregion
    }
}
