/*
 * Builds and maintains the host-interface network part of a project settings dialog: a 32-row
 * network grid, plus a single-row list view that shows the expansion parameters of one row (a "sub
 * channel") for that row's communication driver. Before parameters are shown or saved,
 * GetDefaultForHostIFNetwork loads the selected driver's defaults into the shared
 * projectSettingCDC, so the descriptor list NetworkParameterInfoomation matches the row being
 * handled. UpdateExpansionSettings renders stored values from ArrEthernetParamInfo into list sub
 * items. saveExpansionSettingFromListView reverses this, parsing the displayed text back into a
 * new ParameterInfo. The floating port-number and IP editors write into the grid when they lose
 * focus, and ValidateSlaveNumber checks the edited slave number for range and for duplicates among
 * rows using the same communication.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common.Defines;
using TCE.ICore.Data;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common.MultiOIType;
using WindOINV3.ProjectDB;
using WindOINV4.TagManager;

namespace WindOINV3.DialogEventHandlers
{
    public partial class ProjectSettingDlgHandler : WindOINV3.Common.CommonInterface.IDialogDestroy
    {
        #region Methods

        /// <summary>
        /// Initialise Connections Settings
        /// </summary>
        private void InitHostIFNetwork()
        {
            projectSettingDialog.tabHostIFNetwork.Tag = "TXT=WNV_COMMUNICATION_DRIVER_NETWORK_TAB_50";

            // The tag file group and the flow config control share the network panel but start
            // hidden; the two list-layout methods later position them relative to the expansion
            // settings list.
            projectSettingDialog.tabControlPanel4.Controls.Add(tagFileGroup); // Project->Hostif network->Tagfilegroup            
            projectSettingDialog.tabControlPanel4.Controls.Add(dravevioTotalFlowConfigApp);

            dravevioTotalFlowConfigApp.Visible = false;
            tagFileGroup.Visible = false;

            tagFileGroup.TabIndex = 9;
            dravevioTotalFlowConfigApp.TabIndex = 10;

            // The grid has to be built and filled with its default rows before
            // SetSpcifySlaveNoByDeviceInfo runs, because that method reads Rows[0] through
            // Rows[31].
            this.CreateNetworkListGridview(projectSettingDialog.dgvNetworkList);
            AddDefaultRows(projectSettingDialog.dgvNetworkList);
            SetSpcifySlaveNoByDeviceInfo();

            if (CurrentOITypeHelper.Instance.CurrentOIType.IsControlDeviceEnabled())
            {
                // Row 0 stays in the grid and is only hidden, so every other row keeps its index
                // in the loops that walk all 32 rows.
                projectSettingDialog.dgvNetworkList.Rows[0].Visible = false;//hide host device
            }

            // Each network entry is cloned into oldNetworkList, keeping a snapshot of the network
            // list as it was when the tab was initialised.
            projectSettingCDC.objHostIFNetworkCDC.NetworkList.ForEach(r => oldNetworkList.Add((NetworkSettingForDeviceCDC)r.Clone()));

        }

        /// <summary>
        /// Changes the state of SpecifySlaveNo By Device controls
        /// </summary>
        public void SetSpcifySlaveNoByDeviceInfo()
        {
            //Check whether any Modbus RTU Master device exists
            IsVisibleOfSpcifySlaveNo = false;
            // The loop walks a fixed 32 rows, so the grid must hold at least that many; it stops
            // at the first row whose driver protocol matches the string checked below.
            for (int i = 0; i < 32; i++)
            {
                // Convert.ToString turns a null cell value into an empty string, so an empty cell
                // reaches GetCmbBxExternalDeviceComm as text instead of throwing here.
                var protocol = Convert.ToString(projectSettingDialog.dgvNetworkList.Rows[i].Cells["ExternalDeviceCommunication"].Value);

                var selectedExternalDeviceComm = GetCmbBxExternalDeviceComm(protocol);
                // DISABLED is excluded first because the driver list is indexed by the enum value
                // minus one; for example, a value of 1 reads entry 0.
                if (selectedExternalDeviceComm != eExternalDeviceCommunication.DISABLED &&
                    tempCommunicationDriverCDCList[(int)selectedExternalDeviceComm - 1].Protocol == "Modbus RTU Master")
                {
                    IsVisibleOfSpcifySlaveNo = true;
                    break;
                }
            }
            projectSettingDialog.checkboxSpcifySlaveNoByDevice.Visible = IsVisibleOfSpcifySlaveNo;
            // The check box is ticked only when the feature is visible and the stored state is
            // E_CHECKED, so hiding the feature always leaves it unticked.
            projectSettingDialog.checkboxSpcifySlaveNoByDevice.Checked = IsVisibleOfSpcifySlaveNo ? tempSpecifySlaveNobyDeviceCheck == eCheckState.E_CHECKED ? true : false : false;
            // The range label needs both conditions; the text box and button below stay visible
            // whenever the feature is, but are enabled only while the box is ticked.
            projectSettingDialog.labelSlaveNoDeviceRange.Visible = IsVisibleOfSpcifySlaveNo && projectSettingDialog.checkboxSpcifySlaveNoByDevice.Checked;
            projectSettingDialog.textboxSpcifySlaveNoByDevice.Visible = IsVisibleOfSpcifySlaveNo;
            projectSettingDialog.textboxSpcifySlaveNoByDevice.Enabled = projectSettingDialog.checkboxSpcifySlaveNoByDevice.Checked;

            projectSettingDialog.buttonSpcifySlaveNoByDevice.Visible = IsVisibleOfSpcifySlaveNo;
            projectSettingDialog.buttonSpcifySlaveNoByDevice.Enabled = projectSettingDialog.checkboxSpcifySlaveNoByDevice.Checked;

            // When the feature is hidden the text is cleared; otherwise it is refilled from
            // tempSpecifySlaveNobyDeviceAddress, so the displayed address always comes from the
            // stored value rather than earlier typing.
            if (!IsVisibleOfSpcifySlaveNo)
            {
                projectSettingDialog.textboxSpcifySlaveNoByDevice.Text = string.Empty;
            }
            else
            {
                projectSettingDialog.textboxSpcifySlaveNoByDevice.Text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(tempSpecifySlaveNobyDeviceAddress, true);
            }

        }

        /// <summary>
        /// Gets the parameter info with default values.
        /// </summary>
        /// <returns>Parameter info with default values</returns>
        private ParameterInfo GetDeFaultValueInParameterInfo(eExternalDeviceCommunication tempExternalDeviceComm)
        {
            // Returns a new ParameterInfo filled with the defaults of the given communication's
            // driver, with no values from the list view.
            ParameterInfo objParameterInfo = new ParameterInfo();
            string driverDevNetTable = string.Empty;
            // A disabled communication leaves the table name empty, and that empty name is still
            // passed to GetDefaultForHostIFNetwork below.
            if (tempExternalDeviceComm != eExternalDeviceCommunication.DISABLED)
            {
                driverDevNetTable = ConfigurationDataBase.Default.OItypeData.QueryDriverDevTableFilename(tempCommunicationDriverCDCList[(int)tempExternalDeviceComm - 1].Protocol);
            }
            // projectSettingCDC is passed by ref, so its descriptor list is reloaded for this
            // driver before the loop reads NetworkParameterInfoomation.
            ConfigurationDataBase.Default.OItypeData.GetDefaultForHostIFNetwork(driverDevNetTable, ref projectSettingCDC);
            for (int j = 0; j < projectSettingCDC.NetworkParameterInfoomation.Count(); j++)
            {
                // Copies the default for descriptor j into objParameterInfo; every descriptor is
                // visited, present or not.
                WindOINV3.CDC.Helper.SetDefaultEthernetParameterInfo(projectSettingCDC, objParameterInfo, j);
            }
            return objParameterInfo;
        }

        /// <summary>
        /// Saves the expansion setting of the passed sub channel index from list view.
        /// </summary>
        /// <param name="subChannelIndex">Index of the sub channel.</param>
        private void saveExpansionSettingFromListView(int subChannelIndex)
        {
            // A new ParameterInfo is filled and then replaces the stored entry for the sub
            // channel, so values not written below come from its construction.
            ParameterInfo objParameterInfo = null;
            objParameterInfo = new ParameterInfo();

            // ToString() is called on the cell value, so this row's ExternalDeviceCommunication
            // cell must hold a value.
            var selectedExternalDeviceComm = GetCmbBxExternalDeviceComm(projectSettingDialog.dgvNetworkList.Rows[subChannelIndex].Cells["ExternalDeviceCommunication"].Value.ToString());

            string driverDevNetTable = string.Empty;
            if (selectedExternalDeviceComm != eExternalDeviceCommunication.DISABLED)
            {
                driverDevNetTable = ConfigurationDataBase.Default.OItypeData.QueryDriverDevTableFilename(tempCommunicationDriverCDCList[(int)selectedExternalDeviceComm - 1].Protocol);
            }
            // Defaults are reloaded so that descriptor indices used below belong to this row's
            // driver and match the columns the list view was built with.
            ConfigurationDataBase.Default.OItypeData.GetDefaultForHostIFNetwork(driverDevNetTable, ref projectSettingCDC);
            // Column 0 holds the external device ID, so a single column means the list shows no
            // parameters and the stored entry is left as it was.
            if (projectSettingDialog.lstViewExpansionSettings.Columns.Count > 1)
            {
                // Sub item 0 is the device ID, so parameter text starts at sub item 1. The counter
                // advances only for present descriptors while i walks all of them; for example,
                // descriptors present at 0, 2 and 3 read sub items 1, 2 and 3.
                int parameterIndexOnRow = 1;

                for (int i = 0; i < projectSettingCDC.NetworkParameterInfoomation.Count(); i++)
                {
                    if (projectSettingCDC.NetworkParameterInfoomation[i].Ispresent)
                    {
                        SaveEthernetParameterInfo(objParameterInfo, i, parameterIndexOnRow);
                        parameterIndexOnRow++;
                    }
                }
                // The tag file path, tag file name and application info are not shown in the list,
                // so they are carried over from the old entry before it is replaced.
                objParameterInfo.ABTagFilePath = projectSettingCDC.objHostIFNetworkCDC.ArrEthernetParamInfo[subChannelIndex].ABTagFilePath;
                objParameterInfo.ABTagFileName = projectSettingCDC.objHostIFNetworkCDC.ArrEthernetParamInfo[subChannelIndex].ABTagFileName;
                objParameterInfo.ApplicationInfo = projectSettingCDC.objHostIFNetworkCDC.ArrEthernetParamInfo[subChannelIndex].ApplicationInfo;
                projectSettingCDC.objHostIFNetworkCDC.ArrEthernetParamInfo[subChannelIndex] = objParameterInfo;
            }
        }

        /// <summary>
        /// Updates the expansion settings for selected sub channel index.
        /// </summary>
        /// <param name="subChannelIndex">Index of the sub channel.</param>
        private void UpdateExpansionSettings(int subChannelIndex)
        {
            ListViewItem item;
            // The driver comes from the row in selectedRowOnDoubleClick, while the stored values
            // shown below come from subChannelIndex.
            var selectedValueInDiffSubChannel = GetCmbBxExternalDeviceComm(projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick].Cells["ExternalDeviceCommunication"].Value.ToString());

            string driverDevNetTable = string.Empty;
            if (selectedValueInDiffSubChannel != eExternalDeviceCommunication.DISABLED)
            {
                driverDevNetTable = ConfigurationDataBase.Default.OItypeData.QueryDriverDevTableFilename(tempCommunicationDriverCDCList[(int)selectedValueInDiffSubChannel - 1].Protocol);
            }
            // Reloads the descriptor list for this driver before columns are built from it; the
            // same order is needed when saving.
            ConfigurationDataBase.Default.OItypeData.GetDefaultForHostIFNetwork(driverDevNetTable, ref projectSettingCDC);

            // The list is rebuilt from scratch on each call: one header and one item whose first
            // text is the external device ID.
            projectSettingDialog.lstViewExpansionSettings.Items.Clear();
            projectSettingDialog.lstViewExpansionSettings.Columns.Clear();
            item = new ListViewItem(projectSettingCDC.objHostIFNetworkCDC.NetworkList[subChannelIndex].ExternalDeviceID.ToString());
            projectSettingDialog.lstViewExpansionSettings.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_EXTERNAL_DEVICE_ID_50"));

            // Both codes stay 0 for a disabled row, so the maker-code checks below never pick the
            // controller layout for it.
            byte pcMakerCode = 0x00;
            byte machineCode = 0x00;
            if (selectedValueInDiffSubChannel != eExternalDeviceCommunication.DISABLED)
            {
                var commProtocolName = tempCommunicationDriverCDCList[(int)selectedValueInDiffSubChannel - 1].Protocol;
                pcMakerCode = ConfigurationDataBase.Default.OItypeData.QueryDriverPCMakerCode(commProtocolName);
                machineCode = ConfigurationDataBase.Default.OItypeData.QueryDriverMachineCode(commProtocolName);
            }

            // If any of the three local interfaces uses ABControlLogixTCP and this row uses
            // EthernetRS232, parameter columns are added only for the driver with maker code 17
            // and machine code 7; any other driver leaves only the ID column. In all other cases
            // every present parameter is added.
            if ((objLocalInterfaceCOM1.Protocol == eSelectableProtocol.ABControlLogixTCP ||
                 objLocalInterfaceCOM2.Protocol == eSelectableProtocol.ABControlLogixTCP ||
                 objLocalInterfaceCOM3.Protocol == eSelectableProtocol.ABControlLogixTCP) &&
                 selectedValueInDiffSubChannel == eExternalDeviceCommunication.EthernetRS232)
            {
                if (pcMakerCode == 17 && machineCode == 7)
                {
                    //Allen-Bradley OI to ControlLogix_OI_Ethernet Allowed
                    for (int i = 0; i < projectSettingCDC.NetworkParameterInfoomation.Count(); i++)
                    {
                        if (projectSettingCDC.NetworkParameterInfoomation[i].Ispresent)
                        {
                            // Each header is added together with its sub item, so column order
                            // matches sub-item order; saveExpansionSettingFromListView and the
                            // double-click handler rely on this pairing.
                            projectSettingDialog.lstViewExpansionSettings.Columns.Add(projectSettingCDC.NetworkParameterInfoomation[i].Title);
                            UpdateEthernetParameterInfo(item, subChannelIndex, i);
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < projectSettingCDC.NetworkParameterInfoomation.Count(); i++)
                {
                    if (projectSettingCDC.NetworkParameterInfoomation[i].Ispresent)
                    {
                        projectSettingDialog.lstViewExpansionSettings.Columns.Add(projectSettingCDC.NetworkParameterInfoomation[i].Title);
                        UpdateEthernetParameterInfo(item, subChannelIndex, i);
                    }
                }
            }

            // Records the row now shown in the list.
            previousSelectedRowOnDoubleClick = selectedRowOnDoubleClick;
            // For the driver with maker code 17 and machine code 7, one controller object per sub
            // channel is created on first use and kept in newSelectedMicro800ControllerInfoList,
            // so later calls show the same controller again.
            if (pcMakerCode == 17 && machineCode == 7)
            {
                if (!newSelectedMicro800ControllerInfoList.ContainsKey(subChannelIndex))
                {
                    newSelectedMicro800ControllerInfoList.Add(subChannelIndex, new ABMicro800Controller());
                }
                ABMicro800Controller abMicro800Controller = this.newSelectedMicro800ControllerInfoList[subChannelIndex];
                this.SetColumnWidthAndHeightOfExpansionSettingsListForMicro800(abMicro800Controller, item);
            }
            else
            {
                // The width is reset to 0 because SetColumnWidthAndHeightOfExpansionSettingsList
                // adds every column width to the current width.
                projectSettingDialog.lstViewExpansionSettings.Width = 0;
                projectSettingDialog.lstViewExpansionSettings.Items.Add(item);
                SetColumnWidthAndHeightOfExpansionSettingsList(item);
            }
        }

        /// <summary>
        /// Sets the column width and height of expansion settings list.
        /// </summary>
        /// <param name="lstItem">The LST item.</param>
        private void SetColumnWidthAndHeightOfExpansionSettingsList(ListViewItem lstItem)
        {
            // The array has at least one element even for an item with no sub items, so the index
            // checks below work in every case.
            int[] width = new int[lstItem.SubItems.Count > 0 ? lstItem.SubItems.Count : 1];

            for (var i = 0; i < lstItem.SubItems.Count; i++)
            {
                // Each content width is the measured text plus 10 pixels.
                width[i] = TextRenderer.MeasureText(lstItem.SubItems[i].Text, projectSettingDialog.lstViewExpansionSettings.Font).Width + 10; //(+10) For Displaying Drop Down List.
            }
            int j = 0;

            foreach (ColumnHeader column in projectSettingDialog.lstViewExpansionSettings.Columns)
            {
                var h = TextRenderer.MeasureText(column.Text, projectSettingDialog.lstViewExpansionSettings.Font).Width + 10; //(+10) For Displaying Drop Down List.
                // Columns without a matching sub item are sized by their header alone.
                if (width.Length > j)
                {
                    // A column takes the wider of header and content; for example, a 60-pixel
                    // header over 85-pixel content gives 85.
                    column.Width = h > width[j] ? h : width[j];
                }
                else
                {
                    column.Width = h;
                }

                // The list grows by each column width, so its final width is the sum of all
                // columns plus whatever width it had on entry.
                projectSettingDialog.lstViewExpansionSettings.Width = projectSettingDialog.lstViewExpansionSettings.Width + column.Width;
                ++j;
            }
            projectSettingDialog.lstViewExpansionSettings.Height = 60;
            // The tag file group sits 3 pixels below the list, which has a fixed height of 60.
            tagFileGroup.Location = new Point(projectSettingDialog.lstViewExpansionSettings.Location.X, projectSettingDialog.lstViewExpansionSettings.Location.Y + projectSettingDialog.lstViewExpansionSettings.Size.Height + 3);

            // The flow config control sits 6 pixels right of the list, level with its top, so it
            // moves whenever the list width changes.
            dravevioTotalFlowConfigApp.Location = new Point(projectSettingDialog.lstViewExpansionSettings.Location.X + projectSettingDialog.lstViewExpansionSettings.Width + 6, projectSettingDialog.lstViewExpansionSettings.Location.Y);
        }

        /// <summary>
        /// Sets the column width and height of expansion settings list for Micro800.
        /// </summary>
        /// <param name="abMicro800Controller">The controller.</param>
        /// <param name="lstItem">The LST item.</param>
        private void SetColumnWidthAndHeightOfExpansionSettingsListForMicro800(ABMicro800Controller abMicro800Controller, ListViewItem lstItem)
        {
            // Sub items 1, 2 and 3 are overwritten here, so the item must already hold at least
            // four sub items when it arrives.
            projectSettingDialog.lstViewExpansionSettings.Enabled = true;

            string controllerName = abMicro800Controller.Name;
            lstItem.SubItems[1].Text = controllerName;

            // Unnamed expansion slots are shown as "< Available >".
            List<string> listExpansionModuleNames = abMicro800Controller.ExpansionModules
                .Select(module => string.IsNullOrEmpty(module.Name) ? "< Available >" : module.Name).ToList();

            if (listExpansionModuleNames.Count > 0)
            {
                // The list is cut after the first "< Available >" entry, so only the first free
                // slot is listed; for example, A, < Available >, < Available > becomes "A, <
                // Available >".
                listExpansionModuleNames = listExpansionModuleNames.IndexOf("< Available >") >= 0 ? listExpansionModuleNames.Take(listExpansionModuleNames.IndexOf("< Available >") + 1).ToList() : listExpansionModuleNames;
                string expansionOrSlotConfigData = string.Join(", ", listExpansionModuleNames);
                lstItem.SubItems[3].Text = expansionOrSlotConfigData;
            }
            else
            {
                // With no expansion modules, column 3 is removed while its sub item stays.
                projectSettingDialog.lstViewExpansionSettings.Columns.RemoveAt(3);//Remove "Expansion Modules" Column in Expansion Settings
            }

            // Unnamed plugin slots show as "< Empty >", and unlike expansion modules the list is
            // not cut.
            List<string> listPluginModuleNames = abMicro800Controller.PluginModules
                .Select(module => string.IsNullOrEmpty(module.Name) ? "< Empty >" : module.Name).ToList();
            if (listPluginModuleNames.Count > 0)
            {
                projectSettingDialog.lstViewExpansionSettings.Columns[2].ListView.Visible = true;//Restore "Plugin modules" Column in Expansion Settings
                string pluginConfigData = string.Join(", ", listPluginModuleNames);
                lstItem.SubItems[2].Text = pluginConfigData;
            }
            else
            {
                // Column 3 is handled before column 2 is removed, so index 2 still names the
                // plugin column at this point.
                projectSettingDialog.lstViewExpansionSettings.Columns.RemoveAt(2);//Remove "Plugin modules" Column in Expansion Settings
            }
            // The item is re-added after clearing, so the list always holds exactly this one row.
            projectSettingDialog.lstViewExpansionSettings.Items.Clear();

            projectSettingDialog.lstViewExpansionSettings.Items.Add(lstItem);//Now add the adjusted controller config data

            // Here the list takes the grid's width and scrolls, instead of growing to fit its
            // columns as in the other layout method.
            projectSettingDialog.lstViewExpansionSettings.Width = projectSettingDialog.dgvNetworkList.Size.Width;
            projectSettingDialog.lstViewExpansionSettings.Scrollable = true;

            int[] width = new int[lstItem.SubItems.Count > 0 ? lstItem.SubItems.Count : 1];

            for (int i = 0; i < lstItem.SubItems.Count; i++)
            {
                // The first three sub items are measured; later ones get a fixed 255 pixels, or 0
                // when empty, so each column is still at least as wide as its header.
                if (i < 3)
                {
                    width[i] = TextRenderer.MeasureText(lstItem.SubItems[i].Text, projectSettingDialog.lstViewExpansionSettings.Font).Width + 10; //(+10) For Displaying Drop Down List.
                }
                else
                {
                    width[i] = string.IsNullOrEmpty(lstItem.SubItems[i].Text) ? 0 : 255;
                }
            }
            int j = 0;

            foreach (ColumnHeader column in projectSettingDialog.lstViewExpansionSettings.Columns)
            {
                var h = TextRenderer.MeasureText(column.Text, projectSettingDialog.lstViewExpansionSettings.Font).Width + 10; //(+10) For Displaying Drop Down List.
                if (width.Length > j)
                {
                    column.Width = h > width[j] ? h : width[j];
                }
                else
                {
                    column.Width = h;
                }

                ++j;
            }
            projectSettingDialog.lstViewExpansionSettings.Height = 60;
            // Only the tag file group is repositioned here; the flow config control keeps its
            // current location.
            tagFileGroup.Location = new Point(projectSettingDialog.lstViewExpansionSettings.Location.X, projectSettingDialog.lstViewExpansionSettings.Location.Y + projectSettingDialog.lstViewExpansionSettings.Size.Height + 3);
        }

        /// <summary>
        /// Saves the ethernet parameter information.
        /// </summary>
        /// <param name="objParameterInfo">The parameter info to fill.</param>
        /// <param name="parameterIndex">Index of the parameter.</param>
        /// <param name="itemIndex">Index of the item.</param>
        private void SaveEthernetParameterInfo(ParameterInfo objParameterInfo, int parameterIndex, int itemIndex)
        {
            // Any exception is logged and ignored, so the entry keeps whatever was written before
            // the failure.
            try
            {
                int val;
                switch (projectSettingCDC.NetworkParameterInfoomation[parameterIndex].ControlType)
                {
                    case eControlType.Combo:
                        {
                            // Values are always read from the first list item, the only row the
                            // list holds.
                            string comboItem = projectSettingDialog.lstViewExpansionSettings.Items[0].SubItems[itemIndex].Text.ToString();
                            // The combo text is stored as its index in ComboItems; text not in the
                            // list gives IndexOf's -1, stored as "-1".
                            int index = projectSettingCDC.NetworkParameterInfoomation[parameterIndex].ComboItems.IndexOf(comboItem);
                            objParameterInfo.EthernetParameterList[parameterIndex] = index.ToString();
                            objParameterInfo.ComboItem = comboItem;
                            break;
                        }
                    case eControlType.E_CHECKBOX:
                        objParameterInfo.CheckBox = projectSettingDialog.lstViewExpansionSettings.Items[0].SubItems[itemIndex].Text.ToString();
                        // Only the exact text "OFF" maps to "0"; any other text maps to "1".
                        objParameterInfo.EthernetParameterList[parameterIndex] = projectSettingDialog.lstViewExpansionSettings.Items[0].SubItems[itemIndex].Text == "OFF" ? "0" : "1";
                        break;
                    case eControlType.E_TEXTBOX:
                        switch ((ePortNoGradual)projectSettingCDC.NetworkParameterInfoomation[parameterIndex].Radix)
                        {
                            case ePortNoGradual.O:
                                {
                                    // Octal text is stored in decimal; for example, "17" becomes
                                    // "15".
                                    objParameterInfo.EthernetParameterList[parameterIndex] = Convert.ToInt32(projectSettingDialog.lstViewExpansionSettings.Items[0].SubItems[itemIndex].Text, 8).ToString();
                                    break;
                                }
                            case ePortNoGradual.X:
                                {
                                    // Hex text is stored in decimal; for example, "1F" becomes
                                    // "31".
                                    val = Convert.ToInt32(projectSettingDialog.lstViewExpansionSettings.Items[0].SubItems[itemIndex].Text, 16);
                                    objParameterInfo.EthernetParameterList[parameterIndex] = val.ToString();
                                    break;
                                }
                            default:
                                {
                                    // For any other radix the text is stored unchanged.
                                    objParameterInfo.EthernetParameterList[parameterIndex] = projectSettingDialog.lstViewExpansionSettings.Items[0].SubItems[itemIndex].Text;
                                    break;
                                }
                        }
                        break;
                    case eControlType.NumericUpDown:
                        var value = projectSettingDialog.lstViewExpansionSettings.Items[0].SubItems[itemIndex].Text.ToString();
                        objParameterInfo.EthernetParameterList[parameterIndex] = value;
                        // Numeric up-down values go into both the parameter list and TextBoxList
                        // at the same index.
                        objParameterInfo.TextBoxList[parameterIndex] = value;
                        break;

                    case eControlType.E_COMBOBOX:
                        // E_COMBOBOX parameters are left at the values the new ParameterInfo was
                        // created with.
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Updates the ethernet parameter information.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="subChannelIndex">Index of the sub channel.</param>
        /// <param name="parameterIndex">Index of the parameter.</param>
        private void UpdateEthernetParameterInfo(ListViewItem item, int subChannelIndex, int parameterIndex)
        {
            try
            {
                // value stays empty unless a case sets it, so a sub item is still added and
                // columns keep lining up.
                string value = string.Empty;
                int parsable;

                switch (projectSettingCDC.NetworkParameterInfoomation[parameterIndex].ControlType)
                {
                    case eControlType.Combo:
                        {
                            // Saved combo text is preferred; otherwise the stored number is used
                            // as an index into ComboItems, so "2" shows the third item.
                            if (string.IsNullOrEmpty(projectSettingCDC.objHostIFNetworkCDC.ArrEthernetParamInfo[subChannelIndex].ComboItem))
                            {
                                parsable = Convert.ToInt32(projectSettingCDC.objHostIFNetworkCDC.ArrEthernetParamInfo[subChannelIndex].EthernetParameterList[parameterIndex]);
                                value = projectSettingCDC.NetworkParameterInfoomation[parameterIndex].ComboItems[parsable].ToString();
                            }
                            else
                            {
                                value = projectSettingCDC.objHostIFNetworkCDC.ArrEthernetParamInfo[subChannelIndex].ComboItem.ToString();
                            }
                            break;
                        }
                    case eControlType.E_CHECKBOX:
                        // Saved check box text is preferred; otherwise a stored "1" shows "ON" and
                        // any other number shows "OFF".
                        if (string.IsNullOrEmpty(projectSettingCDC.objHostIFNetworkCDC.ArrEthernetParamInfo[subChannelIndex].CheckBox))
                        {
                            parsable = Convert.ToInt32(projectSettingCDC.objHostIFNetworkCDC.ArrEthernetParamInfo[subChannelIndex].EthernetParameterList[parameterIndex]);
                            value = parsable == 1 ? "ON" : "OFF";
                        }
                        else
                        {
                            value = projectSettingCDC.objHostIFNetworkCDC.ArrEthernetParamInfo[subChannelIndex].CheckBox.ToString();
                        }
                        break;
                    case eControlType.E_TEXTBOX:
                        // TextBox values are parsed only for the octal and hex radix. The default
                        // radix shows the stored text as it is.
                        switch ((ePortNoGradual)projectSettingCDC.NetworkParameterInfoomation[parameterIndex].Radix)
                        {
                            case ePortNoGradual.O:
                                parsable = Convert.ToInt32(projectSettingCDC.objHostIFNetworkCDC.ArrEthernetParamInfo[subChannelIndex].EthernetParameterList[parameterIndex]);
                                // The stored decimal is shown in octal; for example, "15" displays
                                // as "17", the reverse of the save step.
                                value = Convert.ToString(parsable, 8);
                                break;

                            case ePortNoGradual.X:
                                parsable = Convert.ToInt32(projectSettingCDC.objHostIFNetworkCDC.ArrEthernetParamInfo[subChannelIndex].EthernetParameterList[parameterIndex]);
                                // The stored decimal is shown in upper-case hex; for example, "31"
                                // displays as "1F".
                                value = Convert.ToInt32(parsable).ToString("X");
                                break;
                            default:
                                value = projectSettingCDC.objHostIFNetworkCDC.ArrEthernetParamInfo[subChannelIndex].EthernetParameterList[parameterIndex];
                                break;
                        }
                        break;
                    case eControlType.NumericUpDown:

                        // An empty numeric value leaves the cell empty.
                        if (!string.IsNullOrEmpty(projectSettingCDC.objHostIFNetworkCDC.ArrEthernetParamInfo[subChannelIndex].EthernetParameterList[parameterIndex]))
                        {
                            value = projectSettingCDC.objHostIFNetworkCDC.ArrEthernetParamInfo[subChannelIndex].EthernetParameterList[parameterIndex].ToString();
                        }
                        break;

                    case eControlType.E_COMBOBOX:
                        break;

                    default:
                        break;
                }
                // Each call that does not throw adds exactly one sub item, one for each header
                // added beside the call.
                item.SubItems.Add(value);
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Handles the DoubleClick event of the lstViewExpansionSettings control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void lstViewExpansionSettings_DoubleClick(object sender, EventArgs e)
        {
            // Column 0 is the device ID column, so a parameter column number is its position among
            // present descriptors, counted from 1.
            int col = projectSettingDialog.lstViewExpansionSettings.GetColumnNumber();
            try
            {
                // i2 counts present descriptors, so when it equals col, descriptor i is the one
                // shown in the clicked column.
                int i2 = 0;
                for (int i = 0; i < projectSettingCDC.NetworkParameterInfoomation.Count; i++)
                {
                    if (projectSettingCDC.NetworkParameterInfoomation[i].Ispresent)
                    {
                        i2++;
                        if (col == i2)
                        {
                            string value = projectSettingDialog.lstViewExpansionSettings.SelectedItems[0].SubItems[col].Text;
                            eControlType type = projectSettingCDC.NetworkParameterInfoomation[i].ControlType;
                            ePortNoGradual portNoGradual = (ePortNoGradual)projectSettingCDC.NetworkParameterInfoomation[i].Radix;
                            // Passes the control type, radix, descriptor index, current cell text
                            // and column to SetNetworkParameter.
                            SetNetworkParameter(type, portNoGradual, i, value, col);
                        }
                    }
                }

                // The driver is read from the row in selectedRowOnDoubleClick, the same row
                // UpdateExpansionSettings used to pick its driver.
                eExternalDeviceCommunication selectedValueInDiffSubChannel = GetCmbBxExternalDeviceComm(projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick]
                                            .Cells["ExternalDeviceCommunication"].Value.ToString());
                string protocolName = tempCommunicationDriverCDCList[(int)selectedValueInDiffSubChannel - 1].Protocol;
                byte pcMakerCode = ConfigurationDataBase.Default.OItypeData.QueryDriverPCMakerCode(protocolName);
                byte machineCode = ConfigurationDataBase.Default.OItypeData.QueryDriverMachineCode(protocolName);
                // For the driver with maker code 17 and machine code 7, a click on the device
                // name, plugin module or expansion module column also opens the controller
                // selection dialog.
                if (pcMakerCode == 17 && machineCode == 7)
                {
                    switch ((ABMicro800ControllerTagConst.ExpansionSettingsColumn)col)
                    {
                        case ABMicro800ControllerTagConst.ExpansionSettingsColumn.COLUMN_DEVICE_NAME:
                        case ABMicro800ControllerTagConst.ExpansionSettingsColumn.COLUMN_PLUGIN_MODULES:
                        case ABMicro800ControllerTagConst.ExpansionSettingsColumn.COLUMN_EXPANSION_MODULES:
                            this.OpenSelectControllerDialog();
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception while handling the click is logged and not rethrown.
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Handles the LostFocus event of the tempPortNoNumUpDwn control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void tempPortNoNumUpDwn_LostFocus(object sender, EventArgs e)
        {
            // The port number is written to the grid only while the network tab is selected,
            // Cancel does not hold mouse capture and Escape was not pressed; otherwise the edit is
            // dropped. The editor is hidden in both cases.
            if (projectSettingDialog.tabScreenProperties.SelectedTab == projectSettingDialog.tabHostIFNetwork && !projectSettingDialog.btnCancel.Capture && !projectSettingDialog.IsEscKeyPressed)
            {
                projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick].Cells["PortNo"].Value = tempPortNoNumUpDwn.Value.ToString();
                tempPortNoNumUpDwn.Visible = false;
                tempPortNoNumUpDwn.SendToBack();
            }
            else
            {
                tempPortNoNumUpDwn.Visible = false;
                tempPortNoNumUpDwn.SendToBack();
            }
            // The Escape flag is reset after each focus loss, so one key press cancels only the
            // current edit.
            projectSettingDialog.IsEscKeyPressed = false;
        }

        /// <summary>
        /// Validates the ip address.
        /// </summary>
        /// <param name="iPAddress">The ip address control.</param>
        private void ValidateIPAddress(GartaVan.Controls.IPAddressControlLib.IPAddressControl iPAddress)
        {
            // Splits the typed address into its dot-separated parts and converts each part to a
            // byte.
            string[] splittedValues = iPAddress.Text.Split('.');
            byte[] bytes = { 0, 0, 0, 0 };
            int count = 0;
            foreach (string s in splittedValues)
            {
                if (string.IsNullOrEmpty(s))
                {
                    // An empty part is treated as "0"; for example, "192..1.5" becomes 192, 0, 1,
                    // 5.
                    splittedValues[count] = "0";
                }
                // Each part must parse as a byte from 0 to 255; byte.Parse throws for anything
                // else.
                bytes[count] = byte.Parse(splittedValues[count]);
                ++count;
            }
            // The normalised bytes are written back to iPAddressBox, whose text is then copied
            // into the grid by the Leave handler.
            iPAddressBox.SetAddressBytes(bytes);
        }

        /// <summary>
        /// Handles the Leave event of the iPAddressBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void iPAddressBox_Leave(object sender, EventArgs e)
        {
            // Uses the same guard as the port editor: the address is normalised and stored in the
            // IPAddress cell only for a real commit, and the editor is always hidden.
            if (projectSettingDialog.tabScreenProperties.SelectedTab == projectSettingDialog.tabHostIFNetwork && !projectSettingDialog.btnCancel.Capture && !projectSettingDialog.IsEscKeyPressed)
            {
                ValidateIPAddress(iPAddressBox);
                projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick].Cells["IPAddress"].Value = iPAddressBox.Text;
                iPAddressBox.Visible = false;
                iPAddressBox.SendToBack();
            }
            else
            {
                iPAddressBox.Visible = false;
                iPAddressBox.SendToBack();
            }
            projectSettingDialog.IsEscKeyPressed = false;
        }

        /// <summary>
        /// Validates the slave number.
        /// </summary>
        /// <param name="slaveNumber">The slave number.</param>
        /// <returns>Valide Slave Number or not</returns>
        private bool ValidateSlaveNumber(int slaveNumber)
        {
            bool canValidate = true;

            int min = 0;
            int max = 0;
            int advanceMax = 0;
            string protocolGroup = string.Empty;

            int slaveNoAddressFurtherMax = 0;
            // Only min and max are used from the limits for the selected row's communication; the
            // other outputs are ignored here.
            GetDefaultValuesOnExternalDeviceComm(out protocolGroup, out slaveNoAddressFurtherMax, out max, out min, out advanceMax, selectedRowOnDoubleClick);

            // Both bounds are inclusive; for example, with min 1 and max 31, both 0 and 32 are
            // rejected.
            if ((slaveNumber > max || slaveNumber < min))
            {
                canValidate = false;
            }
            if (canValidate)
            {
                // A number in range still fails if another row with the same
                // ExternalDeviceCommunication value already shows the same SlaveNo text.
                for (int i = 0; i < 32; i++)
                {
                    // The duplicate test compares the editor's text rather than slaveNumber, and
                    // it is skipped entirely when that text is empty.
                    if (tempSlaveNoNumUpDwn.Text != string.Empty && string.Equals(projectSettingDialog.dgvNetworkList.Rows[i].Cells["SlaveNo"].Value.ToString(),
                            tempSlaveNoNumUpDwn.Text) && i != selectedRowOnDoubleClick
                            && Equals(projectSettingDialog.dgvNetworkList.Rows[i].Cells["ExternalDeviceCommunication"].Value,
                            projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick].Cells["ExternalDeviceCommunication"].Value))
                    {
                        canValidate = false;
                        break;
                    }
                }
            }
            return canValidate;
        }
        #endregion
    }
}
