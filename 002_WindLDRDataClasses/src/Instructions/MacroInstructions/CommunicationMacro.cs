/*
 * Builds a communication macro that, when compiled, expands into a short ladder sequence: a LOD of
 * S1, a SOTU, a receive instruction carrying framed communication data and, in level-start mode,
 * extra OR, reset, AND and set steps on helper bits derived from D1. Operands are port (0), S1
 * (1), ReadTo or WriteFrom (2), Rep (3), To or From (4), D1 (5) and D2 (6). MacroReadWrite picks
 * read (0) or write, and MacroStartingType picks SOT (0) or level start. Helper addresses used by
 * the expansion are registered in the symbol table through AddSymbol before they are looked up or
 * set as operands.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using TCE;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.DataClasses.Instructions.BoxElements;
using WindLDR.DataClasses.Instructions.SingleInputElements;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.TagManager;
using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.Instructions.MacroInstructions
{
	[Serializable]
	public class CommunicationMacro : MacroInstructions
	{
		public CommunicationMacro(Point startPosition)
			: base(startPosition)
		{
			this.operandList.Clear();
			this.operandList.Add(new OperandStruct());
			this.operandList.Add(new OperandStruct());
			this.operandList.Add(new OperandStruct());
			this.operandList.Add(new OperandStruct());
			this.operandList.Add(new OperandStruct());
			this.operandList.Add(new OperandStruct());
			this.operandList.Add(new OperandStruct());
			this.dataType = EnumDataTypes.NoDataType;
			this.endPosition = new Point(this.GetStartPosition(0).X + this.GetRungElementSize().Width, this.GetEndPosition(0).Y);
			this.coilType = CoilTypes.CommMacro;
			this.RetrieveMnemonicSymbolNameInfo();
		}

		public override bool IsStandAloneCoil()
		{
			return true;
		}

		public override bool MustNotFollowLOD()
		{
			return true;
		}

		public override string GetOperandPrompt(int ithOperand)
		{
			switch (ithOperand)
			{
			case 0:
				return " ";
			case 1:
				return "S1";
			case 2:
				if (this.MacroReadWrite > 0)
				{
					return "WriteFrom";
				}
				return "ReadTo";
			case 3:
				return "Rep";
			case 4:
				if (this.MacroReadWrite > 0)
				{
					return "To";
				}
				return "From";
			case 5:
				return "D1";
			default:
				return "D2";
			}
		}

		public override EnumOperandFieldType GetOperandFieldType(int ithOperand)
		{
			if (ithOperand == 0)
			{
				return EnumOperandFieldType.PortNumber;
			}
			return EnumOperandFieldType.TagName;
		}

		/// <summary>
		/// S1 is monitored as type 1 and the ReadTo/WriteFrom, D1 and D2 operands as type 3; every
		/// other index reports 0.
		/// </summary>
		public override int GetRawMonitorType(int ithOperand, string allocationNumber)
		{
			switch (ithOperand)
			{
			case 1:
				return 1;
			case 2:
			case 5:
			case 6:
				return 3;
			default:
				return 0;
			}
		}

		/// <summary>
		/// D1 spans 2 addresses in SOT mode and 3 in level mode, because level mode also uses D1+2
		/// as a helper bit. D2 spans 4, so D2+2, which the receive instruction uses, falls inside
		/// it.
		/// </summary>
		public override int GetNumberOfOcupiedOperands(int ithOperand, ISymbolTable symbolTable)
		{
			switch (ithOperand)
			{
			case 1:
			case 2:
				return 1;
			case 5:
			{
				int result;
				if (this.macroStartingType == 0)
				{
					result = 2;
				}
				else
				{
					result = 3;
				}
				return result;
			}
			case 6:
				return 4;
			default:
				return 0;
			}
		}

		public override EnumDataTypes GetDataTypeOfEachOperand(int ithOperand)
		{
			switch (ithOperand)
			{
			case 1:
			case 5:
				return EnumDataTypes.ANY;
			case 2:
			case 6:
				return EnumDataTypes.Bit;
			default:
				return EnumDataTypes.NoDataType;
			}
		}

		/// <summary>
		/// mnemonicSymbol holds the read and write names separated by "/". For a symbol "A/B", read
		/// mode yields "A" and write mode "B", and then "(SOT)" or "(LEV)" is appended, so write
		/// and level mode give "B(LEV)".
		/// </summary>
		public override string GetMnemonicSymbol()
		{
			if (this.operandList == null)
			{
				return this.mnemonicSymbol;
			}
			string symbolText;
			if (this.MacroReadWrite == 0)
			{
				symbolText = this.mnemonicSymbol.Substring(0, this.mnemonicSymbol.IndexOf("/"));
			}
			else
			{
				symbolText = this.mnemonicSymbol.Substring(this.mnemonicSymbol.IndexOf("/") + 1, this.mnemonicSymbol.Length - this.mnemonicSymbol.IndexOf("/") - 1);
			}
			if (this.MacroStartingType == 0)
			{
				symbolText += "(SOT)";
			}
			else
			{
				symbolText += "(LEV)";
			}
			return symbolText;
		}

		/// <summary>
		/// AppendLod and AppendOr each build a temporary normally-open contact on the tag's
		/// allocation and let it emit the LOD or OR mnemonic.
		/// </summary>
		private void AppendLod(string TagName, IMnemonicList mnemonicList, ISymbolTable symbolTable, Point startPoint)
		{
			NormallyOpen normallyOpen = new NormallyOpen(startPoint);
			OperandStruct o = new OperandStruct(EnumOperandFieldType.TagName, false, symbolTable.GetAllocationNumber(TagName));
			normallyOpen.SetOperand(0, o);
			normallyOpen.AppendMnemonicEx(mnemonicList, "LOD", symbolTable, 0);
		}

		/// <summary>
		/// The SOTU takes communication data item 0 of this macro instead of a tag looked up from
		/// TagName.
		/// </summary>
		private void AppendSotu(string TagName, IMnemonicList mnemonicList, ISymbolTable symbolTable, Point startPoint)
		{
			SingleOutputUp singleOutputUp = new SingleOutputUp(startPoint);
			singleOutputUp.SetCommunicationData(0, this.GetCommunicationData(0));
			singleOutputUp.AppendMnemonicEx(mnemonicList, "SOTU", symbolTable, 0);
		}

		private void AppendOr(string TagName, IMnemonicList mnemonicList, ISymbolTable symbolTable, Point startPoint)
		{
			NormallyOpen normallyOpen = new NormallyOpen(startPoint);
			OperandStruct o = new OperandStruct(EnumOperandFieldType.TagName, false, symbolTable.GetAllocationNumber(TagName));
			normallyOpen.SetOperand(0, o);
			normallyOpen.AppendMnemonicEx(mnemonicList, "OR", symbolTable, 0);
		}

		private void AppendRst(string TagName, IMnemonicList mnemonicList, ISymbolTable symbolTable, Point startPoint)
		{
			Reset reset = new Reset(startPoint);
			OperandStruct o = new OperandStruct(EnumOperandFieldType.TagName, false, symbolTable.GetAllocationNumber(TagName));
			reset.SetOperand(0, o);
			reset.AppendMnemonicEx(mnemonicList, "OR", symbolTable, 0);
		}

		private void AppendSet(string TagName, IMnemonicList mnemonicList, ISymbolTable symbolTable, Point startPoint)
		{
			Set set = new Set(startPoint);
			OperandStruct o = new OperandStruct(EnumOperandFieldType.TagName, false, symbolTable.GetAllocationNumber(TagName));
			set.SetOperand(0, o);
			set.AppendMnemonicEx(mnemonicList, "OR", symbolTable, 0);
		}

		public override bool AppendMnemonicEx(IMnemonicList mnemonicList, string a_sLODInstruction, ISymbolTable symbolTable, int nRestoration)
		{
			// Restoration 1 puts a CMACRO marker mnemonic in front of the expansion.
			if (nRestoration == 1)
			{
				mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), "CMACRO"));
			}
			string d1Allocation = this.GetOperand(5).AllocationNumber;
			// Each generated element is placed at an offset from startPosition, with X stepping
			// along the rung and Y selecting the row, so the expanded elements occupy separate
			// grid cells.
			Point startPoint = default(Point);
			startPoint = this.startPosition;
			string tagName = symbolTable.GetTagName(this.GetOperand(1).AllocationNumber);
			this.AppendLod(tagName, mnemonicList, symbolTable, startPoint);
			startPoint = this.startPosition;
			startPoint.X++;
			this.AppendSotu(tagName, mnemonicList, symbolTable, startPoint);
			if (this.MacroStartingType == 1)
			{
				startPoint = this.startPosition;
				startPoint.Y++;
				// The helper name is D1's first character plus the value read from D1 increased by
				// 2, written in four digits. If that value is 10, the helper is the prefix
				// followed by 0012.
				int helperNumber = GlobalFunctions.GetAllocationNumberValue(d1Allocation) + 2;
				tagName = d1Allocation[0].ToString() + helperNumber.ToString("0000").ToString();
				this.AddSymbol(tagName, symbolTable, false);
				this.AppendOr(tagName, mnemonicList, symbolTable, startPoint);
			}
			startPoint = this.startPosition;
			startPoint.X += 2;
			startPoint = this.startPosition;
			startPoint.Y++;
			// In SOT mode tagName still holds the tag name of S1 here; in level mode it holds the
			// generated helper tag name.
			this.AppendRxd(tagName, mnemonicList, symbolTable, startPoint);
			if (this.MacroStartingType == 1)
			{
				startPoint = this.startPosition;
				startPoint.Y += 2;
				// Row 2 resets the D1+2 helper, found by registering the four-digit address and
				// then looking up its tag name.
				string helperAllocation = this.GetOperand(5).AllocationNumber;
				int helperNumber = GlobalFunctions.GetAllocationNumberValue(helperAllocation) + 2;
				helperAllocation = helperAllocation[0].ToString() + helperNumber.ToString("0000");
				this.AddSymbol(helperAllocation, symbolTable, false);
				tagName = symbolTable.GetTagName(helperAllocation);
				this.AppendRst(tagName, mnemonicList, symbolTable, startPoint);
				startPoint = this.startPosition;
				startPoint.Y += 3;
				// Row 3 loads D1+1, ANDs it with S1, resets D1+1 using the tag name still held
				// from the LOD, and sets D1+2 at column 4.
				helperAllocation = this.GetOperand(5).AllocationNumber;
				helperNumber = GlobalFunctions.GetAllocationNumberValue(helperAllocation) + 1;
				helperAllocation = helperAllocation[0].ToString() + helperNumber.ToString("0000");
				this.AddSymbol(helperAllocation, symbolTable, false);
				tagName = symbolTable.GetTagName(helperAllocation);
				this.AppendLod(tagName, mnemonicList, symbolTable, startPoint);
				startPoint = this.startPosition;
				startPoint.X++;
				startPoint.Y += 3;
				NormallyOpen normallyOpen = new NormallyOpen(startPoint);
				normallyOpen.SetOperand(0, this.GetOperand(1));
				normallyOpen.AppendMnemonicEx(mnemonicList, "AND", symbolTable, 0);
				startPoint = this.startPosition;
				startPoint.X += 2;
				startPoint.Y += 3;
				this.AppendRst(tagName, mnemonicList, symbolTable, startPoint);
				startPoint = this.startPosition;
				startPoint.X += 4;
				startPoint.Y += 3;
				// helperAllocation already holds D1+1 at this point, so adding 1 yields D1+2 again for the
				// set target.
				helperNumber = GlobalFunctions.GetAllocationNumberValue(helperAllocation) + 1;
				helperAllocation = helperAllocation[0].ToString() + helperNumber.ToString("0000");
				this.AddSymbol(helperAllocation, symbolTable, false);
				tagName = symbolTable.GetTagName(helperAllocation);
				this.AppendSet(tagName, mnemonicList, symbolTable, startPoint);
			}
			return true;
		}

		private void AppendRxd(string TagName, IMnemonicList mnemonicList, ISymbolTable symbolTable, Point startPoint)
		{
			// Rep sets the repeat count when operand 3 is filled, and the count falls back to 1 if
			// the field is empty or not an integer. The port string selects an Ethernet receive
			// for server or client connection strings and a serial receive otherwise.
			int repeatCount = 1;
			OperandStruct operand = new OperandStruct();
			operand.RepeatFlag = false;
			operand.EnumOperandFieldType = EnumOperandFieldType.Constant;
			if (this.GetOperand(3).EnumOperandFieldType != EnumOperandFieldType.EmptyField)
			{
				if (!int.TryParse(this.GetOperand(3).AllocationNumber, out repeatCount)) repeatCount = 1;
			}
			UserCommunication userCommunication;
			if (GlobalFunctions.IsValidServerConnectionString(this.GetOperand(0).AllocationNumber) || GlobalFunctions.IsValidClientConnectionString(this.GetOperand(0).AllocationNumber))
			{
				userCommunication = new EthernetReceive(startPoint);
			}
			else
			{
				userCommunication = new Receive(startPoint);
			}
			string operandText = string.Empty;
			userCommunication.SetOperand(0, this.GetOperand(0));
			if (this.MacroReadWrite == 0)
			{
				// In read mode the constant operand grows with the repeat count, so a Rep of 3
				// gives 7 + 12 = 19. Write mode always uses 7.
				operandText = (7 + 4 * repeatCount).ToString();
			}
			else
			{
				operandText = "7";
			}
			// The constant is registered as a Constant-type symbol before it is set as operand 1
			// of the receive.
			this.AddSymbol(operandText, symbolTable, true);
			operand.AllocationNumber = operandText;
			userCommunication.SetOperand(1, operand);
			string d1Allocation = this.GetOperand(5).AllocationNumber;
			operandText = string.Empty;
			GlobalFunctions.GetAllocationNumberValue(d1Allocation);
			// The receive's third operand is D1 advanced by one address through MonitorOperand,
			// and it is registered as a tag before use.
			MonitorOperand monitorOperand = new MonitorOperand(d1Allocation);
			monitorOperand.IncrementOperand(1u);
			this.AddSymbol(monitorOperand.OperandString, symbolTable, false);
			operandText = monitorOperand.OperandString;
			operand = new OperandStruct(EnumOperandFieldType.TagName, false, operandText);
			operand.AllocationNumber = operandText;
			userCommunication.SetOperand(2, operand);
			string d2Allocation = this.GetOperand(6).AllocationNumber;
			operandText = string.Empty;
			// An empty D2 leaves the fourth operand as an empty string. Otherwise it is D2's first
			// character plus D2's value increased by 2, written in four digits.
			if (!string.IsNullOrEmpty(d2Allocation))
			{
				int allocationNumberValue = GlobalFunctions.GetAllocationNumberValue(d2Allocation);
				operandText = d2Allocation[0].ToString() + (allocationNumberValue + 2).ToString("0000");
			}
			this.AddSymbol(operandText, symbolTable, false);
			operand = new OperandStruct(EnumOperandFieldType.TagName, false, operandText);
			operand.AllocationNumber = operandText;
			userCommunication.SetOperand(3, operand);
			// Communication data items are filled in order through a running index. In write mode
			// the ReadTo item is left out, so the last two items each move up one slot.
			int index = 0;
			userCommunication.SetCommunicationData(index++, "'06'");
			userCommunication.SetCommunicationData(index++, "#SKIP 03#");
			if (this.MacroReadWrite == 0)
			{
				string readToAllocation = this.GetOperand(2).AllocationNumber;
				string data = "<{0} A4 {1}>";
				// The ReadTo allocation and a two-digit repeat count fill the placeholders, so a
				// Rep of 3 is written as 03.
				data = string.Format(data, readToAllocation, repeatCount.ToString("00"));
				userCommunication.SetCommunicationData(index++, data);
			}
			userCommunication.SetCommunicationData(index++, "[BCC XA2 01]");
			userCommunication.SetCommunicationData(index, "'0D'");
			userCommunication.AppendMnemonicEx(mnemonicList, "LOD", symbolTable, 0);
		}

		/// <summary>
		/// Returns the id of the symbol already bound to the allocation. Otherwise it adds a new
		/// symbol of Constant or TagName type and returns the id found for it. An empty allocation
		/// is still added but yields -1.
		/// </summary>
		private int AddSymbol(string allocationNumber, ISymbolTable symbolTable, bool isConstant)
		{
			ISymbol symbolFromAllocationNumber = symbolTable.GetSymbolFromAllocationNumber(allocationNumber);
			if (symbolFromAllocationNumber != null)
			{
				return symbolFromAllocationNumber.GetSymbolId();
			}
			symbolFromAllocationNumber = new TagManager.Symbol(allocationNumber, string.Empty, allocationNumber, false);
			if (isConstant)
			{
				symbolFromAllocationNumber.SetSymbolType(EnumOperandFieldType.Constant);
			}
			else
			{
				symbolFromAllocationNumber.SetSymbolType(EnumOperandFieldType.TagName);
			}
			symbolTable.Add(symbolFromAllocationNumber);
			if (!string.IsNullOrEmpty(allocationNumber))
			{
				return symbolTable.Find(allocationNumber).GetSymbolId();
			}
			return -1;
		}

		public override int GetRepeatCount(int operandIndex)
		{
			switch (operandIndex)
			{
			case 1:
			case 5:
			case 6:
				return 1;
			// Operand 2 counts 0 when its allocation is empty, 1 when it is not a natural number,
			// and otherwise its parsed value. short.TryParse sets result to 0 when the text
			// exceeds the short range.
			case 2:
			{
				OperandStruct operand = this.GetOperand(2);
				if (operand.AllocationNumber != string.Empty)
				{
					short result = 1;
					if (GlobalFunctions.IsNaturalNumber(operand.AllocationNumber))
					{
						short.TryParse(operand.AllocationNumber, out result);
					}
					return result;
				}
				return 0;
			}
			default:
				return 0;
			}
		}

		public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
		{
			// Each operand index from 0 up to GetNoOfOperands is processed with its occupied size,
			// repeat count and data type. Indices whose size is 0 are still passed to
			// ProcessOperand.
			this.crossReferenceInfo.Clear();
			int noOfOperands = this.GetNoOfOperands();
			for (int i = 0; i < noOfOperands; i++)
			{
				this.GetOperand(i);
				string allocationNumber = string.Empty;
				allocationNumber = this.GetOperand(i).AllocationNumber;
				int repeatCount = this.GetRepeatCount(i);
				this.ProcessOperand(i, this.GetNumberOfOcupiedOperands(i, symbolTable), repeatCount, this.GetDataTypeOfEachOperand(i), allocationNumber, symbolTable);
			}
			return this.crossReferenceInfo;
		}

		public override bool CanEditWithoutEditDialog(int nthOperand)
		{
			// Operands 1, 2, 4, 5 and 6 can be edited in place; any other index needs the edit
			// dialog.
			switch (nthOperand)
			{
			case 1:
			case 2:
			case 4:
			case 5:
			case 6:
				return true;
			}
			return false;
		}

		public override bool IsOperandEditable(int operandIndex)
		{
			// Only the port operand at index 0 is reported as not editable.
			return operandIndex != 0;
		}
	}
}
