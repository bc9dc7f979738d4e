/*
 * Describes a ladder macro element whose operands come from the analog module configuration read
 * through ValterenAnalogModules, not from a fixed list. Operand 0 is a fixed slot with no prompt.
 * Operands 1 onward line up, in module order, with the modules reported as enabled. Mnemonic
 * output, operand prompts and cross-reference processing each build a fresh ValterenAnalogModules
 * from this element and walk its modules in index order, which keeps the three in step about which
 * operand belongs to which module.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using TCE;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Instructions.SingleInputElements;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.TagManager;

namespace WindLDR.DataClasses.Instructions.MacroInstructions
{
	[Serializable]
	public class ANST : MacroInstructions
	{
		public ANST(Point startPosition)
			: base(startPosition)
		{
			this.operandList.Clear();
			this.operandList.Add(new OperandStruct());
			this.dataType = EnumDataTypes.NoDataType;
			this.endPosition = new Point(this.GetStartPosition(0).X + this.GetRungElementSize().Width, this.GetEndPosition(0).Y);
			this.coilType = CoilTypes.ANST;
			this.RetrieveMnemonicSymbolNameInfo();
		}

		public override bool OutputMustBeConnected()
		{
			return false;
		}

		public override string GetOperandPrompt(int ithOperand)
		{
			if (ithOperand == 0)
			{
				return string.Empty;
			}
			ValterenAnalogModules valterenAnalogModules = new ValterenAnalogModules(this);
			int numModule = valterenAnalogModules.GetNumModule();
			string[] prompts = new string[numModule];
			int promptNumber = 1;
			// Only modules that are enabled or blank get a prompt, and each prompt carries the
			// module's 1-based slot. With modules 0 and 2 enabled, operand 1 reads "No. 1" and
			// operand 2 reads "No. 3".
			for (int i = 0; i < numModule; i++)
			{
				this.GetCommunicationDataItemsInContainer();
				if (valterenAnalogModules.Module[i].GetEnabled() || valterenAnalogModules.Module[i].IsBlankOperand)
				{
					prompts[promptNumber - 1] = "No. " + (i + 1).ToString();
					promptNumber++;
				}
			}
			return prompts[ithOperand - 1];
		}

		public override EnumOperandFieldType GetOperandFieldType(int ithOperand)
		{
			return EnumOperandFieldType.ModuleNumber;
		}

		public override bool AppendMnemonicEx(IMnemonicList mnemonicList, string LodInstruction, ISymbolTable symbolTable, int restoration)
		{
			ValterenAnalogModules valterenAnalogModules = new ValterenAnalogModules(this);
			// With restoration 1 a header mnemonic carries a bitmask of the enabled modules,
			// followed by one mnemonic per enabled module holding that module's operand
			// allocation.
			if (restoration == 1)
			{
				int numModule = valterenAnalogModules.GetNumModule();
				int enabledMask = 0;
				int enabledCount = 0;
				for (int i = 0; i < numModule; i++)
				{
					if (valterenAnalogModules.GetEnabled(i))
					{
						// Bit i marks module i. Modules 0 and 2 enabled give 1 | 4 = 5 and a count
						// of 2, so operands 1 and 2 are emitted next.
						enabledMask |= 1 << i;
						enabledCount++;
					}
				}
				mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), this.GetMnemonicSymbol(), enabledMask.ToString()));
				for (int j = 0; j < enabledCount; j++)
				{
					mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(j + 1).AllocationNumber));
				}
			}
			// The module mnemonics are appended whatever the restoration value is.
			valterenAnalogModules.AppendMnemonics(mnemonicList, LodInstruction, symbolTable, this.GetStartPosition(0));
			return true;
		}

		public override EnumDataTypes GetDataTypeOfEachOperand(int nthOperand)
		{
			return EnumDataTypes.Bit;
		}

		public override ICrossReferenceInformation ProcessRungElement(ISymbolTable iSymbolTable)
		{
			this.crossReferenceInfo.Clear();
			this.crossReferenceInfo.Clear();
			ValterenAnalogModules valterenAnalogModules = new ValterenAnalogModules(this);
			if (valterenAnalogModules == null)
			{
				return this.crossReferenceInfo;
			}
			// The pre-increment in the ProcessOperand call gives the first enabled module operand
			// 1, matching the order used for mnemonics. Module types not listed keep a size of 1,
			// and the module's DR allocation at offset 0 is passed as the operand's address.
			int operandIndex = 0;
			for (int i = 0; i < valterenAnalogModules.GetNumModule(); i++)
			{
				if (valterenAnalogModules.GetEnabled(i))
				{
					string dRallocation = valterenAnalogModules.GetDRallocation(i, 0u);
					int operandSize = 1;
					switch (valterenAnalogModules.GetModuleType(i))
					{
					case ValterenAnalogModule.Analog_Module_Type.FC4A_L03A1:
					case ValterenAnalogModule.Analog_Module_Type.FC4A_L03AP1:
					case ValterenAnalogModule.Analog_Module_Type.FC4A_J2A1:
					case ValterenAnalogModule.Analog_Module_Type.FC4A_K1A1:
						operandSize = 20;
						break;
					case ValterenAnalogModule.Analog_Module_Type.FC4A_J4CN1:
					case ValterenAnalogModule.Analog_Module_Type.FC4A_J8C1:
					case ValterenAnalogModule.Analog_Module_Type.FC4A_J8AT1:
						operandSize = 65;
						break;
					case ValterenAnalogModule.Analog_Module_Type.FC4A_K2C1:
						operandSize = 15;
						break;
					case ValterenAnalogModule.Analog_Module_Type.FC4A_K4A1:
						operandSize = 27;
						break;
					}
					this.ProcessOperand(operandIndex = operandIndex + 1, operandSize, 1, EnumDataTypes.Bit, dRallocation, iSymbolTable);
				}
			}
			return this.crossReferenceInfo;
		}

		public override bool CanEditWithoutEditDialog(int nthOperand)
		{
			return false;
		}
	}
}
