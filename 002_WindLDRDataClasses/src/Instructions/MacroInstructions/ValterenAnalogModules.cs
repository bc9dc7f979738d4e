/*
 * Holds the seven analog module slots of a macro instruction and moves their settings between
 * ValterenAnalogModule objects and a rung element. The constructor that takes an IRungElement
 * reads a flat list of communication-data strings one item at a time, and
 * SetMemmberVariableToRungElementData writes the same layout back, so the two must change
 * together. AppendMnemonics emits each module's own mnemonics, then RUNA commands for enabled
 * modules in group 1, and registers the data registers those commands use in the symbol table.
 * Most other members forward a call to the module at a given slot index, and GetGroupTopOperand
 * fixes the base register of group-0 modules.
 */
using System;
using System.Drawing;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.TagManager;
using static WindLDR.DataClasses.Instructions.MacroInstructions.ValterenAnalogModule;
namespace WindLDR.DataClasses.Instructions.MacroInstructions
{
	/// <summary>
	/// Marked for runtime serialization, so NumModule and the module array make up the persisted
	/// state of an instance.
	/// </summary>
	[Serializable]
	public class ValterenAnalogModules
	{
		/// <summary>
		/// Loop bound for every pass over the slots. Each constructor sets it to 7, and the array
		/// always has seven slots, so callers must keep this value at most seven.
		/// </summary>
		private int NumModule; // Número de módulos
		private ValterenAnalogModule[] module = new ValterenAnalogModule[7]; // Todos los módulos (7 posiciones)

