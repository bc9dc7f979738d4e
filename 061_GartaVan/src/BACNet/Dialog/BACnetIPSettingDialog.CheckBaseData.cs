/*
 * Validates a BACnet/IP base settings object and adds one row to the dialog's check-result list
 * view for each field that fails. Fields are checked in a fixed order: password, device ID, port
 * number, network number and unsubscribed COV frequency, then the foreign-device group (BBMD
 * address, BBMD port, lifetime and registration trigger). A setting whose type selects a register
 * operand is checked in two stages. When IsHGxG_VType holds for the machine type, the operand must
 * first be an allocation number and is converted; the resulting operand must then be non-empty, at
 * most 20 characters and accepted by an operand validator. Each error row gets a ListViewErrorInfo
 * in its Tag, checking continues after an error so that all failures are listed, and the result is
 * true only when no row was added.
 */
using System;
using System.Windows.Forms;
using GartaVan.Functions;
using GartaVan.BACNet.DataClasses;
using GartaVan.Constants;

namespace GartaVan.BACNet.Dialog
{
    public partial class BACnetIPSettingDialog : Form
    {
        /// <summary>
        /// Returns true when every checked field of bacnetIPBaseData is acceptable, and false when
        /// at least one error row was appended to listViewCheckResult. Rows are only appended here,
        /// so rows already in the list stay in front of the new ones. The argument is only read:
        /// operand conversions below change local strings and are never written back into it.
        /// </summary>
        private bool CheckBaseData(BACnetIPBaseData bacnetIPBaseData)
        {
            // ret stays false unless isErr is still false at the end, so one failed field anywhere
            // makes the whole check fail, even though later fields are still examined.
            System.Boolean ret = false;
            System.Boolean isErr = false;

            // Message templates shared by every check. errFmt is filled with four arguments: the
            // fixed "BACnet/IP Settings" text, a section label, a field label and an error text.
            // rangeErr is used for a malformed or rejected value and reqErr for a missing one.
            String errFmt = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_FORMAT_0", "");
            String rangeErr = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_0", "");
            String reqErr = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_1", "");

            // Section labels passed as the second format argument. basicSttsStr is used for
            // password, device ID, port and network number, globalSttsStr for the unsubscribed COV
            // frequency, and fdSttsStr for every foreign-device field.
            String basicSttsStr = BACNetManager.Instance.GetXMLResource("BACNET_BASIC_SETTINGS_0", "");
            String globalSttsStr = BACNetManager.Instance.GetXMLResource("BACNET_COV_SETTINGS_0", "");
            String fdSttsStr = BACNetManager.Instance.GetXMLResource("BACNET_FD_SETTINGS_0", "");

            // Check Certification Check
            if (bacnetIPBaseData.UsePassword)
            {
                // A password is required only when UsePassword is set. Null and empty are both
                // treated as missing, and a non-empty password is not inspected further.
                if (System.String.IsNullOrEmpty(bacnetIPBaseData.Password))
                {
                    String sValueName;

                    // The field label in the message depends on the protocol revision: revision 0
                    // takes one resource key and any other revision takes the other.
                    if(bacnetIPBaseData.ProtocolRevision == 0)
                    {
                        sValueName = BACNetManager.Instance.GetXMLResource("BACNET_PASSWORD_0", "");
                    }
                    else
                    {
                        sValueName = BACNetManager.Instance.GetXMLResource("BACNET_PASSWORD_2", "");
                    }

                    // Builds a single row from errFmt. For a missing password the four arguments
                    // are the settings title, the basic-settings label, the chosen password label
                    // and reqErr.
                    String listStr = String.Format(errFmt, "BACnet/IP Settings", basicSttsStr, sValueName, reqErr);

                    // The row is added first and Items[Count - 1] is tagged next. This relies on
                    // Add appending at the end, so the tag lands on the row just added. The same
                    // Add-then-tag pair is repeated for every error below and must stay adjacent.
                    this.listViewCheckResult.Items.Add(listStr);
                    ListViewErrorInfo errInfo = new ListViewErrorInfo(BACnet_DataType.None, 0, BACNetManager.Instance.GetXMLResource("BACNET_PASSWORD_0", ""), null);
                    // Each row's Tag holds a ListViewErrorInfo built with BACnet_DataType.None, 0
                    // and a field label, so every error row carries the name of the field it
                    // refers to.
                    listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errInfo;
                    isErr = true;
                }
            }

            // Check Device ID
            if (bacnetIPBaseData.DeviceIDType == 1)
            {
                // DeviceIDType 1 selects a register operand for the device ID. Any other type
                // value skips this whole block, so no device ID check is made here for it.
                String operand = bacnetIPBaseData.DeviceIDDataRegister;

                // same_operand_replace is set when the first stage has already reported an error
                // for this field. The second stage is then skipped, so the field gets at most one
                // row.
                bool same_operand_replace = false;
                // 구형(NV3 V타입) 모델에서 사용하는 Value1을 사용할 경우
                if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    // First stage, run only when IsHGxG_VType holds for the machine type. An empty
                    // operand is reported as required. A non-empty one must pass
                    // IsAllocationNumberForNV4 and is then replaced by the result of
                    // ConvertAllocationNumberToWindLDR, so every later check runs on the converted
                    // string rather than on the stored value.
                    if (String.IsNullOrEmpty(operand))
                    {
                        String listStr = String.Format(errFmt, "BACnet/IP Settings", basicSttsStr, BACNetManager.Instance.GetXMLResource("BACNET_DEVICE_ID_0", ""), reqErr);

                        this.listViewCheckResult.Items.Add(listStr);
                        ListViewErrorInfo errInfo = new ListViewErrorInfo(BACnet_DataType.None, 0, BACNetManager.Instance.GetXMLResource("BACNET_DEVICE_ID_0", ""), null);
                        listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errInfo;
                        
                        isErr = true;
                        same_operand_replace = true;
                    }
                    else if(!BACNetManager.Instance.IsAllocationNumberForNV4(operand))
                    {
                        // 할당번호를 가져오려는 경우 (라우팅 장치 관련 데이터용) 할당 번호가 아니면 해당 에러를 표시.
                        String listStr = String.Format(errFmt, "BACnet/IP Settings", basicSttsStr, BACNetManager.Instance.GetXMLResource("BACNET_DEVICE_ID_0", ""), rangeErr);

                        // Uses the range text when the operand is not an allocation number.
                        // Setting the flag keeps the later checks from adding a second row for the
                        // same operand.
                        this.listViewCheckResult.Items.Add(listStr);
                        ListViewErrorInfo errInfo = new ListViewErrorInfo(BACnet_DataType.None, 0, BACNetManager.Instance.GetXMLResource("BACNET_DEVICE_ID_0", ""), null);
                        listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errInfo;

                        isErr = true;
                        same_operand_replace = true;
                    }
                    else
                    {
                        // 할당번호이면 오퍼랜드를 교체해준다.
                        operand = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(operand, false);
                    }
                }

                // Second stage, reached on every machine type unless the first stage already
                // failed. The conditions form an else-if chain, so only the first failing test
                // produces a row. For example, an empty operand gives only the required error and
                // never reaches the range checks.
                if (!same_operand_replace)
                {
                    // When the first stage ran, this tests the converted string, so a conversion
                    // that yields an empty string is reported as a missing value.
                    if (String.IsNullOrEmpty(operand))
                    {
                        String listStr = String.Format(errFmt, "BACnet/IP Settings", basicSttsStr, BACNetManager.Instance.GetXMLResource("BACNET_DEVICE_ID_0", ""), reqErr);

                        this.listViewCheckResult.Items.Add(listStr);
                        ListViewErrorInfo errInfo = new ListViewErrorInfo(BACnet_DataType.None, 0, BACNetManager.Instance.GetXMLResource("BACNET_DEVICE_ID_0", ""), null);
                        listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errInfo;

                        isErr = true;
                    }
                    else if (operand.Length > 20
                            || !IsDataRegOperandValid(operand))
                    {
                        // Length is tested before IsDataRegOperandValid and || short-circuits, so
                        // the validator is never called with a string longer than 20 characters.
                        // Both failures give the same range message.
                        String listStr = String.Format(errFmt, "BACnet/IP Settings", basicSttsStr, BACNetManager.Instance.GetXMLResource("BACNET_DEVICE_ID_0", ""), rangeErr);

                        this.listViewCheckResult.Items.Add(listStr);
                        ListViewErrorInfo errInfo = new ListViewErrorInfo(BACnet_DataType.None, 0, BACNetManager.Instance.GetXMLResource("BACNET_DEVICE_ID_0", ""), null);
                        listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errInfo;

                        isErr = true;
                    }
                    // Instance Number(Device ID) Range Check
                    else if (!BACNetManager.Instance.ValidateDeviceByRange(operand, -1, 2u, true, false))
                    {
                        // Reached only for a non-empty operand of at most 20 characters that
                        // passed IsDataRegOperandValid. ValidateDeviceByRange is called with -1,
                        // 2u, true and false, and a rejection is reported with the same range text
                        // as a malformed operand.
                        String listStr = String.Format(errFmt, "BACnet/IP Settings", basicSttsStr, BACNetManager.Instance.GetXMLResource("BACNET_DEVICE_ID_0", ""), rangeErr);

                        this.listViewCheckResult.Items.Add(listStr);
                        ListViewErrorInfo errInfo = new ListViewErrorInfo(BACnet_DataType.None, 0, BACNetManager.Instance.GetXMLResource("BACNET_DEVICE_ID_0", ""), null);
                        listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errInfo;

                        isErr = true;
                    }
                }
            }

