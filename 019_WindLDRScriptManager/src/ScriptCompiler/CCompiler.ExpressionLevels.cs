/*
 * Parses script expressions by recursive descent, checking operand types and emitting stack code
 * in postfix order as tokens are read. Level9 handles == and !=, and each level calls the next
 * tighter one: relational, |, ^, &, shifts, + and -, then *, / and %, then unary operators. Below
 * those, Level0 handles parentheses and Factor handles numbers, devices and built-in functions.
 * Each binary level loops: it parses an operand through the lower level, emits the opcode of the
 * operator read on the previous pass, then reads one token and either keeps it as the next
 * operator or pushes it back and returns. One ExprInfo passed by ref carries type tip, lvalue,
 * bit, logical, signedness and counters through all levels; each level keeps its first operand's
 * info in a local ExprInfo and copies it back into the caller's when it returns. Peeking uses
 * NextToken followed by PushBack, and shared compiler fields such as m_pCode.m_eDataType, launcher
 * and m_pScriptFunctionCDC steer the checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ScriptManager.ScriptCompiler;
using WindLDR.ScriptManager.Enums;
using WindLDR.ScriptManager;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.ScriptManager.ScriptCompiler
{
    /// <summary>
	/// Compiles the code and generates the symboltable, stackentrytable and the generating code of the Instruction List
	/// </summary>
	public partial class CCompiler : CLexAnalyzer
    {
        /// <summary>
        /// Extracts Factor from the Expression. A Factor is a number or Anything that evaluates to a Value.
        /// The factor can be classified into the following
        /// a. Numbers
        /// b. Device
        /// c. Functions (Min, Max, BIN2BCD, BCD2BIN, ...)
        /// </summary>
        /// <param name="type">
        /// It gets the information about the factor extracted. Information such as data type, attribute information.
        /// </param>
        private void Factor(ref ExprInfo type)
        {
            // strErrMsg receives the localized text from xmlResourceManager, with an English
            // fallback, and is passed to ThrowNewError by the failing branches below.
            String strErrMsg = String.Empty;

            // This StackEntry is filled only by the constant cases (binary, decimal and real
            // literals and the F-OPEN string) and handed to GenerateCode with the NULL opcode to
            // push the value.
            StackEntry stackEntry = new StackEntry();
            // The token is consumed here, so a case that needs another routine to read it again
            // (the DEVICE case) must call PushBack first.
            Int32 tok = NextToken();
            // Before dispatch, any token whose raw value lies in either of these two ranges is
            // refused while m_bIsScriptForNumInputDispaly is set; the test works on the numeric
            // token values, so it depends on how ePatternTypes is numbered.
            if ((-22 >= tok && -48 <= tok) || (-66 >= tok && -73 <= tok))
            {
                //If it is ScriptForNumDisply function then should not allowed.
                if (m_bIsScriptForNumInputDispaly)
                {
                    ThrowNewError((Int32)ERROR_IDS.ERR_INVALID_SYNTAX, String.Empty);
                }
            }
            // This runs for every token before the switch, so it sees the token even in cases that
            // later report an error.
            this.ValidateWordFunctionValueAgainstDataType(tok);
            switch (tok)
            {

                // Binary literal: the range check against the target type m_pCode.m_eDataType
                // comes first, and only an in-range value is then refused for BOOL, CHAR and DATE
                // targets.
                case (Int32)ePatternTypes.BINNUMBER:
                    if (ValidateValueForDataType(m_pCode.m_eDataType, GetNumValue()) == 0)
                    {
                        strErrMsg = xmlResourceManager.GetMLString(
                                "VALUE_IS_OUT_OF_DATA_TYPE_RANG_0",
                                "value is out of data type range.");
                        ThrowNewError((Int32)ERROR_IDS.ERR_TYPE_MISMATCH, strErrMsg);
                    }
                    else
                    {
                        if (eDataType.BOOL == m_pCode.m_eDataType ||
                            eDataType.CHAR == m_pCode.m_eDataType ||
                            eDataType.DATE == m_pCode.m_eDataType
                            )
                        {
                            strErrMsg = xmlResourceManager.GetMLString(
                                "DATA_TYPE_OF_VALUE_AND_SELECTE_0",
                                "data type of value and selected data type are mismatch.");
                            ThrowNewError((Int32)ERROR_IDS.ERR_TYPE_MISMATCH, strErrMsg);
                        }
                    }
                    // The literal becomes an rvalue tagged ET_HEX; Level2 and Level3 accept it
                    // next to integer or hex operands but refuse it when the left side is already
                    // ET_REAL.
                    type.m_nAtribLValue = (Int32)EXPR_ATRIB_LVALUE.RVALUE;
                    type.m_nAtribTip = (Int32)DefineConstants.ET_HEX;
                    stackEntry.m_nType = (Int32)DefineConstants.ET_HEX;
                    stackEntry.m_Info = GetNumValue();
                    //Sets Attributes for Operators
                    if (GetNumValue() == (double)eNumericValues.ZERO ||
                        GetNumValue() == (double)eNumericValues.ONE)
                    {
                        type.m_bIsBitValue = (Int32)eNumericValues.ONE;
                        if ((Int32)type.m_eDeviceType == (Int32)eDeviceType.E_INVALID_DEVICETYPE)
                        {
                            type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD;
                        }
                    }
                    else
                    {
                        type.m_bIsBitValue = (Int32)eNumericValues.ZERO;
                        type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD;
                    }
                    //Generates Code
                    GenerateCode((Byte)eInstrOpCode.NULL, ref stackEntry);
                    break;

                // Decimal literal: same attribute rules as the binary case but tagged ET_INTEGER;
                // the range check runs after the attributes are set, and no BOOL, CHAR or DATE
                // refusal applies.
                case (Int32)ePatternTypes.DECNUMBER:
                    //Sets Attributes for Operators
                    type.m_nAtribLValue = (Int32)EXPR_ATRIB_LVALUE.RVALUE;
                    type.m_nAtribTip = (Int32)DefineConstants.ET_INTEGER;
                    stackEntry.m_nType = (Int32)DefineConstants.ET_INTEGER;
                    stackEntry.m_Info = GetNumValue();

                    // Same 0/1 rule as the binary case: 0 sets m_bIsBitValue, while 2 clears it
                    // and forces word.
                    if (GetNumValue() == (Int32)eNumericValues.ZERO ||
                        GetNumValue() == (Int32)eNumericValues.ONE)
                    {
                        type.m_bIsBitValue = (Int32)eNumericValues.ONE;
                        if ((Int32)type.m_eDeviceType == (Int32)eDeviceType.E_INVALID_DEVICETYPE)
                        {
                            type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD;
                        }
                    }
                    else
                    {
                        type.m_bIsBitValue = (Int32)eNumericValues.ZERO;
                        type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD;
                    }

                    //If data type is not selected, then eDeviceType = eDeviceType.WORD.
                    if (this.launcher.Equals(ScriptLauncher.SCRIPT_FUNCTION) && type.m_eDeviceType == eDeviceType.E_INVALID_DEVICETYPE)
                    {
                        type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD;
                    }

                    // A negative literal does not reach this check: Level1 consumes '-' together
                    // with a decimal or real number and validates the negated value itself.
                    if (ValidateValueForDataType(m_pCode.m_eDataType, GetNumValue()) == 0)
                    {
                        strErrMsg = xmlResourceManager.GetMLString(
                                "VALUE_IS_OUT_OF_DATA_TYPE_RANG_0",
                                "value is out of data type range.");
                        ThrowNewError((Int32)ERROR_IDS.ERR_TYPE_MISMATCH, strErrMsg);
                    }

                    //Generates Code
                    GenerateCode((Byte)eInstrOpCode.NULL, ref stackEntry);
                    break;

                // Real literal: tagged ET_REAL, which lets Level3 promote an integer or hex left
                // side to real; otherwise it follows the decimal case.
                case (Int32)ePatternTypes.REALNUMBER:
                    //Sets Attributes for Operators
                    type.m_nAtribLValue = (Int32)EXPR_ATRIB_LVALUE.RVALUE;
                    type.m_nAtribTip = (Int32)DefineConstants.ET_REAL;
                    stackEntry.m_nType = (Int32)DefineConstants.ET_REAL;
                    stackEntry.m_Info = GetNumValue();
                    if (GetNumValue() == (Int32)eNumericValues.ZERO ||
                        GetNumValue() == (Int32)eNumericValues.ONE)
                    {
                        type.m_bIsBitValue = (Int32)eNumericValues.ONE;
                        if ((Int32)type.m_eDeviceType == (Int32)eDeviceType.E_INVALID_DEVICETYPE)
                        {
                            type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD;
                        }
                    }
                    else
                    {
                        type.m_bIsBitValue = (Int32)eNumericValues.ZERO;
                        type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD;
                    }
                    if (ValidateValueForDataType(m_pCode.m_eDataType, GetNumValue()) == 0)
                    {
                        strErrMsg = xmlResourceManager.GetMLString(
                                "VALUE_IS_OUT_OF_DATA_TYPE_RANG_0",
                                "value is out of data type range.");
                        ThrowNewError((Int32)ERROR_IDS.ERR_TYPE_MISMATCH, strErrMsg);
                    }

                    //Generates Code
                    GenerateCode((Byte)eInstrOpCode.NULL, ref stackEntry);
                    break;

                // String operands are accepted only when launcher is FOPEN; any other launcher
                // gets the same 'token expected' error as the default case.
                case (Int32)ePatternTypes.STRING:
                    //Only the first character of the string is pushed in F-OPEN script.
                    if (this.launcher == ScriptLauncher.FOPEN)
                    {
                        //Sets Attributes for Operators
                        type.m_nAtribLValue = (Int32)EXPR_ATRIB_LVALUE.RVALUE;
                        type.m_nAtribTip = (Int32)DefineConstants.ET_CHAR;
                        stackEntry.m_nType = (Int32)DefineConstants.ET_CHAR;
                        // Only index 0 is taken and narrowed to SByte, so "AB" pushes 65 ('A') as
                        // an ET_CHAR entry and the other characters are ignored.
                        stackEntry.m_Info = (SByte)GetStrValue()[(int)eNumericValues.ZERO];

                        //Generates Code
                        GenerateCode((Byte)eInstrOpCode.NULL, ref stackEntry);
                    }
                    else
                    {
                        strErrMsg = xmlResourceManager.GetMLString(
                                "NUMBER_OR_CONSTANT_OR_IDENTIFI_0",
                                "number or constant or identifier or function or variable or ;");
                        ThrowNewError((Int32)ERROR_IDS.ERR_TOKEN_EXPECTED, strErrMsg);
                        return;
                    }
                    break;

                // An identifier is first tested with IsFunc. Both branches push the token back,
                // but only a non-function identifier goes on to ParseVariable, which reads the
                // token again.
                case (Int32)ePatternTypes.DEVICE:
                    String strId = GetStrValue();
                    Int32 isFunc = IsFunc(ref strId);
                    if (isFunc != 0)
                    {
                        // A name that IsFunc accepts leaves this case with no code generated and
                        // type unchanged, and the token stays in the stream for the caller.
                        PushBack();
                        break;
                    }
                    PushBack();

                    //Sets Attributes for Operators and Generates Code
                    ParseVariable(ref type);
                    break;

                // The function cases share one shape: mark the result as an integer rvalue, let
                // the Instr routine parse the call and generate its code, then PushBack to return
                // the most recently read token to the stream for the enclosing level. Every
                // function here, including SIN, ROOT and BIN2FLOAT, is tagged ET_INTEGER.
                case (Int32)ePatternTypes.BIN2BCD:
                    type.m_nAtribLValue = (Int32)EXPR_ATRIB_LVALUE.RVALUE;
                    type.m_nAtribTip = (Int32)DefineConstants.ET_INTEGER;
                    InstrBIN2BCD();
                    PushBack();
                    break;

                case (Int32)ePatternTypes.BCD2BIN:
                    type.m_nAtribLValue = (Int32)EXPR_ATRIB_LVALUE.RVALUE;
                    type.m_nAtribTip = (Int32)DefineConstants.ET_INTEGER;
                    InstrBCD2BIN();
                    PushBack();
                    break;

                case (Int32)ePatternTypes.STRLEN:
                    type.m_nAtribLValue = (Int32)EXPR_ATRIB_LVALUE.RVALUE;
                    type.m_nAtribTip = (Int32)DefineConstants.ET_INTEGER;
                    InstrSTRLEN();
                    PushBack();
                    break;

                case (Int32)ePatternTypes.STRSTR:
                    type.m_nAtribLValue = (Int32)EXPR_ATRIB_LVALUE.RVALUE;
                    type.m_nAtribTip = (Int32)DefineConstants.ET_INTEGER;
                    InstrSTRSTR();
                    PushBack();
                    break;

                case (Int32)ePatternTypes.ASCII2DEC:
                    type.m_nAtribLValue = (Int32)EXPR_ATRIB_LVALUE.RVALUE;
                    type.m_nAtribTip = (Int32)DefineConstants.ET_INTEGER;
                    InstrASCII2DEC();
                    PushBack();
                    break;

                case (Int32)ePatternTypes.MIN:
                    type.m_nAtribLValue = (Int32)EXPR_ATRIB_LVALUE.RVALUE;
                    type.m_nAtribTip = (Int32)DefineConstants.ET_INTEGER;
                    InstrMIN();
                    PushBack();
                    break;

                case (Int32)ePatternTypes.MAX:
                    type.m_nAtribLValue = (Int32)EXPR_ATRIB_LVALUE.RVALUE;
                    type.m_nAtribTip = (Int32)DefineConstants.ET_INTEGER;
                    InstrMAX();
                    // MAX also forces the word device type after its Instr call, which MIN does
                    // not.
                    type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD;
                    PushBack();
                    break;

                case (Int32)ePatternTypes.FLOAT2BIN:
                    type.m_nAtribLValue = (Int32)EXPR_ATRIB_LVALUE.RVALUE;
                    type.m_nAtribTip = (Int32)DefineConstants.ET_INTEGER;
                    InstrFLOAT2BIN();
                    PushBack();
                    break;

                case (Int32)ePatternTypes.BIN2FLOAT:
                    type.m_nAtribLValue = (Int32)EXPR_ATRIB_LVALUE.RVALUE;
                    type.m_nAtribTip = (Int32)DefineConstants.ET_INTEGER;
                    InstrBIN2FLOAT();
                    PushBack();
                    break;

                // OFFSETDEV is the only function case marked LVALUE. It also passes type by ref to
                // its Instr routine and skips the PushBack used by the other function cases.
                case (Int32)ePatternTypes.OFFSETDEV:
                    type.m_nAtribLValue = (Int32)EXPR_ATRIB_LVALUE.LVALUE;
                    type.m_nAtribTip = (Int32)DefineConstants.ET_INTEGER;
                    InstrOFFSETDEV(eOffSetDevInstr.NULL, ref type);
                    break;

                case (Int32)ePatternTypes.SIN:
                    type.m_nAtribLValue = (Int32)EXPR_ATRIB_LVALUE.RVALUE;
                    type.m_nAtribTip = (Int32)DefineConstants.ET_INTEGER;
                    InstrSIN();
                    PushBack();
                    break;

                case (Int32)ePatternTypes.COS:
                    type.m_nAtribLValue = (Int32)EXPR_ATRIB_LVALUE.RVALUE;
                    type.m_nAtribTip = (Int32)DefineConstants.ET_INTEGER;
                    InstrCOS();
                    PushBack();
                    break;

                case (Int32)ePatternTypes.TAN:
                    type.m_nAtribLValue = (Int32)EXPR_ATRIB_LVALUE.RVALUE;
                    type.m_nAtribTip = (Int32)DefineConstants.ET_INTEGER;
                    InstrTAN();
                    PushBack();
                    break;

                case (Int32)ePatternTypes.ROOT:
                    type.m_nAtribLValue = (Int32)EXPR_ATRIB_LVALUE.RVALUE;
                    type.m_nAtribTip = (Int32)DefineConstants.ET_INTEGER;
                    InstrROOT();
                    PushBack();
                    break;

                case (Int32)ePatternTypes.EXP:
                    type.m_nAtribLValue = (Int32)EXPR_ATRIB_LVALUE.RVALUE;
                    type.m_nAtribTip = (Int32)DefineConstants.ET_INTEGER;
                    InstrEXP();
                    // Like MAX, EXP forces the word device type after generating its code.
                    type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD;
                    PushBack();
                    break;

                case (Int32)ePatternTypes.LOGE:
                    type.m_nAtribLValue = (Int32)EXPR_ATRIB_LVALUE.RVALUE;
                    type.m_nAtribTip = (Int32)DefineConstants.ET_INTEGER;
                    InstrLOGE();
                    PushBack();
                    break;

                case (Int32)ePatternTypes.LOG10:
                    type.m_nAtribLValue = (Int32)EXPR_ATRIB_LVALUE.RVALUE;
                    type.m_nAtribTip = (Int32)DefineConstants.ET_INTEGER;
                    InstrLOG10();
                    PushBack();
                    break;

                case (Int32)ePatternTypes.POW:
                    type.m_nAtribLValue = (Int32)EXPR_ATRIB_LVALUE.RVALUE;
                    type.m_nAtribTip = (Int32)DefineConstants.ET_INTEGER;
                    InstrPOW();
                    PushBack();
                    break;

                case (Int32)ePatternTypes.ACOS:
                    type.m_nAtribLValue = (Int32)EXPR_ATRIB_LVALUE.RVALUE;
                    type.m_nAtribTip = (Int32)DefineConstants.ET_INTEGER;
                    InstrACOS();
                    PushBack();
                    break;

                case (Int32)ePatternTypes.ASIN:
                    type.m_nAtribLValue = (Int32)EXPR_ATRIB_LVALUE.RVALUE;
                    type.m_nAtribTip = (Int32)DefineConstants.ET_INTEGER;
                    InstrASIN();
                    PushBack();
                    break;

                case (Int32)ePatternTypes.ATAN:
                    type.m_nAtribLValue = (Int32)EXPR_ATRIB_LVALUE.RVALUE;
                    type.m_nAtribTip = (Int32)DefineConstants.ET_INTEGER;
                    InstrATAN();
                    PushBack();
                    break;

                case (Int32)ePatternTypes.RAD:
                    type.m_nAtribLValue = (Int32)EXPR_ATRIB_LVALUE.RVALUE;
                    type.m_nAtribTip = (Int32)DefineConstants.ET_INTEGER;
                    InstrRAD();
                    PushBack();
                    break;

                case (Int32)ePatternTypes.DEG:
                    type.m_nAtribLValue = (Int32)EXPR_ATRIB_LVALUE.RVALUE;
                    type.m_nAtribTip = (Int32)DefineConstants.ET_INTEGER;
                    InstrDEG();
                    PushBack();
                    break;

                case (Int32)ePatternTypes.MEMCMP:
                    // m_bIsMemcmp stays set on type, so Level3 refuses a MEMCMP result as an
                    // operand of + or -; the device type already in type is passed to InstrMEMCMP.
                    type.m_bIsMemcmp = true;
                    type.m_nAtribLValue = (Int32)EXPR_ATRIB_LVALUE.RVALUE;
                    type.m_nAtribTip = (Int32)DefineConstants.ET_INTEGER;
                    this.InstrMEMCMP(type.m_eDeviceType);
                    PushBack();
                    break;
                case (Int32)ePatternTypes.SUBSTR_BIT:
                case (Int32)ePatternTypes.SUBSTR_BYTE:
                case (Int32)ePatternTypes.SUBSTR_BYTEREVERSE:
                case (Int32)ePatternTypes.DEC2ASCII:
                    // These functions are refused in operand position with ERR_TYPE_MISMATCH, and
                    // the method returns without generating code.
                    strErrMsg = xmlResourceManager.GetMLString(
                                "CANT_USE_THIS_FUNCTION_AS_ARGU_0",
                                "Can't use this function as argument");
                    ThrowNewError((Int32)ERROR_IDS.ERR_TYPE_MISMATCH, strErrMsg);
                    return;
                case (Int32)ePatternTypes.STROFFSET_BIT:
                case (Int32)ePatternTypes.STROFFSET_BYTE:
                case (Int32)ePatternTypes.STROFFSET_BYTEREVERSE:
                    // The STROFFSET forms are refused in the same way but with a separate message
                    // key.
                    strErrMsg = xmlResourceManager.GetMLString(
                                "INVALID_FORMAT_CANT_USE_THIS_F_0",
                                "Invalid format Cant use this function as argument");
                    ThrowNewError((Int32)ERROR_IDS.ERR_TYPE_MISMATCH, strErrMsg);
                    return;

                default:
                    //Invalid Token expected Error
                    strErrMsg = xmlResourceManager.GetMLString(
                            "NUMBER_OR_CONSTANT_OR_IDENTIFI_0",
                            "number or constant or identifier or function or variable or ;");
                    // Any other token in operand position ends here. For example, the ')' in "()"
                    // arrives through Level0 and Expr and reports ERR_TOKEN_EXPECTED.
                    ThrowNewError((Int32)ERROR_IDS.ERR_TOKEN_EXPECTED, strErrMsg);
                    break;
            }
        }

        /// <summary>
        /// This function parses an expression in parenthesis or, otherwise, a factor.
        /// After a closing parenthesis only an operator, ")" or ";" may follow.
        /// </summary>
        /// <param name="type">type of expression</param>
        private void Level0(ref ExprInfo type)
        {
            /**
             * Checking for Parenthesis.
             */
            Int32 otk;
            // strMessage holds either the literal ")" for a missing bracket or the localized
            // 'invalid instruction' text.
            String strMessage = string.Empty;
            // The first token decides the path: '(' parses a full nested Expr, and anything else
            // is returned to the stream for Factor.
            if (NextToken() == (int)ePatternTypes.LEFT_PARAN)
            {
                // Entering parentheses lowers m_nBracketCountInCond on the shared ExprInfo, and
                // this method does not raise it again after ')'. Level8 counts relational
                // operators only while the value is above zero; Level9 counts equality operators
                // only while it is zero or below.
                type.m_nBracketCountInCond--;
                // Expr works on the same ExprInfo, so the inner expression's type, flags and
                // counters become this operand's result.
                Expr(ref type);
                // The closing bracket is consumed here; if it is missing, ERR_TOKEN_EXPECTED is
                // reported with ")" as the message.
                if (NextToken() != (Int32)ePatternTypes.RIGHT_PARAN)
                {
                    strMessage = ")";
                    ThrowNewError((Int32)ERROR_IDS.ERR_TOKEN_EXPECTED, strMessage);
                }
                // One token after ')' is peeked and then pushed back, so the enclosing level still
                // reads it as its operator.
                otk = NextToken();
                PushBack();

                // Only a token that may follow a closed group passes: another ')', ';', or an
                // operator. Example: "(a)*b" passes with MUL, while "(a) b" or "(a)(b)" reaches
                // the default branch and reports ERR_INVALID_INSTRUCTION.
                switch (otk)
                {

                    case (Int32)ePatternTypes.RIGHT_PARAN:
                    case (Int32)ePatternTypes.SEMICOLON:
                    case (Int32)ePatternTypes.NOT:
                    case (Int32)ePatternTypes.MINUS:

                    case (Int32)ePatternTypes.LT:
                    case (Int32)ePatternTypes.LE:
                    case (Int32)ePatternTypes.MUL:
                    case (Int32)ePatternTypes.DIV:
                    case (Int32)ePatternTypes.MOD:
                    case (Int32)ePatternTypes.ADD:
                    case (Int32)ePatternTypes.NE:
                    case (Int32)ePatternTypes.EQ:
                    case (Int32)ePatternTypes.GE:
                    case (Int32)ePatternTypes.GT:
                    case (Int32)ePatternTypes.BIT_AND:
                    case (Int32)ePatternTypes.BIT_XOR:
                    case (Int32)ePatternTypes.BIT_OR:
                    case (Int32)ePatternTypes.LOGICAL_AND:
                    case (Int32)ePatternTypes.LOGICAL_OR:
                    case (Int32)ePatternTypes.LOGICAL_XOR:
                    case (Int32)ePatternTypes.LEFTSHIFT:
                    case (Int32)ePatternTypes.RIGHTSHIFT:
                    case (Int32)ePatternTypes.LOGICAL_NOT:
                        return;
                    default:
                        strMessage = xmlResourceManager.GetMLString(
                            "INVALID_INSTRUCTION_3",
                            "invalid instruction");
                        ThrowNewError((Int32)ERROR_IDS.ERR_INVALID_INSTRUCTION, strMessage);
                        return;
                }
            }
            // Returning the token is needed because Factor begins with its own NextToken.
            PushBack();

            //If pattern is not ( then Factor function will get called.
            this.Factor(ref type);
        }

        /// <summary>
        /// This function will verify unary operator(+, -), logical NOT operator(!) and NOT operator(~).
        /// </summary>
        /// <param name="type">type of expression</param>
        private void Level1(ref ExprInfo type)
        {
            // tok is the operator candidate and otk the token that follows a unary sign.
            Int32 tok, otk;
            String strErrMsg = string.Empty;
            /**
             * In case of unary operator - the negated number is pushed in the stack.
             */
            if ((tok = NextToken()) == (Int32)ePatternTypes.MINUS)
            {
                // After '-', the next token is consumed at once: a decimal or real literal sets
                // the type tip, and a hex literal is refused as out of range.
                otk = NextToken();
                if (otk == (Int32)ePatternTypes.DECNUMBER)
                {
                    type.m_nAtribTip = (Int32)DefineConstants.ET_INTEGER;
                }
                else if (otk == (Int32)ePatternTypes.REALNUMBER)
                {
                    type.m_nAtribTip = (Int32)DefineConstants.ET_REAL;
                }
                else if (otk == (Int32)ePatternTypes.HXNUMBER) 
                {
                    strErrMsg = xmlResourceManager.GetMLString(
                                "VALUE_IS_OUT_OF_DATA_TYPE_RANG_0",
                                "value is out of data type range.");
                    ThrowNewError((Int32)ERROR_IDS.ERR_TYPE_MISMATCH, strErrMsg);
                }

                // Stacked signs such as "--" or "-+" are refused.
                if (otk == (Int32)ePatternTypes.ADD || otk == (Int32)ePatternTypes.MINUS)
                {
                    strErrMsg = xmlResourceManager.GetMLString(
                                "INVALID_UNARY_OPERATORS_0",
                                "Invalid unary operators");
                    ThrowNewError((Int32)ERROR_IDS.ERR_INVALID_INSTRUCTION, strErrMsg);
                }

                // Any negative constant is refused for UINT and E_DT_WORD targets, before the
                // value is computed.
                if (eDataType.UINT == m_pCode.m_eDataType ||
                    eDataType.E_DT_WORD == m_pCode.m_eDataType)
                {
                    strErrMsg = xmlResourceManager.GetMLString(
                                "NEGATIVE_VALUE_IS_NOT_AVAILABL_0",
                                "negative value is not available for current data type.");
                    ThrowNewError((Int32)ERROR_IDS.ERR_TYPE_MISMATCH, strErrMsg);
                }

                // The negated literal is pushed here rather than through Factor, so Factor's
                // bit-value and range steps do not run for it. Example: "-5" builds an entry with
                // m_Info -5, which is pushed once ValidateValueForDataType(m_pCode.m_eDataType,
                // -5) accepts it.
                StackEntry stackEntry = new StackEntry();
                if (otk == (Int32)ePatternTypes.DECNUMBER)
                {
                    stackEntry.m_nType = (Int32)DefineConstants.ET_INTEGER;
                }
                else if (otk == (Int32)ePatternTypes.REALNUMBER)
                {
                    stackEntry.m_nType = (Int32)DefineConstants.ET_REAL;
                }
                // GetNumValue returns the value of the number just read as otk; multiplying by -1d
                // gives the signed value that is both validated and pushed.
                stackEntry.m_Info = -1d * GetNumValue();
                if (ValidateValueForDataType(m_pCode.m_eDataType, stackEntry.m_Info) == 0)
                {
                    strErrMsg = xmlResourceManager.GetMLString(
                                "VALUE_IS_OUT_OF_DATA_TYPE_RANG_0",
                                "value is out of data type range.");
                    ThrowNewError((Int32)ERROR_IDS.ERR_TYPE_MISMATCH, strErrMsg);
                }

                // A negated constant is always treated as a word operand, and m_bIsBitValue is
                // left as it was.
                type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD;
                GenerateCode((Byte)eInstrOpCode.NULL, ref stackEntry); //Pushes the number passed in the stack by creating a stackEntry
            }
            else if (tok == (Int32)ePatternTypes.ADD)
            {
                // For unary '+', one token is peeked to refuse "++" and "+-", then pushed back so
                // Level0 reads the operand.
                otk = NextToken();
                if (otk == (Int32)ePatternTypes.ADD ||
                    otk == (Int32)ePatternTypes.MINUS)
                {
                    strErrMsg = xmlResourceManager.GetMLString(
                                "INVALID_UNARY_OPERATORS_0",
                                "Invalid unary operators");
                    ThrowNewError((Int32)ERROR_IDS.ERR_INVALID_INSTRUCTION, strErrMsg);
                }
                //Code is not generated for this statement in case of unary operator as (Level1(ref type));
                //Thus unary plus operator facility is added but not code is generated in the stack to change the value
                PushBack();
                // Level0 rather than Level1 follows '+', so a unary operator after it, as in "+!a"
                // or "+~a", is not parsed as unary and ends in Factor's default error.
                Level0(ref type);
            }
            else if (tok == (Int32)ePatternTypes.LOGICAL_NOT) //Negation : !
            {
                // '!' parses its operand first, so "!!a" nests. The operand must come back with
                // m_bOperatorLogical nonzero, otherwise ERR_TYPE_MISMATCH is reported.
                Level1(ref type);
                if (type.m_bOperatorLogical == (Int32)eNumericValues.ZERO)
                {
                    strErrMsg = xmlResourceManager.GetMLString(
                            "INVALID_OPERATION_0",
                            "Invalid Operation");
                    ThrowNewError((Int32)ERROR_IDS.ERR_TYPE_MISMATCH, strErrMsg);
                }
                // LOGICAL_NOT is emitted after the operand's code, in the postfix order used
                // throughout, and the result is then marked logical.
                GenerateCode((Byte)eInstrOpCode.LOGICAL_NOT);
                type.m_bOperatorLogical = (Int32)eNumericValues.ONE;
            }
            else if (tok == (Int32)ePatternTypes.NOT)
            {
                // '~' is refused before its operand is parsed when m_bCanUseNot is zero. Level2
                // clears that flag on its result when an operand is directly followed by '~' or
                // '('.
                if (type.m_bCanUseNot == (Int32)eNumericValues.ZERO)
                {
                    strErrMsg = xmlResourceManager.GetMLString(
                            "INVALID_OPERATION_0",
                            "Invalid Operation");
                    ThrowNewError((Int32)ERROR_IDS.ERR_TYPE_MISMATCH, strErrMsg);
                }
                Level1(ref type);
                // m_pScriptFunctionCDC is shared state: its function name is overwritten before
                // each ValidateFunction call, here with the bit-inversion name.
                m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_BIT_INVERT";
                this.ValidateFunction(m_pScriptFunctionCDC);
                // The according_to_datatype opcode for '~' is emitted after the operand's code.
                GenerateCode((Byte)eInstrOpCode.according_to_datatype);
            }
            else
            {
                // With no unary operator, the token is returned so Level0 can test it for '('.
                PushBack();
                Level0(ref type);
            }
        }

        /// <summary>
        /// This function will verify mul,mod,divide pattern.
        /// </summary>
        /// <param name="type">type of expression</param>
        private void Level2(ref ExprInfo type)
        {
            // type1 holds the accumulated left side. It starts as a fresh ExprInfo built with the
            // compiler's m_bSigned, while type is reused for each right operand that Level1
            // parses.
            ExprInfo type1 = new ExprInfo(m_bSigned);
            // prevToken is the operator read on the previous pass. Its initial MUL is not emitted,
            // because on the first pass type1 is fresh and the default branch only copies the
            // operand.
            Int32 prevToken = (Int32)ePatternTypes.MUL;
            String strErrMsg = string.Empty;
            while (true)
            {
                /**
                 * Code is generated for this statement as (Level1(ref type));
                 */
                Level1(ref type);
                // The switch keys on the left side's tip, and the right operand in type must be
                // compatible with it. Trace "a * b / c": pass 1 copies a into type1 and reads MUL;
                // pass 2 parses b, emits ARITHMETIC_MUL and reads DIV; pass 3 parses c, emits
                // ARITHMETIC_DIV, pushes back the next token and stops, giving a b MUL c DIV.
                switch (type1.m_nAtribTip)
                {
                    case (Int32)DefineConstants.ET_REAL:
                        // A real left side accepts only a real or integer right operand, so a
                        // binary literal (ET_HEX) after a real is refused.
                        if (type.m_nAtribTip != (Int32)DefineConstants.ET_REAL && type.m_nAtribTip != (Int32)DefineConstants.ET_INTEGER)
                        {
                            strErrMsg = xmlResourceManager.GetMLString(
                                    "INVALID_OPERATION_BETWEEN_INCO_0",
                                    "Invalid operation between incompatible Types");
                            ThrowNewError((Int32)ERROR_IDS.ERR_INVALID_INSTRUCTION, strErrMsg);
                        }
                        {
                            // RefreshDeviceIndexDict runs with the "WORD_R_RW" prefix for each
                            // operand pair, before the bit-device test.
                            List<string> devicePrefixToConsider = new List<string>() { "WORD_R_RW" };
                            this.RefreshDeviceIndexDict(devicePrefixToConsider, type);
                        }
                        {
                            // Arithmetic is refused when either side is a bit device.
                            if ((type.m_eDeviceType == eDeviceType.E_DEVICETYPE_BIT) || (type1.m_eDeviceType == eDeviceType.E_DEVICETYPE_BIT))
                            {
                                strErrMsg = xmlResourceManager.GetMLString(
                                    "IN_CASE_OF_BIT_DEVICE_ARITHME_0",
                                    "In case of Bit device, Arithmetic operators are invalid.");
                                ThrowNewError((Int32)ERROR_IDS.ERR_TYPE_MISMATCH, strErrMsg);
                            }
                        }

                        // Only one of these three tests can match, because prevToken is always
                        // MUL, DIV or MOD at this point.
                        if (prevToken == (Int32)ePatternTypes.MOD)
                        {
                            GenerateCode((Byte)eInstrOpCode.ARITHMETIC_MOD);
                        }
                        if (prevToken == (Int32)ePatternTypes.DIV)
                        {
                            GenerateCode((Byte)eInstrOpCode.ARITHMETIC_DIV);
                        }
                        if (prevToken == (Int32)ePatternTypes.MUL)
                        {
                            GenerateCode((Byte)eInstrOpCode.ARITHMETIC_MUL);
                        }
                        // An arithmetic result is not logical, so a comparison or "!" parsed next in
                        // this loop raises an error.
                        type.m_bOperatorLogical = (Int32)eNumericValues.ZERO;
                        break;

                    // Integer and hex left sides accept real, integer or hex right operands;
                    // unlike Level3, this level does not promote type1's tip to real.
                    case (Int32)DefineConstants.ET_INTEGER:
                    case (Int32)DefineConstants.ET_HEX:
                        if (type.m_nAtribTip != (Int32)DefineConstants.ET_REAL && type.m_nAtribTip != (Int32)DefineConstants.ET_INTEGER && type.m_nAtribTip != (Int32)DefineConstants.ET_HEX)
                        {
                            strErrMsg = xmlResourceManager.GetMLString(
                                    "INVALID_OPERATION_BETWEEN_INCO_0",
                                    "Invalid operation between incompatible Types");
                            ThrowNewError((Int32)ERROR_IDS.ERR_INVALID_INSTRUCTION, strErrMsg);
                        }
                        {
                            List<string> devicePrefixToConsider = new List<string>() { "WORD_R_RW" };
                            this.RefreshDeviceIndexDict(devicePrefixToConsider, type);
                        }

                        {
                            if ((type.m_eDeviceType == eDeviceType.E_DEVICETYPE_BIT) || (type1.m_eDeviceType == eDeviceType.E_DEVICETYPE_BIT))
                            {
                                strErrMsg = xmlResourceManager.GetMLString(
                                    "IN_CASE_OF_BIT_DEVICE_ARITHME_0",
                                    "In case of Bit device, Arithmetic operators are invalid.");
                                ThrowNewError((Int32)ERROR_IDS.ERR_TYPE_MISMATCH, strErrMsg);
                            }
                        }

                        if (prevToken == (Int32)ePatternTypes.MOD)
                        {
                            GenerateCode((Byte)eInstrOpCode.ARITHMETIC_MOD);
                        }
                        if (prevToken == (Int32)ePatternTypes.DIV)
                        {
                            GenerateCode((Byte)eInstrOpCode.ARITHMETIC_DIV);
                        }
                        if (prevToken == (Int32)ePatternTypes.MUL)
                        {
                            GenerateCode((Byte)eInstrOpCode.ARITHMETIC_MUL);
                        }
                        type.m_bOperatorLogical = (Int32)eNumericValues.ZERO;
                        break;

                    // A character left side cannot be multiplied, divided or used with modulo.
                    case (Int32)DefineConstants.ET_CHAR:
                        strErrMsg = xmlResourceManager.GetMLString(
                                    "INVALID_OPERATION_WITH_STRINGS_0",
                                    "Invalid operation with Strings");
                        ThrowNewError((Int32)ERROR_IDS.ERR_INVALID_INSTRUCTION, strErrMsg);
                        break;

                    default:
                        // Any other tip, including the fresh type1 of the first pass, takes a full
                        // copy of the parsed operand as the new left side, and no opcode is
                        // emitted.
                        type1.CopyFrom(type);
                        break;
                }
                // One token is read after each operand to decide whether the loop goes on.
                Int32 tok = NextToken();
                // A '~' or '(' right after the operand clears m_bCanUseNot on type1; the flag
                // reaches the caller's type through the final CopyFrom.
                if ((tok == (Int32)ePatternTypes.NOT) || (tok == (Int32)ePatternTypes.LEFT_PARAN))
                {
                    type1.m_bCanUseNot = (Int32)eNumericValues.ZERO;
                }
                // Any token other than '*', '/' or '%' ends this level and is returned to the
                // stream for Level3.
                if (tok != (Int32)ePatternTypes.MUL && tok != (Int32)ePatternTypes.DIV && tok != (Int32)ePatternTypes.MOD)
                {
                    PushBack();
                    break;
                }
                // The operand after the operator is peeked and pushed back. Only a device, '(', a
                // decimal, binary or real literal, '~' or OFFSETDEV may follow, so "a * -b" and "a
                // * MIN(...)" are refused.
                Int32 otk = NextToken();
                PushBack();
                if (((Int32)ePatternTypes.DEVICE != otk) &&
                    ((Int32)ePatternTypes.LEFT_PARAN != otk) &&
                    ((Int32)ePatternTypes.DECNUMBER != otk) &&
                    ((Int32)ePatternTypes.BINNUMBER != otk) &&
                    ((Int32)ePatternTypes.NOT != otk) &&
                    ((Int32)ePatternTypes.REALNUMBER != otk) &&
                    ((Int32)ePatternTypes.OFFSETDEV != otk)
                    )
                {
                    strErrMsg = xmlResourceManager.GetMLString(
                            "INVALID_OPERATION_0",
                            "Invalid Operation");
                    ThrowNewError((Int32)ERROR_IDS.ERR_TYPE_MISMATCH, strErrMsg);
                }
                // Once an operator joins the operands, the accumulated result can no longer be
                // assigned to.
                type1.m_nAtribLValue = (Int32)EXPR_ATRIB_LVALUE.RVALUE;
                prevToken = tok;
            }
            // The caller receives type1, which is the first operand's info plus the changes made
            // here, not the info of the last right operand.
            type.CopyFrom(type1);
        }

        /// <summary>
        /// This function will verify Add or Sub operator.
        /// </summary>
        /// <param name="type">type of expression</param>
        private void Level3(ref ExprInfo type)
        {
            // Same accumulate-and-emit loop as Level2, one precedence level higher, with Level2
            // parsing each operand.
            ExprInfo type1 = new ExprInfo(m_bSigned);
            Int32 prevToken = (Int32)ePatternTypes.ADD;
            String strErrMsg = string.Empty;

            while (true)
            {
                /**
                 * Code is generated for this statement as (Level2(ref type));
                 */
                Level2(ref type);
                // Trace "a - b + c": pass 1 copies a and reads '-'; pass 2 parses b and emits
                // ARITHMETIC_SUB; pass 3 parses c and emits ARITHMETIC_ADD.
                switch (type1.m_nAtribTip)
                {
                    case (Int32)DefineConstants.ET_REAL:
                        // As in Level2, a real left side refuses a binary (ET_HEX) right operand.
                        if (type.m_nAtribTip != (Int32)DefineConstants.ET_REAL && type.m_nAtribTip != (Int32)DefineConstants.ET_INTEGER)
                        {
                            strErrMsg = xmlResourceManager.GetMLString(
                                    "INVALID_OPERATION_BETWEEN_INCO_0",
                                    "Invalid operation between incompatible Types");
                            ThrowNewError((Int32)ERROR_IDS.ERR_INVALID_INSTRUCTION, strErrMsg);
                        }
                        {
                            List<string> devicePrefixToConsider = new List<string>() { "WORD_R_RW" };
                            this.RefreshDeviceIndexDict(devicePrefixToConsider, type);
                        }

                        {
                            if ((type.m_eDeviceType == eDeviceType.E_DEVICETYPE_BIT) || (type1.m_eDeviceType == eDeviceType.E_DEVICETYPE_BIT))
                            {
                                strErrMsg = xmlResourceManager.GetMLString(
                                    "IN_CASE_OF_BIT_DEVICE_ARITHME_0",
                                    "In case of Bit device, Arithmetic operators are invalid.");
                                ThrowNewError((Int32)ERROR_IDS.ERR_TYPE_MISMATCH, strErrMsg);
                            }
                        }
                        // A MEMCMP result as the operand just parsed for + or - is refused; the
                        // same test appears in each typed case.
                        if (type.m_bIsMemcmp)
                        {
                            strErrMsg = xmlResourceManager.GetMLString(
                                "CANT_USE_THIS_FUNCTION_AS_ARGU_0",
                                "Can't use this function as argument");
                            ThrowNewError((Int32)ERROR_IDS.ERR_INVALID_INSTRUCTION, strErrMsg);

                        }
                        // prevToken is ADD or MINUS here, so the else branch means subtraction.
                        if (prevToken == (Int32)ePatternTypes.ADD)
                        {
                            GenerateCode((Byte)eInstrOpCode.ARITHMETIC_ADD);
                        }
                        else
                        {
                            GenerateCode((Byte)eInstrOpCode.ARITHMETIC_SUB);
                        }
                        type.m_bOperatorLogical = (Int32)eNumericValues.ZERO;
                        break;

                    case (Int32)DefineConstants.ET_INTEGER:
                    case (Int32)DefineConstants.ET_HEX:
                        if (type.m_nAtribTip != (Int32)DefineConstants.ET_REAL && type.m_nAtribTip != (Int32)DefineConstants.ET_INTEGER && type.m_nAtribTip != (Int32)DefineConstants.ET_HEX)
                        {
                            strErrMsg = xmlResourceManager.GetMLString(
                                    "INVALID_OPERATION_BETWEEN_INCO_0",
                                    "Invalid operation between incompatible Types");
                            ThrowNewError((Int32)ERROR_IDS.ERR_INVALID_INSTRUCTION, strErrMsg);
                        }
                        {
                            List<string> devicePrefixToConsider = new List<string>() { "WORD_R_RW" };
                            this.RefreshDeviceIndexDict(devicePrefixToConsider, type);
                        }

                        {
                            if ((type.m_eDeviceType == eDeviceType.E_DEVICETYPE_BIT) || (type1.m_eDeviceType == eDeviceType.E_DEVICETYPE_BIT))
                            {
                                strErrMsg = xmlResourceManager.GetMLString(
                                    "IN_CASE_OF_BIT_DEVICE_ARITHME_0",
                                    "In case of Bit device, Arithmetic operators are invalid.");
                                ThrowNewError((Int32)ERROR_IDS.ERR_TYPE_MISMATCH, strErrMsg);
                            }
                        }
                        if (type.m_bIsMemcmp)
                        {
                            strErrMsg = xmlResourceManager.GetMLString(
                                "CANT_USE_THIS_FUNCTION_AS_ARGU_0",
                                "Can't use this function as argument");
                            ThrowNewError((Int32)ERROR_IDS.ERR_INVALID_INSTRUCTION, strErrMsg);

                        }
                        // An integer or hex left side combined with a real operand promotes the
                        // accumulated tip to real, so later operands are checked by the real
                        // rules. Example: for "i + r", type1 becomes ET_REAL, and a following
                        // binary literal would then be refused.
                        if (type.m_nAtribTip == (Int32)DefineConstants.ET_REAL)
                        {
                            type1.m_nAtribTip = (Int32)DefineConstants.ET_REAL;
                        }

                        if (prevToken == (Int32)ePatternTypes.ADD)
                        {

                            GenerateCode((Byte)eInstrOpCode.ARITHMETIC_ADD);
                        }
                        else
                        {
                            GenerateCode((Byte)eInstrOpCode.ARITHMETIC_SUB);
                        }
                        type.m_bOperatorLogical = (Int32)eNumericValues.ZERO;
                        break;

                    case (Int32)DefineConstants.ET_CHAR:
                        // Character operands may only be added to or subtracted from other
                        // character operands, and this case leaves m_bOperatorLogical as it was.
                        if (type.m_nAtribTip != (Int32)DefineConstants.ET_CHAR)
                        {
                            strErrMsg = xmlResourceManager.GetMLString(
                                    "INVALID_OPERATION_BETWEEN_INCO_0",
                                    "Invalid operation between incompatible Types");
                            ThrowNewError((Int32)ERROR_IDS.ERR_INVALID_INSTRUCTION, strErrMsg);
                        }
                        {
                            List<string> devicePrefixToConsider = new List<string>() { "WORD_R_RW" };
                            this.RefreshDeviceIndexDict(devicePrefixToConsider, type);
                        }
                        {
                            if ((type.m_eDeviceType == eDeviceType.E_DEVICETYPE_BIT) || (type1.m_eDeviceType == eDeviceType.E_DEVICETYPE_BIT))
                            {
                                strErrMsg = xmlResourceManager.GetMLString(
                                    "IN_CASE_OF_BIT_DEVICE_ARITHME_0",
                                    "In case of Bit device, Arithmetic operators are invalid.");
                                ThrowNewError((Int32)ERROR_IDS.ERR_TYPE_MISMATCH, strErrMsg);
                            }
                        }
                        if (type.m_bIsMemcmp)
                        {
                            strErrMsg = xmlResourceManager.GetMLString(
                                "CANT_USE_THIS_FUNCTION_AS_ARGU_0",
                                "Can't use this function as argument");
                            ThrowNewError((Int32)ERROR_IDS.ERR_INVALID_INSTRUCTION, strErrMsg);

                        }
                        if (prevToken == (Int32)ePatternTypes.ADD)
                        {
                            GenerateCode((Byte)eInstrOpCode.ARITHMETIC_ADD);
                        }
                        else
                        {
                            GenerateCode((Byte)eInstrOpCode.ARITHMETIC_SUB);
                        }
                        break;

                    default:
                        type1.CopyFrom(type);
                        break;
                }
                // Only '+' or '-' continues the loop; anything else is returned to the stream for
                // Level4.
                Int32 tok = NextToken();
                if (tok != (Int32)ePatternTypes.ADD && tok != (Int32)ePatternTypes.MINUS)
                {
                    PushBack();
                    break;
                }

                // Peeking the next token refuses a sign right after the operator, as in "a + -1"
                // or "a - +b"; other operands are left to Level2 and below to judge.
                Int32 otk = NextToken();
                PushBack();
                if (((Int32)ePatternTypes.ADD == otk) || ((Int32)ePatternTypes.MINUS == otk))
                {
                    strErrMsg = xmlResourceManager.GetMLString(
                            "INVALID_OPERATION_0",
                            "Invalid Operation");
                    ThrowNewError((Int32)ERROR_IDS.ERR_TYPE_MISMATCH, strErrMsg);
                }

                type1.m_nAtribLValue = (Int32)EXPR_ATRIB_LVALUE.RVALUE;
                prevToken = tok;
            }
            // As in Level2, the first operand's info, with any real promotion, is handed back.
            type.CopyFrom(type1);
        }

        /// <summary>
        /// This function will verify Left_shift or Right_shift operators.
        /// </summary>
        /// <param name="type">type of expression</param>
        private void Level4(ref ExprInfo type)
        {
            // Shift loop over Level3 operands. Here the operator is checked through
            // ValidateFunction rather than by peeking at the following token.
            ExprInfo type1 = new ExprInfo(m_bSigned);
            Int32 prevToken = (Int32)ePatternTypes.LEFTSHIFT;
            String strErrMsg = string.Empty;
            while (true)
            {
                /**
                 * Code is generated for this statement as (Level3(ref type));
                 */
                Level3(ref type);
                // Shift opcodes are emitted only when the left tip is ET_INTEGER or ET_REAL. A
                // character left side is refused, and any other tip, ET_HEX included, takes the
                // default copy branch.
                switch (type1.m_nAtribTip)
                {
                    case (Int32)DefineConstants.ET_INTEGER:
                    case (Int32)DefineConstants.ET_REAL:
                        // prevToken is LEFTSHIFT or RIGHTSHIFT here, so at most one opcode is
                        // emitted per pass.
                        if (prevToken == (Int32)ePatternTypes.LEFTSHIFT)
                        {
                            GenerateCode((Byte)eInstrOpCode.LEFTSHIFT);
                        }
                        if (prevToken == (Int32)ePatternTypes.RIGHTSHIFT)
                        {
                            GenerateCode((Byte)eInstrOpCode.RIGHTSHIFT);
                        }
                        type.m_bOperatorLogical = (Int32)eNumericValues.ZERO;
                        break;

                    case (Int32)DefineConstants.ET_CHAR:
                        strErrMsg = xmlResourceManager.GetMLString(
                                    "INVALID_OPERATION_WITH_STRINGS_0",
                                    "Invalid operation with Strings");
                        ThrowNewError((Int32)ERROR_IDS.ERR_INVALID_INSTRUCTION, strErrMsg);
                        break;

                    default:
                        type1.CopyFrom(type);
                        break;
                }

                Int32 tok = NextToken();
                if (tok != (Int32)ePatternTypes.LEFTSHIFT && tok != (Int32)ePatternTypes.RIGHTSHIFT)
                {
                    PushBack();
                    break;
                }

                // The shift direction chooses the function name set on the shared
                // m_pScriptFunctionCDC before ValidateFunction checks this operator.
                if (tok == (Int32)ePatternTypes.LEFTSHIFT)
                {
                    m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_LEFT_SHIFT";

                }
                else
                {
                    m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_RIGHT_SHIFT";
                }
                this.ValidateFunction(m_pScriptFunctionCDC);

                // Unlike the other loops, this one does not mark type1 as an rvalue after an
                // operator.
                prevToken = tok;
            }
            type.CopyFrom(type1);
        }

        /// <summary>
        /// This function will verify bit AND operator.
        /// </summary>
        /// <param name="type">type of expression</param>
        private void Level5(ref ExprInfo type)
        {
            // Binds the generic loop to Level4 operands and the BIT_AND token.
            this.Level5(ref type, new LevelCallBack(Level4), (Int32)ePatternTypes.BIT_AND);
        }

        /// <summary>
        /// This function will verify bit AND operator.
        /// </summary>
        /// <param name="type">type of expression</param>
        /// <param name="levelCallBack">instance of LevelCallBack</param>
        /// <param name="expectedVal">expected BasicPatternType</param> 
        private void Level5(ref ExprInfo type, LevelCallBack levelCallBack, Int32 expectedVal)
        {
            // The generic loop takes its operands from levelCallBack and its operator token from
            // expectedVal. The opcode emitted is always BITAND and the function name checked is
            // always FUNCTION_BIT_AND, whatever expectedVal is.
            ExprInfo type1 = new ExprInfo(m_bSigned);
            String strErrMsg = string.Empty;

            while (true)
            {
                /**
                 * Code is generated for this statement as (levelCallBack.Invoke(ref type));
                */
                levelCallBack.Invoke(ref type);
                // Any typed left side (char, real, integer or hex) joins the new right operand
                // through BITAND. The logical flag is set on type, and the final CopyFrom then
                // replaces it with type1's flag.
                switch (type1.m_nAtribTip)
                {
                    case (Int32)DefineConstants.ET_CHAR:
                    case (Int32)DefineConstants.ET_REAL:
                    case (Int32)DefineConstants.ET_INTEGER:
                    case (Int32)DefineConstants.ET_HEX:
                        GenerateCode((Byte)eInstrOpCode.BITAND);
                        type.m_bOperatorLogical = (Int32)eNumericValues.ONE;
                        break;

                    default:
                        type1.CopyFrom(type);
                        break;
                }

                // Any token other than expectedVal ends the loop and is returned to the stream.
                Int32 tok = NextToken();
                if (tok != expectedVal)
                {
                    PushBack();
                    break;
                }
                else if (expectedVal == (Int32)ePatternTypes.LOGICAL_AND)
                {
                    // The device index dictionary is locked only when expectedVal is LOGICAL_AND;
                    // through the BIT_AND wrapper this step does not run.
                    LockDeviceIndexDict(type);
                }

                // The operand after the operator is peeked: a device, '(', '!', '~', a decimal,
                // binary or real literal, or OFFSETDEV may follow, so "a & -1" is refused.
                Int32 otk = NextToken();
                PushBack();
                if (((Int32)ePatternTypes.LOGICAL_NOT != otk) &&
                    ((Int32)ePatternTypes.DEVICE != otk) &&
                    ((Int32)ePatternTypes.LEFT_PARAN != otk) &&
                    ((Int32)ePatternTypes.DECNUMBER != otk) &&
                    ((Int32)ePatternTypes.NOT != otk) &&
                    ((Int32)ePatternTypes.BINNUMBER != otk) &&
                    ((Int32)ePatternTypes.REALNUMBER != otk) &&
                    ((Int32)ePatternTypes.OFFSETDEV != otk)
                    )
                {
                    strErrMsg = xmlResourceManager.GetMLString(
                            "INVALID_OPERATION_0",
                            "Invalid operation");
                    ThrowNewError((Int32)ERROR_IDS.ERR_TYPE_MISMATCH, strErrMsg);
                }

                m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_BIT_AND";
                this.ValidateFunction(m_pScriptFunctionCDC);

                type1.m_nAtribLValue = (Int32)EXPR_ATRIB_LVALUE.RVALUE;
            }
            type.CopyFrom(type1);
        }

        /// <summary>
        /// This function will verify bit XOR operator.
        /// </summary>
        /// <param name="type">type of expression</param>
        private void Level6(ref ExprInfo type)
        {
            // XOR loop over Level5 operands; unlike the AND and OR loops, it clears
            // m_bOperatorLogical after each operator.
            ExprInfo type1 = new ExprInfo(m_bSigned);
            String strErrMsg = string.Empty;
            while (true)
            {
                /**
                 * Code is generated for this statement as (Level5(ref type));
                */
                this.Level5(ref type);
                // Each operand after the first emits BITXOR after its own code. Trace "a ^ b ^ c":
                // a is copied, then b is followed by BITXOR, then c by BITXOR.
                switch (type1.m_nAtribTip)
                {
                    case (Int32)DefineConstants.ET_CHAR:
                    case (Int32)DefineConstants.ET_REAL:
                    case (Int32)DefineConstants.ET_INTEGER:
                    case (Int32)DefineConstants.ET_HEX:
                        GenerateCode((Byte)eInstrOpCode.BITXOR);
                        type.m_bOperatorLogical = (Int32)eNumericValues.ZERO;
                        break;
                    default:
                        type1.CopyFrom(type);
                        break;
                }

                Int32 tok = NextToken();
                if (tok != (Int32)ePatternTypes.BIT_XOR)
                {
                    PushBack();
                    break;
                }

                Int32 otk = NextToken();
                PushBack();
                // This list of allowed operands has no '!' or '~', so "a ^ ~b" is refused with the
                // 'Invalid device' message.
                if (((Int32)ePatternTypes.DEVICE != otk) &&
                    ((Int32)ePatternTypes.LEFT_PARAN != otk) &&
                    ((Int32)ePatternTypes.DECNUMBER != otk) &&
                    ((Int32)ePatternTypes.REALNUMBER != otk) &&
                    ((Int32)ePatternTypes.BINNUMBER != otk) &&
                    ((Int32)ePatternTypes.OFFSETDEV != otk) 
                    )
                {
                    strErrMsg = xmlResourceManager.GetMLString(
                            "INVALID_DEVICE_1",
                            "Invalid device");
                    ThrowNewError((Int32)ERROR_IDS.ERR_TYPE_MISMATCH, strErrMsg);
                }
                m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_BIT_XOR";
                this.ValidateFunction(m_pScriptFunctionCDC);

                type1.m_nAtribLValue = (Int32)EXPR_ATRIB_LVALUE.RVALUE;
            }
            type.CopyFrom(type1);
        }

        /// <summary>
        /// This function will verify bit OR operator.
        /// </summary>
        /// <param name="type">type of expression</param>
        private void Level7(ref ExprInfo type)
        {
            // Binds the generic loop to Level6 operands and the BIT_OR token.
            this.Level7(ref type, new LevelCallBack(Level6), (Int32)ePatternTypes.BIT_OR);
        }

        /// <summary>
        /// This function will verify bit OR operator.
        /// </summary>
        /// <param name="type">type of expression</param>
        /// <param name="levelCallBack">instance of LevelCallBack</param>
        /// <param name="expectedVal">expected BasicPatternType</param>
        private void Level7(ref ExprInfo type, LevelCallBack levelCallBack, Int32 expectedVal)
        {
            // Same shape as the generic AND loop, but with BITOR, FUNCTION_BIT_OR and the
            // LOGICAL_OR lock. No check is made on the operand after the operator, so a bad
            // operand after '|' is left for Level6 and below to report.
            ExprInfo type1 = new ExprInfo(m_bSigned);
            String strErrMsg = string.Empty;
            while (true)
            {
                /**
                 * Code is generated for this statement as (levelCallBack.Invoke(ref type));
                */
                levelCallBack.Invoke(ref type);
                switch (type1.m_nAtribTip)
                {
                    case (Int32)DefineConstants.ET_CHAR:
                    case (Int32)DefineConstants.ET_REAL:
                    case (Int32)DefineConstants.ET_INTEGER:
                    case (Int32)DefineConstants.ET_HEX:
                        GenerateCode((Byte)eInstrOpCode.BITOR);
                        type.m_bOperatorLogical = (Int32)eNumericValues.ONE;
                        break;
                    default:
                        type1.CopyFrom(type);
                        break;
                }

                Int32 tok = NextToken();
                if (tok != expectedVal)
                {
                    PushBack();
                    break;
                }
                else if (expectedVal == (Int32)ePatternTypes.LOGICAL_OR)
                {
                    // Locks only when expectedVal is LOGICAL_OR; through the BIT_OR wrapper this
                    // step does not run.
                    LockDeviceIndexDict(type);
                }

                m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_BIT_OR";
                this.ValidateFunction(m_pScriptFunctionCDC);

                type1.m_nAtribLValue = (Int32)EXPR_ATRIB_LVALUE.RVALUE;
            }
            type.CopyFrom(type1);
        }

        /// <summary>
        /// This function will verify comparison operators.
        /// </summary>
        /// <param name="type">type of expression</param>
        private void Level8(ref ExprInfo type)
        {
            // Relational loop over Level7 operands. Each pass after the first emits the compare
            // for the previous operator and then checks that both sides agree in signedness.
            ExprInfo type1 = new ExprInfo(m_bSigned);
            Int32 prevToken = (Int32)ePatternTypes.LT;
            String strErrMsg = string.Empty;
            while (true)
            {
                /**
                 * Code is generated for this statement as (Level7(ref type));
                */
                this.Level7(ref type);
                switch (type1.m_nAtribTip)
                {
                    case (Int32)DefineConstants.ET_CHAR:
                    case (Int32)DefineConstants.ET_REAL:
                    case (Int32)DefineConstants.ET_INTEGER:
                    case (Int32)DefineConstants.ET_HEX:
                        // A comparison needs a left side carrying the logical flag. Arithmetic and
                        // XOR clear that flag and AND/OR set it, but each level hands back its first
                        // operand's flag, so "(a + b) < c" passes while the "(c < d)" in
                        // "a + b + (c < d)" raises this error.
                        if (type1.m_bOperatorLogical == (Int32)eNumericValues.ZERO)
                        {
                            strErrMsg = xmlResourceManager.GetMLString(
                                    "INVALID_OPERATION_0",
                                    "Invalid operation");
                            ThrowNewError((Int32)ERROR_IDS.ERR_TYPE_MISMATCH, strErrMsg);

                        }
                        {
                            // The word device index dictionary is refreshed before the bit-device
                            // refusal, as in the arithmetic levels.
                            List<string> devicePrefixToConsider = new List<string>() { "WORD_R_RW" };
                            this.RefreshDeviceIndexDict(devicePrefixToConsider, type);
                        }

                        {
                            // A bit device on either side refuses any of <, <=, > and >=.
                            if ((type1.m_eDeviceType == eDeviceType.E_DEVICETYPE_BIT) || (type.m_eDeviceType == eDeviceType.E_DEVICETYPE_BIT))
                            {
                                strErrMsg = xmlResourceManager.GetMLString(
                                    "IN_CASE_OF_BIT_DEVICE_THESE_OP_0",
                                    "Bit device cannot be used with comparison operators (<, <=, >, =>).");
                                ThrowNewError((Int32)ERROR_IDS.ERR_TYPE_MISMATCH, strErrMsg);
                            }
                        }
                        
                        String strMessage = String.Empty;
                        switch (prevToken)
                        {
                            // LT and LE each emit a compare followed by LOGICAL_NOT, while GT and
                            // GE emit the compare alone. The signed variants are chosen from the
                            // right operand's m_bSigned.
                            case (Int32)ePatternTypes.LT:
                                // Example: with type.m_bSigned equal to 1, "a < b" gives a b
                                // COMPARE_SIGN_BELOW LOGICAL_NOT; with 0 it gives a b
                                // COMPARE_BELOW LOGICAL_NOT.
                                if (type.m_bSigned == (Int32)eNumericValues.ONE)
                                {
                                    GenerateCode((Byte)eInstrOpCode.COMPARE_SIGN_BELOW);
                                }
                                else
                                {
                                    GenerateCode((Byte)eInstrOpCode.COMPARE_BELOW);
                                }
                                GenerateCode((Byte)eInstrOpCode.LOGICAL_NOT);
                                type.m_bOperatorLogical = (Int32)eNumericValues.ONE;

                                // The signed/unsigned check runs after the opcodes are generated
                                // and compares the left side's m_bSigned with the right operand's.
                                if (type1.m_bSigned != type.m_bSigned)
                                {
                                    strMessage = xmlResourceManager.GetMLString(
                                        "SIGNED_UNSIGNED_OPERATION_0",
                                        "Signed/Unsigned operation");
                                    ThrowNewError((Int32)ERROR_IDS.ERR_SIGNED_PERATION, strMessage);
                                }
                                break;

                            case (Int32)ePatternTypes.GT:
                                if (type.m_bSigned == (Int32)eNumericValues.ONE)
                                {
                                    GenerateCode((Byte)eInstrOpCode.COMPARE_SIGN_ABOVE);
                                }
                                else
                                {
                                    GenerateCode((Byte)eInstrOpCode.COMPARE_ABOVE);
                                }
                                type.m_bOperatorLogical = (Int32)eNumericValues.ONE;

                                if (type1.m_bSigned != type.m_bSigned)
                                {
                                    strMessage = xmlResourceManager.GetMLString(
                                        "SIGNED_UNSIGNED_OPERATION_0",
                                        "Signed/Unsigned operation");
                                    ThrowNewError((Int32)ERROR_IDS.ERR_SIGNED_PERATION, strMessage);
                                }
                                break;

                            case (Int32)ePatternTypes.GE:
                                if (type.m_bSigned == (Int32)eNumericValues.ONE)
                                {
                                    GenerateCode((Byte)eInstrOpCode.COMPARE_SIGN_BELOW);
                                }
                                else
                                {
                                    GenerateCode((Byte)eInstrOpCode.COMPARE_BELOW);
                                }
                                type.m_bOperatorLogical = (Int32)eNumericValues.ONE;

                                if (type1.m_bSigned != type.m_bSigned)
                                {
                                    strMessage = xmlResourceManager.GetMLString(
                                        "SIGNED_UNSIGNED_OPERATION_0",
                                        "Signed/Unsigned operation");
                                    ThrowNewError((Int32)ERROR_IDS.ERR_SIGNED_PERATION, strMessage);
                                }
                                break;

                            case (Int32)ePatternTypes.LE:
                                if (type.m_bSigned == (Int32)eNumericValues.ONE)
                                {
                                    GenerateCode((Byte)eInstrOpCode.COMPARE_SIGN_ABOVE);
                                }
                                else
                                {
                                    GenerateCode((Byte)eInstrOpCode.COMPARE_ABOVE);
                                }
                                GenerateCode((Byte)eInstrOpCode.LOGICAL_NOT);
                                type.m_bOperatorLogical = (Int32)eNumericValues.ONE;

                                if (type1.m_bSigned != type.m_bSigned)
                                {
                                    strMessage = xmlResourceManager.GetMLString(
                                        "SIGNED_UNSIGNED_OPERATION_0",
                                        "Signed/Unsigned operation");
                                    ThrowNewError((Int32)ERROR_IDS.ERR_SIGNED_PERATION, strMessage);
                                }
                                break;
                        }
                        break;

                    default:
                        type1.CopyFrom(type);
                        break;
                }

                Int32 tok = NextToken();
                if (tok != (Int32)ePatternTypes.LT && tok != (Int32)ePatternTypes.GT && tok != (Int32)ePatternTypes.LE && tok != (Int32)ePatternTypes.GE)
                {
                    PushBack();
                    break;
                }

                // Relational operators are counted in m_nOperatorCountInCond only while
                // m_nBracketCountInCond is positive; Level0 lowers that value for each '(' it
                // enters.
                if (type.m_nBracketCountInCond > 0)
                {
                    type.m_nOperatorCountInCond++;
                }

                // After a comparison operator, the accumulated result is an rvalue.
                type1.m_nAtribLValue = (Int32)EXPR_ATRIB_LVALUE.RVALUE;
                prevToken = tok;
            }

            // The count is copied into type1 first because the following CopyFrom would otherwise
            // replace the count on type with type1's older value.
            type1.m_nOperatorCountInCond = type.m_nOperatorCountInCond;
            type.CopyFrom(type1);
        }

        /// <summary>
        /// This function will verify equality operators.
        /// </summary>
        /// <param name="type">type of expression</param>
        private void Level9(ref ExprInfo type)
        {
            // Equality loop over Level8 operands and the outermost level in this part of the
            // parser.
            ExprInfo type1 = new ExprInfo(m_bSigned);
            Int32 prevToken = (Int32)ePatternTypes.NE; ;
            String strErrMsg = string.Empty;
            while (true)
            {
                /**
                 * Code is generated for this statement as (Level8(ref type));
                */
                Level8(ref type);
                switch (type1.m_nAtribTip)
                {
                    case (Int32)DefineConstants.ET_CHAR:
                    case (Int32)DefineConstants.ET_REAL:
                    case (Int32)DefineConstants.ET_INTEGER:
                    case (Int32)DefineConstants.ET_HEX:
                        // NE emits COMPARE_NE. EQ emits the same compare followed by LOGICAL_NOT,
                        // so "a == b" gives a b COMPARE_NE LOGICAL_NOT. Both mark type as logical
                        // and then check signedness.
                        if (prevToken == (Int32)ePatternTypes.NE)
                        {
                            GenerateCode((Byte)eInstrOpCode.COMPARE_NE);
                            type.m_bOperatorLogical = (Int32)eNumericValues.ONE;
                            if (type1.m_bSigned != type.m_bSigned)
                            {
                                strErrMsg = xmlResourceManager.GetMLString(
                                    "SIGNED_UNSIGNED_OPERATION_0",
                                    "Signed/Unsigned operation");
                                ThrowNewError((Int32)ERROR_IDS.ERR_SIGNED_PERATION, strErrMsg);
                            }
                        }
                        if (prevToken == (Int32)ePatternTypes.EQ)
                        {
                            GenerateCode((Byte)eInstrOpCode.COMPARE_NE);
                            GenerateCode((Byte)eInstrOpCode.LOGICAL_NOT);
                            type.m_bOperatorLogical = (Int32)eNumericValues.ONE;
                            if (type1.m_bSigned != type.m_bSigned)
                            {
                                strErrMsg = xmlResourceManager.GetMLString(
                                    "SIGNED_UNSIGNED_OPERATION_0",
                                    "Signed/Unsigned operation");
                                ThrowNewError((Int32)ERROR_IDS.ERR_SIGNED_PERATION, strErrMsg);
                            }
                        }
                        // The accumulated result is marked as a bit value after each equality
                        // operator.
                        type1.m_bIsBitValue = (Int32)eNumericValues.ONE;
                        break;

                    default:
                        type1.CopyFrom(type);
                        break;
                }

                // Only '!=' or '==' continues the loop; anything else, such as ';' or ')', is
                // returned to the stream for the caller.
                Int32 tok = NextToken();
                if (tok != (Int32)ePatternTypes.NE && tok != (Int32)ePatternTypes.EQ)
                {
                    PushBack();
                    break;
                }

                // Unlike Level8, equality operators are counted only while m_nBracketCountInCond
                // is zero or below.
                if (type.m_nBracketCountInCond <= 0) {
                    type.m_nOperatorCountInCond++;
                }

                type1.m_nAtribLValue = (Int32)EXPR_ATRIB_LVALUE.RVALUE;
                prevToken = tok;
            }
            // The count is carried into type1 before CopyFrom for the same reason as in Level8.
            type1.m_nOperatorCountInCond = type.m_nOperatorCountInCond;
            type.CopyFrom(type1);
        }
    }
}
