/*
 * Serializes a script button part to and from a binary stream and converts it to and from the part
 * component model. Write emits the inherited button data, which is skipped when IsMultiButtonFlag
 * is set. It then writes an 8-byte header, two strings and a 4-byte action block that holds the
 * script ID, and Read consumes the same fields in the same order while GetSize adds up the same
 * pieces. SetData fills the header and script ID from part data, and GetData and
 * GetDataForMultiFunctionButton build a new component from the stored state. Bit 2 of
 * z.m_byActionOrViewMode carries the action mode in both directions, and part numbers come from
 * ScriptSerialNo on the shared ScreenCountManager.
 */
using System;
using WindLDR.Globals;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using System.Runtime.InteropServices;
using System.Drawing;

namespace WindOINV3.Serialization.PartObjects
{
    internal class ScriptButtonSO : PDButtonSO
    {
        #region Variable Declaration
        #region Header Structure
        /// <summary>
        /// Fixed header written before this part's strings; in sequential layout its fields take 1
        /// + 1 + 2 + 4 = 8 bytes, which is what Marshal.SizeOf reports and what GetSize and
        /// headerSize count.
        /// </summary>
        private struct HEADERRANGE_STRUCT
        {
            public byte headerSize;
            public byte partID;
            public short partNo;
            public int currentMode;

            /// <summary>
            /// The bool argument only selects this constructor and its value is ignored. headerSize
            /// is zeroed first so every field is assigned before this is passed to Marshal.SizeOf,
            /// which then replaces it with 8; partID starts at 54.
            /// </summary>
            public HEADERRANGE_STRUCT(bool dummy)
            {
                headerSize = 0;
                partID = 54;
                partNo = 0;
                currentMode = 0; 

                headerSize = (byte)Marshal.SizeOf<HEADERRANGE_STRUCT>(this);
            }
            /// <summary>
            /// Copies every field of the given header into this one.
            /// </summary>
            public HEADERRANGE_STRUCT(HEADERRANGE_STRUCT a_HeaderRangeStruct)
            {
                this = (HEADERRANGE_STRUCT)a_HeaderRangeStruct.MemberwiseClone();
            }
        }
        #endregion
        #region Action Data Ref Structure
        /// <summary>
        /// Action block of 4 bytes: the 16-bit script ID and a second 16-bit field whose value only
        /// round-trips through Read and Write.
        /// </summary>
        private struct ACTIONDATARANGE_STRUCT
        {
            public short scriptID;
            public short dummy1;

            public ACTIONDATARANGE_STRUCT(bool dummy)
            {
                scriptID = 0;
                dummy1 = 0;
            }
            public ACTIONDATARANGE_STRUCT(ACTIONDATARANGE_STRUCT a_ACTIONDATARANGE_STRUCT)
            {
                this = (ACTIONDATARANGE_STRUCT)a_ACTIONDATARANGE_STRUCT.MemberwiseClone();
            }
        }
        #endregion
        #region Private Variables

        private HEADERRANGE_STRUCT m_HeaderRangeStruct;
        private ACTIONDATARANGE_STRUCT m_ActionDataRangeStruct;
        private static int m_iSerialNo;

        #endregion
        #endregion

        #region Construstor(s)
        /// <summary>
        /// Leaves the part with default header and action data and empty name and comment; no
        /// component data is copied in and SetData is not called.
        /// </summary>
        public ScriptButtonSO(ScreenCountManager screenCountManager)
        {
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;
            m_HeaderRangeStruct = new HEADERRANGE_STRUCT(true);
            m_ActionDataRangeStruct = new ACTIONDATARANGE_STRUCT(true);
            ScreenCountManager = screenCountManager;
        }

        /// <summary>
        /// IsMultiButtonFlag and ScreenCountManager are both assigned before SetData(component)
        /// runs, so they are already in place while the component is copied in.
        /// </summary>
        public ScriptButtonSO(IComponent component, ScreenCountManager screenCountManager, bool isMultiButtonFlag = false) : base(component)
        {
            SetIsMultiButtonFlag(isMultiButtonFlag);
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;
            m_HeaderRangeStruct = new HEADERRANGE_STRUCT(true);
            m_ActionDataRangeStruct = new ACTIONDATARANGE_STRUCT(true);
            ScreenCountManager = screenCountManager;
            SetData(component);
        }