            // Check Port Number
            if (bacnetIPBaseData.PortNoType == 1)
            {
                // The port number follows the same two stages as the device ID. Its second stage
                // ends after the length and operand test, with no ValidateDeviceByRange call.
                String operand = bacnetIPBaseData.PortNoDataRegister;

                // Each check block has its own flag, so a first-stage failure for one field never
                // suppresses the checks of another.
                bool same_operand_replace = false;
                // 구형(NV3 V타입) 모델에서 사용하는 Value1을 사용할 경우
                if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    if (String.IsNullOrEmpty(operand))
                    {
                        String listStr = String.Format(errFmt, "BACnet/IP Settings", basicSttsStr, BACNetManager.Instance.GetXMLResource("BACNET_PORT_NUMBER_0", ""), reqErr);

                        this.listViewCheckResult.Items.Add(listStr);
                        ListViewErrorInfo errInfo = new ListViewErrorInfo(BACnet_DataType.None, 0, BACNetManager.Instance.GetXMLResource("BACNET_PORT_NUMBER_0", ""), null);
                        listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errInfo;
                        
                        isErr = true;
                        same_operand_replace = true;
                    }
                    else if (!BACNetManager.Instance.IsAllocationNumberForNV4(operand))
                    {
                        // 할당번호를 가져오려는 경우 (라우팅 장치 관련 데이터용) 할당 번호가 아니면 해당 에러를 표시.
                        String listStr = String.Format(errFmt, "BACnet/IP Settings", basicSttsStr, BACNetManager.Instance.GetXMLResource("BACNET_PORT_NUMBER_0", ""), rangeErr);

                        this.listViewCheckResult.Items.Add(listStr);
                        ListViewErrorInfo errInfo = new ListViewErrorInfo(BACnet_DataType.None, 0, BACNetManager.Instance.GetXMLResource("BACNET_PORT_NUMBER_0", ""), null);
                        listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errInfo;

                        isErr = true;
                        same_operand_replace = true;
                    }
                    else
                    {
                        // 할당번호이면 오퍼랜드를 교체해준다.
                        operand = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(operand, false);
                    }
                }

