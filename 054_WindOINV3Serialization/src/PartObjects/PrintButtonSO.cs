/*
 * Converts a print button between its editor component (a PrintButtonCDC inside a
 * PartObjectComponent) and a binary screen-data record made of a header range, a name and comment,
 * and an 8-byte action range. SetData or Read fill the two private structs; Write and GetSize
 * consume them and place them after the base button record, which both leave out when
 * IsMultiButtonFlag is set. GetData and GetDataForMultiFunctionButton go the other way, building a
 * new component numbered from a ScreenCountManager counter. ScreenCountManager and
 * IsMultiButtonFlag must be set before SetData runs, because SetData increments a serial counter
 * and branches on the flag.
 */
using System;
using System.Runtime.InteropServices;
using WindLDR.Globals;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Data.DataObjects;

namespace WindOINV3.Serialization.PartObjects
{
    /// <summary>
    /// Adds the print-specific records to the PDButtonSO button record, and two part-link entries
    /// whose data pointers are this part's base and print records.
    /// </summary>
    class PrintButtonSO : PDButtonSO
    {
        /// <summary>
        /// Parts binary data for header range.
        /// </summary>
        public struct HEADERRANGE_STRUCT
        {
            /// <summary>
            /// With default sequential layout the four fields fill 1+1+2+4 = 8 bytes with no
            /// padding, so Marshal.SizeOf gives 8.
            /// </summary>
            public byte byHeaderSize;    // PartsDataHeader 
            public byte byPartID;        // PartsDataHeader 
            public Int16 nPartNo;        // PartsDataHeader 
            public Int32 iCurrentMode;   // PartsDataHeader 

            public HEADERRANGE_STRUCT(bool dummy)
            {
                byHeaderSize = 0;
                byPartID = 72;    // PC_PARTS_ID_PD_ACTION_PRINT_TEXT
                nPartNo = 0;
                iCurrentMode = 0;

                // Marshal.SizeOf(this) may only run after every field is assigned, so this comes
                // last; it stores the 8-byte fixed size, which SetData later replaces with the
                // full aligned header size.
                this.byHeaderSize = (byte)Marshal.SizeOf(this);
            }

            public HEADERRANGE_STRUCT(PrintButtonSO.HEADERRANGE_STRUCT a_HeaderRangeStruct)
            {
                // Copies every field of the given struct into this one.
                this = (PrintButtonSO.HEADERRANGE_STRUCT)a_HeaderRangeStruct.MemberwiseClone();
            }
        }

        /// <summary>
        /// Parts binary data which is specified in action range.
        /// </summary>
        public struct ACTIONDATARANGE_STRUCT
        {
            /// <summary>
            /// The action range is 1+1+2+1+1+1+1 = 8 bytes; the short sits at offset 2 and so needs
            /// no padding, and GetSize counts all 8 bytes through Marshal.SizeOf.
            /// </summary>
            public byte byPrintType;     // Printing Type (Text/XML) 
            public byte byDate;          // Date 
            public Int16 iDummy;         // For Border line.Dummy
            public byte byPrintDevice;   // Printing Device
            public byte byDummy1;        // For 4 bites alignment
            public byte byDummy2;        // For 4 bites alignment
            public byte byDummy3;        // For 4 bites alignment

            /// <summary>
            /// The bool argument only selects this constructor; every field is set to zero.
            /// </summary>
            public ACTIONDATARANGE_STRUCT(bool dummy)
            {
                byPrintType = 0;
                byDate = 0;
                iDummy = 0;
                byPrintDevice = 0;
                byDummy1 = 0;
                byDummy2 = 0;
                byDummy3 = 0;
            }

            public ACTIONDATARANGE_STRUCT(PrintButtonSO.ACTIONDATARANGE_STRUCT ActionDataRangeStruct)
            {
                this = (PrintButtonSO.ACTIONDATARANGE_STRUCT)ActionDataRangeStruct.MemberwiseClone();
            }
        }