		#region METHODS
		/// <summary>
		/// Creates seven default modules and gives slot i the group-first base register for index
		/// i, so slot 0 starts at D0760 and slot 6 at D0880.
		/// </summary>
		public ValterenAnalogModules()
		{
			this.NumModule = 7;
			for (int i = 0; i < this.NumModule; i++)
			{
				this.module[i] = new ValterenAnalogModule();
				this.module[i].SetDRallocation(GetGroupTopOperand(Module_Group.GROUP_FIRST, i));
			}
		}
		/// <summary>
		/// Rebuilds the slots from the rung element's communication data, reading items in strict
		/// order through cmdCounter. Each branch must consume exactly the items
		/// SetMemmberVariableToRungElementData writes for that slot, or every later slot reads
		/// shifted values.
		/// </summary>
		public ValterenAnalogModules(IRungElement rungElement)
		{
			this.NumModule = 7;
			int moduleCount = 0;
			string value;
			int i, j;
			int cmdCounter = 0;
			// Operand 0 does not belong to a module, so at most Count - 1 slots can be given a
			// type, and later typed slots are disabled.
			int opCount = rungElement.GetOperandList().Count - 1;
			// Counts the group-0 modules read so far, so each one gets the next group-first base
			// register in slot order, as in UpdateDRallocation.
			int rNoG1 = 0;
			// Once the stored items run out, every remaining slot is treated as blank and
			// disabled.
			int cmdDataItems = rungElement.GetCommunicationDataItemsInContainer();

			for (i = 0; i < this.NumModule; i++)
			{
				this.module[i] = new ValterenAnalogModule();
				this.module[i].IsBlankOperand = false;


				value = "-1";

				// Procesar datos de comunicación
				if (cmdCounter < cmdDataItems)
				{
					value = (string)rungElement.GetCommunicationData(cmdCounter++);
					// An empty first item marks the slot blank and disabled, and nothing more is
					// read for that slot.
					if (string.IsNullOrEmpty(value))
					{
						this.Module[i].SetEnabled(false);
						this.Module[i].IsBlankOperand = true;
						continue;
					}
				}
				else
				{
					this.Module[i].SetEnabled(false);
					this.Module[i].IsBlankOperand = true;
					continue;
				}

				int j_type = -1;
				if (!string.IsNullOrEmpty(value))
					j_type = Convert.ToInt32(value);

				// A stored "-1" is the marker written for a disabled slot, and only this one item
				// is read for it.
				if (j_type != -1 && moduleCount < opCount)
				{
					this.Module[i].SetModuleFileType((ValterenAnalogModule.Analog_Module_Type_for_File)j_type);
					moduleCount++;
				}
				else
				{
					this.Module[i].SetEnabled(false);
					continue;
				}

				// Group-0 layout is three channels, each with signal type, data type, minimum and
				// maximum, which is 12 items. The base register is not stored; it is assigned from
				// rNoG1.
				if (this.Module[i].IsModuleGroup() == 0)
				{
					for (j = 0; j < 3; j++)
					{
						string signalValue = rungElement.GetCommunicationData(cmdCounter++);
						this.Module[i].SetSignalType(j, (Signal_Type)Convert.ToInt32(signalValue));

						string datalValue = rungElement.GetCommunicationData(cmdCounter++);
						this.Module[i].SetDataType(j, (Data_Type)Convert.ToInt32(datalValue));

						string minValue = rungElement.GetCommunicationData(cmdCounter++);
						this.Module[i].SetMinimumValue(j, Convert.ToInt32(minValue));

						string maxValue = rungElement.GetCommunicationData(cmdCounter++);
						this.Module[i].SetMaximumValue(j, Convert.ToInt32(maxValue));
					}
					this.Module[i].SetDRallocation(GetGroupTopOperand(Module_Group.GROUP_FIRST, rNoG1++));
				}
				else
				{
					// Other groups store their base register and then an enabled flag, and only
					// the string "1" enables the module.
					value = (string)rungElement.GetCommunicationData(cmdCounter++);
					this.Module[i].SetDRallocation(value);

					value = (string)rungElement.GetCommunicationData(cmdCounter++);
					this.Module[i].SetEnabled(value.Equals("1"));

					for (j = 0; j < 8; j++)
					{
						// A filter item is present for every channel. When filtering is off it is
						// skipped and the filter is set to 0, which keeps the channel's other five
						// items aligned, for six items per channel and 48 in all.
						if (this.Module[i].IsEnableFilter())
						{
							value = (string)rungElement.GetCommunicationData(cmdCounter++);
							this.Module[i].SetFilterValue(j, Convert.ToInt32(value));
						}
						else
						{
							this.Module[i].SetFilterValue(j, 0);
							cmdCounter++;
						}

						value = (string)rungElement.GetCommunicationData(cmdCounter++);
						this.Module[i].SetSignalType(j, (Signal_Type)Convert.ToInt32(value));

						value = (string)rungElement.GetCommunicationData(cmdCounter++);
						this.Module[i].SetDataType(j, (Data_Type)Convert.ToInt32(value));

						value = (string)rungElement.GetCommunicationData(cmdCounter++);
						this.Module[i].SetDataMag(j, (Magnification)Convert.ToInt32(value));

						value = (string)rungElement.GetCommunicationData(cmdCounter++);
						this.Module[i].SetMinimumValue(j, Convert.ToInt32(value));

						value = (string)rungElement.GetCommunicationData(cmdCounter++);
						this.Module[i].SetMaximumValue(j, Convert.ToInt32(value));
					}

					// J8AT1 adds two thermistor blocks of five items each, in the order type, R0,
					// T0, B, table.
					if (this.Module[i].GetModuleType() == Analog_Module_Type.FC4A_J8AT1)
					{
						for (j = 0; j < 2; j++)
						{
							value = (string)rungElement.GetCommunicationData(cmdCounter++);
							this.Module[i].SetThermistorType(j, (Thermistor_Type)Convert.ToInt32(value));

							value = (string)rungElement.GetCommunicationData(cmdCounter++);
							this.Module[i].SetThermistorR0Value(j, Convert.ToInt32(value));

							value = (string)rungElement.GetCommunicationData(cmdCounter++);
							this.Module[i].SetThermistorT0Value(j, Convert.ToInt32(value));

							value = (string)rungElement.GetCommunicationData(cmdCounter++);
							this.Module[i].SetThermistorBValue(j, Convert.ToInt32(value));

							value = (string)rungElement.GetCommunicationData(cmdCounter++);
							this.Module[i].SetThermistorTable(j, Convert.ToInt32(value));
						}
					}

					// J4CN1 and J8C1 add an error-settings item and one item that packs both
					// tolerances.
					if (this.Module[i].GetModuleType().Equals(Analog_Module_Type.FC4A_J4CN1) || this.Module[i].GetModuleType().Equals(Analog_Module_Type.FC4A_J8C1))
					{
						value = (string)rungElement.GetCommunicationData(cmdCounter++);
						this.module[i].SetAnalogInputErrorSettingsCheck(Convert.ToInt32(value));

						value = (string)rungElement.GetCommunicationData(cmdCounter++);
						int val = Convert.ToInt32(value);

												{
							// The minimum tolerance is in the bits above the low four and the
							// maximum is in the low four bits. For a nonnegative value, XOR with
							// min << 4 clears the upper part. Example: 53 gives min = 53 >> 4 = 3
							// and max = 53 ^ 48 = 5, and the writer packs (3 << 4) | 5 back to 53.
							int min = val >> 4;
							this.Module[i].SetMinimumValueTolerance(min);

							{
								int max = val ^ (min << 4);
								this.Module[i].SetMaximumValueTolerance(max);
							}
						}
					} // Fin del bloque 'if'
				} // Fin del bloque 'else'
			} // Fin del bloque 'for'
		} // Fin del bloque 'ValterenAnalogModules'
		/// <summary>
		/// Builds each of the seven slots through ValterenAnalogModule's copy constructor.
		/// NumModule is set to 7 and is not taken from the source.
		/// </summary>
		public ValterenAnalogModules(ValterenAnalogModules anstModules)
		{
			this.NumModule = 7;
			for (int i = 0; i < this.NumModule; i++)
			{
				this.module[i] = new ValterenAnalogModule(anstModules.module[i]);
			}
		}