                if (!same_operand_replace)
                {
                    if (String.IsNullOrEmpty(operand))
                    {
                        // Required error for the port operand, either left empty or empty after
                        // the first-stage conversion.
                        String listStr = String.Format(errFmt, "BACnet/IP Settings", basicSttsStr, BACNetManager.Instance.GetXMLResource("BACNET_PORT_NUMBER_0", ""), reqErr);

                        this.listViewCheckResult.Items.Add(listStr);
                        ListViewErrorInfo errInfo = new ListViewErrorInfo(BACnet_DataType.None, 0, BACNetManager.Instance.GetXMLResource("BACNET_PORT_NUMBER_0", ""), null);
                        listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errInfo;

                        isErr = true;
                    }
                    // IP port number는 사용 범위가 0~65535 이지만 0~30만까지를 설정할 수 있어야 함.
                    else if (operand.Length > 20
                            || !IsDataRegOperandValid(operand))
                    {
                        // The same range message covers a too-long operand and one that
                        // IsDataRegOperandValid rejects. This method applies no numeric port limit
                        // of its own.
                        String listStr = String.Format(errFmt, "BACnet/IP Settings", basicSttsStr, BACNetManager.Instance.GetXMLResource("BACNET_PORT_NUMBER_0", ""), rangeErr);

                        this.listViewCheckResult.Items.Add(listStr);
                        ListViewErrorInfo errInfo = new ListViewErrorInfo(BACnet_DataType.None, 0, BACNetManager.Instance.GetXMLResource("BACNET_PORT_NUMBER_0", ""), null);
                        listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errInfo;

                        isErr = true;
                    }
                }
            }

            // Check NetworkNumber (BACnet 2003 or later)
            if (bacnetIPBaseData.ProtocolRevision != 0)
            {
                // The network number is checked only when ProtocolRevision is non-zero, and then
                // only if its type selects a register. Revision 0 settings skip it entirely.
                if (bacnetIPBaseData.NetworkNumberType == 1)
                {
                    // The result is kept in sValueName so that the same label goes into both the
                    // message and the error info.
                    String sValueName = BACNetManager.Instance.GetXMLResource("BACNET_NETWORK_NUMBER_0", "Network Number:");
                    String operand = bacnetIPBaseData.NetworkNumberDataRegister;

                    // The network number has no allocation-number stage. Its three tests are
                    // folded into one condition, and short-circuiting keeps the length test and
                    // the validator from seeing a null or empty operand.
                    if (String.IsNullOrEmpty(operand)
                        || operand.Length > 20
                        || !IsDataRegOperandValid(operand))
                    {
                        // One row per field. sErr picks reqErr when the operand is null or empty
                        // and rangeErr otherwise: "" gives reqErr, while a 21-character operand
                        // gives rangeErr.
                        String sErr = String.IsNullOrEmpty(operand) ? reqErr : rangeErr;
                        String listStr = String.Format(errFmt, "BACnet/IP Settings", basicSttsStr, sValueName, sErr);

                        this.listViewCheckResult.Items.Add(listStr);
                        ListViewErrorInfo errInfo = new ListViewErrorInfo(BACnet_DataType.None, 0, sValueName, null);
                        listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errInfo;

                        isErr = true;
                    }
                }
            }