        /// <summary>
        /// Print-specific header, filled by SetData or Read and used by Write, GetSize,
        /// GetPrintButtonCDCData and the second link entry.
        /// </summary>
        private PrintButtonSO.HEADERRANGE_STRUCT HeaderRangeStruct;
        /// <summary>
        /// Print-specific action settings; SetData and Read fill them, Write emits them, and
        /// GetPrintButtonCDCData decodes them back into the component.
        /// </summary>
        private PrintButtonSO.ACTIONDATARANGE_STRUCT ActionDataRangeStruct;

        /// <summary>
        /// Used before Read: fills both records with defaults and leaves the rest to the data read.
        /// </summary>
        public PrintButtonSO(ScreenCountManager screenCountManager)
        {
            InitializeMemberVariables();
            ScreenCountManager = screenCountManager;
        }

        public PrintButtonSO(IComponent component, ScreenCountManager screenCountManager, bool isMultiButtonFlag = false, bool isPartLib = false)
            : base(component)
        {
            // The part-library and multi-button flags are set before SetData, because SetData
            // chooses which name sizes the header from the multi-button flag.
            this.IsPartLibrary = isPartLib;
            this.SetIsMultiButtonFlag(isMultiButtonFlag);
            InitializeMemberVariables();
            // The manager must be assigned before SetData, which increments its
            // PrintOutCommandSerialNo.
            ScreenCountManager = screenCountManager;
            SetData(component);
        }

        public PrintButtonSO(PrintButtonSO objPrintButtonSO)
        {
            // Copies only the fields below; the struct fields are value types, so each copy is
            // independent of the source object.
            HeaderRangeStruct = objPrintButtonSO.HeaderRangeStruct;
            m_sPartsName = objPrintButtonSO.m_sPartsName;
            m_sComment = objPrintButtonSO.m_sComment;
            ActionDataRangeStruct = objPrintButtonSO.ActionDataRangeStruct;
            m_ptLeftTop = objPrintButtonSO.m_ptLeftTop;
            this.ScreenCountManager = objPrintButtonSO.ScreenCountManager;
        }

        #region Public Methods

        /// <summary>
        /// Write Print Button parts information to an screen data file.
        /// </summary>
        /// <param name="bw">BinaryWriterEx</param>
        public override void Write(ref BinaryWriterEx bw)
        {
            //base class object writing
            if (!IsMultiButtonFlag)
            {
                // Multi-function buttons write no base record, so the print header follows
                // directly; GetSize and Read apply the same rule so sizes and offsets agree.
                base.Write(ref bw);
            }

            // Write PrintButton header
            bw.WriteByte(HeaderRangeStruct.byHeaderSize);
            // The order here (header, name, empty comment, action range) must match Read field for
            // field, or every later value in the file is misread.
            bw.WriteByte(HeaderRangeStruct.byPartID);
            bw.WriteShort(HeaderRangeStruct.nPartNo);
            bw.WriteInt(HeaderRangeStruct.iCurrentMode);

            // The name is written from m_sPartsNameForPartsData2, the same string GetHeadRangeSize
            // uses, so the computed size matches the bytes written.
            bw.WriteString(m_sPartsNameForPartsData2);
            // No comment is stored for this record; Read consumes this slot and discards it.
            bw.WriteString(String.Empty);

            // The padding fields are written too, so the record takes the full 8 bytes that
            // GetSize counts.
            bw.WriteByte(ActionDataRangeStruct.byPrintType);
            bw.WriteByte(ActionDataRangeStruct.byDate);
            bw.WriteShort(ActionDataRangeStruct.iDummy);
            bw.WriteByte(ActionDataRangeStruct.byPrintDevice);
            bw.WriteByte(ActionDataRangeStruct.byDummy1);
            bw.WriteByte(ActionDataRangeStruct.byDummy2);
            bw.WriteByte(ActionDataRangeStruct.byDummy3);
        }

