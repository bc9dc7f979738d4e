/*
 * Holds the settings and three operand tag names of a PID initialization macro, checks each
 * setting against its allowed range, and expands the macro into ordinary ladder instructions. All
 * settings live in one integer array addressed by the private index constants. The named
 * properties, the validators and the mnemonic generator all read and write that same array, so a
 * change made through one is seen by the others. A rung element is loaded with
 * SetRungElementDataToMemberVariable and written back with SetMemberVariableToRungElementData,
 * each setting as a decimal string at its own index. AppendMnemonics asks IsAppendMnemonics which
 * settings the current modes need, emits a Move for each numeric one into words after the first
 * operand, and emits a Set or Reset for each flag setting on the second operand's bits.
 */
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.DataClasses.Instructions.SingleInputElements;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;

namespace WindLDR.DataClasses.Instructions.MacroInstructions
{
    /// <summary>
    /// Marking the class serializable lets the runtime serializers copy every instance field,
    /// including the symbol table reference and the resource manager as well as both arrays.
    /// </summary>
    [System.Serializable]
    public class InitPidMacro
    {
        // Settings array index
        private const int OPERATION_MODE = 0;
        /// <summary>
        /// Each index names one slot of m_Settings, and the same number is the communication data
        /// item index used when loading and saving a rung element, so renumbering these changes the
        /// stored layout.
        /// </summary>
        private const int LINEAR_CONV_AND_PROPORTION = 1;
        private const int LINEAR_CONVERSION_MAX = 2;
        private const int LINEAR_CONVERSION_MIN = 3;
        private const int PROPORTIONAL_GAIN = 4;
        private const int INTEGRAL_TIME = 5;
        private const int DERIVATIVE_TIME = 6;
        private const int INTEGRAL_START_COEF_VAL = 7;
        private const int INPUT_FILTER_COEF = 8;
        private const int SAMPLING_PERIOD = 9;
        private const int CONTROL_PERIOD = 10;
        private const int HIGH_ALARM_VALUE = 11;
        private const int LOW_ALARM_VALUE = 12;
        private const int OUTPUT_UPPER_LIMIT = 13;
        private const int OUTPUT_LOWER_LIMIT = 14;
        private const int MANUAL_MODE_VALUE = 15;
        private const int AT_SAMPLING_PERIOD = 16;
        private const int AT_CONTROL_PERIOD = 17;
        private const int AT_SET_POINT = 18;
        private const int AT_OUTPUT_VARIABLE = 19;
        private const int CONTROL_ACTION = 20;
        private const int AUTO_MANUAL_MODE = 21;
        private const int OUTPUT_LIMIT = 22;
        private const int INTEGRAL_START_COEF = 23;
        private const int SET_POINT = 24;
        private const int MODULE_TYPE = 25;
        /// <summary>
        /// MODULE_TYPE and DATA_TYPE are never emitted as mnemonics themselves; they only choose
        /// value ranges in the validators and the operand width in GetDataType.
        /// </summary>
        private const int DATA_TYPE = 26;
        private const int PROPORTIONAL_BAND_OFFSET = 27;
        /// <summary>
        /// DERIVATIVE_GAIN is the highest index, which is why NUMBER_OF_SETTINGS is 29.
        /// </summary>
        private const int DERIVATIVE_GAIN = 28;

        private const int NUMBER_OF_PRINT_SETTINGS = 21;
        private const int NUMBER_OF_PRINT_SETTINGS_FOR_FC5A = 27;

        // Init PID Instruction
        public const int NUMBER_OF_OPERANDS = 3;
        /// <summary>
        /// This must stay one greater than the highest index constant, because
        /// SetMemberVariableToRungElementData writes exactly this many communication items and the
        /// array is sized from it.
        /// </summary>
        public const int NUMBER_OF_SETTINGS = 29;
        // Operation mode
        public const int OPE_MODE_PID = 0;                // Execute PID
        public const int OPE_MODE_AT_PID = 1;             // Execute AT and PID
        public const int OPE_MODE_AT = 2;                 // Execute AT
        public const int OPE_MODE_EX_AT_PID = 3;          // Extended mode1 (Proportional band excess output value is set manually.)
        public const int OPE_MODE_EX_AT = 4;              // Extended mode2 (All AT process output value is set manually.)
        // Linear conversion and proportional gain
        public const int DISABLE_LINEAR_CONV_PGAIN = 0;   // Disable linear conversion function and proportional gain
        /// <summary>
        /// In these four values bit 0 means linear conversion is on (values 1 and 3) and bit 1
        /// means the proportional band variant (values 2 and 3); IsAppendMnemonics and the
        /// validators test these bits rather than whole values.
        /// </summary>
        public const int ENABLE_LINEAR_CONV_PGAIN = 1;    // Enable linear conversion function and proportional gain
        public const int DISABLE_LINEAR_CONV_PBAND = 2;   // Disable linear conversion function and proportional band
        public const int ENABLE_LINEAR_CONV_PBAND = 3;    // Enable linear conversion function and proportional band
        // Proportional gain
        public const int PROPORTIONAL_GAIN_MIN = 1;
        public const int PROPORTIONAL_GAIN_MAX = 10000;
        // Integral time and Derivative time
        public const int INTEGRAL_TIME_DISABLE = 0;
        public const int INTEGRAL_TIME_MIN = 1;
        public const int INTEGRAL_TIME_MAX = 65535;
        public const int DERIVATIVE_TIME_DISABLE = 0;
        public const int DERIVATIVE_TIME_MIN = 1;
        public const int DERIVATIVE_TIME_MAX = 65535;
        // Integral start coefficient
        public const int INTEGRAL_WITHIN_PROP_BAND = 200;
        public const int INTEGRAL_START_COEF_VAL_MIN = 1;
        public const int INTEGRAL_START_COEF_VAL_MAX = 100;
        /// <summary>
        /// In the proportional band variants the coefficient may be stored with 10000 added, so
        /// 10001 to 10100 correspond to 1 to 100.
        /// </summary>
        public const int INTEGRAL_START_COEF_VAL_MIN_PBAND = 10001;
        public const int INTEGRAL_START_COEF_VAL_MAX_PBAND = 10100;
        // Input filter coefficient
        public const int INPUT_FILTER_COEF_MIN = 0;
        public const int INPUT_FILTER_COEF_MAX = 99;
        // Sampling period
        public const int SAMPLING_PERIOD_MIN = 1;
        public const int SAMPLING_PERIOD_MAX = 10000;
        // Control Period
        public const int CONTROL_PERIOD_MIN = 1;
        public const int CONTROL_PERIOD_MAX = 500;
        // Output upper limit
        public const int OUTPUT_RATIO_OFFSET = 10000;
        public const int OUTPUT_RATIO_MIN = 10001;
        public const int OUTPUT_RATIO_MAX = 10099;
        // Output lower limit
        public const int OUTPUT_LOWER_LIMIT_MIN = 0;
        public const int OUTPUT_LOWER_LIMIT_MAX = 100;
        // Manual mode value
        public const int MANUAL_MODE_VALUE_MIN = 0;
        public const int MANUAL_MODE_VALUE_MAX = 100;
        // AT sampling period
        public const int AT_SAMPLING_PERIOD_MIN = 1;
        public const int AT_SAMPLING_PERIOD_MAX = 10000;
        // AT control period
        public const int AT_CONTROL_PERIOD_MIN = 1;
        public const int AT_CONTROL_PERIOD_MAX = 500;
        // AT output variable
        public const int AT_OUTPUT_VARIABLE_MIN = 0;
        public const int AT_OUTPUT_VARIABLE_MAX = 100;
        // Control action
        public const int REVERSE_CONTROL = 0;
        public const int DIRECT_CONTROL = 1;
        // Auto / Manual mode
        public const int AUTO_MODE = 0;
        public const int MANUAL_MODE = 1;
        // Output limit
        public const int OUTPUT_LIMIT_DISABLE = 0;
        public const int OUTPUT_LIMIT_ENABLE = 1;
        /// <summary>
        /// With OUTPUT_LIMIT set to this value, IsOutputUpperLimitValid uses the 1 to 99 plain
        /// range instead of 0 to 100, the upper limit is still emitted, and the lower limit never
        /// is.
        /// </summary>
        public const int OUTPUT_LIMIT_ENABLE_R = 2;       // This parameter is hidden
        // Integral start coefficient
        public const int INTEGRAL_START_COEF_ENABLE = 0;
        public const int INTEGRAL_START_COEF_DISABLE = 1;
        // Module Type
        public const int MODULE_TYPE_4090 = 0;
        public const int MODULE_TYPE_5000 = 1;
        // Data type
        public const int DATA_TYPE_WORD = 0;
        public const int DATA_TYPE_INTEGER = 1;
        // Linear conversion and proportional band
        public const int PROPORTIONAL_BAND_OFFSET_DEF = 0;
        public const int PROPORTIONAL_BAND_OFFSET_MIN = -100;
        public const int PROPORTIONAL_BAND_OFFSET_MAX = 100;
        // Derivative gain coefficient
        public const int DERIVATIVE_GAIN_MIN = 0;
        public const int DERIVATIVE_GAIN_MAX = 100;