		/// <summary>
		/// Reuses the symbol already named by value, or adds a new constant symbol whose name and
		/// allocation are both the value. Returns an operand built from the symbol's type and
		/// allocation number.
		/// </summary>
		private OperandStruct GetNewConstantOperand(string value, ISymbolTable symbolTable)
		{
			ISymbol symbol = symbolTable.Find(value);
			if (symbol == null)
			{
				symbol = new Symbol(value, string.Empty, value, true);
				symbol.SetSymbolType(EnumOperandFieldType.Constant);
				symbolTable.Add(symbol);
			}
			return new OperandStruct(symbol.GetSymbolType(), false, symbol.GetAllocationNumber());
		}

		/// <summary>
		/// Writes the enabled modules as constant operands from index 1 upward, then writes the
		/// communication data in the layout the IRungElement constructor reads.
		/// </summary>
		public void SetMemmberVariableToRungElementData(IRungElement rungElement, ISymbolTable symbolTable)
		{
			int moduleCount = GetNumModule();
			int operandIndex = 0;
			for (int i = 0; i < moduleCount; i++)
			{
				if (this.Module[i].GetEnabled())
				{
					string moduleTypeStr = this.Module[i].GetModuleTypeStr();
					// Drops the first five characters of the type string before making the
					// constant. A string shorter than five characters makes Substring throw
					// ArgumentOutOfRangeException.
					moduleTypeStr = moduleTypeStr.Substring(5);
					// Operands are packed with no gaps for disabled slots, so the k-th enabled
					// slot goes to operand k.
					rungElement.SetOperand(operandIndex + 1, GetNewConstantOperand(moduleTypeStr, symbolTable));
					operandIndex++;
				}
			}
			int dataIndex = 0;
			for (int i = 0; i < moduleCount; i++)
			{
				if (this.Module[i].GetEnabled())
				{
					rungElement.SetCommunicationData(dataIndex++, ((int)this.Module[i].GetModuleFileType()).ToString());
				}
				else
				{
					// A disabled slot writes only the "-1" marker, which matches the reader's
					// single-item disabled case.
					rungElement.SetCommunicationData(dataIndex++, "-1");
					continue;
				}
				// Group-0 modules write no base register because the reader works it out from slot
				// order.
				if (this.Module[i].IsModuleGroup() == 0)
				{
					for (int j = 0; j < 3; j++)
					{
						rungElement.SetCommunicationData(dataIndex++, ((int)this.Module[i].GetSignalType(j)).ToString());
						rungElement.SetCommunicationData(dataIndex++, ((int)this.Module[i].GetDataType(j)).ToString());
						rungElement.SetCommunicationData(dataIndex++, this.Module[i].GetMinimumValue(j).ToString());
						rungElement.SetCommunicationData(dataIndex++, this.Module[i].GetMaximumValue(j).ToString());
					}
				}
				else
				{
					// The register at offset 0 is written as the module's base register, and the
					// reader passes it back to SetDRallocation.
					rungElement.SetCommunicationData(dataIndex++, this.Module[i].GetDRallocation(0u));
					rungElement.SetCommunicationData(dataIndex++, this.Module[i].GetEnabled() ? "1" : "0");
					for (int j = 0; j < 8; j++)
					{
						int value = (this.Module[i].IsModuleGroup() != 0) ? this.Module[i].GetFilterValue(j) : 0;
						rungElement.SetCommunicationData(dataIndex++, value.ToString());
						rungElement.SetCommunicationData(dataIndex++, ((int)this.Module[i].GetSignalType(j)).ToString());
						rungElement.SetCommunicationData(dataIndex++, ((int)this.Module[i].GetDataType(j)).ToString());
						rungElement.SetCommunicationData(dataIndex++, ((int)this.Module[i].GetDataMag(j)).ToString());
						rungElement.SetCommunicationData(dataIndex++, this.Module[i].GetMinimumValue(j).ToString());
						rungElement.SetCommunicationData(dataIndex++, this.Module[i].GetMaximumValue(j).ToString());
					}
				}
				// The thermistor and tolerance blocks follow the channel data of any enabled
				// module of the matching type, in the order the reader expects.
				if (this.Module[i].GetModuleType() == Analog_Module_Type.FC4A_J8AT1)
				{
					for (int j = 0; j < 2; j++)
					{
						rungElement.SetCommunicationData(dataIndex++, ((int)this.Module[i].GetThermistorType(j)).ToString());
						rungElement.SetCommunicationData(dataIndex++, this.Module[i].GetThermistorR0Value(j).ToString());
						rungElement.SetCommunicationData(dataIndex++, this.Module[i].GetThermistorT0Value(j).ToString());
						rungElement.SetCommunicationData(dataIndex++, this.Module[i].GetThermistorBValue(j).ToString());
						rungElement.SetCommunicationData(dataIndex++, this.Module[i].GetThermistorTable(j).ToString());
					}
				}
				if (this.Module[i].GetModuleType() == Analog_Module_Type.FC4A_J4CN1 ||
					this.Module[i].GetModuleType() == Analog_Module_Type.FC4A_J8C1)
				{
					rungElement.SetCommunicationData(dataIndex++, this.module[i].GetAnalogInputErrorSettingsCheck().ToString());
					// Packs the minimum tolerance above the low four bits and ORs in the maximum.
					// The value reads back correctly only while the maximum fits in four bits.
					string val = ((this.module[i].GetMinimumValueTolerance() << 4)
						| this.module[i].GetMaximumValueTolerance()).ToString();
					rungElement.SetCommunicationData(dataIndex++, val);
				}
			}
		}
		public void InitializeParam(int nModuleID)
		{
			this.module[nModuleID].InitializeParam();
		}

