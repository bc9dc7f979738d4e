/*
 * Checks the BACnet/IP dialog's settings for controller addresses that two settings would both
 * use, and reports each overlap as a row in listViewCheckResult. Every candidate name goes through
 * the same two steps to reach one form, then is looked up in a growing ArrayList of names already
 * claimed. A miss stores the name. A hit adds a row whose Tag is a ListViewErrorInfo holding the
 * data type, object number and property. One local flag, isSettigError, is shared by every
 * section: once set, it suppresses later follow-on address checks and decides the boolean result.
 * The base settings and nine object lists are read in a fixed sequence, so earlier sections own
 * contested addresses.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GartaVan.Constants;
using GartaVan.Functions;

namespace GartaVan.BACNet.Dialog
{
    public partial class BACnetIPSettingDialog : Form
    {
        /// <summary>
        /// Collects every controller address the BACnet/IP settings would occupy and adds one row
        /// to listViewCheckResult for each address that an earlier setting already claimed.
        /// Settings are visited in a fixed order: device ID, port number, network number,
        /// unsubscribed COV frequency, the foreign-device entries, then analog input, analog
        /// output, analog value, binary input, binary output, binary value, multi-state input,
        /// multi-state output and multi-state value objects. The first setting to claim an address
        /// keeps it and the later one is reported, so reordering the sections changes which setting
        /// is blamed. Rows are only appended here; the list is not cleared. Returns true only when
        /// no clash was found.
        /// </summary>
        private bool CheckAllDevice()
        {
            // This stays false unless the final test finds no clash. The method has a single
            // return at the end.
            bool resultCheck = false;
            // This flag is shared by every section. Once any clash sets it, each later follow-on
            // check (the extra addresses a multi-address value spans) is skipped anywhere in the
            // method, so those addresses are neither tested nor reserved. Base addresses are still
            // checked after a clash.
            bool isSettigError = false;
            // Every row is built from this format with four arguments in the same order: the owner
            // (the dialog title or the object identifier), the section or object name, the
            // property, and the warning text.
            string formatErrorItem = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_FORMAT_0");
            // The warning and section strings are looked up once, before any check runs, and
            // reused by every row that follows. Property labels such as the port number or
            // lifetime text are looked up only when a clash is actually reported. The warning is
            // always the fourth format argument.
            string warning = BACNetManager.Instance.GetXMLResource("BACNET_WARNING_0");
            // BASIC_SETTINGS is the section text for the port number, network number and lifetime
            // rows. Those are the only three places it is passed to string.Format.
            string BASIC_SETTINGS = BACNetManager.Instance.GetXMLResource("BACNET_BASIC_SETTINGS_0");
            // COV_SETTINGS is used in just one row, the one reported when the unsubscribed COV
            // frequency clashes with an address claimed earlier.
            string COV_SETTINGS = BACNetManager.Instance.GetXMLResource("BACNET_COV_SETTINGS_0");
            // FD_SETTINGS is the section text for the BBMD IP address block, the BBMD host name
            // block, the BBMD port number and the registration trigger rows.
            string FD_SETTINGS = BACNetManager.Instance.GetXMLResource("BACNET_FD_SETTINGS_0");
            // Holds every address claimed so far, in the order it was claimed. ArrayList.Contains
            // compares with Equals, so strings match only when they are exactly equal, case
            // included. Two spellings of one address count as a clash only if the conversion steps
            // below turn them into the same string. The order of entries matters to the NV4 checks
            // that look at the last one.
            ArrayList _arrStr = new ArrayList();
            // The device ID occupies memory only when DeviceIDType is 1. Being the first entry it
            // cannot clash, so its addresses are added without a Contains check.
            if (bacnetIPBaseData.DeviceIDType == 1)
            {
                // The stored register name is read into a local and then reassigned by the two
                // normalising steps. After them, deviceDataName no longer holds the property value
                // as stored in the base data, only its normalised form.
                string deviceDataName = bacnetIPBaseData.DeviceIDDataRegister;
                // Every name in this method goes through the same two steps in the same order: the
                // WindLDR conversion for HGxG_V machine types, then GetDeviceDataString. If one
                // setting skipped a step while the others kept it, that setting could miss
                // clashes, because the comparison is exact.
                if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    // Every conversion call in this method passes true as its second argument.
                    // Names from every section therefore come out of this step in one form before
                    // GetDeviceDataString is applied.
                    deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                }
                // After this step the name is in the same form as every entry already in _arrStr.
                deviceDataName = this.GetDeviceDataString(deviceDataName);
                // This normalised form is also what IncreaseDeviceAddress receives on the next
                // line. The successor is derived from the stored name, not from the raw register
                // value, so both entries share one form.
                _arrStr.Add(deviceDataName);
                // The device ID spans two addresses: the given register and the one after it.
                string deviceAfter = BACNetManager.Instance.IncreaseDeviceAddress(deviceDataName, 1, false);
                // On NV4 starts, if IncreaseDeviceAddress returns the same name it was given, the
                // second entry is left out, so the device ID register appears in the list only
                // once. On other start types the second name is always added, even when it equals
                // the first.
                if (!(BACNetManager.Instance.StartingType == StartType.NV4 && deviceAfter.Equals(deviceDataName))) _arrStr.Add(deviceAfter);
            }
            // The port number takes a single address, and only when PortNoType is 1.
            if (bacnetIPBaseData.PortNoType == 1)
            {
                // Read only when PortNoType is 1. With any other type the port register is left
                // out of the list, and a later setting may use the same address without being
                // reported.
                string deviceDataName = bacnetIPBaseData.PortNoDataRegister;
                // MachineType is read from the shared manager again for each setting, not cached
                // at the top of the method. The conversion choice therefore follows the manager's
                // value at each call.
                if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                }
                deviceDataName = this.GetDeviceDataString(deviceDataName);
                // On a clash the address is reported and not added again. The setting that claimed
                // it first stays the owner.
                if (_arrStr.Contains(deviceDataName))
                {
                    // Example: the device ID register normalises to A and IncreaseDeviceAddress(A,
                    // 1) gives B, so both A and B are stored. A port register that normalises to B
                    // lands here, and the row blames the port number, not the device ID.
                    string showError = string.Format(formatErrorItem, "BACnet/IP Settings", BASIC_SETTINGS, BACNetManager.Instance.GetXMLResource("BACNET_PORT_NUMBER_0"), warning);
                    // The row text is built from the four shared strings. The structured Tag for
                    // the same row is attached two lines further down.
                    this.listViewCheckResult.Items.Add(showError);
                    // Settings that are not BACnet objects are tagged with BACnet_DataType.None
                    // and number 0. The property text is the same resource string that appears in
                    // the message.
                    var dt = new ListViewErrorInfo(BACnet_DataType.None, 0, BACNetManager.Instance.GetXMLResource("BACNET_PORT_NUMBER_0"));
                    // The Tag goes on the last row, so it must be set directly after Add. Any row
                    // added in between would receive this Tag instead.
                    this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                    // Nothing in the method ever clears this flag again. From the first clash
                    // onward the method can only return false.
                    isSettigError = true;
                }
                else
                {
                    // This branch only adds a name that the lookup just failed to find, so it
                    // never puts a second copy of an existing entry into the list.
                    _arrStr.Add(deviceDataName);
                }
            }
            // The network number claims an address only when ProtocolRevision is 1 and
            // NetworkNumberType is 1. Any other revision leaves the address free.
            if (bacnetIPBaseData.ProtocolRevision == 1 && bacnetIPBaseData.NetworkNumberType == 1)
            {
                // The network number register is read only when both the revision and the type
                // test above hold. Otherwise it is never normalised or looked up.
                string deviceDataName = bacnetIPBaseData.NetworkNumberDataRegister;
                if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                }
                deviceDataName = this.GetDeviceDataString(deviceDataName);
                if (_arrStr.Contains(deviceDataName))
                {
                    // A network number clash is reported under the same section text as the port
                    // number. Only the property label taken from BACNET_NETWORK_NUMBER_0 tells the
                    // two rows apart.
                    string showError = string.Format(formatErrorItem, "BACnet/IP Settings", BASIC_SETTINGS, BACNetManager.Instance.GetXMLResource("BACNET_NETWORK_NUMBER_0"), warning);
                    this.listViewCheckResult.Items.Add(showError);
                    var dt = new ListViewErrorInfo(BACnet_DataType.None, 0, BACNetManager.Instance.GetXMLResource("BACNET_NETWORK_NUMBER_0"));
                    this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                    isSettigError = true;
                }
                else
                {
                    // Stored so that the COV frequency, every foreign-device entry and every
                    // object property checked later is compared against it.
                    _arrStr.Add(deviceDataName);
                }
            }
            // The unsubscribed COV frequency takes one address, and only when its type is 1.
            if (bacnetIPBaseData.UnsubscribedCOVFreqType == 1)
            {
                // The COV frequency's name comes from a property called Device rather than
                // DataRegister, but it goes through the same two normalising steps as the other
                // base settings.
                string deviceDataName = bacnetIPBaseData.UnsubscribedCOVFreqDevice;
                if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                }
                deviceDataName = this.GetDeviceDataString(deviceDataName);
                if (_arrStr.Contains(deviceDataName))
                {
                    // Example: the port number claimed address P, and this frequency also
                    // normalises to P. The row names the COV section and the frequency label, and
                    // P stays owned by the port number.
                    string showError = string.Format(formatErrorItem, "BACnet/IP Settings", COV_SETTINGS, BACNetManager.Instance.GetXMLResource("BACNET_Unsubscribed_COV_FREQ_0"), warning);
                    this.listViewCheckResult.Items.Add(showError);
                    var dt = new ListViewErrorInfo(BACnet_DataType.None, 0, BACNetManager.Instance.GetXMLResource("BACNET_Unsubscribed_COV_FREQ_0"));
                    this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                    isSettigError = true;
                }
                else
                {
                    // Stored only when no earlier base setting claimed it, so the frequency joins
                    // the list only as a free address.
                    _arrStr.Add(deviceDataName);
                }
            }
            // The foreign-device entries are checked only while the foreign device is enabled.
            // With it off, none of their addresses are reserved.
            if (bacnetIPBaseData.EnableForeignDevice)
            {
                // Either the BBMD IP address block or the BBMD host name block is checked, never
                // both.
                if (bacnetIPBaseData.BBMDSettingType == EnumFixedValueDeviceDataTypes.ip_address_type)
                {
                    // The BBMD IP address takes a block of addresses only when its Type is 1.
                    if (bacnetIPBaseData.BBMDIPAddressData.Type == 1)
                    {
                        // The base address of the BBMD IP block. It is looked up on its own before
                        // the walk below, so a clash on the base is reported even when earlier
                        // sections have already set the flag.
                        string deviceDataName = bacnetIPBaseData.BBMDIPAddressData.Device;
                        if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                        {
                            deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                        }
                        deviceDataName = this.GetDeviceDataString(deviceDataName);
                        // A clash on the base sets the flag, and the walk below then does not run.
                        // None of the block's other addresses are checked or stored in that case.
                        if (_arrStr.Contains(deviceDataName))
                        {
                            // Foreign-device rows use FD_SETTINGS as their section name.
                            string showError = string.Format(formatErrorItem, "BACnet/IP Settings", FD_SETTINGS, BACNetManager.Instance.GetXMLResource("BACNET_BBMD_IP_ADDRESS_0"), warning);
                            this.listViewCheckResult.Items.Add(showError);
                            var dt = new ListViewErrorInfo(BACnet_DataType.None, 0, BACNetManager.Instance.GetXMLResource("BACNET_BBMD_IP_ADDRESS_0"));
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                            isSettigError = true;
                        }
                        else
                        {
                            // The base is stored before the walk. Under NV4 the walk compares each
                            // incremented name with the last entry, and at the first step that
                            // entry is this base.
                            _arrStr.Add(deviceDataName);
                        }
                        // The BBMD IP address block is walked only when no clash has been found so
                        // far anywhere in the method, not just for this entry. After an earlier
                        // clash only the base address is reserved.
                        if (!isSettigError)
                        {
                            // Walks the offsets 1 to SizeOfBBMDIPAddressDevice - 1 from the base,
                            // so together with the base the whole block is covered. A size of 4
                            // checks the base plus offsets 1, 2 and 3. A size of 1 or less checks
                            // the base only.
                            for (int i = 0; i < BACNetManager.SizeOfBBMDIPAddressDevice - 1; i++)
                            {
                                // Offset i + 1 runs from 1 upward, so the base itself is never
                                // incremented by 0 here.
                                string deviceAfterDataName = BACNetManager.Instance.IncreaseDeviceAddress(deviceDataName, (uint)i + 1, false);
                                // On NV4 starts, an incremented name that equals the last entry in
                                // _arrStr is skipped: it is neither checked nor added. Without
                                // this, an address that IncreaseDeviceAddress hands back unchanged
                                // would match the entry just added and be reported as clashing
                                // with itself. The Count test keeps LastOrDefault from returning
                                // null before Equals is called on it.
                                if (!(BACNetManager.Instance.StartingType == StartType.NV4 && _arrStr.Count > 0 && _arrStr.ToArray().LastOrDefault().Equals(deviceAfterDataName)))
                                {
                                    // Inside this loop the last entry of the list is always the
                                    // base or the address stored by the previous step. The loop
                                    // only runs after the base was stored, and each step either
                                    // stores a name, skips it or breaks. The NV4 test relies on
                                    // this.
                                    if (_arrStr.Contains(deviceAfterDataName))
                                    {
                                        // An offset clash reuses the base row's labels, so a clash
                                        // on any address of the block reads the same as a clash on
                                        // the base itself.
                                        string showError = string.Format(formatErrorItem, "BACnet/IP Settings", FD_SETTINGS, BACNetManager.Instance.GetXMLResource("BACNET_BBMD_IP_ADDRESS_0"), warning);
                                        this.listViewCheckResult.Items.Add(showError);
                                        var dt = new ListViewErrorInfo(BACnet_DataType.None, 0, BACNetManager.Instance.GetXMLResource("BACNET_BBMD_IP_ADDRESS_0"));
                                        this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                                        isSettigError = true;
                                        // The walk stops at the first clash, and the rest of the
                                        // block is not added.
                                        break;
                                    }
                                    else
                                    {
                                        // Each stored offset is computed from the stored base with
                                        // offset i + 1, not chained from the previous offset. With
                                        // a size of 3, the names added are
                                        // IncreaseDeviceAddress(base, 1) and then
                                        // IncreaseDeviceAddress(base, 2).
                                        _arrStr.Add(deviceAfterDataName);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // The host name block is used whenever the setting type is not IPAddress, and
                    // only when its Type is 1.
                    if (bacnetIPBaseData.BBMDHostNameData.Type == 1)
                    {
                        // The host name block has its own Type and Device fields, separate from
                        // the IP address block's. Changing BBMDSettingType changes which of the
                        // two stored names is read here.
                        string deviceDataName = bacnetIPBaseData.BBMDHostNameData.Device;
                        if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                        {
                            deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                        }
                        deviceDataName = this.GetDeviceDataString(deviceDataName);
                        if (_arrStr.Contains(deviceDataName))
                        {
                            // As with the IP address base, a clash on the host name base sets the
                            // flag, and the walk below is skipped for this block.
                            string showError = string.Format(formatErrorItem, "BACnet/IP Settings", FD_SETTINGS, BACNetManager.Instance.GetXMLResource("BACNET_BBMD_IP_ADDRESS_0"), warning);
                            this.listViewCheckResult.Items.Add(showError);
                            var dt = new ListViewErrorInfo(BACnet_DataType.None, 0, BACNetManager.Instance.GetXMLResource("BACNET_BBMD_IP_ADDRESS_0"));
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                            isSettigError = true;
                        }
                        else
                        {
                            // Stored before the walk so that, under NV4, the first incremented
                            // name is compared with this host name base.
                            _arrStr.Add(deviceDataName);
                        }
                        // As with the IP address, the rest of the host name block is walked only
                        // when no clash has been found earlier in the method.
                        if (!isSettigError)
                        {
                            // The same walk applies to the host name block. Offsets 1 to
                            // SizeOfBBMDHostNameDevice - 1 follow the base, so a size of 4 checks
                            // offsets 1, 2 and 3 after it.
                            for (int i = 0; i < BACNetManager.SizeOfBBMDHostNameDevice - 1; i++)
                            {
                                // Each offset is taken from the host name base again, never from
                                // the previous offset. Any step that is skipped or stored does not
                                // shift the offsets that follow it.
                                string deviceAfterDataName = BACNetManager.Instance.IncreaseDeviceAddress(deviceDataName, (uint)i + 1, false);
                                // This is the same NV4 rule as for the BBMD IP address block. An
                                // incremented name equal to the most recent entry is passed over,
                                // so an unchanged name is not flagged against itself. The Count
                                // test keeps LastOrDefault from yielding null.
                                if (!(BACNetManager.Instance.StartingType == StartType.NV4 && _arrStr.Count > 0 && _arrStr.ToArray().LastOrDefault().Equals(deviceAfterDataName)))
                                {
                                    // A hit here can come from any earlier setting, including an
                                    // address of this same block stored by a previous step of this
                                    // loop.
                                    if (_arrStr.Contains(deviceAfterDataName))
                                    {
                                        string showError = string.Format(formatErrorItem, "BACnet/IP Settings", FD_SETTINGS, BACNetManager.Instance.GetXMLResource("BACNET_BBMD_IP_ADDRESS_0"), warning);
                                        this.listViewCheckResult.Items.Add(showError);
                                        var dt = new ListViewErrorInfo(BACnet_DataType.None, 0, BACNetManager.Instance.GetXMLResource("BACNET_BBMD_IP_ADDRESS_0"));
                                        this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                                        isSettigError = true;
                                        // The walk stops at the first clash in the host name
                                        // block, and the rest of the block is not reserved.
                                        break;
                                    }
                                    else
                                    {
                                        // Each offset that passes is stored at once. If offset 2
                                        // clashes, offset 1 stays reserved, offset 2 is not stored
                                        // and later offsets are never looked at.
                                        _arrStr.Add(deviceAfterDataName);
                                    }
                                }
                            }
                        }
                    }
                }
                // The BBMD port number takes one address when BBMDPortNoType is 1. It is checked
                // whichever BBMD form is chosen.
                if (bacnetIPBaseData.BBMDPortNoType == 1)
                {
                    // The BBMD port register is read whichever BBMD form was chosen above and
                    // whether or not that block found a clash, since it depends only on
                    // BBMDPortNoType.
                    string deviceDataName = bacnetIPBaseData.BBMDPortNoDevice;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                    }
                    deviceDataName = this.GetDeviceDataString(deviceDataName);
                    if (_arrStr.Contains(deviceDataName))
                    {
                        // Reported under the foreign-device section. The BACNET_BBMD_PORT_NUMBER_0
                        // text is both the property in the message and the property in the Tag.
                        string showError = string.Format(formatErrorItem, "BACnet/IP Settings", FD_SETTINGS, BACNetManager.Instance.GetXMLResource("BACNET_BBMD_PORT_NUMBER_0"), warning);
                        this.listViewCheckResult.Items.Add(showError);
                        var dt = new ListViewErrorInfo(BACnet_DataType.None, 0, BACNetManager.Instance.GetXMLResource("BACNET_BBMD_PORT_NUMBER_0"));
                        this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        isSettigError = true;
                    }
                    else
                    {
                        _arrStr.Add(deviceDataName);
                    }
                }
                // The lifetime claims an address only under ProtocolRevision 1, like the network
                // number.
                if (bacnetIPBaseData.ProtocolRevision == 1 && bacnetIPBaseData.LifetimeType == 1)
                {
                    // The lifetime register needs three conditions to be reserved: the foreign
                    // device enabled, ProtocolRevision 1 and LifetimeType 1.
                    string deviceDataName = bacnetIPBaseData.LifetimeDevice;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                    }
                    deviceDataName = this.GetDeviceDataString(deviceDataName);
                    if (_arrStr.Contains(deviceDataName))
                    {
                        // The lifetime row uses the BACNET_LIFETIME_FD_0 text for the property in
                        // both the message and the Tag.
                        string showError = string.Format(formatErrorItem, "BACnet/IP Settings", BASIC_SETTINGS, BACNetManager.Instance.GetXMLResource("BACNET_LIFETIME_FD_0"), warning);
                        this.listViewCheckResult.Items.Add(showError);
                        var dt = new ListViewErrorInfo(BACnet_DataType.None, 0, BACNetManager.Instance.GetXMLResource("BACNET_LIFETIME_FD_0"));
                        this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        isSettigError = true;
                    }
                    else
                    {
                        _arrStr.Add(deviceDataName);
                    }
                }
                {
                    // The registration trigger has no type test. Its address is always reserved
                    // while the foreign device is enabled.
                    string deviceDataName = bacnetIPBaseData.RegTriggerDevice;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                    }
                    // Because this block has no condition of its own, whenever EnableForeignDevice
                    // is true its address takes part in every comparison made after this point.
                    deviceDataName = this.GetDeviceDataString(deviceDataName);
                    if (_arrStr.Contains(deviceDataName))
                    {
                        // Registration trigger clashes use the BACNET_REGISTRATION_TRIGGER_0 text
                        // in both the row and the Tag. Like the other base settings, the Tag type
                        // is None and the number is 0.
                        string showError = string.Format(formatErrorItem, "BACnet/IP Settings", FD_SETTINGS, BACNetManager.Instance.GetXMLResource("BACNET_REGISTRATION_TRIGGER_0"), warning);
                        this.listViewCheckResult.Items.Add(showError);
                        var dt = new ListViewErrorInfo(BACnet_DataType.None, 0, BACNetManager.Instance.GetXMLResource("BACNET_REGISTRATION_TRIGGER_0"));
                        this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        isSettigError = true;
                    }
                    else
                    {
                        _arrStr.Add(deviceDataName);
                    }
                }
            }
            // Within each analog input, properties are checked in this order: Present_Value,
            // Reliability, Status_Flags, Out_Of_Service, then the unsubscribed COV device. Each
            // one that uses a device claims its address.
            for (int i = 0; i < BACnetIPAnalogInputDataList.Count; i++)
            {
                // Each property is gated by its own usedevice flag. A property whose flag is false
                // claims nothing, even if a device name is stored for it.
                if (BACnetIPAnalogInputDataList[i].Present_Value_usedevice)
                {
                    string deviceDataName = BACnetIPAnalogInputDataList[i].Present_Value_Device;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                    }
                    deviceDataName = this.GetDeviceDataString(deviceDataName);
                    if (_arrStr.Contains(deviceDataName))
                    {
                        // The object identifier and name in the message point the user to the
                        // object to change.
                        string showError = string.Format(formatErrorItem, BACnetIPAnalogInputDataList[i].Object_Identifier, BACnetIPAnalogInputDataList[i].Object_Name, "Present_Value", warning);
                        this.listViewCheckResult.Items.Add(showError);
                        // The identifier's text after its first three characters is read as the
                        // object number. An identifier shorter than three characters makes
                        // Substring throw. If the remainder does not parse, the row gets no Tag,
                        // but the warning still counts toward the result.
                        string v = BACnetIPAnalogInputDataList[i].Object_Identifier.Substring(3);
                        // Int32.TryParse assigns id whether or not it succeeds, writing 0 on
                        // failure. The Tag is built only in the success branch, so that 0 never
                        // reaches a row.
                        int id = -1;
                        if (Int32.TryParse(v, out id))
                        {
                            // Example: an identifier "XYZ12" gives v = "12" and id = 12, so the
                            // Tag holds AnalogInput, 12 and Present_Value.
                            var dt = new ListViewErrorInfo(BACnet_DataType.AnalogInput, (uint)id, "Present_Value");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        }
                        isSettigError = true;
                    }
                    else
                    {
                        // The base is stored before the conversion-type test. The follow-on check
                        // below therefore looks up its successor in a list that already holds this
                        // base.
                        _arrStr.Add(deviceDataName);
                    }
                    // For conversion types 0, 3 and 4 the present value also claims the next
                    // address. Other types take one address.
                    if (BACnetIPAnalogInputDataList[i].Present_Value_Device_ConvType == 0 ||
                        BACnetIPAnalogInputDataList[i].Present_Value_Device_ConvType == 3 ||
                        BACnetIPAnalogInputDataList[i].Present_Value_Device_ConvType == 4)
                    {
                        // The second address is tested only when no clash has been found anywhere
                        // so far. Otherwise it is not reserved.
                        if (!isSettigError)
                        {
                            // The next address after the base is at offset 1.
                            string deviceAfterDataName = BACNetManager.Instance.IncreaseDeviceAddress(deviceDataName, 1, false);
                            // Example: with conversion type 3 and a base stored as B,
                            // IncreaseDeviceAddress(B, 1) is looked up here. If another setting
                            // already owns it, this object is reported even though its base was
                            // free.
                            if (_arrStr.Contains(deviceAfterDataName))
                            {
                                // The base and its successor are both reported as Present_Value,
                                // so the row does not say which of the two addresses clashed.
                                string showError = string.Format(formatErrorItem, BACnetIPAnalogInputDataList[i].Object_Identifier, BACnetIPAnalogInputDataList[i].Object_Name, "Present_Value", warning);
                                this.listViewCheckResult.Items.Add(showError);
                                string v = BACnetIPAnalogInputDataList[i].Object_Identifier.Substring(3);
                                int id = -1;
                                if (Int32.TryParse(v, out id))
                                {
                                    var dt = new ListViewErrorInfo(BACnet_DataType.AnalogInput, (uint)id, "Present_Value");
                                    this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                                }
                                isSettigError = true;
                                // This break leaves the loop over the analog inputs, not just this
                                // block. The rest of this object's properties and every later
                                // analog input go unchecked and unreserved. Checking resumes with
                                // the analog outputs.
                                break;
                            }
                            else
                            {
                                // Types other than 0, 3 and 4 never reach this add. For them the
                                // successor stays free, and a later setting may use it without
                                // being reported.
                                _arrStr.Add(deviceAfterDataName);
                            }
                        }
                    }
                }
                // Reliability, Status_Flags and Out_Of_Service each take a single address and have
                // no follow-on check, so they are tested even after earlier clashes.
                if (BACnetIPAnalogInputDataList[i].Reliability_usedevice)
                {
                    // Reliability is looked up after Present_Value. If both name the same address,
                    // the Reliability entry is the one reported, because Present_Value stored it
                    // first.
                    string deviceDataName = BACnetIPAnalogInputDataList[i].Reliability_Device;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                    }
                    deviceDataName = this.GetDeviceDataString(deviceDataName);
                    if (_arrStr.Contains(deviceDataName))
                    {
                        // The property text here is the fixed word Reliability, not a resource
                        // string. The same fixed word goes into the Tag, so row and Tag match.
                        string showError = string.Format(formatErrorItem, BACnetIPAnalogInputDataList[i].Object_Identifier, BACnetIPAnalogInputDataList[i].Object_Name, "Reliability", warning);
                        this.listViewCheckResult.Items.Add(showError);
                        // The identifier is parsed again for each clash rather than once per
                        // object. Each row's Tag is built from the identifier independently.
                        string v = BACnetIPAnalogInputDataList[i].Object_Identifier.Substring(3);
                        int id = -1;
                        if (Int32.TryParse(v, out id))
                        {
                            var dt = new ListViewErrorInfo(BACnet_DataType.AnalogInput, (uint)id, "Reliability");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        }
                        isSettigError = true;
                    }
                    else
                    {
                        _arrStr.Add(deviceDataName);
                    }
                }
                // Status_Flags is looked up third within the object. It can be blamed for an
                // address claimed by any earlier setting or by this object's Present_Value or
                // Reliability.
                if (BACnetIPAnalogInputDataList[i].Status_Flags_usedevice)
                {
                    string deviceDataName = BACnetIPAnalogInputDataList[i].Status_Flags_Device;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                    }
                    deviceDataName = this.GetDeviceDataString(deviceDataName);
                    if (_arrStr.Contains(deviceDataName))
                    {
                        // The fixed word Status_Flags goes into both the row and the Tag for this
                        // property.
                        string showError = string.Format(formatErrorItem, BACnetIPAnalogInputDataList[i].Object_Identifier, BACnetIPAnalogInputDataList[i].Object_Name, "Status_Flags", warning);
                        this.listViewCheckResult.Items.Add(showError);
                        string v = BACnetIPAnalogInputDataList[i].Object_Identifier.Substring(3);
                        int id = -1;
                        if (Int32.TryParse(v, out id))
                        {
                            var dt = new ListViewErrorInfo(BACnet_DataType.AnalogInput, (uint)id, "Status_Flags");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        }
                        isSettigError = true;
                    }
                    else
                    {
                        _arrStr.Add(deviceDataName);
                    }
                }
                // Out_Of_Service is the last property of the object with a fixed label. The
                // unsubscribed COV device, checked next, is the final address the object can
                // claim.
                if (BACnetIPAnalogInputDataList[i].Out_Of_Service_usedevice)
                {
                    string deviceDataName = BACnetIPAnalogInputDataList[i].Out_Of_Service_Device;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                    }
                    deviceDataName = this.GetDeviceDataString(deviceDataName);
                    if (_arrStr.Contains(deviceDataName))
                    {
                        string showError = string.Format(formatErrorItem, BACnetIPAnalogInputDataList[i].Object_Identifier, BACnetIPAnalogInputDataList[i].Object_Name, "Out_Of_Service", warning);
                        this.listViewCheckResult.Items.Add(showError);
                        string v = BACnetIPAnalogInputDataList[i].Object_Identifier.Substring(3);
                        int id = -1;
                        if (Int32.TryParse(v, out id))
                        {
                            var dt = new ListViewErrorInfo(BACnet_DataType.AnalogInput, (uint)id, "Out_Of_Service");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        }
                        isSettigError = true;
                    }
                    else
                    {
                        _arrStr.Add(deviceDataName);
                    }
                }
                // Only a setting of 2 gives the object's unsubscribed COV a device address.
                if (BACnetIPAnalogInputDataList[i].Unsubscribed_COV == 2)
                {
                    // The same resource text serves as the property in the message and as the
                    // property name in the Tag.
                    string formatStr = BACNetManager.Instance.GetXMLResource("BACNET_ENABLE_DISALBE_Unsubscribed_COV_0");
                    // The unsubscribed COV device name is read only when the setting is 2. Any
                    // other value leaves the stored name unread and unreserved.
                    string deviceDataName = BACnetIPAnalogInputDataList[i].Unsubscribed_COV_Device;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                    }
                    deviceDataName = this.GetDeviceDataString(deviceDataName);
                    if (_arrStr.Contains(deviceDataName))
                    {
                        // Example: two analog inputs whose unsubscribed COV devices normalise to
                        // the same name. The first stores it, the second lands here, and the
                        // second is blamed under the formatStr label.
                        string showError = string.Format(formatErrorItem, BACnetIPAnalogInputDataList[i].Object_Identifier, BACnetIPAnalogInputDataList[i].Object_Name, formatStr, warning);
                        this.listViewCheckResult.Items.Add(showError);
                        string v = BACnetIPAnalogInputDataList[i].Object_Identifier.Substring(3);
                        int id = -1;
                        if (Int32.TryParse(v, out id))
                        {
                            var dt = new ListViewErrorInfo(BACnet_DataType.AnalogInput, (uint)id, formatStr);
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        }
                        isSettigError = true;
                    }
                    else
                    {
                        // This entry is stored even after earlier clashes, because only the
                        // follow-on checks of multi-address values read the flag.
                        _arrStr.Add(deviceDataName);
                    }
                }
            }
            // Analog outputs follow the analog input rules, including the second address for
            // conversion types 0, 3 and 4.
            for (int i = 0; i < BACnetIPAnalogOutputDataList.Count; i++)
            {
                // Analog outputs are checked after the analog inputs. An output that shares an
                // address with a stored input is the one reported, unless the input loop was left
                // by a break before that input was stored.
                if (BACnetIPAnalogOutputDataList[i].Present_Value_usedevice)
                {
                    string deviceDataName = BACnetIPAnalogOutputDataList[i].Present_Value_Device;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                    }
                    deviceDataName = this.GetDeviceDataString(deviceDataName);
                    if (_arrStr.Contains(deviceDataName))
                    {
                        // Rows for outputs carry the output's own identifier and name. That is how
                        // the user tells them apart from input rows with the same number.
                        string showError = string.Format(formatErrorItem, BACnetIPAnalogOutputDataList[i].Object_Identifier, BACnetIPAnalogOutputDataList[i].Object_Name, "Present_Value", warning);
                        this.listViewCheckResult.Items.Add(showError);
                        string v = BACnetIPAnalogOutputDataList[i].Object_Identifier.Substring(3);
                        int id = -1;
                        if (Int32.TryParse(v, out id))
                        {
                            // Tagged as AnalogOutput, so the Tag and the row agree on the object
                            // type even when an analog input has the same number.
                            var dt = new ListViewErrorInfo(BACnet_DataType.AnalogOutput, (uint)id, "Present_Value");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        }
                        isSettigError = true;
                    }
                    else
                    {
                        _arrStr.Add(deviceDataName);
                    }
                    // For conversion types 0, 3 and 4 the present value also claims its next
                    // address. That address is checked only while no earlier clash exists.
                    if (BACnetIPAnalogOutputDataList[i].Present_Value_Device_ConvType == 0 ||
                        BACnetIPAnalogOutputDataList[i].Present_Value_Device_ConvType == 3 ||
                        BACnetIPAnalogOutputDataList[i].Present_Value_Device_ConvType == 4)
                    {
                        if (!isSettigError)
                        {
                            // Taken from the stored base at offset 1, so the pair covers the base
                            // and the one address after it.
                            string deviceAfterDataName = BACNetManager.Instance.IncreaseDeviceAddress(deviceDataName, 1, false);
                            if (_arrStr.Contains(deviceAfterDataName))
                            {
                                string showError = string.Format(formatErrorItem, BACnetIPAnalogOutputDataList[i].Object_Identifier, BACnetIPAnalogOutputDataList[i].Object_Name, "Present_Value", warning);
                                this.listViewCheckResult.Items.Add(showError);
                                string v = BACnetIPAnalogOutputDataList[i].Object_Identifier.Substring(3);
                                int id = -1;
                                if (Int32.TryParse(v, out id))
                                {
                                    var dt = new ListViewErrorInfo(BACnet_DataType.AnalogOutput, (uint)id, "Present_Value");
                                    this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                                }
                                isSettigError = true;
                                // This break leaves the loop over the analog outputs. The
                                // remaining properties of this object and all later analog outputs
                                // are skipped, and checking resumes with the analog values.
                                break;
                            }
                            else
                            {
                                // The successor is reserved only for conversion types 0, 3 and 4,
                                // and only while no clash exists. After any earlier clash, this
                                // output's second address stays free for later settings.
                                _arrStr.Add(deviceAfterDataName);
                            }
                        }
                    }
                }
                // Looked up even when the Present_Value test set the flag, because single-address
                // properties never read it.
                if (BACnetIPAnalogOutputDataList[i].Reliability_usedevice)
                {
                    string deviceDataName = BACnetIPAnalogOutputDataList[i].Reliability_Device;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                    }
                    deviceDataName = this.GetDeviceDataString(deviceDataName);
                    if (_arrStr.Contains(deviceDataName))
                    {
                        string showError = string.Format(formatErrorItem, BACnetIPAnalogOutputDataList[i].Object_Identifier, BACnetIPAnalogOutputDataList[i].Object_Name, "Reliability", warning);
                        this.listViewCheckResult.Items.Add(showError);
                        string v = BACnetIPAnalogOutputDataList[i].Object_Identifier.Substring(3);
                        int id = -1;
                        if (Int32.TryParse(v, out id))
                        {
                            var dt = new ListViewErrorInfo(BACnet_DataType.AnalogOutput, (uint)id, "Reliability");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        }
                        isSettigError = true;
                    }
                    else
                    {
                        _arrStr.Add(deviceDataName);
                    }
                }
                if (BACnetIPAnalogOutputDataList[i].Status_Flags_usedevice)
                {
                    string deviceDataName = BACnetIPAnalogOutputDataList[i].Status_Flags_Device;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                    }
                    deviceDataName = this.GetDeviceDataString(deviceDataName);
                    if (_arrStr.Contains(deviceDataName))
                    {
                        // Same labels as the analog input rows, but with this output's identifier
                        // and object name.
                        string showError = string.Format(formatErrorItem, BACnetIPAnalogOutputDataList[i].Object_Identifier, BACnetIPAnalogOutputDataList[i].Object_Name, "Status_Flags", warning);
                        this.listViewCheckResult.Items.Add(showError);
                        string v = BACnetIPAnalogOutputDataList[i].Object_Identifier.Substring(3);
                        int id = -1;
                        if (Int32.TryParse(v, out id))
                        {
                            var dt = new ListViewErrorInfo(BACnet_DataType.AnalogOutput, (uint)id, "Status_Flags");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        }
                        isSettigError = true;
                    }
                    else
                    {
                        _arrStr.Add(deviceDataName);
                    }
                }
                if (BACnetIPAnalogOutputDataList[i].Out_Of_Service_usedevice)
                {
                    string deviceDataName = BACnetIPAnalogOutputDataList[i].Out_Of_Service_Device;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                    }
                    deviceDataName = this.GetDeviceDataString(deviceDataName);
                    if (_arrStr.Contains(deviceDataName))
                    {
                        string showError = string.Format(formatErrorItem, BACnetIPAnalogOutputDataList[i].Object_Identifier, BACnetIPAnalogOutputDataList[i].Object_Name, "Out_Of_Service", warning);
                        this.listViewCheckResult.Items.Add(showError);
                        string v = BACnetIPAnalogOutputDataList[i].Object_Identifier.Substring(3);
                        int id = -1;
                        if (Int32.TryParse(v, out id))
                        {
                            var dt = new ListViewErrorInfo(BACnet_DataType.AnalogOutput, (uint)id, "Out_Of_Service");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        }
                        isSettigError = true;
                    }
                    else
                    {
                        _arrStr.Add(deviceDataName);
                    }
                }
                // Only the value 2 counts here too. The label is looked up again for each output
                // that reaches this block.
                if (BACnetIPAnalogOutputDataList[i].Unsubscribed_COV == 2)
                {
                    string formatStr = BACNetManager.Instance.GetXMLResource("BACNET_ENABLE_DISALBE_Unsubscribed_COV_0");
                    string deviceDataName = BACnetIPAnalogOutputDataList[i].Unsubscribed_COV_Device;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                    }
                    deviceDataName = this.GetDeviceDataString(deviceDataName);
                    if (_arrStr.Contains(deviceDataName))
                    {
                        string showError = string.Format(formatErrorItem, BACnetIPAnalogOutputDataList[i].Object_Identifier, BACnetIPAnalogOutputDataList[i].Object_Name, formatStr, warning);
                        this.listViewCheckResult.Items.Add(showError);
                        string v = BACnetIPAnalogOutputDataList[i].Object_Identifier.Substring(3);
                        int id = -1;
                        if (Int32.TryParse(v, out id))
                        {
                            // The resource text, not a fixed word, becomes the Tag's property for
                            // this entry, matching the property shown in the row.
                            var dt = new ListViewErrorInfo(BACnet_DataType.AnalogOutput, (uint)id, formatStr);
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        }
                        isSettigError = true;
                    }
                    else
                    {
                        _arrStr.Add(deviceDataName);
                    }
                }
            }
            // Each analog value's Present_Value claims its base, a run of follow-on addresses and
            // a top device with its next address. All of these are reported under Present_Value.
            for (int i = 0; i < BACnetIPAnalogValueDataList.Count; i++)
            {
                // For analog values, Present_Value is the only property that claims more than one
                // address. Every other property claims one.
                if (BACnetIPAnalogValueDataList[i].Present_Value_usedevice)
                {
                    string deviceDataName = BACnetIPAnalogValueDataList[i].Present_Value_Device;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                    }
                    deviceDataName = this.GetDeviceDataString(deviceDataName);
                    if (_arrStr.Contains(deviceDataName))
                    {
                        string showError = string.Format(formatErrorItem, BACnetIPAnalogValueDataList[i].Object_Identifier, BACnetIPAnalogValueDataList[i].Object_Name, "Present_Value", warning);
                        this.listViewCheckResult.Items.Add(showError);
                        string v = BACnetIPAnalogValueDataList[i].Object_Identifier.Substring(3);
                        int id = -1;
                        if (Int32.TryParse(v, out id))
                        {
                            var dt = new ListViewErrorInfo(BACnet_DataType.AnalogValue, (uint)id, "Present_Value");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        }
                        // A clash on the base sets the flag before the run below, so the run is
                        // skipped. The top device is still looked up for this object.
                        isSettigError = true;
                    }
                    else
                    {
                        _arrStr.Add(deviceDataName);
                    }
                    // The run after the base is walked only when no clash has been found anywhere
                    // so far.
                    if (!isSettigError)
                    {
                        // Times is the number of addresses that follow the base. It is 1 normally
                        // and 3 for conversion types 0, 3 and 4. With Times 3 the offsets 1, 2 and
                        // 3 are checked, so the value spans four addresses in a row. With Times 1
                        // only offset 1 is checked, so it spans two.
                        int Times = 1;
                        // Any conversion type other than 0, 3 and 4 leaves Times at 1.
                        if (BACnetIPAnalogValueDataList[i].Present_Value_Device_ConvType == 0 ||
                        BACnetIPAnalogValueDataList[i].Present_Value_Device_ConvType == 3 ||
                        BACnetIPAnalogValueDataList[i].Present_Value_Device_ConvType == 4)
                        {
                            Times = 3;
                        }
                        // The offsets run from j + 1, that is from 1 up to Times, and never
                        // include the base.
                        for (int j = 0; j < Times; j++)
                        {
                            // Example with Times 3 and base B: the names IncreaseDeviceAddress(B,
                            // 1), (B, 2) and (B, 3) are looked up in turn, each derived from B,
                            // not from the previous name.
                            string deviceNoSwitch = BACNetManager.Instance.IncreaseDeviceAddress(deviceDataName, (uint)j + 1, false);
                            if (_arrStr.Contains(deviceNoSwitch))
                            {
                                string showError = string.Format(formatErrorItem, BACnetIPAnalogValueDataList[i].Object_Identifier, BACnetIPAnalogValueDataList[i].Object_Name, "Present_Value", warning);
                                this.listViewCheckResult.Items.Add(showError);
                                string v = BACnetIPAnalogValueDataList[i].Object_Identifier.Substring(3);
                                int id = -1;
                                if (Int32.TryParse(v, out id))
                                {
                                    var dt = new ListViewErrorInfo(BACnet_DataType.AnalogValue, (uint)id, "Present_Value");
                                    this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                                }
                                // After this the top device's own test still runs. Its successor
                                // test below reads the flag and is skipped.
                                isSettigError = true;
                                // This break only leaves the run of follow-on addresses. The top
                                // device below is still checked for this object.
                                break;
                            }
                            else
                            {
                                // Each run address is stored as soon as it passes. A clash at
                                // offset 2 leaves offset 1 reserved, and offsets 2 and 3 free.
                                _arrStr.Add(deviceNoSwitch);
                            }
                        }
                    }
                    // The top device is checked even after an earlier clash. Only its follow-on
                    // address depends on isSettigError.
                    string deviceHostdevicedata = BACnetIPAnalogValueDataList[i].Present_Value_TopDevice;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceHostdevicedata = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceHostdevicedata, true);
                    }
                    // The top device is read from Present_Value_TopDevice and normalised on its
                    // own. It is not computed from the base.
                    deviceHostdevicedata = this.GetDeviceDataString(deviceHostdevicedata);
                    if (_arrStr.Contains(deviceHostdevicedata))
                    {
                        // Clashes on the top device are also reported as Present_Value, so the row
                        // text does not say whether the base, the run or the top device clashed.
                        string showError = string.Format(formatErrorItem, BACnetIPAnalogValueDataList[i].Object_Identifier, BACnetIPAnalogValueDataList[i].Object_Name, "Present_Value", warning);
                        this.listViewCheckResult.Items.Add(showError);
                        string v = BACnetIPAnalogValueDataList[i].Object_Identifier.Substring(3);
                        int id = -1;
                        if (Int32.TryParse(v, out id))
                        {
                            var dt = new ListViewErrorInfo(BACnet_DataType.AnalogValue, (uint)id, "Present_Value");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        }
                        isSettigError = true;
                    }
                    else
                    {
                        _arrStr.Add(deviceHostdevicedata);
                    }
                    // The top device spans two addresses: itself and the next one.
                    if (!isSettigError)
                    {
                        // The top device's successor is derived from the top device's stored form,
                        // just as the run is derived from the stored base.
                        string deviceNoSwitch = BACNetManager.Instance.IncreaseDeviceAddress(deviceHostdevicedata, 1, false);
                        if (_arrStr.Contains(deviceNoSwitch))
                        {
                            string showError = string.Format(formatErrorItem, BACnetIPAnalogValueDataList[i].Object_Identifier, BACnetIPAnalogValueDataList[i].Object_Name, "Present_Value", warning);
                            this.listViewCheckResult.Items.Add(showError);
                            string v = BACnetIPAnalogValueDataList[i].Object_Identifier.Substring(3);
                            int id = -1;
                            if (Int32.TryParse(v, out id))
                            {
                                var dt = new ListViewErrorInfo(BACnet_DataType.AnalogValue, (uint)id, "Present_Value");
                                this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                            }
                            isSettigError = true;
                            // This break sits outside the run loop, so it leaves the loop over the
                            // analog values. The remaining properties of this object and all later
                            // analog values are skipped, and checking resumes with the binary
                            // inputs.
                            break;
                        }
                        else
                        {
                            // Trace for a fully free analog value of type 3: the base, three run
                            // addresses, the top device and its successor, six entries in all. A
                            // free value of any other type adds four.
                            _arrStr.Add(deviceNoSwitch);
                        }
                    }
                }
                // Reached for every analog value the loop visits, including one whose run clashed,
                // because the run's break only leaves the inner loop.
                if (BACnetIPAnalogValueDataList[i].Reliability_usedevice)
                {
                    string deviceDataName = BACnetIPAnalogValueDataList[i].Reliability_Device;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                    }
                    deviceDataName = this.GetDeviceDataString(deviceDataName);
                    if (_arrStr.Contains(deviceDataName))
                    {
                        string showError = string.Format(formatErrorItem, BACnetIPAnalogValueDataList[i].Object_Identifier, BACnetIPAnalogValueDataList[i].Object_Name, "Reliability", warning);
                        this.listViewCheckResult.Items.Add(showError);
                        string v = BACnetIPAnalogValueDataList[i].Object_Identifier.Substring(3);
                        int id = -1;
                        if (Int32.TryParse(v, out id))
                        {
                            var dt = new ListViewErrorInfo(BACnet_DataType.AnalogValue, (uint)id, "Reliability");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        }
                        isSettigError = true;
                    }
                    else
                    {
                        _arrStr.Add(deviceDataName);
                    }
                }
                // An analog value's Status_Flags claims a single address, as it does for analog
                // inputs and outputs.
                if (BACnetIPAnalogValueDataList[i].Status_Flags_usedevice)
                {
                    string deviceDataName = BACnetIPAnalogValueDataList[i].Status_Flags_Device;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                    }
                    deviceDataName = this.GetDeviceDataString(deviceDataName);
                    if (_arrStr.Contains(deviceDataName))
                    {
                        string showError = string.Format(formatErrorItem, BACnetIPAnalogValueDataList[i].Object_Identifier, BACnetIPAnalogValueDataList[i].Object_Name, "Status_Flags", warning);
                        this.listViewCheckResult.Items.Add(showError);
                        string v = BACnetIPAnalogValueDataList[i].Object_Identifier.Substring(3);
                        int id = -1;
                        if (Int32.TryParse(v, out id))
                        {
                            var dt = new ListViewErrorInfo(BACnet_DataType.AnalogValue, (uint)id, "Status_Flags");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        }
                        isSettigError = true;
                    }
                    else
                    {
                        _arrStr.Add(deviceDataName);
                    }
                }
                if (BACnetIPAnalogValueDataList[i].Out_Of_Service_usedevice)
                {
                    string deviceDataName = BACnetIPAnalogValueDataList[i].Out_Of_Service_Device;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                    }
                    deviceDataName = this.GetDeviceDataString(deviceDataName);
                    if (_arrStr.Contains(deviceDataName))
                    {
                        string showError = string.Format(formatErrorItem, BACnetIPAnalogValueDataList[i].Object_Identifier, BACnetIPAnalogValueDataList[i].Object_Name, "Out_Of_Service", warning);
                        this.listViewCheckResult.Items.Add(showError);
                        string v = BACnetIPAnalogValueDataList[i].Object_Identifier.Substring(3);
                        int id = -1;
                        if (Int32.TryParse(v, out id))
                        {
                            var dt = new ListViewErrorInfo(BACnet_DataType.AnalogValue, (uint)id, "Out_Of_Service");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        }
                        isSettigError = true;
                    }
                    else
                    {
                        _arrStr.Add(deviceDataName);
                    }
                }
                // Only a setting of 2 makes the analog value's unsubscribed COV claim an address.
                if (BACnetIPAnalogValueDataList[i].Unsubscribed_COV == 2)
                {
                    // Looked up for each analog value that reaches this block, with the same key
                    // every time.
                    string formatStr = BACNetManager.Instance.GetXMLResource("BACNET_ENABLE_DISALBE_Unsubscribed_COV_0");
                    string deviceDataName = BACnetIPAnalogValueDataList[i].Unsubscribed_COV_Device;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                    }
                    deviceDataName = this.GetDeviceDataString(deviceDataName);
                    if (_arrStr.Contains(deviceDataName))
                    {
                        string showError = string.Format(formatErrorItem, BACnetIPAnalogValueDataList[i].Object_Identifier, BACnetIPAnalogValueDataList[i].Object_Name, formatStr, warning);
                        this.listViewCheckResult.Items.Add(showError);
                        string v = BACnetIPAnalogValueDataList[i].Object_Identifier.Substring(3);
                        int id = -1;
                        if (Int32.TryParse(v, out id))
                        {
                            var dt = new ListViewErrorInfo(BACnet_DataType.AnalogValue, (uint)id, formatStr);
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        }
                        isSettigError = true;
                    }
                    else
                    {
                        _arrStr.Add(deviceDataName);
                    }
                }
            }
            // Binary inputs take one address per property, and their present value has no
            // follow-on address.
            for (int i = 0; i < BACnetIPBinaryInputDataList.Count; i++)
            {
                // A binary input's Present_Value has no conversion-type test and no second
                // address.
                if (BACnetIPBinaryInputDataList[i].Present_Value_usedevice)
                {
                    string deviceDataName = BACnetIPBinaryInputDataList[i].Present_Value_Device;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                    }
                    deviceDataName = this.GetDeviceDataString(deviceDataName);
                    if (_arrStr.Contains(deviceDataName))
                    {
                        string showError = string.Format(formatErrorItem, BACnetIPBinaryInputDataList[i].Object_Identifier, BACnetIPBinaryInputDataList[i].Object_Name, "Present_Value", warning);
                        this.listViewCheckResult.Items.Add(showError);
                        string v = BACnetIPBinaryInputDataList[i].Object_Identifier.Substring(3);
                        int id = -1;
                        if (Int32.TryParse(v, out id))
                        {
                            // Tagged as BinaryInput, so the Tag names the binary input list.
                            var dt = new ListViewErrorInfo(BACnet_DataType.BinaryInput, (uint)id, "Present_Value");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        }
                        isSettigError = true;
                    }
                    else
                    {
                        // With one address per property, this loop has no break. Every binary
                        // input in the list is visited whatever clashes occur.
                        _arrStr.Add(deviceDataName);
                    }
                }
                if (BACnetIPBinaryInputDataList[i].Reliability_usedevice)
                {
                    string deviceDataName = BACnetIPBinaryInputDataList[i].Reliability_Device;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                    }
                    deviceDataName = this.GetDeviceDataString(deviceDataName);
                    if (_arrStr.Contains(deviceDataName))
                    {
                        string showError = string.Format(formatErrorItem, BACnetIPBinaryInputDataList[i].Object_Identifier, BACnetIPBinaryInputDataList[i].Object_Name, "Reliability", warning);
                        this.listViewCheckResult.Items.Add(showError);
                        string v = BACnetIPBinaryInputDataList[i].Object_Identifier.Substring(3);
                        int id = -1;
                        if (Int32.TryParse(v, out id))
                        {
                            var dt = new ListViewErrorInfo(BACnet_DataType.BinaryInput, (uint)id, "Reliability");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        }
                        isSettigError = true;
                    }
                    else
                    {
                        _arrStr.Add(deviceDataName);
                    }
                }
                if (BACnetIPBinaryInputDataList[i].Status_Flags_usedevice)
                {
                    string deviceDataName = BACnetIPBinaryInputDataList[i].Status_Flags_Device;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                    }
                    deviceDataName = this.GetDeviceDataString(deviceDataName);
                    if (_arrStr.Contains(deviceDataName))
                    {
                        string showError = string.Format(formatErrorItem, BACnetIPBinaryInputDataList[i].Object_Identifier, BACnetIPBinaryInputDataList[i].Object_Name, "Status_Flags", warning);
                        this.listViewCheckResult.Items.Add(showError);
                        string v = BACnetIPBinaryInputDataList[i].Object_Identifier.Substring(3);
                        int id = -1;
                        if (Int32.TryParse(v, out id))
                        {
                            var dt = new ListViewErrorInfo(BACnet_DataType.BinaryInput, (uint)id, "Status_Flags");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        }
                        isSettigError = true;
                    }
                    else
                    {
                        _arrStr.Add(deviceDataName);
                    }
                }
                if (BACnetIPBinaryInputDataList[i].Out_Of_Service_usedevice)
                {
                    string deviceDataName = BACnetIPBinaryInputDataList[i].Out_Of_Service_Device;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                    }
                    deviceDataName = this.GetDeviceDataString(deviceDataName);
                    if (_arrStr.Contains(deviceDataName))
                    {
                        string showError = string.Format(formatErrorItem, BACnetIPBinaryInputDataList[i].Object_Identifier, BACnetIPBinaryInputDataList[i].Object_Name, "Out_Of_Service", warning);
                        this.listViewCheckResult.Items.Add(showError);
                        string v = BACnetIPBinaryInputDataList[i].Object_Identifier.Substring(3);
                        int id = -1;
                        if (Int32.TryParse(v, out id))
                        {
                            var dt = new ListViewErrorInfo(BACnet_DataType.BinaryInput, (uint)id, "Out_Of_Service");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        }
                        isSettigError = true;
                    }
                    else
                    {
                        _arrStr.Add(deviceDataName);
                    }
                }
                // As in the analog sections, only the value 2 reserves the unsubscribed COV device
                // of a binary input.
                if (BACnetIPBinaryInputDataList[i].Unsubscribed_COV == 2)
                {
                    string formatStr = BACNetManager.Instance.GetXMLResource("BACNET_ENABLE_DISALBE_Unsubscribed_COV_0");
                    string deviceDataName = BACnetIPBinaryInputDataList[i].Unsubscribed_COV_Device;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                    }
                    deviceDataName = this.GetDeviceDataString(deviceDataName);
                    if (_arrStr.Contains(deviceDataName))
                    {
                        string showError = string.Format(formatErrorItem, BACnetIPBinaryInputDataList[i].Object_Identifier, BACnetIPBinaryInputDataList[i].Object_Name, formatStr, warning);
                        this.listViewCheckResult.Items.Add(showError);
                        string v = BACnetIPBinaryInputDataList[i].Object_Identifier.Substring(3);
                        int id = -1;
                        if (Int32.TryParse(v, out id))
                        {
                            var dt = new ListViewErrorInfo(BACnet_DataType.BinaryInput, (uint)id, formatStr);
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        }
                        isSettigError = true;
                    }
                    else
                    {
                        _arrStr.Add(deviceDataName);
                    }
                }
            }
            // Binary outputs follow the binary input rules: one address per property.
            for (int i = 0; i < BACnetIPBinaryOutputDataList.Count; i++)
            {
                // Binary outputs run after all binary inputs and use the same single-address
                // checks, one property at a time.
                if (BACnetIPBinaryOutputDataList[i].Present_Value_usedevice)
                {
                    string deviceDataName = BACnetIPBinaryOutputDataList[i].Present_Value_Device;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                    }
                    deviceDataName = this.GetDeviceDataString(deviceDataName);
                    if (_arrStr.Contains(deviceDataName))
                    {
                        // The row carries the output's identifier, and the Tag below uses
                        // BinaryOutput.
                        string showError = string.Format(formatErrorItem, BACnetIPBinaryOutputDataList[i].Object_Identifier, BACnetIPBinaryOutputDataList[i].Object_Name, "Present_Value", warning);
                        this.listViewCheckResult.Items.Add(showError);
                        string v = BACnetIPBinaryOutputDataList[i].Object_Identifier.Substring(3);
                        int id = -1;
                        if (Int32.TryParse(v, out id))
                        {
                            var dt = new ListViewErrorInfo(BACnet_DataType.BinaryOutput, (uint)id, "Present_Value");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        }
                        isSettigError = true;
                    }
                    else
                    {
                        _arrStr.Add(deviceDataName);
                    }
                }
                if (BACnetIPBinaryOutputDataList[i].Reliability_usedevice)
                {
                    string deviceDataName = BACnetIPBinaryOutputDataList[i].Reliability_Device;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                    }
                    deviceDataName = this.GetDeviceDataString(deviceDataName);
                    if (_arrStr.Contains(deviceDataName))
                    {
                        string showError = string.Format(formatErrorItem, BACnetIPBinaryOutputDataList[i].Object_Identifier, BACnetIPBinaryOutputDataList[i].Object_Name, "Reliability", warning);
                        this.listViewCheckResult.Items.Add(showError);
                        string v = BACnetIPBinaryOutputDataList[i].Object_Identifier.Substring(3);
                        int id = -1;
                        if (Int32.TryParse(v, out id))
                        {
                            var dt = new ListViewErrorInfo(BACnet_DataType.BinaryOutput, (uint)id, "Reliability");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        }
                        isSettigError = true;
                    }
                    else
                    {
                        _arrStr.Add(deviceDataName);
                    }
                }
                if (BACnetIPBinaryOutputDataList[i].Status_Flags_usedevice)
                {
                    string deviceDataName = BACnetIPBinaryOutputDataList[i].Status_Flags_Device;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                    }
                    deviceDataName = this.GetDeviceDataString(deviceDataName);
                    if (_arrStr.Contains(deviceDataName))
                    {
                        string showError = string.Format(formatErrorItem, BACnetIPBinaryOutputDataList[i].Object_Identifier, BACnetIPBinaryOutputDataList[i].Object_Name, "Status_Flags", warning);
                        this.listViewCheckResult.Items.Add(showError);
                        string v = BACnetIPBinaryOutputDataList[i].Object_Identifier.Substring(3);
                        int id = -1;
                        if (Int32.TryParse(v, out id))
                        {
                            var dt = new ListViewErrorInfo(BACnet_DataType.BinaryOutput, (uint)id, "Status_Flags");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        }
                        isSettigError = true;
                    }
                    else
                    {
                        _arrStr.Add(deviceDataName);
                    }
                }
                // Like every property with one address, Out_Of_Service is looked up and stored
                // regardless of clashes already found.
                if (BACnetIPBinaryOutputDataList[i].Out_Of_Service_usedevice)
                {
                    string deviceDataName = BACnetIPBinaryOutputDataList[i].Out_Of_Service_Device;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                    }
                    deviceDataName = this.GetDeviceDataString(deviceDataName);
                    if (_arrStr.Contains(deviceDataName))
                    {
                        string showError = string.Format(formatErrorItem, BACnetIPBinaryOutputDataList[i].Object_Identifier, BACnetIPBinaryOutputDataList[i].Object_Name, "Out_Of_Service", warning);
                        this.listViewCheckResult.Items.Add(showError);
                        string v = BACnetIPBinaryOutputDataList[i].Object_Identifier.Substring(3);
                        int id = -1;
                        if (Int32.TryParse(v, out id))
                        {
                            var dt = new ListViewErrorInfo(BACnet_DataType.BinaryOutput, (uint)id, "Out_Of_Service");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        }
                        isSettigError = true;
                    }
                    else
                    {
                        _arrStr.Add(deviceDataName);
                    }
                }
                // With no break in this loop, every binary output set to 2 has its unsubscribed
                // COV device looked up.
                if (BACnetIPBinaryOutputDataList[i].Unsubscribed_COV == 2)
                {
                    string formatStr = BACNetManager.Instance.GetXMLResource("BACNET_ENABLE_DISALBE_Unsubscribed_COV_0");
                    string deviceDataName = BACnetIPBinaryOutputDataList[i].Unsubscribed_COV_Device;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                    }
                    deviceDataName = this.GetDeviceDataString(deviceDataName);
                    if (_arrStr.Contains(deviceDataName))
                    {
                        string showError = string.Format(formatErrorItem, BACnetIPBinaryOutputDataList[i].Object_Identifier, BACnetIPBinaryOutputDataList[i].Object_Name, formatStr, warning);
                        this.listViewCheckResult.Items.Add(showError);
                        string v = BACnetIPBinaryOutputDataList[i].Object_Identifier.Substring(3);
                        int id = -1;
                        if (Int32.TryParse(v, out id))
                        {
                            var dt = new ListViewErrorInfo(BACnet_DataType.BinaryOutput, (uint)id, formatStr);
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        }
                        isSettigError = true;
                    }
                    else
                    {
                        _arrStr.Add(deviceDataName);
                    }
                }
            }
            // A binary value's Present_Value claims four addresses regardless of conversion type:
            // the base, its next address, the top device and the address after that.
            for (int i = 0; i < BACnetIPBinaryValueDataList.Count; i++)
            {
                // For binary values, the base's successor and the top device pair are reserved for
                // every conversion type. There is no Present_Value_Device_ConvType test here.
                if (BACnetIPBinaryValueDataList[i].Present_Value_usedevice)
                {
                    string deviceDataName = BACnetIPBinaryValueDataList[i].Present_Value_Device;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                    }
                    deviceDataName = this.GetDeviceDataString(deviceDataName);
                    if (_arrStr.Contains(deviceDataName))
                    {
                        string showError = string.Format(formatErrorItem, BACnetIPBinaryValueDataList[i].Object_Identifier, BACnetIPBinaryValueDataList[i].Object_Name, "Present_Value", warning);
                        this.listViewCheckResult.Items.Add(showError);
                        string v = BACnetIPBinaryValueDataList[i].Object_Identifier.Substring(3);
                        int id = -1;
                        if (Int32.TryParse(v, out id))
                        {
                            var dt = new ListViewErrorInfo(BACnet_DataType.BinaryValue, (uint)id, "Present_Value");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        }
                        // A clash on the base sets the flag. The base's successor is then skipped,
                        // but the top device below is still looked up.
                        isSettigError = true;
                    }
                    else
                    {
                        _arrStr.Add(deviceDataName);
                    }
                    // The address after the base is checked only when no clash has been found
                    // anywhere so far.
                    if (!isSettigError)
                    {
                        // Taken from the stored base at offset 1, so a free binary value holds the
                        // base and this successor before its top device is read.
                        string deviceNoSwitch = BACNetManager.Instance.IncreaseDeviceAddress(deviceDataName, 1, false);
                        if (_arrStr.Contains(deviceNoSwitch))
                        {
                            string showError = string.Format(formatErrorItem, BACnetIPBinaryValueDataList[i].Object_Identifier, BACnetIPBinaryValueDataList[i].Object_Name, "Present_Value", warning);
                            this.listViewCheckResult.Items.Add(showError);
                            string v = BACnetIPBinaryValueDataList[i].Object_Identifier.Substring(3);
                            int id = -1;
                            if (Int32.TryParse(v, out id))
                            {
                                var dt = new ListViewErrorInfo(BACnet_DataType.BinaryValue, (uint)id, "Present_Value");
                                this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                            }
                            isSettigError = true;
                            // This break leaves the loop over the binary values. The top device of
                            // this object, its other properties and all later binary values are
                            // skipped, and checking resumes with the multi-state inputs.
                            break;
                        }
                        else
                        {
                            // Stored before the top device is read. A top device equal to this
                            // successor is therefore reported as a clash on the same object.
                            _arrStr.Add(deviceNoSwitch);
                        }
                    }
                    // The top device is reached only if the break above did not fire. It is
                    // checked even after earlier clashes.
                    string deviceHostdevicedata = BACnetIPBinaryValueDataList[i].Present_Value_TopDevice;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceHostdevicedata = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceHostdevicedata, true);
                    }
                    // Normalised the same way as the base, so the top device can match entries
                    // from any earlier setting.
                    deviceHostdevicedata = this.GetDeviceDataString(deviceHostdevicedata);
                    if (_arrStr.Contains(deviceHostdevicedata))
                    {
                        string showError = string.Format(formatErrorItem, BACnetIPBinaryValueDataList[i].Object_Identifier, BACnetIPBinaryValueDataList[i].Object_Name, "Present_Value", warning);
                        this.listViewCheckResult.Items.Add(showError);
                        string v = BACnetIPBinaryValueDataList[i].Object_Identifier.Substring(3);
                        int id = -1;
                        if (Int32.TryParse(v, out id))
                        {
                            var dt = new ListViewErrorInfo(BACnet_DataType.BinaryValue, (uint)id, "Present_Value");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        }
                        isSettigError = true;
                    }
                    else
                    {
                        _arrStr.Add(deviceHostdevicedata);
                    }
                    // The top device's next address is tested only when no clash exists yet.
                    if (!isSettigError)
                    {
                        // Example: with top device T free and IncreaseDeviceAddress(T, 1) free,
                        // this object stores four entries: the base, its successor, T and T's
                        // successor.
                        string deviceAfterDataName = BACNetManager.Instance.IncreaseDeviceAddress(deviceHostdevicedata, 1, false);
                        if (_arrStr.Contains(deviceAfterDataName))
                        {
                            string showError = string.Format(formatErrorItem, BACnetIPBinaryValueDataList[i].Object_Identifier, BACnetIPBinaryValueDataList[i].Object_Name, "Present_Value", warning);
                            this.listViewCheckResult.Items.Add(showError);
                            string v = BACnetIPBinaryValueDataList[i].Object_Identifier.Substring(3);
                            int id = -1;
                            if (Int32.TryParse(v, out id))
                            {
                                var dt = new ListViewErrorInfo(BACnet_DataType.BinaryValue, (uint)id, "Present_Value");
                                this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                            }
                            isSettigError = true;
                            // This break leaves the loop over the binary values. This object's
                            // Reliability, Status_Flags, Out_Of_Service and unsubscribed COV
                            // entries and all later binary values are not checked.
                            break;
                        }
                        else
                        {
                            _arrStr.Add(deviceAfterDataName);
                        }
                    }
                }
                // Reached when Present_Value finished without a loop-ending break. A clash on the
                // top device itself sets the flag but does not stop the loop.
                if (BACnetIPBinaryValueDataList[i].Reliability_usedevice)
                {
                    string deviceDataName = BACnetIPBinaryValueDataList[i].Reliability_Device;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                    }
                    deviceDataName = this.GetDeviceDataString(deviceDataName);
                    if (_arrStr.Contains(deviceDataName))
                    {
                        string showError = string.Format(formatErrorItem, BACnetIPBinaryValueDataList[i].Object_Identifier, BACnetIPBinaryValueDataList[i].Object_Name, "Reliability", warning);
                        this.listViewCheckResult.Items.Add(showError);
                        string v = BACnetIPBinaryValueDataList[i].Object_Identifier.Substring(3);
                        int id = -1;
                        if (Int32.TryParse(v, out id))
                        {
                            var dt = new ListViewErrorInfo(BACnet_DataType.BinaryValue, (uint)id, "Reliability");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        }
                        isSettigError = true;
                    }
                    else
                    {
                        _arrStr.Add(deviceDataName);
                    }
                }
                if (BACnetIPBinaryValueDataList[i].Status_Flags_usedevice)
                {
                    string deviceDataName = BACnetIPBinaryValueDataList[i].Status_Flags_Device;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                    }
                    deviceDataName = this.GetDeviceDataString(deviceDataName);
                    if (_arrStr.Contains(deviceDataName))
                    {
                        string showError = string.Format(formatErrorItem, BACnetIPBinaryValueDataList[i].Object_Identifier, BACnetIPBinaryValueDataList[i].Object_Name, "Status_Flags", warning);
                        this.listViewCheckResult.Items.Add(showError);
                        string v = BACnetIPBinaryValueDataList[i].Object_Identifier.Substring(3);
                        int id = -1;
                        if (Int32.TryParse(v, out id))
                        {
                            var dt = new ListViewErrorInfo(BACnet_DataType.BinaryValue, (uint)id, "Status_Flags");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        }
                        isSettigError = true;
                    }
                    else
                    {
                        _arrStr.Add(deviceDataName);
                    }
                }
                if (BACnetIPBinaryValueDataList[i].Out_Of_Service_usedevice)
                {
                    string deviceDataName = BACnetIPBinaryValueDataList[i].Out_Of_Service_Device;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                    }
                    deviceDataName = this.GetDeviceDataString(deviceDataName);
                    if (_arrStr.Contains(deviceDataName))
                    {
                        string showError = string.Format(formatErrorItem, BACnetIPBinaryValueDataList[i].Object_Identifier, BACnetIPBinaryValueDataList[i].Object_Name, "Out_Of_Service", warning);
                        this.listViewCheckResult.Items.Add(showError);
                        string v = BACnetIPBinaryValueDataList[i].Object_Identifier.Substring(3);
                        int id = -1;
                        if (Int32.TryParse(v, out id))
                        {
                            var dt = new ListViewErrorInfo(BACnet_DataType.BinaryValue, (uint)id, "Out_Of_Service");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        }
                        isSettigError = true;
                    }
                    else
                    {
                        _arrStr.Add(deviceDataName);
                    }
                }
                if (BACnetIPBinaryValueDataList[i].Unsubscribed_COV == 2)
                {
                    string formatStr = BACNetManager.Instance.GetXMLResource("BACNET_ENABLE_DISALBE_Unsubscribed_COV_0");
                    string deviceDataName = BACnetIPBinaryValueDataList[i].Unsubscribed_COV_Device;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                    }
                    deviceDataName = this.GetDeviceDataString(deviceDataName);
                    if (_arrStr.Contains(deviceDataName))
                    {
                        string showError = string.Format(formatErrorItem, BACnetIPBinaryValueDataList[i].Object_Identifier, BACnetIPBinaryValueDataList[i].Object_Name, formatStr, warning);
                        this.listViewCheckResult.Items.Add(showError);
                        string v = BACnetIPBinaryValueDataList[i].Object_Identifier.Substring(3);
                        int id = -1;
                        if (Int32.TryParse(v, out id))
                        {
                            var dt = new ListViewErrorInfo(BACnet_DataType.BinaryValue, (uint)id, formatStr);
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        }
                        isSettigError = true;
                    }
                    else
                    {
                        _arrStr.Add(deviceDataName);
                    }
                }
            }
            // Multi-state inputs take one address per property with no follow-on checks.
            for (int i = 0; i < BACnetIPMultiStateInputDataList.Count; i++)
            {
                // Multi-state inputs have no multi-address properties, so their loop never ends
                // early.
                if (BACnetIPMultiStateInputDataList[i].Present_Value_usedevice)
                {
                    string deviceDataName = BACnetIPMultiStateInputDataList[i].Present_Value_Device;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                    }
                    deviceDataName = this.GetDeviceDataString(deviceDataName);
                    if (_arrStr.Contains(deviceDataName))
                    {
                        // Rows here carry the multi-state input's identifier, and the Tag below
                        // uses MultiStateInput.
                        string showError = string.Format(formatErrorItem, BACnetIPMultiStateInputDataList[i].Object_Identifier, BACnetIPMultiStateInputDataList[i].Object_Name, "Present_Value", warning);
                        this.listViewCheckResult.Items.Add(showError);
                        string v = BACnetIPMultiStateInputDataList[i].Object_Identifier.Substring(3);
                        int id = -1;
                        if (Int32.TryParse(v, out id))
                        {
                            var dt = new ListViewErrorInfo(BACnet_DataType.MultiStateInput, (uint)id, "Present_Value");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        }
                        isSettigError = true;
                    }
                    else
                    {
                        _arrStr.Add(deviceDataName);
                    }
                }
                if (BACnetIPMultiStateInputDataList[i].Reliability_usedevice)
                {
                    string deviceDataName = BACnetIPMultiStateInputDataList[i].Reliability_Device;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                    }
                    deviceDataName = this.GetDeviceDataString(deviceDataName);
                    if (_arrStr.Contains(deviceDataName))
                    {
                        string showError = string.Format(formatErrorItem, BACnetIPMultiStateInputDataList[i].Object_Identifier, BACnetIPMultiStateInputDataList[i].Object_Name, "Reliability", warning);
                        this.listViewCheckResult.Items.Add(showError);
                        string v = BACnetIPMultiStateInputDataList[i].Object_Identifier.Substring(3);
                        int id = -1;
                        if (Int32.TryParse(v, out id))
                        {
                            var dt = new ListViewErrorInfo(BACnet_DataType.MultiStateInput, (uint)id, "Reliability");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        }
                        isSettigError = true;
                    }
                    else
                    {
                        _arrStr.Add(deviceDataName);
                    }
                }
                if (BACnetIPMultiStateInputDataList[i].Status_Flags_usedevice)
                {
                    string deviceDataName = BACnetIPMultiStateInputDataList[i].Status_Flags_Device;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                    }
                    deviceDataName = this.GetDeviceDataString(deviceDataName);
                    if (_arrStr.Contains(deviceDataName))
                    {
                        string showError = string.Format(formatErrorItem, BACnetIPMultiStateInputDataList[i].Object_Identifier, BACnetIPMultiStateInputDataList[i].Object_Name, "Status_Flags", warning);
                        this.listViewCheckResult.Items.Add(showError);
                        string v = BACnetIPMultiStateInputDataList[i].Object_Identifier.Substring(3);
                        int id = -1;
                        if (Int32.TryParse(v, out id))
                        {
                            var dt = new ListViewErrorInfo(BACnet_DataType.MultiStateInput, (uint)id, "Status_Flags");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        }
                        isSettigError = true;
                    }
                    else
                    {
                        _arrStr.Add(deviceDataName);
                    }
                }
                if (BACnetIPMultiStateInputDataList[i].Out_Of_Service_usedevice)
                {
                    string deviceDataName = BACnetIPMultiStateInputDataList[i].Out_Of_Service_Device;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                    }
                    deviceDataName = this.GetDeviceDataString(deviceDataName);
                    if (_arrStr.Contains(deviceDataName))
                    {
                        string showError = string.Format(formatErrorItem, BACnetIPMultiStateInputDataList[i].Object_Identifier, BACnetIPMultiStateInputDataList[i].Object_Name, "Out_Of_Service", warning);
                        this.listViewCheckResult.Items.Add(showError);
                        string v = BACnetIPMultiStateInputDataList[i].Object_Identifier.Substring(3);
                        int id = -1;
                        if (Int32.TryParse(v, out id))
                        {
                            var dt = new ListViewErrorInfo(BACnet_DataType.MultiStateInput, (uint)id, "Out_Of_Service");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        }
                        isSettigError = true;
                    }
                    else
                    {
                        _arrStr.Add(deviceDataName);
                    }
                }
                if (BACnetIPMultiStateInputDataList[i].Unsubscribed_COV == 2)
                {
                    string formatStr = BACNetManager.Instance.GetXMLResource("BACNET_ENABLE_DISALBE_Unsubscribed_COV_0");
                    string deviceDataName = BACnetIPMultiStateInputDataList[i].Unsubscribed_COV_Device;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                    }
                    deviceDataName = this.GetDeviceDataString(deviceDataName);
                    if (_arrStr.Contains(deviceDataName))
                    {
                        string showError = string.Format(formatErrorItem, BACnetIPMultiStateInputDataList[i].Object_Identifier, BACnetIPMultiStateInputDataList[i].Object_Name, formatStr, warning);
                        this.listViewCheckResult.Items.Add(showError);
                        string v = BACnetIPMultiStateInputDataList[i].Object_Identifier.Substring(3);
                        int id = -1;
                        if (Int32.TryParse(v, out id))
                        {
                            var dt = new ListViewErrorInfo(BACnet_DataType.MultiStateInput, (uint)id, formatStr);
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        }
                        isSettigError = true;
                    }
                    else
                    {
                        _arrStr.Add(deviceDataName);
                    }
                }
            }
            // Multi-state outputs take one address per property with no follow-on checks.
            for (int i = 0; i < BACnetIPMultiStateOutputDataList.Count; i++)
            {
                // Multi-state outputs are compared against every address reserved by all earlier
                // sections, including the multi-state inputs just checked.
                if (BACnetIPMultiStateOutputDataList[i].Present_Value_usedevice)
                {
                    string deviceDataName = BACnetIPMultiStateOutputDataList[i].Present_Value_Device;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                    }
                    deviceDataName = this.GetDeviceDataString(deviceDataName);
                    if (_arrStr.Contains(deviceDataName))
                    {
                        string showError = string.Format(formatErrorItem, BACnetIPMultiStateOutputDataList[i].Object_Identifier, BACnetIPMultiStateOutputDataList[i].Object_Name, "Present_Value", warning);
                        this.listViewCheckResult.Items.Add(showError);
                        string v = BACnetIPMultiStateOutputDataList[i].Object_Identifier.Substring(3);
                        int id = -1;
                        if (Int32.TryParse(v, out id))
                        {
                            // MultiStateOutput is the Tag type for every row this loop adds.
                            var dt = new ListViewErrorInfo(BACnet_DataType.MultiStateOutput, (uint)id, "Present_Value");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        }
                        isSettigError = true;
                    }
                    else
                    {
                        _arrStr.Add(deviceDataName);
                    }
                }
                if (BACnetIPMultiStateOutputDataList[i].Reliability_usedevice)
                {
                    string deviceDataName = BACnetIPMultiStateOutputDataList[i].Reliability_Device;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                    }
                    deviceDataName = this.GetDeviceDataString(deviceDataName);
                    if (_arrStr.Contains(deviceDataName))
                    {
                        string showError = string.Format(formatErrorItem, BACnetIPMultiStateOutputDataList[i].Object_Identifier, BACnetIPMultiStateOutputDataList[i].Object_Name, "Reliability", warning);
                        this.listViewCheckResult.Items.Add(showError);
                        string v = BACnetIPMultiStateOutputDataList[i].Object_Identifier.Substring(3);
                        int id = -1;
                        if (Int32.TryParse(v, out id))
                        {
                            var dt = new ListViewErrorInfo(BACnet_DataType.MultiStateOutput, (uint)id, "Reliability");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        }
                        isSettigError = true;
                    }
                    else
                    {
                        _arrStr.Add(deviceDataName);
                    }
                }
                if (BACnetIPMultiStateOutputDataList[i].Status_Flags_usedevice)
                {
                    string deviceDataName = BACnetIPMultiStateOutputDataList[i].Status_Flags_Device;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                    }
                    deviceDataName = this.GetDeviceDataString(deviceDataName);
                    if (_arrStr.Contains(deviceDataName))
                    {
                        string showError = string.Format(formatErrorItem, BACnetIPMultiStateOutputDataList[i].Object_Identifier, BACnetIPMultiStateOutputDataList[i].Object_Name, "Status_Flags", warning);
                        this.listViewCheckResult.Items.Add(showError);
                        string v = BACnetIPMultiStateOutputDataList[i].Object_Identifier.Substring(3);
                        int id = -1;
                        if (Int32.TryParse(v, out id))
                        {
                            var dt = new ListViewErrorInfo(BACnet_DataType.MultiStateOutput, (uint)id, "Status_Flags");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        }
                        isSettigError = true;
                    }
                    else
                    {
                        _arrStr.Add(deviceDataName);
                    }
                }
                if (BACnetIPMultiStateOutputDataList[i].Out_Of_Service_usedevice)
                {
                    string deviceDataName = BACnetIPMultiStateOutputDataList[i].Out_Of_Service_Device;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                    }
                    deviceDataName = this.GetDeviceDataString(deviceDataName);
                    if (_arrStr.Contains(deviceDataName))
                    {
                        string showError = string.Format(formatErrorItem, BACnetIPMultiStateOutputDataList[i].Object_Identifier, BACnetIPMultiStateOutputDataList[i].Object_Name, "Out_Of_Service", warning);
                        this.listViewCheckResult.Items.Add(showError);
                        string v = BACnetIPMultiStateOutputDataList[i].Object_Identifier.Substring(3);
                        int id = -1;
                        if (Int32.TryParse(v, out id))
                        {
                            var dt = new ListViewErrorInfo(BACnet_DataType.MultiStateOutput, (uint)id, "Out_Of_Service");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        }
                        isSettigError = true;
                    }
                    else
                    {
                        _arrStr.Add(deviceDataName);
                    }
                }
                if (BACnetIPMultiStateOutputDataList[i].Unsubscribed_COV == 2)
                {
                    string formatStr = BACNetManager.Instance.GetXMLResource("BACNET_ENABLE_DISALBE_Unsubscribed_COV_0");
                    string deviceDataName = BACnetIPMultiStateOutputDataList[i].Unsubscribed_COV_Device;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                    }
                    deviceDataName = this.GetDeviceDataString(deviceDataName);
                    if (_arrStr.Contains(deviceDataName))
                    {
                        string showError = string.Format(formatErrorItem, BACnetIPMultiStateOutputDataList[i].Object_Identifier, BACnetIPMultiStateOutputDataList[i].Object_Name, formatStr, warning);
                        this.listViewCheckResult.Items.Add(showError);
                        string v = BACnetIPMultiStateOutputDataList[i].Object_Identifier.Substring(3);
                        int id = -1;
                        if (Int32.TryParse(v, out id))
                        {
                            var dt = new ListViewErrorInfo(BACnet_DataType.MultiStateOutput, (uint)id, formatStr);
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        }
                        isSettigError = true;
                    }
                    else
                    {
                        _arrStr.Add(deviceDataName);
                    }
                }
            }
            // Multi-state values follow the binary value rules: the base, its next address, the
            // top device and its next address.
            for (int i = 0; i < BACnetIPMultiStateValueDataList.Count; i++)
            {
                // Multi-state values are the last section. Addresses they claim are never compared
                // against any later setting, because no section follows.
                if (BACnetIPMultiStateValueDataList[i].Present_Value_usedevice)
                {
                    string deviceDataName = BACnetIPMultiStateValueDataList[i].Present_Value_Device;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                    }
                    deviceDataName = this.GetDeviceDataString(deviceDataName);
                    if (_arrStr.Contains(deviceDataName))
                    {
                        string showError = string.Format(formatErrorItem, BACnetIPMultiStateValueDataList[i].Object_Identifier, BACnetIPMultiStateValueDataList[i].Object_Name, "Present_Value", warning);
                        this.listViewCheckResult.Items.Add(showError);
                        string v = BACnetIPMultiStateValueDataList[i].Object_Identifier.Substring(3);
                        int id = -1;
                        if (Int32.TryParse(v, out id))
                        {
                            var dt = new ListViewErrorInfo(BACnet_DataType.MultiStateValue, (uint)id, "Present_Value");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        }
                        // A base clash sets the flag. Both successor checks of this object are
                        // then skipped, and only its top device is still looked up.
                        isSettigError = true;
                    }
                    else
                    {
                        _arrStr.Add(deviceDataName);
                    }
                    // The next address after the base is tested only when no clash has been found
                    // so far.
                    if (!isSettigError)
                    {
                        // Offset 1 from the stored base, as for binary values. No conversion type
                        // changes how many addresses this object claims.
                        string deviceNoSwitch = BACNetManager.Instance.IncreaseDeviceAddress(deviceDataName, 1, false);
                        if (_arrStr.Contains(deviceNoSwitch))
                        {
                            string showError = string.Format(formatErrorItem, BACnetIPMultiStateValueDataList[i].Object_Identifier, BACnetIPMultiStateValueDataList[i].Object_Name, "Present_Value", warning);
                            this.listViewCheckResult.Items.Add(showError);
                            string v = BACnetIPMultiStateValueDataList[i].Object_Identifier.Substring(3);
                            int id = -1;
                            if (Int32.TryParse(v, out id))
                            {
                                var dt = new ListViewErrorInfo(BACnet_DataType.MultiStateValue, (uint)id, "Present_Value");
                                this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                            }
                            isSettigError = true;
                            // This break leaves the loop over the multi-state values. The top
                            // device of this object, its other properties and all later
                            // multi-state values go unchecked, and the method moves on to the
                            // final result.
                            break;
                        }
                        else
                        {
                            _arrStr.Add(deviceNoSwitch);
                        }
                    }
                    // The top device is checked even after earlier clashes. Its next address is
                    // gated below.
                    string deviceHostdevicedata = BACnetIPMultiStateValueDataList[i].Present_Value_TopDevice;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceHostdevicedata = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceHostdevicedata, true);
                    }
                    // The top device's normalised form is the starting point for its successor
                    // below.
                    deviceHostdevicedata = this.GetDeviceDataString(deviceHostdevicedata);
                    if (_arrStr.Contains(deviceHostdevicedata))
                    {
                        string showError = string.Format(formatErrorItem, BACnetIPMultiStateValueDataList[i].Object_Identifier, BACnetIPMultiStateValueDataList[i].Object_Name, "Present_Value", warning);
                        this.listViewCheckResult.Items.Add(showError);
                        string v = BACnetIPMultiStateValueDataList[i].Object_Identifier.Substring(3);
                        int id = -1;
                        if (Int32.TryParse(v, out id))
                        {
                            var dt = new ListViewErrorInfo(BACnet_DataType.MultiStateValue, (uint)id, "Present_Value");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        }
                        isSettigError = true;
                    }
                    else
                    {
                        _arrStr.Add(deviceHostdevicedata);
                    }
                    // The top device's second address is reserved only while no clash has been
                    // recorded.
                    if (!isSettigError)
                    {
                        // Example: with every address free, one multi-state value stores four
                        // entries: the base, its successor, the top device and the top device's
                        // successor.
                        string deviceAfterDataName = BACNetManager.Instance.IncreaseDeviceAddress(deviceHostdevicedata, 1, false);
                        if (_arrStr.Contains(deviceAfterDataName))
                        {
                            string showError = string.Format(formatErrorItem, BACnetIPMultiStateValueDataList[i].Object_Identifier, BACnetIPMultiStateValueDataList[i].Object_Name, "Present_Value", warning);
                            this.listViewCheckResult.Items.Add(showError);
                            string v = BACnetIPMultiStateValueDataList[i].Object_Identifier.Substring(3);
                            int id = -1;
                            if (Int32.TryParse(v, out id))
                            {
                                var dt = new ListViewErrorInfo(BACnet_DataType.MultiStateValue, (uint)id, "Present_Value");
                                this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                            }
                            isSettigError = true;
                            // This break leaves the loop over the multi-state values. The
                            // remaining properties of this object and all later multi-state values
                            // are skipped.
                            break;
                        }
                        else
                        {
                            _arrStr.Add(deviceAfterDataName);
                        }
                    }
                }
                // Reliability and the later single-address properties run unless a successor clash
                // above ended the loop.
                if (BACnetIPMultiStateValueDataList[i].Reliability_usedevice)
                {
                    string deviceDataName = BACnetIPMultiStateValueDataList[i].Reliability_Device;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                    }
                    deviceDataName = this.GetDeviceDataString(deviceDataName);
                    if (_arrStr.Contains(deviceDataName))
                    {
                        string showError = string.Format(formatErrorItem, BACnetIPMultiStateValueDataList[i].Object_Identifier, BACnetIPMultiStateValueDataList[i].Object_Name, "Reliability", warning);
                        this.listViewCheckResult.Items.Add(showError);
                        string v = BACnetIPMultiStateValueDataList[i].Object_Identifier.Substring(3);
                        int id = -1;
                        if (Int32.TryParse(v, out id))
                        {
                            var dt = new ListViewErrorInfo(BACnet_DataType.MultiStateValue, (uint)id, "Reliability");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        }
                        isSettigError = true;
                    }
                    else
                    {
                        _arrStr.Add(deviceDataName);
                    }
                }
                if (BACnetIPMultiStateValueDataList[i].Status_Flags_usedevice)
                {
                    string deviceDataName = BACnetIPMultiStateValueDataList[i].Status_Flags_Device;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                    }
                    deviceDataName = this.GetDeviceDataString(deviceDataName);
                    if (_arrStr.Contains(deviceDataName))
                    {
                        string showError = string.Format(formatErrorItem, BACnetIPMultiStateValueDataList[i].Object_Identifier, BACnetIPMultiStateValueDataList[i].Object_Name, "Status_Flags", warning);
                        this.listViewCheckResult.Items.Add(showError);
                        string v = BACnetIPMultiStateValueDataList[i].Object_Identifier.Substring(3);
                        int id = -1;
                        if (Int32.TryParse(v, out id))
                        {
                            var dt = new ListViewErrorInfo(BACnet_DataType.MultiStateValue, (uint)id, "Status_Flags");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        }
                        isSettigError = true;
                    }
                    else
                    {
                        _arrStr.Add(deviceDataName);
                    }
                }
                if (BACnetIPMultiStateValueDataList[i].Out_Of_Service_usedevice)
                {
                    string deviceDataName = BACnetIPMultiStateValueDataList[i].Out_Of_Service_Device;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                    }
                    deviceDataName = this.GetDeviceDataString(deviceDataName);
                    if (_arrStr.Contains(deviceDataName))
                    {
                        string showError = string.Format(formatErrorItem, BACnetIPMultiStateValueDataList[i].Object_Identifier, BACnetIPMultiStateValueDataList[i].Object_Name, "Out_Of_Service", warning);
                        this.listViewCheckResult.Items.Add(showError);
                        string v = BACnetIPMultiStateValueDataList[i].Object_Identifier.Substring(3);
                        int id = -1;
                        if (Int32.TryParse(v, out id))
                        {
                            var dt = new ListViewErrorInfo(BACnet_DataType.MultiStateValue, (uint)id, "Out_Of_Service");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        }
                        isSettigError = true;
                    }
                    else
                    {
                        _arrStr.Add(deviceDataName);
                    }
                }
                if (BACnetIPMultiStateValueDataList[i].Unsubscribed_COV == 2)
                {
                    // The label is fetched for each multi-state value whose unsubscribed COV is 2.
                    string formatStr = BACNetManager.Instance.GetXMLResource("BACNET_ENABLE_DISALBE_Unsubscribed_COV_0");
                    string deviceDataName = BACnetIPMultiStateValueDataList[i].Unsubscribed_COV_Device;
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        deviceDataName = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceDataName, true);
                    }
                    deviceDataName = this.GetDeviceDataString(deviceDataName);
                    if (_arrStr.Contains(deviceDataName))
                    {
                        string showError = string.Format(formatErrorItem, BACnetIPMultiStateValueDataList[i].Object_Identifier, BACnetIPMultiStateValueDataList[i].Object_Name, formatStr, warning);
                        this.listViewCheckResult.Items.Add(showError);
                        string v = BACnetIPMultiStateValueDataList[i].Object_Identifier.Substring(3);
                        int id = -1;
                        if (Int32.TryParse(v, out id))
                        {
                            var dt = new ListViewErrorInfo(BACnet_DataType.MultiStateValue, (uint)id, formatStr);
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = dt;
                        }
                        isSettigError = true;
                    }
                    else
                    {
                        // This is the last add in the method. The list is a local, so each call
                        // starts from an empty list and nothing claimed here carries over to the
                        // next call.
                        _arrStr.Add(deviceDataName);
                    }
                }
            }
            // A single clash anywhere makes the whole check fail. The rows added above are what
            // tell the user where the clashes are.
            if (!isSettigError)
            {
                // Every break in the method follows a clash that sets the flag. A loop can
                // therefore end early only when this branch is skipped.
                resultCheck = true;
            }
            // resultCheck is always the inverse of isSettigError. Rows added to
            // listViewCheckResult are left in place when the method returns.
            return resultCheck;
        }
    }
}
