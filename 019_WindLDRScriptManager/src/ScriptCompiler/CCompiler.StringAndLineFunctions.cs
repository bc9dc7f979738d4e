/*
 * Compiles script calls to the string built-ins ASCII2DEC, STRCUT, STRLEN, STRCAT and STRSTR, and
 * to the LINE drawing built-in, into intermediate code. Each method follows the same steps. It
 * stores the function name in m_pScriptFunctionCDC and validates it, requires '(', and walks the
 * comma-separated arguments token by token. For each argument it emits a device read or an operand
 * push, then compares the argument count with the function's descriptor. It pushes that count as
 * an integer, sets the arguments-on-stack figure to count plus one, and emits the function's
 * opcode carrying its intermediate code. STRCUT, STRCAT and LINE also add a debug entry that ties
 * the call's source span to the range of generated binary code it produced. All methods share the
 * lexer cursor m_iChar, the one-token PushBack stream and the code buffer m_pCode.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TCE.ICore;
using WindLDR.ScriptManager.Enums;
using WindOINV3.ProjectDB;

namespace WindLDR.ScriptManager.ScriptCompiler
{
    public partial class CCompiler : CLexAnalyzer
    {
        /// <summary>
        /// Token value that every argument switch below matches for the "$expr" operand form. That
        /// form is compiled through InstrOFFSETDEVForFilter or InstrOFFSETDEV instead of
        /// ParseLValue.
        /// </summary>
        private const int T_DOLLAR_TOKEN = -31;

		/// <summary>
		/// Compiles an ASCII2DEC call. Each argument becomes an I_RDEV device read, followed by the
		/// pushed argument count and an I_BIF opcode carrying the ASCII2DEC intermediate code.
		/// </summary>
		private void InstrASCII2DEC()
        {


            // The descriptor's name must be set before ValidateFunction, which checks the
            // function, and the descriptor's parameter count is read later at the count check.
            m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_ASCII2DEC";
            ValidateFunction(m_pScriptFunctionCDC);

            //(
            String resource = String.Empty;
            // A missing '(' raises a syntax error whose resource text is the expected character
            // itself.
            if (NextToken() != '(')
            {
                resource = "(";
                ThrowNewError(CError.CERR_SYNTAX_ERROR, resource);
            }

            // Counts accepted arguments. With an empty list "()" the loop never runs, the count
            // stays 0 and the count check decides whether that is allowed.
            int argumentCount = 0;
            string strValue;
            StackEntry stackEntry = null;

            // The loop condition consumes a token. A ')' here ends the argument list, and any
            // other token starts an argument.
            while(NextToken() != ')')
            {
                DeviceInfo deviceInfo = new DeviceInfo();
                deviceInfo.m_bReadWriteDevice = DefineConstants.SCRIPT_READ_WRITE_DEVICE;
                // Returns the token the loop condition just consumed, so the switch below reads
                // the argument's first token again.
                PushBack();
                // A fresh ExprInfo per argument, built with the current signedness, receives the
                // attributes the operand parser fills in.
                ExprInfo exprInfo = new ExprInfo(m_bSigned);
                switch (NextToken())
                {
                    // For a "$expr" operand, the offset-device parser is limited to the XNYRD
                    // device filter with the SINT instruction type.
                    case T_DOLLAR_TOKEN:
                    {
                        // string
                        InstrOFFSETDEVForFilter(eOffSetDevInstr.NORMAL,ref exprInfo,eDeviceFilter.XNYRD,eDataInstructionType.SINT);
                        break;
                    }
                    case DefineConstants.TT_WORD:
                    {
                        // The word token is pushed back again so ParseLValueForFilter reads the
                        // whole device operand from its first token.
                        PushBack();
                        ParseLValueForFilter(ref exprInfo,eDeviceFilter.XNYRD);                        
                        break;
                    }
                    // Any other token, such as a numeric literal, is rejected because only devices
                    // are accepted here.
                    default:
                    {
                       resource  = xmlResourceManager.GetMLString("WORD_DEVICE_EXPECTED_0", "Word Device") ;
                        ThrowNewError(CError.CERR_SYNTAX_ERROR, resource);
                        break;
                    }
                }
                // Takes the lexer's current string value after the operand has been parsed. Once
                // its brackets are removed, this text becomes the device name for the read
                // instruction.
                strValue = GetStrValue();
               
                // A ',' is consumed so the loop's next NextToken reads the following argument. A
                // ')' is pushed back so the loop condition reads it and ends the loop.
                switch (NextToken())
                {
                    case ',' : break;

                    case ')' : 
                        PushBack(); 
                        break;

                    default  :	   
                        resource = ",";
                        ThrowNewError(CError.CERR_SYNTAX_ERROR, resource);
                        break;
                }
                
                // An operand whose lvalue attribute is 3 gets no device read. It is still counted
                // as an argument.
                if (3 != exprInfo.m_nAtribLValue)
                {                    
                    // Brackets are stripped before the text is stored, so the device name reaches
                    // GenerateCode without "[]".
                    RemoveDeviceBracket(ref strValue);
                    deviceInfo.m_sDevice = strValue;
                    m_pCode.GenerateCode((byte)ECODE.I_RDEV, 0, deviceInfo, false);
                }

                argumentCount++;
            }

            // Only the descriptor's minimum parameter count is compared, so the argument count
            // must equal it exactly.
            if (argumentCount != m_pScriptFunctionCDC.m_nMinNoofParameters)
            {
                string lError = xmlResourceManager.GetMLString("INVALID_FORMAT._0", "Invalid format");
                ThrowNewError(CError.CERR_INVALID_NUMBER_OF_PARAMETER, lError);
            }

            // The argument count is pushed as an integer entry after the arguments. For one
            // argument this pushes 1.0 and sets the stack figure to 2, because the count itself
            // also occupies a stack slot.
            stackEntry = new StackEntry();
            stackEntry.m_nType = DefineConstants.ET_INTEGER;
            stackEntry.m_Info = (double)argumentCount;
            GenerateCode((byte)ECODE.I_OPES, ref stackEntry);
            m_pCode.SetNoofArgumentsOnStack((short)(1 + (byte)argumentCount));
            // The loop ended by consuming ')', so this pushback lets the check below read that ')'
            // again.
            PushBack();

            // )
            if (NextToken() != ')')
            {
                resource = ")";
                ThrowNewError(CError.CERR_SYNTAX_ERROR, resource);
            }

            // ;
            if (NextToken() != ';')
            {
                resource = ";";
                ThrowNewError(CError.CERR_SYNTAX_ERROR, resource);
            }
            // The intermediate code is stored in the descriptor and then emitted with the I_BIF
            // opcode, after all argument and count instructions.
            m_pScriptFunctionCDC.m_wCode = DefineConstants.INTERMEDIATED_CODE_ASCII2DEC;
            m_pCode.GenerateCode((byte)ECODE.I_BIF, m_pScriptFunctionCDC.m_wCode);
        }

        /// <summary>
        /// Compiles a STRCUT call with arguments in the order target, source, start digit and
        /// length. Devices at the first two positions are read with I_RDEV, and numeric literals at
        /// positions 2 and 3 are range-checked and pushed. The method then emits I_STRCUT and
        /// records a debug entry for the call.
        /// </summary>
        private void InstrSTRCUT()
        {
           // Source offset of the keyword's start, found by subtracting the keyword length from
           // the current character index. It is used later as the debug entry's start position.
           int iStrcutPosition =  m_iChar - GetKeyWordLength(DefineConstants.INSTR_STRCUT);
           // Size of the binary code before this call is compiled. The debug range update uses it
           // as the first byte that belongs to this call.
           int iData = m_pCode.GetBinCode().Count;
           int iStrcutLastPosition;
            //Set Function name
            m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_STRCUT";
            ValidateFunction(m_pScriptFunctionCDC);
            String resource= string.Empty;

            // (
            if (NextToken() != '(')
            {
                resource = "(";
                ThrowNewError(CError.CERR_SYNTAX_ERROR, resource);
            }
            // The first argument token is read ahead here. Inside the loop, ',' reads the next
            // one, so the loop condition tests iToken instead of calling NextToken.
            int iToken = NextToken();

            // Zero-based position of the argument being compiled. It selects the device filter,
            // the read-write flag, the instruction type and the range check.
            int bynCounter = 0;
            string strValue;

            eDeviceFilter eTargetDeviceFilter;
            int instructionCode;

            bool isMinus = false;
          
            while (iToken != ')')
            {
                // A leading '-' only sets a flag and moves to the number. The flag is cleared at
                // the end of each iteration, so it applies to one argument only.
                if (iToken == '-')
                {
                    isMinus = true;
                    iToken = NextToken();
                }
                switch (iToken)
                {
                    case DefineConstants.TT_HEX:
                    case DefineConstants.TT_INTEGER:
                    {

                        // The literal is checked against the current data type before its value is
                        // taken.
                        ValidateWordFunctionValueAgainstDataType(iToken);

                        // Check for Word Device                       
                        if (bynCounter == 0 || bynCounter == 1) // Target and Source T , C
                        {
                            resource = xmlResourceManager.GetMLString("WORD_DEVICE_EXPECTED_0", "Word Device");
                            ThrowNewError(CError.CERR_SYNTAX_ERROR, resource);   
                        }

                        int  intFunctionArguement=0;
                        if (isMinus == true)
                        {
                            // The sign is applied before the range checks, so "-1" as the start
                            // digit fails the 0 to 127 test.
                            intFunctionArguement = (int)(-1 * GetNumValue());
                        }
                        else
                        {
                            intFunctionArguement = (int)GetNumValue();
                        }                        
 
                        // Generate Stack   
                        if (bynCounter == 2)
                        {
                            // The start digit must be 0 to 127 inclusive. For example, 5 passes,
                            // while -1 and 128 raise an invalid-argument error.
                            if(intFunctionArguement  < 0 || intFunctionArguement  > 127 )
                            {
                                resource = xmlResourceManager.GetMLString("THE_VALUE_OF_START_DIGIT_I_0", "The value of \"Start digit\" is invalid.");
                                ThrowNewError(CError.CERR_INVALID_ARGUMENT, resource);
                            }                            
                        }

                        if (bynCounter == 3)
                        {
                            // The length must be 1 to 128 inclusive. So 0 is rejected, and 128 is
                            // the largest length accepted.
                            if (intFunctionArguement < 1 || intFunctionArguement > 128)
                            {
                                resource = xmlResourceManager.GetMLString("THE_VALUE_OF_LENGTH_OF_STRIN_0", "The value of \"Length of string\" is invalid.");
                                ThrowNewError(CError.CERR_INVALID_ARGUMENT, resource);
                            }
                        }

                        // The checked literal is pushed as an integer operand entry. Literals at
                        // later positions are pushed without any range check.
                        StackEntry stackInstance = new StackEntry();
                        stackInstance.m_nType = DefineConstants.ET_INTEGER;
                        stackInstance.m_Info = (int)(intFunctionArguement);
                        GenerateCode((byte)ECODE.I_OPES, ref stackInstance);

                        break;
                    }
                    // Real literals are rejected at every position.
                    case DefineConstants.TT_REAL:
                    {
                        resource = xmlResourceManager.GetMLString("INVALID_VARIABLE_:__0", "Invalid variable : ");
                        ThrowNewError(CError.CERR_INV_VARIABLE, resource);
                        break;
                    }
                    case T_DOLLAR_TOKEN:
                    {
                        ExprInfo exprInfo = new ExprInfo(m_bSigned);

                        // Only the target position uses the narrower XNY filter. The source, start
                        // and length positions accept XNYRD devices.
                        if (0 == bynCounter)
                        {
                            eTargetDeviceFilter = eDeviceFilter.XNY;
                        }
                        else
                        {
                            eTargetDeviceFilter = eDeviceFilter.XNYRD;
                        }

                        // The target and source are parsed with the SINT instruction type, and
                        // later positions pass the literal 35 as the instruction type.
                        if (bynCounter == 0 || bynCounter == 1)
                        {
                            instructionCode = (int)eDataInstructionType.SINT;
                        }
                        else
                        {
                            instructionCode = 35;
                        }

                        InstrOFFSETDEVForFilter(eOffSetDevInstr.NORMAL,ref exprInfo, eTargetDeviceFilter, instructionCode);
                        break;
                    }
                    case DefineConstants.TT_WORD:
                    {
                        DeviceInfo deviceInfo = new DeviceInfo();
                        PushBack();

                        ExprInfo exprInfo = new ExprInfo(m_bSigned);
                        // The target device gets read-write flag 0 and the XNY filter. Every later
                        // position gets the script read-write flag and the XNYRD filter.
                        if (0 == bynCounter)
                        {
                            deviceInfo.m_bReadWriteDevice = 0;
                            eTargetDeviceFilter = eDeviceFilter.XNY;
                        }
                        else
                        {
                            deviceInfo.m_bReadWriteDevice = DefineConstants.SCRIPT_READ_WRITE_DEVICE;
                            eTargetDeviceFilter = eDeviceFilter.XNYRD;
                        }


                        ParseLValueForFilter(ref exprInfo,eTargetDeviceFilter);

                        strValue = GetStrValue();

                        // for removing the [] 
                        RemoveDeviceBracket(ref strValue);
                        deviceInfo.m_sDevice = strValue;

                        // Devices at positions 0 and 1 become I_RDEV reads. A device at position 2
                        // or later is emitted with I_OPES, so it goes onto the stack as an
                        // operand.
                        if (0 == bynCounter || 1 == bynCounter)
                        {
                            instructionCode = (int)ECODE.I_RDEV;
                        }
                        else
                        {
                            instructionCode = (int)ECODE.I_OPES;
                        }

                        m_pCode.GenerateCode((byte)instructionCode, 0, deviceInfo, false);
                        break;
                    }
                    default:
                    {
                        resource = xmlResourceManager.GetMLString("WORD_DEVICE_EXPECTED_0", "Word Device");
                        ThrowNewError(CError.CERR_SYNTAX_ERROR, resource);
                        break;
                    }
                }

                // Check for function arguments 
                iToken = NextToken();

                // After ',' the next argument's token is read at once, which is what the loop
                // condition tests. A ')' is pushed back and also left in iToken, which ends the
                // loop.
                switch (iToken)
                {
                    case ',' :
                        iToken = NextToken();
                        break;

                    case ')' :
                        PushBack();
                        break;

                    default  :	   
                        resource = ",";
                        ThrowNewError(CError.CERR_SYNTAX_ERROR, resource);
                        break;
                }

                // Advances the position and clears the minus flag so the next argument starts
                // unsigned.
                bynCounter ++;
                isMinus = false;
            }

            // The argument count must equal the descriptor's minimum exactly, or a syntax error is
            // raised.
            if (bynCounter != m_pScriptFunctionCDC.m_nMinNoofParameters)
            {
                string lError = xmlResourceManager.GetMLString("INVALID_FORMAT._0", "Word Device");
                ThrowNewError(CError.CERR_SYNTAX_ERROR, lError);
            }

            //Push address on stack, this is a must
            StackEntry stackEntry = new StackEntry();
            stackEntry.m_nType = DefineConstants.ET_INTEGER;
            stackEntry.m_Info = (double)bynCounter;
            GenerateCode((byte)ECODE.I_OPES, ref stackEntry);

            m_pCode.SetNoofArgumentsOnStack((short)(1 + (byte)bynCounter));

            PushBack();

            // )
            if (NextToken() != ')')
            {
                resource = ")";
                ThrowNewError(CError.CERR_SYNTAX_ERROR, resource);
            }

            // ;
            if (NextToken() != ';')
            {
                resource = ";";
                ThrowNewError(CError.CERR_SYNTAX_ERROR, resource);
            }

            // I_STRCUT comes after every argument and count instruction.
            m_pScriptFunctionCDC.m_wCode = DefineConstants.INTERMEDIATED_CODE_STRCUT;
            m_pCode.GenerateCode((byte)ECODE.I_STRCUT, m_pScriptFunctionCDC.m_wCode);

            //Add scriptDebugCodCDC in the List
            AddScriptDebugCodeCDCToList(LineNo(), iStrcutPosition, m_iChar, CodeType.FunctionBlockStart);

            // The end of the binary range is read after I_STRCUT is emitted. The range iData to
            // this value therefore covers all code generated for the call, and the entry is marked
            // Run_Only.
            iStrcutLastPosition = m_pCode.GetBinCode().Count;
            UpdateScriptDebugCodeCDCInList(scriptDebugCodeCDCList.Count - 1, iData, iStrcutLastPosition, ScriptSupport.Run_Only);
            // The stack is adjusted for a function that returns nothing, after the debug range is
            // closed.
            m_pCode.UpdateStackForFunctionReturningNothing();
        }

        /// <summary>
        /// Compiles a STRLEN call in the same way as ASCII2DEC. Each device argument becomes an
        /// I_RDEV read, and then the argument count and the I_SLEN opcode with the STRLEN
        /// intermediate code are emitted.
        /// </summary>
        private void InstrSTRLEN()
        {

            // Init
            string resource = string.Empty;
            m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_STRLEN";
            ValidateFunction(m_pScriptFunctionCDC);

            // (
            if (NextToken() != '(')
            {
                resource = "(";
                ThrowNewError(CError.CERR_SYNTAX_ERROR, resource);
            }

            // Get the String device / value
            int funArgCount = 0;
            string strValue;
            StackEntry stackEntry = null;

            // Consuming the token in the condition means an empty "()" ends the loop at once with
            // zero arguments.
            while (NextToken() != ')')
            {
                DeviceInfo deviceInfo = new DeviceInfo();
                deviceInfo.m_bReadWriteDevice = DefineConstants.SCRIPT_READ_WRITE_DEVICE;
                // Returns the consumed token so the switch reads the argument's first token.
                PushBack();
                ExprInfo exprInfo = new ExprInfo(m_bSigned);

                switch (NextToken())
                {
                    // A "$expr" argument is parsed as an offset device under the XNYRD filter with
                    // the SINT instruction type.
                    case T_DOLLAR_TOKEN:
                        {
                            // string = expr                        
                            InstrOFFSETDEVForFilter(eOffSetDevInstr.NORMAL,ref exprInfo, eDeviceFilter.XNYRD,eDataInstructionType.SINT);
                            break;
                        }
                    case DefineConstants.TT_WORD:
                        {
                            // The word token is pushed back so the lvalue parser reads the full
                            // device operand.
                            PushBack();
                            ParseLValueForFilter(ref exprInfo, eDeviceFilter.XNYRD);
                            break;
                        }
                    default:
                        {
                            resource = xmlResourceManager.GetMLString("WORD_DEVICE_EXPECTED_0", "Word Device");
                            ThrowNewError(CError.CERR_SYNTAX_ERROR, resource);
                            break;
                        }
                }

                // Validation for Variable / Device		
                strValue = GetStrValue();

                // The separator is read after the operand. A ')' is pushed back so the loop
                // condition can end the loop on it.
                int token = NextToken();

                switch (token)
                {
                    case ',': break;

                    case ')':
                        PushBack();
                        break;

                    default:
                        resource = ",";
                        ThrowNewError(CError.CERR_SYNTAX_ERROR, resource);
                        break;
                }
                
                // Generate Code
                if (3 != exprInfo.m_nAtribLValue)
                {  // for string constant it gives 3 dont need to download it              
                    RemoveDeviceBracket(ref strValue);
                    deviceInfo.m_sDevice = strValue;
                    m_pCode.GenerateCode((byte)ECODE.I_RDEV, 0, deviceInfo, false);
                }
                funArgCount++;
            }

            // If no of argument is wrong
            if (funArgCount != m_pScriptFunctionCDC.m_nMinNoofParameters)
            {
                String lError = xmlResourceManager.GetMLString("INVALID_FORMAT._0", "Invalid format");
                ThrowNewError(CError.CERR_INVALID_NUMBER_OF_PARAMETER, lError);
            }

            //Push address on stack, this is a must
            stackEntry = new StackEntry();
            stackEntry.m_nType = DefineConstants.ET_INTEGER;
            stackEntry.m_Info = (double)funArgCount;
            GenerateCode((byte)ECODE.I_OPES, ref stackEntry);
            m_pCode.SetNoofArgumentsOnStack((short)(1 + (byte)funArgCount));
            // Returns the ')' that ended the loop so the closing check reads it.
            PushBack();

            // )
            if (NextToken() != ')')
            {
                resource = ")";
                ThrowNewError(CError.CERR_SYNTAX_ERROR, resource);
            }

            // ;
            if (NextToken() != ';')
            {
                resource = ";";
                ThrowNewError(CError.CERR_SYNTAX_ERROR, resource);
            }

            // Code Generation
            m_pScriptFunctionCDC.m_wCode = DefineConstants.INTERMEDIATED_CODE_STRLE;
            m_pCode.GenerateCode((byte)ECODE.I_SLEN, m_pScriptFunctionCDC.m_wCode);
        }

        /// <summary>
        /// Compiles a STRCAT call. The first argument is limited to XNY devices, and every later
        /// one accepts XNYRD. Each device argument is read with I_RDEV before the count, I_STRCAT
        /// and a debug entry for the call are emitted.
        /// </summary>
        private void InstrSTRCAT()
        {
            // Start of the keyword in the source, found by subtracting the keyword length from the
            // current character index. It becomes the debug entry's start position.
            int iStrcatPosition = m_iChar - GetKeyWordLength(DefineConstants.INSTR_STRCAT);
            // Binary code size before the call is compiled, which marks where this call's code
            // begins.
            int iData = m_pCode.GetBinCode().Count;
            int iStrcatLastPosition;
            // init
            string resource = String.Empty;

            // set Function name  
            m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_STRCAT";
            ValidateFunction(m_pScriptFunctionCDC);

            // (
            if (NextToken() != '(')
            {
                resource = "(";
                ThrowNewError(CError.CERR_SYNTAX_ERROR, resource);
            }

            int  iToken       = NextToken();
            int  ourCountArgs = 0;
            string strValue;
            // The filter starts as XNY for the first argument and is changed to XNYRD at the end
            // of each iteration, so only the first argument gets the narrower filter.
            eDeviceFilter eTargetDeviceFilter = eDeviceFilter.XNY;
            StackEntry stackEntry = null;

            while (iToken != ')')
            {
                // A device record is only created for word arguments. "$expr" arguments go through
                // the offset-device parser, which does not use this record.
                DeviceInfo deviceInfo = null;
                switch (iToken)
                {
                    case DefineConstants.TT_WORD:
                        {
                            deviceInfo = new DeviceInfo();
                            deviceInfo.m_bReadWriteDevice = DefineConstants.SCRIPT_READ_WRITE_DEVICE;
                            // The word token is pushed back so ParseLValueForFilter reads the full
                            // device operand.
                            PushBack();
                            ExprInfo exprInfo = new ExprInfo(m_bSigned);

                            ParseLValueForFilter(ref exprInfo, eTargetDeviceFilter);
                            // The operand's text, with its brackets removed, becomes the device
                            // name of the I_RDEV read.
                            strValue = GetStrValue();

                            // for removing the [] 
                            RemoveDeviceBracket(ref strValue);
                            deviceInfo.m_sDevice = strValue;
                            m_pCode.GenerateCode((byte)ECODE.I_RDEV, 0, deviceInfo, false);
                            break;
                        }
                    case T_DOLLAR_TOKEN:
                        {
                            // "$expr"
                            ExprInfo exprInfo = new ExprInfo(m_bSigned);
                            InstrOFFSETDEVForFilter(eOffSetDevInstr.NORMAL,ref exprInfo, eTargetDeviceFilter,eDataInstructionType.SINT);
                            break;
                        }
                    default:
                        {
                            resource = xmlResourceManager.GetMLString("WORD_DEVICE_EXPECTED_0", "Word Device");
                            ThrowNewError(CError.CERR_SYNTAX_ERROR, resource);
                            break;
                        }
                }

                // string1 , string2
                iToken = NextToken();

                // A ',' reads the next argument token straight into iToken. A ')' is pushed back
                // and stays in iToken, which ends the loop.
                switch (iToken)
                {
                    case ',':
                        iToken = NextToken();
                        break;

                    case ')':
                        PushBack();
                        break;

                    default:
                        resource = ",";
                        ThrowNewError(CError.CERR_SYNTAX_ERROR, resource);
                        break;
                }

                ourCountArgs++;
                eTargetDeviceFilter = eDeviceFilter.XNYRD;
            }

            // The argument count must equal the descriptor's minimum exactly.
            if (ourCountArgs != m_pScriptFunctionCDC.m_nMinNoofParameters)
            {
                String lError = xmlResourceManager.GetMLString("INVALID_FORMAT._0", "Invalid format");
                ThrowNewError(CError.CERR_INVALID_NUMBER_OF_PARAMETER, lError);
            }

            //Push address on stack, this is a must
            stackEntry = new StackEntry();
            stackEntry.m_nType = DefineConstants.ET_INTEGER;
            stackEntry.m_Info = ourCountArgs;
            GenerateCode((byte)ECODE.I_OPES, ref stackEntry);
            m_pCode.SetNoofArgumentsOnStack((short)(1 + ourCountArgs));
            PushBack();

            // )
            if (NextToken() != ')')
            {
                resource = ")";
                ThrowNewError(CError.CERR_SYNTAX_ERROR, resource);
            }

            // ;
            if (NextToken() != ';')
            {
                resource = ";";
                ThrowNewError(CError.CERR_SYNTAX_ERROR, resource);
            }

            // I_STRCAT is emitted and the stack is adjusted for a function returning nothing
            // before the debug entry is recorded. The recorded binary range therefore ends after
            // both.
            m_pScriptFunctionCDC.m_wCode = DefineConstants.INTERMEDIATED_CODE_STRCAT;
            m_pCode.GenerateCode((byte)ECODE.I_STRCAT, m_pScriptFunctionCDC.m_wCode);
            m_pCode.UpdateStackForFunctionReturningNothing();

            //Add scriptDebugCodCDC in the List
            AddScriptDebugCodeCDCToList(LineNo(), iStrcatPosition, m_iChar, CodeType.FunctionBlockStart);

            // Closes the binary range at the current code size and stores the support value
            // TD_BLOCK + 2 instead of Run_Only.
            iStrcatLastPosition = m_pCode.GetBinCode().Count;
            UpdateScriptDebugCodeCDCInList(scriptDebugCodeCDCList.Count- 1, iData, iStrcatLastPosition, ScriptSupport.TD_BLOCK+2);

        }

        /// <summary>
        /// Compiles a STRSTR call. Every argument may be an XNYRD word device, read with I_RDEV, or
        /// a "$expr" offset device. Then the argument count and the I_SSTR opcode with the STRSTR
        /// intermediate code are emitted.
        /// </summary>
        private void InstrSTRSTR()
        {

            // Init
            string resource= string.Empty;
            m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_STRSTR";
            ValidateFunction(m_pScriptFunctionCDC);

            // (
            if (NextToken() != '(')
            {
                resource = "(";
                ThrowNewError(CError.CERR_SYNTAX_ERROR, resource);
            }

            // Get the String device / value
            int funArgCount = 0;
            string strValue;
            StackEntry stackEntry = null;

            // The first argument token is read ahead, and the loop tests this variable instead of
            // calling NextToken in its condition.
            int token = NextToken();

            while (token != ')')
            {
                // Only the word branch assigns the device record, and the "$expr" branch never
                // uses it.
                DeviceInfo deviceInfo;
                switch (token)
                {

                    case DefineConstants.TT_WORD:
                        {
                            deviceInfo = new DeviceInfo();
                            deviceInfo.m_bReadWriteDevice = DefineConstants.SCRIPT_READ_WRITE_DEVICE;
                            PushBack();
                            ExprInfo exprInfo = new ExprInfo(m_bSigned);
                            // All word arguments share the same XNYRD filter and read-write flag,
                            // so the first and second argument are treated alike.
                            ParseLValueForFilter(ref exprInfo, eDeviceFilter.XNYRD);
                            strValue = GetStrValue();

                            // for removing the [] 
                            RemoveDeviceBracket(ref strValue);
                            deviceInfo.m_sDevice = strValue;
                            m_pCode.GenerateCode((byte)ECODE.I_RDEV, 0, deviceInfo, false);
                            break;
                        }
                    case T_DOLLAR_TOKEN:
                        {
                            // "$expr"
                            ExprInfo exprInfo = new ExprInfo(m_bSigned);
                            InstrOFFSETDEVForFilter(eOffSetDevInstr.NORMAL,ref exprInfo, eDeviceFilter.XNYRD,eDataInstructionType.SINT);
                            break;
                        }
                    default:
                        {
                            resource = xmlResourceManager.GetMLString("WORD_DEVICE_EXPECTED_0", "Word Device");
                            ThrowNewError(CError.CERR_SYNTAX_ERROR, resource);
                            break;
                        }
                }

                // string 1 , string2
                token = NextToken();

                // A ',' reads the next argument token into the loop variable. A ')' is pushed back
                // and left in the variable, which ends the loop.
                switch (token)
                {
                    case ',':
                        token = NextToken();
                        break;

                    case ')':
                        PushBack();
                        break;

                    default:
                        resource = ",";
                        ThrowNewError(CError.CERR_SYNTAX_ERROR, resource);
                        break;
                }
                funArgCount++;
            }

            // If no of argument is wrong
            if (funArgCount != m_pScriptFunctionCDC.m_nMinNoofParameters)
            {
                String lError = xmlResourceManager.GetMLString("INVALID_FORMAT._0", "Invalid format");
                ThrowNewError(CError.CERR_INVALID_NUMBER_OF_PARAMETER, lError);
            }

            //Push address on stack, this is a must
            stackEntry = new StackEntry();
            stackEntry.m_nType = DefineConstants.ET_INTEGER;
            stackEntry.m_Info = (double)funArgCount;
            GenerateCode((byte)ECODE.I_OPES, ref stackEntry);

            m_pCode.SetNoofArgumentsOnStack((short)(1 + (byte)funArgCount));
            PushBack();

            // )
            if (NextToken() != ')')
            {
                resource = ")";
                ThrowNewError(CError.CERR_SYNTAX_ERROR, resource);
            }

            // ;
            if (NextToken() != ';')
            {
                resource = ";";
                ThrowNewError(CError.CERR_SYNTAX_ERROR, resource);
            }

            // Code Generation
            m_pScriptFunctionCDC.m_wCode = DefineConstants.INTERMEDIATED_CODE_STRSTR;
            m_pCode.GenerateCode((byte)ECODE.I_SSTR, m_pScriptFunctionCDC.m_wCode);
        }

        /// <summary>
        /// Compiles a LINE call. Each numeric literal is checked against the base screen size and
        /// the line attribute rules for its position, then pushed as an operand. Device and "$expr"
        /// arguments are parsed and accepted without range checks. The method then emits the count,
        /// I_LINE and a debug entry.
        /// </summary>
        private void InstrLINE()
        {

            //Add scriptDebugCodCDC in the List
            int iLinePosition = m_iChar - GetKeyWordLength(DefineConstants.TT_KW_LINE);
            // Binary code size before the call, which marks the first byte of this call's code in
            // the debug range.
            int iData = m_pCode.GetBinCode().Count;
            int iLineLastPosition;

            String resource = string.Empty;
            int maxScreenWidth = 0;
            int maxScreenHeight = 0;
            // Holds the line-width literal so that the line-type check at the next position can
            // read it. If the width was not a numeric literal, it keeps its starting value of 0.0.
            double result = 0.0;

            // The "Base Screen" size from the configuration database sets the coordinate limits.
            // It is queried twice, once for the height and once for the width.
            maxScreenHeight = ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight("Base Screen").Height;
            maxScreenWidth = ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight("Base Screen").Width;

            //Set Function name
            m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_LINE";
            ValidateFunction(m_pScriptFunctionCDC);

            // (
            if (NextToken() != '(')
            {
                resource = "(";
                ThrowNewError(CError.CERR_SYNTAX_ERROR, resource);
            }
			
            int iToken = NextToken();

            int bynCounter = 0;
            string strValue_Temp;
            int minusFound =0;

            while (iToken != ')')
            {

                // A leading '-' sets the flag and moves to the number. The flag is reset at the
                // end of each iteration.
                if (iToken == '-')
                {
                    minusFound = 1;
                    iToken = NextToken();
                }

                switch (iToken)
                {
                    case DefineConstants.TT_REAL:
                        resource = xmlResourceManager.GetMLString("INVALID_VARIABLE_:__0", "Invalid variable : ");
                        ThrowNewError(CError.CERR_INV_VARIABLE, resource);
                        break;
                    
                    case DefineConstants.TT_INTEGER:
                    case DefineConstants.TT_HEX:
                        {
                            StackEntry stackInstance = new StackEntry();
                            // Decimal literals are pushed as integer entries and hex literals as
                            // hex entries. The numeric value is taken the same way for both.
                            if (DefineConstants.TT_INTEGER == iToken)
                            {
                                stackInstance.m_nType = DefineConstants.ET_INTEGER;
                            }
                            else if (DefineConstants.TT_HEX == iToken)
                            {
                                stackInstance.m_nType = DefineConstants.ET_HEX;
                            }

                            //SCAN CD#ddddd
                            ValidateWordFunctionValueAgainstDataType(iToken);
                            if (minusFound != 0)
                            {
                                // The sign is applied before the range checks, so any negative
                                // coordinate fails the lower bound of 0.
                                stackInstance.m_Info = ((-1) * GetNumValue());
                            }
                            else
                            {
                                stackInstance.m_Info = GetNumValue();
                            }

                            // (Start Point X, Start Point Y, End Point X, End Point Y, Line Width, Line Type,Color Number )
                            switch (bynCounter)
                            {
                                case 0:
                                    // X coordinates must lie in 0 to width minus 1. On an 800
                                    // pixel wide base screen, 799 passes and 800 is rejected.
                                    if ((stackInstance.m_Info < 0) || (stackInstance.m_Info > (maxScreenWidth - 1)))
                                    {
                                        resource = xmlResourceManager.GetMLString("THE_VALUE_OF_START_POINT_X_0", "The value of \"Start Point X\" is invalid.");
                                        ThrowNewError(CError.CERR_INVALID_ARGUMENT, resource);
                                    }
                                    break;
                                case 1:
                                    // Y coordinates must lie in 0 to height minus 1. On a 480
                                    // pixel high base screen, 479 passes and 480 is rejected.
                                    if ((stackInstance.m_Info < 0) || (stackInstance.m_Info > (maxScreenHeight - 1)))
                                    {
                                        resource = xmlResourceManager.GetMLString("THE_VALUE_OF_START_POINT_Y_0", "The value of \"Start Point Y\" is invalid.");
                                        ThrowNewError(CError.CERR_INVALID_ARGUMENT, resource);
                                    }
                                    break;                       
                                case 2:
                                    if ((stackInstance.m_Info < 0) || (stackInstance.m_Info > (maxScreenWidth - 1)))
                                    {
                                        resource = xmlResourceManager.GetMLString("THE_VALUE_OF_END_POINT_X_I_0", "The value of \"End Point X\" is invalid.");
                                        ThrowNewError(CError.CERR_INVALID_ARGUMENT, resource);
                                    }
                                    break;
                                case 3:
                                    if ((stackInstance.m_Info < 0) || (stackInstance.m_Info > (maxScreenHeight - 1)))
                                    {
                                        resource = xmlResourceManager.GetMLString("THE_VALUE_OF_END_POINT_Y_I_0", "The value of \"End Point Y\" is invalid.");
                                        ThrowNewError(CError.CERR_INVALID_ARGUMENT, resource);
                                    }
                                    break;
                                case 4:
                                    {
                                        // The width is kept in result before it is checked, and it
                                        // must equal one of the four width values from
                                        // RDV_Config_Validations.
                                        result = stackInstance.m_Info;
                                        if (result != (int)RDV_Config_Validations.LINE_WIDTH_ONE &&
                                            result != (int)RDV_Config_Validations.LINE_WIDTH_TWO &&
                                            result != (int)RDV_Config_Validations.LINE_WIDTH_THREE &&
                                            result != (int)RDV_Config_Validations.LINE_WIDTH_FIVE) // Line Width
                                        {
                                            resource = xmlResourceManager.GetMLString("THE_VALUE_OF_LINE_WIDTH_IS_0", "The value of \"Line Width\" is invalid.");
                                            ThrowNewError(CError.CERR_INVALID_ARGUMENT, resource);
                                        }
                                        break;                                        
                                    }
                                    
                                case 5:
                                    // The line type must be 1 to 6. If the width held in result is
                                    // neither LINE_WIDTH_ONE nor LINE_WIDTH_TWO, only type 1 is
                                    // accepted.
                                    if ((stackInstance.m_Info < 1) || (stackInstance.m_Info > 6))
                                    {
                                        resource = xmlResourceManager.GetMLString("THE_VALUE_OF_LINE_TYPE_IS__0", "The value of \"Line Type\" is invalid.");
                                        ThrowNewError(CError.CERR_INVALID_ARGUMENT, resource);
                                    }
                                    else if (result != (int)RDV_Config_Validations.LINE_WIDTH_ONE && 
                                        result != (int)RDV_Config_Validations.LINE_WIDTH_TWO &&
                                        stackInstance.m_Info != 1) //Line Type
                                    {
                                        resource = xmlResourceManager.GetMLString("THE_VALUE_OF_LINE_TYPE_IS__0", "The value of \"Line Type\" is invalid.");
										ThrowNewError(CError.CERR_INVALID_ARGUMENT, resource);
                                    }
                                    break;                                   
                                case 6:
                                    // The color must be 0 to 247 inclusive. Literals at positions
                                    // after the color get no check and are still pushed.
                                    if ((stackInstance.m_Info < 0) || stackInstance.m_Info > 247)//Color
                                    {
                                        resource = xmlResourceManager.GetMLString("THE_VALUE_OF_COLOR_IS_INVA_0", "The value of \"Color\" is invalid.");
                                        ThrowNewError(CError.CERR_INVALID_ARGUMENT, resource);
                                    }
                                    break;
                               
                            }

                            // Each checked literal is pushed as an operand entry in argument
                            // order.
                            GenerateCode((byte)ECODE.I_OPES, ref stackInstance);

                            break;
                        }
                    case DefineConstants.TT_WORD:
                        {

                            DeviceInfo deviceInfo = new DeviceInfo();
                            deviceInfo.m_bReadWriteDevice = DefineConstants.SCRIPT_READ_WRITE_DEVICE;
                            PushBack();

                            ExprInfo exprInfo = new ExprInfo(m_bSigned);
                            // Word devices go through ParseLValue with the WORD_OPERAND_ONLY
                            // filter instead of the filtered variant. An invalid device type
                            // afterwards raises a "Word Device" syntax error.
                            ParseLValue(ref exprInfo, eDeviceFilter.WORD_OPERAND_ONLY);
                            strValue_Temp = GetStrValue();

                            if (eDeviceType.E_INVALID_DEVICETYPE == exprInfo.m_eDeviceType)
                            {
                                resource = xmlResourceManager.GetMLString("WORD_DEVICE_EXPECTED_0", "Word Device");
                                ThrowNewError(CError.CERR_SYNTAX_ERROR, resource);
                            }

                            RemoveDeviceBracket(ref strValue_Temp); // for removing the [] 
                            deviceInfo.m_sDevice = strValue_Temp;
                            // A device argument is emitted with I_OPES instead of I_RDEV, so it
                            // goes onto the stack as an operand.
                            m_pCode.GenerateCode((byte)ECODE.I_OPES, 0, deviceInfo, false);

                            break;
                        }
                    case T_DOLLAR_TOKEN:
                        ExprInfo exprInfo1 = new ExprInfo(m_bSigned);
                        // A "$expr" argument uses InstrOFFSETDEV without a device filter, and it
                        // is rejected only if the resulting device type is invalid.
                        InstrOFFSETDEV(eOffSetDevInstr.NORMAL,ref exprInfo1);
                        if (eDeviceType.E_INVALID_DEVICETYPE == exprInfo1.m_eDeviceType)
                        {
                            resource = xmlResourceManager.GetMLString("WORD_DEVICE_EXPECTED_0", "Word Device");
                            ThrowNewError(CError.CERR_SYNTAX_ERROR, resource);
                        }
                        break;
                    default:
                        break;
                }

                // Check for function arguments 
                iToken = NextToken();

                // A ',' reads the next argument token into iToken. A ')' is pushed back and left
                // in iToken, which ends the loop.
                switch (iToken)
                {
                    case ',':
                        iToken = NextToken();
                        break;

                    case ')':
                        PushBack();
                        break;

                    default:
                        resource = ",";
                        ThrowNewError(CError.CERR_SYNTAX_ERROR, resource);
                        break;
                }

                bynCounter++;
                minusFound = 0;
            }

            // Unlike the string functions, LINE accepts either the minimum or the maximum
            // parameter count from its descriptor. The error text is formatted with both numbers.
            if (bynCounter != m_pScriptFunctionCDC.m_nMinNoofParameters && bynCounter != m_pScriptFunctionCDC.m_nMaxNoofParameters)
            {
                string lError = xmlResourceManager.GetMLString("NUMBER_OF_ARGUMENTS_MUST_BE_{0_0", "(Number of Arguments must be {0} or {1})"); 
                lError = string.Format(lError, m_pScriptFunctionCDC.m_nMinNoofParameters, m_pScriptFunctionCDC.m_nMaxNoofParameters);
                ThrowNewError(CError.CERR_INVALID_NUMBER_OF_PARAMETER, lError);
            }

            //Push address on stack, this is a must
            StackEntry stackEntry = new StackEntry();
            stackEntry.m_nType = DefineConstants.ET_INTEGER;
            stackEntry.m_Info = (double)bynCounter;
            GenerateCode((byte)ECODE.I_OPES, ref stackEntry);
            m_pCode.SetNoofArgumentsOnStack((short)(1 + bynCounter));

            PushBack();
            // )
            iToken = NextToken();

            // I_LINE carries the LINE intermediate code and is emitted before the debug range is
            // closed, so it falls inside that range.
            m_pScriptFunctionCDC.m_wCode = DefineConstants.INTERMEDIATED_CODE_LINE;
            m_pCode.GenerateCode((byte)ECODE.I_LINE, m_pScriptFunctionCDC.m_wCode);


            //Add scriptDebugCodCDC in the List
            AddScriptDebugCodeCDCToList(LineNo(), iLinePosition, m_iChar +1, CodeType.FunctionBlockStart);

            // Closes the binary range at the current code size and marks the entry Run_Only. The
            // stack is then adjusted for a function that returns nothing.
            iLineLastPosition = m_pCode.GetBinCode().Count;
            UpdateScriptDebugCodeCDCInList(scriptDebugCodeCDCList.Count - 1, iData, iLineLastPosition, ScriptSupport.Run_Only);

            m_pCode.UpdateStackForFunctionReturningNothing();

        }

    }
}