        /// <summary>
        /// Read Print Button parts information from an screen data file.
        /// </summary>
        /// <param name="rw">BinaryReaderEx</param>
        public override void Read(ref BinaryReaderEx rw)
        {
            // Like Write, the base record is skipped for multi-function buttons.
            if (!IsMultiButtonFlag)
            {
                base.Read(ref rw);
            }

            // Read PrintButton header
            HeaderRangeStruct.byHeaderSize = rw.ReadByte();
            // Reads back the header values that SetData computed; byHeaderSize is taken as stored,
            // not recomputed.
            HeaderRangeStruct.byPartID = rw.ReadByte();
            HeaderRangeStruct.nPartNo = rw.ReadShort();
            HeaderRangeStruct.iCurrentMode = rw.ReadInt32();

            m_sPartsNameForPartsData2 = rw.ReadString();
            string sComment = String.Empty;
            // The comment is read only to advance the stream; it is not kept in m_sComment.
            sComment = rw.ReadString();

            // After Read these raw bytes are decoded only when GetPrintButtonCDCData runs, where
            // any nonzero byte counts as the non-default choice.
            ActionDataRangeStruct.byPrintType = rw.ReadByte();
            ActionDataRangeStruct.byDate = rw.ReadByte();
            ActionDataRangeStruct.iDummy = rw.ReadShort();
            ActionDataRangeStruct.byPrintDevice = rw.ReadByte();
            ActionDataRangeStruct.byDummy1 = rw.ReadByte();
            ActionDataRangeStruct.byDummy2 = rw.ReadByte();
            ActionDataRangeStruct.byDummy3 = rw.ReadByte();
        }

        /// <summary>
        /// Get the size of the Print Button parts word data.
        /// </summary>
        /// <returns>The size of the Print Button parts word data.</returns>
        public override UInt32 GetSize()
        {
            // Total is the base record (skipped for multi-function buttons), then the aligned
            // header range from GetHeadRangeSize, then the fixed 8-byte action range.
            return (IsMultiButtonFlag ? 0 : base.GetSize())
                + GetHeadRangeSize()
                + (UInt32)Marshal.SizeOf(ActionDataRangeStruct);
        }

        /// <summary>
        /// Get Print button object.
        /// </summary>
        /// <returns>Print button object.</returns>
        public override IComponent GetData(ScreenCountManager screenCountManager)
        {
            ScreenCountManager = screenCountManager;
            PartObjectComponent objPartComponent;

            // The counter is pre-incremented, so each rebuilt button gets an id one above the
            // counter's previous value.
            this.EntityId = ++ScreenCountManager.PrintButtonCounter;
            objPartComponent = new PartObjectComponent(this.EntityId, "PRINTBUTTON");

            // Both casts view the same partDataCDC object, one as the shared label data and one as
            // the print-specific data.
            PartLabelCDC tempPartDataCDC = objPartComponent.partDataCDC as PartLabelCDC;
            PrintButtonCDC objPrintButtonShapeComponent = objPartComponent.partDataCDC as PrintButtonCDC;

            // Library backup data is restored before the base GetData fills in the shared label
            // data.
            GetBackupDeviceDataForPartLibrary(tempPartDataCDC);

            // The base GetData fills the label data and reports the layer order, which is copied
            // to the component.
            GetData(ref tempPartDataCDC, out LayerOrderFrontBack layerOrderFrontBack);
            objPartComponent.LayerOrder = layerOrderFrontBack;

            objPartComponent.partDataCDC.EntityType = eEntityType.E_PRINTBUTTON;
            objPartComponent.partDataCDC.PartName = m_sPartsName;
            objPartComponent.partDataCDC.Comment = m_sComment;

            // Print-specific settings are decoded last, from the records Read or SetData left
            // behind.
            GetPrintButtonCDCData(ref objPrintButtonShapeComponent);

            objPartComponent.StartPoint = new System.Drawing.Point(tempPartDataCDC.ptStart.X, tempPartDataCDC.ptStart.Y);
            objPartComponent.EndPoint = new System.Drawing.Point(tempPartDataCDC.ptEnd.X, tempPartDataCDC.ptEnd.Y);

            return objPartComponent as IComponent;
        }