		public int GetNumModule()
		{
			return this.NumModule;
		}
		/// <summary>
		/// Changes only the loop bound; the array still has seven slots.
		/// </summary>
		public void SetNumModule(int num)
		{
			this.NumModule = num;
		}

		public ValterenAnalogModule GetModule(int i)
		{
			return this.module[i];
		}

		public bool GetEnabled(int nModuleID)
		{
			return this.module[nModuleID].GetEnabled();
		}
		public void SetEnabled(int nModuleID, bool nEnabled)
		{
			this.module[nModuleID].SetEnabled(nEnabled);
		}

		/// <summary>
		/// Unlike the other slot accessors, returns null for an index outside 0 to 6 instead of
		/// throwing.
		/// </summary>
		public ValterenAnalogModule GetAnalogModule(int nModuleID)
		{
			if (nModuleID < 0 || 6 < nModuleID)
			{
				return null;
			}
			return this.module[nModuleID];
		}
		/// <summary>
		/// Stores a module built from the argument by the copy constructor, not the argument
		/// itself.
		/// </summary>
		public void SetAnalogModule(int nModuleID, ValterenAnalogModule pAnalogModule)
		{
			ValterenAnalogModule pModule = new ValterenAnalogModule(pAnalogModule);
			this.module[nModuleID] = pModule;
		}

