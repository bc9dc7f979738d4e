/*
 * Supplies the shared behaviour of property sheets that edit one ladder rung element: it holds the
 * element, a tag provider and a symbol table, and builds an LDRPropertyGridItem for the element in
 * its constructor. Instruction, data type, number format and port drop-downs are filled through
 * propertyInfo lists, and the current choice is written into mapPropertyValue under fixed keys
 * such as "DataType" and "PortNo". User input is checked against ranges that depend on commandID
 * and the PLC type, and each failure shows an error box and returns false. The Add…Property
 * helpers append grid properties whose display order follows call order through propertyIndex.
 */
using DevComponents.DotNetBar.Controls;
using GlobalPropertySheetManager.Control.HelperClassess;
using PropertySheetManager.GirdProperties;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses.PLCs;
using WindLDR.DialogManager;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.GlobalPropertySheetManager.Control.HelperClassess;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using WindLDR.GlobalPropertySheetManager.PropertyClassess;
using WindLDR.TagManager;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using XMLResourceManager = WindLDR.Globals.ResourceManagement.XMLResourceManager;

namespace PropertySheetManager.PropertyClassess
{
	public abstract class LDRPropertySheetBase : PropertySheetBase
	{
		/// <summary>
		/// The instruction being edited; its coil type, mnemonic, operands and data type symbol
		/// feed most of the methods below.
		/// </summary>
		protected IRungElement rungElement;

		/// <summary>
		/// Starts as a new TagProvider; both constructors replace it with the provider they are
		/// given.
		/// </summary>
		protected ITagProvider tagManager = new TagProvider();

		protected int symbolTableId;

		/// <summary>
		/// Source of tag names, allocation numbers and comments for the tag lookups below; the
		/// constructors set it.
		/// </summary>
		protected ISymbolTable symbolTable;

		/// <summary>
		/// Created for this sheet's element in the constructor; the five-argument constructor also
		/// hands it the ladder.
		/// </summary>
		private LDRPropertyGridItem propertyGrid;

		[Browsable(false)]
		public ISymbolTable SymbolTable
		{
			set
			{
				symbolTable = value;
			}
			get
			{
				return symbolTable;
			}
		}

		[Browsable(false)]
		public IRungElement RungElement
		{
			set
			{
				rungElement = value;
			}
			get
			{
				return rungElement;
			}
		}

		[Browsable(false)]
		public int SymbolTableId
		{
			set
			{
				symbolTableId = value;
			}
			get
			{
				return symbolTableId;
			}
		}

		[Browsable(false)]
		public ITagProvider TagManager
		{
			set
			{
				tagManager = value;
			}
			get
			{
				return tagManager;
			}
		}

		/// <summary>
		/// Chains to the four-argument constructor first, so propertyGrid already exists when
		/// LadderObject is set. The element's start position is then taken from
		/// GetStartPosition(0).
		/// </summary>
		public LDRPropertySheetBase(IRungElement element, ITagProvider tagManagerProvider, ISymbolTable symbolTable, ILadder ladder, int totalCol)
			: this(element, tagManagerProvider, symbolTable, totalCol)
		{
			propertyGrid.LadderObject = ladder;
			currentStartPositionInProgram = element.GetStartPosition(0);
		}

		/// <summary>
		/// Fields are set before the grid is built, and InitializePropertyData runs last, once
		/// rungElement, commandID, instructionName and symbolRefSource are in place.
		/// </summary>
		public LDRPropertySheetBase(IRungElement element, ITagProvider tagManagerProvider, ISymbolTable symbolTable, int totalCol)
		{
			noOfEditableOperands = totalCol;
			rungElement = element;
			tagManager = tagManagerProvider;
			this.symbolTable = symbolTable;
			symbolRefSource = new List<OperandStruct>();
			// commandID holds a cursor ID derived from the element's coil type; the command checks
			// below compare against it.
			commandID = GlobalFunctions.GetCursorIDFromCoilType(element.GetCoilType());
			instructionName = element.GetMnemonicSymbol();
			propertyGrid = new LDRPropertyGridItem(element, tagManagerProvider, symbolTable);
			// Delegate.Combine appends, so any handler already on the grid's delegate stays and
			// UpdateSpecialInstructionRung is invoked after it.
			propertyGrid.DelUpdateSpecialInstructionRung = (PropertyGridItem.delUpdateSpecialInstructionRung)Delegate.Combine(propertyGrid.DelUpdateSpecialInstructionRung, new PropertyGridItem.delUpdateSpecialInstructionRung(UpdateSpecialInstructionRung));
			RegisterPropertyValueChangeEvent(propertyGrid);
			InitializePropertyData();
		}