        /// <summary>
        /// Fill the Print Button parts data from component object.
        /// </summary>
        /// <param name="component">Print button operation component object.</param>
        public override void SetData(IComponent component)
        {
            PrintButtonCDC objPrintButtonShapeComponent = ((component as PartObjectComponent).partDataCDC as PrintButtonCDC);
            PartLabelCDC partLabelCDC = (component as PartObjectComponent).partDataCDC as PartLabelCDC;
            this.SetData(ref partLabelCDC, component.LayerOrder);

            string sPartsName = string.Empty;

            // Each serialized print button takes the next PrintOutCommandSerialNo, cast to Int16,
            // as its part number; SetPartsLinkData reuses it in the second link entry.
            HeaderRangeStruct.nPartNo = (Int16)(++ScreenCountManager.PrintOutCommandSerialNo);
            int labelNameSize = 0;
            // A multi-function button sizes the header from m_sPartsName; any other button from
            // m_sPartsNameForPartsData2.
            if (IsMultiButtonFlag)
                labelNameSize = Helper.Get4nAlignedTextLength(m_sPartsName);
            else
                labelNameSize = Helper.Get4nAlignedTextLength(m_sPartsNameForPartsData2);
            // The sum is cast to byte without a check, so it must stay at or below 255 to be
            // stored correctly.
            HeaderRangeStruct.byHeaderSize = (byte)(Marshal.SizeOf(m_HeaderRangeStruct)
                                                        + labelNameSize
                                                        + Helper.Get4nAlignedTextLength(string.Empty));
            // Stores the mode's hash code; GetPrintButtonCDCData passes it back through
            // GetCurrentMode after narrowing it to Int16.
            HeaderRangeStruct.iCurrentMode = objPrintButtonShapeComponent.CurrentMode.GetHashCode();

            // Any output other than the printer is stored as 1, and reads back as
            // ExternalMemory.
            ActionDataRangeStruct.byPrintDevice = (byte)(objPrintButtonShapeComponent.PrintOutputTo != PrintDevice.Printer ? 1 : 0);
            // TEXT_PRINT is written as 0x00 and every other mode as 0x80; when decoded, any
            // nonzero value becomes XML_PDF.
            ActionDataRangeStruct.byPrintType = (byte)(objPrintButtonShapeComponent.PrintMode == PrintActionMode.TEXT_PRINT ? 0x00 : 0x80);
            // A checked time stamp is stored as 1, any other state as 0.
            ActionDataRangeStruct.byDate = (byte)(objPrintButtonShapeComponent.PrintTimeStamp == eCheckState.E_CHECKED ? 1 : 0);

            //trigger operations
            objTriggerConditionManagerSO.SetInputTriggerData(partLabelCDC.TriggerConditionCDC, "");

            // Runs after all the shared label data has been taken from the component, so the
            // library backup records the final state.
            SetBackupDeviceDataForPartLibrary(partLabelCDC);
        }

        /// <summary>
        /// Set the data to PartsLink structure object for Print button parts.
        /// </summary>
        /// <param name="partsLinkData">PartsLink structure object.</param>
        /// <param name="partsDataPtr">Address pointer of Print button parts.</param>
        public override void SetPartsLinkData(ref PartsLinkData partsLinkData, uint partsDataPtr)
        {
            // The first entry's type and ID constants and the m_HeaderRangeStruct part number
            // point at the base record.
            partsLinkData.m_PartsLinkData1Struct.m_byLinkType = 16;
            partsLinkData.m_PartsLinkData1Struct.m_byPartID = 7;
            partsLinkData.m_PartsLinkData1Struct.m_nPartNo = m_HeaderRangeStruct.m_nPartNo;
            partsLinkData.m_PartsLinkData1Struct.m_nDisplayPointX = (short)m_ptLeftTop.X;
            partsLinkData.m_PartsLinkData1Struct.m_nDisplayPointY = (short)m_ptLeftTop.Y;
            partsLinkData.m_PartsLinkData1Struct.m_iPartDataPointer = partsDataPtr;

            // Moves the pointer past the base record to the print record, following Write's order;
            // for example, pointer 0x100 and base size 40 give 0x128.
            partsDataPtr += base.GetSize();

            partsLinkData.m_PartsLinkData2Struct.m_byLinkType = 48;
            // Uses part ID 72, the same value the header constructor puts in byPartID, together
            // with this part's own serial number.
            partsLinkData.m_PartsLinkData2Struct.m_byPartID = 72;
            partsLinkData.m_PartsLinkData2Struct.m_nPartNo = this.HeaderRangeStruct.nPartNo;
            partsLinkData.m_PartsLinkData2Struct.m_nDisplayPointX = (short)m_ptLeftTop.X;
            partsLinkData.m_PartsLinkData2Struct.m_nDisplayPointY = (short)m_ptLeftTop.Y;
            partsLinkData.m_PartsLinkData2Struct.m_iPartDataPointer = partsDataPtr;
        }