		public string GetModuleTypeStr(int nModuleID)
		{
			return this.module[nModuleID].GetModuleTypeStr();
		}
		public Analog_Module_Type GetModuleType(int nModuleID)
		{
			return this.module[nModuleID].GetModuleType();
		}
		public void SetModuleType(int nModuleID, Analog_Module_Type analogtype)
		{
			this.module[nModuleID].SetModuleType(analogtype);
		}
		public int IsModuleGroup(int nModuleID)
		{
			return this.module[nModuleID].IsModuleGroup();
		}
		public ValterenAnalogModule.Analog_Module_Type_for_File GetModuleFileType(int nModuleID)
		{
			return this.module[nModuleID].GetModuleFileType();
		}
		public bool IsChannelValid(int nModuleID, int nChannel)
		{
			return this.module[nModuleID].IsChannelValid(nChannel);
		}


		public int GetFilterValue(int nModuleID, int nChannel)
		{
			return this.module[nModuleID].GetFilterValue(nChannel);
		}
		public void SetFilterValue(int nModuleID, int nChannel, int min)
		{
			this.module[nModuleID].SetFilterValue(nChannel, min);
		}
		public bool IsFilterValueValid(int nModuleID, int nChannel, ref string error)
		{
			return this.module[nModuleID].IsFilterValueValid(nChannel, ref error);
		}

		public bool IsEnableFilter(int nModuleID)
		{
			return this.module[nModuleID].IsEnableFilter();
		}

		public Signal_Type GetSignalType(int nModuleID, int nChannel)
		{
			return this.module[nModuleID].GetSignalType(nChannel);
		}
		public void SetSignalType(int nModuleID, int nChannel, Signal_Type signaltype)
		{
			this.module[nModuleID].SetSignalType(nChannel, signaltype);
		}

		public Data_Type GetDataType(int nModuleID, int nChannel)
		{
			return this.module[nModuleID].GetDataType(nChannel);
		}
		public void SetDataType(int nModuleID, int nChannel, Data_Type datatype)
		{
			this.module[nModuleID].SetDataType(nChannel, datatype);
		}

		public Magnification GetDataMag(int nModuleID, int nChannel)
		{
			return this.module[nModuleID].GetDataMag(nChannel);
		}
		public void SetDataMag(int nModuleID, int nChannel, Magnification datatype)
		{
			this.module[nModuleID].SetDataMag(nChannel, datatype);
		}
		public bool IsMagnification100(int nModuleID, int nChannel)
		{
			return this.module[nModuleID].IsMagnification100(nChannel);
		}

		public int GetMinimumValue(int nModuleID, int nChannel)
		{
			return this.module[nModuleID].GetMinimumValue(nChannel);
		}
		public void SetMinimumValue(int nModuleID, int nChannel, int min)
		{
			this.module[nModuleID].SetMinimumValue(nChannel, min);
		}
		public bool IsMinimumValueValid(int nModuleID, int nChannel, ref string error)
		{
			return this.module[nModuleID].IsMinimumValueValid(nChannel, ref error);
		}

		public int GetMaximumValue(int nModuleID, int nChannel)
		{
			return this.module[nModuleID].GetMaximumValue(nChannel);
		}
		public void SetMaximumValue(int nModuleID, int nChannel, int max)
		{
			this.module[nModuleID].SetMaximumValue(nChannel, max);
		}
		public bool IsMaximumValueValid(int nModuleID, int nChannel, ref string error)
		{
			return this.module[nModuleID].IsMaximumValueValid(nChannel, ref error);
		}

		public bool CanEditMinMax(int nModuleID, int nChannel)
		{
			return this.module[nModuleID].CanEditMinMax(nChannel);
		}