		public override string ProcessTagName(string value)
		{
			return HelperFunctions.ProcessTagName(SymbolTable, value);
		}

		public override string GetAllocationNumber(string tagName)
		{
			return SymbolTable.GetAllocationNumber(tagName);
		}

		public override string GetComment(string tagName)
		{
			return SymbolTable.GetComment(tagName);
		}

		public override string GetInstructionName()
		{
			return rungElement.GetInstructionName();
		}

		/// <summary>
		/// Looks the chosen name up in Instrutions, which maps a display name to a coil type, and
		/// fetches that instruction from ConfigurationManager. commandID and instructionName change
		/// only when the map is non-empty, holds the name and the instruction is found; otherwise
		/// both keep their values.
		/// </summary>
		public override void SetCurrentInstructionIDandName(string instructionName)
		{
			if (propertyInfo.Instrutions.Count != 0)
			{
				if (base.PropertyInfo.Instrutions.ContainsKey(instructionName))
				{
					int instructionId = propertyInfo.Instrutions[instructionName];
					InstructionListInstruction instruction = ConfigurationManager.Instance.GetInstruction(instructionId);
					if (instruction != null)
					{
						commandID = GlobalFunctions.GetCursorIDFromCoilType(instruction.InstructionId);
						this.instructionName = instruction.MnemonicSymbol;
					}
				}
			}
		}

		public override bool HandleTagNameTextChangeEvent(TextBoxX tagText, TextBoxX deviceAddress, TextBoxX comment)
		{
			return HelperFunctions.HandleTagNameTextChangeEvent(symbolTable, tagText, deviceAddress, comment, null);
		}

		/// <summary>
		/// Rebuilds the instruction drop-down from scratch: each cursor ID contributes the first
		/// name the configuration gives for it.
		/// </summary>
		public override void SetDropDownInstructionItems(params int[] currentInstructions)
		{
			propertyInfo.Instrutions.Clear();
			IConfigurationManager instance = ConfigurationManager.Instance;
			foreach (int cursorId in currentInstructions)
			{
				ArrayList instructionName = instance.GetInstructionName(cursorId);
				// A cursor ID the configuration names no instruction for (an instruction the
				// instruction list doesn't hold) is not offered.
				if (instructionName.Count == 0)
				{
					continue;
				}
				// The map stores the coil type, not the cursor ID, so
				// SetCurrentInstructionIDandName and CheckInstructionValidForPLC convert it back
				// with GetCursorIDFromCoilType.
				propertyInfo.Instrutions.Add(instructionName[0].ToString(), GlobalFunctions.GetCoilTypeFromCursorID(cursorId));
				// The current instruction's entry is the Type the sheet shows and propertyInfo_SetValue reads.
				if (cursorId == commandID)
				{
					mapPropertyValue[InstType] = instructionName[0].ToString();
				}
			}
		}

		/// <summary>
		/// Picks one of three data type lists, copies it into ListOfDataTypes, then selects the
		/// element's current type. If that type is not offered, GetSelectedDataType returns a
		/// different type and "DataType" is left blank rather than switched.
		/// </summary>
		public override void AddAndSelectDataTypeItem()
		{
			propertyInfo.ListOfDataTypes.Clear();
			// The ComboBox only collects items from the helper calls; it is never placed on a
			// form.
			ComboBox comboBox = new ComboBox();
			if (commandID == 1193 && mapPropertyValue["OperationType"].ToString().Equals("XOR"))
			{
				HelperFunctions.AddDataType(comboBox, EnumDataTypes.Word);
			}
			else if (mapPropertyValue["ModuleType"] == Constant.ZeroTo4095)
			{
				HelperFunctions.AddDataType(comboBox, EnumDataTypes.Decimal);
			}
			else
			{
				HelperFunctions.FillDataTypes(comboBox, commandID);
			}
			foreach (object item in comboBox.Items)
			{
				propertyInfo.ListOfDataTypes.Add(item.ToString());
			}
			EnumDataTypes dataType = HelperFunctions.GetDataType(RungElement.GetDataTypeSymbol());
			EnumDataTypes selectedDataType = GetSelectedDataType(dataType, comboBox);
			if (dataType != selectedDataType)
			{
				mapPropertyValue["DataType"] = string.Empty;
			}
			else
			{
				mapPropertyValue["DataType"] = HelperFunctions.SelectDataType(selectedDataType);
			}
		}