        public void SetDataForMultiFunctionButton(IComponent component)
        {
            // Lets the base class fill the multi-function button data from the component's label
            // CDC.
            PartLabelCDC partLabelCDC = (component as PartObjectComponent).partDataCDC as PartLabelCDC;
            SetDataForMultiFunctionButton(ref partLabelCDC);
        }

        /// <summary>
        /// Registers every device this button reads: the reference device, then the trigger and
        /// visibility trigger devices.
        /// </summary>
        public override void GetData(ReadTableSO readTableSO)
        {
            // Set operated device data assigned to start point to readTableSO
            AddDeviceToReadTable(m_ReferenceDeviceStruct, readTableSO, true, 1);
            objTriggerConditionManagerSO.SetTriggerDeviceDataForReadTable(readTableSO);
            objTriggerConditionManagerSO.SetVisibleTriggerDeviceDataForReadTable(readTableSO);
        }

        public IComponent GetDataForMultiFunctionButton(ScreenCountManager screenCountManager)
        {
            ScreenCountManager = screenCountManager;
            PartObjectComponent objPartComponent;
            // Multi-function print buttons are numbered from PrintCommandCounter, not
            // PrintButtonCounter.
            this.EntityId = ++ScreenCountManager.PrintCommandCounter;
            objPartComponent = new PartObjectComponent(this.EntityId, "PRINTBUTTON");

            PartLabelCDC tempPartDataCDC = objPartComponent.partDataCDC as PartLabelCDC;
            PrintButtonCDC objPrintButtonShapeComponent = objPartComponent.partDataCDC as PrintButtonCDC;

            GetBackupDeviceDataForPartLibrary(tempPartDataCDC);

            GetDataForMultiFunctionButton(ref tempPartDataCDC);

            GetPrintButtonCDCData(ref objPrintButtonShapeComponent);

            tempPartDataCDC.EntityType = eEntityType.E_PRINTBUTTON;
            objPartComponent.StartPoint = new System.Drawing.Point(tempPartDataCDC.ptStart.X, tempPartDataCDC.ptStart.Y);
            objPartComponent.EndPoint = new System.Drawing.Point(tempPartDataCDC.ptEnd.X, tempPartDataCDC.ptEnd.Y);
            // The layer order comes from z.layerFlg: 1 gives order value 1, and any other value
            // gives 0.
            objPartComponent.LayerOrder = (LayerOrderFrontBack)(z.layerFlg == 1 ? 1 : 0);
            return objPartComponent as IComponent;
        }

        /// <summary>
        /// Passes the component's label CDC to the base class to set names for the multi-function
        /// button.
        /// </summary>
        public void SetNameForMultiFunctionButton(IComponent component)
        {
            PartLabelCDC partLabelCDC = (component as PartObjectComponent).partDataCDC as PartLabelCDC;
            SetNameForMultiFunctionButton(ref partLabelCDC);
        }
        #endregion
        #region Private Methods