		public string GetDRallocation(int nModuleID, uint nValue)
		{
			return this.module[nModuleID].GetDRallocation(nValue);
		}
		public void SetDRallocation(int nModuleID, string strOperand)
		{
			this.module[nModuleID].SetDRallocation(strOperand);
		}
		/// <summary>
		/// Gives enabled group-0 modules base registers in slot order and skips disabled modules
		/// and other groups. Example: if only slots 1 and 3 are enabled group-0 modules, slot 1
		/// gets D0760 and slot 3 gets D0780.
		/// </summary>
		public void UpdateDRallocation()
		{
			string value;
			int groupIndex = 0;
			for (int i = 0; i < GetNumModule(); i++)
			{
				if (IsModuleGroup(i) == 0)
				{
					if (this.module[i].GetEnabled())
					{
						value = GetGroupTopOperand(Module_Group.GROUP_FIRST, groupIndex++);
						if (this.module[i].GetDRallocation(0u) != value)
						{
							this.module[i].SetDRallocation(value);
						}
					}
				}
			}
		}
		/// <summary>
		/// For the five listed module types, a channel whose signal is NOT_USED or whose data type
		/// is NOT_SETTING yields an empty string. Every other case asks the module for the operand.
		/// </summary>
		public string GetDataOperand(int nModuleID, int nChannel)
		{
			Analog_Module_Type moduleType = this.module[nModuleID].GetModuleType();
			if ((moduleType == Analog_Module_Type.FC4A_J4CN1 ||
				moduleType == Analog_Module_Type.FC4A_J8C1 ||
				moduleType == Analog_Module_Type.FC4A_J8AT1 ||
				moduleType == Analog_Module_Type.FC4A_K2C1 ||
				moduleType == Analog_Module_Type.FC4A_K4A1) &&
				(this.module[nModuleID].GetSignalType(nChannel) == Signal_Type.NOT_USED ||
				this.module[nModuleID].GetDataType(nChannel) == Data_Type.NOT_SETTING))
			{
				return string.Empty;
			}
			return this.module[nModuleID].GetDataOperand((uint)nChannel);
		}
		/// <summary>
		/// Applies the same filter as GetDataOperand, here to the status operand.
		/// </summary>
		public string GetStatusOperand(int nModuleID, int nChannel)
		{
			Analog_Module_Type moduleType = this.module[nModuleID].GetModuleType();
			if ((moduleType == Analog_Module_Type.FC4A_J4CN1 ||
				moduleType == Analog_Module_Type.FC4A_J8C1 ||
				moduleType == Analog_Module_Type.FC4A_J8AT1 ||
				moduleType == Analog_Module_Type.FC4A_K2C1 ||
				moduleType == Analog_Module_Type.FC4A_K4A1) &&
				(this.module[nModuleID].GetSignalType(nChannel) == Signal_Type.NOT_USED ||
				this.module[nModuleID].GetDataType(nChannel) == Data_Type.NOT_SETTING))
			{
				return string.Empty;
			}
			return this.module[nModuleID].GetStatusOperand(nChannel);
		}
		public int GetThermistorID(int nModuleID, int nChannel)
		{
			return this.module[nModuleID].GetThermistorID(nChannel);
		}
		public Thermistor_Type GetThermistorType(int nModuleID, int nThermID)
		{
			return this.module[nModuleID].GetThermistorType(nThermID);
		}
		public void SetThermistorType(int nModuleID, int nThermID, Thermistor_Type nType)
		{
			this.module[nModuleID].SetThermistorType(nThermID, nType);
		}
		public int GetThermistorR0Value(int nModuleID, int nThermID)
		{
			return this.module[nModuleID].GetThermistorR0Value(nThermID);
		}
		public void SetThermistorR0Value(int nModuleID, int nThermID, int nR0)
		{
			this.module[nModuleID].SetThermistorR0Value(nThermID, nR0);
		}
		public bool IsThermistorR0ValueValid(int nModuleID, int nThermID, ref string error)
		{
			return this.module[nModuleID].IsThermistorR0ValueValid(nThermID, ref error);
		}
		public int GetThermistorT0Value(int nModuleID, int nThermID)
		{
			return this.module[nModuleID].GetThermistorT0Value(nThermID);
		}
		public void SetThermistorT0Value(int nModuleID, int nThermID, int nT0)
		{
			this.module[nModuleID].SetThermistorT0Value(nThermID, nT0);
		}
		public bool IsThermistorT0ValueValid(int nModuleID, int nThermID, ref string error)
		{
			return this.module[nModuleID].IsThermistorT0ValueValid(nThermID, ref error);
		}
		public int GetThermistorBValue(int nModuleID, int nThermID)
		{
			return this.module[nModuleID].GetThermistorBValue(nThermID);
		}
		public void SetThermistorBValue(int nModuleID, int nThermID, int nB)
		{
			this.module[nModuleID].SetThermistorBValue(nThermID, nB);
		}
		public bool IsThermistorBValueValid(int nModuleID, int nThermID, ref string error)
		{
			return this.module[nModuleID].IsThermistorBValueValid(nThermID, ref error);
		}
		public int GetThermistorTable(int nModuleID, int nThermID)
		{
			return this.module[nModuleID].GetThermistorTable(nThermID);
		}
		public void SetThermistorTable(int nModuleID, int nThermID, int nTable)
		{
			this.module[nModuleID].SetThermistorTable(nThermID, nTable);
		}