		/// <summary>
		/// Fallback order: the given type when an item contains its text, else the type of the
		/// first item, else the element's own data type symbol, else NoDataType. Matching uses
		/// Contains, so an item counts when it contains the type's text anywhere.
		/// </summary>
		public override EnumDataTypes GetSelectedDataType(EnumDataTypes sDataType, ComboBox cmbDataType)
		{
			bool typeFound = false;
			string value = HelperFunctions.SelectDataType(sDataType);
			foreach (object item in cmbDataType.Items)
			{
				if (((string)item).Contains(value))
				{
					typeFound = true;
				}
			}
			if (typeFound)
			{
				return sDataType;
			}
			if (cmbDataType.Items.Count > 0)
			{
				return HelperFunctions.GetDataType(cmbDataType.Items[0].ToString());
			}
			if (!RungElement.GetDataTypeSymbol().Equals(string.Empty))
			{
				return GlobalFunctions.GetDataTypeSymbol(RungElement.GetDataTypeSymbol().ToString());
			}
			return EnumDataTypes.NoDataType;
		}

		/// <summary>
		/// Reads the allocation straight from the element's operand, not from the symbol table as
		/// the string overload does.
		/// </summary>
		public override string GetAllocationNumber(int operandNumber)
		{
			return RungElement.GetOperand(operandNumber).AllocationNumber;
		}

		public override bool CanRefreshPropertySheetForComment()
		{
			return false;
		}

