/*
 * Switches the expansion module editor between monitoring and editing, and while monitoring marks
 * every module or cartridge whose configured setup disagrees with what the connected PLC reports.
 * Leaving monitoring stops the poll timer, drops empty module lines, clears the PLC data and error
 * marks, re-enables dragging and restores the selection saved on entry. Entering monitoring saves
 * that selection, reads special data registers through the protocol, and compares the slot,
 * interface, HMI, cartridge-base and cartridge data with listOfConfiguredModules and
 * listOfConfiguredCartriges. It then locks dragging, starts a 100 ms timer and selects a default
 * module. The read lists (slotInfoFromPLC, ifInfoFromPLC, cartridgeInfoFromPLC) and the
 * ...FromMonitorMode properties are shared state that the timer handler and other partial-class
 * members can use until monitoring ends.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using CommonClasses.DataClasses;
using WindLDR.Globals;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.WindLDROptions;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.CommonInterfaces;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using CommonClasses.DataClasses.ErrorLogHandler;
using System.ServiceModel;

namespace WINDLDR
{
    /// <summary>
    /// This is the graphical representation of a Module Configuration tab window.
    /// </summary>
    public partial class ExpansionModuleEditor : CommonClasses.LDRDocument
    {
        #region [ 20140314 ] New UI/UX feature - Expansion Module Editor

        /// <summary>
        /// Single entry point for monitoring changes: isInMonitoring false runs the teardown branch
        /// and true runs the read-and-compare branch. The protocol is only used, and stored in
        /// this.protocol, when monitoring starts and it is non-null. Both branches finish with
        /// UpdateForApplicationOperatingMode, so the editor's enabled state is refreshed either
        /// way.
        /// </summary>
        public void MonitoringStatusUpdated(bool isInMonitoring, WindLDR.CommonInterfaces.IProtocol protocol)
        {
            // initialize flag
            isCartridge1HasError = false;
            // All three cartridge error flags are cleared on every call, so a slot keeps an error
            // state only if the cartridge check below sets it again in this pass.
            isCartridge2HasError = false;
            isCartridge3HasError = false;

            // Leaving monitoring: undo everything the monitoring branch set up, then restore the
            // selection that branch saved.
            if (!isInMonitoring)
            {
                #region [enter non-monitoring mode]

                // EndMonitoring runs first, before the module lists and panels below are trimmed
                // and redrawn.
                EndMonitoring();

                #region [ clean for following functions ]

                // remove empty module data
                for (int i = 1; i < listOfConfiguredModules.Count; i++)
                {
                    if (listOfConfiguredModules[i].Count == 0)
                    {
                        listOfConfiguredModules.RemoveAt(i);
                        // RemoveAt shifts the next line down into index i, so i is decremented to
                        // test that line on the next pass instead of skipping it. Example: lines
                        // [A, {}, {}, B] become [A, B] after two removals at index 1.
                        i--;
                    }
                }

                // recount display module line number
                _mlp_moduleLineNum = (int)listOfConfiguredModules.Count;

                // reset drag status
                foreach (ConfigurationPanel p in configurationPanel)
                    p.IsProhibitionDrag = false;

                // The three cartridge slot panels are unlocked separately, since they are not part
                // of the configurationPanel array.
                cartridgeSlot1Panel.IsProhibitionDrag = false;
                cartridgeSlot2Panel.IsProhibitionDrag = false;
                cartridgeSlot3Panel.IsProhibitionDrag = false;

                // stop timer
                if (monitorTimer != null)
                {
                    // The Tick handler is detached before Dispose so the stopped timer keeps no
                    // reference to this editor, and the field is nulled so the monitoring branch
                    // always creates a fresh timer.
                    monitorTimer.Stop();
                    monitorTimer.Tick -= new EventHandler(monitorTimer_Tick);
                    monitorTimer.Dispose();
                    monitorTimer = null;
                }

                // clean PLC info
                slotInfoFromPLC.Clear();
                // The PLC snapshots are cleared so stale slot or cartridge data from the last
                // session cannot feed the next comparison. ifInfoFromPLC is not cleared here and
                // is rebuilt on the next monitoring start for over-FC6A types.
                cartridgeInfoFromPLC.Clear();

                #endregion [ clean for following functions ]

                // These locals hold the module selection restored below. They start as "nothing
                // selected" and are only filled from the backup fields when no cartridge slot was
                // saved.
                int oldSelectedModuleIndex = 0, oldSelectedModuleLine = NON_SELECTED;

                #region [ store previous info for next monitoring ]

                // The status and software-version labels only appear while monitoring. The header
                // panel shrinks back to 45 pixels and the panel below it moves up to match,
                // undoing the 90-pixel layout the monitoring branch sets.
                lblModuleStatus.Visible = false;
                lblSystemSWVersion.Visible = false;
                panelEx6.Size = new Size(panelEx6.Width, 45);
                panelEx7.Location = new Point(0, 45);

                // Every configuration panel's monitor error marks are cleared so red error states
                // from the last monitoring pass do not stay on screen in edit mode.
                for(int i = 0; i < configurationPanel.Length;i++)
                {
                    configurationPanel[i].SetMonitorModeAllClear();
                }

                //if the background is the Coil Editor, this line will select a module on the Coil Editor! Only call when this is the current selected LDR document.
                if (MainForm.Instance.GetActiveDocument() is ExpansionModuleEditor)
                {
                    // Passing -1 redraws the module configuration display. It runs only when this
                    // editor is the active document, so the redraw cannot change another editor's
                    // selection.
                    UpdateModuleConfigurationDisplay(-1);
                }
                
                // All panels are deselected first so that only the restored item ends up selected.
                SetConfigurationPanelAllNonSelected();
                // backupMonitorSelectedSlot holds a value only when a cartridge slot was selected
                // at monitoring start. In that case the slot is reselected and its parameters and
                // cartridge display are refreshed; otherwise the saved module cell is restored.
                if (backupMonitorSelectedSlot != NON_SELECTED)
                {
                    //unit not selected

                    selectedSlot = backupMonitorSelectedSlot;
                    // selectedSlot has to be set before these calls, which work on the current
                    // slot selection.
                    ShowParameterDataForSelectedCartridge();
                    // Both arguments are passed as true to refresh the cartridge configuration
                    // display for the restored slot.
                    UpdateCartridgeConfigurationDisplay(true, true);
                }
                else
                {
                    //unit selected

                    oldSelectedModuleIndex = backupMonitorSelectedCellIndex;
                    // The saved line index is used directly as an index into configurationPanel.
                    // The saved cell is selected and its parameter data shown, which puts the user
                    // back where they were before monitoring.
                    oldSelectedModuleLine = backupMonitorLineIndex;
                    // The module cell saved when monitoring began is reselected on its line's
                    // panel.
                    configurationPanel[oldSelectedModuleLine].SetSelectModule(oldSelectedModuleIndex);
                    // The parameter grid is filled for the restored line and cell so it matches
                    // the reselected module.
                    ShowParameterDataForSelectedModule(oldSelectedModuleLine, oldSelectedModuleIndex);
                }

                #endregion [ store previous info for next monitoring ]

                #endregion [enter non-monitoring mode]
            }
            else
            {
                #region [enter monitoring mode]

                #region [ backup data for no monitoring mode ]

                // The backup fields are reset to "nothing selected" before capturing, so a value
                // left from an earlier session cannot be restored by mistake.
                backupMonitorSelectedCellIndex = ConfigurationPanel.NON_SELECT_INDEX;
                backupMonitorLineIndex = NON_SELECTED;
                // Only one kind of selection is saved: the cartridge slot if one is selected,
                // otherwise the module line and cell.
                backupMonitorSelectedSlot = NON_SELECTED;

                //unit not selected
                if (selectedSlot != -1)
                {
                    // A selected cartridge slot is saved as is; the module backup fields keep
                    // their NON_SELECTED values, which the leaving branch uses to decide what to
                    // restore.
                    backupMonitorSelectedSlot = selectedSlot;
                }
                else//unit selected
                {
                    // The selected grid row is converted to a module line index, and that line's
                    // panel supplies the selected cell index.
                    int lineIndex = ConversionFromRowNumToModuleLine(this._mlp_selectRow);
                    backupMonitorSelectedCellIndex = configurationPanel[lineIndex].GetModuleSelectIndex();
                    // The line index is saved with the cell index, because leaving monitoring
                    // needs both to reselect the cell on the right panel.
                    backupMonitorLineIndex = lineIndex;
                }

                #endregion [ backup data for no monitoring mode ]

                // With a null protocol nothing is read or compared, but the code after the try
                // block still locks dragging, starts the timer and selects a default module.
                if (protocol != null)
                {
                    // The protocol is kept in a field so later monitoring code in this class can
                    // reuse it.
                    this.protocol = protocol;

                    // Any exception during the reads or comparisons is logged and ends this block,
                    // so monitoring still starts with whatever error marks were set before the
                    // failure.
                    try
                    {
                        #region [ turn on monitoring mode ]

                        // PLC memory is only read in the Monitor and PowerFlowAndMonitor editor
                        // modes; in other modes the labels and header stay in their edit layout.
                        if ((MainController.mainForm.EditorMode == EnumEditorMode.Monitor) || (MainController.mainForm.EditorMode == EnumEditorMode.PowerFlowAndMonitor))
                        {
                            #region obtain memory value

                            // analogModulesIndex stays -1 unless register D8469 returns data.
                            // hasHMI and isCartridgeBaseExist stay false unless their reads show
                            // an HMI or a cartridge base.
                            MonitorOperand op;
                            int analogModulesIndex = -1;
                            bool hasHMI = false;
                            bool isCartridgeBaseExist = false;

                            // readData is refilled by every ReadNBytesWrapper call, so each read
                            // below first replaces it with a fresh list to avoid appending to the
                            // previous register's bytes.
                            List<byte> readData = new List<byte>();
                            byte[] data;

                            // Error marks are cleared before any comparison, so every mark shown
                            // afterwards comes from this pass.
                            for (int i = 0; i < configurationPanel.Length; i++)
                            {
                                configurationPanel[i].SetMonitorModeAllClear();
                            }

                            // The expansion module comparison only runs on PLC types that support
                            // expansion modules; cartridge checking below has its own separate
                            // capability test.
                            if (PLCTypeDependentFunctionality.Instance.SupportsExpansionModules())
                            {
                                // isOverFC6A picks the data layout. Types under the FC6A book or
                                // the cut-down variant read one block of dummyColumnWidth bytes
                                // from D8470 onto a single line. Every other type reads left and
                                // right blocks of 126 bytes each, 252 in total, plus the per-rack
                                // interface table.
                                bool isOverFC6A = false;
                                int SFR_READBYTES = 0;
                                if (GlobalFunctions.IsUnderFC6ABook(GlobalFunctions.PLCType)
                                    || GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType))
                                {
                                    SFR_READBYTES = dummyColumnWidth;
                                }
                                else
                                {
                                    // 252 is the total of the two 126-byte reads below, and the
                                    // over-FC6A parsing only runs when exactly that many bytes
                                    // arrive.
                                    SFR_READBYTES = 252;
                                    isOverFC6A = true;
                                }

                                //read hybrid input module type
                                op = new MonitorOperand("D8469", InputType4_20MA);
                                data = new byte[2];
                                // Two bytes are read from D8469. If the read returns nothing,
                                // analogModulesIndex keeps -1, meaning no analog index is counted
                                // or checked on the CPU line.
                                protocol.ReadNBytesWrapper(op, 2, readData);
                                if (readData.Count > 0)
                                {
                                    // The bytes are swapped before BitConverter.ToInt16 so that
                                    // the first byte read becomes the high byte on a little-endian
                                    // host. Example: read [0x00, 0x03] becomes [0x03, 0x00], which
                                    // gives 3.
                                    data[0] = readData.ToArray()[1];
                                    data[1] = readData.ToArray()[0];
                                    analogModulesIndex = (int)BitConverter.ToInt16(data, 0);
                                    if (isOverFC6A)
                                    {
                                        if (analogModulesIndex == 65535)
                                        {
                                            analogModulesIndex = -1;
                                        }
                                    }
                                    
                                }

                                // Declared here and filled in the configuration error section: a
                                // per-line copy of the configured modules with the fixed units
                                // removed.
                                List<List<IFC6AExpansionModule>> listOfConfiguredModulesFromMonitor; 
                                if (isOverFC6A)
                                {
                                    // D8596 holds the per-rack interface table: 11 four-byte
                                    // entries, 44 bytes, read into ifInfoFromPLC. Entry 0
                                    // describes the CPU line and its ThirdByte gives the rack
                                    // count.
                                    op = new MonitorOperand("D8596", InputType4_20MA);
                                    int SFR596_BYTES = 11 * 4;
                                    readData = new List<byte>();
                                    protocol.ReadNBytesWrapper(op, SFR596_BYTES, readData);
                                    // The list is recreated for each monitoring start. If the read
                                    // returns nothing it stays empty, and the later
                                    // ifInfoFromPLC[0] access throws into the catch block.
                                    ifInfoFromPLC = new List<PLCSlotInfo>();
                                    if (readData.Count > 0)
                                    {
                                        // Each 4-byte group becomes one PLCSlotInfo in read order.
                                        // Example: bytes 8..11 become entry 2.
                                        for (int i = 0; i < SFR596_BYTES; i += 4)
                                        {
                                            PLCSlotInfo tempInfo = new PLCSlotInfo();
                                            tempInfo.FirstByte = readData[i];
                                            tempInfo.SecondByte = readData[i + 1];
                                            tempInfo.ThirdByte = readData[i + 2];
                                            tempInfo.ForthByte = readData[i + 3];
                                            // The index in ifInfoFromPLC matches the configuration
                                            // line index used in the comparison loops below.
                                            ifInfoFromPLC.Add(tempInfo);
                                        }
                                    }
                                }

                                readData = new List<byte>();

                                // Over-FC6A types read the left-side block from D8470 and the
                                // right-side block from D8533. They are appended in that order, so
                                // the combined buffer is 252 bytes when both reads are complete.
                                if (isOverFC6A)
                                {
                                    //All left exp read from D8470
                                    op = new MonitorOperand("D8470", InputType4_20MA);
                                    List<byte> readdata = new List<byte>();
                                    // A separate temporary list is used for each read and then
                                    // appended, which keeps the left block's bytes ahead of the
                                    // right block's.
                                    protocol.ReadNBytesWrapper(op, 126, readdata);
                                    readData.AddRange(readdata.ToArray());
                                    
                                    //All right exp read from (D8533)
                                    op = new MonitorOperand("D8533", InputType4_20MA);
                                    readdata = new List<byte>();
                                    protocol.ReadNBytesWrapper(op, 126, readdata);
                                    readData.AddRange(readdata.ToArray());
                                }
                                else
                                {
                                    op = new MonitorOperand("D8470", InputType4_20MA);
                                    // The single-block read for smaller types fills readData with
                                    // up to dummyColumnWidth bytes from D8470.
                                    protocol.ReadNBytesWrapper(op, SFR_READBYTES, readData);
                                }

                                if (isOverFC6A)
                                {
                                    // slotInfoFromPLC is rebuilt as one list per rack, with rack 0
                                    // as the CPU line.
                                    slotInfoFromPLC = new List<List<PLCSlotInfo>>();

                                    // Parsing is skipped unless both 126-byte blocks arrived in
                                    // full. Otherwise slotInfoFromPLC stays empty, and every line
                                    // then has zero PLC slot entries in the comparison below.
                                    if (readData.Count == SFR_READBYTES)
                                    {
                                        // The masked ThirdByte of interface entry 0 is the number
                                        // of extra racks, plus one for the CPU line. Example: a
                                        // masked value of 2 creates lists for racks 0, 1 and 2.
                                        int numberOfligalExpansionRack = ifInfoFromPLC[0].ThirdByte & InputType4_20MA;
                                        numberOfligalExpansionRack++;

                                        //Add exp count
                                        for (int i = 0; i < numberOfligalExpansionRack; i++)
                                        {
                                            slotInfoFromPLC.Add(new List<PLCSlotInfo>());
                                        }

                                        for (int i = 0; i < SFR_READBYTES; i += 4)
                                        {
                                            // Each slot entry's rack is the high nibble of its
                                            // third byte. Example: third byte 0x21 places the
                                            // entry in rack 2.
                                            int expansionRackIndex = (readData[i + 2] & 0xF0) >> 4;

                                            // Entries whose rack index is not below the rack count
                                            // are dropped, so they never reach the per-line
                                            // comparison.
                                            if (expansionRackIndex < slotInfoFromPLC.Count)
                                            {
                                                PLCSlotInfo tempInfo = new PLCSlotInfo();
                                                tempInfo.FirstByte = readData[i];
                                                tempInfo.SecondByte = readData[i + 1];
                                                tempInfo.ThirdByte = readData[i + 2];
                                                tempInfo.ForthByte = readData[i + 3];

                                                // Entries are appended in buffer order, so within a
                                                // rack the j-th entry lines up with the j-th
                                                // configured module of that line.
                                                slotInfoFromPLC[expansionRackIndex].Add(tempInfo);
                                            }

                                        }
                                    }
                                }
                                else
                                {
                                    slotInfoFromPLC = new List<List<PLCSlotInfo>>();
                                    List<PLCSlotInfo> tempPLCSlotInfos = new List<PLCSlotInfo>();
                                    if (readData.Count > 0)
                                    {
                                        for (int i = 0; i < SFR_READBYTES; i += 4)
                                        {
                                            PLCSlotInfo tempInfo = new PLCSlotInfo();
                                            tempInfo.FirstByte = readData[i];
                                            tempInfo.SecondByte = readData[i + 1];
                                            tempInfo.ThirdByte = readData[i + 2];
                                            tempInfo.ForthByte = readData[i + 3];
                                            tempPLCSlotInfos.Add(tempInfo);
                                        }
                                    }
                                    slotInfoFromPLC.Add(tempPLCSlotInfos);
                                }

                                //read hmi info
                                op = new MonitorOperand("D8120", InputType4_20MA);
                                readData = new List<byte>();
                                protocol.ReadNBytesWrapper(op, 4, readData);
                                if (readData.Count > 0)
                                {
                                    // hmiInfoFromPLC is filled in place and not recreated, so
                                    // after an empty read it keeps the bytes from the previous
                                    // monitoring start.
                                    hmiInfoFromPLC.FirstByte = readData[0];
                                    hmiInfoFromPLC.SecondByte = readData[1];
                                    hmiInfoFromPLC.ThirdByte = readData[2];
                                    hmiInfoFromPLC.ForthByte = readData[3];
                                    if (hmiInfoFromPLC.SecondByte == (byte)FC6AExpansionModuleType.FC6A_HMI_MODULE)
                                    {
                                        hasHMI = true;
                                    }
                                }

                                //read base count
                                op = new MonitorOperand("D8122", InputType4_20MA);
                                // InputTypeJPT100Decimal is used as the byte count for the D8122
                                // unit block, read as consecutive 4-byte entries into a new
                                // cartridgeInfoFromPLC.
                                data = new byte[InputTypeJPT100Decimal];
                                cartridgeInfoFromPLC = new List<PLCSlotInfo>();
                                readData = new List<byte>();
                                protocol.ReadNBytesWrapper(op, InputTypeJPT100Decimal, readData);
                                if (readData.Count > 0)
                                {
                                    int uintIndex = 0;
                                    for (int i = 0; i < InputTypeJPT100Decimal; i += 4)
                                    {
                                        PLCSlotInfo tempInfo = new PLCSlotInfo();
                                        tempInfo.FirstByte = readData[i];
                                        tempInfo.SecondByte = readData[i + 1];
                                        tempInfo.ThirdByte = readData[i + 2];
                                        tempInfo.ForthByte = readData[i + 3];
                                        this.cartridgeInfoFromPLC.Add(tempInfo);
                                        // For upser FC6A
                                        // 3rd unit(index 2) is master 
                                        if (!GlobalFunctions.IsUnderFC6ABook(GlobalFunctions.PLCType)
                                            || GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType))
                                        {
                                            // A cartridge base is taken to be present when unit 0
                                            // or 1 reports a SecondByte with a non-empty cartridge
                                            // type string. Only types that are not under the FC6A
                                            // book, or that are the cut-down variant, make this
                                            // check.
                                            if (uintIndex == 0 || uintIndex == 1)
                                            {
                                                if (!String.IsNullOrEmpty(GetCartridgeTypeStringFromSpecialDRValue(readData[i + 1])))
                                                {
                                                    isCartridgeBaseExist = true;
                                                }
                                            }
                                        }
                                        // uintIndex counts entries in the same order as the loop,
                                        // so it equals i / 4.
                                        uintIndex++;
                                    }
                                }

                                #region [ detect configuration error ]

                                // The configured lists are copied without CPU, booster, HMI,
                                // cartridge base and connection modules. This way index j in each
                                // copy points to the same module as the j-th PLC slot entry on
                                // that line.
                                listOfConfiguredModulesFromMonitor = new List<List<IFC6AExpansionModule>>();

                                //ignore head
                                foreach( List<IFC6AExpansionModule> list in listOfConfiguredModules)
                                {
                                    List<IFC6AExpansionModule> listDataHandle = new List<IFC6AExpansionModule>();
                                    foreach (IFC6AExpansionModule item in list)
                                    {
                                        if (item is FC6ACPUModule
                                            || item is FC6ABoosterModule
                                            || item is FC6AHMIModule
                                            || item is FC6ACartridgeBaseModule
                                            || item is FC6AConnectionModule)
                                        {
                                            continue;
                                        }

                                        listDataHandle.Add(item);
                                    }
                                    // One filtered list is added per configured line, even if it
                                    // ends up empty, so the filtered lists and the configured
                                    // lists keep the same line indices.
                                    listOfConfiguredModulesFromMonitor.Add(listDataHandle);
                                }

                                //store data
                                IsCartridgeBaseModuleExistFromMonitorMode = isCartridgeBaseExist;
                                IsHMIExistFromMonitorMode = hasHMI;
                                ModuleNumFromMonitorMode = new List<int>();

                                // ModuleNumFromMonitorMode gets one module count per rack as
                                // reported by the PLC, and its length also sets how many lines the
                                // display needs.
                                if (isOverFC6A)
                                {
                                    int numberOfligalExpansionRack = ifInfoFromPLC[0].ThirdByte & InputType4_20MA;
                                    numberOfligalExpansionRack++;

                                    for (int expansionRackIndex = 0; expansionRackIndex < numberOfligalExpansionRack; expansionRackIndex++)
                                    {
                                        int count = 0;
                                        // Only rack 0 counts its own slot entries: analog,
                                        // digital, communication and safety relay modules, plus
                                        // one more when D8469 gave an analog index of 0 or above.
                                        if (expansionRackIndex == 0)
                                        {
                                            for (int j = 0; expansionRackIndex < slotInfoFromPLC.Count && j < slotInfoFromPLC[expansionRackIndex].Count; j++)
                                            {
                                                FC6AExpansionModuleType type = (FC6AExpansionModuleType)slotInfoFromPLC[expansionRackIndex][j].SecondByte;
                                                if (FC6AExpansionModulesInfo.IsAnalogIOModule(type)
                                                    || FC6AExpansionModulesInfo.IsDigitalIOModule(type)
                                                    || FC6AExpansionModulesInfo.IsCommunicationModule(type)
                                                    || FC6AExpansionModulesInfo.IsSafetyRelayModule(type)
                                                    )
                                                {
                                                    count++;
                                                }
                                            }

                                            if (analogModulesIndex >= 0)
                                            {
                                                count++;//AIO
                                            }
                                        }

                                        // A non-NONE interface entry adds one module on rack 0. On
                                        // other racks it adds a booster, an expansion master when
                                        // the ThirdByte high nibble differs from InputType4_20MA,
                                        // and the slave count from the masked low bits.
                                        if (ifInfoFromPLC[expansionRackIndex].SecondByte != (byte)FC6AExpansionModuleType.NONE)
                                        {
                                            if (expansionRackIndex == 0)
                                            {
                                                count++;
                                            }
                                            else
                                            {
                                                count++;//booster
                                                if ((byte)((ifInfoFromPLC[expansionRackIndex].ThirdByte & 0xF0) >> 4) != InputType4_20MA)
                                                {
                                                    count++;//expansion master
                                                }
                                                // Example for rack 1: one booster, one master, and a
                                                // masked slave count of 3 gives a count of 5.
                                                count += ifInfoFromPLC[expansionRackIndex].ThirdByte & InputType4_20MA;//expansion slave
                                            }
                                        }

                                        ModuleNumFromMonitorMode.Add(count);
                                    }
                                }
                                else
                                {
                                    // Smaller types produce one count for the CPU line. They also
                                    // count EXP_M entries, which the over-FC6A rack 0 count does
                                    // not include.
                                    int count = 0;
                                    for (int j = 0; j < slotInfoFromPLC[ConfPanelLineCPU].Count; j++)
                                    {
                                        FC6AExpansionModuleType type = (FC6AExpansionModuleType)slotInfoFromPLC[ConfPanelLineCPU][j].SecondByte;
                                        if (FC6AExpansionModulesInfo.IsAnalogIOModule(type)
                                            || FC6AExpansionModulesInfo.IsDigitalIOModule(type)
                                            || FC6AExpansionModulesInfo.IsCommunicationModule(type)
                                            || FC6AExpansionModulesInfo.IsSafetyRelayModule(type)
                                            || FC6AExpansionModuleType.EXP_M == type
                                            )
                                        {
                                            count++;
                                        }
                                    }
                                    ModuleNumFromMonitorMode.Add(count);
                                }

                                // When the PLC reports more racks than there are display lines,
                                // empty lines are added to both the configured and the filtered
                                // lists. This keeps
                                // listOfConfiguredModulesFromMonitor[configPanelIndex] valid in
                                // the loop below; leaving monitoring removes them again.
                                if (isOverFC6A && _mlp_moduleLineNum < ModuleNumFromMonitorMode.Count)
                                {
                                    // Example: 1 configured line and 3 reported racks add 2 empty
                                    // lines and raise _mlp_moduleLineNum to 3.
                                    int addSlotNum = ModuleNumFromMonitorMode.Count - _mlp_moduleLineNum;
                                    for (int slotIndex = 0; slotIndex < addSlotNum; slotIndex++)
                                    {
                                        _mlp_moduleLineNum++;
                                        listOfConfiguredModules.Add(new List<IFC6AExpansionModule>());
                                        listOfConfiguredModulesFromMonitor.Add(new List<IFC6AExpansionModule>());
                                    }
                                }

                                // Go through the setting Exp. PLC has and the setting GUI shows. 
                                UpdateModuleConfigurationDisplay(-1);

                                // Each line compares its PLC slot entries, in position order, with
                                // the filtered configured modules, then compares its interface or
                                // booster unit. A line with no PLC slot data gets a panelLineCount
                                // of 0 and only the interface check runs.
                                for (int configPanelIndex = 0; configPanelIndex < _mlp_moduleLineNum; configPanelIndex++)
                                {
                                    int panelLineCount = 0;
                                    if (configPanelIndex < slotInfoFromPLC.Count)
                                    {
                                        panelLineCount = slotInfoFromPLC[configPanelIndex].Count;
                                    }

                                    for (int j = 0; j < panelLineCount; j++)
                                    {
                                        // Where a configured module exists at position j, its
                                        // configured type string is converted to the expected type
                                        // for the category the PLC reports. A different type, or a
                                        // FirstByte status other than OK_EX, marks that module as
                                        // an error.
                                        if (j < listOfConfiguredModulesFromMonitor[configPanelIndex].Count)
                                        {
                                            string configFC6AExpansionModuleType = listOfConfiguredModulesFromMonitor[configPanelIndex][j].FC6AExpansionModuleType;
                                            FC6AExpansionModuleType slotExpansionModuleType = (FC6AExpansionModuleType)slotInfoFromPLC[configPanelIndex][j].SecondByte;

                                            // check digital io module and fc6A expansion module info from PLC and setting GUI 
                                            if (FC6AExpansionModulesInfo.IsDigitalIOModule(slotExpansionModuleType))
                                            {
                                                FC6AExpansionModuleType tempType = FC6AExpansionModulesInfo.GetExpansionModuleTypeForDigitalModule(configFC6AExpansionModuleType);
                                                if (slotExpansionModuleType != tempType || slotInfoFromPLC[configPanelIndex][j].FirstByte != (byte)EQ_STATUS.OK_EX)
                                                {
                                                    // The cell to mark is found by its name containing "
                                                    // n:", with n = j + 1. Example: j = 0 searches for "
                                                    // 1:" and marks the first cell that contains it.
                                                    string fix = " ";

                                                    int index = j + 1;
                                                    string tempName = fix + index + ":";
                                                    for (int moduleNumInPanel = 0; moduleNumInPanel < configurationPanel[configPanelIndex].GetModuleNum(); moduleNumInPanel++)
                                                    {
                                                        if (configurationPanel[configPanelIndex].GetModuleName(moduleNumInPanel).Contains(tempName))
                                                        {
                                                            //doesn't match, monitor error
                                                            configurationPanel[configPanelIndex].SetMonitorModeError(moduleNumInPanel);
                                                            // This branch stops at the first matching cell. The
                                                            // communication and safety relay branches below have
                                                            // no break and mark every cell whose name contains
                                                            // the text.
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                            // check analog io module and fc6A expansion module info from PLC and setting GUI 
                                            else if (FC6AExpansionModulesInfo.IsAnalogIOModule(slotExpansionModuleType))
                                            {
                                                FC6AExpansionModuleType tempType = FC6AExpansionModulesInfo.GetExpansionModuleTypeForAnalogModule(configFC6AExpansionModuleType);
                                                if (slotExpansionModuleType != tempType || slotInfoFromPLC[configPanelIndex][j].FirstByte != (byte)EQ_STATUS.OK_EX)
                                                {
                                                    string fix = " ";

                                                    int index = j + 1;
                                                    string tempName = fix + index + ":";
                                                    for (int moduleNumInPanel = 0; moduleNumInPanel < configurationPanel[configPanelIndex].GetModuleNum(); moduleNumInPanel++)
                                                    {
                                                        if (configurationPanel[configPanelIndex].GetModuleName(moduleNumInPanel).Contains(tempName))
                                                        {
                                                            //doesn't match, monitor error
                                                            configurationPanel[configPanelIndex].SetMonitorModeError(moduleNumInPanel);
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                            // check communication module and fc6A expansion module info from PLC and setting GUI 
                                            else if (FC6AExpansionModulesInfo.IsCommunicationModule(slotExpansionModuleType))
                                            {
                                                FC6AExpansionModuleType tempType = FC6AExpansionModulesInfo.GetExpansionModuleTypeForCommunicationModule(configFC6AExpansionModuleType);
                                                if (slotExpansionModuleType != tempType || slotInfoFromPLC[configPanelIndex][j].FirstByte != (byte)EQ_STATUS.OK_EX)
                                                {
                                                    string fix = " ";

                                                    int index = j + 1;
                                                    string tempName = fix + index + ":";
                                                    // Every cell whose name contains the position text
                                                    // is marked, not just the first one.
                                                    for (int moduleNumInPanel = 0; moduleNumInPanel < configurationPanel[configPanelIndex].GetModuleNum(); moduleNumInPanel++)
                                                    {
                                                        if (configurationPanel[configPanelIndex].GetModuleName(moduleNumInPanel).Contains(tempName))
                                                        {
                                                            //doesn't match, monitor error
                                                            configurationPanel[configPanelIndex].SetMonitorModeError(moduleNumInPanel);
                                                        }
                                                    }
                                                }
                                            }
                                            // check safety relay module and fc6A expansion module info from PLC and setting GUI 
                                            else if (FC6AExpansionModulesInfo.IsSafetyRelayModule(slotExpansionModuleType))
                                            {
                                                FC6AExpansionModuleType tempType = FC6AExpansionModulesInfo.GetExpansionModuleTypeForSafetyRelayModule(configFC6AExpansionModuleType);
                                                if (slotExpansionModuleType != tempType || slotInfoFromPLC[configPanelIndex][j].FirstByte != (byte)EQ_STATUS.OK_EX)
                                                {
                                                    string fix = " ";

                                                    int index = j + 1;
                                                    string tempName = fix + index + ":";
                                                    for (int moduleNumInPanel = 0; moduleNumInPanel < configurationPanel[configPanelIndex].GetModuleNum(); moduleNumInPanel++)
                                                    {
                                                        if (configurationPanel[configPanelIndex].GetModuleName(moduleNumInPanel).Contains(tempName))
                                                        {
                                                            //doesn't match, monitor error
                                                            configurationPanel[configPanelIndex].SetMonitorModeError(moduleNumInPanel);
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // the fc6A expansion module from PLC doesn't exist
                                                string fix = " ";

                                                // A PLC entry type that is not in any known category
                                                // is always an error, and it is marked at the
                                                // configured module in the same position.
                                                int index = j + 1;
                                                string tempName = fix + index + ":";
                                                for (int moduleNumInPanel = 0; moduleNumInPanel < configurationPanel[configPanelIndex].GetModuleNum(); moduleNumInPanel++)
                                                {
                                                    if (configurationPanel[configPanelIndex].GetModuleName(moduleNumInPanel).Contains(tempName))
                                                    {
                                                        //doesn't match, monitor error
                                                        configurationPanel[configPanelIndex].SetMonitorModeError(moduleNumInPanel);
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // A NONE entry past the end of the configured modules
                                            // ends this line's slot scan, since it is taken to
                                            // mean no more modules follow.
                                            if (slotInfoFromPLC[configPanelIndex][j].SecondByte == (byte)FC6AExpansionModuleType.NONE)
                                            {
                                                break;
                                            }
                                            // the fc6A expansion module from the setting GUI isn't existed.
                                            int tempPanelIndex;
                                            if (configPanelIndex == ConfPanelLineCPU)
                                            {
                                                // A PLC module with no configured counterpart is
                                                // marked by cell index, not by name. On the CPU line
                                                // the start index moves 2 further when an expansion
                                                // master is configured.
                                                tempPanelIndex = GetModuleStartIndexForConfigurationPanel();
                                                if (listOfConfiguredModules[ConfPanelLineCPU].
                                                    Exists(item => FC6AExpansionModulesInfo.IsExpansionMasterModule(item.FC6AExpansionModuleType)))
                                                {
                                                    //fc6a expansion master module
                                                    tempPanelIndex += 2;
                                                }
                                            }
                                            else
                                            {
                                                // On rack lines the search starts at 2 and steps 2
                                                // cells per slot. Example: j = 1 marks cell 2 + 1 *
                                                // 2 = 4.
                                                tempPanelIndex = 2;       // 2 means the booster module
                                            }
                                            configurationPanel[configPanelIndex].SetMonitorModeError(
                                                tempPanelIndex + j * 2);
                                        }
                                    }

                                    // Interface check: the PLC type comes from this line's
                                    // ifInfoFromPLC entry, or NONE when the table has no entry for
                                    // the line.
                                    FC6AExpansionModuleType boostInfoPLCtype = FC6AExpansionModuleType.NONE;
                                    if (ifInfoFromPLC.Count > configPanelIndex)
                                    {
                                        boostInfoPLCtype = (FC6AExpansionModuleType)ifInfoFromPLC[configPanelIndex].SecondByte;
                                    }

                                    // The expected GUI type is EXP_M_TUNER on the CPU line when an
                                    // expansion master is configured, or EXP_S on other lines when
                                    // an expansion slave is configured; otherwise it stays NONE.
                                    FC6AExpansionModuleType boostInfoConfigGUIType = FC6AExpansionModuleType.NONE;
                                    if (configPanelIndex == ConfPanelLineCPU)
                                    {
                                        // for Tuner expansion module
                                        if (listOfConfiguredModules[configPanelIndex].
                                            Exists(item => FC6AExpansionModulesInfo.IsExpansionMasterModule(item.FC6AExpansionModuleType)))
                                        {
                                            boostInfoConfigGUIType = FC6AExpansionModuleType.EXP_M_TUNER;
                                        }
                                    }
                                    else
                                    {
                                        if(listOfConfiguredModules[configPanelIndex].
                                            Exists(item => FC6AExpansionModulesInfo.IsExpansionSlaveModule(item.FC6AExpansionModuleType)))
                                        {
                                            boostInfoConfigGUIType = FC6AExpansionModuleType.EXP_S;
                                        }
                                    }
                                    

                                    if (boostInfoConfigGUIType == FC6AExpansionModuleType.NONE
                                        && boostInfoPLCtype == FC6AExpansionModuleType.NONE)
                                    {
                                        // When neither side has an interface, break leaves the
                                        // whole line loop, so no later line is checked for slot or
                                        // interface errors in this pass.
                                        break;
                                    }

                                    // The PLC has an interface but none is configured: the cell at
                                    // the module start index is marked on the CPU line, and cell 0
                                    // on other lines.
                                    if (boostInfoConfigGUIType == FC6AExpansionModuleType.NONE
                                        && boostInfoPLCtype != FC6AExpansionModuleType.NONE)
                                    {
                                        int panelIndex = 0;
                                        if (configPanelIndex == ConfPanelLineCPU)
                                        {
                                            panelIndex = GetModuleStartIndexForConfigurationPanel();
                                        }
                                        configurationPanel[configPanelIndex].SetMonitorModeError(panelIndex);
                                    }
                                    else if (boostInfoConfigGUIType != FC6AExpansionModuleType.NONE
                                        && boostInfoPLCtype == FC6AExpansionModuleType.NONE)
                                    {
                                        // An interface is configured but the PLC reports none: on
                                        // the CPU line every cell whose name contains "FC6A-EXM1M"
                                        // is marked, and on rack lines every cell with a non-empty
                                        // name is marked.
                                        for (int moduleNumInPanel = 0; moduleNumInPanel < configurationPanel[configPanelIndex].GetModuleNum(); moduleNumInPanel++)
                                        {
                                            if (configPanelIndex == ConfPanelLineCPU)
                                            {
                                                if (configurationPanel[configPanelIndex].GetModuleName(moduleNumInPanel).Contains("FC6A-EXM1M"))
                                                {
                                                    configurationPanel[configPanelIndex].SetMonitorModeError(moduleNumInPanel);
                                                }
                                            }
                                            else if (configurationPanel[configPanelIndex].GetModuleName(moduleNumInPanel) != string.Empty)
                                            {
                                                configurationPanel[configPanelIndex].SetMonitorModeError(moduleNumInPanel);
                                            }
                                        }
                                    }
                                    else if (boostInfoConfigGUIType != boostInfoPLCtype || ifInfoFromPLC[configPanelIndex].FirstByte != 0)
                                    {
                                        if (configPanelIndex == 0)
                                        {
                                            //tuner
                                            string fix = "FC6A-EXM1M";
                                            for (int moduleNumInPanel = 0; moduleNumInPanel < configurationPanel[configPanelIndex].GetModuleNum(); moduleNumInPanel++)
                                            {
                                                if (configurationPanel[configPanelIndex].GetModuleName(moduleNumInPanel).Contains(fix))
                                                {
                                                    //doesn't match, monitor error
                                                    configurationPanel[configPanelIndex].SetMonitorModeError(moduleNumInPanel);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            for (int moduleNumInPanel = 0; moduleNumInPanel < configurationPanel[configPanelIndex].GetModuleNum(); moduleNumInPanel++)
                                            {
                                                // Rack lines are matched by tag name through
                                                // IsExpansionSlaveModule, not by display name.
                                                if(FC6AExpansionModulesInfo.IsExpansionSlaveModule(configurationPanel[configPanelIndex].GetTagName(moduleNumInPanel)))
                                                {
                                                    //doesn't match, monitor error
                                                    configurationPanel[configPanelIndex].SetMonitorModeError(moduleNumInPanel);
                                                }
                                            }
                                        }
                                    }
                                }

                                // HMI error detection
                                if (((hasHMI && listOfConfiguredModules[ConfPanelLineCPU][0].FC6AExpansionModuleType == string.Empty)
                                     || (!hasHMI && listOfConfiguredModules[ConfPanelLineCPU][0].FC6AExpansionModuleType != string.Empty)))
                                {
                                    int lineIndex = ConversionFromRowNumToModuleLine(MULTILINEPANEL_CPUROW);
                                    // Cell 0 is only marked when the panel has at least one
                                    // module.
                                    if (configurationPanel[lineIndex].GetModuleNum() > 0)
                                    {
                                        configurationPanel[lineIndex].SetMonitorModeError(0);
                                    }
                                }

                                //cartridge base error detection
                                if (isCartridgeBaseExist
                                    && !listOfConfiguredModules[ConfPanelLineCPU].Exists(item => FC6AExpansionModulesInfo.IsCartridgeBaseModule(item.FC6AExpansionModuleType))
                                    || (!isCartridgeBaseExist
                                        && listOfConfiguredModules[ConfPanelLineCPU].Exists(item => FC6AExpansionModulesInfo.IsCartridgeBaseModule(item.FC6AExpansionModuleType))))
                                {
                                    int lineIndex = ConversionFromRowNumToModuleLine(MULTILINEPANEL_CPUROW);
                                    if (configurationPanel[lineIndex].GetModuleNum() > 0)
                                    {
                                        // The base cell sits after the HMI cell. Its index is 1,
                                        // or 2 when an HMI is configured or was detected. Example:
                                        // HMI present gives index 2.
                                        int index = 1;
                                        if (listOfConfiguredModules[ConfPanelLineCPU][0].FC6AExpansionModuleType != string.Empty
                                            || hasHMI)
                                        {
                                            index++;
                                        }

                                        configurationPanel[lineIndex].SetMonitorModeError(index);
                                    }
                                }

                                //analog configuration or interface mismatch
                                //ignore head
                                for (int configPanelIndex = 0; configPanelIndex < _mlp_moduleLineNum; configPanelIndex++)
                                {
                                    int expansionRackIndex;

                                    if (configPanelIndex == ConfPanelLineCPU)
                                    {
                                        // On the CPU line the position comes from the D8469 value;
                                        // a negative value means none was reported.
                                        expansionRackIndex = analogModulesIndex;
                                    }
                                    else
                                    {
                                        if (configPanelIndex >= ifInfoFromPLC.Count)
                                        {
                                            expansionRackIndex = -1;
                                        }
                                        else
                                        {
                                            // On rack lines the position is the high nibble of the
                                            // interface entry's ThirdByte. A nibble equal to
                                            // InputType4_20MA, or a line with no table entry,
                                            // means no position (-1).
                                            byte indexByte = (byte)((ifInfoFromPLC[configPanelIndex].ThirdByte & 0xF0) >> 4);
                                            if (indexByte == InputType4_20MA)
                                            {
                                                expansionRackIndex = -1;
                                            }
                                            else
                                            {
                                                expansionRackIndex = indexByte;
                                            }
                                        }
                                    }

                                    // The PLC reports a position but no interface module is
                                    // configured. The expected cell is found by module index, just
                                    // after the CPU on the CPU line and at 1 + position on rack
                                    // lines.
                                    if (expansionRackIndex >= 0 && fc6aExpansionModulesInfo.GetExpansionInterfaceModuleIndex(configPanelIndex) == -1)
                                    {
                                        int panelIndex;
                                        if (configPanelIndex == ConfPanelLineCPU)
                                        {
                                            panelIndex = GetCPUPanelIndex() + 1 + expansionRackIndex;
                                        }
                                        else
                                        {
                                            panelIndex = 1 + expansionRackIndex;
                                        }

                                        for (int moduleNumInPanel = 0; moduleNumInPanel < configurationPanel[configPanelIndex].GetModuleNum(); moduleNumInPanel++)
                                        {
                                            // Only a cell whose width equals 60 scaled by the
                                            // editor zoom is marked. Example: zoom 1.5 gives 90
                                            // pixels.
                                            int maxWidth = (int)((float)60.0 * WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
                                            // Panel cell indices are converted to module indices
                                            // before comparing them with panelIndex.
                                            int IndexInModule = ConvertPanelIndexToModuleIndex(configPanelIndex, moduleNumInPanel);
                                            if (panelIndex == IndexInModule)
                                            {
                                                if (configurationPanel[configPanelIndex].GetModuleSize(moduleNumInPanel).Width == maxWidth)
                                                {
                                                    //doesn't match, monitor error
                                                    configurationPanel[configPanelIndex].SetMonitorModeError(moduleNumInPanel);
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    else if (expansionRackIndex == -1 && fc6aExpansionModulesInfo.GetExpansionInterfaceModuleIndex(configPanelIndex) > -1)
                                    {
                                        for (int moduleNumInPanel = 0; moduleNumInPanel < configurationPanel[configPanelIndex].GetModuleNum(); moduleNumInPanel++)
                                        {
                                            //analog mosule must be installed after analog master module. 
                                            if (FC6AExpansionModulesInfo.IsExpansionBoosterModule(configurationPanel[configPanelIndex].GetTagName(moduleNumInPanel)))
                                            {
                                                //doesn't match, monitor error
                                                configurationPanel[configPanelIndex].SetMonitorModeError(moduleNumInPanel);
                                                break;
                                            }
                                        }
                                    }
                                    else if (expansionRackIndex >= 0 && fc6aExpansionModulesInfo.GetExpansionInterfaceModuleIndex(configPanelIndex) > -1)
                                    {
                                        int moduleIndex;
                                        if (configPanelIndex == ConfPanelLineCPU)
                                        {
                                            moduleIndex = (fc6aExpansionModulesInfo.GetExpansionInterfaceModuleIndex(configPanelIndex) - fc6aExpansionModulesInfo.GetCPUModuleIndex() - 1);
                                            //if there is a master module
                                            if (-1 != fc6aExpansionModulesInfo.GetExpansionMasterModuleIndex())
                                            {
                                                moduleIndex--;
                                            }
                                        }
                                        else
                                        {
                                            // On rack lines the configured position is the
                                            // interface index minus 1.
                                            moduleIndex = (fc6aExpansionModulesInfo.GetExpansionInterfaceModuleIndex(configPanelIndex) - 1);
                                        }

                                        // A difference between the PLC position and the configured
                                        // position marks the first booster cell on the line.
                                        if (expansionRackIndex != moduleIndex)
                                        {
                                            for (int moduleNumInPanel = 0; moduleNumInPanel < configurationPanel[configPanelIndex].GetModuleNum(); moduleNumInPanel++)
                                            {
                                                //analog mosule must be installed after analog master module. 
                                                if (FC6AExpansionModulesInfo.IsExpansionBoosterModule(configurationPanel[configPanelIndex].GetTagName(moduleNumInPanel)))
                                                {
                                                    //doesn't match, monitor error
                                                    configurationPanel[configPanelIndex].SetMonitorModeError(moduleNumInPanel);
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }

                                #endregion [ detect configuration error ]
                            }

                            #region [ detect cartridge configuration error ]

                            // The cartridge check has its own PLC-type test and runs even when
                            // expansion modules are not supported.
                            if (PLCTypeDependentFunctionality.Instance.SupportsCartridgeNodeOnProjectWindow())
                            {
                                #region [ get cartridge info ]

                                // The red border width is 3 pixels scaled by the editor zoom and
                                // at least 1. Example: zoom 0.25 gives 0.75, which truncates to 0
                                // and is raised to 1.
                                int borderWidth = (int)((float)3.0 * WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
                                if (borderWidth < 1)
                                {
                                    borderWidth = 1;
                                }

                                // D8122 is read again here, and cartridgeInfoFromPLC is replaced
                                // with a fresh list, independently of the read in the expansion
                                // section.
                                op = new MonitorOperand("D8122", InputType4_20MA);
                                cartridgeInfoFromPLC = new List<PLCSlotInfo>();
                                readData = new List<byte>();
                                protocol.ReadNBytesWrapper(op, InputTypeJPT100Decimal, readData);
                                if (readData.Count > 0)
                                {
                                    for (int i = 0; i < InputTypeJPT100Decimal; i += 4)
                                    {
                                        PLCSlotInfo tempInfo = new PLCSlotInfo();
                                        tempInfo.FirstByte = readData[i];
                                        tempInfo.SecondByte = readData[i + 1];
                                        tempInfo.ThirdByte = readData[i + 2];
                                        tempInfo.ForthByte = readData[i + 3];
                                        this.cartridgeInfoFromPLC.Add(tempInfo);
                                    }
                                }

                                #endregion [ get cartridge info ]

                                //check cartridge
                                for (int cartridgeNum = 0; cartridgeNum < this.cartridgeInfoFromPLC.Count; cartridgeNum++)
                                {
                                    // A SecondByte of 0xFF is treated as "no cartridge fitted" in
                                    // this comparison.
                                    int modType = cartridgeInfoFromPLC[cartridgeNum].SecondByte;

                                    // A configured slot with nothing fitted, or a fitted cartridge
                                    // in an unconfigured slot, gets a red border and its error
                                    // flag is set.
                                    if ((listOfConfiguredCartriges[cartridgeNum] == null) && (modType != 0xFF)
                                     || (listOfConfiguredCartriges[cartridgeNum] != null) && (modType == 0xFF))
                                    {
                                        if (cartridgeNum == 0)
                                        {
                                            this.cartridgeSlot1Panel.Style.BorderWidth = borderWidth;
                                            this.cartridgeSlot1Panel.Style.Border = eBorderType.SingleLine;
                                            this.cartridgeSlot1Panel.Style.BorderColor.Color = Color.Red;
                                            isCartridge1HasError = true;
                                        }
                                        else if (cartridgeNum == 1)
                                        {
                                            this.cartridgeSlot2Panel.Style.BorderWidth = borderWidth;
                                            this.cartridgeSlot2Panel.Style.Border = eBorderType.SingleLine;
                                            this.cartridgeSlot2Panel.Style.BorderColor.Color = Color.Red;
                                            isCartridge2HasError = true;
                                        }
                                        else if (cartridgeNum == 2)
                                        {
                                            this.cartridgeSlot3Panel.Style.BorderWidth = borderWidth;
                                            this.cartridgeSlot3Panel.Style.Border = eBorderType.SingleLine;
                                            this.cartridgeSlot3Panel.Style.BorderColor.Color = Color.Red;
                                            isCartridge3HasError = true;
                                        }
                                    }
                                    else if ((listOfConfiguredCartriges[cartridgeNum] != null) || (modType != 0xFF))
                                    {
                                        // Reached only when both a configuration and a fitted
                                        // cartridge exist. The fitted module byte is turned into a
                                        // type string and compared with the configured type.
                                        string cartridgeType = GetCartridgeTypeStringFromSpecialDRValue((byte)modType);
	                                    //an actual PTS4/PMS4 also accepts a PTS4/PTK4 or PMS4/PMK4 configuration; then show RED only if eqStatus!=0
                                        if (((cartridgeType == "FC6A-PTS4" && 
	                                        (listOfConfiguredCartriges[cartridgeNum].FC6AExpansionModuleType == "FC6A-PTS4" || listOfConfiguredCartriges[cartridgeNum].FC6AExpansionModuleType == "FC6A-PTK4")) || 
	                                        (cartridgeType == "FC6A-PMS4" && 
	                                        (listOfConfiguredCartriges[cartridgeNum].FC6AExpansionModuleType == "FC6A-PMS4" || listOfConfiguredCartriges[cartridgeNum].FC6AExpansionModuleType == "FC6A-PMK4"))) &&
                                            cartridgeInfoFromPLC[cartridgeNum].FirstByte == 0)
                                        {
                                            // An accepted pair with status 0 skips this slot, so
                                            // it keeps no red border.
                                            continue;
                                        }
                                        // Any other type difference, or a non-zero status byte,
                                        // gives a red border and sets that slot's error flag.
                                        if ((listOfConfiguredCartriges[cartridgeNum].FC6AExpansionModuleType != cartridgeType) || (cartridgeInfoFromPLC[cartridgeNum].FirstByte != 0))
                                        {
                                            if (cartridgeNum == 0)
                                            {
                                                this.cartridgeSlot1Panel.Style.BorderWidth = borderWidth;
                                                this.cartridgeSlot1Panel.Style.Border = eBorderType.SingleLine;
                                                this.cartridgeSlot1Panel.Style.BorderColor.Color = Color.Red;
                                                isCartridge1HasError = true;
                                            }
                                            else if (cartridgeNum == 1)
                                            {
                                                this.cartridgeSlot2Panel.Style.BorderWidth = borderWidth;
                                                this.cartridgeSlot2Panel.Style.Border = eBorderType.SingleLine;
                                                this.cartridgeSlot2Panel.Style.BorderColor.Color = Color.Red;
                                                isCartridge2HasError = true;
                                            }
                                            else if (cartridgeNum == 2)
                                            {
                                                this.cartridgeSlot3Panel.Style.BorderWidth = borderWidth;
                                                this.cartridgeSlot3Panel.Style.Border = eBorderType.SingleLine;
                                                this.cartridgeSlot3Panel.Style.BorderColor.Color = Color.Red;
                                                isCartridge3HasError = true;
                                            }
                                        }
                                    }
                                }
                            }

                            #endregion [ detect cartridge configuration error ]

                            #endregion obtain memory value

                            // The header grows to 90 pixels and the panel below moves down, making
                            // room for the status and software-version labels. These labels are
                            // hidden again when monitoring ends.
                            panelEx6.Size = new Size(panelEx6.Width, 90);
                            panelEx7.Location = new Point(0, 90);
                            //monitor wiring
                            lblModuleStatus.Visible = (MainController.mainForm.EditorMode == EnumEditorMode.Monitor) || (MainController.mainForm.EditorMode == EnumEditorMode.PowerFlowAndMonitor);
                            lblSystemSWVersion.Visible = true;
                        }
                        #endregion [ turn on monitoring mode ]

                    }
                    catch (Exception err)
                    {
                        ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(err.Message, err.StackTrace, ErrorType.Exception));
                    }
                }

                // Dragging is locked on every module panel and the three cartridge panels, so the
                // layout cannot be edited while monitoring. This happens even when the protocol is
                // null or the reads failed.
                foreach (ConfigurationPanel p in configurationPanel)
                    p.IsProhibitionDrag = true;

                cartridgeSlot1Panel.IsProhibitionDrag = true;
                cartridgeSlot2Panel.IsProhibitionDrag = true;
                cartridgeSlot3Panel.IsProhibitionDrag = true;

                // A new 100 ms timer drives monitorTimer_Tick for the rest of the session. Leaving
                // monitoring stops and disposes it.
                monitorTimer = new Timer();
                monitorTimer.Interval = 100;
                monitorTimer.Tick +=new EventHandler(monitorTimer_Tick);
                monitorTimer.Start();

                //unit not selected
                if (this.selectedSlot != -1)
                {
                    ShowParameterDataForSelectedCartridge();

                }
                else//unit selected
                {
                    #region unit selected

                    // Otherwise the selection made before monitoring is replaced by a default
                    // module on the CPU row's line.
                    SetConfigurationPanelAllNonSelected();

                    int lineIndex = ConversionFromRowNumToModuleLine(MULTILINEPANEL_CPUROW);
                    int oldSelectedModuleIndex;

                    //empty CPU module of [Exp. Content] and without HMI
                    if (listOfConfiguredModules[lineIndex][0].FC6AExpansionModuleType == string.Empty && !IsHMIExistFromMonitorMode)
                    {
                        // With no HMI configured or detected, cell 1 is selected; otherwise cell
                        // 2, after the HMI cell.
                        oldSelectedModuleIndex = 1;        //CPU module index
                    }
                    else
                    {
                        oldSelectedModuleIndex = 2;        //extrar HMI module index
                    }

                    configurationPanel[lineIndex].SetSelectModule(oldSelectedModuleIndex);
                    // The cell is both selected and focused, and the parameter grid is then filled
                    // from whatever index the panel reports as selected.
                    configurationPanel[lineIndex].SetFocusSelectModule(oldSelectedModuleIndex);
                    ShowParameterDataForSelectedModule(lineIndex, configurationPanel[lineIndex].GetModuleSelectIndex());
                    #endregion unit selected
                }

                #endregion [enter monitoring mode]
            }

            // Runs in both branches, after dragging, the timer and the selection have been set.
            UpdateForApplicationOperatingMode();
        }

        #endregion [ 20140314 ] New UI/UX feature - Expansion Module Editor
    }
}