        /// <summary>
        /// Both range structs are value types, so these assignments copy their fields; later
        /// changes to one object's header or script ID do not reach the other.
        /// </summary>
        public ScriptButtonSO(ScriptButtonSO objScriptButtonSO)
        {
            m_HeaderRangeStruct = objScriptButtonSO.m_HeaderRangeStruct;
            m_ActionDataRangeStruct = objScriptButtonSO.m_ActionDataRangeStruct;
            m_sPartsName = objScriptButtonSO.m_sPartsName;
            m_sComment = objScriptButtonSO.m_sComment;
            m_ptLeftTop = objScriptButtonSO.m_ptLeftTop;
            ScreenCountManager = objScriptButtonSO.ScreenCountManager;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Field order here must match Read and the sum in GetSize: header fields,
        /// m_sPartsNameForPartsData2, an empty comment string, then scriptID and dummy1 as 16-bit
        /// values.
        /// </summary>
        public override void Write(ref BinaryWriterEx bw)
        {
            // If is multi button flag is true then don't write PDButtonSO
            if (!IsMultiButtonFlag)
            {
                base.Write(ref bw);
            }
            bw.WriteByte(m_HeaderRangeStruct.headerSize);
            bw.WriteByte(m_HeaderRangeStruct.partID);
            bw.WriteShort(m_HeaderRangeStruct.partNo);
            bw.WriteInt(m_HeaderRangeStruct.currentMode);
            bw.WriteString(m_sPartsNameForPartsData2);
            bw.WriteString(string.Empty);
            bw.WriteShort(m_ActionDataRangeStruct.scriptID);
            bw.WriteShort(m_ActionDataRangeStruct.dummy1);
        }

        public override void Read(ref BinaryReaderEx br)
        {
            // The inherited data is read only when Write wrote it, i.e. when IsMultiButtonFlag
            // is not set.
            if (!IsMultiButtonFlag)
            {
                base.Read(ref br);
            }
            m_HeaderRangeStruct.headerSize = br.ReadByte();
            m_HeaderRangeStruct.partID = br.ReadByte();
            m_HeaderRangeStruct.partNo = br.ReadShort();
            m_HeaderRangeStruct.currentMode = br.ReadInt32();
            m_sPartsNameForPartsData2 = br.ReadString();
            // The comment string that Write always writes as empty is read and discarded, leaving
            // the stream positioned on the script ID.
            br.ReadString();
            m_ActionDataRangeStruct.scriptID = br.ReadShort();
            m_ActionDataRangeStruct.dummy1 = br.ReadShort();
        }

        /// <summary>
        /// Totals the bytes Write emits: the base size, 8 for the header, the 4-byte-aligned
        /// lengths of the name and of the empty string, and 4 for the action block.
        /// </summary>
        public override uint GetSize()
        {
            return (uint)(base.GetSize() + Marshal.SizeOf(m_HeaderRangeStruct) +
                 (uint)Helper.Get4nAlignedTextLength(m_sPartsNameForPartsData2) +
                 (uint)Helper.Get4nAlignedTextLength(string.Empty) + Marshal.SizeOf(m_ActionDataRangeStruct));
        }

        /// <summary>
        /// Takes a new EntityId by pre-incrementing ScriptButtonCounter on the given manager and
        /// builds a SCRIPTBUTTON component. The inherited GetData fills its label data and layer
        /// order, and then position, entity type and script ID are added. Both casts refer to the
        /// same partDataCDC object, viewed once as label data and once as script data.
        /// </summary>
        public override IComponent GetData(ScreenCountManager screenCountManager)
        {
            ScreenCountManager = screenCountManager;
            EntityId = ++screenCountManager.ScriptButtonCounter;
            PartObjectComponent objPartComponent = new PartObjectComponent(EntityId, "SCRIPTBUTTON");
            PartLabelCDC objPartDataCDC = objPartComponent.partDataCDC as PartLabelCDC;
            ScriptCommandCDC objScriptComponentCDC = objPartComponent.partDataCDC as ScriptCommandCDC;
            LayerOrderFrontBack layerOrder;
            GetData(ref objPartDataCDC, out layerOrder);
            objPartComponent.LayerOrder = layerOrder;

            objScriptComponentCDC.ptStart = m_ptLeftTop;
            objScriptComponentCDC.EntityType = eEntityType.E_SCRIPTBUTTON;
            // Widening the short script ID to ulong sign-extends, so a negative stored value
            // becomes a very large ulong.
            objScriptComponentCDC.ScriptID = (ulong)m_ActionDataRangeStruct.scriptID;

            // A set bit 2 of the action-or-view mode byte means MONDATA and a clear bit means
            // INDICATOR; the two branches cover both bit values, so one of them always runs.
            if(BitOperations.GetBitAtPosition(z.m_byActionOrViewMode, 2))
            {
                objScriptComponentCDC.ActionModeForMultiFunction = eActionMode.MONDATA;
            }
            else if(BitOperations.GetBitAtPosition(z.m_byActionOrViewMode, 2) == false)
            {
                objScriptComponentCDC.ActionModeForMultiFunction = eActionMode.INDICATOR;
            }
            return objPartComponent;
        }

        /// <summary>
        /// Unwraps the component's part data as label data and forwards it by reference to the
        /// inherited overload.
        /// </summary>
        public void SetNameForMultiFunctionButton(IComponent component)
        {
            PartDataCDC objPartDataCDC = (component as PartObjectComponent).partDataCDC;
            PartLabelCDC objPartLabelCDC = objPartDataCDC as PartLabelCDC;
            SetNameForMultiFunctionButton(ref objPartLabelCDC);
        }
        /// <summary>
        /// Copies label data in on the front layer, then takes the next part number from the
        /// ScriptSerialNo counter that ScriptCommandSO also uses. The counter is pre-incremented
        /// and the result is cast to short, which keeps only its low 16 bits. The method then
        /// stores the header size and the script ID.
        /// </summary>
        public void SetData(PartDataCDC objPartDataCDC)
        {
            PartLabelCDC objPartLabelCDC = objPartDataCDC as PartLabelCDC;
            SetData(ref objPartLabelCDC, LayerOrderFrontBack.FRONT_LAYER);
            m_HeaderRangeStruct.partNo = (short)++ScreenCountManager.ScriptSerialNo;

            //Update Script ID
            ScriptCommandCDC objScriptComponentCDC = objPartDataCDC as ScriptCommandCDC;
            // headerSize is a byte holding 8 plus the aligned lengths of m_sPartsName and the
            // empty string; a sum above 255 keeps only its low 8 bits.
            m_HeaderRangeStruct.headerSize = (byte)(Marshal.SizeOf(m_HeaderRangeStruct) + (uint)Helper.Get4nAlignedTextLength(m_sPartsName) + (uint)Helper.Get4nAlignedTextLength(string.Empty));
            m_ActionDataRangeStruct.scriptID = (short)objScriptComponentCDC.ScriptID;
            // NA leaves bit 2 untouched, so a mode read earlier survives; INDICATOR clears the bit
            // and MONDATA sets it, matching how GetData decodes it.
            if(eActionMode.NA != objScriptComponentCDC.ActionModeForMultiFunction)
            {
                if(eActionMode.INDICATOR == objScriptComponentCDC.ActionModeForMultiFunction)//set to 0 in z bit
                    BitOperations.SetBitAtPosition(ref z.m_byActionOrViewMode, 2, false);
                else if(eActionMode.MONDATA == objScriptComponentCDC.ActionModeForMultiFunction)//set to 1 in z bit
                    BitOperations.SetBitAtPosition(ref z.m_byActionOrViewMode, 2, true);
            }

            SetBackupDeviceDataForPartLibrary(objPartLabelCDC);
        }

        /// <summary>
        /// Used for the multi-function case. The EntityId comes from ScriptCommandCounter, the same
        /// counter ScriptCommandSO.GetData uses, rather than from ScriptButtonCounter. Part-library
        /// backup data is restored into the label data before the inherited multi-function fill
        /// runs. Start point, end point and layer are then taken from that filled data.
        /// </summary>
        public IComponent GetDataForMultiFunctionButton(ScreenCountManager screenCountManager)
        {
            ScreenCountManager = screenCountManager;
            EntityId = ++screenCountManager.ScriptCommandCounter;
            PartObjectComponent objPartComponent = new PartObjectComponent(EntityId, "SCRIPTBUTTON");
            PartLabelCDC objPartDataCDC = objPartComponent.partDataCDC as PartLabelCDC;
            ScriptCommandCDC objButtonPartDataCDC = objPartComponent.partDataCDC as ScriptCommandCDC;

            GetBackupDeviceDataForPartLibrary(objPartDataCDC);
            GetDataForMultiFunctionButton(ref objPartDataCDC);
            objPartDataCDC.EntityType = eEntityType.E_SCRIPTBUTTON;
            objPartDataCDC.Comment = m_sComment;

            objButtonPartDataCDC.ptStart = m_ptLeftTop;
            objButtonPartDataCDC.ScriptID = (ulong)m_ActionDataRangeStruct.scriptID;

            if(BitOperations.GetBitAtPosition(z.m_byActionOrViewMode, 2))
            {
                objButtonPartDataCDC.ActionModeForMultiFunction = eActionMode.MONDATA;
            }
            else if(BitOperations.GetBitAtPosition(z.m_byActionOrViewMode, 2) == false)
            {
                objButtonPartDataCDC.ActionModeForMultiFunction = eActionMode.INDICATOR;
            }
            objPartComponent.StartPoint = new Point(objPartDataCDC.ptStart.X, objPartDataCDC.ptStart.Y);
            objPartComponent.EndPoint = new Point(objPartDataCDC.ptEnd.X, objPartDataCDC.ptEnd.Y);
            // A layerFlg of 1 selects the back layer; any other value, including 0, selects the
            // front layer.
            objPartComponent.LayerOrder = z.layerFlg == 1 ? LayerOrderFrontBack.BACK_LAYER : LayerOrderFrontBack.FRONT_LAYER;
            return objPartComponent;
        }

        /// <summary>
        /// Unwraps the component's part data as label data and passes it by reference to the
        /// inherited overload.
        /// </summary>
        public void SetDataForMultiFunctionButton(IComponent component)
        {
            PartLabelCDC objPartDataCDC = (component as PartObjectComponent).partDataCDC as PartLabelCDC;
            SetDataForMultiFunctionButton(ref objPartDataCDC);
        }

        public short GetScriptID()
        {
            return m_ActionDataRangeStruct.scriptID;
        }

        public override eEntityType GetEntityType()
        {
            return eEntityType.E_SCRIPTBUTTON;
        }

        /// <summary>
        /// Registers this part's reference device, then its trigger devices, then its
        /// visible-trigger devices in the given read table.
        /// </summary>
        public void GetData(ReadTableSO a_ReadTableSO)
        {
            AddDeviceToReadTable(m_ReferenceDeviceStruct, a_ReadTableSO, true);
            objTriggerConditionManagerSO.SetTriggerDeviceDataForReadTable(a_ReadTableSO);
            objTriggerConditionManagerSO.SetVisibleTriggerDeviceDataForReadTable(a_ReadTableSO);
        }

        /// <summary>
        /// Fills two link entries that both use m_ptLeftTop, with X and Y cast to short. Link 1
        /// points at the inherited button data at a_uiPartsDataPtr. The pointer is then advanced by
        /// base.GetSize(), so link 2 points at this class's header; its part ID 0x36 equals the
        /// header's partID of 54. The advanced pointer is a by-value parameter and does not flow
        /// back to the caller.
        /// </summary>
        public override void SetPartsLinkData(ref PartsLinkData a_pPartsLinkData, uint a_uiPartsDataPtr)
        {
            a_pPartsLinkData.m_PartsLinkData1Struct.m_byLinkType = (byte)0x10;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_byPartID = (byte)7;
            // Link 1 takes its part number from the inherited header, while link 2 takes it from
            // this class's own header.
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nPartNo = base.m_HeaderRangeStruct.m_nPartNo;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nDisplayPointX = (short)m_ptLeftTop.X;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nDisplayPointY = (short)m_ptLeftTop.Y;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_iPartDataPointer = a_uiPartsDataPtr;
            a_uiPartsDataPtr += base.GetSize();

            /*Parts Link 2*/
            a_pPartsLinkData.m_PartsLinkData2Struct.m_byLinkType = (byte)0x30;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_byPartID = (byte)0x36;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nPartNo = m_HeaderRangeStruct.partNo;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nDisplayPointX = (short)m_ptLeftTop.X;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nDisplayPointY = (short)m_ptLeftTop.Y;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_iPartDataPointer = a_uiPartsDataPtr;
        }

        /// <summary>
        /// Saves input and visible trigger conditions and keep-device data only for part-library
        /// parts, and only when IsPartLibFirstSave is false; otherwise nothing is stored.
        /// </summary>
        public override void SetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        {
            if (IsPartLibrary)
            {
                if (cdc.IsPartLibFirstSave == false)
                {
                    objTriggerConditionManagerSO.SetInputConditionDataFirPartLibBackup(cdc.InputConditionData);
                    objTriggerConditionManagerSO.SetVisibleConditionDataFirPartLibBackup(cdc.VisibleConditionData);
                    this.SetKeepDeviceForPartLibrary<ScriptButtonSO>(this, cdc.KeepDeviceData);
                }
            }
        }

        /// <summary>
        /// For part-library parts, restores keep-device data and both trigger-condition sets into
        /// the given data, regardless of IsPartLibFirstSave.
        /// </summary>
        public override void GetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        {
            if (IsPartLibrary)
            {
                this.GetKeepDeviceForPartLibrary<ScriptButtonSO>(this, ref cdc.KeepDeviceData);
                cdc.InputConditionData = (ITriggerData)objTriggerConditionManagerSO.GetInputConditionDataFirPartLibBackup();
                cdc.VisibleConditionData = (ITriggerData)objTriggerConditionManagerSO.GetVisibleConditionDataFirPartLibBackup();
            }
        }
        #endregion
    }
}