		/// <summary>
		/// Uses the coil type of the chosen drop-down entry when the name is known, else the
		/// current commandID. For an instruction the PLC does not support, the return value of
		/// showMessageForInvalidInstructionForPLC decides the result.
		/// </summary>
		public override bool CheckInstructionValidForPLC(string selectedInstructionName)
		{
			int coilId = commandID;
			if (propertyInfo.Instrutions.ContainsKey(selectedInstructionName))
			{
				coilId = GlobalFunctions.GetCursorIDFromCoilType(propertyInfo.Instrutions[selectedInstructionName]);
			}
			if (!HelperFunctions.IsInstructionValidForPLC(coilId) && !GlobalFunctions.showMessageForInvalidInstructionForPLC())
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Offers "0" to "9". An empty allocation on operand 0 is written back as "0" into the rung
		/// element itself before it becomes "FormatNumber".
		/// </summary>
		public override void AddAndSelectNumberFormat()
		{
			propertyInfo.ListOfRepeatResult.Clear();
			for (int i = 0; i < 10; i++)
			{
				propertyInfo.ListOfRepeatResult.Add(i.ToString());
			}
			if (GlobalFunctions.GetAllocationNumberFromOperand(RungElement.GetOperand(0)).Equals(string.Empty))
			{
				RungElement.GetOperand(0).AllocationNumber = "0";
			}
			mapPropertyValue["FormatNumber"] = GlobalFunctions.GetAllocationNumberFromOperand(RungElement.GetOperand(0));
		}

		public override Type GetTextBoxEditorType()
		{
			return typeof(PropertySheetManager.Control.LDRTextBoxWithButton);
		}

		/// <summary>
		/// sender must be an LDRPropertyGridItem; any other type throws InvalidCastException at the
		/// cast.
		/// </summary>
		public override void UpdateRungElement(object sender)
		{
			((LDRPropertyGridItem)sender).RungElement = RungElement;
		}

		/// <summary>
		/// Empty here; derived sheets can override it, and UpdateOperandDataForMacroInstructions
		/// calls it before TagName_1 is refreshed.
		/// </summary>
		public virtual void CalculateMacroD2()
		{
		}

		/// <summary>
		/// The entered count must parse as an int and equal exactly the byte count GetNumberOfBytes
		/// computes from communicationDataList for commandID. Both failures show the same message
		/// and return false.
		/// </summary>
		public override bool ValidateCommunicationSourceValue(string sourceString)
		{
			int result = 0;
			bool result2 = false;
			if (!int.TryParse(sourceString, out result))
			{
				MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_InvalidData", "Invalid Data"), XMLResourceManager.Default.GetMLString("IDS_ERROR", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return result2;
			}
			if (GlobalFunctions.GetNumberOfBytes(propertyInfo.communicationDataList.ToArray(), commandID) != result)
			{
				MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_InvalidData", "Invalid Data"), XMLResourceManager.Default.GetMLString("IDS_ERROR", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return result2;
			}
			return true;
		}

		/// <summary>
		/// Order matters: CalculateMacroD2 runs first, then TagName_1 is normalised, written into
		/// operand 1's controls, and the text-change handler fills its address and comment from
		/// that text.
		/// </summary>
		public override void UpdateOperandDataForMacroInstructions()
		{
			CalculateMacroD2();
			string tagName = mapPropertyValue["TagName_1"].ToString();
			tagName = HelperFunctions.ProcessTagName(symbolTable, tagName);
			SetTagNameAndDeviceAddressAndCommentControlText(1, tagName);
			txtTagNameTextChanged(1);
		}

		/// <summary>
		/// Acts only for commands 1176 and 1177. A constant in TagName_0 makes TagName_1 read-only
		/// and clears its controls; any other change to any property makes TagName_1 editable
		/// again.
		/// </summary>
		public override void EnableDisableCompleteProperty(string propertyName, string propertyValue)
		{
			GridProperty propertyForName;
			switch (commandID)
			{
			case 1176:
			case 1177:
				propertyForName = propertyInfo.Properties.GetPropertyForName("TagName_1");
				if (propertyName.Contains("TagName_0") && GlobalFunctions.GetOperandType(propertyValue) == EnumOperandTypes.Constant)
				{
					propertyForName.ProReadOnly = true;
					SetTagNameAndDeviceAddressAndCommentControlText(1, string.Empty);
					txtTagNameTextChanged(1);
				}
				else
				{
					propertyForName.ProReadOnly = false;
				}
				break;
			}
		}

		/// <summary>
		/// Non-numeric text fails before any range is chosen. Example: "DataSize" with "0" gets [1,
		/// 127] and fails; "NumOfSource" for a command other than the three listed keeps [1, 0], so
		/// no value passes.
		/// </summary>
		public override bool ValidateNumbericControlValues(string currentPropertyName, string value)
		{
			int result = 0;
			int minValue = 0;
			int maxValue = 0;
			if (!int.TryParse(value, out result))
			{
				MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_InvalidData", "Invalid Data"), XMLResourceManager.Default.GetMLString("IDS_ERROR", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}
			// Each property gets an inclusive [minValue, maxValue] range. A property not listed here keeps
			// [0, 0], so only 0 passes.
			switch (currentPropertyName)
			{
			case "SlotNumber":
				minValue = 0;
				// Only the FCU6_T40S4 and FCU8_T40P4 models get slots 0 to 4; every other PLC type
				// gets 0 to 7.
				if ((GlobalFunctions.IsFC4A(GlobalFunctions.PLCType) && GlobalFunctions.PLCType == EnumPLCTypes.FCU6_T40S4) || (GlobalFunctions.IsFC5ABrick(GlobalFunctions.PLCType) && GlobalFunctions.PLCType == EnumPLCTypes.FCU8_T40P4))
				{
					maxValue = 4;
				}
				else
				{
					maxValue = 7;
				}
				break;
			case "DataAddress":
				minValue = 0;
				maxValue = 127;
				break;
			case "DataSize":
				minValue = 1;
				maxValue = 127;
				break;
			case "NumOfSource":
				minValue = 1;
				switch (commandID)
				{
				case 1174:
					maxValue = ((GlobalFunctions.PLCType == EnumPLCTypes.FC5A_C10R2) ? 200 : 255);
					break;
				case 1221:
					maxValue = ((GlobalFunctions.PLCType == EnumPLCTypes.FC5A_C10R2) ? 50 : 20);
					break;
				case 1236:
					// This command also needs at least two sources, unlike the other NumOfSource
					// cases.
					minValue = 2;
					maxValue = ((GlobalFunctions.IsFC4A(GlobalFunctions.PLCType) || GlobalFunctions.IsFC5ABrick(GlobalFunctions.PLCType)) ? 5 : 32);
					break;
				}
				break;
			case "RepeatCountText":
				minValue = 1;
				maxValue = 99;
				break;
			case "IntegerInput":
				// For any other command IntegerInput keeps [0, 0].
				if (commandID == 1217)
				{
					minValue = 1;
					maxValue = 256;
				}
				else if (commandID == 1268)
				{
					minValue = 1;
					maxValue = 8999;
				}
				break;
			}
			if (result < minValue || result > maxValue)
			{
				MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_InvalidData", "Invalid Data"), XMLResourceManager.Default.GetMLString("IDS_ERROR", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Walks each column's controls in list order. Once a DeviceAddress control holding a
		/// constant or nothing is met, later Comment, Repeate and RepeatCountCheck controls in that
		/// column become read-only. Other non-address controls become editable, except in column 1
		/// for command 1267. The flag starts false for each column and is never cleared within it,
		/// so controls listed before the address control become editable.
		/// </summary>
		public override void CheckDeviceAddressForConstantType()
		{
			foreach (KeyValuePair<int, List<System.Windows.Forms.Control>> mapColControl in mapColControls)
			{
				bool afterConstantAddress = false;
				foreach (System.Windows.Forms.Control item in mapColControl.Value)
				{
					if ((item.Name.Contains("DeviceAddress_") && (GlobalFunctions.GetOperandType(item.Text) == EnumOperandTypes.Constant || string.IsNullOrEmpty(item.Text))) ? true : false)
					{
						afterConstantAddress = true;
					}
					else if ((item.Name.Contains("Comment_") || item.Name.Contains("Repeate") || item.Name.Contains("RepeatCountCheck_")) && afterConstantAddress)
					{
						SetPropertiesReadOnly(readOnly: true, item.Name);
					}
					else if (!item.Name.Contains("DeviceAddress_"))
					{
						if (commandID == 1267 && mapColControl.Key.Equals(1))
						{
							continue;
						}
						SetPropertiesReadOnly(readOnly: false, item.Name);
					}
				}
			}
		}

		/// <summary>
		/// Keeps the stored "PortNo" if the rebuilt list still offers it. Otherwise a label and
		/// number are derived from operand 0's tag name, and "PortNo" is set only when "label
		/// number" is in the list, else left blank.
		/// </summary>
		public List<string> AddAndSelectComPortItem(List<string> listOfResult)
		{
			listOfResult.Clear();
			int portNumber = 0;
			string portLabel = string.Empty;
			string storedPort = string.Empty;
			if (mapPropertyValue["PortNo"] != null)
			{
				storedPort = mapPropertyValue["PortNo"].ToString();
			}
			ComboBox comboBox = new ComboBox();
			HelperFunctions.FillCommPorts(comboBox, commandID);
			foreach (object item in comboBox.Items)
			{
				listOfResult.Add(item.ToString());
			}
			if (listOfResult.Contains(storedPort))
			{
				mapPropertyValue["PortNo"] = storedPort;
			}
			else
			{
				string operandTagName = symbolTable.GetTagName(GlobalFunctions.GetAllocationNumberFromOperand(RungElement.GetOperand(0)));
				if (string.IsNullOrEmpty(operandTagName))
				{
					// With no tag name for operand 0, the default is "1" on FT1A PLCs and "S1" on
					// others.
					operandTagName = (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) ? "1" : "S1");
				}
				if (commandID == 1300 || commandID == 1299)
				{
					if (operandTagName[0] == 'S')
					{
						portLabel = XMLResourceManager.Default.GetMLString("SERVER_CONNECTION_0", "Server");
						// Takes at most one character after the prefix: "S2" gives 2, "S12" gives
						// 1, and a bare "S" leaves portNumber at 0.
						int.TryParse(operandTagName.Substring(1, Math.Min(1, operandTagName.Length - 1)), out portNumber);
					}
					else if (operandTagName[0] == 'C')
					{
						portLabel = XMLResourceManager.Default.GetMLString("CLIENT_CONNECTION_0", "Client");
						int.TryParse(operandTagName.Substring(1, Math.Min(1, operandTagName.Length - 1)), out portNumber);
					}
					else if (!listOfResult.Contains(GlobalFunctions.GetAllocationNumberFromOperand(RungElement.GetOperand(0))) && currentPropertyName != string.Empty)
					{
						portLabel = XMLResourceManager.Default.GetMLString("SERVER_CONNECTION_0", "Server");
						// Uses the last character of the first offered entry as the number.
						portNumber = Convert.ToInt32(listOfResult[0].Substring(listOfResult[0].ToString().Length - 1));
					}
					if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
					{
						portLabel = XMLResourceManager.Default.GetMLString("CONNECTION_0", "Connection");
						if (operandTagName[0] == 'S' || operandTagName[0] == 'C')
						{
							mapPropertyValue["PortNo"] = string.Empty;
						}
						else
						{
							// Parses what follows the label and one space in the first entry.
							portNumber = Convert.ToInt32(listOfResult[0].Substring(portLabel.Length + 1));
						}
					}
				}
				else
				{
					portLabel = XMLResourceManager.Default.GetMLString("IDS_PORT");
					// If operand 0's allocation is not numeric, the first port entry is used. If
					// the list is empty, portNumber stays 0.
					if (!int.TryParse(GlobalFunctions.GetAllocationNumberFromOperand(RungElement.GetOperand(0)), out portNumber) && listOfResult.Count > 0)
					{
						// Parses the first entry after the label and one space; with a label of
						// "Port", the entry "Port 3" would give 3.
						portNumber = Convert.ToInt32(listOfResult[0].Substring(portLabel.Length + 1));
					}
					if (commandID == 1268)
					{
						if (operandTagName[0] == 'S')
						{
							portLabel = XMLResourceManager.Default.GetMLString("SERVER_CONNECTION_0", "Server");
							int.TryParse(operandTagName.Substring(1, Math.Min(1, operandTagName.Length - 1)), out portNumber);
						}
						else if (operandTagName[0] == 'C')
						{
							portLabel = XMLResourceManager.Default.GetMLString("CLIENT_CONNECTION_0", "Client");
							int.TryParse(operandTagName.Substring(1, Math.Min(1, operandTagName.Length - 1)), out portNumber);
						}
						else
						{
							portLabel = XMLResourceManager.Default.GetMLString("IDS_PORT");
							// Any other tag name is used as the number only when it is all digits.
							int tagPort;
							if (int.TryParse(operandTagName.ToString(), out tagPort))
							{
								portNumber = tagPort;
							}
						}
					}
					else if (!listOfResult.Contains(portLabel + " " + GlobalFunctions.GetAllocationNumberFromOperand(RungElement.GetOperand(0))) && currentPropertyName != string.Empty)
					{
						portNumber = Convert.ToInt32(listOfResult[0].Substring(portLabel.Length + 1));
					}
					else if ((GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) || GlobalFunctions.IsFC5A(GlobalFunctions.PLCType)) && (commandID == 1224 || commandID == 1225))
					{
						portNumber = Convert.ToInt32(listOfResult[0].Substring(portLabel.Length + 1));
					}
				}
				// Example: label "Server" and number 1 select "Server 1" only if FillCommPorts
				// offered exactly that text.
				if (listOfResult.Contains(portLabel + " " + portNumber))
				{
					mapPropertyValue["PortNo"] = portLabel + " " + portNumber;
				}
				else
				{
					mapPropertyValue["PortNo"] = string.Empty;
				}
			}
			return listOfResult;
		}

		/// <summary>
		/// The category goes through GetDisplayNameForCategory, and the name shows from resource
		/// key TAG_NAME_0.
		/// </summary>
		public GridProperty AddTagNameProperty(string propertyName, string category, bool readOnly)
		{
			return AddProperty(propertyName, GetDisplayNameForCategory(category), "TAG_NAME_0", "Tag Name", GetTextBoxEditorType(), readOnly);
		}

		/// <summary>
		/// Unlike AddTagNameProperty, the category is used as given, without
		/// GetDisplayNameForCategory.
		/// </summary>
		public GridProperty AddCommunicationSourceProperty(string propertyName, string category)
		{
			return AddProperty(propertyName, category, "S1_0", "S1", GetTextBoxEditorType());
		}

		/// <summary>
		/// The read-only choice tests only whether canAdd has elements, so passing false still
		/// makes the property read-only.
		/// </summary>
		public GridProperty AddTagNameAsParentProperty(string propertyName, string displayName, object obj, Type editor, string category, params bool[] canAdd)
		{
			// propertyIndex++ gives each added property the next position out of totalProperties,
			// so the order of Add calls is the display order.
			OrderedDisplayNameAttribute attribute = new OrderedDisplayNameAttribute(propertyIndex++, totalProperties, "", displayName);
			Attribute[] attributes = new Attribute[0];
			if (canAdd.Length != 0)
			{
				attributes = new Attribute[2]
				{
					attribute,
					ReadOnlyAttribute.Yes
				};
			}
			else
			{
				attributes = new Attribute[2]
				{
					attribute,
					ReadOnlyAttribute.No
				};
			}
			// The property's type comes from obj.GetType(), so obj must not be null.
			// LDRExpandedPropertyConverter is its converter.
			GridProperty gridProperty = new GridProperty(propertyName, obj.GetType(), GetDisplayNameForCategory(category), "", obj, editor, typeof(LDRExpandedPropertyConverter));
			gridProperty.Attributes = attributes;
			propertyInfo.Properties.Add(gridProperty);
			return gridProperty;
		}

		/// <summary>
		/// Same rules as the overload above, with the editor fixed to LDRTextBoxWithButton.
		/// </summary>
		public GridProperty AddTagNameAsParentProperty(string propertyName, string displayName, string catetgory, object obj, params bool[] canAdd)
		{
			OrderedDisplayNameAttribute attribute = new OrderedDisplayNameAttribute(propertyIndex++, totalProperties, "", displayName);
			Attribute[] attributes = new Attribute[0];
			if (canAdd.Length != 0)
			{
				attributes = new Attribute[2]
				{
					attribute,
					ReadOnlyAttribute.Yes
				};
			}
			else
			{
				attributes = new Attribute[2]
				{
					attribute,
					ReadOnlyAttribute.No
				};
			}
			GridProperty gridProperty = new GridProperty(propertyName, obj.GetType(), GetDisplayNameForCategory(catetgory), "", obj, typeof(PropertySheetManager.Control.LDRTextBoxWithButton), typeof(LDRExpandedPropertyConverter));
			gridProperty.Attributes = attributes;
			propertyInfo.Properties.Add(gridProperty);
			return gridProperty;
		}

		/// <summary>
		/// Unlike the tag name variants, the category is used raw.
		/// </summary>
		public GridProperty AddPointAsParentProperty(string propertyName, string displayName, object obj, Type editor, string category, params bool[] canAdd)
		{
			OrderedDisplayNameAttribute attribute = new OrderedDisplayNameAttribute(propertyIndex++, totalProperties, "", displayName);
			Attribute[] attributes = new Attribute[0];
			if (canAdd.Length != 0)
			{
				attributes = new Attribute[2]
				{
					attribute,
					ReadOnlyAttribute.Yes
				};
			}
			else
			{
				attributes = new Attribute[2]
				{
					attribute,
					ReadOnlyAttribute.No
				};
			}
			GridProperty gridProperty = new GridProperty(propertyName, obj.GetType(), category, "", obj, editor, typeof(LDRExpandedPropertyConverter));
			gridProperty.Attributes = attributes;
			propertyInfo.Properties.Add(gridProperty);
			return gridProperty;
		}

		/// <summary>
		/// Adds a string property with no value. With flags, ReadOnly[0] chooses the read-only
		/// attribute and ReadOnly[1] sets ProReadOnly; with none it is editable. Any exception is
		/// swallowed and the property is then not added.
		/// </summary>
		public void AddNewProperty(string propertyName, string mltKey, string defValue, Type editor, string category, params bool[] ReadOnly)
		{
			OrderedDisplayNameAttribute attribute = new OrderedDisplayNameAttribute(propertyIndex++, totalProperties, mltKey, defValue);
			Attribute[] attributes = new Attribute[0];
			GridProperty gridProperty = new GridProperty(propertyName, typeof(string), category, "", null, editor, typeof(string));
			try
			{
				if (ReadOnly.Length != 0)
				{
					if (ReadOnly[1])
					{
						gridProperty.ProReadOnly = true;
					}
					attributes = ((!ReadOnly[0]) ? new Attribute[2]
					{
						attribute,
						ReadOnlyAttribute.No
					} : new Attribute[2]
					{
						attribute,
						ReadOnlyAttribute.Yes
					});
				}
				else
				{
					attributes = new Attribute[2]
					{
						attribute,
						ReadOnlyAttribute.No
					};
				}
				gridProperty.Attributes = attributes;
				propertyInfo.Properties.Add(gridProperty);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// For repeat count 3 or 4 the first three repeat checkboxes are read, for 2 the first two,
		/// and any other count does nothing. Each value must be a bool, or the cast throws.
		/// </summary>
		public void ValidateRepeatResult(int RepeatCount)
		{
			switch (RepeatCount)
			{
			case 3:
			case 4:
			{
				bool checker4 = (bool)mapPropertyValue["RepeatCountCheck_0"];
				bool checker5 = (bool)mapPropertyValue["RepeatCountCheck_1"];
				bool checker6 = (bool)mapPropertyValue["RepeatCountCheck_2"];
				TextBox textBox2 = new TextBox
				{
					Text = mapPropertyValue["RepeatCountText"].ToString()
				};
				// The TextBox only carries the repeat text into the TagOperand; it is created here
				// and never placed on a form.
				TagOperand operand = new TagOperand(3, textBox2.Text, isRepeatChecked: false, -1, textBox2);
				// Nothing is validated unless at least one repeat checkbox is ticked.
				if (!checker4 && !checker5 && !checker6)
				{
					break;
				}
				if (textBox2.Text != string.Empty && !HelperFunctions.IsValidRepeatCount(textBox2.Text.Trim()))
				{
					textBox2.Focus();
					textBox2.SelectAll();
				}
				else
				{
					EnumDataTypes dataType = EnumDataTypes.NoDataType;
					// Validation runs as operand 3 with NoDataType whenever the text is empty or a
					// valid repeat count.
					HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), dataType, operand);
				}
				break;
			}
			case 2:
			{
				bool checker = (bool)mapPropertyValue["RepeatCountCheck_0"];
				bool checker2 = (bool)mapPropertyValue["RepeatCountCheck_1"];
				TextBox textBox = new TextBox
				{
					Text = mapPropertyValue["RepeatCountText"].ToString()
				};
				TagOperand operand2 = new TagOperand(3, textBox.Text, isRepeatChecked: false, -1, textBox);
				if (checker || checker2)
				{
					if (textBox.Text != string.Empty && !HelperFunctions.IsValidRepeatCount(textBox.Text.Trim()))
					{
						textBox.Focus();
						textBox.SelectAll();
					}
					else
					{
						EnumDataTypes dataType = EnumDataTypes.NoDataType;
						HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), dataType, operand2);
					}
				}
				break;
			}
			}
		}

