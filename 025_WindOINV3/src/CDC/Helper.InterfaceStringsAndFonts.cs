/*
 * Turns configuration enumeration values into display text, classifies components and screens,
 * edits device address strings, pads binary files and resolves fonts for the rest of the program.
 * Most labels come from XMLResourceManager.Default.GetMLString by key, while serial and USB
 * interface names come from the current OI type object and a few values are fixed English
 * literals. Component checks compare upper-cased ComponentType strings, and screen checks compare
 * the screen Type text against fixed number ranges. The font methods resolve a family name, check
 * it through Win32 font enumeration and fall back to the system default font. The only shared
 * state is the EnumFontCallBak field, which CheckFontInstalledAndUpdateFontNameByOS sets before it
 * enumerates fonts.
 */
#region using directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;
using System.Text.RegularExpressions;
using System.Globalization;
using WindOINV3.ConfigurationManager;
#endregion

namespace WindOINV3.CDC
{
    public static partial class Helper
    {
        /// <summary>
        /// Get communication interface name with certain interface type.
        /// </summary>
        /// <param name="commInterfaceType"></param>
        /// <returns></returns>
        public static string GetCommInterfaceName(eCommunicationInterfaceType commInterfaceType)
        {
            // Starts empty so that any interface type not listed below, including values cast from
            // unexpected integers, returns an empty name instead of throwing.
            string interfaceName = string.Empty;
            switch (commInterfaceType)
            {
                case eCommunicationInterfaceType.E_COMM_INTERFACE_OI_LINK:
                    interfaceName = XMLResourceManager.Default.GetMLString("WNV_O_I_LINK_TAB");
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1:
                    // Serial and USB labels depend on the panel model, so they are taken from the
                    // OI type currently selected in CurrentOITypeHelper rather than from the
                    // resource table. The same enum value can therefore give different text after
                    // the current OI type changes.
                    interfaceName = WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.GetSerial1Name();
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2:
                    interfaceName = WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.GetSerial2Name();
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3:
                    interfaceName = WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.GetSerial3Name();
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_USB:
                    interfaceName = WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.GetUSBName();
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_USB1:
                    interfaceName = WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.GetUSB1Name();
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET:
                    // Ethernet, parallel and the seven Ethernet protocol slots use fixed resource
                    // keys, so their text depends only on the loaded language and not on the panel
                    // model.
                    interfaceName = XMLResourceManager.Default.GetMLString("WNV_ETHERNET_50");
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_PARALLEL:
                    interfaceName = XMLResourceManager.Default.GetMLString("WNV_PARALLEL_50");
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL1:
                    interfaceName = XMLResourceManager.Default.GetMLString("WNV_PROTOCOL1_50");
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL2:
                    interfaceName = XMLResourceManager.Default.GetMLString("WNV_PROTOCOL2_50");
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL3:
                    interfaceName = XMLResourceManager.Default.GetMLString("WNV_PROTOCOL3_50");
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL4:
                    interfaceName = XMLResourceManager.Default.GetMLString("WNV_PROTOCOL4_50");
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL5:
                    interfaceName = XMLResourceManager.Default.GetMLString("WNV_PROTOCOL5_50");
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL6:
                    interfaceName = XMLResourceManager.Default.GetMLString("WNV_PROTOCOL6_50");
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL7:
                    interfaceName = XMLResourceManager.Default.GetMLString("WNV_PROTOCOL7_50");
                    break;
                default:
                    break;
            }
            return interfaceName;
        }

        /// <summary>
        /// Get the string message with selected protocol.
        /// </summary>
        /// <param name="protocolForInterface"></param>
        /// <returns></returns>
        public static string GetProtocolString(eSelectableProtocol protocolForInterface)
        {
            // With no default branch, any protocol value not matched below returns this empty
            // string.
            string strTemp = "";
            switch (protocolForInterface)
            {
                case eSelectableProtocol.E_PROTOCOL_NA:
                    strTemp = XMLResourceManager.Default.GetMLString("WNV_NA_50");
                    break;
                case eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_1:
                    strTemp = XMLResourceManager.Default.GetMLString("WNV_EXTERNAL_DEVICE_COMMUNICATION_1_50");
                    break;
                case eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_2:
                    strTemp = XMLResourceManager.Default.GetMLString("WNV_EXTERNAL_DEVICE_COMMUNICATION_2_50");
                    break;
                case eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_3:
                    strTemp = XMLResourceManager.Default.GetMLString("WNV_EXTERNAL_DEVICE_COMMUNICATION_3_50");
                    break;
                case eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_4:
                    strTemp = XMLResourceManager.Default.GetMLString("WNV_EXTERNAL_DEVICE_COMMUNICATION_4_50");
                    break;
                case eSelectableProtocol.E_PROTOCOL_OI_LINK_MASTER:
                    strTemp = XMLResourceManager.Default.GetMLString("WNV_OILINKMASTER_50");
                    break;
                case eSelectableProtocol.E_PROTOCOL_OI_LINK_SLAVE:
                    strTemp = XMLResourceManager.Default.GetMLString("WNV_OILINKSLAVE_50");
                    break;
                case eSelectableProtocol.E_PROTOCOL_PRINTER:
                    strTemp = XMLResourceManager.Default.GetMLString("WNV_PRINTER_50");
                    break;
                case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_1:
                    strTemp = XMLResourceManager.Default.GetMLString("WNV_USERCOMM1_50");
                    break;
                case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_2:
                    strTemp = XMLResourceManager.Default.GetMLString("WNV_USERCOMM2_50");
                    break;
                case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_3:
                    strTemp = XMLResourceManager.Default.GetMLString("WNV_USERCOMM3_50");
                    break;
                case eSelectableProtocol.E_PROTOCOL_EXTEND_HOST_COMMUNICATION:
                    strTemp = XMLResourceManager.Default.GetMLString("WNV_SUBHOSTCOMM_50");
                    break;
                case eSelectableProtocol.E_PROTOCOL_WIRELESS_LAN:
                    // The wireless LAN protocol is labelled with the USB Wi-Fi resource key, not a
                    // key named after wireless LAN.
                    strTemp = XMLResourceManager.Default.GetMLString("WNV_USB_WIFI_50");
                    break;
                case eSelectableProtocol.E_PROTOCOL_USB_SPEAKER:
                    strTemp = XMLResourceManager.Default.GetMLString("WNV_USB_SPEAKER_50");
                    break;
            }
            return strTemp;
        }