            // Check Unsubscribed COV Freq
            if (bacnetIPBaseData.UnsubscribedCOVFreqType == 1)
            {
                // The unsubscribed COV frequency is reported under the COV section label instead
                // of the basic one. Like the port, it has no ValidateDeviceByRange step.
                String operand = bacnetIPBaseData.UnsubscribedCOVFreqDevice;

                bool same_operand_replace = false;
                // 구형(NV3 V타입) 모델에서 사용하는 Value1을 사용할 경우
                if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    // Same first stage as the device ID. An empty operand is reported as required,
                    // a non-allocation number as out of range, and an allocation number is
                    // converted into operand.
                    if (String.IsNullOrEmpty(operand))
                    {
                        String listStr = String.Format(errFmt, "BACnet/IP Settings", globalSttsStr, BACNetManager.Instance.GetXMLResource("BACNET_Unsubscribed_COV_FREQ_0", ""), reqErr);

                        this.listViewCheckResult.Items.Add(listStr);
                        ListViewErrorInfo errInfo = new ListViewErrorInfo(BACnet_DataType.None, 0, BACNetManager.Instance.GetXMLResource("BACNET_Unsubscribed_COV_FREQ_0", ""), null);
                        listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errInfo;

                        isErr = true;
                        same_operand_replace = true;
                    }
                    else if (!BACNetManager.Instance.IsAllocationNumberForNV4(operand))
                    {
                        // 할당번호를 가져오려는 경우 (라우팅 장치 관련 데이터용) 할당 번호가 아니면 해당 에러를 표시.
                        String listStr = String.Format(errFmt, "BACnet/IP Settings", globalSttsStr, BACNetManager.Instance.GetXMLResource("BACNET_Unsubscribed_COV_FREQ_0", ""), rangeErr);

                        this.listViewCheckResult.Items.Add(listStr);
                        ListViewErrorInfo errInfo = new ListViewErrorInfo(BACnet_DataType.None, 0, BACNetManager.Instance.GetXMLResource("BACNET_Unsubscribed_COV_FREQ_0", ""), null);
                        listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errInfo;

                        isErr = true;
                        same_operand_replace = true;
                    }
                    else
                    {
                        // 할당번호이면 오퍼랜드를 교체해준다.
                        operand = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(operand, false);
                    }
                }