        private ISymbolTable symbolTable;
        /// <summary>
        /// Three tag names. AppendMnemonics uses operand 0 as the base of the word block that
        /// numeric settings are moved into, operand 1 as the base of the flag bits, and operand 2
        /// as the set point destination.
        /// </summary>
        private string[] m_Operands = new string[NUMBER_OF_OPERANDS];
        /// <summary>
        /// Every named property below is a view onto one slot of this array, and this array is what
        /// is saved to and loaded from the rung element.
        /// </summary>
        private int[] m_Settings = new int[NUMBER_OF_SETTINGS];
        public bool m_bFc5a = true;
        /// <summary>
        /// Supplies the localized error strings that the validators return through their ref
        /// parameters.
        /// </summary>
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        /// <summary>
        /// Two-element range tables for the operation mode: element 0 spans PID to AT-only, and
        /// element 1 also includes the extended modes up to OPE_MODE_EX_AT.
        /// </summary>
        public static readonly int[] OPERATION_MODE_MIN = { OPE_MODE_PID, OPE_MODE_PID };
        public static readonly int[] OPERATION_MODE_MAX = { OPE_MODE_AT, OPE_MODE_EX_AT };
        /// <summary>
        /// The validators index these by module type: element 0 gives 0 to 4095 and element 1 gives
        /// 0 to 50000 for set points and alarms while linear conversion is off.
        /// </summary>
        public static readonly int[] LINEAR_CONVERSION_DEFAULT_MAX = { 4095, 50000 };
        public static readonly int[] LINEAR_CONVERSION_DEFAULT_MIN = { 0, 000 };
        /// <summary>
        /// These are indexed by DATA_TYPE: element 0 (word) spans 0 to 65535 and element 1
        /// (integer) spans -32768 to 32767. They bound the linear conversion values and supply the
        /// initial conversion range.
        /// </summary>
        public static readonly int[] LINEAR_CONVERSION_MIN_VAL = { 0, -32768 };
        public static readonly int[] LINEAR_CONVERSION_MAX_VAL = { 65535, 32767 };
        /// <summary>
        /// Plain form upper limit ranges: element 0, chosen when OUTPUT_LIMIT is
        /// OUTPUT_LIMIT_ENABLE_R, is 10001 - 10000 to 10099 - 10000, that is 1 to 99; element 1 is
        /// 0 to 100.
        /// </summary>
        public static readonly int[] OUTPUT_UPPER_LIMIT_MIN = { OUTPUT_RATIO_MIN - OUTPUT_RATIO_OFFSET, OUTPUT_LOWER_LIMIT_MIN };
        public static readonly int[] OUTPUT_UPPER_LIMIT_MAX = { OUTPUT_RATIO_MAX - OUTPUT_RATIO_OFFSET, OUTPUT_LOWER_LIMIT_MAX };

        /// <summary>
        /// Creates an instance that holds only the default settings and no operand tags, and keeps
        /// the symbol table for later tag and allocation lookups.
        /// </summary>
        public InitPidMacro(ISymbolTable symbolTable)
        {
            this.symbolTable = symbolTable;
            InitParameters();
        }

        /// <summary>
        /// Defaults are applied before the rung element is read, so any setting whose communication
        /// item is missing or empty keeps its default value.
        /// </summary>
        public InitPidMacro(ISymbolTable symbolTable, IRungElement rungElement)
        {
            this.symbolTable = symbolTable;
            InitParameters();
            SetRungElementDataToMemberVariable(rungElement);
        }

        //----------------------------------------------
        // InitParameters()
        //----------------------------------------------
        //  - Initialize member variables
        //----------------------------------------------
        private void InitParameters()
        {
            // The defaults describe a plain PID loop: PID mode, no linear conversion, gain and
            // both times set to 1, output limit off, automatic mode and direct action.
            m_Settings[OPERATION_MODE] = OPE_MODE_PID;
            m_Settings[LINEAR_CONV_AND_PROPORTION] = DISABLE_LINEAR_CONV_PGAIN;
            // The conversion range starts at the integer data type extremes, 32767 and -32768,
            // which matches DATA_TYPE being set to integer further down.
            m_Settings[LINEAR_CONVERSION_MAX] = LINEAR_CONVERSION_MAX_VAL[DATA_TYPE_INTEGER];
            m_Settings[LINEAR_CONVERSION_MIN] = LINEAR_CONVERSION_MIN_VAL[DATA_TYPE_INTEGER];
            m_Settings[PROPORTIONAL_GAIN] = 1;
            m_Settings[INTEGRAL_TIME] = 1;
            m_Settings[DERIVATIVE_TIME] = 1;
            // This reads the global PLC type when the instance is built, so the default chosen
            // here does not follow a later change of PLC type.
            if (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType))
            {
                m_Settings[INTEGRAL_START_COEF_VAL] = 100;
            }
            else
            {
                // This is the value that IsIntegralStartCoefficientValid accepts only on FC4A and
                // that AppendMnemonics rewrites to 100 when emitting.
                m_Settings[INTEGRAL_START_COEF_VAL] = INTEGRAL_WITHIN_PROP_BAND;
            }
            m_Settings[INPUT_FILTER_COEF] = INPUT_FILTER_COEF_MAX;
            m_Settings[SAMPLING_PERIOD] = 1;
            m_Settings[CONTROL_PERIOD] = 1;
            // DATA_TYPE_WORD is 0, so the alarm and AT set point defaults, 4095 and 0, come from
            // the same element the validators use for MODULE_TYPE_4090, which is the module type
            // set below.
            m_Settings[HIGH_ALARM_VALUE] = LINEAR_CONVERSION_DEFAULT_MAX[DATA_TYPE_WORD];
            m_Settings[LOW_ALARM_VALUE] = LINEAR_CONVERSION_DEFAULT_MIN[DATA_TYPE_WORD];
            // 100 is in the plain form, below OUTPUT_RATIO_OFFSET, and lies inside the 0 to 100
            // range used when OUTPUT_LIMIT is not OUTPUT_LIMIT_ENABLE_R.
            m_Settings[OUTPUT_UPPER_LIMIT] = 100;
            m_Settings[OUTPUT_LOWER_LIMIT] = OUTPUT_LOWER_LIMIT_MIN;
            m_Settings[MANUAL_MODE_VALUE] = MANUAL_MODE_VALUE_MAX;
            m_Settings[AT_SAMPLING_PERIOD] = AT_SAMPLING_PERIOD_MAX;
            m_Settings[AT_CONTROL_PERIOD] = AT_CONTROL_PERIOD_MAX;
            m_Settings[AT_SET_POINT] = LINEAR_CONVERSION_DEFAULT_MAX[DATA_TYPE_WORD];
            m_Settings[AT_OUTPUT_VARIABLE] = AT_OUTPUT_VARIABLE_MAX;
            m_Settings[CONTROL_ACTION] = DIRECT_CONTROL;
            m_Settings[AUTO_MANUAL_MODE] = AUTO_MODE;
            m_Settings[OUTPUT_LIMIT] = OUTPUT_LIMIT_DISABLE;
            m_Settings[INTEGRAL_START_COEF] = INTEGRAL_START_COEF_ENABLE;
            m_Settings[SET_POINT] = LINEAR_CONVERSION_DEFAULT_MIN[DATA_TYPE_WORD];
            m_Settings[MODULE_TYPE] = MODULE_TYPE_4090;
            m_Settings[DATA_TYPE] = DATA_TYPE_INTEGER;
            m_Settings[PROPORTIONAL_BAND_OFFSET] = 0;
            m_Settings[DERIVATIVE_GAIN] = 0;
        }
        //----------------------------------------------
        // SetRungElementDataToMemberVariable()
        //----------------------------------------------
        //  - Copy data in rung element to member var.
        //  - Called when translate rung from L/D to L.
        //  - > DataStruct Class ElementWrite()
        //      > DataStruct Class DeserializeRung()
        //          > CLDHandler Class ParseRungToLadderCode()
        //              > CWRSchematicFile Class SetCommunicationData()
        //  
        //  - CWRSchematicFile Class SetCommunicationData() 
        //      > InstructionFactory Class Create()
        //          > DataStruct Class DeserializeRung()
        //      > AdvancedInstructionFactory Class Create()
        //          > DataStruct Class DeserializeRung()
        //      > SingleInputElemenetsFactory Class Create()
        //          > DataStruct Class DeserializeRung()
        //----------------------------------------------
        public void SetRungElementDataToMemberVariable(IRungElement rungElement)
        {
            // With no operands nothing is copied, not even the settings, so the instance keeps its
            // defaults.
            if (rungElement.GetNoOfOperands() == 0) return;

            // Operand indices on the rung element start at 1, so operand i of this macro is
            // element operand i + 1. Each allocation number is turned back into a tag name through
            // the symbol table. Once any operand is present, all three are read.
            for (int i = 0; i < NUMBER_OF_OPERANDS; i++)
            {
                OperandStruct operandStruct = rungElement.GetOperand(i + 1);
                m_Operands[i] = symbolTable.GetTagName(operandStruct.AllocationNumber);
            }

            // An element that has operands but no communication items keeps the default settings.
            if (rungElement.GetCommunicationDataItemsInContainer() == 0) return;

            // Item i is stored in m_Settings[i], the same index used when saving, so values make
            // the round trip. Null or empty items leave the setting as it was. Convert.ToInt32
            // throws FormatException on text that is not an integer and OverflowException on
            // values outside the int range.
            for (int i = 0; i < rungElement.GetCommunicationDataItemsInContainer(); i++)
            {
                if (!string.IsNullOrEmpty(rungElement.GetCommunicationData(i)))
                {
                    m_Settings[i] = System.Convert.ToInt32(rungElement.GetCommunicationData(i));
                }
            }
        }
        //----------------------------------------------
        // SetMemberVariableToRungElementData()
        //----------------------------------------------
        //  - Set member variable to rung element data
        //  - Call when Finish
        //----------------------------------------------
        public void SetMemberVariableToRungElementData(IRungElement rungElement)
        {
            // The tag names are written back as operand structures at indices 1 to 3, mirroring
            // the read side.
            for (int i = 0; i < NUMBER_OF_OPERANDS; i++)
            {
                rungElement.SetOperand(i + 1, ValterenAnalogModule.GetOperandStruct(m_Operands[i], symbolTable));
            }

            // All 29 settings are written, including ones that the current modes do not emit, so
            // their values survive a later change of mode.
            for (int i = 0; i < NUMBER_OF_SETTINGS; i++)
            {
                rungElement.SetCommunicationData(i, m_Settings[i].ToString());
            }
        }
        //----------------------------------------------
        // GetOperandAlloc()
        //----------------------------------------------
        //  - Get allocation number of operand.
        //  - AppendMnemonics() call this method.
        //----------------------------------------------
        private string GetOperandAlloc(int nth, int offset, ISymbolTable symbolTable)
        {
            // The tag of operand nth is resolved to its allocation number and then advanced by
            // offset. For example, AppendMnemonics asks for offset 16 from operand 0 to get the
            // destination of OUTPUT_UPPER_LIMIT (index 13 plus 3).
            MonitorOperand operand = new MonitorOperand(symbolTable.GetAllocationNumber(Operand[nth]));
            operand.IncrementOperand((uint)offset);

            string Retval;

            ISymbol symbol;
            symbol = symbolTable.GetSymbol(operand.OperandString);
            // An address that has no symbol yet is added to the symbol table under its address
            // string, and that string is returned; otherwise the existing tag name is returned.
            // Each call can therefore add entries to the table.
            if (symbol == null)
            {
                symbolTable.Add(operand.OperandString, string.Empty, operand.OperandString);
                Retval = operand.OperandString;
            }
            else
            {
                Retval = symbol.GetTagName();
            }

            return Retval;
        }