        /// <summary>
        /// Get the string message with selected parity bit.
        /// </summary>
        /// <param name="eParity"></param>
        /// <returns></returns>
        public static string GetStringForParity(eParityBit eParity)
        {
            string strParity = string.Empty;

            // E_INVALID_PARITY_BIT and any unlisted value both return an empty string, so callers
            // cannot tell an invalid parity from an unknown one by the text alone.
            switch (eParity)
            {
                case eParityBit.E_NONE_PARITY:
                    strParity = XMLResourceManager.Default.GetMLString("WNV_NONE_50");
                    break;
                case eParityBit.E_EVEN_PARITY:
                    strParity = XMLResourceManager.Default.GetMLString("WNV_EVEN_50");
                    break;
                case eParityBit.E_ODD_PARITY:
                    strParity = XMLResourceManager.Default.GetMLString("WNV_ODD_50");
                    break;
                case eParityBit.E_INVALID_PARITY_BIT:
                    strParity = string.Empty;
                    break;
            }
            return strParity;
        }

        /// <summary>
        /// Get the string message with selected flow control.
        /// </summary>
        /// <param name="eFlowControl"></param>
        /// <returns></returns>
        public static string GetStringForFlowControl(eFlowControl eFlowControl)
        {
            string strFlowControl = string.Empty;

            // Only two flow-control values have labels, and anything else returns an empty string.
            switch (eFlowControl)
            {
                case WindOINV3.CDC.eFlowControl.E_FLOW_CONTROL_NONE:
                    strFlowControl = XMLResourceManager.Default.GetMLString("WNV_NONE_50");
                    break;
                case WindOINV3.CDC.eFlowControl.E_ER:
                    strFlowControl = XMLResourceManager.Default.GetMLString("WNV_ER_50");
                    break;
            }
            return strFlowControl;
        }

        /// <summary>
        /// Get the string message with selected SerialInterface.
        /// </summary>
        /// <param name="eSerialInterface"></param>
        /// <returns></returns>
        public static string GetStringForSerialInterface(ePort eSerialInterface)
        {
            string strSerialInterface = string.Empty;

            // E_INVALID_PORT is given an explicit empty string, which matches the result for
            // values not listed here.
            switch (eSerialInterface)
            {
                case ePort.E_RS232C:
                    strSerialInterface = XMLResourceManager.Default.GetMLString("WNV_RS232C_50");
                    break;
                case ePort.E_RS485_422_2WIRE:
                    strSerialInterface = XMLResourceManager.Default.GetMLString("WNV_RS485_422_2WIRE_50");
                    break;
                case ePort.E_RS485_422_4WIRE:
                    strSerialInterface = XMLResourceManager.Default.GetMLString("WNV_RS485_422_4WIRE_50");
                    break;
                case ePort.E_INVALID_PORT:
                    strSerialInterface = string.Empty;
                    break;
            }

            return strSerialInterface;
        }

