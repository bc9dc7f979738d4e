/*
 * Defines a macro instruction block with exactly four operands, each treated as a value field of
 * any data type. Mnemonic generation goes from AppendMnemonicEx to the virtual AppendMnemonics,
 * which is empty here, so a derived class must override it to emit anything. The dr overload of
 * AppendMnemonic only touches the symbol table. GetFunctionSetting reads integer settings from the
 * shared communicationData list, and GetRawMonitorType picks how each operand is monitored.
 */
using System;
using System.Drawing;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Constants;
#pragma warning disable 618
namespace WindLDR.DataClasses.Instructions.MacroInstructions
{
    //---------------------------------------------------------------------------------
    [Serializable]
    public class FT1AMacro : MacroInstructions
    {
        #region Constructor
		//---------------------------------------------------------------------------------
        public FT1AMacro( Point startPosition )
            : base( startPosition )
        {
            // Whatever operands the base constructor created are discarded, so the list always
            // holds exactly four default operands.
            operandList.Clear();
            for (int i = 0; i < 4; i++)
            {
                operandList.Add(new Globals.Structures.OperandStruct());
            }
            dataType = EnumDataTypes.ANY;
            // The right edge is the start X plus the element width, while Y is kept from the
            // current end position.
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
        }
        #endregion

        #region Set Methods
		//---------------------------------------------------------------------------------
		/// <summary>
		/// Registers the given address in the symbol table when it has no tag name yet.
		/// </summary>
		/// <param name="dr"></param>
		/// <param name="setting"></param>
		/// <param name="mnemonicList"></param>
		/// <param name="LodInstruction"></param>
		/// <param name="symbolTable"></param>
		/// <param name="point"></param>
		public void AppendMnemonic( string dr, int setting, IMnemonicList mnemonicList, string LodInstruction, ISymbolTable symbolTable, Point point )
        {
            // An entry is added only when the lookup returns null or empty, with dr as both first
            // and third argument and an empty second one. The mnemonic list, setting and point
            // arguments are not read here.
            if ( string.IsNullOrEmpty( symbolTable.GetTagName( dr ) ))
                symbolTable.Add( dr, string.Empty , dr  );
        }

		//---------------------------------------------------------------------------------
        public override bool AppendMnemonicEx( IMnemonicList mnemonicList, string LodInstruction, ISymbolTable symbolTable, int nRestoration )
        {
            // Always returns true, because AppendMnemonics returns void and has no way to report a
            // failure. nRestoration is not passed on.
            AppendMnemonics(mnemonicList, LodInstruction, symbolTable, StartPosition);
            return true;
        }

		//---------------------------------------------------------------------------------
		public virtual void AppendMnemonics(IMnemonicList pMnemonicList, string LodInstruction, ISymbolTable pSymbolTable, Point point)
        {
        }

		//---------------------------------------------------------------------------------
        public override Globals.Enums.EnumOperandFieldType GetOperandFieldType( int a_ithOperand )
        {
            return Globals.Enums.EnumOperandFieldType.VALUE;
        }

		//---------------------------------------------------------------------------------
        public override int GetRawMonitorType(int ithOperand, string allocationNumber)
        {
            // Only operand 1 is monitored as a bit. Operand 0 and every index of 2 or above use
            // unsigned 4-byte decimal.
            switch (ithOperand)
            {
                case 0:
                    return MonitorTypes.USDec4Byte;        
                case 1:
                    return MonitorTypes.Bit;       
                default:
                    return MonitorTypes.USDec4Byte;     
            }
        }

        /// <summary>
        /// This function returns appropriate setting value based on the given index.
        /// </summary>
        /// <param name="index">Index of a variable within the communication data.</param>
        /// <returns>Setting value.</returns>
        public int GetFunctionSetting(int index)
        {
            try
            {
                int result;
                // The count check runs first, so a short list returns -1 instead of indexing past
                // its end. For example, index 3 with a Count of 3 gives -1, as does a non-numeric
                // entry.
                if ((communicationData.Count > index) && GlobalFunctions.ConvertStringToInt32(communicationData[index], out result))
                {
                    return result;
                }
                else
                {
                    return -1;
                }
            }
            catch
            {
                // Any exception during lookup or conversion also gives -1, so a stored setting of
                // -1 cannot be told apart from a missing or unreadable one.
                return -1;
            }
        }
        #endregion

        #region Get Methods
        //--------------------------------------------------------------
        public override Globals.Enums.EnumDataTypes GetDataTypeOfEachOperand(int nthOperand)
        {
            return Globals.Enums.EnumDataTypes.ANY;
        }

        //-------------------------------------------------------------------
        /// <summary>
        /// Checks whether the value lies within the given limits.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        private bool IsWithinRange(long value, long min, long max, ref string errorMessage)
        {
            XMLResourceManager rm = XMLResourceManager.Default;
            // Both bounds are inclusive: with min 0 and max 10, 10 passes and 11 fails.
            // errorMessage is written only on failure.
            if ((value > max) || (value < min))
            {
                errorMessage = string.Format(rm.GetMLString("IDS_OPERANDERROR_100_INT"), min, max);
                return false;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Every operand index is reported as editable.
        /// </summary>
        public override bool IsOperandEditable(int operandIndex)
        {
            return true;
        }
    }
}
#pragma warning restore 618