        //----------------------------------------------
        // IsAppendMnemonics()
        //----------------------------------------------
        //  - Check if mnemonic need to append
        //----------------------------------------------
        private bool IsAppendMnemonics(int nIndex)
        {
            // Decides whether setting nIndex must be written for the current modes. It reads other
            // slots of m_Settings, so the answer for one index changes when a mode setting
            // changes. AppendMnemonics and SetResetEndSequenceCount use the same answers, which
            // keeps the reported count equal to the number emitted.
            bool bRetVal = false;

            switch (nIndex)
            {
                case OPERATION_MODE:
                case LINEAR_CONV_AND_PROPORTION:
                    {
                        // Always append
                        bRetVal = true;
                        break;
                    }
                case LINEAR_CONVERSION_MAX:
                case LINEAR_CONVERSION_MIN:
                    {
                        // This is true for LINEAR_CONV_AND_PROPORTION values 1 and 3, the two
                        // values that enable linear conversion; with 0 or 2 the conversion bounds
                        // are not emitted.
                        if (((m_Settings[LINEAR_CONV_AND_PROPORTION] & 1) ==
                            ENABLE_LINEAR_CONV_PGAIN) ||
                            ((m_Settings[LINEAR_CONV_AND_PROPORTION] & 3) ==
                            ENABLE_LINEAR_CONV_PBAND))
                        {
                            bRetVal = true;
                        }
                        break;
                    }
                case PROPORTIONAL_GAIN:
                case INTEGRAL_TIME:
                case DERIVATIVE_TIME:
                case CONTROL_ACTION:
                    {
                        // Gain, both times and control action are written only in plain PID mode;
                        // any mode that involves auto-tuning leaves them out.
                        if (m_Settings[OPERATION_MODE] == OPE_MODE_PID)
                        {
                            bRetVal = true;
                        }
                        break;
                    }
                case INTEGRAL_START_COEF_VAL:
                    {
                        if (m_Settings[INTEGRAL_START_COEF] == INTEGRAL_START_COEF_ENABLE)
                        {
                            bRetVal = true;
                        }
                        break;
                    }
                case SAMPLING_PERIOD:
                case CONTROL_PERIOD:
                    // OPE_MODE_AT is 2, so only modes 0 (PID) and 1 (AT and PID) get the sampling
                    // and control periods; the AT-only mode and both extended modes skip them.
                    if (m_Settings[OPERATION_MODE] < OPE_MODE_AT)
                    {
                        bRetVal = true;
                    }
                    break;
                case SET_POINT:
                    // Every mode except AT-only writes the set point, including the extended modes
                    // 3 and 4.
                    if (m_Settings[OPERATION_MODE] != OPE_MODE_AT)
                    {
                        bRetVal = true;
                    }
                    break;
                case OUTPUT_UPPER_LIMIT:
                    {
                        if (m_Settings[OUTPUT_LIMIT] != OUTPUT_LIMIT_DISABLE)
                        {
                            bRetVal = true;
                        }
                        break;
                    }
                case OUTPUT_LOWER_LIMIT:
                    {
                        // The lower limit is emitted only for OUTPUT_LIMIT_ENABLE with the upper
                        // limit in plain form. For example, an upper limit of 10050 (ratio form)
                        // suppresses it, and so does OUTPUT_LIMIT_ENABLE_R.
                        if ((m_Settings[OUTPUT_LIMIT] == OUTPUT_LIMIT_ENABLE) && (m_Settings[OUTPUT_UPPER_LIMIT] < OUTPUT_RATIO_OFFSET))
                        {
                            bRetVal = true;
                        }
                        break;
                    }
                case MANUAL_MODE_VALUE:
                    {
                        if (m_Settings[AUTO_MANUAL_MODE] == MANUAL_MODE)
                        {
                            bRetVal = true;
                        }
                        break;
                    }
                case AT_SAMPLING_PERIOD:
                case AT_CONTROL_PERIOD:
                case AT_SET_POINT:
                case AT_OUTPUT_VARIABLE:
                    {
                        // The AT parameters are written in every nonzero mode, so modes 1 to 4 all
                        // include them.
                        if (m_Settings[OPERATION_MODE] != OPE_MODE_PID)
                        {
                            bRetVal = true;
                        }
                        break;
                    }
                // These are written in every mode. Because AUTO_MANUAL_MODE, OUTPUT_LIMIT and
                // INTEGRAL_START_COEF are in this group, SetResetEndSequenceCount is never below
                // 3.
                case INPUT_FILTER_COEF:
                case HIGH_ALARM_VALUE:
                case LOW_ALARM_VALUE:
                case AUTO_MANUAL_MODE:
                case OUTPUT_LIMIT:
                case INTEGRAL_START_COEF:
                case DERIVATIVE_GAIN:
                    {
                        bRetVal = true;
                        break;
                    }
                case PROPORTIONAL_BAND_OFFSET:
                    {
                        // Bit 1 marks the proportional band variants (values 2 and 3), so the
                        // offset is written only with them.
                        if ((m_Settings[LINEAR_CONV_AND_PROPORTION] & 2) != 0)
                        {
                            bRetVal = true;
                        }
                        else
                        {
                            bRetVal = false;
                        }
                        break;
                    }
                // MODULE_TYPE, DATA_TYPE and any index outside 0 to 28 land here and are never
                // written.
                default:
                    {
                        bRetVal = false;
                        break;
                    }
            }

            return bRetVal;
        }