        /// <summary>
        /// Get the string message with selected operation mode.
        /// </summary>
        /// <param name="eOperationModeType"></param>
        /// <returns></returns>
        public static string GetStringForOperationMode(eOperationModeType eOperationModeType)
        {
            string sOperationMode = string.Empty;

            // Client and server labels are localized, but UDP and the fallback are fixed English
            // text that does not follow the selected language.
            switch (eOperationModeType)
            {
                case WindOINV3.CDC.eOperationModeType.E_TCP_Client:
                    sOperationMode = (XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_TCP_CLIENT"));
                    break;
                case WindOINV3.CDC.eOperationModeType.E_TCP_Server:
                    sOperationMode = (XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_TCP_SERVER"));
                    break;
                case WindOINV3.CDC.eOperationModeType.E_UDP:
                    sOperationMode = "UDP";
                    break;
                default:
                    // Any unlisted operation mode is shown as TCP Client, so an unexpected value
                    // reads the same as E_TCP_Client except that this text is never translated.
                    sOperationMode = "TCP Client";
                    break;
            }
            return sOperationMode;
        }

        /// <summary>
        /// Get the string message with selected external device communication.
        /// </summary>
        /// <param name="tempExtDevCom"></param>
        /// <returns></returns>
        public static string GetStringForExternalDeviceCommunication(eExternalDeviceCommunication tempExtDevCom)
        {
            string sExtDevCom = string.Empty;

            // The four numbered cases share one resource label and append the digit with no
            // separator. For example, EXTERNAL_DEVICE_COMMUNICATION_3 gives the localized label
            // followed directly by "3". Unlisted values return an empty string.
            switch (tempExtDevCom)
            {
                case eExternalDeviceCommunication.DISABLED:
                    sExtDevCom = XMLResourceManager.Default.GetMLString("WNV_DISABLED_50");
                    break;
                case eExternalDeviceCommunication.EXTERNAL_DEVICE_COMMUNICATION_1:
                    sExtDevCom = XMLResourceManager.Default.GetMLString("WNV_EXTERNAL_DEVICE_COMMUNICATION_50") + "1";
                    break;
                case eExternalDeviceCommunication.EXTERNAL_DEVICE_COMMUNICATION_2:
                    sExtDevCom = XMLResourceManager.Default.GetMLString("WNV_EXTERNAL_DEVICE_COMMUNICATION_50") + "2";
                    break;
                case eExternalDeviceCommunication.EXTERNAL_DEVICE_COMMUNICATION_3:
                    sExtDevCom = XMLResourceManager.Default.GetMLString("WNV_EXTERNAL_DEVICE_COMMUNICATION_50") + "3";
                    break;
                case eExternalDeviceCommunication.EXTERNAL_DEVICE_COMMUNICATION_4:
                    sExtDevCom = XMLResourceManager.Default.GetMLString("WNV_EXTERNAL_DEVICE_COMMUNICATION_50") + "4";
                    break;
            }
            return sExtDevCom;
        }

        /// <summary>
        /// Get target interface's index.
        /// </summary>
        /// <param name="projectSettingCDC"></param>
        /// <param name="interfaceType"></param>
        /// <returns></returns>
        public static int GetIndexForInterface(ProjectSettingCDC projectSettingCDC, eCommunicationInterfaceType interfaceType)
        {
            // Does a linear scan of the project's interface list and returns the position of the
            // first entry whose type matches. With duplicate types, only the first index is ever
            // found, and -1 means no match. A null projectSettingCDC or a null
            // CommunicationInterface throws before the loop runs.
            int iInterfaceTabCount = projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count;
            int i = 0;
            for(i = 0; i < iInterfaceTabCount; i++)
            {
                if(projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i].CommunicationInterfaceType == interfaceType)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Replace CR for the text string
        /// </summary>
        /// <param name="text">Text string</param>
        /// <returns>The replace string is accord with mail format.</returns>
        public static string ReplaceEnterChar(string text)
        {
            // Collapses CRLF to LF first, so that existing CRLF pairs do not become CR CR LF, and
            // then expands every LF to CRLF. For example, "a\r\nb\nc" becomes "a\nb\nc" and then
            // "a\r\nb\r\nc". A lone CR is left unchanged, and a null text throws.
            return text.Replace("\r\n", "\n").Replace("\n", "\r\n");
        }

        /// <summary>
        /// Gives the short display-type tag used inside the placeholders that GetFormatDeviceString
        /// builds. Unlisted values return an empty string.
        /// </summary>
        public static string GetDisplayTypeShortkey(EmailDisplayType displayType)
        {
            string displayTypeStr = string.Empty;
            switch (displayType)
            {
                case EmailDisplayType.Decimal:
                    displayTypeStr = "Dec";
                    break;
                case EmailDisplayType.Hexadecimal:
                    displayTypeStr = "Hex";
                    break;
                case EmailDisplayType.Character:
                    displayTypeStr = "Char";
                    break;
            }
            return displayTypeStr;
        }

        /// <summary>
        /// Gives the one- or two-letter data type code used in device placeholders. These are the
        /// same letters shown in parentheses by GetDataTypeString. E_DT_STRING, E_DT_BIT and any
        /// other unlisted type return an empty string.
        /// </summary>
        public static string GetDataTypeShortkey(eDataType datatype)
        {
            string datatypeStr = string.Empty;
            switch (datatype)
            {
                case eDataType.E_DT_BIN16_PLUS:
                    datatypeStr = "W";
                    break;
                case eDataType.E_DT_BIN16_PLUSMINUS:
                    datatypeStr = "I";
                    break;
                case eDataType.E_DT_BIN32_PLUS:
                    datatypeStr = "D";
                    break;
                case eDataType.E_DT_BIN32_PLUSMINUS:
                    datatypeStr = "L";
                    break;
                case eDataType.E_DT_BCD4:
                    datatypeStr = "B";
                    break;
                case eDataType.E_DT_BCD8:
                    datatypeStr = "EB";
                    break;
                case eDataType.E_DT_FLOAT32:
                    datatypeStr = "F";
                    break;
            }
            return datatypeStr;
        }

        /// <summary>
        /// Builds the data type label as a type name followed by its short code in parentheses, so
        /// it stays in step with GetDataTypeShortkey. E_DT_BIT has no code suffix, and unlisted
        /// types return an empty string.
        /// </summary>
        public static string GetDataTypeString(eDataType dataType)
        {
            string strDataType = string.Empty;
            switch (dataType)
            {
                case eDataType.E_DT_BIN16_PLUS:
                    strDataType = "UBIN16(W)";
                    break;
                case eDataType.E_DT_BIN16_PLUSMINUS:
                    strDataType = "BIN16(I)";
                    break;
                case eDataType.E_DT_BCD4:
                    strDataType = "BCD4(B)";
                    break;
                case eDataType.E_DT_BIN32_PLUS:
                    strDataType = "UBIN32(D)";
                    break;
                case eDataType.E_DT_BIN32_PLUSMINUS:
                    strDataType = "BIN32(L)";
                    break;
                case eDataType.E_DT_BCD8:
                    strDataType = "BCD8(EB)";
                    break;
                case eDataType.E_DT_FLOAT32:
                    strDataType = "Float32(F)";
                    break;
                case eDataType.E_DT_STRING:
                    strDataType = "String(S)";
                    break;
                case eDataType.E_DT_BIT:
                    strDataType = "Bit";
                    break;
            }
            return strDataType;
        }

        /// <summary>
        /// Builds a brace-wrapped placeholder for a device value in an email body. The doubled
        /// braces in the format strings produce literal braces, and the number of fields depends on
        /// the display type.
        /// </summary>
        public static string GetFormatDeviceString(EmailSettingsDeviceCDC dataBlock, string deviceName)
        {
            string strUserComment = string.Empty;
            if (dataBlock.InsertDisplayType == EmailDisplayType.Decimal)
            {
                // Decimal adds the digit count and the floating digit count. For example, device
                // "D0100" with BIN16_PLUS, 5 digits and 2 floating digits gives
                // "{D0100(Dec,W,5,2)}".
                strUserComment = string.Format("{{{0}({1},{2},{3},{4})}}",deviceName, 
                                                                     GetDisplayTypeShortkey(dataBlock.InsertDisplayType), 
                                                                     GetDataTypeShortkey(dataBlock.InsertDataType),
                                                                     dataBlock.InsertDigits,dataBlock.InsertFloatingDigits);
            }
            else if(dataBlock.InsertDisplayType == EmailDisplayType.Hexadecimal)
            {
                // Hexadecimal leaves out the floating digits. For example, "D0100" with BIN32_PLUS
                // and 8 digits gives "{D0100(Hex,D,8)}".
                strUserComment = string.Format("{{{0}({1},{2},{3})}}", deviceName,
                                                                 GetDisplayTypeShortkey(dataBlock.InsertDisplayType),                                                                 
                                                                GetDataTypeShortkey(dataBlock.InsertDataType),dataBlock.InsertDigits);
            }
            else
            {
                // Any display type other than Decimal or Hexadecimal is written with the Character
                // tag and a word count instead of a data type. For example, "D0100" with 10 words
                // gives "{D0100(Char,10)}".
                strUserComment = string.Format("{{{0}({1},{2})}}", deviceName, GetDisplayTypeShortkey(EmailDisplayType.Character), dataBlock.InsertWords);
            }
            return strUserComment;
        }


        /// <summary>
        /// Maps a trigger type to the byte code that GetTriggerTypeName shows in front of its
        /// label. E_ALWAYS_ON and E_ALWAYS_VISIBLE share code 3. An unlisted value keeps the
        /// initial 0, which is also the code for E_RISING_EDGE.
        /// </summary>
        public static byte GetTriggerTypeByte(eTriggerType triggerType)
        {
            byte triggerTypeByte = 0;
            switch (triggerType)
            {
                case eTriggerType.E_ALWAYS_ON:
                    triggerTypeByte = 3;
                    break;
                case eTriggerType.E_WHILE_ON:
                    triggerTypeByte = 4;
                    break;
                case eTriggerType.E_WHILE_OFF:
                    triggerTypeByte = 5;
                    break;
                case eTriggerType.E_WHILE_SATISFYING_THE_CONDITION:
                    triggerTypeByte = 6;
                    break;
                case eTriggerType.E_RISING_EDGE:
                    triggerTypeByte = 0;
                    break;
                case eTriggerType.E_FALLING_EDGE:
                    triggerTypeByte = 1;
                    break;
                case eTriggerType.E_SATISFY_THE_CONDITION:
                    triggerTypeByte = 2;
                    break;
                case eTriggerType.E_TIMER_CONDITION:
                    triggerTypeByte = 9;
                    break;
                case eTriggerType.E_ALWAYS_VISIBLE:
                    triggerTypeByte = 3;
                    break;
            }
            return triggerTypeByte;
        }

        /// <summary>
        /// Each label is the trigger byte from GetTriggerTypeByte, a colon and the localized name.
        /// For example, E_WHILE_OFF gives "5:" followed by its resource text. Unlisted trigger
        /// types return an empty string, not "0:".
        /// </summary>
        public static string GetTriggerTypeName(eTriggerType triggerType)
        {
            string triggerTypeName = string.Empty;
            switch (triggerType)
            {
                case eTriggerType.E_ALWAYS_ON:
                    triggerTypeName = GetTriggerTypeByte(triggerType).ToString() + ":" + XMLResourceManager.Default.GetMLString("WNV_ALWAYS_ENABLE_50");
                    break;
                case eTriggerType.E_WHILE_ON:
                    triggerTypeName = GetTriggerTypeByte(triggerType).ToString() + ":" + XMLResourceManager.Default.GetMLString("WNV_TRIGGERTYPE_WHILE_ON_50");
                    break;
                case eTriggerType.E_WHILE_OFF:
                    triggerTypeName = GetTriggerTypeByte(triggerType).ToString() + ":" + XMLResourceManager.Default.GetMLString("WNV_TRIGGERTYPE_WHILE_OFF_50");
                    break;
                case eTriggerType.E_WHILE_SATISFYING_THE_CONDITION:
                    triggerTypeName = GetTriggerTypeByte(triggerType).ToString() + ":" + XMLResourceManager.Default.GetMLString("WNV_TRIGGERTYPE_WHILE_SATISFYING_THE_CONDITION_50");
                    break;
                case eTriggerType.E_RISING_EDGE:
                    triggerTypeName = GetTriggerTypeByte(triggerType).ToString() + ":" + XMLResourceManager.Default.GetMLString("WNV_RISING_EDGE_50");
                    break;
                case eTriggerType.E_FALLING_EDGE:
                    triggerTypeName = GetTriggerTypeByte(triggerType).ToString() + ":" + XMLResourceManager.Default.GetMLString("WNV_FALLING_EDGE_50");
                    break;
                case eTriggerType.E_SATISFY_THE_CONDITION:
                    triggerTypeName = GetTriggerTypeByte(triggerType).ToString() + ":" + XMLResourceManager.Default.GetMLString("WNV_TRIGGERTYPE_SATISFYING_THE_CONDITION_50");
                    break;
                case eTriggerType.E_TIMER_CONDITION:
                    triggerTypeName = GetTriggerTypeByte(triggerType).ToString() + ":" + XMLResourceManager.Default.GetMLString("WNV_PERIOD_50");
                    break;
                case eTriggerType.E_ALWAYS_VISIBLE:
                    triggerTypeName = GetTriggerTypeByte(triggerType).ToString() + ":" + XMLResourceManager.Default.GetMLString("WNV_ALWAYS_VISIBLE_50");
                    break;
            }
            return triggerTypeName;
        }
        /// <summary>
        /// Returns true only for the 14 component types listed below. The type string is
        /// upper-cased with the invariant culture first, so the match ignores case. A null
        /// ComponentType throws.
        /// </summary>
        public static bool CheckVisibleTriggerType(WindOINV3.Common.IComponent comp)
        {
            bool hasVisibleTrigger = false;
            if (comp.ComponentType.ToUpperInvariant() == "BITBUTTON" || 
                comp.ComponentType.ToUpperInvariant() == "WORDBUTTON" ||
                comp.ComponentType.ToUpperInvariant() == "GOTOSCREENBUTTON" ||
                comp.ComponentType.ToUpperInvariant() == "PRINTBUTTON" ||
                comp.ComponentType.ToUpperInvariant() == "KEYBUTTON" ||
                comp.ComponentType.ToUpperInvariant() == "MULTIBUTTON" ||
                comp.ComponentType.ToUpperInvariant() == "SELECTORSWITCH" ||
                comp.ComponentType.ToUpperInvariant() == "POTENTIOMETER" ||
                comp.ComponentType.ToUpperInvariant() == "PILOTLAMP" ||
                comp.ComponentType.ToUpperInvariant() == "MULTISTATELAMP" ||
                comp.ComponentType.ToUpperInvariant() == "NUMERICALINPUT" ||
                comp.ComponentType.ToUpperInvariant() == "CHARACTERINPUT" ||
                comp.ComponentType.ToUpperInvariant() == "MESSAGESWITCHINGDISPLAY" ||
                comp.ComponentType.ToUpperInvariant() == "QRCODEDISPLAY")
            {
                hasVisibleTrigger = true;
            }
            return hasVisibleTrigger;
        }

        public static bool CheckTriggerType(WindOINV3.Common.IComponent comp)
        {
            bool hasTrigger = false;
            // Every component type has a trigger except the nine listed here, and unknown types
            // count as having one. MULTISTATELAMP, MESSAGESWITCHINGDISPLAY and QRCODEDISPLAY are
            // also in CheckVisibleTriggerType's list, so for these three types that method returns
            // true while this one returns false.
            if (comp.ComponentType.ToUpperInvariant() != "MULTISTATELAMP" &&
                comp.ComponentType.ToUpperInvariant() != "VIDEODISPLAY" &&
                comp.ComponentType.ToUpperInvariant() != "MESSAGESWITCHINGDISPLAY" &&
                comp.ComponentType.ToUpperInvariant() != "ALARMLISTDISPLAY" &&
                comp.ComponentType.ToUpperInvariant() != "ALARMLOGDISPLAY" &&
                comp.ComponentType.ToUpperInvariant() != "PIECHART" &&
                comp.ComponentType.ToUpperInvariant() != "METER" &&
                comp.ComponentType.ToUpperInvariant() != "DATALOGDISPLAY" &&
                comp.ComponentType.ToUpperInvariant() != "QRCODEDISPLAY")
            {
                hasTrigger = true;
            }
            return hasTrigger;
        }
        /// <summary>
        /// The screen Type text is compared with case-sensitive ordinal equality, so a Type such as
        /// "base screen" never counts as a security screen.
        /// </summary>
        public static bool IsSecurityScreen(WindOINV3.Common.IScreen screen)
        {    
            bool isInSecurityPage = false;

            // Because && binds tighter than ||, this reads as (base screen numbered 3001 or more)
            // or (popup screen numbered 3016 or more that is not in the password input range). A
            // popup numbered 3026 to 3033 is therefore never a security screen, while popups
            // numbered 3016 to 3025 and 3034 or more are.
            if (string.Equals(screen.Type, "Base Screen") && (screen.Number >= 3001) ||
                string.Equals(screen.Type, "Popup Screen") && (screen.Number >= 3016 && !Helper.IsPasswordInputScreen(screen)))
            {
                isInSecurityPage = true;
            }
            return isInSecurityPage;
        }

        /// <summary>
        /// Matches only popup screens numbered 3026 to 3033 inclusive. A base screen with a number
        /// in that range returns false.
        /// </summary>
        public static bool IsPasswordInputScreen(WindOINV3.Common.IScreen screen)
        {    
            bool isInPasswordInputScreen = false;
            if (screen.Type == "Popup Screen" && 
                screen.Number >= 3026 && 
                screen.Number <= 3033)
            {
                isInPasswordInputScreen = true;
            }
            return isInPasswordInputScreen;
        }

        /// <summary>
        /// Checks only the number, so any screen type numbered 3026 to 3033 inclusive returns true.
        /// This differs from the IScreen overload, which also requires a popup screen.
        /// </summary>
        public static bool IsPasswordInputScreen(int screenNumber)
        {    
            bool isInPasswordInputScreen = false;
            if (screenNumber >= 3026 && screenNumber <= 3033)
            {
                isInPasswordInputScreen = true;
            }
            return isInPasswordInputScreen;
        }

        public static bool IsNormalPopupScreen(WindOINV3.Common.IScreen screen)
        {   
            bool isPopupScreen = false;
            // Popups below 3016 count as normal. Together with IsSecurityScreen, every popup is
            // either normal, a security screen, or a password input screen numbered 3026 to 3033.
            if (screen.Type == "Popup Screen" && (screen.Number < 3016))
            {
                isPopupScreen = true;
            }
            return isPopupScreen;
        }

        /// <summary>
        /// UseUserSecurityScreen
        /// </summary>
        /// <returns></returns>
        public static bool IsUseCustomizePasswordInputScreen()
        {
            // Both flags on the UserManagerCDC singleton must be set. Customized password input
            // screens count only while the security functions are turned on.
            return UserManagerCDC.Instance.UseSecurityFunctions && UserManagerCDC.Instance.IsCustomizePasswordInputScreens;
        }

        /// <summary>
        /// Is WinXP Or Lower
        /// </summary>
        /// <returns></returns>
        public static bool IsWinXPOrLower()
        {
            // Windows XP and earlier report an OS major version of 5 or below, and later versions
            // report 6 or higher.
            return Environment.OSVersion.Version.Major <= 5;
        }

        /// <summary>
        /// Set binary data with byteAlignmentCount byte aligned 
        /// and write into file.
        /// </summary>
        /// <param name="fileName">byte aligned binary file name.</param>
        /// <param name="byteAlignmentCount">With how many byte aligned.</param>
        public static void AlignFileWithBytes(string fileName, int byteAlignmentCount)
        {
            // FileMode.Open requires the file to exist and throws otherwise. Write access is
            // enough here, because the length is read from the stream and no data is read back.
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Write))
            {
                // For example, a 10-byte file with an alignment of 4 has a remainder of 2, so 2
                // zero bytes are appended and the file becomes 12 bytes. A file already on a
                // boundary is left unchanged. An alignment of zero throws DivideByZeroException.
                long remainder = fs.Length % byteAlignmentCount;
                long alignLength = 0;
                if (remainder != 0)
                {
                    alignLength = byteAlignmentCount - remainder;

                    List<byte> insertList = new List<byte>();
                    for (int i = 0; i < alignLength; i++)
                    {
                        insertList.Add((byte)0);
                    }
                    // Seeks to the end so the padding is appended after the existing data and
                    // never overwrites it.
                    fs.Seek(0, SeekOrigin.End);
                    fs.Write(insertList.ToArray(), 0, (int)alignLength);
                }

                // The using block would also dispose the stream. Closing it here as well flushes
                // the padding before the block ends.
                fs.Close();
            }
        }
        /// <summary>
        /// Get the replace device address.
        /// </summary>
        /// <param name="originalDeviceAddress"></param>
        /// <param name="newDeviceAddress"></param>
        /// <returns></returns>
        public static string GetReplacedDeviceAddress(string originalDeviceAddress,string newDeviceAddress)
        {
            // Replaces the part of the address before the first separator and keeps the part after
            // it. "." is checked before "-", so an address containing both is split on "." only. A
            // null originalDeviceAddress throws on Contains.
            string replacedDeviceAddress = string.Empty;

            if (originalDeviceAddress.Contains("."))
            {
                // An address that contains "." always splits into at least two pieces, so this
                // test passes whenever the outer one does. A trailing "." keeps an empty suffix,
                // so "D100." with "D200" gives "D200.".
                if (originalDeviceAddress.Split('.').Count() > 1)
                {
                    // Only the piece right after the first separator is kept. For example,
                    // "D100.5" with "D200" gives "D200.5", but "A.B.C" with "X" gives "X.B", which
                    // drops ".C".
                    replacedDeviceAddress = newDeviceAddress + "." + originalDeviceAddress.Split('.')[1];
                }
            }else if (originalDeviceAddress.Contains("-"))
            {
                if (originalDeviceAddress.Split('-').Count() > 1)
                {
                    replacedDeviceAddress = newDeviceAddress + "-" + originalDeviceAddress.Split('-')[1];
                }
            }
            else
            {
                // An address with no separator is replaced whole by the new address.
                replacedDeviceAddress = newDeviceAddress;
            }

            return replacedDeviceAddress;
        }

        public static string GetWordDeviceAddress(string originalDeviceAddress)
        {
            string deviceAddress = string.Empty;
            // A null address falls through to the else branch and comes back as null. Addresses
            // matched by the DRAVEVIO TotalFlow check are returned whole, even when they contain "." or
            // "-".
            if (originalDeviceAddress != null && originalDeviceAddress.Contains(".") && !TCE.Core.DRAVEVIOTotalFlowHelper.IsDRAVEVIOTotalFlowDevice(originalDeviceAddress))
            {
                // Keeps only the text before the first ".", so "D100.5" gives "D100". As in
                // GetReplacedDeviceAddress, "." is checked before "-".
                deviceAddress = originalDeviceAddress.Split('.')[0];
            }else if(originalDeviceAddress != null && originalDeviceAddress.Contains("-") && !TCE.Core.DRAVEVIOTotalFlowHelper.IsDRAVEVIOTotalFlowDevice(originalDeviceAddress))
            {
                // Keeps only the text before the first "-", so "D100-3" gives "D100".
                deviceAddress = originalDeviceAddress.Split('-')[0];
            }
            else
            {
                deviceAddress = originalDeviceAddress;
            }

            return deviceAddress;
        }
        /// <summary>
        /// get font name from different OS version
        /// </summary>
        /// <param name="logfont"></param>
        /// <returns></returns>
        public static bool CheckFontInstalledAndUpdateFontNameByOS(ref LOGFONT logfont)
        {
            // Starts as true and is cleared if the face name or height is unusable, or if Win32
            // enumeration does not report the font.
            bool isFontInstalled = true;
            try
            {
                bool isVertivalFont = false;
                // GetFontNameInFontfamily resolves the name that is passed to FontFamily and
                // reports through the ref flag whether the font is vertical, so
                // GetVertiInfoFontName can restore that form after the family name is normalized.
                string fontName = GetFontNameInFontfamily(logfont.lfFaceName, ref isVertivalFont);

                // The FontFamily constructor throws ArgumentException for a family that is not
                // installed. The empty catch below then leaves lfFaceName as it was, and the later
                // checks decide the result.
                FontFamily fontFamily = new FontFamily(fontName);
                fontName = fontFamily.Name;

                logfont.lfFaceName = GetVertiInfoFontName(fontName, isVertivalFont);
            }
            catch (Exception)
            {
            }
            
            // An empty face name or zero height fails at once, without asking Windows. A non-empty
            // name still has to pass the enumeration check below.
            if (string.IsNullOrEmpty(logfont.lfFaceName) || logfont.lfHeight == 0)
            {
                isFontInstalled = false;
            }
            else
            {
                // The logfont is replaced by GetCurrentSelectedFontSettings before enumeration, so
                // the face name that Windows checks is the one returned from that call.
                logfont = GetCurrentSelectedFontSettings(logfont);
                // Holding the callback delegate in a field keeps it referenced while native code
                // may call it during EnumFonts.
                EnumFontCallBak = new Win32.EnumFontFamexProcDel(Helper.FindExistFont);

                // Gets the device context of the whole screen. The finally block releases it even
                // when enumeration throws.
                IntPtr hdc = Win32.GetDC(IntPtr.Zero);
                try
                {
                    // EnumFonts returns the last value the callback returned, so 5 or 10 means
                    // FindExistFont ran for this face name. Any other result, or an exception,
                    // marks the font as not installed.
                    switch (Win32.EnumFonts(hdc, logfont.lfFaceName, EnumFontCallBak, IntPtr.Zero))
                    {
                        case 5://font exists as TrueType
                            break;
                        case 10://font exists, not TrueType
                            break;
                        default:
                            isFontInstalled = false;
                            break;
                    }
                }
                catch (Exception)
                {
                    isFontInstalled = false;
                }
                finally
                {
                    Win32.ReleaseDC(IntPtr.Zero, hdc);
                }
            }

            return isFontInstalled;
        }

        /// <summary>
        /// EnumFont Callback Function
        /// </summary>
        /// <param name="lpelfe"></param>
        /// <param name="lpntme"></param>
        /// <param name="FontType"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        public static int FindExistFont(IntPtr lpelfe, IntPtr lpntme, int FontType, int lParam)
        {
            // Bit 4 of FontType is the Win32 TrueType flag. Returning a nonzero value lets
            // enumeration go on, and the value itself tells
            // CheckFontInstalledAndUpdateFontNameByOS which kind of font was found.
            if ((FontType & 4) != 0)
            {
                return 5;
            }
            else
            {
                return 10;
            }
        }

        /// <summary>
        /// Get English font name from selected font
        /// </summary>
        /// <param name="fontname">Selected font name</param>
        /// <returns>English font name</returns>
        public static string GetEnglishFontName(string fontname)
        {
            try
            {
                bool isVertivalFont = false;
                // Resolves the family name and the vertical flag in the same way as
                // CheckFontInstalledAndUpdateFontNameByOS, so both methods treat vertical fonts
                // alike.
                string retFontName = GetFontNameInFontfamily(fontname, ref isVertivalFont);

                FontFamily fontfamily = new FontFamily(retFontName);
                // Asks FontFamily.GetName for the family name under the en-US locale ID, which
                // gives the English name of a font that has a localized name. The vertical form is
                // then applied again.
                int iLocaleID = CultureInfo.GetCultureInfo("en-us").LCID;
                return GetVertiInfoFontName(fontfamily.GetName(iLocaleID), isVertivalFont);
            }
            catch
            {
                // Any failure, including a family that is not installed, returns the input name
                // unchanged, so callers always get a non-throwing result.
                return fontname;
            }
        }

        public static void GetDefaultFontOrUpdateFont(ref LOGFONT logFont)
        {
            // If the font is not confirmed as installed, a font with the system default name and
            // style at size 16 is handed to Font.ToLogFont with logFont.
            if(!Helper.CheckFontInstalledAndUpdateFontNameByOS(ref logFont))
            {
                Font font = new Font(SystemFonts.DefaultFont.Name, 16, SystemFonts.DefaultFont.Style);
                font.ToLogFont(logFont);
            }
        }

        /// <summary>
        /// Get the original font by the info.
        /// </summary>
        /// <param name="style">Font style</param>
        /// <param name="characterset">Font enginering type</param>
        /// <param name="fontname">Font name</param>
        /// <param name="size">Font size</param>
        /// <returns>The current font</returns>
        public static Font GetOriginalFont(string style, string characterset, string fontname, string size)
        {
            // Starts as Regular, so any style text that matches none of the checks below,
            // including a differently cased one, gives a regular font. A null style throws on the
            // first Equals.
            FontStyle fs = FontStyle.Regular;
            if (style.Equals("Regular"))
            {
                fs = FontStyle.Regular;
            }
            if (style.Equals("Italic"))
            {
                fs = FontStyle.Italic;
            }
            if (style.Equals("Bold"))
            {
                fs = FontStyle.Bold;
            }
            if (style.Equals("Bold Italic"))
            {
                fs = FontStyle.Bold | FontStyle.Italic;
            }
            // "Bold, Italic" is how FontStyle.ToString writes the combined flags. It is accepted
            // here alongside "Bold Italic", and GetWindowsFontStyle converts it to the spaced
            // form.
            if (style.Equals("Bold, Italic"))
            {
                fs = FontStyle.Bold | FontStyle.Italic;
            }
            byte characterSet = 0;
            // The character set text is converted by GetWindowsFontCharacterSetFromString, and the
            // result is passed as the GDI character set of the new Font.
            characterSet = Helper.GetWindowsFontCharacterSetFromString(characterset);
            // Parses with the invariant culture, so "10.5" means ten and a half under any regional
            // setting. A null size gives 0, and text that is not a number throws FormatException.
            float fontSize = Convert.ToSingle(size, CultureInfo.InvariantCulture);
            // A size of 0 is raised to 1 because the Font constructor throws for a size that is
            // not positive. Negative sizes are not adjusted here.
            fontSize = (fontSize == 0 ? 1 : fontSize);

            // Builds the font in points from the style, size and character set derived above.
            return new Font(fontname, fontSize, fs, GraphicsUnit.Point, characterSet);
        }

        /// <summary>
        /// Get Windows font style from original font style
        /// </summary>
        /// <param name="originalFontStyle">original font style</param>
        /// <returns>Windows font style</returns>
        public static string GetWindowsFontStyle(string originalFontStyle)
        {
            // Only "Bold, Italic" is rewritten, to "Bold Italic". Every other value, including
            // null, is returned unchanged.
            string windowsFontStyle = originalFontStyle;

            if (originalFontStyle == "Bold, Italic")
            {
                windowsFontStyle = "Bold Italic";
            }
            return windowsFontStyle;
        }

        public static void SetDataGridViewCellDisabled(DataGridView gridView, int rowIndex, string columnName)
        {
            // Indexes the cell by column name and row index, so a wrong name or an out-of-range
            // row throws. The cell turns gray and becomes read-only, but neither its value nor the
            // other cells change.
            gridView[columnName, rowIndex].Style.BackColor = Color.Gray;
            gridView[columnName, rowIndex].ReadOnly = true;
        }

        /// <summary>
        /// Returns the character position where the first run of digits starts, not the number
        /// itself. For example, "Screen12" gives 6 and text with no digits gives -1. A null text
        /// throws.
        /// </summary>
        public static int FindFirstNumberInString(string text)
        {
            int index = -1;
            Regex regex = new Regex(@"\d+", RegexOptions.CultureInvariant);
            
            Match match = regex.Match(text);
            if (match.Success)
            {
                index = match.Index;
            }

            return index;
        }

        /// <summary>
        /// The OI type of the series id a panel reports.
        /// </summary>
        public static eOIType ConvertToOIType(ushort seriesID)
        {
            // A direct cast, so a series ID with no matching enum member still becomes an eOIType
            // value without error. GetOIType then returns null for such a value.
            return (eOIType)seriesID;
        }

        public static WindOINV3.Common.MultiOIType.HGHelper GetOIType(eOIType oIType)
        {
            WindOINV3.Common.MultiOIType.HGHelper oIHelper = null;
            // Creates a new helper object for the given OI type on each call. A type with no case
            // here, including undefined values from ConvertToOIType, returns null, so callers have
            // to check for null before using the result.
            switch (oIType)
            {
                case eOIType.E_HG2G_5F:
                    oIHelper = new WindOINV3.Common.MultiOIType.HG2G5F();
                    break;
                case eOIType.E_HG3G:
                    oIHelper = new WindOINV3.Common.MultiOIType.HG3G();
                    break;
                case eOIType.E_HG3GM:
                    oIHelper = new WindOINV3.Common.MultiOIType.HG3GM();
                    break;
                case eOIType.E_HG2G_5T:
                    oIHelper = new WindOINV3.Common.MultiOIType.HG2G5T();
                    break;
                case eOIType.E_HG1G:
                    oIHelper = new WindOINV3.Common.MultiOIType.HG1G();
                    break;
                case eOIType.E_HG5G4G3GV:
                    oIHelper = new WindOINV3.Common.MultiOIType.HG5G4G3GV();
                    break;
                case eOIType.E_HG2GV:
                    oIHelper = new WindOINV3.Common.MultiOIType.HG2GV();
                    break;
                case eOIType.E_HG1P:
                    oIHelper = new WindOINV3.Common.MultiOIType.HG1P();
                    break;
                case eOIType.E_HG2J_7U:
                    oIHelper = new WindOINV3.Common.MultiOIType.HG2J7U();
                    break;
                case eOIType.E_HG1G_RZ:
                    oIHelper = new WindOINV3.Common.MultiOIType.HG1GRZ();
                    break;
                case eOIType.E_HG1P_RZ:
                    oIHelper = new WindOINV3.Common.MultiOIType.HG1PRZ();
                    break;
                case eOIType.E_FT2J_7U:
                    oIHelper = new WindOINV3.Common.MultiOIType.FT2J7U();
                    break;
                case eOIType.E_HG1J_4F:
                    oIHelper = new WindOINV3.Common.MultiOIType.HG1J4F();
                    break;
                case eOIType.E_FT1J_4F:
                    oIHelper = new WindOINV3.Common.MultiOIType.FT1J4F();
                    break;
            }
            return oIHelper;
        }
    }
}