        /// <summary>
        /// Get parts CDC data to printButtonCDC from mmo parts data.
        /// </summary>
        /// <param name="printButtonCDC">PrintButtonCDC which need to set with properties.</param>
        private void GetPrintButtonCDCData(ref PrintButtonCDC printButtonCDC)
        {
            // Decodes the action bytes: 0 means text print, printer output and no time stamp; any
            // other value means XML/PDF, external memory and a time stamp, respectively.
            printButtonCDC.PrintMode = (ActionDataRangeStruct.byPrintType == 0x00 ? PrintActionMode.TEXT_PRINT : PrintActionMode.XML_PDF);
            printButtonCDC.PrintOutputTo = (ActionDataRangeStruct.byPrintDevice == 0 ? PrintDevice.Printer : PrintDevice.ExternalMemory);
            printButtonCDC.PrintTimeStamp = (ActionDataRangeStruct.byDate == 0 ? eCheckState.E_UNCHECKED : eCheckState.E_CHECKED);
            printButtonCDC.CurrentMode = this.GetCurrentMode((Int16)HeaderRangeStruct.iCurrentMode);
            // The two branches test the same bit in opposite senses, so exactly one runs: bit 2
            // set gives base-screen action, bit 2 clear gives multi-screen action.
            if (BitOperations.GetBitAtPosition((ushort)z.m_byActionOrViewMode, 2))
                printButtonCDC.ActionModeForMultiFunction = eActionMode.ActionMode_BaseScreenAction;

            else if (!(BitOperations.GetBitAtPosition((ushort)z.m_byActionOrViewMode, 2)))
                printButtonCDC.ActionModeForMultiFunction = eActionMode.ActionMode_MultiScreenAction;

        }

        /// <summary>
        /// Initialize Member Variables
        /// </summary>
        private void InitializeMemberVariables()
        {
            // Called by the first two constructors before any data is loaded, so names start empty
            // and both records start from their defaults.
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;
            HeaderRangeStruct = new PrintButtonSO.HEADERRANGE_STRUCT(true);
            ActionDataRangeStruct = new PrintButtonSO.ACTIONDATARANGE_STRUCT(true);
        }

        /// <summary>
        /// Get the size of header range with alignment of 4 bites.
        /// </summary>
        /// <returns>The size of header range with alignment of 4 bites.</returns>
        private UInt32 GetHeadRangeSize()
        {
            // Size is 8 header bytes plus the 4-aligned lengths of the name and the empty comment,
            // matching what Write emits after the header.
            string sComment = string.Empty;

            int nLen = 0;
            nLen = Helper.Get4nAlignedTextLength(m_sPartsNameForPartsData2);
            return (UInt32)(Marshal.SizeOf(HeaderRangeStruct)
                            + nLen
                            + Helper.Get4nAlignedTextLength(sComment));
        }

        /// <summary>
        /// Acts only for part-library parts, and not on their first save.
        /// </summary>
        public override void SetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        {
            if (!this.IsPartLibrary)
                return;
            if (cdc.IsPartLibFirstSave)
                return;
            // Saves the input and visible trigger conditions and the keep-device data into the CDC
            // so a later GetBackupDeviceDataForPartLibrary call can restore them.
            this.objTriggerConditionManagerSO.SetInputConditionDataFirPartLibBackup(cdc.InputConditionData);
            this.objTriggerConditionManagerSO.SetVisibleConditionDataFirPartLibBackup(cdc.VisibleConditionData);
            this.SetKeepDeviceForPartLibrary<PrintButtonSO>(this, cdc.KeepDeviceData);
        }

        /// <summary>
        /// Acts only for part-library parts; it copies the saved keep-device data and both trigger
        /// conditions back into the CDC.
        /// </summary>
        public override void GetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        {
            if (!this.IsPartLibrary)
                return;

            this.GetKeepDeviceForPartLibrary<PrintButtonSO>(this, ref cdc.KeepDeviceData, "");
            cdc.InputConditionData = (ITriggerData)this.objTriggerConditionManagerSO.GetInputConditionDataFirPartLibBackup();
            cdc.VisibleConditionData = (ITriggerData)this.objTriggerConditionManagerSO.GetVisibleConditionDataFirPartLibBackup();
        }
        #endregion
    }
}