        //----------------------------------------------
        // GetDataType()
        //----------------------------------------------
        //  - Get Data type
        //----------------------------------------------
        private EnumDataTypes GetDataType(int nIndex)
        {
            // Chooses the operand width for moving setting nIndex. Fixed parameters are Integer,
            // range-dependent values follow DATA_TYPE, and the band offset is always Long. The -1
            // value comes back only for indices not listed, and AppendMnemonics never passes one
            // because every index it loops over appears in these cases.
            EnumDataTypes type = (EnumDataTypes)(-1);

            switch (nIndex)
            {
                case OPERATION_MODE:
                case LINEAR_CONV_AND_PROPORTION:
                case PROPORTIONAL_GAIN:
                case INTEGRAL_TIME:
                case DERIVATIVE_TIME:
                case INTEGRAL_START_COEF_VAL:
                case INPUT_FILTER_COEF:
                case SAMPLING_PERIOD:
                case CONTROL_PERIOD:
                case OUTPUT_UPPER_LIMIT:
                case OUTPUT_LOWER_LIMIT:
                case MANUAL_MODE_VALUE:
                case AT_SAMPLING_PERIOD:
                case AT_CONTROL_PERIOD:
                case AT_OUTPUT_VARIABLE:
                case DERIVATIVE_GAIN:
                    {
                        type = EnumDataTypes.Integer;
                        break;
                    }
                case LINEAR_CONVERSION_MAX:
                case LINEAR_CONVERSION_MIN:
                    {
                        // Word data gives Integer and integer data gives Long, the two-word width
                        // noted for PROPORTIONAL_BAND_OFFSET below, so DATA_TYPE 1 makes the
                        // conversion bounds two-word values.
                        type = DataType == DATA_TYPE_WORD ? EnumDataTypes.Integer : EnumDataTypes.Long;
                        break;
                    }
                case HIGH_ALARM_VALUE:
                case LOW_ALARM_VALUE:
                case AT_SET_POINT:
                case SET_POINT:
                    {
                        // With module 5000 and LINEAR_CONV_AND_PROPORTION exactly 0, the value is
                        // Integer whatever DATA_TYPE says. Value 2 (band without conversion) still
                        // follows DATA_TYPE, because this test compares the whole value rather
                        // than bit 0.
                        if ((ModuleType == MODULE_TYPE_5000) && (LinearConversionValue == DISABLE_LINEAR_CONV_PGAIN))
                        {
                            type = EnumDataTypes.Integer;
                        }
                        else
                        {
                            type = DataType == DATA_TYPE_WORD ? EnumDataTypes.Integer : EnumDataTypes.Long;
                        }
                        break;
                    }
                case PROPORTIONAL_BAND_OFFSET:
                    {
                        // Fixed Data(INT-2 Word)
                        type = EnumDataTypes.Long;
                        break;
                    }
                default:
                    {
                        type = (EnumDataTypes)(-1);
                        break;
                    }
            }

            return type;
        }

        //----------------------------------------------
        // AppendMnemonics()
        //----------------------------------------------
        //  - Append mnemonics of PIDMacro instruction
        //----------------------------------------------
        public void AppendMnemonics(IMnemonicList pMnemonicList, string LodInstruction, ISymbolTable pSymbolTable, Point point)
        {
            // A single Move is reused for every numeric transfer, and later calls only replace its
            // data type and first two operands before appending. This first Move has source 0 and,
            // as destination, the base of operand 0 with a repeat flag set, plus a third operand
            // of 27, and it is appended before the settings loop.
            Move move = new Move(point);
            move.SetDataType(EnumDataTypes.Integer);
            move.SetOperand(1, ValterenAnalogModule.GetOperandStruct("0", pSymbolTable));
            move.SetRepeatFlag(0, false);
            move.SetOperand(2, ValterenAnalogModule.GetOperandStruct(GetOperandAlloc(0, 0, pSymbolTable), pSymbolTable));
            move.SetRepeatFlag(2, true);
            move.SetOperand(3, ValterenAnalogModule.GetOperandStruct("27", pSymbolTable));
            move.AppendMnemonicEx(pMnemonicList, LodInstruction, pSymbolTable, 0);
            // The third operand is removed from both the operand list and the instruction, and
            // repeat flag 1 is cleared, so the shared Move carries only two operands into the
            // moves that follow.
            move.GetOperandList().RemoveAt(3);
            move.RemoveOperand(3);
            move.SetRepeatFlag(1, false);

            // Indices 0 to 19 go to operand 0 plus i + 3; for example, OUTPUT_UPPER_LIMIT (13)
            // lands at offset 16. Indices 20 to 26 are left to the later steps or are not emitted
            // at all.
            for (int i = OPERATION_MODE; i <= AT_OUTPUT_VARIABLE; i++)
            {
                if (IsAppendMnemonics(i))
                {
                    string item = m_Settings[i].ToString();
                    // A stored 200, the FC4A-only value, is emitted as 100; every other value is
                    // written unchanged.
                    if ((i == INTEGRAL_START_COEF_VAL) &&
                        (item.Equals("200")))
                    {
                        item = "100";
                    }
                    // On FC5A in mode 3 (OPE_MODE_EX_AT_PID), the AT set point word receives the
                    // conversion maximum when bit 0 of the linear conversion setting is set, and
                    // 4095 from element 0 of LINEAR_CONVERSION_DEFAULT_MAX otherwise, instead of
                    // the stored AT set point.
                    if (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType))
                    {
                        if ((i == AT_SET_POINT) && (m_Settings[0] == 3))
                        {
                            if ((m_Settings[1] & 1) == 1)
                            {
                                item = m_Settings[2].ToString();
                            }
                            else
                            {
                                item = LINEAR_CONVERSION_DEFAULT_MAX[0].ToString();
                            }
                        }
                    }
                    // The width is set for every item before its operands, because GetDataType
                    // differs between indices and the Move is shared.
                    move.SetDataType(GetDataType(i));
                    move.SetOperand(1, ValterenAnalogModule.GetOperandStruct(item, pSymbolTable));
                    move.SetOperand(2, ValterenAnalogModule.GetOperandStruct(GetOperandAlloc(0, i + 3, pSymbolTable), pSymbolTable));
                    move.AppendMnemonicEx(pMnemonicList, LodInstruction, pSymbolTable, 0);
                }
            }

            // Position 27 through 28
            for (int i = PROPORTIONAL_BAND_OFFSET; i <= DERIVATIVE_GAIN; i++)
            {
                // Indices 27 and 28 go to offset i - 2, so PROPORTIONAL_BAND_OFFSET lands at
                // offset 25 and DERIVATIVE_GAIN at 26. These values are written as stored, without
                // the substitutions made in the first loop.
                if (IsAppendMnemonics(i))
                {
                    move.SetDataType(GetDataType(i));
                    move.SetOperand(1, ValterenAnalogModule.GetOperandStruct(m_Settings[i].ToString(), pSymbolTable));
                    move.SetOperand(2, ValterenAnalogModule.GetOperandStruct(GetOperandAlloc(0, i - 2, pSymbolTable), pSymbolTable));
                    move.AppendMnemonicEx(pMnemonicList, LodInstruction, pSymbolTable, 0);
                }
            }

            // SET_POINT
            if (IsAppendMnemonics(SET_POINT))
            {
                // The set point does not go into operand 0's block; it goes to offset 0 of operand
                // 2.
                move.SetDataType(GetDataType(SET_POINT));
                move.SetOperand(1, ValterenAnalogModule.GetOperandStruct(m_Settings[SET_POINT].ToString(), pSymbolTable));
                move.SetOperand(2, ValterenAnalogModule.GetOperandStruct(GetOperandAlloc(2, 0, pSymbolTable), symbolTable));
                move.AppendMnemonicEx(pMnemonicList, LodInstruction, pSymbolTable, 0);
            }

