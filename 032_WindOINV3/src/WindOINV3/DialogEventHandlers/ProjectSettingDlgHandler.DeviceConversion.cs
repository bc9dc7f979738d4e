/*
 * Handles the communication-driver part of the project settings dialog and the conversion of
 * device addresses when the external device or protocol changes. Combo boxes for manufacturer,
 * protocol, connection type and 32-bit storage order are filled from ConfigurationDataBase
 * queries. The selected entries are written back into tempCommunicationDriverCDCList at the chosen
 * port index. For device conversion, BackDevicesData snapshots the TCE documents before a change,
 * and CheckAndConvertDevice records the new document names. SetTagNameForChangeDevice then pairs
 * old and new documents by position and copies each convertible device into the new document. The
 * remaining handlers enable the user command and data list buttons, detect changed network
 * settings and edit a cloned BACnet table.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Collections.Generic;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindOINV3.CDC;
using WindOINV3.Common.CommonInterface;
using WindOINV3.Common.MultiOIType;
using WindOINV3.ConfigurationManager;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.Common.CDC;
using DevComponents.DotNetBar;
using WindOINV3.ProjectDB;
using WindOINV4.NV4Converter;
using WindOINV4.MonitorManager;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.TagManager;
using WindOINV4.TagManager;
using TCE;
using TCE.ICore.Interfaces;
using Common.Defines;
using Data.Core;
using TCE.ICore.Data;
using System.Text.RegularExpressions;
using System.ServiceModel;
using GartaVan.BACNet.Dialog;
using GartaVan.BACNet.DataClasses;
using UserControls;
using WindOINV3.DeviceCommunication;
using WindOINV3.TriggerConditionManager;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// This class implements the main dialog event handlers
    /// </summary>
    public partial class ProjectSettingDlgHandler : IDialogDestroy
    {
        #region Private Functions

        #region init comment "32-bit" 
        //Allow to init comment "32-bit" when configuration.db had been modified
        private void
            InitStorageMethod32bitComboBox(string[] strStorageForNumber)
        {
            // Clearing first means repeated calls, such as after a protocol change, rebuild the
            // list instead of appending to it.
            projectSettingDialog.ip32bit.Items.Clear();

            // Each storage code the driver supports adds one item, in the order "1", "0", "2".
            // Codes the driver does not list are left out, so the list can hold zero to three
            // items.
            if (strStorageForNumber.Contains("1"))
            {
                projectSettingDialog.ip32bit.Items.Add(XMLResourceManager.Default.GetMLString("WNV_FROM_UPPERWORD_50"));
            }
            if (strStorageForNumber.Contains("0"))
            {
                projectSettingDialog.ip32bit.Items.Add(XMLResourceManager.Default.GetMLString("WNV_FROM_LOWERWORD_50"));
            }
            if (strStorageForNumber.Contains("2") )
            {
                projectSettingDialog.ip32bit.Items.Add(XMLResourceManager.Default.GetMLString("WNV_FROM_UPPERWORD_EXCLUDES_50"));
            }
        }

        private void
            SetDefaultValueToStorageMethod32bitComboBox(string protocol)
        {
            string[] strStorageForNumber;
            // The driver's supported endian codes are read as strings; the first entry is treated
            // as the driver default.
            strStorageForNumber = ConfigurationDataBase.Default.OItypeData.QueryDriverEndianString(protocol);

            InitStorageMethod32bitComboBox(strStorageForNumber);

            // With an empty result the combo stays empty and its text is not changed.
            if (0!=strStorageForNumber.Length)
            {
                // The entry is trimmed before the lookup, so surrounding spaces still match the
                // switch cases.
                SetStorageMethod32bitComboBox(((strStorageForNumber[0]).Trim()));
            }
        }
        private void
            SetStorageMethod32bitComboBox(string endian)
        {
            // Maps a storage code to its display string. Any code other than "1" or "2", including
            // null or an unknown value, shows the lower-word text.
            switch (endian)
            {
                case "0":
                    projectSettingDialog.ip32bit.Text = XMLResourceManager.Default.GetMLString("WNV_FROM_LOWERWORD_50");
                    break;
                case "1":
                    projectSettingDialog.ip32bit.Text = XMLResourceManager.Default.GetMLString("WNV_FROM_UPPERWORD_50");
                    break;
                case "2":
                    projectSettingDialog.ip32bit.Text = XMLResourceManager.Default.GetMLString("WNV_FROM_UPPERWORD_EXCLUDES_50");
                    break;
                default:
                    projectSettingDialog.ip32bit.Text = XMLResourceManager.Default.GetMLString("WNV_FROM_LOWERWORD_50");
                    break;
            }
        }
        private void
            SetStorageMethod32bitComboBox(string protocol, eStorageMethodOfNumericData method)
        {
            // The items are rebuilt for this protocol before the project's stored method is shown,
            // so the text is set against the driver's current option list.
            string[] strStorageForNumber = ConfigurationDataBase.Default.OItypeData.QueryDriverEndianString(protocol);

            InitStorageMethod32bitComboBox(strStorageForNumber);

            // The enum is turned into its integer text so it goes through the same switch as the
            // database codes; for example, a method whose value is 2 selects the "excludes" entry.
            SetStorageMethod32bitComboBox(Convert.ToString((int)method));
        }
     
        private void
            SetProtocolComboBox(int ExtCommIndex)
        {
            //select protocol of a comm port
            int i = 0;
            // Linear search for the protocol stored for this port; on a match the loop breaks with
            // i pointing at the matching item.
            for (i = 0; i < projectSettingDialog.comboProtocol.Items.Count; i++)
            {
                if (
                    tempCommunicationDriverCDCList[ExtCommIndex].Protocol == projectSettingDialog.comboProtocol.Items[i].ToString())
                {
                    projectSettingDialog.comboProtocol.SelectedIndex = i;
                    break;
                }
            }
            // i equals Count only when no item matched. The first protocol is then forced, but
            // only when the selected manufacturer is not the default one; under the default
            // manufacturer the current selection is left alone.
            if (i == (projectSettingDialog.comboProtocol.Items.Count) && ((projectSettingDialog.cmbManufacturer).SelectedItem.ToString() != ConfigurationDataBase.Default.OItypeData.QueryDefaultManufacturer()))
            {
                    projectSettingDialog.comboProtocol.SelectedIndex = 0;
            }
        }

        private void SetConnectionTypeTxtBox(int index)
        {
            string selectedProtocol = string.Empty;
            string deviceTableName = string.Empty;
            // Without items or a selection the method does nothing, so the CDC connection type and
            // the text box keep their previous values.
            if (projectSettingDialog.comboProtocol.Items.Count > 0
                && projectSettingDialog.comboProtocol.SelectedItem != null)
            {
                selectedProtocol = projectSettingDialog.comboProtocol.SelectedItem.ToString();
                int connectionType = ConfigurationDataBase.Default.OItypeData.QueryDriverCommunicationType(selectedProtocol);
                // Any communication type other than 1:1 is stored in the CDC as 1:N, even one that
                // neither switch case below handles.
                tempCommunicationDriverCDCList[index].HostIFDriverCommunicationType =
                    (connectionType == (int)eDriverCommunicationType._1Vs1)
                    ? eDriverConnectionType.E_1_1_COMMUNICATION : eDriverConnectionType.E_1_N_COMMUNICATION;

                switch (connectionType)
                {
                    case (int)eDriverCommunicationType._1Vs1:
                        projectSettingDialog.txtConnection.Text = "1:1";
                        // A 1:1 driver monitors exactly one station, so both bounds are pinned to
                        // 1 and no slave devices are counted as occupied.
                        projectSettingDialog.ipNoMonitoredStation.MinValue = 1;
                        projectSettingDialog.ipNoMonitoredStation.MaxValue = 1;
                        tempCommunicationDriverCDCList[index].OccupiedDevices = 0;

                        break;
                    case (int)eDriverCommunicationType._1VsN:
                            //1:N Case
						projectSettingDialog.txtConnection.Text = "1:N";

						//set constraints to noMonitoredSlabes txt box
						deviceTableName = ConfigurationDataBase.Default.OItypeData.QueryDriverDevTableFilename(selectedProtocol);
						// The min and max slave numbers come from the driver's device table file,
						// not from the protocol name directly.
						short minNo = 0, maxNo = 0;
						ConfigurationDataBase.Default.OItypeData.QueryDriverMinMaxSlaveNo(deviceTableName, ref minNo, ref maxNo);
						tempCommunicationDriverCDCList[index].MinSlaveNo = minNo;
						tempCommunicationDriverCDCList[index].MaxSlaveNo = maxNo;
						// Only the lower bound is set here; in the 1:N case the upper bound keeps
						// whatever value it had before.
						projectSettingDialog.ipNoMonitoredStation.MinValue = 1;
                        // When continuous communication is unchecked, every slave in the range
                        // counts as occupied. For example, slaves 1 to 32 give 32 - 1 + 1 = 32
                        // occupied devices. When it is checked, the previous count is kept.
                        if (tempCommunicationDriverCDCList[index].ContinueCommunicationCheck == eCheckState.E_UNCHECKED)
						{
							tempCommunicationDriverCDCList[index].OccupiedDevices = (short)(maxNo - minNo + 1);
						}
						break;
                }
            }
        }

        private void
            ShowHideControlsForCommunicationDriver(bool isVisible)
        {
            // All protocol, connection and PLC host controls are shown or hidden together with one
            // flag.
            projectSettingDialog.comboProtocol.Visible = isVisible;
            projectSettingDialog.lblProtocol.Visible = isVisible;
            projectSettingDialog.txtConnection.Visible = isVisible;
            projectSettingDialog.lblConnection.Visible = isVisible;
            projectSettingDialog.gpPLCHost.Visible = isVisible;
            projectSettingDialog.chkIgnoreCommunication.Visible = isVisible;
            projectSettingDialog.gpIgnoreCommunication.Visible = isVisible;
        }
   
        #endregion

        #region Get Drivers
        public void
              GetDriversForMfr()
        {
            // The protocol list is rebuilt from the manufacturer currently selected, so
            // cmbManufacturer must already have a selection.
            projectSettingDialog.comboProtocol.Items.Clear();

            foreach (string single in ConfigurationDataBase.Default.OItypeData.QueryProtocolListForMfr(((projectSettingDialog.cmbManufacturer).SelectedItem.ToString())))
            {
                // Blank entries from the configuration query are skipped.
                if (string.IsNullOrEmpty(single))
                    continue;

                // The "FT" protocol is never offered in this combo.
                if (single != "FT")
                projectSettingDialog.comboProtocol.Items.Add(single);
            }
        }

        /// <summary>
        /// CPrjSetManufacturerComboBox
        /// </summary>
        /// <param name="ExtCommIndex"></param>
        private void
            SetManufacturer(int ExtCommIndex)
        {
            // The manufacturer list must be filled before searching it; protocols are loaded
            // afterwards from the chosen manufacturer.
            GetManufacturers();//setmanufacturer first, then get protocol

            int i = 0;
            for (i = 0; i < projectSettingDialog.cmbManufacturer.Items.Count; i++)
            {
                // The manufacturer is derived from the port's stored protocol, and this lookup is
                // repeated on every iteration.
                if (GetManufacturerFromProtocol(ExtCommIndex) == projectSettingDialog.cmbManufacturer.Items[i].ToString())
                {
                    projectSettingDialog.cmbManufacturer.SelectedIndex = i;
                    break;
                }
            }
            // With no match the first manufacturer is selected.
            if (i == (projectSettingDialog.cmbManufacturer.Items.Count))
            {
                    projectSettingDialog.cmbManufacturer.SelectedIndex = 0;
            }
        }
        private string GetManufacturerFromProtocol(int index)
        {
            // Only the protocol string at the given index is used; the manufacturer name comes
            // from NV3HelperFunctions.
            return NV3HelperFunctions.GetManufacturerFromProtocol(tempCommunicationDriverCDCList[index].Protocol);
        }
        public void
          GetManufacturers()
        {
            projectSettingDialog.cmbManufacturer.Items.Clear();

            // Every manufacturer from the configuration query is added, blank entries included,
            // unlike the protocol list above.
            foreach (string single in ConfigurationDataBase.Default.OItypeData.QueryManufacturerListforModel())
            {
                projectSettingDialog.cmbManufacturer.Items.Add(single);
            }
        }

        #endregion

        
        private void btnCommDriverExtSetting_Click(object sender, EventArgs e)
        {
            try
            {
                // The selected port's extension settings are cloned so the settings handler edits
                // a copy, not the live CDC object.
                HostPortExtensionCDC hostPortExtensionCDC =
                    (HostPortExtensionCDC)tempCommunicationDriverCDCList[((ListView)projectSettingDialog.lstExternalCommunication).SelectedItems[0].Index].HostPortExtensionCDC.Clone();

                // The handler is created only for its constructor's effect on the cloned object;
                // no reference to it is kept.
                new CommunicationDriverExtensionSettingDlgHandler(hostPortExtensionCDC);

                // The clone is written back to the same selected index once the constructor
                // returns. If nothing is selected, SelectedItems[0] throws and the exception is
                // only logged.
                tempCommunicationDriverCDCList[((ListView)projectSettingDialog.lstExternalCommunication).SelectedItems[0].Index].HostPortExtensionCDC =
                    hostPortExtensionCDC;
            }
            catch (Exception ee)
            {
                // Errors are logged, not rethrown, so a failing handler leaves the dialog open and
                // the CDC unchanged.
                ErrorLog objErrorLog = new ErrorLog(ee.Message, ee.StackTrace, ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(objErrorLog);
            }
        }

        #region Set Device

        public void btnDevice1_Click(object sender, EventArgs e)//CPrjSetmEnControlByDevice
        {
            try
            {
                // Opens the tag/device picker for the control-by-device text box, limited to the
                // WORD_R_RW data type.
                NV3HelperFunctions.ShowTCEDialogForAll(projectSettingDialog.txtControlByDevice, eDataType.WORD_R_RW.ToString());
            }
            catch (Exception ee)
            {
                ErrorLog objErrorLog = new ErrorLog(ee.Message, ee.StackTrace, ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(objErrorLog);
            }
        }
        public void btnDevice2_Click(object sender, EventArgs e)
        {
            try
            {
                // Same picker for the system area device, limited to the WORD_RW data type.
                NV3HelperFunctions.ShowTCEDialogForAll(projectSettingDialog.txtUseSysAreaDevice, eDataType.WORD_RW.ToString());
            }
            catch (Exception ee)
            {
                ErrorLog objErrorLog = new ErrorLog(ee.Message, ee.StackTrace, ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(objErrorLog);
            }
        }
        public void btnDevice3_Click(object sender, EventArgs e)
        {
            try
            {
                // Same picker for the fixed period device, also limited to WORD_RW.
                NV3HelperFunctions.ShowTCEDialogForAll(projectSettingDialog.txtFixPeriodDevice, eDataType.WORD_RW.ToString());
            }
            catch (Exception ee)
            {
                ErrorLog objErrorLog = new ErrorLog(ee.Message, ee.StackTrace, ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(objErrorLog);
            }
        }
        public void btnDevice4_Click(object sender, EventArgs e)
        {
            try
            {
                // The disable device is a bit address, so the picker is limited to BIT_R_RW.
                NV3HelperFunctions.ShowTCEDialogForAll(projectSettingDialog.txtDisableDevice, eDataType.BIT_R_RW.ToString());
            }
            catch (Exception ee)
            {
                ErrorLog objErrorLog = new ErrorLog(ee.Message, ee.StackTrace, ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(objErrorLog);
            }
        }      

        private void DeleteSymbolDevice(List<int> multiNumberList)
        {
            // The keys are copied into a separate list first, so deleting symbols does not change
            // the collection being enumerated.
            List<string> allocationNumber = new List<string>();
            allocationNumber.AddRange(((symbolTable as SymbolTable).Registry.AllocationNumbers).Keys);

            foreach (string item in allocationNumber)
            {
                // The document index returned is one-based; subtracting one makes it comparable
                // with the zero-based indices in multiNumberList.
                int index = WNVScreenEntityManager.Default.SelectOldDeviceDocumentIndex(item) - 1;
                if (multiNumberList.Contains(index))
                {
                    symbolTable.Delete(item);
                }
            }
        }

        private void CheckAndConvertDevice(WNVScreenEntityManager.FIND_DEVICE_STRUCT foundDevice)
        {
            // A fresh list replaces the old one, so names from an earlier conversion never mix
            // with the current documents.
            WNVScreenEntityManager.Default.TceBackNameForNew = new List<string>();
            foreach (string name in TCEManager.Instance.DocMgr.Documents.Keys)
            {
                WNVScreenEntityManager.Default.TceBackNameForNew.Add(name);
            }

            // Must run after TceBackNameForNew is filled, because SetTagNameForChangeDevice reads
            // new document names from it by position.
            SetTagNameForChangeDevice();

            WNVScreenEntityManager.Default.ValidateDevicesForConvert(foundDevice, null, true);
        }

        private void BackDevicesData()
        {
            // Clearing both snapshot lists first keeps repeated backups from accumulating entries.
            WNVScreenEntityManager.Default.TceBackDocument.Clear();
            foreach (TCEDocument document in TCEManager.Instance.DocMgr.Documents.Values)
            {
                new TCEDocument(document.PrgFile, TCEManager.Instance.DocMgr, null);
                // The snapshot holds the document objects from DocMgr in enumeration order;
                // SetTagNameForChangeDevice pairs them by that position.
                WNVScreenEntityManager.Default.TceBackDocument.Add(document);
            }

            // Keys are stored in a second list in the same enumeration order as the documents.
            WNVScreenEntityManager.Default.TceBackName.Clear();
            foreach (string key in TCEManager.Instance.DocMgr.Documents.Keys)
            {
                WNVScreenEntityManager.Default.TceBackName.Add(key);
            }
        }

        private bool CompareCommunicationIsChangeToConvert(eExternalDeviceCommunication device1, eExternalDeviceCommunication device2)
        {
            // Returns true only when the old channel is enabled and then either the new channel is
            // disabled or the two channels use different protocols.
            bool result = false;

            //default <-> TCP, default <-> default
            if ((device1 == eExternalDeviceCommunication.DISABLED) && (device2 != eExternalDeviceCommunication.DISABLED)
                || (device1 == eExternalDeviceCommunication.DISABLED) && (device2 == eExternalDeviceCommunication.DISABLED))
            {
                // An old channel of DISABLED never counts as a change, whatever the new channel
                // is.
                result = false;
            }
            //CH1 protocol <-> CH2 protocol, TCP <-> CH? protocol
            else if ((device1 != eExternalDeviceCommunication.DISABLED) && (device2 == eExternalDeviceCommunication.DISABLED)
                || (backCommunicationDriverCDCList[(int)device1 - 1].Protocol != projectSettingCDC.LstCommunicationDriver[(int)device2 - 1].Protocol))
            {
                // Because && binds tighter than ||, a DISABLED device2 returns true before the
                // protocol comparison runs, so it is never used as an index. Otherwise each enum
                // value minus one indexes its list: device1 the backup driver list, device2 the
                // current one.
                result = true;
            }

            return result;
        }

        private void SetTagNameForChangeDevice()
        {
            // Positions 1 to 32 are read from both TceBackDocument and TceBackNameForNew, so each
            // list must hold at least 33 entries. Position 0 is never converted.
            for (int i = 1; i <= 32; i++)
            {
                if (
                    !WindOINV4.TagManager.NV3HelperFunctions.IsNull(WNVScreenEntityManager.Default.TceBackDocument[i].Devices)
                    && WNVScreenEntityManager.Default.TceBackDocument[i].Devices.Count != 0)
                {
                    //Search old and new docment
                    Document oldDoc = WNVScreenEntityManager.Default.TceBackDocument[i];
                    // The new document is found by the name stored at the same position, so old
                    // and new documents are paired by order, not by name.
                    Document newDocNotLinkFromTemp = TCEManager.Instance.DocMgr.Documents[WNVScreenEntityManager.Default.TceBackNameForNew[i]];

                    // Conversion runs only when both documents have device properties and the old
                    // document has devices to move.
                    if (!WindOINV4.TagManager.NV3HelperFunctions.IsNull(oldDoc.DeviceProperties) && oldDoc.DeviceProperties.Count != 0
                    && !WindOINV4.TagManager.NV3HelperFunctions.IsNull(newDocNotLinkFromTemp.DeviceProperties) && newDocNotLinkFromTemp.DeviceProperties.Count != 0
                    && !WindOINV4.TagManager.NV3HelperFunctions.IsNull(oldDoc.Devices) && oldDoc.Devices.Count != 0
                    )
                    {
                        SearchPropertyAndSetTagNameForDocument(oldDoc, newDocNotLinkFromTemp);
                    }
                }
            }
        }

        private void SearchPropertyAndSetTagNameForDocument(Document oldDoc, Document newDoc)
        {
            // Each device key of the old document is mapped to at most one property of the new
            // document.
            foreach (string key in oldDoc.Devices.Keys)
            {
                //find only by property, no use text
                IDeviceProperty oldProperty = TCEManager.Instance.DocMgr.GetDeviceProperty(oldDoc, WNVScreenEntityManager.Default.GetDeviceAddressWithoutExternal(key), DeviceAddressFormatType.INPUT_FORMAT);
                // isBreak is set once a device is added, so later properties are skipped for this
                // key. A property that fails validation does not set it, and the next candidate is
                // still tried.
                bool isBreak = false;
                foreach (IDeviceProperty newProperty in newDoc.DeviceProperties.Values)
                {
                    // A match needs the same property ID, the same count, and an address number
                    // that fits the new property. A read-only old property may map to any new
                    // property, but a read/write one only to a read/write one.
                    if (!isBreak && oldProperty.ID == newProperty.ID
                        //(read/write -> read only) cannot be done.
                        && (oldProperty.IsReadOnly || !newProperty.IsReadOnly)
                        //Check for ISO and IS1 bit and bitNo
                        && oldProperty.Count == newProperty.Count && !WNVScreenEntityManager.Default.CheckIsNotAccordingAddressNumber(key, newProperty, oldProperty.Symbol)
                        )
                    {
                        #region this below code goes to edit documents , Similar to perform operation of CPrjSetmEnChangeTCEDocument
                        string toValidateKey = key;
                        string strOutKey = string.Empty;
                        // The key's spacing style is remembered so the duplicate check and the
                        // stored key follow the original format.
                        bool isContainSpaceInKey = (toValidateKey.IndexOf(" ") != -1);

                        if (oldProperty.Symbol != newProperty.Symbol)
                        {
                            // The device symbol is swapped in the key text so the address is
                            // validated against the new document's symbol.
                            toValidateKey = key.Replace(oldProperty.Symbol, newProperty.Symbol);
                        }

                        if (TCEManager.Instance.ValidateDeviceAddress(newDoc, toValidateKey, out strOutKey))
                        {
                            // A device that already exists in the new document is not overwritten.
                            if (!newDoc.Devices.ContainsKey(isContainSpaceInKey ? strOutKey : strOutKey.Replace(" ", string.Empty)))
                            {
                                strOutKey = WNVScreenEntityManager.Default.GetDeviceAddressWithoutExternal(NV3HelperFunctions.GetDeviceAddressForCDCValues(strOutKey, newDoc));
                                // The allocation number is the address with any external prefix
                                // removed.
                                string allocationNumber = WNVScreenEntityManager.Default.GetDeviceAddressWithoutExternal(strOutKey);
                                strOutKey = (isContainSpaceInKey) ? strOutKey : strOutKey.Replace(" ", string.Empty);
                                IDevice oldDevice = oldDoc.Devices[key];
                                IDevice newDevice = new Device();
                                CopyDeviceProperty(oldDevice as Device, newDevice as Device);
                                // A new list replaces the one copied by reflection, so the two
                                // devices do not share one cross-reference list object.
                                newDevice.CrossRefList = new List<TCE.ICore.Data.CrossReference>();
                                oldDevice.CrossRefList.ForEach(newDevice.CrossRefList.Add);
                                // The stored key always has its spaces removed, while the
                                // dictionary key at the Add below keeps the original spacing
                                // style.
                                newDevice.Key = strOutKey.Replace(" ", string.Empty);
                                newDevice.AllocationNo = allocationNumber;

                                #region NPDT-OI-#####
                                // Devices of the allocation-number type keep their type; all
                                // others take the new property's display text.
                                if (newDevice.DeviceType == "AllocationNumberType")
                                    newDevice.DeviceType = newDevice.DeviceType;
                                else
                                    newDevice.DeviceType = newProperty.DisplayText;
                                #endregion

                                Regex reg = new Regex(@"\d+", RegexOptions.CultureInvariant);
                                // The device address is the first run of digits left after
                                // removing the symbol; for example, symbol "D" with allocation
                                // number "D0100" gives "0100".
                                newDevice.DeviceAddress = reg.Match(allocationNumber.Replace(newProperty.Symbol, string.Empty)).Value;

                                if (!newDoc.Devices.Keys.Contains(strOutKey))
                                {
                                    newDoc.Devices.Add(strOutKey, newDevice);
                                }
                                // A key without a colon has no program file index, so one is
                                // derived and a symbol is registered under "index:allocation
                                // number".
                                if (newDevice.Key.IndexOf(":") == -1)//need to add additional index                    
                                {
                                    //For example 6.1:0011 -->>0:0 11
                                    // To filter 6.1:, and add 0:0, 0:1, 0:2, , 1:0, ..6.1,                 
                                    int colonIndex = newDoc.PrgFileName.LastIndexOf(" ") + 1;
                                    string strIndex = string.Empty;
                                    if (newDevice.ProgramFileName.Contains(TCEProgramFilesInfoForWNV.Instance.ControlDeviceText))
                                        strIndex = "0";
                                    else
                                        strIndex = newDoc.PrgFileName.Substring(colonIndex, (newDoc.PrgFileName.IndexOf(":") - colonIndex));
                                    NV3HelperFunctions.CheckAndAddNewSymbol(newDevice.Tag, strIndex + ":" + newDevice.AllocationNo, newDevice.Comment,
                                       string.Empty, string.Empty, WNVManager.Default.NV3SymbolTable, false, true);
                                }
                                isBreak = true;
                            }
                        }
                        #endregion
                    }
                }
            }
        }

        private void CopyDeviceProperty(Device oldDevice, Device newDevice)
        {
            // Every public property of Device is copied by reflection; values that are null are
            // skipped, so the new device keeps its own default for them.
            PropertyInfo[] pInfo = typeof(Device).GetProperties();
            foreach (PropertyInfo item in pInfo)
            {
                // Reference-type values are assigned as references, so both devices point at the
                // same objects after the copy.
                var value = item.GetValue(oldDevice, new object[0]);

                if (!NV3HelperFunctions.IsNull(value))
                {
                    item.SetValue(newDevice, value, new object[0]);
                }
            }
        }
		
        #endregion

        #region UserCommand and DataList 

        private void EnableDisableCommandListButtons()
        {
            // A negative index means no command is selected.
            int selIndex = projectSettingDialog.listViewUserCommandList.GetFirstSelectedIndex();
            bool itemSelected = selIndex >= 0;
            bool hasItems = ((ListView)projectSettingDialog.listViewUserCommandList).Items.Count > 0;

            //for User Defined Command ADD Button
            projectSettingDialog.btnUserCommandAdd.Enabled
                = ((ListView)projectSettingDialog.listViewUserCommandList).Items.Count < 255;
            projectSettingDialog.btnUserCommandEdit.Enabled = hasItems && itemSelected;
            projectSettingDialog.btnUserCommandDelete.Enabled = hasItems && itemSelected;
            projectSettingDialog.btnUserCommandCopy.Enabled = hasItems && itemSelected
                && ((ListView)projectSettingDialog.listViewUserCommandList).Items.Count < 255;

            // In inching mode the list shows inching commands first and then normal commands. Up
            // and Down are then blocked at the boundary between the two groups.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsInchingEnabled())
            {
                ProtocolCDC protocolToEdit = null;
                int protocolGroupIndex = 0;

                // If no protocol is found, the limits set above stay in force and the Up/Down
                // buttons keep their earlier state.
                GetSelectedProtocol(out protocolToEdit, out protocolGroupIndex);

                //What's the difference between real type and pseudo type
                //real type commands include both usersetting commands and definedCommand (OUT COMMAND)
                //pseudo type commands ONLY include definedCommand (OUT COMMAND)
                if (!NV3HelperFunctions.IsNull(protocolToEdit))
                {
                    int realTypeCmdCount =
                        WNVManager.Default.GetRealCommandCountOfProtocol(protocolToEdit, false);

                    // Inching commands count toward list positions only when inching is in use for
                    // this protocol.
                    int inchingCmdCount =
                        WNVManager.Default.IsProtocolInchingUsed(protocolToEdit.InchingUse, false)
                        ? protocolToEdit.InchingCommandList.Count : 0;

                    projectSettingDialog.btnUserCommandCopy.Enabled = hasItems && itemSelected
                        && (realTypeCmdCount < 255);

                    // In inching mode the 255 limit applies to the real command count, not to the
                    // number of rows shown.
                    projectSettingDialog.btnUserCommandAdd.Enabled = realTypeCmdCount < 255;

                    // Example with 3 inching and 4 normal commands while inching is checked: rows
                    // 0 to 2 are inching and rows 3 to 6 are normal, so Up is disabled at rows 0
                    // and 3.
                    projectSettingDialog.btnUserCommandUp.Enabled =
                        (selIndex > 0 && (selIndex != inchingCmdCount || !projectSettingDialog.chkInching.Checked));

                    // In the same example, Down is disabled at row 2, the last inching command,
                    // and at row 6, the last normal command and last row.
                    projectSettingDialog.btnUserCommandDown.Enabled =
                        selIndex != inchingCmdCount + protocolToEdit.NormalCommandList.Count - 1
                        && (selIndex != inchingCmdCount - 1 || !projectSettingDialog.chkInching.Checked)
                        && selIndex != ((ListView)projectSettingDialog.listViewUserCommandList).Items.Count - 1
                        && itemSelected;
                }
            }
            else
            {
                projectSettingDialog.btnUserCommandUp.Enabled = selIndex > 0;
                projectSettingDialog.btnUserCommandDown.Enabled =
                    selIndex < (((ListView)projectSettingDialog.listViewUserCommandList).Items.Count - 1)
                    && itemSelected;
            }
        }

        private void EnableDisableDataListButtons()
        {
            // The data list belongs to the selected command, so with no command selected every
            // data button is disabled.
            if (projectSettingDialog.listViewUserCommandList.GetFirstSelectedIndex() == -1)
            {
                projectSettingDialog.btnUserDataAdd.Enabled = false;
                projectSettingDialog.btnUserDataEdit.Enabled = false;
                projectSettingDialog.btnUserDataDelete.Enabled = false;
                projectSettingDialog.btnUserDataCopy.Enabled = false;
                projectSettingDialog.btnUserDataUp.Enabled = false;
                projectSettingDialog.btnUserDataDown.Enabled = false;
            }
            else
            {
                int selIndex = projectSettingDialog.listViewDataList.GetFirstSelectedIndex();
                bool itemSelected = selIndex >= 0;
                bool hasItems = ((ListView)projectSettingDialog.listViewDataList).Items.Count > 0;

                //for User Defined DATA ADD Button
                projectSettingDialog.btnUserDataAdd.Enabled
                    = ((ListView)projectSettingDialog.listViewUserCommandList).Items.Count > 0
                    && ((ListView)projectSettingDialog.listViewDataList).Items.Count < 1500;
                projectSettingDialog.btnUserDataEdit.Enabled = hasItems && itemSelected;
                projectSettingDialog.btnUserDataDelete.Enabled = hasItems && itemSelected;
                projectSettingDialog.btnUserDataCopy.Enabled = hasItems && itemSelected
                    &&
                    ((ListView)projectSettingDialog.listViewDataList).Items.Count < 1500;

                //User Defined Data Up, down Button Enabled on/off
                projectSettingDialog.btnUserDataUp.Enabled = selIndex > 0;
                projectSettingDialog.btnUserDataDown.Enabled =
                    selIndex < (((ListView)projectSettingDialog.listViewDataList).Items.Count - 1)
                    && itemSelected;
            }
        }

        private void SetUserCommunicationProtolSelect(int selectIndex)
        {
            // The handler is detached while the selection is cleared, so clearing does not raise a
            // selection change.
            this.projectSettingDialog.grdUserCommunicationList.SelectionChanged -=
                    new System.EventHandler(this.GrdUserCommunicationList_SelectionChanged);
            this.projectSettingDialog.grdUserCommunicationList.ClearSelection();
            this.projectSettingDialog.grdUserCommunicationList.SelectionChanged +=
                new System.EventHandler(this.GrdUserCommunicationList_SelectionChanged);
            // The row is selected after the handler is reattached, so the handler does run for the
            // new selection. An index outside the row range throws.
            this.projectSettingDialog.grdUserCommunicationList.Rows[selectIndex].Selected = true;
        }
        #endregion

        #region OK and Cancel Dialog Button

        private bool isTCEChangeToDefaultorNot()
        {
            bool isChanged = false;

            // Compares each current network entry with the snapshot in oldNetworkList;
            // oldNetworkList must have at least as many entries as the current list.
            for (int i = 0; i < projectSettingCDC.objHostIFNetworkCDC.NetworkList.Count; ++i)
            {
                if (projectSettingCDC.objHostIFNetworkCDC.NetworkList[i].ExternalDeviceCommunication != oldNetworkList[i].ExternalDeviceCommunication ||
                   projectSettingCDC.objHostIFNetworkCDC.NetworkList[i].ExternalDeviceID != oldNetworkList[i].ExternalDeviceID ||
                   projectSettingCDC.objHostIFNetworkCDC.NetworkList[i].ExternalDeviceName != oldNetworkList[i].ExternalDeviceName ||
                   projectSettingCDC.objHostIFNetworkCDC.NetworkList[i].IpAddress != oldNetworkList[i].IpAddress ||
                   projectSettingCDC.objHostIFNetworkCDC.NetworkList[i].PortNo != oldNetworkList[i].PortNo ||
                   projectSettingCDC.objHostIFNetworkCDC.NetworkList[i].SlaveNo != oldNetworkList[i].SlaveNo)
                {
                    isChanged = true;
                    break;
                }
            }

            if (!isChanged)
            {
                // Protocols are compared per port with oldProtocol, which must be at least as long
                // as tempCommunicationDriverCDCList.
                for (int i = 0; i < tempCommunicationDriverCDCList.Count; ++i)
                {
                    if (oldProtocol[i] != tempCommunicationDriverCDCList[i].Protocol)
                    {
                        isChanged = true;
                        break;
                    }
                }

                if (!isChanged)
                {
                    // A change to the slave-number-by-device flag or its address also counts as a
                    // change.
                    if (oldSpecifySlaveNobyDeviceCheck != projectSettingCDC.objHostIFNetworkCDC.SpecifySlaveNobyDeviceCheck ||
                         oldSpecifySlaveNobyDeviceAddress != projectSettingCDC.objHostIFNetworkCDC.SpecifySlaveNobyDeviceAddress)
                    {
                        isChanged = true;
                    }
                }

                if (!isChanged)
                {
                    List<CDC.ParameterInfo> paramList = projectSettingCDC.objHostIFNetworkCDC.ArrEthernetParamInfo;
                    // For each Ethernet parameter set, a different tag file path or controller
                    // ends the scan; otherwise the parameter values are compared one by one.
                    for (int i = 0; i < oldParameterInfoList.Count; ++i)
                    {
                        if (!isChanged)
                        {
                            if (!string.Equals(oldParameterInfoList[i].ABTagFilePath, paramList[i].ABTagFilePath)
                                || !CheckControllerSame(i))
                            {
                                isChanged = true;
                                break;
                            }
                            else
                            {
                                for (int j = 0; j < paramList[i].EthernetParameterList.Count; ++j)
                                {
                                    if (oldParameterInfoList[i].EthernetParameterList[j] != paramList[i].EthernetParameterList[j])
                                    {
                                        isChanged = true;
                                        // This break leaves only the inner loop; the !isChanged
                                        // check above then skips the remaining parameter sets.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Returns true as soon as any network, protocol, slave-number or Ethernet setting
            // differs from its snapshot; each later check runs only while nothing has differed.
            return isChanged;
        }
        #endregion

        private void btnBACSetting_Click(object sender, EventArgs e)
        {
            try
            {
                // BACnet is edited here only when the current OI type starts BACnet itself;
                // otherwise the WindLDR BACnet dialog is used.
                if (CurrentOITypeHelper.Instance.CurrentOIType.IsBACNetStartingByNV())
                {
                    #region BACNETTag

                    CommonDelegateBACnet.Instance.InitializeBACNetUsingDelegate();

                    BACnetIPSettingDialog bacnetIPDialog = new BACnetIPSettingDialog();

                    // The dialog edits a clone, so Cancel leaves projectSettingCDC.BACNetDataTable
                    // unchanged.
                    BACnetIPDataTable backupBACNetData = (BACnetIPDataTable)projectSettingCDC.BACNetDataTable.Clone();

                    bacnetIPDialog.BACnetIPBaseData = backupBACNetData.GetBacnetIPBaseData();
                    bacnetIPDialog.BACnetIPDeviceData = backupBACNetData.GetBACnetIPDeviceData();
                    bacnetIPDialog.BACnetIPAnalogInputDataList = backupBACNetData.GetBACnetIPAnalogInputDataList();
                    bacnetIPDialog.BACnetIPAnalogOutputDataList = backupBACNetData.GetBACnetIPAnalogOutputDataList();
                    bacnetIPDialog.BACnetIPAnalogValueDataList = backupBACNetData.GetBACnetIPAnalogValueDataList();
                    bacnetIPDialog.BACnetIPBinaryInputDataList = backupBACNetData.GetBACnetIPBinaryInputDataList();
                    bacnetIPDialog.BACnetIPBinaryOutputDataList = backupBACNetData.GetBACnetIPBinaryOutputDataList();
                    bacnetIPDialog.BACnetIPBinaryValueDataList = backupBACNetData.GetBACnetIPBinaryValueDataList();

                    if (bacnetIPDialog.ShowDialog(this.projectSettingDialog) == DialogResult.OK)
                    {
                        backupBACNetData.SetBacnetIPBaseData(bacnetIPDialog.BACnetIPBaseData);
                        backupBACNetData.SetBACnetIPDeviceData(bacnetIPDialog.BACnetIPDeviceData);
                        backupBACNetData.SetBACnetIPAnalogInputDataList(bacnetIPDialog.BACnetIPAnalogInputDataList);
                        backupBACNetData.SetBACnetIPAnalogOutputDataList(bacnetIPDialog.BACnetIPAnalogOutputDataList);
                        backupBACNetData.SetBACnetIPAnalogValueDataList(bacnetIPDialog.BACnetIPAnalogValueDataList);
                        backupBACNetData.SetBACnetIPBinaryInputDataList(bacnetIPDialog.BACnetIPBinaryInputDataList);
                        backupBACNetData.SetBACnetIPBinaryOutputDataList(bacnetIPDialog.BACnetIPBinaryOutputDataList);
                        backupBACNetData.SetBACnetIPBinaryValueDataList(bacnetIPDialog.BACnetIPBinaryValueDataList);

                        // On OK the dialog values are written into the clone, and a further clone
                        // of it replaces the project table.
                        projectSettingCDC.BACNetDataTable = (BACnetIPDataTable)backupBACNetData.Clone();
                    }

                    #endregion
                }
                else
                {
                    ShowWindLDRDialog(WindLDRConstants.WLRAction.bacnet);
                }
            }
            catch (Exception ee)
            {
                ErrorLog objErrorLog = new ErrorLog(ee.Message, ee.StackTrace, ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(objErrorLog);
            }
        }

        #endregion
    }
}
