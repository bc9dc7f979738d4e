/*
 * Acts as a ladder macro instruction element. It sets up one operand, reports monitor and data
 * types, emits mnemonics and validates the setting values kept in communicationData.
 * AppendMnemonicEx can write the macro's own mnemonic and then calls the virtual AppendMnemonics,
 * which is empty here. A derived class overrides it to add the body and can use AppendMnemonic and
 * GetControlDR to write a setting into a register at an offset from operand 1. ValidateValues
 * chooses its range checks from the coil type and PLC model, and IsWithinRange writes the
 * localized error text on failure.
 */
using System;
using System.Drawing;
using System.Text;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.Instructions.MacroInstructions
{
	[Serializable]
	public class PulseMacro : MacroInstructions
    {
        public const int PULS_PRESET = 3;
        public const int PWM_PRESET = 3;
        public const int ZRN_PRESET = 4;
        public const int RAMP_PRESET = 6;

		/// <summary>
		/// Replaces whatever operands the base constructor set up with a single empty one. The end
		/// point is the start X plus one rung element width, and it keeps the base end Y.
		/// </summary>
		public PulseMacro(Point startPosition)
            : base(startPosition)
		{
			operandList.Clear();
            operandList.Add(new OperandStruct());

			dataType = EnumDataTypes.Count;
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
		}

        public override string GetOperandPrompt(int a_ithOperand)
        {
            // Only operand 1 has a prompt; every other index, including 0, gets an empty string.
            if (a_ithOperand == 1)
            {
                return "S1";
            }

            return string.Empty;
        }

		/// <summary>
		/// Builds a Move at point with operand 1 made from the setting's text and operand 2 from
		/// the register's name, then emits it. If dr has no tag name yet, it is added to the symbol
		/// table and its own text is used as the name, so operand 2 can always be built.
		/// </summary>
		public void AppendMnemonic(string dr, int setting, IMnemonicList pMnemonicList, string LodInstruction, ISymbolTable pSymbolTable, Point point)
		{
            Move mvInst = new Move(point);
			string symbolName = pSymbolTable.GetTagName(dr);
			if (string.IsNullOrEmpty(symbolName))
			{
				pSymbolTable.Add(dr, string.Empty, dr);
				symbolName = dr;
			}

            Globals.Structures.OperandStruct operand1 = ValterenAnalogModule.GetOperandStruct(setting.ToString(), pSymbolTable);   // #, Operand Struct
            Globals.Structures.OperandStruct operand2 = ValterenAnalogModule.GetOperandStruct(symbolName, pSymbolTable);            // Dr Name with Operand Struct
            mvInst.SetOperand(1, operand1);
            mvInst.SetOperand(2, operand2);
            mvInst.AppendMnemonicEx(pMnemonicList, LodInstruction, pSymbolTable, 0);
		}

		/// <summary>
		/// Empty here. AppendMnemonicEx calls it after the optional start mnemonic, so overriding
		/// it is how a derived macro adds its body.
		/// </summary>
		public virtual void AppendMnemonics(IMnemonicList pMnemonicList, string LodInstruction, ISymbolTable pSymbolTable, Point point)
        {

        }

        /// <summary>
        /// With nRestoration equal to 1, the macro's own mnemonic is written at StartPosition
        /// before the body; any other value writes only the body. It reports success in both cases.
        /// </summary>
        public override bool AppendMnemonicEx(IMnemonicList mnemonicList, string LodInstruction, ISymbolTable symbolTable, int nRestoration)
		{
			if (nRestoration == 1) 
            {
                mnemonicList.AddMnemonic(new Mnemonic(StartPosition, mnemonicSymbol));
			}

            // Append Sub MnemonicList
            AppendMnemonics(mnemonicList, LodInstruction, symbolTable, StartPosition);
			return true;
		}

        /// <summary>
        /// Operand 0 is monitored as a bit and every other operand, including operand 1, as a word.
        /// </summary>
        public override int GetRawMonitorType(int ithOperand, string allocationNumber)
        {
            if (ithOperand == 0)
            {
                return (int)MonitorTypes.Bit;
            }

            return (int)MonitorTypes.Word;
        }

		/// <summary>
		/// Starts from operand 1's allocation number and advances it by offset. Offset 0 returns
		/// operand 1 itself, and offset 2 returns the operand two places after it.
		/// </summary>
		public string GetControlDR(int offset, ISymbolTable symbolTable)
		{
            var op = new MonitorOperand(GetOperand(1).AllocationNumber);
			op.IncrementOperand((uint)offset);
            return op.OperandString;
		}

        /// <summary>
        /// Returns the setting at index as an int, or -1 when the index is out of range or the
        /// value does not convert, so -1 means the setting is missing or bad.
        /// </summary>
        public int GetFunctionSetting(int index)
        {
            try
            {
                return Convert.ToInt32(communicationData[index]);
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Only operand 1 is typed, as DR; operand 0 and every other index fall through to Count.
        /// </summary>
        public override EnumDataTypes GetDataTypeOfEachOperand(int nthOperand)
        {
            switch (nthOperand)
            {
                case 0:
                    break;
                case 1:
                    return EnumDataTypes.DR;
            }

            return EnumDataTypes.Count;
        }

        #region Error Check
        /// <summary>
        /// Bounds are inclusive: with min 1 and max 100, 100 passes and 101 fails. On failure the
        /// localized message is formatted with min and max; on success errorMessage is left as it
        /// was.
        /// </summary>
        private bool IsWithinRange(long value, long min, long max, ref string errorMessage)
        {
            XMLResourceManager XMLRM = XMLResourceManager.Default;

            if (value > max || value < min)
            {
                errorMessage = string.Format(XMLRM.GetMLString("IDS_OPERANDERROR_100_INT"), min, max);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true when every value the coil type uses is in range, and false otherwise, with
        /// errorMessage explaining most failures. A value that fails to convert is replaced with
        /// Int32.MaxValue. That is above every upper bound used here, so it fails its range check
        /// instead of throwing.
        /// </summary>
        public bool ValidateValues(ref string errorMessage)
        {
            XMLResourceManager XMLRM = XMLResourceManager.Default;
			
            // Index 0 holds the function setting and index 2 the single/multiple setting. These
            // conversions run before the try, so a value that cannot convert here throws to the
            // caller instead of returning false.
            int fuctionSetting = Convert.ToInt32(communicationData[0]);
            int singleMultipleSetting = Convert.ToInt32(communicationData[2]);
            try
            {
                int temp;
                bool status = false;
                var pulsType = this.GetCoilType();
                switch (pulsType)
                {
					case 1291:
					case 1292:
                        // Pulse Spacing
                        try
                        {
                            // Function setting 3 is allowed only on the two FC4A enum values
                            // listed and on FC5A models. Any other PLC fails at once with the mode
                            // 3 message.
                            if (fuctionSetting == 3 &&
                                GlobalFunctions.PLCType != EnumPLCTypes.FC4A_N08A11T1 &&
                                GlobalFunctions.PLCType != EnumPLCTypes.FC4A_N08A11R1 &&
                                GlobalFunctions.IsFC5A(GlobalFunctions.PLCType) == false)
                            {
                                errorMessage = XMLRM.GetMLString("IDS_RAMP_MODE3_ERROR_TR");
                                return false;
                            }
                            temp = Convert.ToInt32(communicationData[1]);
                        }
                        catch
                        {
                            temp = Int32.MaxValue;
                        }

                        // Settings 0 to 2 limit index 1 to 1..100, narrowed to 1..20 only for
                        // setting 2 with coil type 1292 on an FC4A. Setting 3 uses a model range:
                        // for example, 20..10000 on FC5A, so 15 fails there but passes FC4A's
                        // 10..20000. A setting outside 0..3, or setting 3 on a model no branch
                        // matches, leaves status false and fails without setting errorMessage.
                        if (fuctionSetting > -1 && fuctionSetting < 3)
                        {
                            if (fuctionSetting == 2 && GlobalFunctions.IsFC4A(GlobalFunctions.PLCType) && GetCoilType() == 1292)
                            {
                                status = IsWithinRange(temp, 1, 20, ref errorMessage);
                            }
                            else
                            {
                                status = IsWithinRange(temp, 1, 100, ref errorMessage);
                            }
                        }
                        else if (fuctionSetting == 3)
                        {
                            if (GlobalFunctions.PLCType == EnumPLCTypes.FC6A_4PS8D2R22)
                            {
                                status = IsWithinRange(temp, 25, 10000, ref errorMessage);
                            }
                            else if (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType))
                            {
                                status = IsWithinRange(temp, 20, 10000, ref errorMessage);
                            }
                            else if (GlobalFunctions.IsFC4A(GlobalFunctions.PLCType))
                            {
                                status = IsWithinRange(temp, 10, 20000, ref errorMessage);
                            }
                        }
                        if (!status)
                        {
                            return false;
                        }
                        // on-time Hour(times) and ms
                        if (singleMultipleSetting == 1)
                        {
                            try
                            {
                                temp = Convert.ToInt32(communicationData[3]);
                            }
                            catch
                            {
                                temp = Int32.MaxValue;
                            }
                            status = IsWithinRange(temp, 1, 100000000, ref errorMessage);
                            if (!status)
                            {
                                return false;
                            }
                                return status; 
                        }

                        return status;

					// Applies the same mode 3 model check as above. Indexes 1 to 3 are then
					// checked in turn, and the first failure ends validation.
					case 1293:
                        // PWM Time Ratio
                        if (fuctionSetting == 3 &&
                            GlobalFunctions.PLCType != EnumPLCTypes.FC4A_N08A11T1 &&
                            GlobalFunctions.PLCType != EnumPLCTypes.FC4A_N08A11R1 &&
                            GlobalFunctions.IsFC5A(GlobalFunctions.PLCType) == false)
                        {
                            errorMessage = XMLRM.GetMLString("IDS_RAMP_MODE3_ERROR_TR");
                            return false;
                        }
                        for (int i = 1; i <= 3; i++)
                        {
                            try
                            {
                                temp = Convert.ToInt32(communicationData[i]);
                            }
                            catch
                            {
                                temp = Int32.MaxValue;
                            }

                            if (fuctionSetting > -1 && fuctionSetting < 3)
                            {
                                if (fuctionSetting == 2 && GlobalFunctions.IsFC4A(GlobalFunctions.PLCType))
                                {
                                    status = IsWithinRange(temp, 1, 20, ref errorMessage);
                                }
                                else
                                {
                                    status = IsWithinRange(temp, 1, 100, ref errorMessage);
                                }
                            }
                            else if (fuctionSetting == 3)
                            {
                                // With setting 3, index 3 is always 10..10000. Indexes 1 and 2 use
                                // 10..20000 on FC4A and 20..10000 otherwise, with the minimum
                                // raised to 25 on FC6A_4PS8D2R22.
                                if (i == 3)
                                {
                                    status = IsWithinRange(temp, 10, 10000, ref errorMessage);
                                }
                                else
                                {
                                    int priod_min = GlobalFunctions.IsFC4A(GlobalFunctions.PLCType) ? 10 : 20;
                                    if (GlobalFunctions.PLCType == EnumPLCTypes.FC6A_4PS8D2R22)
                                    {
                                        priod_min = 25;
                                    }
                                    int priod_max = GlobalFunctions.IsFC4A(GlobalFunctions.PLCType) ? 20000 : 10000;
                                    status = IsWithinRange(temp, priod_min, priod_max, ref errorMessage);
                                }
                            }
                            if (!status)
                            {
                                return false;
                            }
                        }
                        //processUnits
                        try
                        {
                            // Index 6 is checked last and in every mode, against 1..100000000.
                            temp = Convert.ToInt32(communicationData[6]);
                        }
                        catch
                        {
                            temp = Int32.MaxValue;
                        }
                        status = IsWithinRange(temp, 1, 100000000, ref errorMessage);
                        if (!status)
                        {
                            return false;
                        }
                        return status;

					// No mode 3 model check here. The values at indexes 1 and 3 are each ranged by
					// their own setting, read from indexes 0 and 2.
					case 1294:
                        // Encoder
                        {
                            int mathSetting1 = Convert.ToInt32(communicationData[0]);
                            int mathSetting2 = Convert.ToInt32(communicationData[2]);
							try
							{
							    temp = Convert.ToInt32(communicationData[1]);
							}
							catch
							{
							    temp = Int32.MaxValue;
						    }
							if (mathSetting1 > -1 && mathSetting1 < 3)
							{
                                // Setting 2 narrows the range to 1..20 on any model that is
                                // neither an FC5A book nor an FC5A brick type; those two keep
                                // 1..100.
                                if (!GlobalFunctions.IsFC5ABook(GlobalFunctions.PLCType)
                                    && !GlobalFunctions.IsFC5ABrick(GlobalFunctions.PLCType)
                                    && mathSetting1 == 2)
                                {
                                    status = IsWithinRange(temp, 1, 20, ref errorMessage);
                                }
                                else
                                {
                                    status = IsWithinRange(temp, 1, 100, ref errorMessage);
                                }
                            }
                            else if (mathSetting1 == 3)
                            {
                                if (GlobalFunctions.PLCType == EnumPLCTypes.FC6A_4PS8D2R22)
                                {
                                    status = IsWithinRange(temp, 25, 10000, ref errorMessage);
                                }
                                else
                                {
                                    status = IsWithinRange(temp, 20, 10000, ref errorMessage);
                                }
                            }

                            if (!status)
                            {
                                return false;
							}

							try
							{
							    temp = Convert.ToInt32(communicationData[3]);
                            } 
							catch
							{
							    temp = Int32.MaxValue;
						    }

                            
                            // Same rules as for index 1, driven by the second setting; for
                            // example, setting 3 on a model other than FC6A_4PS8D2R22 accepts
                            // 20..10000.
                            if (mathSetting2 > -1 && mathSetting2 < 3)
                            {
                                if (!GlobalFunctions.IsFC5ABook(GlobalFunctions.PLCType)
                                    && !GlobalFunctions.IsFC5ABrick(GlobalFunctions.PLCType)  
                                    && mathSetting2 == 2)
                                {
                                    status = IsWithinRange(temp, 1, 20, ref errorMessage);
                                }
                                else
                                {
                                    status = IsWithinRange(temp, 1, 100, ref errorMessage);
								}
							}
                            else if (mathSetting2 == 3)
							{
                                if (GlobalFunctions.PLCType == EnumPLCTypes.FC6A_4PS8D2R22)
                                {
                                    status = IsWithinRange(temp, 25, 10000, ref errorMessage);
                                }
                                else
                                {
                                    status = IsWithinRange(temp, 20, 10000, ref errorMessage);
                                }
                            }

                            if (!status)
                            {
                                return false;
							}
						}
                        return status;
                    // Coil types other than the four handled above pass with no value checks.
                    default:
                        return true;
                }
            }
            catch
            {
                // Any exception not handled by the inner catches makes validation fail instead of
                // reaching the caller.
                return false;
            }
        }
        #endregion
    }
}