            // Control Action
            Set setInstruction = new Set(point);
            // The Set and Reset objects are reused in the same way as the Move, with only their
            // operand replaced for each bit.
            Reset resetInstruction = new Reset(point);
            // Indices 20 to 23 become bits of operand 1 at offsets 0 to 3: CONTROL_ACTION at 0,
            // AUTO_MANUAL_MODE at 1, OUTPUT_LIMIT at 2 and INTEGRAL_START_COEF at 3. A stored 0
            // emits Reset and any other value emits Set, so OUTPUT_LIMIT_ENABLE and
            // OUTPUT_LIMIT_ENABLE_R both give Set.
            for (int i = CONTROL_ACTION; i <= INTEGRAL_START_COEF; i++)
            {
                if (IsAppendMnemonics(i))
                {
                    if (m_Settings[i] == 0)
                    {
                        resetInstruction.SetOperand(0, ValterenAnalogModule.GetOperandStruct(GetOperandAlloc(1, i - CONTROL_ACTION, pSymbolTable), pSymbolTable));
                        resetInstruction.AppendMnemonicEx(pMnemonicList, LodInstruction, pSymbolTable, 0);
                    }
                    else
                    {
                        setInstruction.SetOperand(0, ValterenAnalogModule.GetOperandStruct(GetOperandAlloc(1, i - CONTROL_ACTION, pSymbolTable), pSymbolTable));
                        setInstruction.AppendMnemonicEx(pMnemonicList, LodInstruction, pSymbolTable, 0);
                    }
                }
            }
        }

        //----------------------------------------------
        // SetResetEndSequenceCount
        //----------------------------------------------
        //  - Count of appended set / reset instructions
        //----------------------------------------------
        public int SetResetEndSequenceCount
        {
            get
            {
                // This counts the same indices with the same IsAppendMnemonics tests as the
                // Set/Reset loop in AppendMnemonics, so it equals the number of Set and Reset
                // instructions emitted: 4 in OPE_MODE_PID, where CONTROL_ACTION is included, and 3
                // in every other mode.
                int nRetVal = 0;

                for (int i = CONTROL_ACTION; i <= INTEGRAL_START_COEF; i++)
                {
                    if (IsAppendMnemonics(i))
                    {
                        nRetVal = nRetVal + 1;
                    }
                }

                return nRetVal;
            }
        }
        //----------------------------------------------
        // IsIntegralStartCoefficientValid
        //----------------------------------------------
        //  - Check Integral start coefficient
        //  - Return False with Error Message when data is not valid
        //----------------------------------------------
        public bool IsIntegralStartCoefficientValid(ref string errorMsg)
        {
            // On failure errorMsg carries the range 1 to 100; on success errorMsg is left as the
            // caller passed it.
            bool bIsValid = false;
            int nValue = m_Settings[INTEGRAL_START_COEF_VAL];
            // In either proportional band variant the stored value may carry the 10000 offset:
            // 10050 is checked as 50 and passes, while 10101 is checked as 101 and fails. Without
            // a band variant, 10050 is checked as it stands and fails.
            if ((m_Settings[LINEAR_CONV_AND_PROPORTION] == DISABLE_LINEAR_CONV_PBAND) ||
                (m_Settings[LINEAR_CONV_AND_PROPORTION] == ENABLE_LINEAR_CONV_PBAND))
            {
                //Allow value between 10001 to 10100
                if (nValue > 10000)
                {
                    nValue = nValue - 10000;
                }
            }

            // A value of 200 passes only on FC4A; on any other PLC it falls through to the range
            // test and fails with the 1 to 100 message.
            if (nValue == INTEGRAL_START_COEF_VAL_MIN)
            {
                bIsValid = true;
            }
            else if (GlobalFunctions.IsFC4A(GlobalFunctions.PLCType) && (INTEGRAL_WITHIN_PROP_BAND == nValue))
            {
                bIsValid = true;
            }
            else if ((INTEGRAL_START_COEF_VAL_MIN <= nValue) &&
                        (nValue <= INTEGRAL_START_COEF_VAL_MAX))
            {
                bIsValid = true;
            }
            else
            {
                bIsValid = false;
                errorMsg = string.Format(xmlResourceManager.GetMLString("IDS_OPERANDERROR_100_INT"),
                                        INTEGRAL_START_COEF_VAL_MIN, INTEGRAL_START_COEF_VAL_MAX);
            }

            return bIsValid;
        }
        //----------------------------------------------
        // IslinearConversionMaxValid
        //----------------------------------------------
        //  - Check linear conversion
        //  - Return False with Error Message when data is not valid
        //----------------------------------------------
        public bool IsLinearConversionMaxValid(ref string errorMsg)
        {
            bool bIsValid = false;
            // DATA_TYPE must be 0 or 1 because it indexes the two-element bound tables; any other
            // value makes the array access throw IndexOutOfRangeException.
            int nType = m_Settings[DATA_TYPE];

            int nValue = m_Settings[LINEAR_CONVERSION_MAX];
            if ((LINEAR_CONVERSION_MIN_VAL[nType] <= nValue) &&
                (LINEAR_CONVERSION_MAX_VAL[nType] >= nValue))
            {
                // Only this validator checks the order. A maximum that is in range but below the
                // minimum fails with the min/max message, while IsLinearConversionMinValid checks
                // the range alone.
                if (m_Settings[LINEAR_CONVERSION_MIN] <= m_Settings[LINEAR_CONVERSION_MAX])
                {
                    bIsValid = true;
                }
                else
                {
                    errorMsg = xmlResourceManager.GetMLString("IDS_CONSTANT_MINMAX_INVALID");
                }
            }
            else
            {
                errorMsg = string.Format(xmlResourceManager.GetMLString("IDS_OPERANDERROR_100_INT"),
                                        LINEAR_CONVERSION_MIN_VAL[nType], LINEAR_CONVERSION_MAX_VAL[nType]);
            }

            return bIsValid;
        }
        //----------------------------------------------
        // IslinearConversionMinValid
        //----------------------------------------------
        //  - Check linear conversion
        //  - Return False with Error Message when data is not valid
        //----------------------------------------------
        public bool IsLinearConversionMinValid(ref string errorMsg)
        {
            bool bIsValid = false;
            int nType = m_Settings[DATA_TYPE];

            // Only the range for the current data type is checked here; the rule that the minimum
            // must not exceed the maximum is reported by IsLinearConversionMaxValid.
            int nValue = m_Settings[LINEAR_CONVERSION_MIN];
            if ((LINEAR_CONVERSION_MIN_VAL[nType] <= nValue) &&
                (LINEAR_CONVERSION_MAX_VAL[nType] >= nValue))
            {
                bIsValid = true;
            }
            else
            {
                errorMsg = string.Format(xmlResourceManager.GetMLString("IDS_OPERANDERROR_100_INT"),
                                        LINEAR_CONVERSION_MIN_VAL[nType], LINEAR_CONVERSION_MAX_VAL[nType]);
            }

            return bIsValid;
        }
        //----------------------------------------------
        // IsSetPointValid
        //----------------------------------------------
        //  - Check the Set point
        //  - Return False with Error Message when data is not valid
        //----------------------------------------------
        public bool IsSetPointValid(ref string errorMsg)
        {
            bool bIsValid = false;
            int nMax;
            int nMin;
            // With bit 0 clear (values 0 and 2) there is no linear conversion, so the module type
            // sets the bounds: 0 to 4095 for MODULE_TYPE_4090 and 0 to 50000 for MODULE_TYPE_5000.
            // With conversion on, the user's conversion minimum and maximum are the bounds; for
            // example, a conversion range of -100 to 100 makes a set point of 150 fail.
            if ((m_Settings[LINEAR_CONV_AND_PROPORTION] & 1) == DISABLE_LINEAR_CONV_PGAIN)
            {
                int nType = m_Settings[MODULE_TYPE];
                nMax = LINEAR_CONVERSION_DEFAULT_MAX[nType];
                nMin = LINEAR_CONVERSION_DEFAULT_MIN[nType];
            }
            else
            {
                nMax = ConversionMaximumValue;
                nMin = ConversionMinimumValue;
            }

            int nValue = m_Settings[SET_POINT];
            if ((nMin <= nValue) && (nMax >= nValue))
            {
                bIsValid = true;
            }
            else
            {
                errorMsg = string.Format(xmlResourceManager.GetMLString("IDS_OPERANDERROR_100_INT"), nMin, nMax);
            }

            return bIsValid;
        }
        //----------------------------------------------
        // IsSmplingPeriodValid
        //----------------------------------------------
        //  - Check the Set Smpling Period
        //  - Return False with Error Message when data is not valid
        //----------------------------------------------
        public bool IsSamplingPeriodValid(ref string errorMsg)
        {
            bool bIsValid = false;
            // Accepts 1 to 10000 inclusive; 0 is rejected.
            if ((SAMPLING_PERIOD_MIN <= m_Settings[SAMPLING_PERIOD]) &&
                (SAMPLING_PERIOD_MAX >= m_Settings[SAMPLING_PERIOD]))
            {
                bIsValid = true;
            }
            else
            {
                bIsValid = false;
                errorMsg = string.Format(xmlResourceManager.GetMLString("IDS_OPERANDERROR_100_INT"),
                                        SAMPLING_PERIOD_MIN, SAMPLING_PERIOD_MAX);
            }

            return bIsValid;
        }
        //----------------------------------------------
        // IsControlPeriodValid
        //----------------------------------------------
        //  - Check the Set Control Period
        //  - Return False with Error Message when data is not valid
        //----------------------------------------------
        public bool IsControlPeriodValid(ref string errorMsg)
        {
            bool bIsValid = false;
            // Accepts 1 to 500 inclusive. Unlike the integral and derivative times there is no
            // disable value, so 0 fails.
            if ((CONTROL_PERIOD_MIN <= m_Settings[CONTROL_PERIOD]) &&
                (CONTROL_PERIOD_MAX >= m_Settings[CONTROL_PERIOD]))
            {
                bIsValid = true;
            }
            else
            {
                bIsValid = false;
                errorMsg = string.Format(xmlResourceManager.GetMLString("IDS_OPERANDERROR_100_INT"),
                                        CONTROL_PERIOD_MIN, CONTROL_PERIOD_MAX);
            }

            return bIsValid;
        }
        //----------------------------------------------
        // IsProportionalGainValid
        //----------------------------------------------
        //  - Check the Proportional gain parameter
        //  - Return False with Error Message when data is not valid
        //----------------------------------------------
        public bool IsProportionalGainValid(ref string errorMsg)
        {
            bool bIsValid = false;
            // Accepts 1 to 10000 inclusive, so a gain of 0 is rejected.
            if ((PROPORTIONAL_GAIN_MIN <= m_Settings[PROPORTIONAL_GAIN]) &&
                (PROPORTIONAL_GAIN_MAX >= m_Settings[PROPORTIONAL_GAIN]))
            {
                bIsValid = true;
            }
            else
            {
                bIsValid = false;
                errorMsg = string.Format(xmlResourceManager.GetMLString("IDS_OPERANDERROR_100_INT"),
                                        PROPORTIONAL_GAIN_MIN, PROPORTIONAL_GAIN_MAX);
            }

            return bIsValid;
        }
        //----------------------------------------------
        // IsIntegralTimeValid
        //----------------------------------------------
        //  - Check the Integral time
        //  - Return False with Error Message when data is not valid
        //----------------------------------------------
        public bool IsIntegralTimeValid(ref string errorMsg)
        {
            bool bIsValid = false;
            // 0 is the disable value and is accepted before the range test, so the accepted values
            // are 0 to 65535; the message still names 1 to 65535.
            if (m_Settings[INTEGRAL_TIME] == INTEGRAL_TIME_DISABLE)
            {
                bIsValid = true;
            }
            else if ((INTEGRAL_TIME_MIN <= m_Settings[INTEGRAL_TIME]) &&
                        (INTEGRAL_TIME_MAX >= m_Settings[INTEGRAL_TIME]))
            {
                bIsValid = true;
            }
            else
            {
                bIsValid = false;
                errorMsg = string.Format(xmlResourceManager.GetMLString("IDS_OPERANDERROR_100_INT"),
                                        INTEGRAL_TIME_MIN, INTEGRAL_TIME_MAX);
            }

            return bIsValid;
        }
        //----------------------------------------------
        // IsDerivativeTimeValid
        //----------------------------------------------
        //  - Check the Derivative time
        //  - Return False with Error Message when data is not valid
        //----------------------------------------------
        public bool IsDerivativeTimeValid(ref string errorMsg)
        {
            bool bIsValid = false;
            // As with the integral time, 0 means disabled and passes, so the accepted values are 0
            // to 65535.
            if (m_Settings[DERIVATIVE_TIME] == DERIVATIVE_TIME_DISABLE)
            {
                bIsValid = true;
            }
            else if ((DERIVATIVE_TIME_MIN <= m_Settings[DERIVATIVE_TIME]) &&
                        (DERIVATIVE_TIME_MAX >= m_Settings[DERIVATIVE_TIME]))
            {
                bIsValid = true;
            }
            else
            {
                bIsValid = false;
                errorMsg = string.Format(xmlResourceManager.GetMLString("IDS_OPERANDERROR_100_INT"),
                                        DERIVATIVE_TIME_MIN, DERIVATIVE_TIME_MAX);
            }

            return bIsValid;
        }
        //----------------------------------------------
        // IsDerivativeGainValid
        //----------------------------------------------
        //  - Check the Derivative gain coefficient
        //  - Return False with Error Message when data is not valid
        //----------------------------------------------
        public bool IsDerivativeGainValid(ref string errorMsg)
        {
            // The range is 0 to 100 inclusive, and errorMsg is written only on failure.
            if ((DERIVATIVE_GAIN_MIN > m_Settings[DERIVATIVE_GAIN]) ||
                (DERIVATIVE_GAIN_MAX < m_Settings[DERIVATIVE_GAIN]))
            {
                errorMsg = string.Format(xmlResourceManager.GetMLString("IDS_OPERANDERROR_100_INT"),
                    DERIVATIVE_GAIN_MIN, DERIVATIVE_GAIN_MAX);
                return false;
            }
            return true;
        }
        //----------------------------------------------
        // IsATSetPointValid
        //----------------------------------------------
        //  - Check the AT Set point
        //  - Return False with Error Message when data is not valid
        //----------------------------------------------
        public bool IsATSetPointValid(ref string errorMsg)
        {
            bool bIsValid = false;
            int nMax;
            int nMin;
            // Uses the same bounds rule as IsSetPointValid, applied to the AT set point: module
            // defaults without linear conversion, the user's conversion range with it.
            if ((m_Settings[LINEAR_CONV_AND_PROPORTION] & 1) == DISABLE_LINEAR_CONV_PGAIN)
            {
                int nType = m_Settings[MODULE_TYPE];
                nMax = LINEAR_CONVERSION_DEFAULT_MAX[nType];
                nMin = LINEAR_CONVERSION_DEFAULT_MIN[nType];
            }
            else
            {
                nMax = ConversionMaximumValue;
                nMin = ConversionMinimumValue;
            }

            int nValue = m_Settings[AT_SET_POINT];
            if ((nMin <= nValue) && (nMax >= nValue))
            {
                bIsValid = true;
            }
            else
            {
                errorMsg = string.Format(xmlResourceManager.GetMLString("IDS_OPERANDERROR_100_INT"), nMin, nMax);
            }

            return bIsValid;
        }
        //----------------------------------------------
        // IsAtSmplingPeriodValid
        //----------------------------------------------
        //  - Check the AT Smpling Period
        //  - Return False with Error Message when data is not valid
        //----------------------------------------------
        public bool IsATSamplingPeriodValid(ref string errorMsg)
        {
            bool bIsValid = false;
            // Accepts 1 to 10000 inclusive, the same range as the normal sampling period; the
            // default is the maximum.
            if ((AT_SAMPLING_PERIOD_MIN <= m_Settings[AT_SAMPLING_PERIOD]) &&
                (AT_SAMPLING_PERIOD_MAX >= m_Settings[AT_SAMPLING_PERIOD]))
            {
                bIsValid = true;
            }
            else
            {
                bIsValid = false;
                errorMsg = string.Format(xmlResourceManager.GetMLString("IDS_OPERANDERROR_100_INT"),
                                        AT_SAMPLING_PERIOD_MIN, AT_SAMPLING_PERIOD_MAX);
            }

            return bIsValid;
        }
        //----------------------------------------------
        // IsAtControlPeriodValid
        //----------------------------------------------
        //  - Check the AT Control Period
        //  - Return False with Error Message when data is not valid
        //----------------------------------------------
        public bool IsATControlPeriodValid(ref string errorMsg)
        {
            bool bIsValid = false;
            // Accepts 1 to 500 inclusive, the same range as the normal control period; the default
            // is the maximum.
            if ((AT_CONTROL_PERIOD_MIN <= m_Settings[AT_CONTROL_PERIOD]) &&
                (AT_CONTROL_PERIOD_MAX >= m_Settings[AT_CONTROL_PERIOD]))
            {
                bIsValid = true;
            }
            else
            {
                bIsValid = false;
                errorMsg = string.Format(xmlResourceManager.GetMLString("IDS_OPERANDERROR_100_INT"),
                                        AT_CONTROL_PERIOD_MIN, AT_CONTROL_PERIOD_MAX);
            }

            return bIsValid;
        }
        //----------------------------------------------
        // IsATOutputVariableValid
        //----------------------------------------------
        //  - Check the Output variable
        //  - Return False with Error Message when data is not valid
        //----------------------------------------------
        public bool IsATOutputVariableValid(ref string errorMsg)
        {
            bool bIsValid = false;
            // Accepts 0 to 100 inclusive; the default set by InitParameters is the maximum.
            if ((AT_OUTPUT_VARIABLE_MIN <= m_Settings[AT_OUTPUT_VARIABLE]) &&
                (AT_OUTPUT_VARIABLE_MAX >= m_Settings[AT_OUTPUT_VARIABLE]))
            {
                bIsValid = true;
            }
            else
            {
                bIsValid = false;
                errorMsg = string.Format(xmlResourceManager.GetMLString("IDS_OPERANDERROR_100_INT"),
                                        AT_OUTPUT_VARIABLE_MIN, AT_OUTPUT_VARIABLE_MAX);
            }

            return bIsValid;
        }
        //----------------------------------------------
        // IsInputFilterCoefficientValid
        //----------------------------------------------
        //  - Check the Input filter coefficient
        //  - Return False with Error Message when data is not valid
        //----------------------------------------------
        public bool IsInputFilterCoefficientValid(ref string errorMsg)
        {
            bool bIsValid = false;
            // Accepts 0 to 99 inclusive; the default set by InitParameters is the maximum, 99.
            if ((INPUT_FILTER_COEF_MIN <= m_Settings[INPUT_FILTER_COEF]) &&
                (INPUT_FILTER_COEF_MAX >= m_Settings[INPUT_FILTER_COEF]))
            {
                bIsValid = true;
            }
            else
            {
                bIsValid = false;
                errorMsg = string.Format(xmlResourceManager.GetMLString("IDS_OPERANDERROR_100_INT"),
                                        INPUT_FILTER_COEF_MIN, INPUT_FILTER_COEF_MAX);
            }

            return bIsValid;
        }
        //----------------------------------------------
        // IsHighAlarmValueValid
        //----------------------------------------------
        //  - Check Hight Alarm Value
        //  - Return False with Error Message when data is not valid
        //----------------------------------------------
        public bool IsHighAlarmValueValid(ref string errorMsg)
        {
            int nMax;
            int nMin;
            // Bounds are chosen as for the set point. A value in range still fails if the low
            // alarm is above it, so this check also enforces low <= high; for example, low 3000
            // with high 2000 gives the min/max message.
            if ((m_Settings[LINEAR_CONV_AND_PROPORTION] & 1) == 0)
            {
                int nType = m_Settings[MODULE_TYPE];
                nMax = LINEAR_CONVERSION_DEFAULT_MAX[nType];
                nMin = LINEAR_CONVERSION_DEFAULT_MIN[nType];
            }
            else
            {
                nMax = ConversionMaximumValue;
                nMin = ConversionMinimumValue;
            }

            int nValue = m_Settings[HIGH_ALARM_VALUE];
            if ((nMin <= nValue) && (nMax >= nValue))
            {
                if (m_Settings[LOW_ALARM_VALUE] <= m_Settings[HIGH_ALARM_VALUE])
                {
                    return true;
                }
                else
                {
                    errorMsg = xmlResourceManager.GetMLString("IDS_CONSTANT_MINMAX_INVALID");
                    return false;
                }
            }
            else
            {
                errorMsg = string.Format(xmlResourceManager.GetMLString("IDS_OPERANDERROR_100_INT"), nMin, nMax);
            }

            return false;
        }
        //----------------------------------------------
        // IsLowAlarmValueValid
        //----------------------------------------------
        //  - Check Low Alarm Value
        //  - Return False with Error Message when data is not valid
        //----------------------------------------------
        public bool IsLowAlarmValueValid(ref string errorMsg)
        {
            int nMax;
            int nMin;
            // Only the range is checked here; the rule that the low alarm must not exceed the high
            // alarm is reported by IsHighAlarmValueValid.
            if ((m_Settings[LINEAR_CONV_AND_PROPORTION] & 1) == 0)
            {
                int nType = m_Settings[MODULE_TYPE];
                nMax = LINEAR_CONVERSION_DEFAULT_MAX[nType];
                nMin = LINEAR_CONVERSION_DEFAULT_MIN[nType];
            }
            else
            {
                nMax = ConversionMaximumValue;
                nMin = ConversionMinimumValue;
            }

            int nValue = m_Settings[LOW_ALARM_VALUE];
            if ((nMin <= nValue) && (nMax >= nValue))
            {
                return true;
            }
            else
            {
                errorMsg = string.Format(xmlResourceManager.GetMLString("IDS_OPERANDERROR_100_INT"), nMin, nMax);
            }

            return false;
        }
        //----------------------------------------------
        // IsOutputUpperLimitValid
        //----------------------------------------------
        //  - Check Output Upper limit value
        //  - Return False with Error Message when data is not valid
        //----------------------------------------------
        public bool IsOutputUpperLimitValid(ref string errorMsg)
        {
            int nType;
            // OUTPUT_LIMIT_ENABLE_R selects the 1 to 99 plain range (element 0); any other value,
            // including disabled, selects 0 to 100 (element 1).
            if (OutputLimitEnable == OUTPUT_LIMIT_ENABLE_R)
            {
                nType = 0;
            }
            else
            {
                nType = 1;
            }

            // This fails only when the value fits neither form, being outside the ratio range
            // 10001 to 10099 and outside the plain range. For example, 10050 and 60 pass, 100
            // passes only with element 1, and 5000 fails.
            if (((OUTPUT_RATIO_MIN > m_Settings[OUTPUT_UPPER_LIMIT]) ||
                (m_Settings[OUTPUT_UPPER_LIMIT] > OUTPUT_RATIO_MAX)) &&
                ((OUTPUT_UPPER_LIMIT_MIN[nType] > m_Settings[OUTPUT_UPPER_LIMIT]) ||
                (m_Settings[OUTPUT_UPPER_LIMIT] > OUTPUT_UPPER_LIMIT_MAX[nType])))
            {
                if (OUTPUT_RATIO_MAX <= m_Settings[OUTPUT_UPPER_LIMIT])
                {
                    errorMsg = string.Format(xmlResourceManager.GetMLString("IDS_OPERANDERROR_100_INT"),
                                            PROPORTIONAL_GAIN_MIN, INPUT_FILTER_COEF_MAX);
                }
                else
                {
                    errorMsg = string.Format(xmlResourceManager.GetMLString("IDS_OPERANDERROR_100_INT"),
                                            OUTPUT_UPPER_LIMIT_MIN[nType], OUTPUT_UPPER_LIMIT_MAX[nType]);
                }

                return false;
            }
            else
            {
                // For an upper limit of 10001 or less, a lower limit above it fails with the
                // min/max message; for example, upper 30 with lower 40 fails. Upper limits above
                // 10001 skip this comparison.
                if ((m_Settings[OUTPUT_UPPER_LIMIT] <= OUTPUT_RATIO_MIN) &&
                    (m_Settings[OUTPUT_LOWER_LIMIT] > m_Settings[OUTPUT_UPPER_LIMIT]))
                {
                    errorMsg = xmlResourceManager.GetMLString("IDS_CONSTANT_MINMAX_INVALID");
                    return false;
                }
            }

            return true;
        }
        //----------------------------------------------
        // IsOutputLowerLimitValid
        //----------------------------------------------
        //  - Check Output Lower limit value
        //  - Return False with Error Message when data is not valid
        //----------------------------------------------
        public bool IsOutputLowerLimitValid(ref string errorMsg)
        {
            bool bIsValid = false;
            // Checks only 0 to 100 inclusive; the comparison against the upper limit happens in
            // IsOutputUpperLimitValid.
            if ((OUTPUT_LOWER_LIMIT_MIN <= m_Settings[OUTPUT_LOWER_LIMIT]) &&
                (OUTPUT_LOWER_LIMIT_MAX >= m_Settings[OUTPUT_LOWER_LIMIT]))
            {
                bIsValid = true;
            }
            else
            {
                bIsValid = false;
                errorMsg = string.Format(xmlResourceManager.GetMLString("IDS_OPERANDERROR_100_INT"),
                                        OUTPUT_LOWER_LIMIT_MIN, OUTPUT_LOWER_LIMIT_MAX);
            }

            return bIsValid;
        }
        //----------------------------------------------
        // IsManualModeValueValid
        //----------------------------------------------
        //  - Check Manual mode value
        //  - Return False with Error Message when data is not valid
        //----------------------------------------------
        public bool IsManualModeValueValid(ref string errorMsg)
        {
            bool bIsValid = false;
            // Accepts 0 to 100 inclusive; the default of 100 is the maximum.
            if ((MANUAL_MODE_VALUE_MIN <= m_Settings[MANUAL_MODE_VALUE]) &&
                (MANUAL_MODE_VALUE_MAX >= m_Settings[MANUAL_MODE_VALUE]))
            {
                bIsValid = true;
            }
            else
            {
                bIsValid = false;
                errorMsg = string.Format(xmlResourceManager.GetMLString("IDS_OPERANDERROR_100_INT"),
                                        MANUAL_MODE_VALUE_MIN, MANUAL_MODE_VALUE_MAX);
            }

            return bIsValid;
        }
        //----------------------------------------------
        // IsProportionalBandOffsetValid()
        //----------------------------------------------
        //  - Check Proportional Band Offset
        //  - Return False with Error Message
        // when data is not valid
        //----------------------------------------------
        public bool IsProportionalBandOffsetValid(ref string errorMsg)
        {
            // Accepts -100 to 100 inclusive; the value is emitted as Long and only in the
            // proportional band variants.
            if ((PROPORTIONAL_BAND_OFFSET_MIN > m_Settings[PROPORTIONAL_BAND_OFFSET]) ||
                (PROPORTIONAL_BAND_OFFSET_MAX < m_Settings[PROPORTIONAL_BAND_OFFSET]))
            {
                errorMsg = string.Format(xmlResourceManager.GetMLString("IDS_OPERANDERROR_100_INT"),
                    PROPORTIONAL_BAND_OFFSET_MIN, PROPORTIONAL_BAND_OFFSET_MAX);
                return false;
            }
            return true;
        }

        public bool Fc5a
        {
            get { return m_bFc5a; }
            set { m_bFc5a = value; }
        }

        /// <summary>
        /// Returns the live array, not a copy, so writing its elements changes the tags that
        /// GetOperandAlloc and SetMemberVariableToRungElementData use. A replacement array needs at
        /// least three elements.
        /// </summary>
        public string[] Operand
        {
            get { return m_Operands; }
            set { m_Operands = value; }
        }

        /// <summary>
        /// Returns the live settings array, and every named property below reads and writes slots
        /// of whichever array is assigned here; a replacement must have at least NUMBER_OF_SETTINGS
        /// elements.
        /// </summary>
        public int[] Setting
        {
            get { return m_Settings; }
            set { m_Settings = value; }
        }

        /// <summary>
        /// Must be 0 or 1, because the set point and alarm validators use it as an index into the
        /// module default tables.
        /// </summary>
        public int ModuleType
        {
            get { return m_Settings[MODULE_TYPE]; }
            set { m_Settings[MODULE_TYPE] = value; }
        }

        /// <summary>
        /// Must be 0 or 1. It indexes the conversion bound tables and makes the range-dependent
        /// moves Integer for word data or Long for integer data.
        /// </summary>
        public int DataType
        {
            get { return m_Settings[DATA_TYPE]; }
            set { m_Settings[DATA_TYPE] = value; }
        }

        /// <summary>
        /// Emitted as bit 0 of operand 1, Set for DIRECT_CONTROL and Reset for REVERSE_CONTROL, and
        /// only in PID mode.
        /// </summary>
        public int ControlAction
        {
            get { return m_Settings[CONTROL_ACTION]; }
            set { m_Settings[CONTROL_ACTION] = value; }
        }

        /// <summary>
        /// Emitted as bit 1 of operand 1 in every mode; MANUAL_MODE also causes the manual mode
        /// value to be emitted.
        /// </summary>
        public int AutoManualMode
        {
            get { return m_Settings[AUTO_MANUAL_MODE]; }
            set { m_Settings[AUTO_MANUAL_MODE] = value; }
        }

        /// <summary>
        /// Drives most of IsAppendMnemonics. Mode 0 emits gain, times and control action, nonzero
        /// modes emit the AT parameters, and mode 2 drops the periods and the set point.
        /// </summary>
        public int OperationMode
        {
            get { return m_Settings[OPERATION_MODE]; }
            set { m_Settings[OPERATION_MODE] = value; }
        }

        /// <summary>
        /// 0 enables the coefficient and 1 disables it. A value of 1 also makes AppendMnemonics Set
        /// bit 3 of operand 1 and skip the coefficient value.
        /// </summary>
        public int IntegralStartCoefficientDisable
        {
            get { return m_Settings[INTEGRAL_START_COEF]; }
            set { m_Settings[INTEGRAL_START_COEF] = value; }
        }

        /// <summary>
        /// In the proportional band variants the validator also accepts this value with 10000
        /// added, and a stored 200 is emitted as 100.
        /// </summary>
        public int IntegralStartCoefficientValue
        {
            get { return m_Settings[INTEGRAL_START_COEF_VAL]; }
            set { m_Settings[INTEGRAL_START_COEF_VAL] = value; }
        }

        public int SetPoint
        {
            get { return m_Settings[SET_POINT]; }
            set { m_Settings[SET_POINT] = value; }
        }

        public int SamplingPeriod
        {
            get { return m_Settings[SAMPLING_PERIOD]; }
            set { m_Settings[SAMPLING_PERIOD] = value; }
        }

        public int ControlPeriod
        {
            get { return m_Settings[CONTROL_PERIOD]; }
            set { m_Settings[CONTROL_PERIOD] = value; }
        }

        public int ProportionalGain
        {
            get { return m_Settings[PROPORTIONAL_GAIN]; }
            set { m_Settings[PROPORTIONAL_GAIN] = value; }
        }

        public int IntegralTime
        {
            get { return m_Settings[INTEGRAL_TIME]; }
            set { m_Settings[INTEGRAL_TIME] = value; }
        }

        public int DerivativeTime
        {
            get { return m_Settings[DERIVATIVE_TIME]; }
            set { m_Settings[DERIVATIVE_TIME] = value; }
        }

        public int DerivativeGain
        {
            get { return m_Settings[DERIVATIVE_GAIN]; }
            set { m_Settings[DERIVATIVE_GAIN] = value; }
        }

        public int ATSetPoint
        {
            get { return m_Settings[AT_SET_POINT]; }
            set { m_Settings[AT_SET_POINT] = value; }
        }

        public int ATSamplingPeriod
        {
            get { return m_Settings[AT_SAMPLING_PERIOD]; }
            set { m_Settings[AT_SAMPLING_PERIOD] = value; }
        }

        public int ATControlPeriod
        {
            get { return m_Settings[AT_CONTROL_PERIOD]; }
            set { m_Settings[AT_CONTROL_PERIOD] = value; }
        }

        public int ATOutputVariable
        {
            get { return m_Settings[AT_OUTPUT_VARIABLE]; }
            set { m_Settings[AT_OUTPUT_VARIABLE] = value; }
        }

        /// <summary>
        /// Bit 0 turns on linear conversion and bit 1 selects the proportional band variant; these
        /// bits decide the set point and alarm bounds and which conversion values are emitted.
        /// </summary>
        public int LinearConversionValue
        {
            get { return m_Settings[LINEAR_CONV_AND_PROPORTION]; }
            set { m_Settings[LINEAR_CONV_AND_PROPORTION] = value; }
        }

        /// <summary>
        /// Besides its own checks, this serves as the upper bound for set points and alarms
        /// whenever bit 0 of the linear conversion setting is on.
        /// </summary>
        public int ConversionMaximumValue
        {
            get { return m_Settings[LINEAR_CONVERSION_MAX]; }
            set { m_Settings[LINEAR_CONVERSION_MAX] = value; }
        }

        public int ConversionMinimumValue
        {
            get { return m_Settings[LINEAR_CONVERSION_MIN]; }
            set { m_Settings[LINEAR_CONVERSION_MIN] = value; }
        }

        public int InputFilterCoefficient
        {
            get { return m_Settings[INPUT_FILTER_COEF]; }
            set { m_Settings[INPUT_FILTER_COEF] = value; }
        }

        public int HighAlarmValue
        {
            get { return m_Settings[HIGH_ALARM_VALUE]; }
            set { m_Settings[HIGH_ALARM_VALUE] = value; }
        }

        public int LowAlarmValue
        {
            get { return m_Settings[LOW_ALARM_VALUE]; }
            set { m_Settings[LOW_ALARM_VALUE] = value; }
        }

        /// <summary>
        /// Holds either the plain form (0 to 100, or 1 to 99 with OUTPUT_LIMIT_ENABLE_R) or the
        /// ratio form, 10001 to 10099.
        /// </summary>
        public int OutputUpperLimit
        {
            get { return m_Settings[OUTPUT_UPPER_LIMIT]; }
            set { m_Settings[OUTPUT_UPPER_LIMIT] = value; }
        }

        public int OutputLowerLimit
        {
            get { return m_Settings[OUTPUT_LOWER_LIMIT]; }
            set { m_Settings[OUTPUT_LOWER_LIMIT] = value; }
        }

        /// <summary>
        /// 0 emits Reset and skips the upper limit; 1 or 2 emits Set and the upper limit, and the
        /// lower limit is emitted only for 1.
        /// </summary>
        public int OutputLimitEnable
        {
            get { return m_Settings[OUTPUT_LIMIT]; }
            set { m_Settings[OUTPUT_LIMIT] = value; }
        }

        public int ProportionalBandOffset
        {
            get { return m_Settings[PROPORTIONAL_BAND_OFFSET]; }
            set { m_Settings[PROPORTIONAL_BAND_OFFSET] = value; }
        }

        /// <summary>
        /// Emitted only when AutoManualMode is MANUAL_MODE.
        /// </summary>
        public int ManualModeValue
        {
            get { return m_Settings[MANUAL_MODE_VALUE]; }
            set { m_Settings[MANUAL_MODE_VALUE] = value; }
        }
    }
}