                // Second stage for the COV frequency. When the first stage ran, the length and
                // operand tests below work on the converted operand.
                if (!same_operand_replace)
                {
                    if (String.IsNullOrEmpty(bacnetIPBaseData.UnsubscribedCOVFreqDevice))
                    {
                        String listStr = String.Format(errFmt, "BACnet/IP Settings", globalSttsStr, BACNetManager.Instance.GetXMLResource("BACNET_Unsubscribed_COV_FREQ_0", ""), reqErr);

                        this.listViewCheckResult.Items.Add(listStr);
                        ListViewErrorInfo errInfo = new ListViewErrorInfo(BACnet_DataType.None, 0, BACNetManager.Instance.GetXMLResource("BACNET_Unsubscribed_COV_FREQ_0", ""), null);
                        listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errInfo;

                        isErr = true;
                    }
                    else if (operand.Length > 20
                            || !IsDataRegOperandValid(operand))
                    {
                        // A too-long or rejected operand yields the range text under the COV
                        // section.
                        String listStr = String.Format(errFmt, "BACnet/IP Settings", globalSttsStr, BACNetManager.Instance.GetXMLResource("BACNET_Unsubscribed_COV_FREQ_0", ""), rangeErr);

                        this.listViewCheckResult.Items.Add(listStr);
                        ListViewErrorInfo errInfo = new ListViewErrorInfo(BACnet_DataType.None, 0, BACNetManager.Instance.GetXMLResource("BACNET_Unsubscribed_COV_FREQ_0", ""), null);
                        listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errInfo;

                        isErr = true;
                    }
                }
            }

            // Check Foreign device
            if (bacnetIPBaseData.EnableForeignDevice)
            {
                // The foreign-device group runs only when EnableForeignDevice is set. The BBMD
                // address is an IP address for ip_address_type and a host name for any other
                // setting type. Each form may be a fixed value (Type 0) or a register (Type 1);
                // other Type values are not checked.
                if (bacnetIPBaseData.BBMDSettingType == EnumFixedValueDeviceDataTypes.ip_address_type)
                {
                    if (bacnetIPBaseData.BBMDIPAddressData.Type == 0)
                    {
                        // A fixed IP address goes through IsValidIPAddress. A rejection is
                        // reported under the BBMD address label.
                        if (!IsValidIPAddress(bacnetIPBaseData.BBMDIPAddressData.FixedValue))
                        {
                            // This error text is looked up only for the fixed-IP case, in place of
                            // rangeErr.
                            String sRangeErr = BACNetManager.Instance.GetXMLResource("REMOTE_HOST_BROADCAST_ADDRESS_ERROR_0", "");
                            String listStr = String.Format(errFmt, "BACnet/IP Settings", fdSttsStr, BACNetManager.Instance.GetXMLResource("BACNET_BBMD_IP_ADDRESS_0", ""), sRangeErr);

                            this.listViewCheckResult.Items.Add(listStr);
                            ListViewErrorInfo errInfo = new ListViewErrorInfo(BACnet_DataType.None, 0, BACNetManager.Instance.GetXMLResource("BACNET_BBMD_IP_ADDRESS_0", ""), null);
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errInfo;

                            isErr = true;
                        }
                    }
                    else if (bacnetIPBaseData.BBMDIPAddressData.Type == 1)
                    {
                        // Register form of the BBMD IP address. When IsHGxG_VType holds, it takes
                        // the allocation-number stage as above. Otherwise the operand is passed
                        // through ConvertAllocationNumber with TagManagerWLR, so both paths
                        // validate a converted string.
                        String operand = bacnetIPBaseData.BBMDIPAddressData.Device;

                        bool same_operand_replace = false;
                        // 구형(NV3 V타입) 모델에서 사용하는 Value1을 사용할 경우
                        if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                        {
                            if (String.IsNullOrEmpty(operand))
                            {
                                String listStr = String.Format(errFmt, "BACnet/IP Settings", fdSttsStr, BACNetManager.Instance.GetXMLResource("BACNET_BBMD_IP_ADDRESS_0", ""), reqErr);

                                this.listViewCheckResult.Items.Add(listStr);
                                ListViewErrorInfo errInfo = new ListViewErrorInfo(BACnet_DataType.None, 0, BACNetManager.Instance.GetXMLResource("BACNET_BBMD_IP_ADDRESS_0", ""), null);
                                listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errInfo;

                                isErr = true;
                                same_operand_replace = true;
                            }
                            else if (!BACNetManager.Instance.IsAllocationNumberForNV4(operand))
                            {
                                // 할당번호를 가져오려는 경우 (라우팅 장치 관련 데이터용) 할당 번호가 아니면 해당 에러를 표시.
                                String listStr = String.Format(errFmt, "BACnet/IP Settings", fdSttsStr, BACNetManager.Instance.GetXMLResource("BACNET_BBMD_IP_ADDRESS_0", ""), rangeErr);

                                this.listViewCheckResult.Items.Add(listStr);
                                ListViewErrorInfo errInfo = new ListViewErrorInfo(BACnet_DataType.None, 0, BACNetManager.Instance.GetXMLResource("BACNET_BBMD_IP_ADDRESS_0", ""), null);
                                listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errInfo;

                                isErr = true;
                                same_operand_replace = true;
                            }
                            else
                            {
                                // 할당번호이면 오퍼랜드를 교체해준다.
                                operand = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(operand, false);
                            }
                        }
                        else
                        {
                            // NV2/NV3(리소스 번호) 관련 모델에서 들어왔으면, 할당번호가 사용되는) 리소스는 번호로 변환한다.
                            operand = BACNetManager.Instance.ConvertAllocationNumber(BACNetManager.Instance.TagManagerWLR, operand);
                        }

                        // This second stage adds ValidateDeviceByRange after the length and
                        // operand tests, so the operand must pass three checks in order.
                        if(!same_operand_replace)
                        {
                            // Catches an operand that is empty after either conversion path, using
                            // only the required text.
                            if (String.IsNullOrEmpty(operand))
                            {
                                String listStr = String.Format(errFmt, "BACnet/IP Settings", fdSttsStr, BACNetManager.Instance.GetXMLResource("BACNET_BBMD_IP_ADDRESS_0", ""), reqErr);

                                this.listViewCheckResult.Items.Add(listStr);
                                ListViewErrorInfo errInfo = new ListViewErrorInfo(BACnet_DataType.None, 0, BACNetManager.Instance.GetXMLResource("BACNET_BBMD_IP_ADDRESS_0", ""), null);
                                listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errInfo;

                                isErr = true;
                            }
                            else if (operand.Length > 20
                                    || !IsDataRegOperandValid(operand))
                            {
                                String listStr = String.Format(errFmt, "BACnet/IP Settings", fdSttsStr, BACNetManager.Instance.GetXMLResource("BACNET_BBMD_IP_ADDRESS_0", ""), rangeErr);

                                this.listViewCheckResult.Items.Add(listStr);
                                ListViewErrorInfo errInfo = new ListViewErrorInfo(BACnet_DataType.None, 0, BACNetManager.Instance.GetXMLResource("BACNET_BBMD_IP_ADDRESS_0", ""), null);
                                listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errInfo;

                                isErr = true;
                            }
                            else if (!BACNetManager.Instance.ValidateDeviceByRange(operand, -1, 4u, true, false))
                            {
                                // Called only after the empty, length and IsDataRegOperandValid
                                // tests pass. The 4u argument is what differs from the device ID
                                // call (2u) and the host-name call (32u).
                                String listStr = String.Format(errFmt, "BACnet/IP Settings", fdSttsStr, BACNetManager.Instance.GetXMLResource("BACNET_BBMD_IP_ADDRESS_0", ""), rangeErr);

                                this.listViewCheckResult.Items.Add(listStr);
                                ListViewErrorInfo errInfo = new ListViewErrorInfo(BACnet_DataType.None, 0, BACNetManager.Instance.GetXMLResource("BACNET_BBMD_IP_ADDRESS_0", ""), null);
                                listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errInfo;

                                isErr = true;
                            }
                        }
                    }
                }
                // bacnetIPBaseData.BBMDSettingType == BBMDIPType.HostName
                else
                {
                    // Host-name form. Type 0 is checked as a fixed string, and Type 1 as a
                    // register operand with the same two-stage flow as the IP form.
                    if (bacnetIPBaseData.BBMDHostNameData.Type == 0)
                    {
                        // IsValidHostNameString decides whether the fixed host name is valid. A
                        // rejection reports its own error text under the BBMD address label, so IP
                        // and host-name errors appear under the same field name.
                        if (!CommonGlobalFunctions.IsValidHostNameString(bacnetIPBaseData.BBMDHostNameData.FixedValue))
                        {
                            String sRangeErr = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_8", "");
                            String listStr = String.Format(errFmt, "BACnet/IP Settings", fdSttsStr, BACNetManager.Instance.GetXMLResource("BACNET_BBMD_IP_ADDRESS_0", ""), sRangeErr);

                            this.listViewCheckResult.Items.Add(listStr);
                            ListViewErrorInfo errInfo = new ListViewErrorInfo(BACnet_DataType.None, 0, BACNetManager.Instance.GetXMLResource("BACNET_BBMD_IP_ADDRESS_0", ""), null);
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errInfo;

                            isErr = true;
                        }
                    }
                    else if (bacnetIPBaseData.BBMDHostNameData.Type == 1)
                    {
                        // Register form of the host name. It is converted with
                        // ConvertAllocationNumberToWindLDR when IsHGxG_VType holds and with
                        // ConvertAllocationNumber otherwise.
                        String operand = bacnetIPBaseData.BBMDHostNameData.Device;

                        bool same_operand_replace = false;
                        // 구형(NV3 V타입) 모델에서 사용하는 Value1을 사용할 경우
                        if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                        {
                            if (String.IsNullOrEmpty(operand))
                            {
                                String listStr = String.Format(errFmt, "BACnet/IP Settings", fdSttsStr, BACNetManager.Instance.GetXMLResource("BACNET_BBMD_IP_ADDRESS_0", ""), reqErr);

                                this.listViewCheckResult.Items.Add(listStr);
                                ListViewErrorInfo errInfo = new ListViewErrorInfo(BACnet_DataType.None, 0, BACNetManager.Instance.GetXMLResource("BACNET_BBMD_IP_ADDRESS_0", ""), null);
                                listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errInfo;

                                isErr = true;
                                same_operand_replace = true;
                            }
                            else if (!BACNetManager.Instance.IsAllocationNumberForNV4(operand))
                            {
                                // 할당번호를 가져오려는 경우 (라우팅 장치 관련 데이터용) 할당 번호가 아니면 해당 에러를 표시.
                                String listStr = String.Format(errFmt, "BACnet/IP Settings", fdSttsStr, BACNetManager.Instance.GetXMLResource("BACNET_BBMD_IP_ADDRESS_0", ""), rangeErr);

                                this.listViewCheckResult.Items.Add(listStr);
                                ListViewErrorInfo errInfo = new ListViewErrorInfo(BACnet_DataType.None, 0, BACNetManager.Instance.GetXMLResource("BACNET_BBMD_IP_ADDRESS_0", ""), null);
                                listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errInfo;

                                isErr = true;
                                same_operand_replace = true;
                            }
                            else
                            {
                                // 할당번호이면 오퍼랜드를 교체해준다.
                                operand = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(operand, false);
                            }
                        }
                        else
                        {
                            // NV2/NV3(리소스 번호) 관련 모델에서 들어왔으면, 할당번호가 사용되는) 리소스는 번호로 변환한다.
                            operand = BACNetManager.Instance.ConvertAllocationNumber(BACNetManager.Instance.TagManagerWLR, operand);
                        }

                        // Skipped when the first stage has already reported this field.
                        if (!same_operand_replace)
                        {
                            if (String.IsNullOrEmpty(operand))
                            {
                                String listStr = String.Format(errFmt, "BACnet/IP Settings", fdSttsStr, BACNetManager.Instance.GetXMLResource("BACNET_BBMD_IP_ADDRESS_0", ""), reqErr);

                                this.listViewCheckResult.Items.Add(listStr);
                                ListViewErrorInfo errInfo = new ListViewErrorInfo(BACnet_DataType.None, 0, BACNetManager.Instance.GetXMLResource("BACNET_BBMD_IP_ADDRESS_0", ""), null);
                                listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errInfo;

                                isErr = true;
                            }
                            else if (operand.Length > 20
                                    || !IsDataRegOperandValid(operand))
                            {
                                String listStr = String.Format(errFmt, "BACnet/IP Settings", fdSttsStr, BACNetManager.Instance.GetXMLResource("BACNET_BBMD_IP_ADDRESS_0", ""), rangeErr);

                                this.listViewCheckResult.Items.Add(listStr);
                                ListViewErrorInfo errInfo = new ListViewErrorInfo(BACnet_DataType.None, 0, BACNetManager.Instance.GetXMLResource("BACNET_BBMD_IP_ADDRESS_0", ""), null);
                                listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errInfo;

                                isErr = true;
                            }
                            else if (!BACNetManager.Instance.ValidateDeviceByRange(operand, -1, 32u, true, false))
                            {
                                // Same range call as for the IP address but with 32u. Any
                                // rejection uses rangeErr.
                                String listStr = String.Format(errFmt, "BACnet/IP Settings", fdSttsStr, BACNetManager.Instance.GetXMLResource("BACNET_BBMD_IP_ADDRESS_0", ""), rangeErr);

                                this.listViewCheckResult.Items.Add(listStr);
                                ListViewErrorInfo errInfo = new ListViewErrorInfo(BACnet_DataType.None, 0, BACNetManager.Instance.GetXMLResource("BACNET_BBMD_IP_ADDRESS_0", ""), null);
                                listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errInfo;

                                isErr = true;
                            }
                        }
                    }
                }

                // Check BBMD Port Number
                if (bacnetIPBaseData.BBMDPortNoType == 1)
                {
                    // The BBMD port number is checked when its type is 1, whatever the address
                    // form. It mirrors the local port check but reports under the foreign-device
                    // section.
                    String operand = bacnetIPBaseData.BBMDPortNoDevice;

                    bool same_operand_replace = false;
                    // 구형(NV3 V타입) 모델에서 사용하는 Value1을 사용할 경우
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        // Allocation-number stage for the BBMD port. An allocation number is
                        // converted before the checks below.
                        if (String.IsNullOrEmpty(operand))
                        {
                            String listStr = String.Format(errFmt, "BACnet/IP Settings", fdSttsStr, BACNetManager.Instance.GetXMLResource("BACNET_BBMD_PORT_NUMBER_0", ""), reqErr);

                            this.listViewCheckResult.Items.Add(listStr);
                            ListViewErrorInfo errInfo = new ListViewErrorInfo(BACnet_DataType.None, 0, BACNetManager.Instance.GetXMLResource("BACNET_BBMD_PORT_NUMBER_0", ""), null);
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errInfo;

                            isErr = true;
                            same_operand_replace = true;
                        }
                        else if (!BACNetManager.Instance.IsAllocationNumberForNV4(operand))
                        {
                            // 할당번호를 가져오려는 경우 (라우팅 장치 관련 데이터용) 할당 번호가 아니면 해당 에러를 표시.
                            String listStr = String.Format(errFmt, "BACnet/IP Settings", fdSttsStr, BACNetManager.Instance.GetXMLResource("BACNET_BBMD_PORT_NUMBER_0", ""), rangeErr);

                            this.listViewCheckResult.Items.Add(listStr);
                            ListViewErrorInfo errInfo = new ListViewErrorInfo(BACnet_DataType.None, 0, BACNetManager.Instance.GetXMLResource("BACNET_BBMD_PORT_NUMBER_0", ""), null);
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errInfo;

                            isErr = true;
                            same_operand_replace = true;
                        }
                        else
                        {
                            // 할당번호이면 오퍼랜드를 교체해준다.
                            operand = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(operand, false);
                        }
                    }

                    // As with the local port there is no range call here; only emptiness, length
                    // and IsDataRegOperandValid are tested.
                    if (!same_operand_replace)
                    {
                        if (String.IsNullOrEmpty(operand))
                        {
                            String listStr = String.Format(errFmt, "BACnet/IP Settings", fdSttsStr, BACNetManager.Instance.GetXMLResource("BACNET_BBMD_PORT_NUMBER_0", ""), reqErr);

                            this.listViewCheckResult.Items.Add(listStr);
                            ListViewErrorInfo errInfo = new ListViewErrorInfo(BACnet_DataType.None, 0, BACNetManager.Instance.GetXMLResource("BACNET_BBMD_PORT_NUMBER_0", ""), null);
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errInfo;

                            isErr = true;
                        }
                        // IP port number는 사용 범위가 0~65535 이지만 0~30만까지를 설정할 수 있어야 함.
                        else if (operand.Length > 20
                                || !IsDataRegOperandValid(operand))
                        {
                            String listStr = String.Format(errFmt, "BACnet/IP Settings", fdSttsStr, BACNetManager.Instance.GetXMLResource("BACNET_BBMD_PORT_NUMBER_0", ""), rangeErr);

                            this.listViewCheckResult.Items.Add(listStr);
                            ListViewErrorInfo errInfo = new ListViewErrorInfo(BACnet_DataType.None, 0, BACNetManager.Instance.GetXMLResource("BACNET_BBMD_PORT_NUMBER_0", ""), null);
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errInfo;

                            isErr = true;
                        }
                    }
                }

                // Check BBMD Lifetime (BACnet 2003 or later)
                if (bacnetIPBaseData.ProtocolRevision != 0)
                {
                    // The lifetime follows the same pattern as the network number: it is checked
                    // only for a non-zero ProtocolRevision, with no allocation-number stage and a
                    // single combined condition.
                    if (bacnetIPBaseData.LifetimeType == 1)
                    {
                        String sValueName = BACNetManager.Instance.GetXMLResource("BACNET_LIFETIME_FD_0", "Lifetime (sec):");
                        // LifetimeDevice is read directly. A 20-character operand passes the
                        // length test, while 21 characters fail it.
                        String operand = bacnetIPBaseData.LifetimeDevice;

                        if (String.IsNullOrEmpty(operand)
                            || operand.Length > 20
                            || !IsDataRegOperandValid(operand))
                        {
                            // reqErr is used for a missing operand and rangeErr for any other
                            // failure, such as an operand that IsDataRegOperandValid rejects.
                            String sErr = String.IsNullOrEmpty(operand) ? reqErr : rangeErr;
                            String listStr = String.Format(errFmt, "BACnet/IP Settings", fdSttsStr, sValueName, sErr);

                            this.listViewCheckResult.Items.Add(listStr);
                            ListViewErrorInfo errInfo = new ListViewErrorInfo(BACnet_DataType.None, 0, sValueName, null);
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errInfo;

                            isErr = true;
                        }
                    }
                }

                // Check Registration Trigger
                {
                    // The registration trigger has no type switch. It is checked every time
                    // foreign device is enabled, so an empty RegTriggerDevice always adds a
                    // required row in that case.
                    String operand = bacnetIPBaseData.RegTriggerDevice;

                    // The first stage has the same shape as for the other fields. A failure here
                    // suppresses the relay check below.
                    bool same_operand_replace = false;
                    // 구형(NV3 V타입) 모델에서 사용하는 Value1을 사용할 경우
                    if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        if (String.IsNullOrEmpty(operand))
                        {
                            String listStr = String.Format(errFmt, "BACnet/IP Settings", fdSttsStr, BACNetManager.Instance.GetXMLResource("BACNET_REGISTRATION_TRIGGER_0", ""), reqErr);

                            this.listViewCheckResult.Items.Add(listStr);
                            ListViewErrorInfo errInfo = new ListViewErrorInfo(BACnet_DataType.None, 0, BACNetManager.Instance.GetXMLResource("BACNET_REGISTRATION_TRIGGER_0", ""), null);
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errInfo;

                            isErr = true;
                            same_operand_replace = true;
                        }
                        else if (!BACNetManager.Instance.IsAllocationNumberForNV4(operand))
                        {
                            // 할당번호를 가져오려는 경우 (라우팅 장치 관련 데이터용) 할당 번호가 아니면 해당 에러를 표시.
                            String listStr = String.Format(errFmt, "BACnet/IP Settings", fdSttsStr, BACNetManager.Instance.GetXMLResource("BACNET_REGISTRATION_TRIGGER_0", ""), rangeErr);

                            this.listViewCheckResult.Items.Add(listStr);
                            ListViewErrorInfo errInfo = new ListViewErrorInfo(BACnet_DataType.None, 0, BACNetManager.Instance.GetXMLResource("BACNET_REGISTRATION_TRIGGER_0", ""), null);
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errInfo;

                            isErr = true;
                            same_operand_replace = true;
                        }
                        else
                        {
                            // 할당번호이면 오퍼랜드를 교체해준다.
                            operand = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(operand, false);
                        }
                    }

                    if (!same_operand_replace)
                    {
                        // Also catches an empty string returned by
                        // ConvertAllocationNumberToWindLDR.
                        if (String.IsNullOrEmpty(operand))
                        {
                            String listStr = String.Format(errFmt, "BACnet/IP Settings", fdSttsStr, BACNetManager.Instance.GetXMLResource("BACNET_REGISTRATION_TRIGGER_0", ""), reqErr);

                            this.listViewCheckResult.Items.Add(listStr);
                            ListViewErrorInfo errInfo = new ListViewErrorInfo(BACnet_DataType.None, 0, BACNetManager.Instance.GetXMLResource("BACNET_REGISTRATION_TRIGGER_0", ""), null);
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errInfo;

                            isErr = true;
                        }
                        else if (operand.Length > 20
                            || !IsInternalRelayOperandValid(operand))        // 내부 릴레이만
                        {
                            // Unlike the other register fields, the trigger is validated with
                            // IsInternalRelayOperandValid instead of IsDataRegOperandValid. The
                            // 20-character limit is still tested first.
                            String listStr = String.Format(errFmt, "BACnet/IP Settings", fdSttsStr, BACNetManager.Instance.GetXMLResource("BACNET_REGISTRATION_TRIGGER_0", ""), rangeErr);

                            this.listViewCheckResult.Items.Add(listStr);
                            ListViewErrorInfo errInfo = new ListViewErrorInfo(BACnet_DataType.None, 0, BACNetManager.Instance.GetXMLResource("BACNET_REGISTRATION_TRIGGER_0", ""), null);
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errInfo;

                            isErr = true;
                        }
                    }
                }
            }

            // isErr is set after every row added above, so ret becomes true only when no row was
            // appended during this call.
            if (isErr == false)
            {
                ret = true;
            }

            // The caller receives only this flag. The details of each failure stay in the
            // listViewCheckResult rows and their Tag values.
            return ret;
        }

    }
}