		/// <summary>
		/// First emits each slot's own mnemonics, passing the slot index, then RUNA commands for
		/// enabled modules in group 1.
		/// </summary>
		public void AppendMnemonics(IMnemonicList mnemonicList, string LodInstruction, ISymbolTable symbolTable, Point point)
		{
			for (int i = 0; i < this.NumModule; i++)
			{
				Module[i].AppendMnemonics(mnemonicList, LodInstruction, symbolTable, point, i);
			}
			// One RunAccess element is reused. Each SetParamaterOfRUNA call sets its parameters
			// before AppendMnemonicEx emits it.
			RungElement runACommand = new RunAccess(point);
			int tableRow = 0;
			// The module type selects the row. Columns 0 and 1 are register offsets passed to
			// GetDRallocation, and columns 2 and 3 are passed on as later RUNA arguments.
			int[,] table = new int[3, 4]
			{
			{ 46, 64, 96, 32 },
			{ 10, 14, 24, 4 },
			{ 20, 26, 44, 8 }
			};
			for (int i = 0; i < this.NumModule; i++)
			{
				if (this.Module[i].GetEnabled())
				{
					switch (this.Module[i].GetModuleType())
					{
						case Analog_Module_Type.FC4A_J4CN1:
						case Analog_Module_Type.FC4A_J8C1:
						case Analog_Module_Type.FC4A_J8AT1:
						case Analog_Module_Type.FC4A_K1A1:
						// Any type not listed here, as well as the four types above, uses row 0.
						default:
							tableRow = 0;
							break;
						case Analog_Module_Type.FC4A_K2C1:
							tableRow = 1;
							break;
						case Analog_Module_Type.FC4A_K4A1:
							tableRow = 2;
							break;
					}
					if (this.Module[i].IsModuleGroup() == 1)
					{
						// The RUNA commands of each group-1 module come after a LODN on M8120.
						mnemonicList.AddMnemonic(new Mnemonic(point, "LODN", ValterenAnalogModule.GetOperandStruct("M8120", symbolTable).AllocationNumber));
						string allocationNumber = symbolTable.GetAllocationNumber("M8120");
						// K2C1 and K4A1 first get an extra RUNA with mode 1. It starts 2 registers
						// lower for K2C1 or 4 lower for K4A1, and column 2 is reduced by 4 or 8.
						// Example for K2C1 (row 1): offsets 8 and 14 with 20 and 4, then the main
						// RUNA uses 10, 14, 24 and 4.
						if (this.Module[i].GetModuleType() == Analog_Module_Type.FC4A_K2C1 || this.Module[i].GetModuleType() == Analog_Module_Type.FC4A_K4A1)
						{
							if (this.Module[i].GetModuleType() == Analog_Module_Type.FC4A_K2C1)
							{
								ValterenAnalogModule.SetParamaterOfRUNA(runACommand, 1, (EnumDataTypes)0, this.Module[i].GetDRallocation((uint)(table[tableRow, 0] - 2)), this.Module[i].GetDRallocation((uint)table[tableRow, 1]), 1, i + 1, table[tableRow, 2] - 4, table[tableRow, 3], symbolTable);
							}
							else
							{
								ValterenAnalogModule.SetParamaterOfRUNA(runACommand, 1, (EnumDataTypes)0, this.Module[i].GetDRallocation((uint)(table[tableRow, 0] - 4)), this.Module[i].GetDRallocation((uint)table[tableRow, 1]), 1, i + 1, table[tableRow, 2] - 8, table[tableRow, 3], symbolTable);
							}
							runACommand.AppendMnemonicEx(mnemonicList, string.Empty, null, 0);
							// Works out the extra RUNA's start offset again, so that register and
							// the one just below column 1's offset can be registered; for K2C1
							// these are offsets 8 and 13.
							int runaStart = table[tableRow, 0] - (this.Module[i].GetModuleType() == Analog_Module_Type.FC4A_K2C1 ? 2 : 4);
							// A register is added to the symbol table only when
							// GetAllocationNumber returns an empty string for it.
							if (symbolTable.GetAllocationNumber(this.Module[i].GetDRallocation((uint)runaStart)).Equals(string.Empty))
							{
								symbolTable.Add(this.Module[i].GetDRallocation((uint)runaStart), string.Empty, this.Module[i].GetDRallocation((uint)runaStart));
							}
							if (symbolTable.GetAllocationNumber(this.Module[i].GetDRallocation((uint)(table[tableRow, 1] - 1))).Equals(string.Empty))
							{
								symbolTable.Add(this.Module[i].GetDRallocation((uint)(table[tableRow, 1] - 1)), string.Empty, this.Module[i].GetDRallocation((uint)(table[tableRow, 1] - 1)));
							}
						}
						// The main RUNA uses mode 0 with the table row unchanged and passes i + 1,
						// the slot index counted from one.
						ValterenAnalogModule.SetParamaterOfRUNA(runACommand, 0, (EnumDataTypes)0, this.Module[i].GetDRallocation((uint)table[tableRow, 0]), this.Module[i].GetDRallocation((uint)table[tableRow, 1]), 0, i + 1, table[tableRow, 2], table[tableRow, 3], symbolTable);
						runACommand.AppendMnemonicEx(mnemonicList, string.Empty, null, 0);
						if (symbolTable.GetAllocationNumber(this.Module[i].GetDRallocation((uint)table[tableRow, 0])).Equals(string.Empty))
						{
							symbolTable.Add(this.Module[i].GetDRallocation((uint)table[tableRow, 0]), string.Empty, this.Module[i].GetDRallocation((uint)table[tableRow, 0]));
						}
						if (symbolTable.GetAllocationNumber(this.Module[i].GetDRallocation((uint)table[tableRow, 1])).Equals(string.Empty))
						{
							symbolTable.Add(this.Module[i].GetDRallocation((uint)table[tableRow, 1]), string.Empty, this.Module[i].GetDRallocation((uint)table[tableRow, 1]));
						}
					}
				}
			}
		}

