/*
 * Compiles the script's built-in function calls into binary code through the shared generator
 * m_pCode. Each routine reads its own tokens after the keyword with NextToken and PushBack, and
 * checks the parentheses and the argument count against limits held in a CScriptFunctionCDC that
 * ValidateFunction has seen. It then pushes the argument count as an integer entry, sets the
 * number of stack arguments and emits an opcode byte with a function word code. The math routines
 * follow one template, the memory routines hand their argument lists to shared helpers, and
 * DEC2ASCII walks a variable operand list, sending offset-device operands to
 * InstrOFFSETDEVForFilter. MEMCPY and DEC2ASCII record a debug span by reading the binary length
 * before and after their code.
 */
using System.Windows.Forms;
using WindLDR.Globals;
using ScriptManager.ScriptCompiler;
using WindLDR.ScriptManager.Enums;
using System.Linq;
using ScriptManager;
using ScriptManager.CDC;
using WindLDR.ScriptManager.ScriptClasses;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.ScriptManager.ScriptCompiler
{
    public partial class CCompiler : CLexAnalyzer
    {
        /*---------------------------------------------------------
        * Function Name	: InstrOFFSETDEVForFilter()
        * Inputs   		: eOffSetDevInstr instruction specifying EIP's OFFSETDEVD or OFFSETDEVF instruction
        * Returns		: 
        * Description  	: This is a library function to compile EIP's OFFSETDEVD and OFFSETDEVF instructions.
        *				  INSTRUCTION_OFFSETDEVD and INSTRUCTION_OFFSETDEVF use this funciton for instruncion compilation.
        *				  Syntax: OFFSETDEVD(address of type WordDevice WW0.0,double word WW0.0L); or,
        *						  OFFSETDEVF(address of type WordDevice WW0.0,float word WW0.0L);
        ---------------------------------------------------------*/
        private void InstrOFFSETDEVForFilter(eOffSetDevInstr eDevInstr, ref ExprInfo type, eDeviceFilter a_eDeviceFilter, int iINSTRUCTION)
        {
            string ErrorText = string.Empty;
            // The list is emptied at the start, so after a successful parse the only entries this
            // method adds are the offset device followed by the base device.
            type.m_OffsetDevFuncDevices.Clear();

            // A fresh CScriptFunctionCDC is used here instead of the shared m_pScriptFunctionCDC.
            // When InstrDEC2ASCII calls this method inside its operand loop, its own name, limits
            // and code therefore stay in place for the count check and the code emitted after the
            // loop.
            CScriptFunctionCDC pScriptFunctionCDC = new CScriptFunctionCDC();
            pScriptFunctionCDC.m_sFunctionName = "FUNCTION_OFFSET";
            // Validation is done under the single name FUNCTION_OFFSET, whatever the value of
            // eDevInstr or the filter passed by the caller.
            ValidateFunction(pScriptFunctionCDC);

            // The token after the keyword must be '('. Any other token is reported as a syntax
            // error, with the expected character as the error text.
            if (NextToken() != (int)'(')
            {
                ErrorText = "(";
                ThrowNewError((int)E_COMPILERERROR.ERROR_SYNTAX, ErrorText);
            }

            ExprInfo type1 = new ExprInfo(m_bSigned);
            // The offset operand is parsed under several filters. A failure against the
            // word-device filter is reported as a compiler error, while the later filters report
            // only a warning.
            if (1 != ParseOffsetFunctionDevice(ref type, eDeviceFilter.FILTER_DEVICE_WD))
            {
                ErrorText = xmlResourceManager.GetMLString("INVALID_DEVICE_1", "Invalid device");
                ThrowNewError((int)E_COMPILERERROR.ERROR_INVALID_DEVICE, ErrorText);
            }

            // PushBack rewinds the operand token just consumed, so the next
            // ParseOffsetFunctionDevice call reads the same operand again under a stricter filter.
            PushBack();
            if (1 != ParseOffsetFunctionDevice(ref type, eDeviceFilter.FILTER_DEVICE_WW_FOR_OFFSET))
            {
                ErrorText = xmlResourceManager.GetMLString("WARNING:_0", "Warning:") + xmlResourceManager.GetMLString("INVALID_DEVICE_1", "Invalid device");
                ThrowNewError((int)E_WARNING.WARNING_INVALID_DEVICE, ErrorText);
            }

            //"OFFSETDEVD" or "OFFSETDEVF", used for filtering upper device range
            if (a_eDeviceFilter == eDeviceFilter.FILTER_UDEVICE_WRITE)
            {
                // This third pass runs only when the caller asked for the write filter. That
                // happens for a destination operand, as in the first DEC2ASCII operand, so the
                // operand is also checked against the writable upper device range.
                PushBack();
                if (1 != ParseOffsetFunctionDevice(ref type, eDeviceFilter.FILTER_UDEVICE_WRITE))
                {
                    ErrorText = xmlResourceManager.GetMLString("WARNING:_0", "Warning:") + xmlResourceManager.GetMLString("INVALID_DEVICE_1", "Invalid device");
                    ThrowNewError((int)E_WARNING.WARNING_INVALID_DEVICE, ErrorText);
                }
            }

            //NOTE: DO NOT USE GetStrValue() before any function call where the double quote (') is returned in strBuff (e.g. NextToken(), PushBack(), etc.)
            //GetStrValue() function ignores double quotes, therefore, remove this double quote whereever
            //the structure of a token being checked is in form of 'W1, 'D12, etc.
            string sOffsetDev = GetStrValue();

            // A comma must separate the offset device from the base device. Without it the syntax
            // error names ',' as the expected text.
            if (NextToken() != (int)',')
            {
                ErrorText = ",";
                ThrowNewError((int)E_COMPILERERROR.ERROR_SYNTAX, ErrorText);
            }

            // The base device gets the word-device check and the offset-filter check, but never
            // the write filter. Later it is emitted with the read flag 1 whatever the caller
            // passed.
            if (1 != ParseOffsetFunctionDevice(ref type, eDeviceFilter.FILTER_DEVICE_WD))
            {
                ErrorText = xmlResourceManager.GetMLString("INVALID_DEVICE_1", "Invalid device");
                ThrowNewError((int)E_COMPILERERROR.ERROR_INVALID_DEVICE, ErrorText);
            }

            PushBack();
            if (1 != ParseOffsetFunctionDevice(ref type, eDeviceFilter.FILTER_DEVICE_WW_FOR_OFFSET))
            {
                ErrorText = xmlResourceManager.GetMLString("WARNING:_0", "Warning:") + xmlResourceManager.GetMLString("INVALID_DEVICE_1", "Invalid device");
                ThrowNewError((int)E_WARNING.WARNING_INVALID_DEVICE, ErrorText);
            }
            // The string is read after the base device's last parse, so it holds the base device's
            // text. sOffsetDev was captured in the same way before the comma.
            string sBaseDev = GetStrValue();

            // Only ')' is required here, and no ';'. Inside InstrDEC2ASCII the caller reads the
            // ',' or ')' that follows this operand itself.
            if (NextToken() != (int)')')
            {
                ErrorText = ")";
                ThrowNewError((int)E_COMPILERERROR.ERROR_SYNTAX, ErrorText);
            }

            // The stack argument count is set to 1 here, although two device operands have been
            // read.
            m_pCode.SetNoofArgumentsOnStack((short)1);

            //Remove single quote if any
            RemoveDeviceBracket(ref sOffsetDev);
            // Both strings are stripped the same way before they are stored or emitted, so the
            // list and the generated code hold the same text.
            RemoveDeviceBracket(ref sBaseDev);

            // The order is fixed: index 0 is the offset device and index 1 is the base device.
            type.m_OffsetDevFuncDevices.Add(sOffsetDev);
            type.m_OffsetDevFuncDevices.Add(sBaseDev);
            // The expression is marked with the function/word-device l-value attribute, so the
            // caller's ExprInfo records what kind of operand was parsed.
            type.m_nAtribLValue = (int)ATTRIB_ENUM.ATT_FUNC_WD_WW;

            // One DeviceInfo serves both emitted instructions. Both m_sDevice and
            // m_bReadWriteDevice are assigned again before the second GenerateCode call.
            DeviceInfo lInfo = new DeviceInfo();
            // Code is generated only for the OFFSETDEV variant. For any other eOffSetDevInstr
            // value this method only parses and fills the type information.
            if (eDevInstr == eOffSetDevInstr.OFFSETDEV)
            {
                lInfo.m_sDevice = sOffsetDev;
                if (a_eDeviceFilter == eDeviceFilter.FILTER_UDEVICE_WRITE)//"OFFSETDEVD" or "OFFSETDEVF", used for filtering upper device range
                {
                    // The write filter marks the offset device as the written operand (flag 0);
                    // any other filter marks it as read (flag 1). For the first DEC2ASCII operand
                    // this gives opcode 66 with flag 0, and for later operands opcode 35 with flag
                    // 1.
                    lInfo.m_bReadWriteDevice = (byte)0;
                }
                else
                {
                    lInfo.m_bReadWriteDevice = (byte)1;
                }
                // The opcode for the offset device comes from the caller through iINSTRUCTION, so
                // each call site picks the instruction for the offset device.
                m_pCode.GenerateCode((byte)iINSTRUCTION, 0, lInfo);

                lInfo.m_sDevice = sBaseDev;
                lInfo.m_bReadWriteDevice = (byte)1;
                // The base device always follows the offset device in the output, under opcode 37
                // and with the read flag, whatever the caller passed.
                m_pCode.GenerateCode((byte)37, 0, lInfo);
            }
        }

        /*---------------------------------------------------------
        * Function Name	: InstrSIN()
        * Inputs   		: void
        * Returns		: 
        * Description  	: This is a library function to compile EIP's SIN instruction.
        *				  INSTRUCTION_SIN use this funciton for instruncion compilation.
        *				  Syntax: SIN(SINglewordtoscalar,SINAngle);
        *						  where, SINAngle = Angle expressed in degrees or radians.
        ---------------------------------------------------------*/
        private void InstrSIN()
        {
            string ErrorText = string.Empty;

            // The shared m_pScriptFunctionCDC is renamed for this call. The parameter limits
            // checked below are read from this same object once ValidateFunction has seen it.
            m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_SIN";
            ValidateFunction(m_pScriptFunctionCDC);
            // The keyword must be followed directly by '('. Anything else stops the call with a
            // syntax error naming '('.
            if (NextToken() != (int)'(')
            {
                ErrorText = "(";
                ThrowNewError((int)E_COMPILERERROR.ERROR_SYNTAX, ErrorText);
            }

            // NextToken reads the first token of the first argument and hands it to
            // ProcessWordFunction. The count it returns is what the range check and the count
            // entry use.
            int nNumParams = ProcessWordFunction(NextToken());

            // The check is inclusive at both ends. With limits 2 and 2, a call with 3 arguments is
            // reported, and the message is formatted as "from 2 to 2."
            if (nNumParams < m_pScriptFunctionCDC.m_nMinNoofParameters || nNumParams > m_pScriptFunctionCDC.m_nMaxNoofParameters)
            {
                string format = xmlResourceManager.GetMLString("NO._OF_PARAMETERS_MUST_BE_:_FR_0",
               "No. of parameters must be : from {0} to {1}.");
                string sArray = string.Empty;
                sArray = string.Format(format, m_pScriptFunctionCDC.m_nMinNoofParameters, m_pScriptFunctionCDC.m_nMaxNoofParameters);
                ThrowNewError((int)E_WARNING.WARNING_FUNCTION_PARAMS, sArray);
            }

            // The argument count is emitted as an integer constant through GenerateCode with
            // opcode 0. This comes after ProcessWordFunction has handled the arguments and before
            // the function code.
            StackEntry pStackEntry = new StackEntry();
            pStackEntry.m_nType = (int)DefineConstants.ET_INTEGER;
            pStackEntry.m_Info = nNumParams;
            GenerateCode((byte)0, ref pStackEntry);

            // Two arguments are recorded on the stack for SIN.
            m_pCode.SetNoofArgumentsOnStack((short)2);
            // PushBack makes the next NextToken return the last token read again, and that token
            // must be the closing parenthesis.
            PushBack();
            if (NextToken() != (int)')')
            {
                ErrorText = ")";
                ThrowNewError((int)E_COMPILERERROR.ERROR_SYNTAX, ErrorText);
            }
            // A SIN call must end the statement, so a ';' is required directly after ')'.
            if (NextToken() != (int)';')
            {
                ErrorText = ";";
                ThrowNewError((int)E_COMPILERERROR.ERROR_SYNTAX, ErrorText);
            }
            // The word code is stored on the shared object and then emitted with opcode byte 38.
            // This pair is what sets a SIN call apart in the binary.
            m_pScriptFunctionCDC.m_wCode = 2586;
            m_pCode.GenerateCode((byte)38, m_pScriptFunctionCDC.m_wCode);
        }

        /*---------------------------------------------------------
        * Function Name	: InstrCOS()
        * Inputs   		: void
        * Returns		: 
        * Description  	: This is a library function to compile EIP's COS instruction.
        *				  INSTRUCTION_COS use this funciton for instruncion compilation.
        *				  Syntax: COS(COSWord,COSAngle);
        *						  where, COSAngle = Angle expressed in degrees or radians.
        ---------------------------------------------------------*/
        private void InstrCOS()
        {
            // COS names the shared descriptor before anything else, and ErrorText is declared
            // after validation. The order does not change the result.
            m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_COS";
            ValidateFunction(m_pScriptFunctionCDC);
            string ErrorText = string.Empty;
            if (NextToken() != (int)'(')
            {
                ErrorText = "(";
                ThrowNewError((int)E_COMPILERERROR.ERROR_SYNTAX, ErrorText);
            }

            // The argument count for COS comes only from ProcessWordFunction. The code here does
            // not look at the arguments themselves.
            int nNumParams = ProcessWordFunction(NextToken());

            // For example, with limits 1 and 2, a count of 0 or 3 raises the parameter warning,
            // and counts of 1 and 2 pass.
            if (nNumParams < m_pScriptFunctionCDC.m_nMinNoofParameters || nNumParams > m_pScriptFunctionCDC.m_nMaxNoofParameters)
            {
                string format = xmlResourceManager.GetMLString("NO._OF_PARAMETERS_MUST_BE_:_FR_0",
                "No. of parameters must be : from {0} to {1}.");
                string sArray = string.Empty;
                sArray = string.Format(format, m_pScriptFunctionCDC.m_nMinNoofParameters, m_pScriptFunctionCDC.m_nMaxNoofParameters);
                ThrowNewError((int)E_WARNING.WARNING_FUNCTION_PARAMS, sArray);
            }

            StackEntry pStackEntry = new StackEntry();
            pStackEntry.m_nType = (int)DefineConstants.ET_INTEGER;
            pStackEntry.m_Info = nNumParams;
            // The count entry goes out before the closing tokens are checked. So its code is
            // already emitted when a missing ')' or ';' is reported.
            GenerateCode((byte)0, ref pStackEntry);

            // COS records two stack arguments, the same as SIN.
            m_pCode.SetNoofArgumentsOnStack((short)2);
            PushBack();
            if (NextToken() != (int)')')
            {
                ErrorText = ")";
                ThrowNewError((int)E_COMPILERERROR.ERROR_SYNTAX, ErrorText);
            }
            if (NextToken() != (int)';')
            {
                ErrorText = ";";
                ThrowNewError((int)E_COMPILERERROR.ERROR_SYNTAX, ErrorText);
            }
            // COS uses word code 2585 with opcode byte 39. The code is assigned to the shared
            // descriptor just before emission.
            m_pScriptFunctionCDC.m_wCode = 2585;
            m_pCode.GenerateCode((byte)39, m_pScriptFunctionCDC.m_wCode);
        }

        /*---------------------------------------------------------
        * Function Name	: InstrTAN()
        * Inputs   		: void
        * Returns		: 
        * Description  	: This is a library function to compile EIP's TAN instruction.
        *				  INSTRUCTION_TAN use this funciton for instruncion compilation.
        *				  Syntax: TAN(TANWord,TANAngle);
        *						  where, TANAngle = Angle expressed in degrees or radians.
        ---------------------------------------------------------*/
        private void InstrTAN()
        {
            // TAN reuses the shared descriptor, replacing the name set by whichever function was
            // compiled before it.
            m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_TAN";
            ValidateFunction(m_pScriptFunctionCDC);
            string ErrorText = string.Empty;
            if (NextToken() != (int)'(')
            {
                ErrorText = "(";
                ThrowNewError((int)E_COMPILERERROR.ERROR_SYNTAX, ErrorText);
            }

            // The first argument's token is taken here, so ProcessWordFunction begins with that
            // token already read.
            int nNumParams = ProcessWordFunction(NextToken());

            if (nNumParams < m_pScriptFunctionCDC.m_nMinNoofParameters || nNumParams > m_pScriptFunctionCDC.m_nMaxNoofParameters)
            {
                string format = xmlResourceManager.GetMLString("NO._OF_PARAMETERS_MUST_BE_:_FR_0",
              "No. of parameters must be : from {0} to {1}.");
                string sArray = string.Empty;
                sArray = string.Format(format, m_pScriptFunctionCDC.m_nMinNoofParameters, m_pScriptFunctionCDC.m_nMaxNoofParameters);
                ThrowNewError((int)E_WARNING.WARNING_FUNCTION_PARAMS, sArray);
            }

            // The count entry is an ET_INTEGER StackEntry whose m_Info holds nNumParams. For
            // TAN(A, B) that is 2, if ProcessWordFunction returns 2 for it.
            StackEntry pStackEntry = new StackEntry();
            pStackEntry.m_nType = (int)DefineConstants.ET_INTEGER;
            pStackEntry.m_Info = nNumParams;
            GenerateCode((byte)0, ref pStackEntry);

            m_pCode.SetNoofArgumentsOnStack((short)2);
            // The token read last is pushed back so that the ')' check below can read it again.
            PushBack();

            if (NextToken() != (int)')')
            {
                ErrorText = ")";
                ThrowNewError((int)E_COMPILERERROR.ERROR_SYNTAX, ErrorText);
            }
            if (NextToken() != (int)';')
            {
                ErrorText = ";";
                ThrowNewError((int)E_COMPILERERROR.ERROR_SYNTAX, ErrorText);
            }
            // TAN uses word code 2587 with opcode byte 40.
            m_pScriptFunctionCDC.m_wCode = 2587;
            m_pCode.GenerateCode((byte)40, m_pScriptFunctionCDC.m_wCode);
        }

        /*---------------------------------------------------------
        * Function Name	: InstrROOT()
        * Inputs   		: void
        * Returns		: 
        * Description  	: This is a library function to compile EIP's ROOT instruction.
        *				  INSTRUCTION_ROOT use this funciton for instruncion compilation.
        *				  Syntax: ROOT(ROOTWord,ROOTOrder,ROOTAnswer);
        *						  where, ROOTOrder = floating value that specifies the root to calculate, and
        *						  ROOTAnswer = floating value that contains the result of the calculation.
        ---------------------------------------------------------*/
        private void InstrROOT()
        {
            string ErrorText = string.Empty;
            // ROOT goes through the same validate, parse, count and emit sequence as the other
            // math functions, and only its name and code pair differ.
            m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_ROOT";
            ValidateFunction(m_pScriptFunctionCDC);
            if (NextToken() != (int)'(')
            {
                ErrorText = "(";
                ThrowNewError((int)E_COMPILERERROR.ERROR_SYNTAX, ErrorText);
            }

            // The whole argument list is read here, and nothing in this method checks the types of
            // the arguments.
            int nNumParams = ProcessWordFunction(NextToken());

            // An out-of-range count is reported with the localized message, falling back to the
            // English format when no translation exists.
            if (nNumParams < m_pScriptFunctionCDC.m_nMinNoofParameters || nNumParams > m_pScriptFunctionCDC.m_nMaxNoofParameters)
            {
                string format = xmlResourceManager.GetMLString("NO._OF_PARAMETERS_MUST_BE_:_FR_0",
               "No. of parameters must be : from {0} to {1}.");
                string sArray = string.Empty;
                sArray = string.Format(format, m_pScriptFunctionCDC.m_nMinNoofParameters, m_pScriptFunctionCDC.m_nMaxNoofParameters);
                ThrowNewError((int)E_WARNING.WARNING_FUNCTION_PARAMS, sArray);
            }

            StackEntry pStackEntry = new StackEntry();
            pStackEntry.m_nType = (int)DefineConstants.ET_INTEGER;
            pStackEntry.m_Info = nNumParams;
            GenerateCode((byte)0, ref pStackEntry);

            // ROOT records two stack arguments.
            m_pCode.SetNoofArgumentsOnStack((short)2);
            PushBack();

            if (NextToken() != (int)')')
            {
                ErrorText = ")";
                ThrowNewError((int)E_COMPILERERROR.ERROR_SYNTAX, ErrorText);
            }
            if (NextToken() != (int)';')
            {
                ErrorText = ";";
                ThrowNewError((int)E_COMPILERERROR.ERROR_SYNTAX, ErrorText);
            }

            // ROOT uses word code 2571 with opcode byte 41.
            m_pScriptFunctionCDC.m_wCode = 2571;
            m_pCode.GenerateCode((byte)41, m_pScriptFunctionCDC.m_wCode);
        }

        /*---------------------------------------------------------
        * Function Name	: InstrEXP()
        * Inputs   		: void
        * Returns		: 
        * Description  	: This is a library function to compile EIP's EXP function.
        *				  INSTRUCTION_EXP use this funciton for instruncion compilation.
        *				  Syntax: EXP(EXPWord,EXPBase,EXPResult);
        *						  where, ROOTBase = floating value that specifies the base for the exponent calculation, and
        *						  EXPResult = floating value that contains the result of the operation.
        ---------------------------------------------------------*/
        private void InstrEXP()
        {
            string ErrorText = string.Empty;
            // EXP names the shared descriptor FUNCTION_EXP, and its limits are read from that
            // descriptor.
            m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_EXP";
            ValidateFunction(m_pScriptFunctionCDC);
            if (NextToken() != (int)'(')
            {
                ErrorText = "(";
                ThrowNewError((int)E_COMPILERERROR.ERROR_SYNTAX, ErrorText);
            }

            // ProcessWordFunction starts from the token just read and returns the argument count
            // used below.
            int nNumParams = ProcessWordFunction(NextToken());
            if (nNumParams < m_pScriptFunctionCDC.m_nMinNoofParameters || nNumParams > m_pScriptFunctionCDC.m_nMaxNoofParameters)
            {
                string format = xmlResourceManager.GetMLString("NO._OF_PARAMETERS_MUST_BE_:_FR_0",
                "No. of parameters must be : from {0} to {1}.");
                string sArray = string.Empty;
                sArray = string.Format(format, m_pScriptFunctionCDC.m_nMinNoofParameters, m_pScriptFunctionCDC.m_nMaxNoofParameters);
                ThrowNewError((int)E_WARNING.WARNING_FUNCTION_PARAMS, sArray);
            }

            StackEntry pStackEntry = new StackEntry();
            pStackEntry.m_nType = (int)DefineConstants.ET_INTEGER;
            pStackEntry.m_Info = nNumParams;
            // The count entry must be emitted before the function code so that it comes first in
            // the binary.
            GenerateCode((byte)0, ref pStackEntry);

            // EXP records two stack arguments.
            m_pCode.SetNoofArgumentsOnStack((short)2);
            PushBack();
            if (NextToken() != (int)')')
            {
                ErrorText = ")";
                ThrowNewError((int)E_COMPILERERROR.ERROR_SYNTAX, ErrorText);
            }
            if (NextToken() != (int)';')
            {
                ErrorText = ";";
                ThrowNewError((int)E_COMPILERERROR.ERROR_SYNTAX, ErrorText);
            }

            // EXP uses word code 2566 with opcode byte 42.
            m_pScriptFunctionCDC.m_wCode = 2566;
            m_pCode.GenerateCode((byte)42, m_pScriptFunctionCDC.m_wCode);
        }

        /*---------------------------------------------------------
        * Function Name	: InstrLOGE()
        * Inputs   		: void
        * Returns		: 
        * Description  	: This is a library function to compile EIP's LOGn function.
        *				  INSTRUCTION_LOGE use this funciton for instruncion compilation.
        *				  Syntax: LOGE(LOGEWord);
        ---------------------------------------------------------*/
        private void InstrLOGE()
        {
            string ErrorText = string.Empty;
            // LOGE follows the same sequence, under the name FUNCTION_LOGE.
            m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_LOGE";
            ValidateFunction(m_pScriptFunctionCDC);
            if (NextToken() != (int)'(')
            {
                ErrorText = "(";
                ThrowNewError((int)E_COMPILERERROR.ERROR_SYNTAX, ErrorText);
            }

            // The count returned here is range-checked and then emitted as the count entry.
            int nNumParams = ProcessWordFunction(NextToken());
            if (nNumParams < m_pScriptFunctionCDC.m_nMinNoofParameters || nNumParams > m_pScriptFunctionCDC.m_nMaxNoofParameters)
            {
                string format = xmlResourceManager.GetMLString("NO._OF_PARAMETERS_MUST_BE_:_FR_0",
              "No. of parameters must be : from {0} to {1}.");
                string sArray = string.Empty;
                sArray = string.Format(format, m_pScriptFunctionCDC.m_nMinNoofParameters, m_pScriptFunctionCDC.m_nMaxNoofParameters);
                ThrowNewError((int)E_WARNING.WARNING_FUNCTION_PARAMS, sArray);
            }

            StackEntry pStackEntry = new StackEntry();
            pStackEntry.m_nType = (int)DefineConstants.ET_INTEGER;
            pStackEntry.m_Info = nNumParams;
            GenerateCode((byte)0, ref pStackEntry);

            // LOGE records two stack arguments.
            m_pCode.SetNoofArgumentsOnStack((short)2);
            PushBack();
            if (NextToken() != (int)')')
            {
                ErrorText = ")";
                ThrowNewError((int)E_COMPILERERROR.ERROR_SYNTAX, ErrorText);
            }
            // The statement must end with ';' right after the closing parenthesis.
            if (NextToken() != (int)';')
            {
                ErrorText = ";";
                ThrowNewError((int)E_COMPILERERROR.ERROR_SYNTAX, ErrorText);
            }

            // LOGE uses word code 2567 with opcode byte 43.
            m_pScriptFunctionCDC.m_wCode = 2567;
            m_pCode.GenerateCode((byte)43, m_pScriptFunctionCDC.m_wCode);
        }

        /*---------------------------------------------------------
        * Function Name	: InstrLOG10()
        * Inputs   		: void
        * Returns		: 
        * Description  	: This is a library function to compile EIP's LOG10 instructionb.
        *				  INSTRUCTION_LOG10 use this funciton for instruncion compilation.
        *				  Syntax: LOG10(LOG10Word);
        ---------------------------------------------------------*/
        private void InstrLOG10()
        {
            // LOG10 sets the descriptor name before validation, the same as the others.
            m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_LOG10";
            ValidateFunction(m_pScriptFunctionCDC);
            string ErrorText = string.Empty;
            if (NextToken() != (int)'(')
            {
                ErrorText = "(";
                ThrowNewError((int)E_COMPILERERROR.ERROR_SYNTAX, ErrorText);
            }

            // The argument list is read starting from the first token after '('.
            int nNumParams = ProcessWordFunction(NextToken());

            if (nNumParams < m_pScriptFunctionCDC.m_nMinNoofParameters || nNumParams > m_pScriptFunctionCDC.m_nMaxNoofParameters)
            {
                string format = xmlResourceManager.GetMLString("NO._OF_PARAMETERS_MUST_BE_:_FR_0",
              "No. of parameters must be : from {0} to {1}.");
                string sArray = string.Empty;
                sArray = string.Format(format, m_pScriptFunctionCDC.m_nMinNoofParameters, m_pScriptFunctionCDC.m_nMaxNoofParameters);
                ThrowNewError((int)E_WARNING.WARNING_FUNCTION_PARAMS, sArray);
            }

            StackEntry pStackEntry = new StackEntry();
            pStackEntry.m_nType = (int)DefineConstants.ET_INTEGER;
            pStackEntry.m_Info = nNumParams;
            GenerateCode((byte)0, ref pStackEntry);

            // LOG10 records two stack arguments.
            m_pCode.SetNoofArgumentsOnStack((short)2);
            PushBack();
            if (NextToken() != (int)')')
            {
                ErrorText = ")";
                ThrowNewError((int)E_COMPILERERROR.ERROR_SYNTAX, ErrorText);
            }
            if (NextToken() != (int)';')
            {
                ErrorText = ";";
                ThrowNewError((int)E_COMPILERERROR.ERROR_SYNTAX, ErrorText);
            }

            // LOG10 uses word code 2569 with opcode byte 44.
            m_pScriptFunctionCDC.m_wCode = 2569;
            m_pCode.GenerateCode((byte)44, m_pScriptFunctionCDC.m_wCode);
        }

        /*---------------------------------------------------------
        * Function Name	: InstrPOW()
        * Inputs   		: void
        * Returns		: 
        * Description  	: This is a library function to compile EIP's POW instruction.
        *				  INSTRUCTION_POW use this funciton for instruncion compilation.
        *				  Syntax: POW(POWWord,POWBase,POWResult);
        *						  where, POWBase = floating value that specifies the base for the exponent calculation, and
        *						  POWResult = floating value that contains the result of the operation.
        ---------------------------------------------------------*/
        private void InstrPOW()
        {
            // POW uses the shared template under the name FUNCTION_POW.
            m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_POW";
            ValidateFunction(m_pScriptFunctionCDC);
            string ErrorText = string.Empty;
            if (NextToken() != (int)'(')
            {
                ErrorText = "(";
                ThrowNewError((int)E_COMPILERERROR.ERROR_SYNTAX, ErrorText);
            }

            // ProcessWordFunction returns the number of arguments it read for POW.
            int nNumParams = ProcessWordFunction(NextToken());

            if (nNumParams < m_pScriptFunctionCDC.m_nMinNoofParameters || nNumParams > m_pScriptFunctionCDC.m_nMaxNoofParameters)
            {
                string format = xmlResourceManager.GetMLString("NO._OF_PARAMETERS_MUST_BE_:_FR_0",
              "No. of parameters must be : from {0} to {1}.");
                string sArray = string.Empty;
                sArray = string.Format(format, m_pScriptFunctionCDC.m_nMinNoofParameters, m_pScriptFunctionCDC.m_nMaxNoofParameters);
                ThrowNewError((int)E_WARNING.WARNING_FUNCTION_PARAMS, sArray);
            }

            StackEntry pStackEntry = new StackEntry();
            pStackEntry.m_nType = (int)DefineConstants.ET_INTEGER;
            pStackEntry.m_Info = nNumParams;
            GenerateCode((byte)0, ref pStackEntry);

            // POW is the only math function here that records three stack arguments instead of
            // two.
            m_pCode.SetNoofArgumentsOnStack((short)3);
            PushBack();
            if (NextToken() != (int)')')
            {
                ErrorText = ")";
                ThrowNewError((int)E_COMPILERERROR.ERROR_SYNTAX, ErrorText);
            }
            if (NextToken() != (int)';')
            {
                ErrorText = ";";
                ThrowNewError((int)E_COMPILERERROR.ERROR_SYNTAX, ErrorText);
            }

            // POW uses word code 2570 with opcode byte 45.
            m_pScriptFunctionCDC.m_wCode = 2570;
            m_pCode.GenerateCode((byte)45, m_pScriptFunctionCDC.m_wCode);
        }

        /*---------------------------------------------------------
        * Function Name	: InstrACOS()
        * Inputs   		: void
        * Returns		: 
        * Description  	: This is a library function to compile EIP's ACOS ( arccosine )instruction.
        *				  INSTRUCTION_ACOS use this funciton for instruncion compilation.
        *				  Syntax: ACOS(ACOSWord,ACOSAngle);
        ---------------------------------------------------------*/
        private void InstrACOS()
        {
            // ACOS sets its name on the shared descriptor before validation.
            m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_ACOS";
            ValidateFunction(m_pScriptFunctionCDC);
            string ErrorText = string.Empty;
            if (NextToken() != (int)'(')
            {
                ErrorText = "(";
                ThrowNewError((int)E_COMPILERERROR.ERROR_SYNTAX, ErrorText);
            }

            // The argument count comes from ProcessWordFunction.
            int nNumParams = ProcessWordFunction(NextToken());

            if (nNumParams < m_pScriptFunctionCDC.m_nMinNoofParameters || nNumParams > m_pScriptFunctionCDC.m_nMaxNoofParameters)
            {
                string format = xmlResourceManager.GetMLString("NO._OF_PARAMETERS_MUST_BE_:_FR_0",
             "No. of parameters must be : from {0} to {1}.");
                string sArray = string.Empty;
                sArray = string.Format(format, m_pScriptFunctionCDC.m_nMinNoofParameters, m_pScriptFunctionCDC.m_nMaxNoofParameters);
                ThrowNewError((int)E_WARNING.WARNING_FUNCTION_PARAMS, sArray);
            }

            StackEntry pStackEntry = new StackEntry();
            pStackEntry.m_nType = (int)DefineConstants.ET_INTEGER;
            pStackEntry.m_Info = nNumParams;
            GenerateCode((byte)0, ref pStackEntry);

            // ACOS records two stack arguments.
            m_pCode.SetNoofArgumentsOnStack((short)2);
            PushBack();
            if (NextToken() != (int)')')
            {
                ErrorText = ")";
                ThrowNewError((int)E_COMPILERERROR.ERROR_SYNTAX, ErrorText);
            }
            if (NextToken() != (int)';')
            {
                ErrorText = ";";
                ThrowNewError((int)E_COMPILERERROR.ERROR_SYNTAX, ErrorText);
            }

            // ACOS uses word code 2582 with opcode byte 46.
            m_pScriptFunctionCDC.m_wCode = 2582;
            m_pCode.GenerateCode((byte)46, m_pScriptFunctionCDC.m_wCode);
        }

        /*---------------------------------------------------------
        * Function Name	: InstrASIN()
        * Inputs   		: void
        * Returns		: 
        * Description  	: This is a library function to compile EIP's ASIN ( arcsine )instruction.
        *				  INSTRUCTION_ASIN use this funciton for instruncion compilation.
        *				  Syntax: ASIN(ASINWord,ASINAngle);
        ---------------------------------------------------------*/
        private void InstrASIN()
        {
            // ASIN sets its name on the shared descriptor before validation.
            m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_ASIN";
            ValidateFunction(m_pScriptFunctionCDC);
            string ErrorText = string.Empty;
            if (NextToken() != (int)'(')
            {
                ErrorText = "(";
                ThrowNewError((int)E_COMPILERERROR.ERROR_SYNTAX, ErrorText);
            }

            // The argument count comes from ProcessWordFunction.
            int nNumParams = ProcessWordFunction(NextToken());

            if (nNumParams < m_pScriptFunctionCDC.m_nMinNoofParameters || nNumParams > m_pScriptFunctionCDC.m_nMaxNoofParameters)
            {
                string format = xmlResourceManager.GetMLString("NO._OF_PARAMETERS_MUST_BE_:_FR_0",
              "No. of parameters must be : from {0} to {1}.");
                string sArray = string.Empty;
                sArray = string.Format(format, m_pScriptFunctionCDC.m_nMinNoofParameters, m_pScriptFunctionCDC.m_nMaxNoofParameters);
                ThrowNewError((int)E_WARNING.WARNING_FUNCTION_PARAMS, sArray);
            }

            StackEntry pStackEntry = new StackEntry();
            pStackEntry.m_nType = (int)DefineConstants.ET_INTEGER;
            pStackEntry.m_Info = nNumParams;
            GenerateCode((byte)0, ref pStackEntry);

            // ASIN records two stack arguments.
            m_pCode.SetNoofArgumentsOnStack((short)2);
            PushBack();
            if (NextToken() != (int)')')
            {
                ErrorText = ")";
                ThrowNewError((int)E_COMPILERERROR.ERROR_SYNTAX, ErrorText);
            }
            if (NextToken() != (int)';')
            {
                ErrorText = ";";
                ThrowNewError((int)E_COMPILERERROR.ERROR_SYNTAX, ErrorText);
            }
            // ASIN uses word code 2583 with opcode byte 47.
            m_pScriptFunctionCDC.m_wCode = 2583;
            m_pCode.GenerateCode((byte)47, m_pScriptFunctionCDC.m_wCode);
        }


        /*---------------------------------------------------------
         * Function Name	: InstrATAN()
         * Inputs   		: void
         * Returns		: 
         * Description  	: This is a library function to compile EIP's ATAN ( arctan )instruction.
         *				  INSTRUCTION_ATAN use this funciton for instruncion compilation.
         *				  Syntax: ATAN(ATANWord,ATANAngle);
         ---------------------------------------------------------*/
        private void InstrATAN()
        {
            // ATAN sets its name on the shared descriptor before validation.
            m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_ATAN";
            ValidateFunction(m_pScriptFunctionCDC);

            string ErrorText = string.Empty;
            if (NextToken() != (int)'(')
            {
                ErrorText = "(";
                ThrowNewError((int)E_COMPILERERROR.ERROR_SYNTAX, ErrorText);
            }

            // The argument count comes from ProcessWordFunction.
            int nNumParams = ProcessWordFunction(NextToken());

            if (nNumParams < m_pScriptFunctionCDC.m_nMinNoofParameters || nNumParams > m_pScriptFunctionCDC.m_nMaxNoofParameters)
            {
                string format = xmlResourceManager.GetMLString("NO._OF_PARAMETERS_MUST_BE_:_FR_0",
              "No. of parameters must be : from {0} to {1}.");
                string sArray = string.Empty;
                sArray = string.Format(format, m_pScriptFunctionCDC.m_nMinNoofParameters, m_pScriptFunctionCDC.m_nMaxNoofParameters);
                ThrowNewError((int)E_WARNING.WARNING_FUNCTION_PARAMS, sArray);
            }

            StackEntry pStackEntry = new StackEntry();
            pStackEntry.m_nType = (int)DefineConstants.ET_INTEGER;
            pStackEntry.m_Info = nNumParams;
            GenerateCode((byte)0, ref pStackEntry);

            // ATAN records two stack arguments.
            m_pCode.SetNoofArgumentsOnStack((short)2);
            PushBack();
            if (NextToken() != (int)')')
            {
                ErrorText = ")";
                ThrowNewError((int)E_COMPILERERROR.ERROR_SYNTAX, ErrorText);
            }
            if (NextToken() != (int)';')
            {
                ErrorText = ";";
                ThrowNewError((int)E_COMPILERERROR.ERROR_SYNTAX, ErrorText);
            }

            // ATAN uses word code 2584 with opcode byte 48.
            m_pScriptFunctionCDC.m_wCode = 2584;
            m_pCode.GenerateCode((byte)48, m_pScriptFunctionCDC.m_wCode);
        }

        /*---------------------------------------------------------
        * Function Name	: InstrRAD()
        * Inputs   		: void
        * Returns		: 
        * Description  	: This is a library function to compile EIP's RAD instruction.
        *				  INSTRUCTION_RAD use this funciton for instruncion compilation.
        *				  Syntax: RAD(RADDegrees,RADRadians);
        ---------------------------------------------------------*/
        private void InstrRAD()
        {
            string ErrorText = string.Empty;
            // RAD follows the same template under the name FUNCTION_RAD.
            m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_RAD";
            ValidateFunction(m_pScriptFunctionCDC);
            if (NextToken() != (int)'(')
            {
                ErrorText = "(";
                ThrowNewError((int)E_COMPILERERROR.ERROR_SYNTAX, ErrorText);
            }

            // The argument count comes from ProcessWordFunction.
            int nNumParams = ProcessWordFunction(NextToken());

            if (nNumParams < m_pScriptFunctionCDC.m_nMinNoofParameters || nNumParams > m_pScriptFunctionCDC.m_nMaxNoofParameters)
            {
                string format = xmlResourceManager.GetMLString("NO._OF_PARAMETERS_MUST_BE_:_FR_0",
              "No. of parameters must be : from {0} to {1}.");
                string sArray = string.Empty;
                sArray = string.Format(format, m_pScriptFunctionCDC.m_nMinNoofParameters, m_pScriptFunctionCDC.m_nMaxNoofParameters);
                ThrowNewError((int)E_WARNING.WARNING_FUNCTION_PARAMS, sArray);
            }

            StackEntry pStackEntry = new StackEntry();
            pStackEntry.m_nType = (int)DefineConstants.ET_INTEGER;
            pStackEntry.m_Info = nNumParams;
            GenerateCode((byte)0, ref pStackEntry);

            // RAD records two stack arguments.
            m_pCode.SetNoofArgumentsOnStack((short)2);
            PushBack();
            if (NextToken() != (int)')')
            {
                ErrorText = ")";
                ThrowNewError((int)E_COMPILERERROR.ERROR_SYNTAX, ErrorText);
            }
            if (NextToken() != (int)';')
            {
                ErrorText = ";";
                ThrowNewError((int)E_COMPILERERROR.ERROR_SYNTAX, ErrorText);
            }
            // RAD uses word code 2600 with opcode byte 49.
            m_pScriptFunctionCDC.m_wCode = 2600;
            m_pCode.GenerateCode((byte)49, m_pScriptFunctionCDC.m_wCode);
        }

        /*---------------------------------------------------------
        * Function Name	: InstrDEG()
        * Inputs   		: void
        * Returns		: 
        * Description  	: This is a library function to compile EIP's DEG instruction.
        *				  INSTRUCTION_DEG use this funciton for instruncion compilation.
        *				  Syntax: DEG(DEGRadians,DEGDegrees);
        ---------------------------------------------------------*/
        private void InstrDEG()
        {
            string ErrorText = string.Empty;
            // DEG follows the same template under the name FUNCTION_DEG.
            m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_DEG";
            ValidateFunction(m_pScriptFunctionCDC);
            if (NextToken() != (int)'(')
            {
                ErrorText = "(";
                ThrowNewError((int)E_COMPILERERROR.ERROR_SYNTAX, ErrorText);
            }

            // The argument count comes from ProcessWordFunction.
            int nNumParams = ProcessWordFunction(NextToken());

            if (nNumParams < m_pScriptFunctionCDC.m_nMinNoofParameters || nNumParams > m_pScriptFunctionCDC.m_nMaxNoofParameters)
            {
                string format = xmlResourceManager.GetMLString("NO._OF_PARAMETERS_MUST_BE_:_FR_0",
              "No. of parameters must be : from {0} to {1}.");
                string sArray = string.Empty;
                sArray = string.Format(format, m_pScriptFunctionCDC.m_nMinNoofParameters, m_pScriptFunctionCDC.m_nMaxNoofParameters);
                ThrowNewError((int)E_WARNING.WARNING_FUNCTION_PARAMS, sArray);
            }

            StackEntry pStackEntry = new StackEntry();
            pStackEntry.m_nType = (int)DefineConstants.ET_INTEGER;
            pStackEntry.m_Info = nNumParams;
            GenerateCode((byte)0, ref pStackEntry);

            // DEG records two stack arguments.
            m_pCode.SetNoofArgumentsOnStack((short)2);
            PushBack();
            if (NextToken() != (int)')')
            {
                ErrorText = ")";
                ThrowNewError((int)E_COMPILERERROR.ERROR_SYNTAX, ErrorText);
            }
            if (NextToken() != (int)';')
            {
                ErrorText = ";";
                ThrowNewError((int)E_COMPILERERROR.ERROR_SYNTAX, ErrorText);
            }

            // DEG uses word code 2601 with opcode byte 50.
            m_pScriptFunctionCDC.m_wCode = 2601;
            m_pCode.GenerateCode((byte)50, m_pScriptFunctionCDC.m_wCode);
        }

        /*--------------------------------------------------------------------
         * Function Name	: InstrMEMCMP()
         * Inputs   		: eDeviceType m_eDestDeviceType
         * Returns		: 
         * Description  	: This is a library function to compile EIP's MEMCMP instruction to compare two blocks of memory.
         *				  INSTRUCTION_MEMCMP use this funciton for instruncion compilation.
         *				  Syntax: MEMCMP(Bit Numerator32, Bit/Word/DWord Scr 1,Bit/Word/DWord Scr 2, int);
         *                        for Word/DWord, if first bit in range is OFF means subsequent bits are also OFF
         ---------------------------------------------------------------------*/
        private void InstrMEMCMP(eDeviceType m_eDestDeviceType)
        {
            string ErrorText = string.Empty;
            // The caller passes the type of the device the result is assigned to. Any type other
            // than DEVICE_PN is reported as a function-parameter warning with the "= expected"
            // message.
            if (eDeviceType.DEVICE_PN != m_eDestDeviceType)
            {

                ErrorText = xmlResourceManager.GetMLString("=_EXPECTED._0");
                ThrowNewError((int)E_WARNING.WARNING_FUNCTION_PARAMS, ErrorText);
            }


            m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_MEMCMP";
            ValidateFunction(m_pScriptFunctionCDC);
            if (NextToken() != (int)'(')
            {
                ErrorText = "(";
                ThrowNewError((int)E_COMPILERERROR.ERROR_SYNTAX, ErrorText);
            }

            // Three stack arguments are recorded here, before any argument is read. The math
            // functions set their count only after the argument list.
            m_pCode.SetNoofArgumentsOnStack((short)3);


            ArgumentInfo pArgList1 = new ArgumentInfo();
            ArgumentInfo pArgList2 = new ArgumentInfo();
            int nArgCount1 = 0;
            // The helper fills both ArgumentInfo lists and the argument count through ref, reading
            // the tokens itself.
            GetArgumentListForMemoryFunction(ref pArgList1, ref pArgList2, ref nArgCount1);

            // The trailing flag is 1 here, as in STRCMP, and 0 in MEMCPY. The same value goes to
            // both the validator and the generator.
            if (ValidatateArgumetnsMemoryFunction(pArgList1, pArgList2, nArgCount1, 1) != FALSE)
            {
                // Argument code and the function code are emitted only when validation does not
                // return FALSE. A failed validation leaves no MEMCMP code in the binary.
                GenerateCodeForMemoryFunctions(pArgList1, pArgList2, nArgCount1, 1);
                m_pScriptFunctionCDC.m_wCode = 2608;
                // MEMCMP uses word code 2608 with opcode byte 51.
                m_pCode.GenerateCode((byte)51, m_pScriptFunctionCDC.m_wCode);
            }
        }

        /*--------------------------------------------------------------------
        * Function Name	: InstrMEMCPY()
        * Inputs   		: void
        * Returns		: 
        * Description  	: This is a library function to compile EIP's MEMCPY instruction to copy blocks of memory.
        *				  INSTRUCTION_MEMCPY use this funciton for instruncion compilation.
        *				  Syntax: MEMCPY(Bit/Word/DWord Dest, Bit/Word/DWord Src, int);
        *                        for Word/DWord, if first bit in range is OFF means subsequent bits are also OFF
        ---------------------------------------------------------------------*/
        private void InstrMEMCPY()
        {
            // The source span starts at the keyword: the current position minus the keyword
            // length. With m_iChar at 20 and a six-letter keyword the span starts at 14.
            int nParamStart = m_iChar - GetKeyWordLength((int)E_KEYWORD.KEYWORD_MEMCPY);
            // The binary length before any code for this call is the start of the debug range.
            int nStartPos = m_pCode.GetBinCode().Count;

            // This starting value is replaced at the end, once all of the call's code has been
            // emitted.
            int nparamEnd = m_pCode.GetBinCode().Count;
            m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_MEMCPY";
            ValidateFunction(m_pScriptFunctionCDC);
            if (NextToken() != (int)'(')
            {
                string ErrorText = "(";
                ThrowNewError((int)E_COMPILERERROR.ERROR_SYNTAX, ErrorText);
            }

            ArgumentInfo pArgList1 = new ArgumentInfo();
            ArgumentInfo pArgList2 = new ArgumentInfo();
            int nArgCount1 = 0;
            // The argument lists and the count come back through ref, in the same way as for
            // MEMCMP.
            GetArgumentListForMemoryFunction(ref pArgList1, ref pArgList2, ref nArgCount1);

            // The flag 0 is passed to both the validator and the generator. Code is generated only
            // when validation does not return FALSE.
            if (ValidatateArgumetnsMemoryFunction(pArgList1, pArgList2, nArgCount1, 0) != FALSE)
            {
                GenerateCodeForMemoryFunctions(pArgList1, pArgList2, nArgCount1, 0);
            }

            // A debug entry is added for the source span from the keyword start to the current
            // position, and it becomes the last entry in scriptDebugCodeCDCList.
            AddScriptDebugCodeCDCToList(LineNo(), nParamStart, m_iChar, CodeType.INSTRUCTION);
            // The end is measured after all of this call's code has been generated, so the range
            // from nStartPos to nparamEnd covers exactly that code.
            nparamEnd = m_pCode.GetBinCode().Count;
            // The entry just added, at Count - 1, receives the binary range. The last argument is
            // 12 here and 0 in DEC2ASCII.
            UpdateScriptDebugCodeCDCInList(scriptDebugCodeCDCList.Count - 1, nStartPos, nparamEnd, 12);
        }

        /*--------------------------------------------------------------------
        * Function Name	: InstrSTRCMP()
        * Inputs   		: eDeviceType m_eDestDeviceType
        * Returns		: 
        * Description  	: This is a library function to compile EIP's STRCMP instruction to compare two blocks of memory.
        *				  INSTRUCTION_STRCMP use this funciton for instruncion compilation.
        *				  Syntax: STRCMP(Bit Numerator32, Bit/Word/DWord Scr 1,Bit/Word/DWord Scr 2, int);
        *                        for Word/DWord, if first bit in range is OFF means subsequent bits are also OFF
        ---------------------------------------------------------------------*/
        private void InstrSTRCMP(eDeviceType m_eDestDeviceType)
        {
            string ErrorText = string.Empty;
            // As in MEMCMP, a destination device type other than DEVICE_PN is reported as a
            // function-parameter warning.
            if (eDeviceType.DEVICE_PN != m_eDestDeviceType)
            {

                ErrorText = xmlResourceManager.GetMLString("=_EXPECTED._0");
                ThrowNewError((int)E_WARNING.WARNING_FUNCTION_PARAMS, ErrorText);
            }

            if (NextToken() != (int)'(')
            {
                ErrorText = "(";
                ThrowNewError((int)E_COMPILERERROR.ERROR_SYNTAX, ErrorText);
            }

            // Three stack arguments are recorded before the argument lists are read.
            m_pCode.SetNoofArgumentsOnStack((short)3);


            ArgumentInfo pArgList1 = new ArgumentInfo();
            ArgumentInfo pArgList2 = new ArgumentInfo();
            int nArgCount1 = 0;
            GetArgumentListForMemoryFunction(ref pArgList1, ref pArgList2, ref nArgCount1);

            // The flag is 1, the same value MEMCMP uses, for both validation and generation.
            if (ValidatateArgumetnsMemoryFunction(pArgList1, pArgList2, nArgCount1, 1) != FALSE)
            {
                GenerateCodeForMemoryFunctions(pArgList1, pArgList2, nArgCount1, 1);
            }

        }

        /*--------------------------------------------------------------------
        * Function Name	: InstrDEC2ASCII()
        * Inputs   		: void
        * Returns		: 
        * Description  	: This is a library function to compile EIP's DEC2ASCII to convert numbers to text format.
        *				  INSTRUCTION_DEC2ASCII use this funciton for instruncion compilation.
        *				  Syntax: DEC2ASCII(Bit Numerator32, Bit WordDevice/SINT16,Bit WordDevice/SINT16, ....., int);
        *                        First parameter is the destination, 2nd onwards are source operands
        ---------------------------------------------------------------------*/
        private void InstrDEC2ASCII()
        {
            // The debug source span starts at the DEC2ASCII keyword, computed the same way as in
            // MEMCPY.
            int nParamStart = m_iChar - GetKeyWordLength((int)E_KEYWORD.KEYWORD_DEC2ASCII);
            // The binary length is captured before any operand code, so the debug range covers
            // every operand as well as the function code.
            int nStartPos = m_pCode.GetBinCode().Count;
            int nparamEnd = m_pCode.GetBinCode().Count;
            string ErrorText = string.Empty;

            m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_DEC2ASCII";
            ValidateFunction(m_pScriptFunctionCDC);
            if (NextToken() != (int)'(')
            {
                ErrorText = "(";
                ThrowNewError((int)E_COMPILERERROR.ERROR_SYNTAX, ErrorText);
            }


            eDeviceFilter nFilter;
            int nEIPInstruction;
            // The first operand's token is read before the loop. An immediate ')' gives zero
            // passes and nCount 0, which the count check below then compares with the minimum.
            int nToken = NextToken();
            int nCount = 0;
            while (nToken != (int)')')
            {
                // An offset-device operand is compiled in full by InstrOFFSETDEVForFilter, which
                // reads up to its own ')'. Position 0 gets the write filter and opcode 66; later
                // positions get the offset read filter and opcode 35.
                if (DefineConstants.TT_KW_OFFSETDEV == nToken)
                {
                    //** // Operand given through an offset device reference
                    ExprInfo type = new ExprInfo(m_bSigned);

                    if (0 == nCount)
                    {
                        nFilter = eDeviceFilter.FILTER_UDEVICE_WRITE;
                        nEIPInstruction = 66;
                    }
                    else
                    {
                        nFilter = eDeviceFilter.FILTER_DEVICE_WW_FOR_OFFSET;
                        nEIPInstruction = 35;
                    }
                    // That method uses its own descriptor object, so the DEC2ASCII name and limits
                    // held in m_pScriptFunctionCDC are still in place after the loop.
                    InstrOFFSETDEVForFilter(eOffSetDevInstr.OFFSETDEV, ref type, nFilter, nEIPInstruction);

                }
                else
                    if (DefineConstants.TT_WORD == nToken)
                {
                    //** // Operand given as a word device

                    DeviceInfo lInfo = new DeviceInfo();
                    if (0 == nCount) //first parameter is the destination
                    {
                        nFilter = eDeviceFilter.FILTER_UDEVICE_WRITE;
                        nEIPInstruction = 64;
                        // For a plain word device, the first operand is written (flag 0, opcode
                        // 64) and the others are read (flag 1, opcode 0). For example, the second
                        // operand goes out under opcode 0 with flag 1.
                        lInfo.m_bReadWriteDevice = (byte)0;
                    }
                    else
                    {
                        nFilter = eDeviceFilter.FILTER_DEVICE_WW_FOR_OFFSET;
                        nEIPInstruction = 0;
                        lInfo.m_bReadWriteDevice = (byte)1;
                    }

                    // The word token is pushed back so that ParseLValueForFilter reads the device
                    // from its first token under the chosen filter.
                    PushBack();
                    ExprInfo type = new ExprInfo(m_bSigned);
                    ParseLValueForFilter(ref type, nFilter);

                    // The device text is taken after parsing and stripped the same way the offset
                    // routine strips its devices, then emitted under the opcode chosen above.
                    string sDevice = GetStrValue();
                    RemoveDeviceBracket(ref sDevice);
                    lInfo.m_sDevice = sDevice;
                    m_pCode.GenerateCode((byte)nEIPInstruction, 0, lInfo);

                }
                else
                {
                    // Any token that is neither an offset device nor a word device is reported as
                    // a syntax error, with "Word Device" as the expected text.
                    ErrorText = xmlResourceManager.GetMLString("WORD_DEVICE_EXPECTED_0", "Word Device");
                    ThrowNewError((int)E_COMPILERERROR.ERROR_SYNTAX, ErrorText);
                }


                // After each operand, a ',' moves on to the next operand's token. A ')' is pushed
                // back, and because nToken still holds ')', the loop condition ends the loop.
                nToken = NextToken();
                if (nToken == (int)',')
                {
                    nToken = NextToken(); // ALL IS WELL
                }
                else
                    if (nToken == (int)')')
                {
                    PushBack();// tHERE MAY BE LAST PARAMETER WITH O REFERENCE
                }
                else
                {
                    ErrorText = ",";
                    ThrowNewError((int)E_COMPILERERROR.ERROR_SYNTAX, ErrorText);
                }
                // nCount counts every operand handled, including the destination at position 0, so
                // it is the total number of operands.
                nCount++;
            }


            // The count must equal the minimum exactly; it is not a range check. With a minimum of
            // 3, both 2 and 4 operands raise the "Invalid format" warning.
            if (nCount != m_pScriptFunctionCDC.m_nMinNoofParameters)
            {
                string ErrorTextNo = xmlResourceManager.GetMLString("INVALID_FORMAT._0", "Invalid format");
                ThrowNewError((int)E_WARNING.WARNING_FUNCTION_PARAMS, ErrorTextNo);
            }

            StackEntry pStackEntry = new StackEntry();
            pStackEntry.m_nType = (int)DefineConstants.ET_INTEGER;
            // The operand count is emitted as an integer entry after all operand code and before
            // the function code.
            pStackEntry.m_Info = nCount;
            GenerateCode((byte)0, ref pStackEntry);

            // One more than the operand count is recorded, matching the count entry pushed just
            // before. Three operands give 4.
            m_pCode.SetNoofArgumentsOnStack((short)(nCount + 1));
            // The ')' that ended the loop is read again and checked, and then a ';' must end the
            // statement.
            PushBack();
            if (NextToken() != (int)')')
            {
                ErrorText = ")";
                ThrowNewError((int)E_COMPILERERROR.ERROR_SYNTAX, ErrorText);
            }
            if (NextToken() != (int)';')
            {
                ErrorText = ";";
                ThrowNewError((int)E_COMPILERERROR.ERROR_SYNTAX, ErrorText);
            }

            m_pScriptFunctionCDC.m_wCode = 2610;
            // DEC2ASCII uses word code 2610 with opcode byte 55.
            m_pCode.GenerateCode((byte)55, m_pScriptFunctionCDC.m_wCode);
            AddScriptDebugCodeCDCToList(LineNo(), nParamStart, m_iChar, CodeType.INSTRUCTION);
            nparamEnd = m_pCode.GetBinCode().Count;
            // The range passed here ends at the binary length measured after the function code. It
            // covers every operand, the count entry and the opcode.
            UpdateScriptDebugCodeCDCInList(scriptDebugCodeCDCList.Count - 1, nStartPos, nparamEnd, 0);

            // This is called after nparamEnd was measured, so any code it adds falls outside the
            // recorded debug range.
            m_pCode.UpdateStackForFunctionReturningNothing();
        }
    }
}
