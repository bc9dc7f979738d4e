/*
 * Checks the communication-interface settings in the project setting dialog and copies dialog
 * values into the project setting data. The serial checks find the external-device driver linked
 * to each server-type interface. They ask the configuration database for that driver's interface
 * type and allowed serial ports. On a conflict they switch to the communication tab, show a
 * message and focus the interface list. The checks report a problem in two ways: the
 * serial-interface and sub-host checks return false, while the interface-configuration checks
 * return true. Other methods write checkbox, sub-host and symbol data into shared project state,
 * and delete tag and cross-reference files of external devices whose driver changed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.ScriptManager;
using WindLDR.TagManager;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.Common.CommonInterface;
using WindOINV3.Common.MultiOIType;
using WindOINV3.DialogManager;
using WindOINV3.DialogManager.UserControls.ProjectSetting;
using WindOINV3.Drawing;
using WindOINV3.ProjectDB;
using WindOINV4.TagManager;

namespace WindOINV3.DialogEventHandlers
{
	public partial class ProjectSettingDlgHandler : IDialogDestroy
	{
		/// <summary>
		/// Runs the port-0 check and then the port-1/2 check for COM1, each only when the current
		/// OI type asks for it. The second check is skipped once the first fails, so at most one
		/// error message is shown. Returns false on error; index 0 is COM1's row in the interface
		/// list.
		/// </summary>
		bool ErrorCheckForInvalidSerialInterface1()
		{
			bool bValid = true;
			if (CurrentOITypeHelper.Instance.CurrentOIType.IsSerial1NeedCheckPort0())
				bValid = CheckNotContainPort0(objLocalInterfaceCOM1, 0);

			if (bValid && CurrentOITypeHelper.Instance.CurrentOIType.IsSerial1NeedCheckPort12())
				bValid = CheckNotContainPort1Or2(objLocalInterfaceCOM1, 0);

			return bValid;
		}

		/// <summary>
		/// Same as the COM1 check, but for COM2, which is row 1 of the interface list.
		/// </summary>
		bool ErrorCheckForInvalidSerialInterface2()
		{
			bool bValid = true;
			if (CurrentOITypeHelper.Instance.CurrentOIType.IsSerial2NeedCheckPort0())
				bValid = CheckNotContainPort0(objLocalInterfaceCOM2, 1);

			if (bValid && CurrentOITypeHelper.Instance.CurrentOIType.IsSerial2NeedCheckPort12())
				bValid = CheckNotContainPort1Or2(objLocalInterfaceCOM2, 1);

			return bValid;
		}

		/// <summary>
		/// Same as the COM1 check, but for COM3, which is row 2 of the interface list.
		/// </summary>
		bool ErrorCheckForInvalidSerialInterface3()
		{
			bool bValid = true;
			if (CurrentOITypeHelper.Instance.CurrentOIType.IsSerial3NeedCheckPort0())
				bValid = CheckNotContainPort0(objLocalInterfaceCOM3, 2);

			if (bValid && CurrentOITypeHelper.Instance.CurrentOIType.IsSerial3NeedCheckPort12())
				bValid = CheckNotContainPort1Or2(objLocalInterfaceCOM3, 2);

			return bValid;
		}

		/// <summary>
		/// Returns false after reporting an error when the interface is set to COM0 but the driver
		/// of its linked external device does not list port 0. Only PLC link and the three Modbus
		/// server protocols are checked. A disabled link, a driver slot with no protocol, or a
		/// non-serial driver all pass. itemIndex picks the row to select in the interface list.
		/// </summary>
		bool CheckNotContainPort0(LocalInterface objLocalInterfaceCOM, int itemIndex)
		{
			bool bValid = true;
			if (objLocalInterfaceCOM.Protocol == eSelectableProtocol.PLC_LINK ||
				(int)objLocalInterfaceCOM.Protocol == (int)eSelectableProtocol.MODBUS_SERVER_SERIAL_COM1_COM2 ||
				(int)objLocalInterfaceCOM.Protocol == (int)eSelectableProtocol.MODBUS_SERVER_SERIAL_COM3 ||
				(int)objLocalInterfaceCOM.Protocol == (int)eSelectableProtocol.MODBUS_SERVER_WEB_API)
			{
				// The non-DISABLED value of this enum, minus one, indexes
				// tempCommunicationDriverCDCList, so value 1 maps to the first driver slot. The
				// same mapping is used by every check below.
				eExternalDeviceCommunication tempExternalDeviceComm = GetCmbBxExternalDeviceCommForInterfaceTab(objLocalInterfaceCOM.Protocol);
				if (tempExternalDeviceComm != eExternalDeviceCommunication.DISABLED)
				{
					// A slot with an empty protocol has no driver assigned, so there is nothing to
					// compare against.
					if (!string.IsNullOrEmpty(tempCommunicationDriverCDCList[(int)tempExternalDeviceComm - 1].Protocol))
					{
						string serialInfoPort = ConfigurationDataBase.Default.OItypeData.QuerySerialinfoPort(tempCommunicationDriverCDCList[(int)tempExternalDeviceComm - 1].Protocol);
						byte bInterfaceType = ConfigurationDataBase.Default.OItypeData.QueryInterfaceType(tempCommunicationDriverCDCList[(int)tempExternalDeviceComm - 1].Protocol);
						// Serial, serial equipment manager and CIP drivers count as serial here,
						// the same set IsSerialProtocol uses.
						if (bInterfaceType == (byte)InterfaceType.eSerial || 
							bInterfaceType == (byte)InterfaceType.eSerialEquipmentManager || 
							bInterfaceType == (byte)InterfaceType.eCIP)
						{
							// The port list is matched by character. With a port string of "12", a
							// COM0 interface fails because "0" is absent.
							if (!serialInfoPort.Contains("0") && objLocalInterfaceCOM.Port == ePort.COM0)
							{
								string sErrMsg = string.Format(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_INVALID_SERIAL_INTERFACE_1_ERRORMSG_50"), tempCommunicationDriverCDCList[(int)tempExternalDeviceComm - 1].Protocol, Helper.GetProtocolString(objLocalInterfaceCOM.Protocol));
								// The tab is switched before the message box so the faulty row is
								// visible once the box closes. The row is selected after the list
								// takes focus.
								projectSettingDialog.tabScreenProperties.SelectedTab = projectSettingDialog.tabCommInterface;
								MessageBox.Show(sErrMsg, projectSettingDialog.tabCommInterface.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
								projectSettingDialog.lstInterfaceCofigList.Focus();
								projectSettingDialog.lstInterfaceCofigList.Items[itemIndex].Selected = true;
								bValid = false;
							}
						}
					}
				}
			}

			return bValid;
		}

		/// <summary>
		/// Counterpart of the port-0 check. It fails when the interface uses COM1 and the driver's
		/// port string lacks "1", or uses COM2 and lacks "2". Other ports, COM0 included, are not
		/// looked at here.
		/// </summary>
		bool CheckNotContainPort1Or2(LocalInterface objLocalInterfaceCOM, int itemIndex)
		{
			bool bValid = true;
			if (objLocalInterfaceCOM.Protocol == eSelectableProtocol.PLC_LINK ||
				(int)objLocalInterfaceCOM.Protocol == (int)eSelectableProtocol.MODBUS_SERVER_SERIAL_COM1_COM2 ||
				(int)objLocalInterfaceCOM.Protocol == (int)eSelectableProtocol.MODBUS_SERVER_SERIAL_COM3 ||
				(int)objLocalInterfaceCOM.Protocol == (int)eSelectableProtocol.MODBUS_SERVER_WEB_API)
			{
				eExternalDeviceCommunication tempExternalDeviceComm = GetCmbBxExternalDeviceCommForInterfaceTab(objLocalInterfaceCOM.Protocol);
				if (tempExternalDeviceComm != eExternalDeviceCommunication.DISABLED)
				{
					if (!string.IsNullOrEmpty(tempCommunicationDriverCDCList[(int)tempExternalDeviceComm - 1].Protocol))
					{
						string serialInfoPort = ConfigurationDataBase.Default.OItypeData.QuerySerialinfoPort(tempCommunicationDriverCDCList[(int)tempExternalDeviceComm - 1].Protocol);
						byte bInterfaceType = ConfigurationDataBase.Default.OItypeData.QueryInterfaceType(tempCommunicationDriverCDCList[(int)tempExternalDeviceComm - 1].Protocol);
						if (bInterfaceType == (byte)InterfaceType.eSerial || 
							bInterfaceType == (byte)InterfaceType.eSerialEquipmentManager ||
							bInterfaceType == (byte)InterfaceType.eCIP)
						{
							if ((!serialInfoPort.Contains("1") && objLocalInterfaceCOM.Port == ePort.COM1) ||
								(!serialInfoPort.Contains("2") && objLocalInterfaceCOM.Port == ePort.COM2))
							{
								// The message names the port actually chosen; only COM1 or COM2
								// can reach this line.
								string tempPort = objLocalInterfaceCOM.Port == ePort.COM1 ? Helper.GetStringForSerialInterface(ePort.COM1) : Helper.GetStringForSerialInterface(ePort.COM2);
								string sErrMsg = string.Format(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_INVALID_SERIAL_INTERFACE_2_ERRORMSG_50"), Helper.GetProtocolString(objLocalInterfaceCOM.Protocol), tempCommunicationDriverCDCList[(int)tempExternalDeviceComm - 1].Protocol, tempPort);
								projectSettingDialog.tabScreenProperties.SelectedTab = projectSettingDialog.tabCommInterface;
								MessageBox.Show(sErrMsg, projectSettingDialog.tabCommInterface.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
								projectSettingDialog.lstInterfaceCofigList.Focus();
								projectSettingDialog.lstInterfaceCofigList.Items[itemIndex].Selected = true;
								bValid = false;
							}
						}
					}
				}
			}

			return bValid;
		}


		/// <summary>
		/// Returns true after a warning when any COM uses automatic read/write while PLC link is
		/// set on any COM or on any Ethernet interface. With no automatic read/write COM it returns
		/// false without looking further.
		/// </summary>
		bool ErrorCheckForInvalidInterfaceConfiguration2()
		{
			bool valid = false;

			if (objLocalInterfaceCOM1.Protocol == eSelectableProtocol.AUTO_READ_WRITE ||
				objLocalInterfaceCOM2.Protocol == eSelectableProtocol.AUTO_READ_WRITE ||
				objLocalInterfaceCOM3.Protocol == eSelectableProtocol.AUTO_READ_WRITE)
			{
				bool bError = false;
				if (objLocalInterfaceCOM1.Protocol == eSelectableProtocol.PLC_LINK ||
					objLocalInterfaceCOM2.Protocol == eSelectableProtocol.PLC_LINK ||
					objLocalInterfaceCOM3.Protocol == eSelectableProtocol.PLC_LINK)
					bError = true;
				else
				{
					// The Ethernet list is scanned only when no COM already uses PLC link, and the
					// first match is enough.
					for (int i = 0; i < objLocalEthernetProtocolInterface.Count; i++)
					{
						if (objLocalEthernetProtocolInterface[i].Protocol == eSelectableProtocol.PLC_LINK)
						{
							bError = true;
							break;
						}
					}
				}

				if (bError)
				{
					string sErrMsg = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_INVALID_INTERFACE_CONFIGURATION_2_ERRORMSG_50");
					projectSettingDialog.tabScreenProperties.SelectedTab = projectSettingDialog.tabCommInterface;
					MessageBox.Show(sErrMsg, projectSettingDialog.tabCommInterface.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					projectSettingDialog.lstInterfaceCofigList.Focus();
					// True here means an error was reported, the opposite of the serial checks.
					valid = true;
				}
			}

			return valid;
		}

		/// <summary>
		/// Returns true after reporting the first COM interface whose linked driver is an Ethernet
		/// driver. The message depends on the OI type: COM wording with or without COM3, or a
		/// generic text with the COM or serial name filled in.
		/// </summary>
		bool ErrorCheckForInvalidInterfaceConfiguration3()
		{
			bool valid = false;

			//Check whether any one of the interfaces are set to modbus server or modbus server COM3 or Modbus Server(WEB API)
			if (objLocalInterfaceCOM1.Protocol == eSelectableProtocol.PLC_LINK ||
				(int)objLocalInterfaceCOM1.Protocol == (int)eSelectableProtocol.MODBUS_SERVER_SERIAL_COM1_COM2 ||
				(int)objLocalInterfaceCOM1.Protocol == (int)eSelectableProtocol.MODBUS_SERVER_SERIAL_COM3 ||
				(int)objLocalInterfaceCOM1.Protocol == (int)eSelectableProtocol.MODBUS_SERVER_WEB_API ||
				objLocalInterfaceCOM2.Protocol == eSelectableProtocol.PLC_LINK ||
				(int)objLocalInterfaceCOM2.Protocol == (int)eSelectableProtocol.MODBUS_SERVER_SERIAL_COM1_COM2 ||
				(int)objLocalInterfaceCOM2.Protocol == (int)eSelectableProtocol.MODBUS_SERVER_SERIAL_COM3 ||
				(int)objLocalInterfaceCOM2.Protocol == (int)eSelectableProtocol.MODBUS_SERVER_WEB_API ||
				objLocalInterfaceCOM3.Protocol == eSelectableProtocol.PLC_LINK ||
				(int)objLocalInterfaceCOM3.Protocol == (int)eSelectableProtocol.MODBUS_SERVER_SERIAL_COM1_COM2 ||
				(int)objLocalInterfaceCOM3.Protocol == (int)eSelectableProtocol.MODBUS_SERVER_SERIAL_COM3 ||
				(int)objLocalInterfaceCOM3.Protocol == (int)eSelectableProtocol.MODBUS_SERVER_WEB_API)
			{
				// COM3 is checked only when the OI type enables it. A server-type protocol on COM3
				// alone passes the outer test but gives no error when COM3 is disabled.
				eSelectableProtocol[] alternatives = CurrentOITypeHelper.Instance.CurrentOIType.IsCOM3Enable() ? 
					                                    new eSelectableProtocol[] { objLocalInterfaceCOM1.Protocol, objLocalInterfaceCOM2.Protocol, objLocalInterfaceCOM3.Protocol } :
					                                    new eSelectableProtocol[] { objLocalInterfaceCOM1.Protocol, objLocalInterfaceCOM2.Protocol};
				// Every listed COM protocol is mapped, not only the server-type ones. The loop
				// stops at the first one backed by an Ethernet driver.
				for (int i = 0; i < alternatives.Length; i++)
				{
					eExternalDeviceCommunication tempExternalDeviceComm = GetCmbBxExternalDeviceCommForInterfaceTab(alternatives[i]);
					if (IsEtherNetworkProtocol(tempExternalDeviceComm))
					{
						string sErrMsg = string.Empty;

						if (CurrentOITypeHelper.Instance.CurrentOIType.IsCOMInterface())
						{
							if (!CurrentOITypeHelper.Instance.CurrentOIType.IsCOM3Enable())
							{
								sErrMsg = string.Format(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_INVALID_COM_INTERFACE_CONFIGURATION_ERRORMSG_50"), tempCommunicationDriverCDCList[(int)tempExternalDeviceComm - 1].Protocol, Helper.GetProtocolString(alternatives[i]));
							}
							else
							{
								sErrMsg = string.Format(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_INVALID_COM_INTERFACE_CONFIGURATION_ERRORMSG_COM3_50"), tempCommunicationDriverCDCList[(int)tempExternalDeviceComm - 1].Protocol, Helper.GetProtocolString(alternatives[i]));
							}
						}
						else if (CurrentOITypeHelper.Instance.CurrentOIType.IsCOMInvalid())
						{
							sErrMsg = string.Format(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_INVALID_INTERFACE_CONFIGURATION_3_ERRORMSG_50"), tempCommunicationDriverCDCList[(int)tempExternalDeviceComm - 1].Protocol, Helper.GetProtocolString(alternatives[i]), WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_INTERFACE_COM_NAME"));
						}
						else
						{
							sErrMsg = string.Format(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_INVALID_INTERFACE_CONFIGURATION_3_ERRORMSG_50"), tempCommunicationDriverCDCList[(int)tempExternalDeviceComm - 1].Protocol, Helper.GetProtocolString(alternatives[i]), WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_INTERFACE_SERIAL_NAME"));
						}

						projectSettingDialog.tabScreenProperties.SelectedTab = projectSettingDialog.tabCommInterface;
						MessageBox.Show(sErrMsg, projectSettingDialog.tabCommInterface.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
						projectSettingDialog.lstInterfaceCofigList.Focus();
						valid = true;
						break;
					}
				}
			}

			return valid;
		}

		/// <summary>
		/// Reverse of the previous check. Returns true after reporting the first Ethernet interface
		/// whose PLC link or Modbus server protocol is linked to a serial driver; the switch skips
		/// all other protocols.
		/// </summary>
		bool ErrorCheckForInvalidInterfaceConfiguration4()
		{
			bool valid = false;

			for (int q = 0; q < objLocalEthernetProtocolInterface.Count; q++)
			{
				eSelectableProtocol serialInterfaceSelectedItem = objLocalEthernetProtocolInterface[q].Protocol;
				switch (serialInterfaceSelectedItem)
				{
					case eSelectableProtocol.PLC_LINK:
					case eSelectableProtocol.MODBUS_SERVER_SERIAL_COM1_COM2:
					case eSelectableProtocol.MODBUS_SERVER_SERIAL_COM3:
					case eSelectableProtocol.MODBUS_SERVER_WEB_API:
						eExternalDeviceCommunication tempExternalDeviceComm = GetCmbBxExternalDeviceCommForInterfaceTab(serialInterfaceSelectedItem);
						if (IsSerialProtocol(tempExternalDeviceComm))
						{
							string sErrMsg = string.Format(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_INVALID_INTERFACE_CONFIGURATION_4_ERRORMSG_50"), tempCommunicationDriverCDCList[(int)tempExternalDeviceComm - 1].Protocol, Helper.GetProtocolString(serialInterfaceSelectedItem));
							projectSettingDialog.tabScreenProperties.SelectedTab = projectSettingDialog.tabCommInterface;
							MessageBox.Show(sErrMsg, projectSettingDialog.tabCommInterface.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
							projectSettingDialog.lstInterfaceCofigList.Focus();
							valid = true;
						}
						break;
				}
				// Stops scanning after the first error so only one message box appears.
				if (true == valid)
					break;
			}

			return valid;
		}

		/// <summary>
		/// True only when the link is enabled, its driver slot has a protocol name and the database
		/// reports an Ethernet interface type. Otherwise it returns false.
		/// </summary>
		bool IsEtherNetworkProtocol(eExternalDeviceCommunication tempExternalDeviceComm)
		{
			bool bNetworkProtocol = false;
			if (tempExternalDeviceComm != eExternalDeviceCommunication.DISABLED)
			{
				if (!string.IsNullOrEmpty(tempCommunicationDriverCDCList[(int)tempExternalDeviceComm - 1].Protocol))
				{
					if (ConfigurationDataBase.Default.OItypeData.QueryInterfaceType(tempCommunicationDriverCDCList[(int)tempExternalDeviceComm - 1].Protocol) == (byte)InterfaceType.eEthernet)
					{
						bNetworkProtocol = true;
					}
					else
					{
						bNetworkProtocol = false;
					}
				}
			}
			return bNetworkProtocol;
		}

		/// <summary>
		/// True when the linked driver's interface type is serial, serial equipment manager or CIP.
		/// Disabled links and empty driver slots give false.
		/// </summary>
		bool IsSerialProtocol(eExternalDeviceCommunication tempExternalDeviceComm)
		{
			byte bInterfaceType = 0xFF;
			bool valid = false;
			if (tempExternalDeviceComm != eExternalDeviceCommunication.DISABLED)
			{
				if (!string.IsNullOrEmpty(tempCommunicationDriverCDCList[(int)tempExternalDeviceComm - 1].Protocol))
				{
					bInterfaceType = ConfigurationDataBase.Default.OItypeData.QueryInterfaceType(tempCommunicationDriverCDCList[(int)tempExternalDeviceComm - 1].Protocol);
					if (bInterfaceType == (byte)InterfaceType.eSerial || 
						bInterfaceType == (byte)InterfaceType.eSerialEquipmentManager || 
					    bInterfaceType == (byte)InterfaceType.eCIP)
					{
						valid = true;
					}
					else
					{
						valid = false;
					}
				}
			}
			return valid;
		}

		/// <summary>
		/// Rebuilds every symbol in the NV3 symbol table with its type converted for tag-file
		/// saving, then adds the rebuilt set back through AddRange. Each original symbol's
		/// SymbolType is changed in place first, so the new symbol is built with the converted
		/// type.
		/// </summary>
		void UpdateSymbolTableInformation()
		{
			SymbolTable symbolTable = new SymbolTable(0);
			ISymbol symbol;
			foreach (TagManager.NV3Symbol tempSymbol in WNVManager.Default.NV3SymbolTable.GetSymbolList())
			{
				tempSymbol.SymbolType = NV3HelperFunctions.GetProgramFileForTagFileSaving(tempSymbol.SymbolType);

				symbol = new TagManager.NV3Symbol(tempSymbol.TagName, tempSymbol.GetComment(), tempSymbol.GetAllocationNumber(), true, tempSymbol.DeviceCDC, tempSymbol.SymbolType);
				symbolTable.Add(symbol);
				// The DEVICE operand type is set on the new symbol after it has been added to the
				// temporary table.
				symbol.SetSymbolType(EnumOperandFieldType.DEVICE);
			}

			WNVManager.Default.NV3SymbolTable.AddRange(symbolTable.GetSymbolList());
		}

		/// <summary>
		/// Refreshes cross-reference data, then deletes the tag and cross-reference files of each
		/// external device whose driver protocol changed or became none. Old and new entries are
		/// paired by position, not by key. The new map must therefore hold at least as many entries
		/// as the old one, in the same order.
		/// </summary>
		void CheckExternalDeviceSettingsForModifiedDriverAndUpdateTagFiles(string projectName, string tempFolderParth, Dictionary<string, CommunicationDriverCDC> oldMapOfExternalDeviceNameAndProtocol, Dictionary<string, CommunicationDriverCDC> newMapOfExternalDeviceNameAndProtocol)
		{
			// Update Cross Reference information
			WNVManager.Default.CreateCrossReferenceInformation();

			int index = 0;
			string externalDeviceName = string.Empty;
			string tagFileName = string.Empty;
			string xrefFileName = string.Empty;
			// A null driver becomes an empty protocol, so "none" compares as an empty string.
			string[] newExternalDeviceProtocolList = newMapOfExternalDeviceNameAndProtocol.Values.Select(cdc => cdc == null ? string.Empty : cdc.Protocol).ToArray();
			foreach (KeyValuePair<string, CommunicationDriverCDC> oldExDevConfigEntry in oldMapOfExternalDeviceNameAndProtocol)
			{
				// File names come from the position. With project "P" and index 1 the files are
				// "P.External Device1.tag" and "P.External Device1.XRF".
				externalDeviceName = "External Device" + index.ToString();
				tagFileName = string.Format("{0}.{1}{2}", projectName, externalDeviceName, ".tag");
				xrefFileName = string.Format("{0}.{1}{2}", projectName, externalDeviceName, ".XRF");
				// Files are kept only when the old driver exists and its protocol equals the new
				// one and is not empty. A null old driver, or any change, leads to deletion. For
				// example, old "A" and new "B" deletes the files, while old "A" and new "A" keeps
				// them.
				if (oldExDevConfigEntry.Value != null && newExternalDeviceProtocolList[index] == oldExDevConfigEntry.Value.Protocol)
				{
					if (newExternalDeviceProtocolList[index] == string.Empty)
					{
						// When it is changed to none, the .TAG file should be deleted
						DeleteTagAndCrossReferenceFiles(tempFolderParth, tagFileName, xrefFileName);
					}
					// The index must advance on every path, or later entries would be paired with
					// the wrong new protocol.
					index++;
					continue;
				}
				DeleteTagAndCrossReferenceFiles(tempFolderParth, tagFileName, xrefFileName);
				index++;
			}
		}

		/// <summary>
		/// Joins folder and file name with the platform separator, then deletes each file only if
		/// it exists. A missing file is therefore not an error, and one file can be deleted without
		/// the other.
		/// </summary>
		void DeleteTagAndCrossReferenceFiles(string tempFolderParth, string tagFileName, string xrefFileName)
		{
			tagFileName = string.Format("{0}{1}{2}", tempFolderParth , Path.DirectorySeparatorChar , tagFileName);
			xrefFileName = string.Format("{0}{1}{2}", tempFolderParth , Path.DirectorySeparatorChar , xrefFileName);
			if (File.Exists(tagFileName))
				File.Delete(tagFileName);
			if (File.Exists(xrefFileName))
				File.Delete(xrefFileName);
		}

		/// <summary>
		/// Copies the compatibility checkboxes into the project settings as E_CHECKED or
		/// E_UNCHECKED. Three of them also update process-wide state at once: the script handler's
		/// logical-as-bit flag and the two code-page substitution flags.
		/// </summary>
		void UpdateValueInCompatibleTab()
		{
			projectSettingCDC.Calculate16bit = projectSettingDialog.chkCalculate16Bit.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
			projectSettingCDC.HandleLogicalOperations = projectSettingDialog.chkHandleLogicOptions.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
			// This is derived from the value just stored, so it must stay after the line above.
			ScriptHandler.Instance.IsLogicalAsBit = (projectSettingCDC.HandleLogicalOperations == eCheckState.E_CHECKED);
            projectSettingCDC.UseTheSameOILinkCommunication = projectSettingDialog.chkUseTheSameOILinkCommunication.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
			projectSettingCDC.ExpandDisplayAreaForPartsOnTop = projectSettingDialog.chkExpandDisplayAreaForPartOnTop.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
			projectSettingCDC.AlignTheTextArea = projectSettingDialog.chkAlignTheTextArea.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
			projectSettingCDC.WriteNULLAsEndWhenDigitsMax = projectSettingDialog.chkWriteNullAsEndWhenDigitsMax.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
			projectSettingCDC.ShowProcessingError = projectSettingDialog.chkOnShowProcessError.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
			projectSettingCDC.UseWindows1258ForVietnamese = projectSettingDialog.chkUseWindows1258ForVietnamese.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
			GlobalFunctions.IsUseWindows1258InsteadOfVietnameseUTF8 = projectSettingDialog.chkUseWindows1258ForVietnamese.Checked;
			projectSettingCDC.UseWindows1252ForANSI = projectSettingDialog.chkUseWindows1252ForANSI.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
			GlobalFunctions.IsUseWindows1252InsteadOfANSI = projectSettingDialog.chkUseWindows1252ForANSI.Checked;

			projectSettingCDC.KeepWinFontLeft = projectSettingDialog.chkTXTManaAlign.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
			projectSettingCDC.CompatibleWithHG1B = projectSettingDialog.chkCompatibleWithHG1B.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
			projectSettingCDC.DivideFloatingData = projectSettingDialog.chkDivideFloatingData.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
			projectSettingCDC.IgnoreLFCode = projectSettingDialog.chkIgnoreLFCode.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
			projectSettingCDC.ConvertNullCode = projectSettingDialog.chkConvertNullCode.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
			projectSettingCDC.KeepTimerStatus = projectSettingDialog.chkKeepTimerStatus.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
			projectSettingCDC.InsertBlankForCSV = projectSettingDialog.chkInsertBlankRowForCSVFile.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

			//Check if the target OIType supports "chkTranFilesToSubfoDirAftCreSubfoDir" checkbox
			if (CurrentOITypeHelper.Instance.CurrentOIType.IsTranFilesToSubfoDirAftCreSubfoDirSupport())
			{
				// OI types without this option leave the stored value unchanged.
				projectSettingCDC.TranFilesToSubfoDirAftCreSubfoDir = projectSettingDialog.chkTranFilesToSubfoDirAftCreSubfoDir.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
			}
		}

		/// <summary>
		/// Copies the sub-host tab into the project's extended host communication data:
		/// station-number monitor settings, protocol name and codes, and the 64 device addresses of
		/// the LLR grid. The combo's selected index also indexes three parallel lists in the host
		/// info data, so the combo order must match those lists.
		/// </summary>
		void SetSubHostCommDatainCDC()
		{
			int selectedIndex = this.subHostTabControl.cmbProtocol.SelectedIndex;
			if (subHostTabItem.Visible)
			{
				//To update protocol name when switching between modbus master and modbus server
				projectSettingCDC.ExtendHostCommunicationCDC.ProtocolName = this.subHostTabControl.ExtendHostCommunicationCDC.ProtocolName;
			}
			else
			{
				projectSettingCDC.ExtendHostCommunicationCDC.ProtocolName = string.Empty;
			}

			// The all-station check state is read from its checkbox into the tab's data and then
			// copied. The each-station state is copied as the tab's data already holds it.
			this.subHostTabControl.ExtendHostCommunicationCDC.MonitorOfAllStationNoCheckState = subHostTabControl.chkAllStationNo.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
			projectSettingCDC.ExtendHostCommunicationCDC.MonitorOfAllStationNoCheckState = subHostTabControl.ExtendHostCommunicationCDC.MonitorOfAllStationNoCheckState;
			// The device is registered as a symbol before its address is stored.
			WNVManager.Default.CheckAndAddNewSymbolForCDCDevice(subHostTabControl.ExtendHostCommunicationCDC.MonitorOfAllStationNo);
			projectSettingCDC.ExtendHostCommunicationCDC.MonitorOfAllStationNo = subHostTabControl.ExtendHostCommunicationCDC.MonitorOfAllStationNo;

			projectSettingCDC.ExtendHostCommunicationCDC.MonitorOfEachStationNoCheckState = subHostTabControl.ExtendHostCommunicationCDC.MonitorOfEachStationNoCheckState;
			WNVManager.Default.CheckAndAddNewSymbolForCDCDevice(subHostTabControl.ExtendHostCommunicationCDC.MonitorOfEachStationNo);
			projectSettingCDC.ExtendHostCommunicationCDC.MonitorOfEachStationNo = subHostTabControl.ExtendHostCommunicationCDC.MonitorOfEachStationNo;

			projectSettingCDC.ExtendHostCommunicationCDC.KeepRunningWithSkipingStationNoCheckState = subHostTabControl.ExtendHostCommunicationCDC.KeepRunningWithSkipingStationNoCheckState;
			projectSettingCDC.ExtendHostCommunicationCDC.ProtocolName = this.subHostTabControl.cmbProtocol.SelectedItem.ToString();

			// Parse throws if a list entry is not a number in range, for example a Manufacture
			// value above 255.
			projectSettingCDC.ExtendHostCommunicationCDC.HostCommType = Int32.Parse(ConfigurationDataBase.Default.HostInfoData.HostCommTypeItemList[selectedIndex]);
			projectSettingCDC.ExtendHostCommunicationCDC.Manufacture = Byte.Parse(ConfigurationDataBase.Default.HostInfoData.ManufactureItemList[selectedIndex]);
			projectSettingCDC.ExtendHostCommunicationCDC.Protocol2 = Byte.Parse(ConfigurationDataBase.Default.HostInfoData.Protocol2ItemList[selectedIndex]);
			//To Clear and then add
			projectSettingCDC.ExtendHostCommunicationCDC.ArrDeviceAddress.Clear();
			// Any index other than MODBUS_MASTER's value is treated as Modbus server.
			projectSettingCDC.ExtendHostCommunicationCDC.ProtocolNameEnum = this.subHostTabControl.cmbProtocol.SelectedIndex == (int)eProtocolName.MODBUS_MASTER? eProtocolName.MODBUS_MASTER : eProtocolName.MODBUS_SERVER;
			string tempLLRValue = string.Empty;
			// The list was cleared above, so it ends with exactly 64 entries. The grid must have
			// at least 64 rows with non-null values in column 1. Every dash becomes a dot, so
			// "1-2" is stored as "1.2".
			for (int iRow = 0; iRow < 64; iRow++)
			{	
				tempLLRValue = subHostTabControl.LLRDataGridView[1, iRow].Value.ToString();
				if (tempLLRValue.Contains("-"))
				{
					tempLLRValue = tempLLRValue.Replace("-", ".");
				}

                projectSettingCDC.ExtendHostCommunicationCDC.ArrDeviceAddress.Add(tempLLRValue);
			}
		}

		/// <summary>
		/// Checks the all-station and each-station monitor device fields and stores their converted
		/// addresses in the tab's data. Returns false after showing one error. A field may be empty
		/// only when no COM uses sub-host communication. The each-station field is checked only
		/// when its checkbox is ticked; otherwise its stored value is left as it was.
		/// </summary>
		bool ValidateSubHostCommunicationData(bool isValid)
		{
			//validate "All Station No. Monitor"
			string errorMessage = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DEVICE_INVALID_50");
			// When no COM uses sub-host and the field is empty, the monitor is cleared. A
			// non-empty field is still checked even without sub-host.
			if (!objLocalInterfaceCOM1.Protocol.Equals(eSelectableProtocol.SUB_HOST_COMMUNICATION)
				&& !objLocalInterfaceCOM2.Protocol.Equals(eSelectableProtocol.SUB_HOST_COMMUNICATION)
				&& !objLocalInterfaceCOM3.Protocol.Equals(eSelectableProtocol.SUB_HOST_COMMUNICATION)
				&& string.IsNullOrEmpty(subHostTabControl.txtAllStationNo.Text))
			{
				isValid = true;
				subHostTabControl.ExtendHostCommunicationCDC.MonitorOfAllStationNo = string.Empty;
			}
			else if (NV3HelperFunctions.ValidateSelectedDeviceNameForInvalidCase(subHostTabControl.txtAllStationNo, "WORD_RW", ref errorMessage, true))
			{
				// The text is converted to a CDC device address before it is stored.
				subHostTabControl.ExtendHostCommunicationCDC.MonitorOfAllStationNo = NV3HelperFunctions.GetDeviceAddressForCDCValues(subHostTabControl.txtAllStationNo.Text);
				isValid = true;
			}
			else
			{
				isValid = ErrorMessageForSubhostCommunication(isValid, errorMessage, subHostTabControl.txtAllStationNo);
			}

			// The each-station field is checked only after the all-station field passes, so at
			// most one error is shown.
			if (isValid)
			{
				//validate "Each Station No. Monitor"
				if (!objLocalInterfaceCOM1.Protocol.Equals(eSelectableProtocol.SUB_HOST_COMMUNICATION)
					&& !objLocalInterfaceCOM2.Protocol.Equals(eSelectableProtocol.SUB_HOST_COMMUNICATION)
					&& !objLocalInterfaceCOM3.Protocol.Equals(eSelectableProtocol.SUB_HOST_COMMUNICATION)
					&& string.IsNullOrEmpty(subHostTabControl.txtEachStationNo.Text))
				{
					isValid = true;
					subHostTabControl.ExtendHostCommunicationCDC.MonitorOfEachStationNo = string.Empty;
				}
				else if (subHostTabControl.chkEachStationNo.Checked)
				{
					if (NV3HelperFunctions.ValidateSelectedDeviceNameForInvalidCase(subHostTabControl.txtEachStationNo, "WORD_RW", ref errorMessage, true))
					{
						subHostTabControl.ExtendHostCommunicationCDC.MonitorOfEachStationNo =
							NV3HelperFunctions.GetDeviceAddressForCDCValues(subHostTabControl.txtEachStationNo.Text);
						isValid = true;
					}
					else
					{
						isValid = ErrorMessageForSubhostCommunication(isValid, errorMessage, subHostTabControl.txtEachStationNo);
					}
				}
			}

			return isValid;
		}

		/// <summary>
		/// Always returns false, after switching to the sub-host tab, focusing the faulty text box
		/// and showing the message under a fixed caption.
		/// </summary>
		private bool ErrorMessageForSubhostCommunication(bool isValid, string errorMessage, TextBox textBox)
		{
			isValid = false;

			projectSettingDialog.tabScreenProperties.SelectedTab = subHostTabItem;
			textBox.Focus();
			MessageBox.Show(errorMessage, "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);

			return isValid;
		}
	}
}