		/// <summary>
		/// Appends a placeholder operand: field type NA, no repeat count, empty text and Index -1.
		/// </summary>
		public static void AddBlankOperandProperty(ref List<OperandStruct> symbolRefSource)
		{
			symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.NA, hasRepeatCount: false, string.Empty)
			{
				Index = -1
			});
		}

		/// <summary>
		/// Checks operand sDependent, whose controls sit in column sDependent and whose operand
		/// number is sDependent + 1, against each entry of dependencyList, which holds operand
		/// numbers whose controls sit one column lower. Example: sDependent 0 with list [2] pairs
		/// columns 0 and 1 as operands 1 and 2. A missing repeat checkbox counts as unchecked.
		/// </summary>
		public virtual bool ValidateDependentOperand(string instructionName, EnumDataTypes eDataType, int sDependent, int repeatCount, List<int> dependencyList)
		{
			TagValidator instance = TagValidator.Instance;
			TextBoxX tagNameBox = (TextBoxX)base.GetControlForName(sDependent, "TagName_" + sDependent);
			TextBoxX deviceAddressBox = (TextBoxX)base.GetControlForName(sDependent, "DeviceAddress_" + sDependent);
			CheckBoxX checker = (CheckBoxX)base.GetControlForName(sDependent, "RepeatCountCheck_" + sDependent);
			if (checker == null)
			{
				checker = new CheckBoxX();
			}
			TagOperand tag = HelperFunctions.GetTagOperand(commandID, eDataType, symbolTable, sDependent + 1, deviceAddressBox.Text, checker.Checked, repeatCount, tagNameBox);
			int errorCode = 0;
			List<TagOperand> dependentTags = new List<TagOperand>();
			foreach (int item in dependencyList)
			{
				TextBoxX dependentTagNameBox = (TextBoxX)base.GetControlForName(item - 1, "TagName_" + (item - 1));
				TextBoxX dependentAddressBox = (TextBoxX)base.GetControlForName(item - 1, "DeviceAddress_" + (item - 1));
				CheckBoxX checkBoxX = (CheckBoxX)base.GetControlForName(item - 1, "RepeatCountCheck_" + (item - 1));
				if (checkBoxX == null)
				{
					checkBoxX = new CheckBoxX();
				}
				// For command 1217 each dependency is built from the "IntegerInput" value in new
				// boxes, and the checked operand's number is forced to 2.
				if (commandID == 1217)
				{
					dependentTagNameBox = (dependentAddressBox = new TextBoxX());
					dependentTagNameBox.Text = (dependentAddressBox.Text = mapPropertyValue["IntegerInput"].ToString());
					tag.OperandNumber = 2;
				}
				// A dependency with no tag name control in its column is skipped.
				if (dependentTagNameBox != null)
				{
					dependentTags.Add(HelperFunctions.GetTagOperand(commandID, eDataType, symbolTable, item, dependentAddressBox.Text, checkBoxX.Checked, repeatCount, dependentTagNameBox));
				}
			}
			foreach (TagOperand dependentTag in dependentTags)
			{
				// The first failing dependency's result is kept in errorCode; later ones are not
				// checked.
				errorCode = instance.CheckDependency(commandID.ToString(), eDataType, tag.AllocationNumber, dependentTag.AllocationNumber, tag.OperandNumber, dependentTag.OperandNumber);
				if (errorCode != 0)
				{
					break;
				}
			}
			if (errorCode != 0)
			{
				// When the failing operand is number 2 and the instruction supports a preset, the
				// shown error is code 15 instead of the code CheckDependency returned.
				if (tag.OperandNumber == 2 && HelperFunctions.DoesInstructionSupportPreset(commandID.ToString()))
				{
					errorCode = 15;
				}
				HelperFunctions.ShowError(errorCode, tag.AllocationNumber, instructionName);
				return false;
			}
			return true;
		}
	}
}