		/// <summary>
		/// Slots 0 to 6 of the first group map to D0760 through D0880 in steps of 20. Any other
		/// group or index returns D0000.
		/// </summary>
		public static string GetGroupTopOperand(Module_Group nGroupID, int nModuleID)
		{
			if (nGroupID == Module_Group.GROUP_FIRST)
			{
				switch (nModuleID)
				{
					case 0:
						return "D0760";
					case 1:
						return "D0780";
					case 2:
						return "D0800";
					case 3:
						return "D0820";
					case 4:
						return "D0840";
					case 5:
						return "D0860";
					case 6:
						return "D0880";
				}
			}
			return "D0000";
		}

		/// <summary>
		/// Returns a fixed number for each module type and 0 for types not listed. The 20 returned
		/// for the first four types equals the spacing of the group-first base registers.
		/// </summary>
		public static int GetOperandRange(Analog_Module_Type nAnalogType)
		{
			switch (nAnalogType)
			{
				case Analog_Module_Type.FC4A_L03A1:
				case Analog_Module_Type.FC4A_L03AP1:
				case Analog_Module_Type.FC4A_J2A1:
				case Analog_Module_Type.FC4A_K1A1:
					return 20;
				case Analog_Module_Type.FC4A_J4CN1:
				case Analog_Module_Type.FC4A_J8C1:
				case Analog_Module_Type.FC4A_J8AT1:
					return 65;
				case Analog_Module_Type.FC4A_K2C1:
					return 15;
				case Analog_Module_Type.FC4A_K4A1:
					return 27;
			}
			return 0;
		}

		/// <summary>
		/// Returns the slot array itself, so callers can change slots directly, and the setter
		/// replaces the whole array.
		/// </summary>
		public ValterenAnalogModule[] Module
		{
			get { return module; }
			set { module = value; }
		}

		#endregion
	}
}
