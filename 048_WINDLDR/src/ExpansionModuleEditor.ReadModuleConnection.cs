/*
 * Reads the expansion module layout from a connected controller and rebuilds the editor's module
 * lists from it, alongside preview, system-software update, clipboard, help, panel and drag
 * handlers. The read button opens the link, checks the controller model, reads a series of special
 * D registers into byte lists, and condenses them into module IDs, an interface list, HMI and
 * cartridge flags and cartridge names. After the user confirms, GenerateModuleListFromModuleIDs
 * clears the current configuration and inserts modules, connection modules and booster modules at
 * computed positions. It then pushes the result into objFAS and marks the editor modified. The
 * connection is closed in the finally block only for failures inside the try; earlier exits close
 * it themselves.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DialogManager;
using WindLDR.Globals.Enums;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.DataClasses.Online;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Objects;
using WindLDR.PLCCommunication;
using WindLDR.CommunicationManager;
using DevComponents.AdvTree;
using System.Drawing;

namespace WINDLDR
{
	public partial class ExpansionModuleEditor : CommonClasses.LDRDocument
	{
		#region Class shared methods

		#region Some events on the Button clicked
		/// <summary>
		/// Reads every special register first and changes nothing until all reads are done and the
		/// user has confirmed replacement. Any exception in the read or rebuild shows a generic
		/// error and refreshes the display instead of leaving a half-built view.
		/// </summary>
		private void btnReadModuleConn_Click(object sender, System.EventArgs e)
		{
			IConnectionManager connectionManager = new ConnectionManager();
			// The connection object for the selected type may be null or its port closed. In that
			// case no open is attempted here and the flow goes straight on to the protocol
			// handshake.
			IConnection connection      = connectionManager.GetConnection(GlobalObjects.CommSettings.SelectedConnectionType);
			if (connection != null && connection.IsPortOpen)
			{
				if (connection.GetConnectionStatus == ConnectionStatus.DisConnected)
				{
					// Open(true) failing aborts before any PLC traffic. Nothing has been opened
					// yet, so there is nothing to close.
					if (!connection.Open(true))
					{
                        		return;
                    			}
				}
			}			
			IProtocol communicationManager = connectionManager.GetProtocol(GlobalFunctions.PLCType);
			// The protocol handshake must succeed before any register read; a false result ends
			// the click with no message.
			if (false == communicationManager.MakeConnectionWithPLC())
			{
                		return;
            		}
            		// Operating-status buffer sized by rowSmallHeight. A zero return from the
            		// status read is treated as failure, and the connection is closed here because
            		// this point lies outside the try/finally.
            		byte[] t = new byte[rowSmallHeight];
            		if (0 == communicationManager.ReadPLCOperatingStatusWrapper(ref t))
            		{
                		if (connection != null) connection.Close();
                		return;
		            }

			// check if read-out controller model is different the configuration screen  
			int plcTypeIndex = 3;
			// Byte 3 of the status reply is the controller's type character. Models are compared
			// by extension type code rather than by exact type, so two types sharing a code pass
			// this check.
			if (GlobalFunctions.GetPLCExtensionTypeCode(GlobalFunctions.GetEnumPLCFromPLCTypeCharacter(t[plcTypeIndex])) != GlobalFunctions.GetPLCExtensionTypeCode(GlobalFunctions.PLCType))
			{
				ShowModelSetupDifferError();
				if (connection != null) connection.Close();
				return;
			}            
			try
			{
				// FlagReadSuccess becomes true if any of the IF-location, module-list or HMI reads
				// returns data. So a partly successful read still reaches the confirmation.
				bool FlagReadSuccess = false;
				bool IsHMIModuleUsed = false;
				bool IsCartridgeBaseModuleUseed =false;
				int expansionIfModuleLocation = 0;
				List<byte> readDataHold = new List<byte>();
				bool isFc6aBook = false;
				int readByteSize;

				// readByteSize and isFc6aBook are chosen together. When the PLC type is neither of
				// the two checked kinds, 252 bytes are expected and later read as two 126-byte
				// blocks, so 126 + 126 = 252 matches the size check below.
				if (GlobalFunctions.IsUnderFC6ABook(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType))
				{
					readByteSize = dummyColumnWidth;
				}
				else
				{
					readByteSize = 252;
					isFc6aBook = true;
				}					

				#region Read the expansion module configuration special DTs
				// read the expansion module IF special DT area size 2 Bytes
				IMonitorOperand operand = new MonitorOperand("D8469", InputType4_20MA);
				byte[] whole = new byte[2];
				communicationManager.ReadNBytesWrapper(operand, 2, readDataHold);
				if (0 < readDataHold.Count)
				{
					// The two bytes are swapped before BitConverter, so on a little-endian host
					// the first received byte becomes the high byte. For example, received {0x00,
					// 0x03} gives whole {0x03, 0x00}, which yields 3.
					whole[0] = readDataHold.ToArray()[1];
					whole[1] = readDataHold.ToArray()[0];
                    // 0xFFFF marks no expansion IF module. It is stored as -1, and -1 later skips
                    // the booster insertion on the master line.
                    if(whole[0] == 0xFF && whole[1] == 0xFF)
                    {
                        expansionIfModuleLocation = -1;
                    }
                    else
                    {
                    expansionIfModuleLocation = BitConverter.ToInt16(whole, 0);
                    }
					FlagReadSuccess = true;
				}

				// read the special modules Type and its data
				readDataHold = new List<byte>();
				// In this mode the list spans two register blocks, D8470 and D8533, read
				// separately and appended in order into one 252-byte buffer.
				if (isFc6aBook)
				{
					operand = new MonitorOperand("D8470", InputType4_20MA);
					List<byte> readData = new List<byte>();
					communicationManager.ReadNBytesWrapper(operand, 126, readData);
					readDataHold.AddRange(readData.ToArray());

					operand = new MonitorOperand("D8533", InputType4_20MA);
					readData = new List<byte>();
					communicationManager.ReadNBytesWrapper(operand, 126, readData);
					readDataHold.AddRange(readData.ToArray());
				}
				else
				{
					operand = new MonitorOperand("D8470", InputType4_20MA);					
					communicationManager.ReadNBytesWrapper(operand, readByteSize, readDataHold);
				}
				ExpansionList expansionList = new ExpansionList();
				// Only a read of exactly the expected length is decoded, so a short or partial
				// read leaves expansionList empty. Each 4-byte record becomes one entry; in the
				// other mode the third field is forced to 255 instead of taken from the data.
				if (readDataHold.Count == readByteSize)
				{
                    for(int i =0; i<readByteSize; i+=4)
                    {
                        if(isFc6aBook)
                        {
                            expansionList.set(readDataHold[i], readDataHold[i+1], readDataHold[i+2], readDataHold[i+3]);
                        }
                        else
                        {
                            expansionList.set(readDataHold[i], readDataHold[i+1], 255, readDataHold[i+3]);
                        }
                    }

					FlagReadSuccess = true;
				}
				//
				// Enable Extended Slave Configuration System Definition
				// Slave module data list D8596
				//
				ExpansionList interfaceList = new ExpansionList();
				// The slave data list is read only in the two-block mode. It holds 44 bytes, or 11
				// records of 4 bytes, and a record is kept only when its second byte is 44 (0x2C)
				// or 26 (0x1A). Both values are tested later when master and slave lines are
				// built.
				if (isFc6aBook) {
					operand = new MonitorOperand("D8596", InputType4_20MA);
					readDataHold = new List<byte>();
					int readSize = 44;
					communicationManager.ReadNBytesWrapper(operand, readSize, readDataHold);
					if (0 < readDataHold.Count) {
						for (int i = 0; i < readSize; i+=4) {
							// The filter is on the second byte of each record, so records with
							// other codes are dropped and later indexes in interfaceList shift
							// down accordingly.
							if (44==readDataHold[i+1] || 26==readDataHold[i+1]) {
								interfaceList.set(readDataHold[i], readDataHold[i+1], readDataHold[i+2], readDataHold[i+3]);
							}
						}
					}
				}
				
				//
				// For Expansion HMI modules
				// m8120 used expansion header information, D8120 set as '24' for HMI module installation
				//
				operand = new MonitorOperand("D8120", InputType4_20MA);
				whole = new byte[2];
				readDataHold = new List<byte>();
				communicationManager.ReadNBytesWrapper(operand, 2, readDataHold);
				if (0 < readDataHold.Count)
				{
					FlagReadSuccess = true;
					whole[0] = readDataHold.ToArray()[1];
					whole[1] = readDataHold.ToArray()[0];
					// As with D8469, the received bytes are swapped, and only the byte that
					// arrived second is compared with 0x18, which is 24.
					if (whole[0] == 0x18)
						IsHMIModuleUsed = true;
				}				

				//
				// for cartridge base module
				// 
				operand = new MonitorOperand("D8122", InputType4_20MA);
				whole = new byte[InputTypeJPT100Decimal];
				string[] cartridgeModuleType = new string[3];
				readDataHold = new List<byte>();
				communicationManager.ReadNBytesWrapper(operand, InputTypeJPT100Decimal, readDataHold);
				if (0 < readDataHold.Count)
				{
					int countHold = 0;
					// Every 4-byte record contributes its second byte as a cartridge code, and
					// countHold fills cartridgeModuleType in order. An unknown code leaves that
					// slot null.
					for (int i = 0; i < InputTypeJPT100Decimal; i += 4)
					{
						cartridgeModuleType[countHold] = GetCartridgeTypeStringFromSpecialDRValue(readDataHold[i + 1]);
						countHold++;
					}
					
					// The cartridge base flag depends only on slots 1 and 2 holding a recognised
					// cartridge. Slot 3 is passed on to the list builder but does not set this
					// flag.
					if (!GlobalFunctions.IsUnderFC6ABook(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType)) //FC6A_Book
					{
						if (!String.IsNullOrEmpty(cartridgeModuleType[0]) || !String.IsNullOrEmpty(cartridgeModuleType[1]))
							IsCartridgeBaseModuleUseed = true;
					}
				}
				#endregion
					
				if (FlagReadSuccess)
				{					
					// Too many communication modules aborts the whole read after the checker has
					// reported it. Because this is inside try, finally still closes the
					// connection.
					if (!CheckForNumberOfCommunicationModules(expansionList, true))
					{						
						return;
					}					

					string finalMessage = resourceManager.GetMLString("MODULE_CONFIGURATION_CONFIRM_REPLACE_0", "Existing modules are replaced and the settings will be lost. OK to continue?");
					if (DialogResult.Yes == MessageBox.Show(finalMessage, MsgBoxTitleName, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
					{
						// The order matters: the list is rebuilt, then validated with message
						// boxes enabled, then redrawn with no selection (-1), and finally the CPU
						// module on the CPU line is selected so the parameter pane shows it.
						GenerateModuleListFromModuleIDs(expansionList, expansionIfModuleLocation, IsHMIModuleUsed, IsCartridgeBaseModuleUseed, cartridgeModuleType, interfaceList);
						string errorMessage = string.Empty;
						CheckListOfConfiguredModules(ENABLE_SHOW_MSG_BOX, out errorMessage);
						UpdateModuleConfigurationDisplay(-1);
						configurationPanel[ConfPanelLineCPU].SetSelectModule(GetCPUPanelIndex());										
						ShowParameterDataForSelectedModule(ConfPanelLineCPU, GetCPUPanelIndex());
						panelEx4.AutoScrollPosition = new Point(0, 0);
					}
				}
			}
			catch
			{
				// The error path redraws the display and tries to restore the previous row
				// selection. A failure during that restore is only written to the error log, so
				// the user sees a single message box.
				MessageBox.Show(resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_MESSAGE_17", "An error occured while reading Module Configuration."), MsgBoxTitleName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				UpdateModuleConfigurationDisplay(-1);
				try {
					configurationPanel[ConfPanelLineCPU].SetSelectModule(GetCPUPanelIndex());
					int ret = ConversionFromRowNumToModuleLine(_mlp_selectRow);
					if (ret != NON_SELECTED ) 
						ShowParameterDataForSelectedModule(ret, configurationPanel[ret].GetModuleSelectIndex());					
					panelEx4.AutoScrollPosition = new Point(0, 0);
				} catch (Exception ex) {
					// There is no selected module or and error has occured
					CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(
						new CommonClasses.DataClasses.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception)
					);
				}
			}
			finally
			{
				// The close runs on success, on a declined confirmation, on the
				// communication-module check failing, and after the catch block.
				if ( connection != null )  connection.Close();			
			}
		}
		

		private void btnPreview_Click(object sender, System.EventArgs e)
		{
			// Shows the preview modally with the current CPU name, module lines and cartridges;
			// using disposes the form once the dialog closes.
			using( ExpansionModuleEditorPreview expansionModulePreview = new ExpansionModuleEditorPreview(GetDetailedCPUName(),listOfConfiguredModules,this.listOfConfiguredCartriges) )
			{
				expansionModulePreview.ShowDialog();
			}
		}

		/// <summary>
		/// Maps the byte taken from a cartridge register record to a cartridge model name. Unlisted
		/// codes, such as 0x04, 0x05 and 0x08, return null, and callers read null as an empty slot.
		/// </summary>
		private string GetCartridgeTypeStringFromSpecialDRValue(byte byteCode)
		{
			string cartridgeType;

			switch (byteCode)
			{
				case 0x00:
					cartridgeType = "FC6A-PJ2A";
					break;
				case 0x01:
					cartridgeType = "FC6A-PK2AV";
					break;
				case 0x02:
					cartridgeType = "FC6A-PK2AW";
					break;
				case 0x03:
					cartridgeType = "FC6A-PJ2CP";
					break;
				case 0x06:
					cartridgeType = "FC6A-PC1";
					break;
				case 0x07:
					cartridgeType = "FC6A-PC3";
					break;
				case 0x0c:
					cartridgeType = "FC6A-PC4";
					break;
				case 0x09:
					cartridgeType = "FC6A-PTS4";
					break;
				case 0x0a:
					cartridgeType = "FC6A-PN4";
					break;
				case 0x0b:
					cartridgeType = "FC6A-PMS4";
					break;
				default:
					cartridgeType = null;
					break;
			}

			return cartridgeType;
		}

		/// <summary>
		/// Replaces the editor's configuration with modules derived from the read data. Insertion
		/// order matters, because the later master and booster positions are indexes into lines
		/// that already hold the CPU, cartridge base and modules. If no row is currently selected,
		/// it returns before clearing anything, so the existing configuration stays as it was.
		/// </summary>
		private void GenerateModuleListFromModuleIDs(ExpansionList moduleList, int expansionIfModuleLocation, bool isHMIModuleUsed, bool isCartridgeBaseModuleUseed, string[] cartridgeList, ExpansionList interfaceList)
		{	
			if (ConversionFromRowNumToModuleLine(_mlp_selectRow) == NON_SELECTED)
				return;

			// Clearing the ladder's copy before InitializeModuleConfigurationList means the
			// rebuilt lists start from the editor's defaults rather than the previously saved
			// layout.
			ladder.FC6AExpansionModulesInfo = null;//Clear FC6AExpansionModulesInfo
			InitializeModuleConfigurationList();

			// The HMI module replaces entry 0 of the CPU line rather than being inserted, so that
			// line's length is unchanged.
			if (isHMIModuleUsed)
				listOfConfiguredModules[ConfPanelLineCPU][0] = new FC6AHMIModule("FC6A-PH1");

			// The cartridge base is inserted at the CPU module's index, which pushes the CPU one
			// place right. This one-place shift is the masterShift and boosterShift used below.
			if (isCartridgeBaseModuleUseed)
				listOfConfiguredModules[ConfPanelLineCPU].Insert(this.fc6aExpansionModulesInfo.GetCPUModuleIndex(),new FC6ACartridgeBaseModule("FC6A-HPH1"));

			if (interfaceList.ID.Count > 0) {
				// Entry 0 is skipped because it describes the master side. Each slave entry i with
				// ID 0x1A appends a new line and adds the FC6A-EXM1S4 connection module to line i,
				// the same index as the interface entry, and the FAS slave record uses that same
				// number.
				for (int i = 1; i < interfaceList.ID.Count; i++) {
					if (interfaceList.ID[i] == 0x1A) {
						_mlp_moduleLineNum++;
						listOfConfiguredModules.Add(new List<IFC6AExpansionModule>());
						listOfConfiguredModules[i].Add(new FC6AConnectionModule("FC6A-EXM1S4"));
						if (objFAS is FAS_FC6A_Book) {
							((FAS_FC6A_Book)objFAS).SetExternalSlaveModule(i, "FC6A-EXM1S4");
						}
					}
				}
			}
			// Copy Modbus information to FAS
			objFAS.CommunicationModuleGetFromFAS(ladder.GetModbusInfo());

			int line, location;
			for (int i = 0; i < moduleList.ID.Count; i++) {
				int modCompLineNum = ConfPanelLineCPU;
				// Without interface entries every module goes onto the CPU line. With them, each
				// module's Location is split into a line number so that modules land on their
				// slave lines.
				if (interfaceList.ID.Count > 0) {
					ExpansionList.getLocation(moduleList.Location[i], out line, out location);
					modCompLineNum = line;
				}
				switch (moduleList.ID[i])
				{
					case 0x00:      //FC6A-N16B4);
						// Each recognised ID adds its model with a fresh zero-filled 128-byte
						// parameter block, so read-out modules start from default settings. IDs
						// not in the switch are skipped silently.
						byte[] nonWriteableByte = new byte[128]; // 128 byte
						AddInsertDigitalModuleConfigData(-1,
							new Node() { Text = "FC6A-N16B4", Tag = DigitalIOModule, Name = "FC6A-N16B4" },
							nonWriteableByte, modCompLineNum, true);
						break;
					case 0x01:      //FC6A-R164);
						nonWriteableByte = new byte[128]; // 128 byte
						AddInsertDigitalModuleConfigData(-1,
							new Node() { Text = "FC6A-R164", Tag = DigitalIOModule, Name = "FC6A-R164" },
							nonWriteableByte, modCompLineNum, true);
						break;
					case 0x02:      //FC6A-N32B3);
						nonWriteableByte = new byte[128]; // 128 byte
						AddInsertDigitalModuleConfigData(-1,
							new Node() { Text = "FC6A-N32B3", Tag = DigitalIOModule, Name = "FC6A-N32B3" },
							nonWriteableByte, modCompLineNum, true);
						break;
					case 0x03:      //FC6A-T32P3);
						nonWriteableByte = new byte[128]; // 128 byte
						AddInsertDigitalModuleConfigData(-1,
							new Node() { Text = "FC6A-T32P3", Tag = DigitalIOModule, Name = "FC6A-T32P3" },
							nonWriteableByte, modCompLineNum, true);
						break;
					case 0x04:      //FC6A-N08B4);
						nonWriteableByte = new byte[128]; // 128 byte
						AddInsertDigitalModuleConfigData(-1,
							new Node() { Text = "FC6A-N08B4", Tag = DigitalIOModule, Name = "FC6A-N08B4" },
							nonWriteableByte, modCompLineNum, true);
						break;
					case 0x05:      //FC6A-T08P4);
						nonWriteableByte = new byte[128]; // 128 byte
						AddInsertDigitalModuleConfigData(-1,
							new Node() { Text = "FC6A-T08P4", Tag = DigitalIOModule, Name = "FC6A-T08P4" },
							nonWriteableByte, modCompLineNum, true);
						break;
					case 0x06:      //FC6A-M08BR4);
						nonWriteableByte = new byte[128]; // 128 byte
						AddInsertDigitalModuleConfigData(-1,
							new Node() { Text = "FC6A-M08BR4", Tag = DigitalIOModule, Name = "FC6A-M08BR4" },
							nonWriteableByte, modCompLineNum, true);
						break;
					case 0x07:      //FC6A-M24BR4);
						nonWriteableByte = new byte[128]; // 128 byte
						AddInsertDigitalModuleConfigData(-1,
							new Node() { Text = "FC6A-M24BR4", Tag = DigitalIOModule, Name = "FC6A-M24BR4" },
							nonWriteableByte, modCompLineNum, true);
						break;
					case 0x20:      //FC6A-J2C4);
						nonWriteableByte = new byte[128];
						AddInsertAnalogModuleConfigData(-1,
							new Node() { Text = "FC6A-J2C4", Tag = AnalogIOModule, Name = "FC6A-J2C4" },
							nonWriteableByte, modCompLineNum, true);
						break;
					case 0x21:      //FC6A-J4A4);
						nonWriteableByte = new byte[128];
						AddInsertAnalogModuleConfigData(-1,
							new Node() { Text = "FC6A-J4A4", Tag = AnalogIOModule, Name = "FC6A-J4A4" },
							nonWriteableByte, modCompLineNum, true);
						break;
					case 0x22:      //FC6A-J8A4);
						nonWriteableByte = new byte[128];
						AddInsertAnalogModuleConfigData(-1,
							new Node() { Text = "FC6A-J8A4", Tag = AnalogIOModule, Name = "FC6A-J8A4" },
							nonWriteableByte, modCompLineNum, true);
						break;
					case 0x24:      //FC6A-K4A4);
						nonWriteableByte = new byte[128];
						AddInsertAnalogModuleConfigData(-1,
							new Node() { Text = "FC6A-K4A4", Tag = AnalogIOModule, Name = "FC6A-K4A4" },
							nonWriteableByte, modCompLineNum, true);
						break;
					case 0x25:      //FC6A-L06A4);
						nonWriteableByte = new byte[128];
						AddInsertAnalogModuleConfigData(-1,
							new Node() { Text = "FC6A-L06A4", Tag = AnalogIOModule, Name = "FC6A-L06A4" },
							nonWriteableByte, modCompLineNum, true);
						break;
					case 0x26:      //FC6A-L03CN4);
						nonWriteableByte = new byte[128];
						AddInsertAnalogModuleConfigData(-1,
							new Node() { Text = "FC6A-L03CN4", Tag = AnalogIOModule, Name = "FC6A-L03CN4" },
							nonWriteableByte, modCompLineNum, true);
						break;
					case 0x27:      //FC6A-J4CN4);
						nonWriteableByte = new byte[128];
						AddInsertAnalogModuleConfigData(-1,
							new Node() { Text = "FC6A-J4CN4", Tag = AnalogIOModule, Name = "FC6A-J4CN4" },
							nonWriteableByte, modCompLineNum, true);
						break;
					case 0x28:      //FC6A-J8CU4);
						nonWriteableByte = new byte[128];
						AddInsertAnalogModuleConfigData(-1,
							new Node() { Text = "FC6A-J8CU4", Tag = AnalogIOModule, Name = "FC6A-J8CU4" },
							nonWriteableByte, modCompLineNum, true);
						break;
					case 0x29:      //FC6A-F2M4);
						nonWriteableByte = new byte[128];
						AddInsertAnalogModuleConfigData(-1,
							new Node() { Text = "FC6A-F2M4", Tag = AnalogIOModule, Name = "FC6A-F2M4" },
							nonWriteableByte, modCompLineNum, true);
						break;
					case 0x2A:      //FC6A-F2MR4);
						nonWriteableByte = new byte[128];
						AddInsertAnalogModuleConfigData(-1,
							new Node() { Text = "FC6A-F2MR4", Tag = AnalogIOModule, Name = "FC6A-F2MR4" },
							nonWriteableByte, modCompLineNum, true);
						break;
					case 0x2E:
						nonWriteableByte = new byte[128];
						// The communication module takes extra arguments on top of the common
						// ones; the final true matches the flag passed to the other add calls.
						AddInsertCommunicationModuleConfigData(-1,
							new Node() { Text = "FC6A-SIF524", Tag = CommunicationModule, Name = "FC6A-SIF524" },
							nonWriteableByte, modCompLineNum, -1, true, null, null, true);
						break;
					case 0x2B:
						nonWriteableByte = new byte[128];
						AddInsertAnalogModuleConfigData(-1,
							new Node() { Text = "FC6A-J4CH4Y", Tag = AnalogIOModule, Name = "FC6A-J4CH4Y" },
							nonWriteableByte, modCompLineNum, true);
						break;
					case 0x23:
						nonWriteableByte = new byte[128];
						AddInsertAnalogModuleConfigData(-1,
							new Node() { Text = "FC6A-K2A4", Tag = AnalogIOModule, Name = "FC6A-K2A4" },
							nonWriteableByte, modCompLineNum, true);
						break;
					case 0x40:
						nonWriteableByte = new byte[128];
						AddInsertSafetyRelayModuleConfigData(-1,
							new Node() { Text = "FC6A-SAK64", Tag = SafetyRelayModule, Name = "FC6A-SAK64" },
							nonWriteableByte, modCompLineNum, true);
						break;
					default:
						break;
				}
			}

			//
			// Add Master 1E1S4 connector to the list
			//
			if (interfaceList.ID.Count > 0 && interfaceList.ID[0]==0x2C) { 
				int masterLocation = 0xF0 & interfaceList.Location[0];
				masterLocation >>= 4;
				int masterShift = 0;
				if (isCartridgeBaseModuleUseed) { masterShift = 1; } // CPU cartridge module
				int masterModulePosition = 2 + masterShift + masterLocation;
				listOfConfiguredModules[0].Insert(masterModulePosition, new FC6AConnectionModule("FC6A-EXM1M"));				
			}
			//
			// Add the booster module on the master line
			//
			if (expansionIfModuleLocation > -1)
			{
				int boosterShift = 0;
				if (isCartridgeBaseModuleUseed) { boosterShift = 1; } //CPU cartridge module
				int boosterStartLocation = 2; //CPU module + Auto bit module
				int boosterModulePosition;
				if (interfaceList.ID.Count > 0 && interfaceList.ID[0]==0x2C) {
					int masterLocation = 0xF0 & interfaceList.Location[0];
					masterLocation >>= 4;
					if (masterLocation <= expansionIfModuleLocation) {
						boosterModulePosition = boosterShift + boosterStartLocation + expansionIfModuleLocation + 1;
					} else {
						boosterModulePosition = boosterShift + boosterStartLocation + expansionIfModuleLocation;
					}
				} else {
					boosterModulePosition = boosterShift + boosterStartLocation + expansionIfModuleLocation;
				}
                
				listOfConfiguredModules[0].Insert(boosterModulePosition, new FC6ABoosterModule("FC6A-EXM24"));
			}
			//
			// Add the booster module on the slave lines
			//
			for (int i = 1; i < interfaceList.ID.Count; i++) { 
				if (interfaceList.ID[i] == 0x1A) {
					int slaveLocation = ExpansionList.getLocationOfBoosterOnSlaveLine(interfaceList.Location[i]);
					if (slaveLocation < 0) { continue; }
					slaveLocation += 1;
					listOfConfiguredModules[i].Insert(slaveLocation, new FC6ABoosterModule("FC6A-EXM24"));				
				}
			}

			// Dragging is disabled on all three cartridge slots and then re-enabled only for the
			// slots that receive a cartridge below.
			cartridgeSlot1Panel.IsEnableDrag = false;
			cartridgeSlot2Panel.IsEnableDrag = false;
			cartridgeSlot3Panel.IsEnableDrag = false;

			#region Get Cartridges
            for (int i = 0; i < 3; i++) // Maximum three cartridges
            {
                if (cartridgeList[i] != null)
                {
                    // A cartridge read for the third slot is kept only when the HMI module is
                    // present. Otherwise the slot is cleared and its FAS settings are reset using
                    // an empty model name.
                    if (i == 2 && !isHMIModuleUsed)
                    {
                        listOfConfiguredCartriges[i] = null;
                        objFAS.AnalogCartridgesSettings3 = objFAS.InitialiseDefaultCartridgeValues(string.Empty);
                    }
                    else
                    {
                        // Each kept cartridge gets a module object and default FAS settings for
                        // its model, in the settings field matching the slot index.
                        listOfConfiguredCartriges[i] = new FC6AAnalogCartridgeModule(cartridgeList[i]);

                        if (i == 0)
                        {
                            objFAS.AnalogCartridgesSettings1 = objFAS.InitialiseDefaultCartridgeValues(cartridgeList[i]);
                        }
                        else if (i == 1)
                        {
                            objFAS.AnalogCartridgesSettings2 = objFAS.InitialiseDefaultCartridgeValues(cartridgeList[i]);
                        }
                        else
                        {
                            objFAS.AnalogCartridgesSettings3 = objFAS.InitialiseDefaultCartridgeValues(cartridgeList[i]);
                        }

                        #region Enable the DragDrop (Disable one) for the initialization
                        if (i == 0)
                        {
                            cartridgeSlot1Panel.IsEnableDrag = true;
                        }
                        else if (i == 1)
                        {
                            cartridgeSlot2Panel.IsEnableDrag = true;
                        }
                        else
                        {
                            cartridgeSlot3Panel.IsEnableDrag = true;
                        }
                        #endregion
                    }
                }
            }
			#endregion
			// Copy Modbus information to FAS
			objFAS.CommunicationModuleSetToFAS(ladder.GetModbusInfo());
			// The cartridge settings are written into FAS data, expansion data is synced, and the
			// editor is flagged modified, so the read-out layout is only persisted when the
			// project is saved.
			objFAS.WriteFC6AAnalogCartridgeToFASData();

			UpdateExpanstionModuleDataToFAS();
			SetIsModifiedForExpansionModuleEditor();


		}

		/// <summary>
		/// Opens the system-software download dialog for the selected module or cartridge. Nothing
		/// happens when no line is selected, and the dialog is disposed on every exit path through
		/// the using block.
		/// </summary>
		private void btnUpdateSystemSoftware(object sender, System.EventArgs e)
		{
			using( DownloadSystemProgramDialog form = new DownloadSystemProgramDialog(ladder, true))
			{		
				int selectNodeNum = ConversionFromRowNumToModuleLine(_mlp_selectRow);
				if (selectNodeNum == NON_SELECTED )
					return;							
				int selectIndex = configurationPanel[selectNodeNum].GetModuleSelectIndex();
				// A module index of -1 with a slot set means a cartridge is selected. selectedSlot
				// is 1-based, hence the -1 index, and only Bluetooth cartridges open the dialog.
				if (selectIndex == -1 && selectedSlot != -1) // Cartridge
				{
					if (WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsBluetoothCartridge(this.listOfConfiguredCartriges[selectedSlot-1].FC6AExpansionModuleType))
					{
						form.ModuleName = this.listOfConfiguredCartriges[selectedSlot-1].FC6AExpansionModuleType;
						form.SlotNo = selectedSlot;
						form.ShowDialog();
					}
				}
				else if (EnumModuleType.BLUETOOTH
												!= form.GetModuleType(configurationPanel[selectNodeNum].GetTagName(selectIndex)))
				{
					form.ModuleName = configurationPanel[selectNodeNum].GetTagName(selectIndex);
                    // Single quotes in the module name are doubled so that the DataTable Select
                    // filter stays a valid expression. A missing name becomes an empty pattern.
                    System.Data.DataRow[] SearchDataRowAry = FC6AExpansionModuleList.Tables[0].Select("ModuleTypeNo Like '" + (form.ModuleName ?? string.Empty).Replace("'", "''") + "'");
                    if (SearchDataRowAry.Length > 0)
                    {
                        if (((FC6AExpansionModuleList.ModuleRow)(SearchDataRowAry[0])).ModuleType == ExpansionModuleEditor.DigitalIOModule && 0 < selectNodeNum)
                        {
                            return;
                        }
                        else if (((FC6AExpansionModuleList.ModuleRow)(SearchDataRowAry[0])).ModuleType == ExpansionModuleEditor.AnalogIOModule
                                    || ((FC6AExpansionModuleList.ModuleRow)(SearchDataRowAry[0])).ModuleType == ExpansionModuleEditor.ConnectionModule
                                    || ((FC6AExpansionModuleList.ModuleRow)(SearchDataRowAry[0])).ModuleType == ExpansionModuleEditor.PidModule
                                    || ((FC6AExpansionModuleList.ModuleRow)(SearchDataRowAry[0])).ModuleType == ExpansionModuleEditor.CommunicationModule ||
                                    ((FC6AExpansionModuleList.ModuleRow)(SearchDataRowAry[0])).ModuleType == ExpansionModuleEditor.DigitalIOModule)
                        {
                                form.SlotNo = configurationPanel[selectNodeNum].GetSlotNumber(selectIndex);
                                form.NodeNo = selectNodeNum;
                        }
                    }
                    // When no catalogue row matches, the dialog is still shown but without slot
                    // and node numbers.
                    form.ShowDialog();
				}
			}
		}

		private void btnPaste(object sender, System.EventArgs e)
		{
			PasteSelection();
		}

		private void btnCopy(object sender, System.EventArgs e)
		{
			CopySelection();
		}

		private void btnHelp(object sender, System.EventArgs e)
		{
			ShowHelp();
		}
		#endregion

		#region Shared private methods
		/// <summary>
		/// Gives the module palette accordion behaviour: when one panel starts expanding, every
		/// other visible panel is collapsed. Hidden panels, which belong to unsupported module
		/// groups, are left untouched.
		/// </summary>
		private void expandPanel_ExpandedChanging(object sender, DevComponents.DotNetBar.ExpandedChangeEventArgs e)
		{
			if (e.NewExpandedValue == true)
			{
				DevComponents.DotNetBar.ExpandablePanel[] panels = new DevComponents.DotNetBar.ExpandablePanel[] {
				this.exPanelDigitalIOModuleInputOnly,
				this.exPanelDigitalIOModuleOutputOnly,
				this.exPanelDigitalIOModuleIOMixed,
				this.exPanelAnalogIOModule,
				this.exPanelTemperatureModule,
				this.exPanelHMIModule,
				this.exPanelCommunicationModule,
				this.exPanelCartridgeBaseModule,
				this.exPanelExpansionModule,
				this.exPanelDigitalCartridge,
				this.exPanelAnalogCartridge,
				this.exPanelCommCartridge,
				this.exPanelSafetyRelayModule
				}; //Other expansion panels may be defined here

				foreach (DevComponents.DotNetBar.ExpandablePanel panel in panels)
				{
					if ((panel != sender) && panel.Visible)  //Check if visible to determine if the module surport current Function expansion selected
					{
						panel.Expanded = false;
					}
				}
			}
		}
		/// <summary>
		/// Any drop position other than the node's own index flags the drag as cancelled. The flag
		/// stays set until the next drag start resets it.
		/// </summary>
		private void advTree1_NodeDragFeedback(object sender, DevComponents.AdvTree.TreeDragFeedbackEventArgs e)
		{
			if (draggedNode.Index != e.InsertPosition)
				cancelDragging = true;
		}

		/// <summary>
		/// Records the node being dragged and clears the cancel flag, so the feedback handler
		/// compares positions against this node's starting index.
		/// </summary>
		private void advTree1_NodeDragStart(object sender, System.EventArgs e)
		{
			DevComponents.AdvTree.Node selectNode = (DevComponents.AdvTree.Node)sender;
			draggedNode = selectNode;
			cancelDragging = false;
		}
		#endregion

		#endregion
	}
}
