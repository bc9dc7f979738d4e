/*
 * Handles the import, device-allocation, tree-selection and validation paths of the EtherNet/IP
 * settings dialog, all working on the dialog's shared connection-point list, scan list and base
 * data. The import button checks the password and version, then reads the project file: it unpacks
 * the archive to a temp folder, deserializes the settings table, pads every device list to eight
 * entries and reloads the view. The allocation button walks the same lists in a fixed order,
 * giving each sized device a start operand. The validation path runs every check, writes each
 * problem to the check-result list and asks before closing on warnings alone.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GartaVan.EIP.DataClasses;
using GartaVan.EIP.Serialization;
using WLRNV4CommonLibraries.EDS;
using DevComponents.AdvTree;
using System.Linq;
namespace GartaVan.EIP.Dialog
{
    public partial class EtherNetIPSettingDialog
    {
        /// <summary>
        /// this method is to allocate the device in base setting tab,and check sizedevice
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">eventsargs</param>
        private void btnDeviceAlloc_Click(object sender, EventArgs e)
        {
            // The allocation dialog supplies only the first operand; every later operand is worked
            // out from it, so a cancel leaves all existing assignments unchanged.
            using (EtherNetIPAllocationDialog frmEtherNetIPAllocation = new EtherNetIPAllocationDialog())
            if (frmEtherNetIPAllocation.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // startDevice is a running cursor shared by every loop below: connection points
                // first, then per scan entry and connection the IN list and then the OUT list.
                // Changing this order changes which device gets which address.
                string startDevice = frmEtherNetIPAllocation.Device;
                for (int i = 0; i < etherNetIPConnectionPointList.Count; i++)
                {
                    for (int j = 0; j < etherNetIPConnectionPointList[i].DeviceList.Count; j++)
                    {
                        // Skipped entries also keep whatever Device string they already hold and
                        // do not move the cursor, so the padded empty entries take no address
                        // space.
                        if (etherNetIPConnectionPointList[i].DeviceList[j].Size == 0)//size为0的设备不需要分配
                        {
                            continue;
                        }
                        // The current cursor becomes this device's start address before the cursor
                        // is advanced past it.
                        etherNetIPConnectionPointList[i].DeviceList[j].Device = startDevice;
                        // The cursor moves by Size-1 and then by 1. For Size 4 the calls add 3 and
                        // then 1; for Size 1 the first call adds 0.
                        if (etherNetIPConnectionPointList[i].DeviceList[j].Size >= 1)
                        {
                            // The uint cast is reached only when Size is at least 1, so Size-1
                            // cannot go below zero here.
                            startDevice = EtherNetIPManager.Instance.FuncGlobalIncrementOperand.Invoke(startDevice, (uint)etherNetIPConnectionPointList[i].DeviceList[j].Size - 1);
                        }
                        // This call always runs for a sized device, so the next device starts
                        // right after the last address of this one.
                        startDevice = EtherNetIPManager.Instance.FuncGlobalIncrementOperand.Invoke(startDevice, 1);
                    }
                }
                // Scan-list devices carry on from where the connection-point devices stopped, so
                // both sets sit in one contiguous block.
                for (int i = 0; i < etherNetIPScanList.Count; i++)
                {
                    for (int j = 0; j < etherNetIPScanList[i].ConList.Count; j++)
                    {

                        // Input devices of a connection come before its output devices, using the
                        // same skip-and-advance rule as above.
                        for (int m = 0; m < etherNetIPScanList[i].ConList[j].DeviceListIN.Count; m++)
                        {
                            if (etherNetIPScanList[i].ConList[j].DeviceListIN[m].Size == 0)//size为0的设备不需要分配
                            {
                                continue;
                            }
                            etherNetIPScanList[i].ConList[j].DeviceListIN[m].Device = startDevice;
                            if (etherNetIPScanList[i].ConList[j].DeviceListIN[m].Size >= 1)
                            {
                                startDevice = EtherNetIPManager.Instance.FuncGlobalIncrementOperand.Invoke(startDevice, (uint)etherNetIPScanList[i].ConList[j].DeviceListIN[m].Size - 1);
                            }
                            startDevice = EtherNetIPManager.Instance.FuncGlobalIncrementOperand.Invoke(startDevice, 1);
                        }
                        // Output devices are numbered right after the input devices of the same
                        // connection.
                        for (int m = 0; m < etherNetIPScanList[i].ConList[j].DeviceListOUT.Count; m++)
                        {
                            if (etherNetIPScanList[i].ConList[j].DeviceListOUT[m].Size == 0)//size为0的设备不需要分配
                            {
                                continue;
                            }
                            etherNetIPScanList[i].ConList[j].DeviceListOUT[m].Device = startDevice;
                            if (etherNetIPScanList[i].ConList[j].DeviceListOUT[m].Size >= 1)
                            {
                                startDevice = EtherNetIPManager.Instance.FuncGlobalIncrementOperand.Invoke(startDevice, (uint)etherNetIPScanList[i].ConList[j].DeviceListOUT[m].Size - 1);
                            }
                            startDevice = EtherNetIPManager.Instance.FuncGlobalIncrementOperand.Invoke(startDevice, 1);
                        }
                    }
                }

                // The tree is rebuilt so node texts and children match the new addresses.
                CreateEtherNetIPObjTree(EtherNetIP_ObjType.None);
                // Runs only when the rebuilt tree has nodes but no selection. It selects the first
                // node and pushes the base data and the connection-point list into their controls,
                // so the base-setting page shows the new allocated size and used devices.
                if (advTreeEthernetObj.Nodes.Count != 0 && advTreeEthernetObj.SelectedNodes.Count == 0)
                {
                    List<EtherNetIPDevice> usedDeviceList;
                    advTreeEthernetObj.SelectedNode = advTreeEthernetObj.Nodes[0];
                    // GetAllocetedDeviceSize returns the total allocated size and also fills
                    // usedDeviceList through the out parameter; both go to the base-setting
                    // control.
                    uint BaseSize = GetAllocetedDeviceSize(out usedDeviceList);
                    // Property is given the field by ref before SetData runs, so the control works
                    // on the dialog's own instance.
                    uctrlENIPBaseSetting.Property(ref etherNetIPDataBase);
                    uctrlENIPBaseSetting.SetData(BaseSize, usedDeviceList);
                    uctrlENIPConnectionPointList.Property(ref etherNetIPConnectionPointList);
                    uctrlENIPConnectionPointList.SetData();
                }
                // Called whether or not a node was just selected, so the visible tab follows the
                // current tree selection.
                SelectChangeTab();
                advTreeEthernetObj.ExpandAll();
            }
        }

        /// <summary>
        /// read EtherNET IP data and deal with other general process
        /// by copying EDS file into project, etc.
        /// </summary>
        /// <param name="projectFilePath"></param>
        /// <param name="openingLadderFileVersion"></param>
        private void ReadEtherNETIPData(string projectFilePath, int openingLadderFileVersion)
        {

            // A fixed Temp subfolder under the EtherNet/IP temp path. It is wiped first so files
            // from an earlier import cannot be mixed with this archive's contents.
            string eipDecompressPath = EtherNetIPManager.Instance.FuncEtherNetIPTempFolderPath() + "\\" + "Temp";
            if (Directory.Exists(eipDecompressPath))
            {
                Directory.Delete(eipDecompressPath, true);
            }

            string fileFolder = Path.GetDirectoryName(projectFilePath);
            // The archive is unpacked into the temp folder using the project file's folder and
            // file name, and then searched for EtherNet/IP data files.
            EtherNetIPManager.Instance.FuncArchiveDecompressFiles(fileFolder, eipDecompressPath, Path.GetFileName(projectFilePath));
            string[] eipFilename = EtherNetIPManager.Instance.FuncGetEIPFilesPathImport(eipDecompressPath);
            // An empty result means the project has no EtherNet/IP settings; the else branch
            // reports that and nothing is loaded.
            if (eipFilename.Length != 0)
            {
                // Only the first file found is read; any other matches are ignored.
                using (FileStream fs = new FileStream(eipFilename[0], FileMode.Open))
                {
                    ushort version = 0;
                    BinaryReader br = new BinaryReader(fs);
                    // The first two bytes are the format version. Reading them moves the stream
                    // past the header, so the serializer below starts at the table body and gets
                    // the version as a separate argument.
                    version = br.ReadUInt16();
                    // Versions above 3 are refused with a message, and the dialog's current data
                    // stays as it was.
                    if (version > 3)
                    {
                        System.Windows.Forms.MessageBox.Show(EtherNetIPManager.Instance.FuncGetMLString("IDS_OPEN_VER_ERROR", "Unable to open the file. This user program contains new functions which are not supported by this WindLDR.\r\nUpgrade WindLDR and try again."), EtherNetIPManager.Instance.FuncGlobalGetMessageBoxTitle(),
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                    else
                    {
                        // EDS information in the project is cleared only after the version check
                        // passes, so a refused file does not drop the current EDS setup.
                        EDSController.DeleteEDSInfoInProject();

                        EtherNetIPDataTableSerializerSerializer eipSerializer = new EtherNetIPDataTableSerializerSerializer();
                        // Reads the table from the same open stream, from the position just after
                        // the version word.
                        EtherNetIPDataTable etherNetIPDataTable = (EtherNetIPDataTable)eipSerializer.ReadEtherNetIPDataTable(fs, version);
                        // The table is passed by ref, so the manager's import device check may
                        // change it or replace it before its parts are pulled out.
                        EtherNetIPManager.Instance.ActCheckImportDevice(ref etherNetIPDataTable);
                        // Base data, connection points and scan list are set through their
                        // properties, replacing the dialog's current data with the imported data.
                        EtherNetIPDataBase = etherNetIPDataTable.GetEtherNetIPBaseData();
                        EtherNetIPConnectionPointList = etherNetIPDataTable.GetEtherNetIPConnectionPointListData();
                        EtherNetIPScanList = etherNetIPDataTable.GetEtherNetIPScanListData();

                        // Each device list is padded with default EtherNetIPDevice entries up to
                        // eight. A list with 3 entries gets 5 more. A list that already has 8 or
                        // more gets a zero or negative count, so the loop does not run and nothing
                        // is removed.
                        for (int i = 0; i < EtherNetIPConnectionPointList.Count; i++)
                        {
                            int deviceCount = 8;
                            deviceCount = 8 - EtherNetIPConnectionPointList[i].DeviceList.Count;
                            for (int j = 0; j < deviceCount; j++)
                            {
                                EtherNetIPDevice emptyDevice = new EtherNetIPDevice();
                                EtherNetIPConnectionPointList[i].DeviceList.Add(emptyDevice);
                            }
                        }
                        // The same eight-entry padding is applied to both the IN and the OUT
                        // device lists of every connection in every scan entry.
                        for (int i = 0; i < EtherNetIPScanList.Count; i++)
                        {
                            for (int j = 0; j < EtherNetIPScanList[i].ConList.Count; j++)
                            {
                                int deviceCount = 8;
                                deviceCount = 8 - EtherNetIPScanList[i].ConList[j].DeviceListIN.Count;
                                for (int m = 0; m < deviceCount; m++)
                                {
                                    EtherNetIPDevice emptyDevice = new EtherNetIPDevice();
                                    EtherNetIPScanList[i].ConList[j].DeviceListIN.Add(emptyDevice);
                                }
                                deviceCount = 8 - EtherNetIPScanList[i].ConList[j].DeviceListOUT.Count;
                                for (int m = 0; m < deviceCount; m++)
                                {
                                    EtherNetIPDevice emptyDevice = new EtherNetIPDevice();
                                    EtherNetIPScanList[i].ConList[j].DeviceListOUT.Add(emptyDevice);
                                }
                            }
                        }
                        //copy those used EDS file from temp file folder to related folder in project
                        EtherNetIPManager.Instance.ActCopyEDSFromTemp(EtherNetIPScanList, eipDecompressPath);

                        //collect those used EDS files, check whether those files are in EDSManager file
                        listViewCheckResult.Items.Clear();

                        // Each string returned for the scan list's EDS file list becomes one row
                        // in the check-result list, which was just cleared, so the rows show only
                        // this import's EDS findings.
                        foreach (var infoString in EDSController.CheckAndCopyEDSFile(etherNetIPDataTable.GetEtherNetIPScanListEDSFileList(), EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_EDS_FILE_NOTFOUND", "The EDS files used in the project has not existed in the WindLDR so that the settings for EtherNet/IP may have been changed to default.")))
                        {
                            listViewCheckResult.Items.Add(infoString);
                        }

                        // EDS files registered for the project are then imported into the EDS
                        // store, after the used files were copied from the temp folder above.
                        EDSController.ImportEDSFilesFromAnyFolder(EnumEDSImportType.ProjectRegistered, true);

                        // Refreshes the whole dialog from the newly assigned data once padding and
                        // EDS handling are done.
                        LoadALLData();
                    }
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_IMPORT_ERROR_0", "There is no EtherNet/IP setting in the selected project file."), EtherNetIPManager.Instance.FuncGlobalGetMessageBoxTitle(),
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

            // The temp folder is deleted once processing ends, both after a normal load and after
            // the version or missing-data message.
            if (Directory.Exists(eipDecompressPath))
            {
                Directory.Delete(eipDecompressPath, true);
            }
        }

        /// <summary>
        /// this method is to deal with the project import button
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">eventsargs</param>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // Any exception in the file dialog, password check, version check or import shows one
            // general error message.
            try
            {
                System.Windows.Forms.OpenFileDialog fd = new System.Windows.Forms.OpenFileDialog();
                // The default location is used as the start folder only when it is not null or
                // empty, with a directory separator added to the end.
                if (!string.IsNullOrEmpty(EtherNetIPManager.Instance.FuncDefaultFileLocation()))
                {
                    fd.InitialDirectory = EtherNetIPManager.Instance.FuncGlobalAppendDirectorySeparator(EtherNetIPManager.Instance.FuncDefaultFileLocation());
                }
                fd.Filter = EtherNetIPManager.Instance.FuncGetCultureSpecificFileType();
                if (fd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // A failed password check ends the import with no message here.
                    if (!EtherNetIPManager.Instance.FuncValidateProjectPassword(fd.FileName))
                    {
                        return;
                    }
                    int openingLadderFileVersion = 0;
                    // A missing FuncCheckVersion delegate counts as a failed check and shows the
                    // no-setting message instead of throwing.
                    if (EtherNetIPManager.Instance.FuncCheckVersion != null && EtherNetIPManager.Instance.FuncCheckVersion(fd.FileName, ref openingLadderFileVersion))
                    {
                        ReadEtherNETIPData(fd.FileName, openingLadderFileVersion);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_IMPORT_ERROR_0", "There is no EtherNet/IP setting in the selected project file."), EtherNetIPManager.Instance.FuncGlobalGetMessageBoxTitle(),
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }

                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show(EtherNetIPManager.Instance.FuncGetMLString("UNKNOWN_ERROR_0", "Unknown error occurs while opening the file. Contact TALVINIA for further assistance."), string.Empty,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// this method is to deal with he selection change of the node on the left tree
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">eventsargs</param>
        private void advTreeEthernetObj_SelectionChanged(object sender, EventArgs e)
        {
            // A null selection returns early and leaves the New and Delete button states
            // unchanged.
            Node selectedNode = advTreeEthernetObj.SelectedNode;
            if (selectedNode == null)
            {
                return;
            }
            btnNew.Enabled = GetNewBtnState(selectedNode);
            btnDelete.Enabled = GetDeleteBtnState(selectedNode);
        }

        /// <summary>
        /// this method is to check all the data
        /// </summary>
        /// <returns>check result（true means check ok）</returns>
        private bool CheckAllData()
        {
            // Every check below runs even after one has failed, so each one adds its own rows to
            // the check-result list. Err collects failures that block closing; warning collects
            // cases that only need the user to confirm.
            bool warning = false;
            bool Err = false;
            if (!CheckUnSettingItem())
            {
                Err = true;
            }
            if (!CheckInvalidDeviceAddress())
            {
                Err = true;
            }
            // Duplicate device addresses are only a warning, unlike the other checks.
            if (!CheckDeviceAddressDuplicate())
            {
                warning = true;
            }
            if (!CheckIPaddressDuplicate())
            {
                Err = true;
            }
            if (!CheckNodeNameDuplicate())
            {
                Err = true;
            }
            if (!CheckTagnameInstanceIDConnectionPointDuplicate())
            {
                Err = true;
            }
            if (!CheckInvalidInstanceID())
            {
                Err = true;
            }
            // CheckSizeDeviceAllocation has two outputs: its return value decides an error, and
            // the ref flag marks a device-use case that is only a warning.
            bool DeviceUsedPoint = false;
            if (!CheckSizeDeviceAllocation(ref DeviceUsedPoint))
            {
                Err = true;
            }
            if (DeviceUsedPoint)
            {
                warning = true;
            }
            //warning
            if (!Err && warning)
            {
                if (System.Windows.Forms.MessageBox.Show(EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_CAUTION_0", "There is warning. OK to close?"), EtherNetIPManager.Instance.FuncGlobalGetMessageBoxTitle(), System.Windows.Forms.MessageBoxButtons.OKCancel,
                    System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Cancel)
                {
                    Err = true;
                }
            }
            if (Err)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// get the tree item string
        /// </summary>
        /// <param name="type">tree item type</param>
        /// <param name="nodeSubIndex">sub node index</param>
        /// <param name="nodeSubSubIndex">sub node sub index</param>
        /// <returns></returns>
        private string GetTreeItemString(EtherNetIP_ObjType type, int nodeSubIndex, int nodeSubSubIndex = -1)
        {
            // -1 in either index means "use the parent node's text". ConnectionList ignores
            // nodeSubSubIndex. Every other type reads from the scan-list branch; for example
            // (ScanList, 2, 0) returns the text of the first child under the third scan-list node.
            string itemText = string.Empty;
            if (type == EtherNetIP_ObjType.ConnectionList)
            {
                if (nodeSubIndex != -1)
                {
                    itemText = ConPointList_Node.Nodes[nodeSubIndex].Text;
                }
                else
                {
                    itemText = ConPointList_Node.Text;
                }
            }
            else
            {
                if (nodeSubSubIndex != -1)
                {
                    itemText = ScanList_Node.Nodes[nodeSubIndex].Nodes[nodeSubSubIndex].Text;
                }
                else
                {
                    if (nodeSubIndex != -1)
                    {
                        itemText = ScanList_Node.Nodes[nodeSubIndex].Text;
                    }
                    else
                    {
                        itemText = ScanList_Node.Text;
                    }
                }
            }
            return itemText;
        }

        /// <summary>
        /// check whether unsetting item exists
        /// </summary>
        /// <returns>check result</returns>
        private bool CheckUnSettingItem()
        {
            // Checks required fields across all connection points and scan entries without
            // stopping at the first problem. Each failure adds a formatted row and tags that row
            // with the object type, index, sub index and control involved; true is returned only
            // if nothing was found.
            bool bRet = false;
            bool Err = false;
            // The format string holds two slots: {0} takes the tree-node text and {1} the field
            // label. The doubled braces around Error appear as single literal braces after
            // string.Format.
            string Content = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_ERROR_0", "{{Error}} {0}: '{1}' is not configured.");
            for (int i = 0; i < etherNetIPConnectionPointList.Count(); i++)
            {
                // The tag name is required only when TagNameUse is set.
                if (etherNetIPConnectionPointList[i].TagNameUse && string.IsNullOrEmpty(etherNetIPConnectionPointList[i].TagName))
                {
                    string objName = GetTreeItemString(EtherNetIP_ObjType.ConnectionList, i);
                    string cptText = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_TAG_NAME_0", "Tag Name");
                    string message = string.Format(Content, objName, cptText);
                    listViewCheckResult.Items.Add(message);
                    // The tag stores the connection-point index with sub index -1 and the TagName
                    // control, and is tied to the row just added by taking the last item.
                    ListViewErrorInfoENIP errInfo = new ListViewErrorInfoENIP(EtherNetIP_ObjType.Base, i, -1, EtherNetIP_ErrCtrl.TagName);
                    listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errInfo;
                    Err = true;
                }
                bool bDevice = false;
                // The lists are padded with empty entries, so this looks for at least one entry
                // with a Device string set, not for entries as such.
                for (int n = 0; n < etherNetIPConnectionPointList[i].DeviceList.Count(); n++)
                {
                    if (!string.IsNullOrEmpty(etherNetIPConnectionPointList[i].DeviceList[n].Device))
                    {
                        bDevice = true;
                        break;
                    }
                }
                if (!bDevice)
                {
                    string objName1 = GetTreeItemString(EtherNetIP_ObjType.ConnectionList, i);
                    // The colon is removed from the label so it does not clash with the colon
                    // already in the message format.
                    string cptText1 = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_DEVICE_ALLOCATION_1", "Device Allocation:").Replace(":", "");
                    string message1 = string.Format(Content, objName1, cptText1);
                    listViewCheckResult.Items.Add(message1);
                    ListViewErrorInfoENIP errInfo = new ListViewErrorInfoENIP(EtherNetIP_ObjType.Base, i, -1, EtherNetIP_ErrCtrl.Device);
                    listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errInfo;
                    Err = true;
                }
            }
            for (int i = 0; i < etherNetIPScanList.Count(); i++)
            {
                // Node name and IP address messages use the scan entry's own node text (sub index
                // -1), and their tags carry -1 as the sub index.
                if (string.IsNullOrEmpty(etherNetIPScanList[i].NodeName))
                {
                    string objName = GetTreeItemString(EtherNetIP_ObjType.ScanList, i);
                    string cptText = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_NODE_NAME_1", "Node name");
                    string message = string.Format(Content, objName, cptText);
                    listViewCheckResult.Items.Add(message);
                    ListViewErrorInfoENIP errInfo = new ListViewErrorInfoENIP(EtherNetIP_ObjType.Adapter, i, -1, EtherNetIP_ErrCtrl.NodeName);
                    listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errInfo;
                    Err = true;
                }
                if (string.IsNullOrEmpty(etherNetIPScanList[i].IpAddress) || etherNetIPScanList[i].IpAddress == "0.0.0.0")
                {
                    string objName = GetTreeItemString(EtherNetIP_ObjType.ScanList, i);
                    string cptText = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_IP_ADDRESS_1", "IP Address");
                    string message = string.Format(Content, objName, cptText);
                    listViewCheckResult.Items.Add(message);
                    ListViewErrorInfoENIP errInfo = new ListViewErrorInfoENIP(EtherNetIP_ObjType.Adapter, i, -1, EtherNetIP_ErrCtrl.IPAddress);
                    listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errInfo;
                    Err = true;
                }
                for (int j = 0; j < etherNetIPScanList[i].ConList.Count(); j++)
                {
                    // Rows for connection-level checks are tagged with the connection index j. The
                    // control-register and connection-point messages still name the scan entry's
                    // node, not the connection's child node.
                    if (string.IsNullOrEmpty(etherNetIPScanList[i].ConList[j].ControlRegister))
                    {
                        string objName = GetTreeItemString(EtherNetIP_ObjType.ScanList, i);
                        string cptText = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_CIP_STATUS_1", "Control Register");
                        string message = string.Format(Content, objName, cptText);
                        listViewCheckResult.Items.Add(message);
                        ListViewErrorInfoENIP errInfo = new ListViewErrorInfoENIP(EtherNetIP_ObjType.Adapter, i, j, EtherNetIP_ErrCtrl.ControlRegister);
                        listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errInfo;
                        Err = true;
                    }
                    // Which connection-point strings are required depends on the connection type:
                    // InputOnlyTag needs the IN string, ExclusiveOwnerTAG needs both IN and OUT,
                    // and other types need neither.
                    if (etherNetIPScanList[i].ConList[j].Name == EtherNetIP_NameType.InputOnlyTag)
                    {
                        if (string.IsNullOrEmpty(etherNetIPScanList[i].ConList[j].ConPointStrIN))
                        {
                            string objName = GetTreeItemString(EtherNetIP_ObjType.ScanList, i);
                            string cptText = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_CONNECTION_POINT_1", "Connection point");
                            string message = string.Format(Content, objName, cptText);
                            listViewCheckResult.Items.Add(message);
                            ListViewErrorInfoENIP errInfo = new ListViewErrorInfoENIP(EtherNetIP_ObjType.Adapter, i, j, EtherNetIP_ErrCtrl.ConNameIN);
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errInfo;
                            Err = true;
                        }
                    }
                    else if (etherNetIPScanList[i].ConList[j].Name == EtherNetIP_NameType.ExclusiveOwnerTAG)
                    {
                        if (string.IsNullOrEmpty(etherNetIPScanList[i].ConList[j].ConPointStrIN))
                        {
                            string objName = GetTreeItemString(EtherNetIP_ObjType.ScanList, i);
                            string cptText = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_CONNECTION_POINT_1", "Connection point");
                            string message = string.Format(Content, objName, cptText);
                            listViewCheckResult.Items.Add(message);
                            ListViewErrorInfoENIP errInfo = new ListViewErrorInfoENIP(EtherNetIP_ObjType.Adapter, i, j, EtherNetIP_ErrCtrl.ConNameIN);
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errInfo;
                            Err = true;
                        }
                        if (string.IsNullOrEmpty(etherNetIPScanList[i].ConList[j].ConPointStrOUT))
                        {
                            string objName = GetTreeItemString(EtherNetIP_ObjType.ScanList, i);
                            string cptText = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_CONNECTION_POINT_1", "Connection point");
                            string message = string.Format(Content, objName, cptText);
                            listViewCheckResult.Items.Add(message);
                            ListViewErrorInfoENIP errInfo = new ListViewErrorInfoENIP(EtherNetIP_ObjType.Adapter, i, j, EtherNetIP_ErrCtrl.ConNameOUT);
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errInfo;
                            Err = true;
                        }
                    }
                    // bDevice is reused from here; it is true if any IN entry has a Device string
                    // set.
                    bool bDevice = false;
                    for (int n = 0; n < etherNetIPScanList[i].ConList[j].DeviceListIN.Count(); n++)
                    {
                        if (!string.IsNullOrEmpty(etherNetIPScanList[i].ConList[j].DeviceListIN[n].Device))
                        {

                            bDevice = true;
                            break;
                        }
                    }
                    if (!bDevice)
                    {
                        // A missing IN device is reported for every type except the two
                        // exclusive-owner types. Those are reported only when DeviceSizeMinIN is
                        // above 0; for example an ExclusiveOwnerID with DeviceSizeMinIN 0 and no
                        // IN device passes.
                        if ((etherNetIPScanList[i].ConList[j].Name != EtherNetIP_NameType.ExclusiveOwnerID && etherNetIPScanList[i].ConList[j].Name != EtherNetIP_NameType.ExclusiveOwnerTAG) || etherNetIPScanList[i].ConList[j].DeviceSizeMinIN > 0)
                        {
                            // Device-allocation messages name the connection's child node in the
                            // tree (i, j), not the scan entry node.
                            string objName = GetTreeItemString(EtherNetIP_ObjType.ScanList, i, j);
                            string cptText = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_DEVICE_ALLOCATION_0", "Device Allocation [IN]");
                            string message = string.Format(Content, objName, cptText);
                            listViewCheckResult.Items.Add(message);
                            ListViewErrorInfoENIP errInfo = new ListViewErrorInfoENIP(EtherNetIP_ObjType.Adapter, i, j, EtherNetIP_ErrCtrl.DeviceIN);
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errInfo;
                            Err = true;
                        }
                    }
                    // An OUT device is required only for the two exclusive-owner types; other
                    // connection types skip the OUT list entirely.
                    if (etherNetIPScanList[i].ConList[j].Name == EtherNetIP_NameType.ExclusiveOwnerID || etherNetIPScanList[i].ConList[j].Name == EtherNetIP_NameType.ExclusiveOwnerTAG)
                    {
                        // Reset so the OUT result does not carry over from the IN search above.
                        bDevice = false;
                        for (int n = 0; n < etherNetIPScanList[i].ConList[j].DeviceListOUT.Count(); n++)
                        {
                            if (!string.IsNullOrEmpty(etherNetIPScanList[i].ConList[j].DeviceListOUT[n].Device))
                            {
                                bDevice = true;
                                break;
                            }
                        }
                        if (!bDevice)
                        {
                            string objName = GetTreeItemString(EtherNetIP_ObjType.ScanList, i, j);
                            string cptText = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_DEVICE_ALLOCATION_1", "Device Allocation [OUT]");
                            string message = string.Format(Content, objName, cptText);
                            listViewCheckResult.Items.Add(message);
                            ListViewErrorInfoENIP errInfo = new ListViewErrorInfoENIP(EtherNetIP_ObjType.Adapter, i, j, EtherNetIP_ErrCtrl.DeviceOUT);
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errInfo;
                            Err = true;
                        }
                    }
                }
            }
            // bRet stays false if any check above set Err.
            if (!Err)
                bRet = true;
            return bRet;
        }
    }
}
