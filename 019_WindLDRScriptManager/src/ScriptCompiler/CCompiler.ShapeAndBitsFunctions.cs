/*
 * Compiles into bytecode the script calls that draw a rectangle or a circle, and the calls that
 * convert between bit devices and word devices. The shape instructions read a parenthesised
 * argument list one token at a time. They range-check literal constants by position against the
 * base screen size and fixed option sets, and emit each argument, the argument count, the function
 * code and a debug record linking the source span to the emitted bytes. The bit conversion path
 * runs in a fixed order: InstrBITSConversion checks the opening parenthesis,
 * GetArgumentListForBitsConversion collects a destination and a source up to the closing
 * semicolon, ValidateArgumentsBitsConversionFunction checks their device kinds, and only after it
 * returns 1 does GenerateCodeForBitsConversionFunctions emit source and then destination code
 * ahead of the call opcode. All of these share m_pScriptFunctionCDC, whose name is set and whose
 * parameter limits and code are read along the way.
 */
namespace WindLDR.ScriptManager.ScriptCompiler
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using WindLDR.Globals.Functions;

    using WindLDR.ScriptManager;
    using WindLDR.ScriptManager.Enums;
    using WindLDR.ScriptManager.ScriptClasses;

    using ConfigurationDataBase = WindOINV3.ProjectDB.ConfigurationDataBase;
    using WindLDR.Globals.ResourceManagement;

    using global::ScriptManager.ScriptCompiler;
    using global::ScriptManager.CDC;
    using global::ScriptManager;

    public partial class CCompiler : CLexAnalyzer
    {
        /// <summary>
        /// Compiles a RECTANGLE call. Each argument is validated and emitted in source order, then
        /// the argument count is checked against the function's limits. After that the count, the
        /// call opcode and the debug record are emitted, and the stack is adjusted for a function
        /// that returns nothing.
        /// </summary>
        private void InstrRECTANGLE()
        {
            // Subtracting the keyword length from the current character position gives the source
            // offset where the RECTANGLE keyword began; this offset starts the debug span recorded
            // at the end.
            int iStartOfInstruction = (m_iChar - GetKeyWordLength(-67));

            //Begin Sequence point
            int nMarkerBegin = m_pCode.GetBinCode().Count;

            int nSCWLineStart = m_pCode.GetBinCode().Count;
            string sString = String.Empty;
            
            int _xScreenSize=0;
            int _yScreenSize=0;
            double dLineWidth = 0;

            string sMsgString = string.Empty;
            // The width and height of the screen named "Base Screen" bound the coordinate checks
            // below. For example, on an 800 by 480 screen X must be 0 to 799 and Y must be 0 to
            // 479.
            _yScreenSize = ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight("Base Screen").Height;
            _xScreenSize = ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight("Base Screen").Width;

            
            // The name is set on the shared m_pScriptFunctionCDC before ValidateFunction is called
            // on it; the minimum and maximum parameter counts checked after the loop are read from
            // the same object.
            this.m_pScriptFunctionCDC.m_sFunctionName = (string)"FUNCTION_RECTANGLE";
            this.ValidateFunction(this.m_pScriptFunctionCDC);
            // The call must open with '('; any other token is reported as an error naming the
            // expected token.
            if (NextToken() != '(')
            {
                sString = "(";
                ThrowNewError(-3, sString);
            }
            int nToken = NextToken();
            int nTotalArguments = 0;
            string sDevice;
            int _lastNegative = 0;
            // Each pass handles one argument and the separator after it. nTotalArguments is the
            // argument's zero-based position and counts devices and offset expressions as well as
            // constants, so a position check applies only when a literal sits in that slot.
            while (nToken != ')')
            {
                // A leading minus only sets a flag for the next token. The flag is applied to
                // numeric literals alone and is cleared at the end of the pass, so a minus before
                // a device has no effect.
                if (nToken == '-')
                {
                    _lastNegative = 1;
                    nToken = NextToken();
                }

                switch (nToken)
                {
                    // Token -31 is handed to InstrOFFSETDEV, which parses the expression and fills
                    // pExprInfo. A result typed as a bit device is rejected, because every
                    // argument here must be a word value.
                    case -31:
                        {
                            ExprInfo pExprInfo = new ExprInfo(m_bSigned);
                            InstrOFFSETDEV(eOffSetDevInstr.FROM_EXPRESSION, ref pExprInfo);
                            if (pExprInfo.m_eDeviceType == eDeviceType.E_DEVICETYPE_BIT)
                            {
                                sMsgString = xmlResourceManager.GetMLString("WORD_DEVICE_EXPECTED_0", "Word Device");
                                ThrowNewError(-3, sMsgString);
                            }
                        }

                        break;

                    // Token -3 is reported as an invalid variable with error code -1 instead of
                    // -3.
                    case -3:
                        sMsgString = xmlResourceManager.GetMLString("INVALID_VARIABLE_:__0", "Invalid variable : ");
                        ThrowNewError(-1, sMsgString);
                        break;

                    case -2:
                    case -5:
                        {
                            // Numeric literals: token -5 is typed as hex and -2 as integer. The
                            // value is checked against the current data type, negated if a minus
                            // preceded it, range-checked by position and then emitted as a
                            // constant.
                            StackEntry pStackEntry = new StackEntry();
                            if (-5 == nToken)
                                pStackEntry.m_nType = (int)DefineConstants.ET_HEX;
                            else if (-2 == nToken)
                                pStackEntry.m_nType = (int)DefineConstants.ET_INTEGER;

                            this.ValidateWordFunctionValueAgainstDataType(nToken);
                            if (_lastNegative != 0)
                                pStackEntry.m_Info = (-1 * this.GetNumValue());
                            else
                                pStackEntry.m_Info = this.GetNumValue();

                            // Every checked position has a lower bound of 0 or 1 or a fixed set of
                            // non-negative values, so a negated literal in positions 0 to 10 is
                            // always rejected. Positions from 11 on fall to the default case and
                            // are not checked.
                            switch (nTotalArguments)
                            {
                                case 0:
                                    // Start X must lie inside the screen width. With a width of
                                    // 800 the allowed range is 0 to 799, so 800 is rejected.
                                    if (pStackEntry.m_Info < 0 || pStackEntry.m_Info > (_xScreenSize - 1))
                                    {
                                        sMsgString = xmlResourceManager.GetMLString("THE_VALUE_OF_START_POINT_X_0", "The value of \"Start Point X\" is invalid.");
                                        ThrowNewError(-8, sMsgString);
                                    }
                                    break;

                                case 1:
                                    // Start Y is bounded by the screen height in the same way: 0
                                    // to height - 1.
                                    if (pStackEntry.m_Info < 0 || pStackEntry.m_Info > (_yScreenSize - 1))
                                    {
                                        sMsgString = xmlResourceManager.GetMLString("THE_VALUE_OF_START_POINT_Y_0", "The value of \"Start Point Y\" is invalid.");
                                        ThrowNewError(-8, sMsgString);
                                    }
                                    break;

                                case 2:
                                    // End X uses the same width bound as start X; the end point is
                                    // not compared with the start point here.
                                    if (pStackEntry.m_Info < 0 || pStackEntry.m_Info > (_xScreenSize - 1))
                                    {
                                        sMsgString = xmlResourceManager.GetMLString("THE_VALUE_OF_END_POINT_X_I_0", "The value of \"End Point X\" is invalid.");
                                        ThrowNewError(-8, sMsgString);
                                    }
                                    break;

                                case 3:
                                    if (pStackEntry.m_Info < 0 || pStackEntry.m_Info > (_yScreenSize - 1))
                                    {
                                        sMsgString = xmlResourceManager.GetMLString("THE_VALUE_OF_END_POINT_Y_I_0", "The value of \"End Point Y\" is invalid.");
                                        ThrowNewError(-8, sMsgString);
                                    }
                                    break;

                                case 4:
                                    // The width is kept in dLineWidth because the line type check
                                    // at position 5 depends on it. Only 1, 3 and 5 pass.
                                    dLineWidth = (double)pStackEntry.m_Info;
                                    if (dLineWidth != 1 && dLineWidth != 3 && dLineWidth != 5)
                                    {
                                        sMsgString = xmlResourceManager.GetMLString("THE_VALUE_OF_LINE_WIDTH_IS_0", "The value of \"Line Width\" is invalid.");
                                        ThrowNewError(-8, sMsgString);
                                    }
                                    break;

                                case 5:
                                    // Line type must be 1 to 6, and any width other than 1 allows
                                    // only type 1. Width 3 with type 2 fails the second test,
                                    // while width 1 with type 2 passes. If position 4 held a
                                    // device, dLineWidth is still 0, so only type 1 passes here.
                                    if (pStackEntry.m_Info < 1 || pStackEntry.m_Info > 6)
                                    {
                                        sMsgString = xmlResourceManager.GetMLString("THE_VALUE_OF_LINE_TYPE_IS__0", "The value of \"Line Type\" is invalid.");
                                        ThrowNewError(-8, sMsgString);
                                    }
                                    else if (dLineWidth != 1 && pStackEntry.m_Info != 1)
                                    {
                                        sMsgString = xmlResourceManager.GetMLString("THE_VALUE_OF_LINE_TYPE_IS__0", "The value of \"Line Type\" is invalid.");
                                        ThrowNewError(-8, sMsgString);
                                    }
                                    break;

                                case 6:
                                    // The fore colour accepts 0 to 247 inclusive.
                                    if (pStackEntry.m_Info < 0 || pStackEntry.m_Info > 247)
                                    {
                                        sMsgString = xmlResourceManager.GetMLString("THE_VALUE_OF_FORE_COLOR_IS_0", "The value of \"Fore Color\" is invalid.");
                                        ThrowNewError(-8, sMsgString);
                                    }
                                    break;

                                case 7:
                                    // The back colour has the same 0 to 247 range as the fore
                                    // colour.
                                    if (pStackEntry.m_Info < 0 || pStackEntry.m_Info > 247)
                                    {
                                        sMsgString = xmlResourceManager.GetMLString("THE_VALUE_OF_BACK_COLOR_IS_0", "The value of \"Back Color\" is invalid.");
                                        ThrowNewError(-8, sMsgString);
                                    }
                                    break;

                                case 8:
                                    // Pattern accepts 0, 2 to 4 and 7 to 13. The values 1, 5 and
                                    // 6, and anything above 13, are rejected.
                                    if (pStackEntry.m_Info != 0 &&
                                        pStackEntry.m_Info != 2 &&
                                        pStackEntry.m_Info != 3 &&
                                        pStackEntry.m_Info != 4 &&
                                        pStackEntry.m_Info != 7 &&
                                        pStackEntry.m_Info != 8 &&
                                        pStackEntry.m_Info != 9 &&
                                        pStackEntry.m_Info != 10 &&
                                        pStackEntry.m_Info != 11 &&
                                        pStackEntry.m_Info != 12 &&
                                        pStackEntry.m_Info != 13)
                                    {
                                        sMsgString = xmlResourceManager.GetMLString("THE_VALUE_OF_PATTERN_IS_IN_0", "The value of \"Pattern\" is invalid.");
                                        ThrowNewError(-8, sMsgString);
                                    }
                                    break;

                                case 9:
                                    // Position 9 accepts only 0, 1 or 2.
                                    if (pStackEntry.m_Info != 0 &&
                                        pStackEntry.m_Info != 1 &&
                                        pStackEntry.m_Info != 2)
                                    {
                                        sMsgString = xmlResourceManager.GetMLString("THE_VALUE_OF_CUT_OFF_SIZE_0", "The value of \"Cut off size\" is invalid.");
                                        ThrowNewError(-8, sMsgString);
                                    }
                                    break;

                                case 10:
                                    // Position 10 must be 0 to 200 and must also be no larger than
                                    // either screen dimension. On a screen 160 pixels high, 180
                                    // passes the first test but fails the second.
                                    if (pStackEntry.m_Info < 0 ||
                                        pStackEntry.m_Info > 200)
                                    {
                                        sMsgString = xmlResourceManager.GetMLString("THE_VALUE_OF_CUT_OFF_SIZE_1", "The value of \"Cut off size\" is invalid.");
                                        ThrowNewError(-8, sMsgString);
                                    }
                                    else if ((pStackEntry.m_Info > _xScreenSize) || (pStackEntry.m_Info > _yScreenSize))
                                    {
                                        sMsgString = xmlResourceManager.GetMLString("THE_VALUE_OF_CUT_OFF_SIZE_0", "The value of \"Cut off size\" is invalid.");
                                        ThrowNewError(-8, sMsgString);
                                    }
                                    break;

                                default:
                                    break;
                            }

                            // Every literal reaches this point after its position check; the
                            // constant is emitted with its sign already applied.
                            GenerateCode(0, ref pStackEntry);
                        }
                        break;


                    // Token -4 is pushed back so that ParseLValue can parse it from its start as a
                    // read device. The text from GetStrValue then has its brackets removed before
                    // the device read code is emitted. Bit devices are rejected, as in the offset
                    // case.
                    case -4:
                        DeviceInfo pDeviceNew = new DeviceInfo();
                        pDeviceNew.m_bReadWriteDevice = (byte)DefineConstants.SCRIPT_READ_DEVICE;

                        PushBack();
                        ExprInfo exprDevice = new ExprInfo(m_bSigned);
                        this.ParseLValue(ref exprDevice, eDeviceFilter.NONE);

                        sDevice = this.GetStrValue();

                        if (exprDevice.m_eDeviceType == eDeviceType.E_DEVICETYPE_BIT)
                        {
                            sMsgString = xmlResourceManager.GetMLString("WORD_DEVICE_EXPECTED_0", "Word Device");
                            ThrowNewError(-3, sMsgString);
                        }

                        RemoveDeviceBracket(ref sDevice);
                        pDeviceNew.m_sDevice = sDevice;
                        m_pCode.GenerateCode(0, 0, pDeviceNew, false);
                        break;

                    default:
                        break;
                }
                // After an argument the next token must be ',' or ')'. A comma is consumed and the
                // token after it starts the next pass. A ')' is pushed back and also ends the
                // loop, because nToken now equals ')'.
                nToken = NextToken();
                if (nToken != ',')
                {
                    if (nToken != ')')
                    {
                        sString = ",";
                        ThrowNewError(-3, sString);
                    }
                    else
                    {
                        PushBack();
                    }
                }
                else
                {
                    nToken = NextToken();
                }
                // The position advances for every argument, including token kinds that the switch
                // ignores, so later checks stay aligned with the source.
                ++nTotalArguments;
                _lastNegative = 0;
            }

            // The count must equal the minimum or the maximum exactly, and values between them
            // fail. For example, with limits of 9 and 11, a call with 10 arguments is rejected.
            if (nTotalArguments != this.m_pScriptFunctionCDC.m_nMinNoofParameters &&
                nTotalArguments != this.m_pScriptFunctionCDC.m_nMaxNoofParameters)
            {
                string _errorString = xmlResourceManager.GetMLString("NUMBER_OF_ARGUMENTS_MUST_BE_{0_0", "(Number of Arguments must be {0} or {1})");

                _errorString = string.Format(_errorString, this.m_pScriptFunctionCDC.m_nMinNoofParameters,
                    this.m_pScriptFunctionCDC.m_nMaxNoofParameters);

                this.ThrowNewError(-8, _errorString);
            }

            // After the arguments, an entry of type 2 holding the count is emitted. The stack size
            // is then set to count + 1, which matches the argument entries plus this count entry.
            StackEntry pStackEntry2 = new StackEntry();
            pStackEntry2.m_nType = 2;
            pStackEntry2.m_Info = (double)nTotalArguments;
            this.GenerateCode(0, ref pStackEntry2);
            this.m_pCode.SetNoofArgumentsOnStack((short)(nTotalArguments + 1));
            // The lexer steps back one token and reads it again; nToken is not used after this.
            this.PushBack();

            nToken = this.NextToken();

            // The function code for RECTANGLE is fixed, stored on the shared object and emitted
            // with opcode 57 after the arguments and count.
            m_pScriptFunctionCDC.m_wCode = 2820/*0xb04*/;
            m_pCode.GenerateCode(57, m_pScriptFunctionCDC.m_wCode);

            // The debug entry spans the source from the keyword start to one past the current
            // character. It must be added before the update below, because the update addresses
            // the last entry in the list and gives it the byte range from nMarkerBegin to the
            // current code size.
            AddScriptDebugCodeCDCToList(LineNo(), iStartOfInstruction, (m_iChar + 1), CodeType.eExec);

            int nMarkerEnd = m_pCode.GetBinCode().Count;
            UpdateScriptDebugCodeCDCInList((scriptDebugCodeCDCList.Count - 1), nMarkerBegin, nMarkerEnd, 0);

            // Runs last, after the call opcode, to adjust the code's stack tracking for a function
            // that returns no value.
            this.m_pCode.UpdateStackForFunctionReturningNothing();
        }



        /// <summary>
        /// Compiles a CIRCLE call with the same steps as RECTANGLE, using its own keyword id,
        /// function name, range checks and function code. Only positions 0 to 8 are range-checked
        /// here.
        /// </summary>
        private void InstrCIRCLE()
        {
            // Source offset of the CIRCLE keyword, taken as the current position minus the keyword
            // length; it starts the debug span.
            int iStartOfInstruction = (m_iChar - GetKeyWordLength(-68));

            //Begin Sequence point
            int nMarkerBegin = m_pCode.GetBinCode().Count;

            int nSCWLineStart = m_pCode.GetBinCode().Count;
            string sString = String.Empty;

            int _xScreenSize = 0;
            int _yScreenSize = 0;
            double dLineWidth = 0;

            string sMsgString = string.Empty;
            // The base screen's height and width bound the centre and axis checks below.
            _yScreenSize = ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight("Base Screen").Height;
            _xScreenSize = ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight("Base Screen").Width;

            
            // The name is set before validation; the parameter limits checked after the loop come
            // from this shared object.
            this.m_pScriptFunctionCDC.m_sFunctionName = (string)"FUNCTION_CIRCLE";
            this.ValidateFunction(this.m_pScriptFunctionCDC);
            if (NextToken() != '(')
            {
                sString = "(";
                ThrowNewError(-3, sString);
            }
            int nToken = NextToken();
            int nTotalArguments = 0;
            string sDevice;
            int _lastNegative = 0;
            // Argument loop: as in RECTANGLE, positions count every argument, and a minus flag
            // lasts for one pass only.
            while (nToken != ')')
            {
                if (nToken == '-')
                {
                    _lastNegative = 1;
                    nToken = NextToken();
                }

                switch (nToken)
                {
                    // An offset expression parsed by InstrOFFSETDEV must not be a bit device.
                    case -31:
                        {
                            ExprInfo pExprInfo = new ExprInfo(m_bSigned);
                            InstrOFFSETDEV(eOffSetDevInstr.FROM_EXPRESSION, ref pExprInfo);
                            if (pExprInfo.m_eDeviceType == eDeviceType.E_DEVICETYPE_BIT)
                            {
                                sMsgString = xmlResourceManager.GetMLString("WORD_DEVICE_EXPECTED_0", "Word Device");
                                ThrowNewError(-3, sMsgString);
                            }
                        }

                        break;

                    case -3:
                        sMsgString = xmlResourceManager.GetMLString("INVALID_VARIABLE_:__0", "Invalid variable : ");
                        ThrowNewError(-1, sMsgString);
                        break;

                    case -2:
                    case -5:
                        {
                            // Literal arguments are typed as hex for -5 and integer for -2,
                            // validated against the data type, signed, checked by position and
                            // emitted.
                            StackEntry pStackEntry = new StackEntry();
                            if (-5 == nToken)
                                pStackEntry.m_nType = (int)DefineConstants.ET_HEX;
                            else if (-2 == nToken)
                                pStackEntry.m_nType = (int)DefineConstants.ET_INTEGER;

                            this.ValidateWordFunctionValueAgainstDataType(nToken);
                            if (_lastNegative != 0)
                                pStackEntry.m_Info = (-1 * this.GetNumValue());
                            else
                                pStackEntry.m_Info = this.GetNumValue();

                            // Negated literals in positions 0 to 8 always fail these checks;
                            // positions from 9 on are not checked.
                            switch (nTotalArguments)
                            {
                                case 0:
                                    // Centre X must lie in 0 to width - 1, and centre Y in 0 to
                                    // height - 1.
                                    if (pStackEntry.m_Info < 0 || pStackEntry.m_Info > (_xScreenSize - 1))
                                    {
                                        sMsgString = xmlResourceManager.GetMLString("THE_VALUE_OF_CENTER_POINT_X_0", "The value of \"Center point X\" is invalid.");
                                        ThrowNewError(-8, sMsgString);
                                    }
                                    break;

                                case 1:
                                    if (pStackEntry.m_Info < 0 || pStackEntry.m_Info > (_yScreenSize - 1))
                                    {
                                        sMsgString = xmlResourceManager.GetMLString("THE_VALUE_OF_CENTER_POINT_Y_0", "The value of \"Center point Y\" is invalid.");
                                        ThrowNewError(-8, sMsgString);
                                    }
                                    break;

                                case 2:
                                    // The major axis limit is half of width - 1 using integer
                                    // division. A width of 800 gives 799 / 2 = 399, so 400 is
                                    // rejected.
                                    if (pStackEntry.m_Info < 0 || pStackEntry.m_Info > ((_xScreenSize - 1) / 2))
                                    {
                                        sMsgString = xmlResourceManager.GetMLString("THE_VALUE_OF_MAJOR_AXIS_IS_0", "The value of \"Major Axis\" is invalid.");
                                        ThrowNewError(-8, sMsgString);
                                    }
                                    break;

                                case 3:
                                    // The minor axis uses the height the same way: a height of 480
                                    // gives 479 / 2 = 239.
                                    if (pStackEntry.m_Info < 0 || pStackEntry.m_Info > ((_yScreenSize - 1) / 2))
                                    {
                                        sMsgString = xmlResourceManager.GetMLString("THE_VALUE_OF_MINOR_AXIS_IS_0", "The value of \"Minor Axis\" is invalid.");
                                        ThrowNewError(-8, sMsgString);
                                    }
                                    break;

                                case 4:
                                    // Line width is kept for the line type check that follows;
                                    // only 1, 3 and 5 pass.
                                    dLineWidth = (double)pStackEntry.m_Info;
                                    if (dLineWidth != 1 && dLineWidth != 3 && dLineWidth != 5)
                                    {
                                        sMsgString = xmlResourceManager.GetMLString("THE_VALUE_OF_LINE_WIDTH_IS_0", "The value of \"Line Width\" is invalid.");
                                        ThrowNewError(-8, sMsgString);
                                    }
                                    break;

                                case 5:
                                    // As in RECTANGLE, a width other than 1, including 0 left by a
                                    // device in position 4, allows only line type 1.
                                    if (pStackEntry.m_Info < 1 || pStackEntry.m_Info > 6)
                                    {
                                        sMsgString = xmlResourceManager.GetMLString("THE_VALUE_OF_LINE_TYPE_IS__0", "The value of \"Line Type\" is invalid.");
                                        ThrowNewError(-8, sMsgString);
                                    }
                                    else if (dLineWidth != 1 && pStackEntry.m_Info != 1)
                                    {
                                        sMsgString = xmlResourceManager.GetMLString("THE_VALUE_OF_LINE_TYPE_IS__0", "The value of \"Line Type\" is invalid.");
                                        ThrowNewError(-8, sMsgString);
                                    }
                                    break;

                                case 6:
                                    // The colour positions accept 0 to 247.
                                    if (pStackEntry.m_Info < 0 || pStackEntry.m_Info > 247)
                                    {
                                        sMsgString = xmlResourceManager.GetMLString("THE_VALUE_OF_FORE_COLOR_IS_0", "The value of \"Fore Color\" is invalid.");
                                        ThrowNewError(-8, sMsgString);
                                    }
                                    break;

                                case 7:
                                    if (pStackEntry.m_Info < 0 || pStackEntry.m_Info > 247)
                                    {
                                        sMsgString = xmlResourceManager.GetMLString("THE_VALUE_OF_BACK_COLOR_IS_0", "The value of \"Back Color\" is invalid.");
                                        ThrowNewError(-8, sMsgString);
                                    }
                                    break;

                                case 8:
                                    // Pattern has the same allowed set as in RECTANGLE: 0, 2 to 4
                                    // and 7 to 13.
                                    if (pStackEntry.m_Info != 0 &&
                                        pStackEntry.m_Info != 2 &&
                                        pStackEntry.m_Info != 3 &&
                                        pStackEntry.m_Info != 4 &&
                                        pStackEntry.m_Info != 7 &&
                                        pStackEntry.m_Info != 8 &&
                                        pStackEntry.m_Info != 9 &&
                                        pStackEntry.m_Info != 10 &&
                                        pStackEntry.m_Info != 11 &&
                                        pStackEntry.m_Info != 12 &&
                                        pStackEntry.m_Info != 13)
                                    {
                                        sMsgString = xmlResourceManager.GetMLString("THE_VALUE_OF_PATTERN_IS_IN_0", "The value of \"Pattern\" is invalid.");
                                        ThrowNewError(-8, sMsgString);
                                    }
                                    break;

                                default:
                                    break;
                            }

                            // The checked literal is emitted as a constant.
                            GenerateCode(0, ref pStackEntry);
                        }
                        break;


                    // A device argument is re-read as a read l-value, must be a word device, and
                    // is emitted by name with its brackets removed.
                    case -4:
                        DeviceInfo pDeviceNew = new DeviceInfo();
                        pDeviceNew.m_bReadWriteDevice = (byte)DefineConstants.SCRIPT_READ_DEVICE;

                        PushBack();
                        ExprInfo exprDevice = new ExprInfo(m_bSigned);
                        this.ParseLValue(ref exprDevice, eDeviceFilter.NONE);

                        sDevice = this.GetStrValue();

                        if (exprDevice.m_eDeviceType == eDeviceType.E_DEVICETYPE_BIT)
                        {
                            sMsgString = xmlResourceManager.GetMLString("WORD_DEVICE_EXPECTED_0", "Word Device");
                            ThrowNewError(-3, sMsgString);
                        }

                        RemoveDeviceBracket(ref sDevice);
                        pDeviceNew.m_sDevice = sDevice;
                        m_pCode.GenerateCode(0, 0, pDeviceNew, false);
                        break;

                    default:
                        break;
                }
                // A ',' or ')' must follow each argument; a ')' is pushed back and ends the loop.
                nToken = NextToken();
                if (nToken != ',')
                {
                    if (nToken != ')')
                    {
                        sString = ",";
                        ThrowNewError(-3, sString);
                    }
                    else
                    {
                        PushBack();
                    }
                }
                else
                {
                    nToken = NextToken();
                }
                ++nTotalArguments;
                _lastNegative = 0;
            }

            // The argument count must match the minimum or the maximum exactly.
            if (nTotalArguments != this.m_pScriptFunctionCDC.m_nMinNoofParameters &&
                nTotalArguments != this.m_pScriptFunctionCDC.m_nMaxNoofParameters)
            {
                string _errorString = xmlResourceManager.GetMLString("NUMBER_OF_ARGUMENTS_MUST_BE_{0_0");

                // The message is filled with the minimum and maximum counts.
                _errorString = string.Format(_errorString, this.m_pScriptFunctionCDC.m_nMinNoofParameters,
                    this.m_pScriptFunctionCDC.m_nMaxNoofParameters);

                this.ThrowNewError(-8, _errorString);
            }

            // The count entry is emitted last among the stack values, so the stack holds count + 1
            // entries.
            StackEntry pStackEntry2 = new StackEntry();
            pStackEntry2.m_nType = 2;
            pStackEntry2.m_Info = (double)nTotalArguments;
            this.GenerateCode(0, ref pStackEntry2);
            this.m_pCode.SetNoofArgumentsOnStack((short)(nTotalArguments + 1));
            this.PushBack();

            nToken = this.NextToken();

            // The fixed CIRCLE function code is emitted with opcode 58.
            m_pScriptFunctionCDC.m_wCode = 2821/*0xb05*/;
            m_pCode.GenerateCode(58, m_pScriptFunctionCDC.m_wCode);

            // The source span is recorded first, and then the last list entry gets the byte range
            // from nMarkerBegin to the current code size.
            AddScriptDebugCodeCDCToList(LineNo(), iStartOfInstruction, (m_iChar + 1), CodeType.eExec);

            int nMarkerEnd = m_pCode.GetBinCode().Count;
            UpdateScriptDebugCodeCDCInList((scriptDebugCodeCDCList.Count - 1), nMarkerBegin, nMarkerEnd, 0);

            // The stack is adjusted for a call with no return value, after all of this
            // instruction's code.
            this.m_pCode.UpdateStackForFunctionReturningNothing();
        }


        /// <summary>
        /// Compiles one of the bit conversion calls named by functionType. The stack argument count
        /// is fixed at 2 before parsing. Code is emitted only when validation returns 1: first the
        /// device code, then opcode 68 with the function code held in m_pScriptFunctionCDC.
        /// </summary>
        private void InstrBITSConversion(string functionType)
        {
            string sString = string.Empty;
            m_pScriptFunctionCDC.m_sFunctionName = functionType;

            this.ValidateFunction(this.m_pScriptFunctionCDC);

            // The call must open with '('; the argument reader starts right after it.
            if (NextToken() != '(')
            {
                sString = "(";
                ThrowNewError(-3, sString);
            }
            // Exactly two stack arguments are declared, one destination and one source, whatever
            // the argument list contains.
            this.m_pCode.SetNoofArgumentsOnStack(2);
            
            ArgumentInfo sourceDevices = new ArgumentInfo();
            ArgumentInfo destinationDevices = new ArgumentInfo();
            // The destination comes first in the argument list: the first argument parsed fills
            // destinationDevices and the next one fills sourceDevices.
            GetArgumentListForBitsConversion(ref destinationDevices, ref sourceDevices);
            
            // The validator reports its own errors and returns 1 only when both devices suit
            // functionType.
            int retValue = ValidateArgumentsBitsConversionFunction(destinationDevices, sourceDevices, functionType);
            if(1 == retValue)
            {
                // Device code is emitted before the call opcode so that it comes first in the
                // binary.
                GenerateCodeForBitsConversionFunctions(destinationDevices, sourceDevices);
                m_pCode.GenerateCode((byte)/*0x44*/68, m_pScriptFunctionCDC.m_wCode);
            }
        }


        /// <summary>
        /// Reads the argument list of a bit conversion call, from just after its '(' to the
        /// terminating ';'. The first argument fills destinationDevice and any later one fills
        /// sourceDevice. A plain device stores its text in device1, while an offset form stores its
        /// inner devices in device1 and then device2 and sets isOffset.
        /// </summary>
        private void GetArgumentListForBitsConversion(ref ArgumentInfo destinationDevice,
                                                    ref ArgumentInfo sourceDevice)
        {
            int nToken = NextToken();
            ExprInfo exprDevice = new ExprInfo(m_bSigned);
            string argumentValue;
            int argumentCount = 1;
            // The loop stops at ')' or token 0. The NextToken in the step part consumes the
            // separator after each argument, and tokens of any other kind are skipped by it.
            for (;
                nToken != ')' && nToken != 0;
                nToken = NextToken()
                )
            {
                #region Offset Starts
                // Token -31 opens an offset form, which must be followed directly by '('.
                if (nToken == -31)
                {
                    nToken = NextToken(); // To get the "(" token.

                    if (nToken != '(')
                    {
                        ThrowNewError(-3, "(");
                    }
                    // Whichever ArgumentInfo is not yet initialised claims this argument: the
                    // destination first, then the source for every later one.
                    if (false == destinationDevice.isInitialized)
                    {
                        destinationDevice.isInitialized = true;
                        destinationDevice.isOffset = true;
                    }
                    else
                    {
                        sourceDevice.isInitialized = true;
                        sourceDevice.isOffset = true;
                    }

                    // Reads the devices inside the offset parentheses. For example, (A, B) puts A
                    // in device1 and B in device2. Each device must be followed by ',' or ')', and
                    // the inner loop ends at ')'.
                    do
                    {
                        nToken = NextToken();
                        if (nToken == -4)
                        {
                            argumentValue = GetStrValue();

                            // While only the destination is initialised, the offset form belongs
                            // to the destination; otherwise it belongs to the source. device1 is
                            // filled first, and device2 takes every later device.
                            if (1 == argumentCount)
                            {
                                if ((true == destinationDevice.isInitialized) &&
                                    (false == sourceDevice.isInitialized))
                                {
                                    if (String.IsNullOrEmpty(destinationDevice.device1))
                                    {
                                        destinationDevice.device1 = argumentValue;
                                    }
                                    else
                                    {
                                        destinationDevice.device2 = argumentValue;
                                    }
                                }
                                else
                                { // Everything else.
                                    if (String.IsNullOrEmpty(sourceDevice.device1))
                                    {
                                        sourceDevice.device1 = argumentValue;
                                    }
                                    else
                                    {
                                        sourceDevice.device2 = argumentValue;
                                    }
                                }
                            }
                            
                        }

                        //Go for checking close braces
                        nToken = NextToken();
                        if (nToken != ')' && nToken != ',')
                        {
                            ThrowNewError(-3, ",");
                        }
                    }
                    while (nToken != ')');

                    // After the inner ')', the next token is either the ')' that closes the call,
                    // which ends the loop, or a separator, which continue skips because the for
                    // step reads the next token.
                    nToken = NextToken();
                    if (nToken == ')')
                    {
                        break;
                    }

                    continue;
                }
                #endregion Offset Ends
                else if (nToken == -4)
                {
                    // A plain device claims the destination if it is free, otherwise the source,
                    // and marks that argument as not offset.
                    if (false == destinationDevice.isInitialized)
                    {
                        destinationDevice.isInitialized = true;
                        destinationDevice.isOffset = false;
                    }
                    else
                    {
                        sourceDevice.isInitialized = true;
                        sourceDevice.isOffset = false;
                    }
                    
                    #region Destination and Source Devices non-offset
                    // For a plain device only device1 is filled, and only while it is empty. A
                    // further plain argument therefore leaves the stored source device unchanged.
                    if (nToken == -4)
                    {
                        argumentValue = GetStrValue();

                        if (1 == argumentCount)
                        {
                            if ((true == destinationDevice.isInitialized) &&
                                (false == sourceDevice.isInitialized))
                            {
                                if (String.IsNullOrEmpty(destinationDevice.device1))
                                {
                                    destinationDevice.device1 = argumentValue;
                                }

                            }
                            else
                            { // Everything else.
                                if (String.IsNullOrEmpty(sourceDevice.device1))
                                {
                                    sourceDevice.device1 = argumentValue;
                                }

                            }
                        }
                        
                    }
                    #endregion Destinatio and Source Devices non-offset

                    // A ')' ends the list; any other token here is dropped by the loop's step.
                    nToken = NextToken();
                    if (nToken == ')')
                    {
                        break;
                    }
                }

            }// For Total Arguments

            // Both a destination and a source must have been seen, and the last token must not be
            // -1; otherwise the expected-token message is reported.
            if (!(sourceDevice.isInitialized && destinationDevice.isInitialized) || nToken == -1) 
            {
                string _errorString = xmlResourceManager.GetMLString("NUMBER_OR_CONSTANT_OR_IDENTIFI_0", "number or constant or identifier or function or variable or ;");
                ThrowNewError(-8, _errorString);
            }

            // The statement's terminating ';' is read and checked here, after the argument list.
            nToken = NextToken(); //To check the statement ends wth ";"
            if (nToken != ';')
            {
                ThrowNewError(-3, ";");
            }
        }

        /// <summary>
        /// Checks device1 of each argument against the rules for the named conversion and returns 1
        /// on success. On failure it reports "Invalid device" through ThrowNewError and returns 0
        /// if control comes back. A functionType matching none of the three cases always fails.
        /// </summary>
        private int ValidateArgumentsBitsConversionFunction(ArgumentInfo destinationDevice,
                                                    ArgumentInfo sourceDevice, string functionType)
        {
            int retValue = 0;
            ExprInfo destinationExprInfo = new ExprInfo(m_bSigned);
            ExprInfo sourceExprInfo = new ExprInfo(m_bSigned);
            ExprInfo assignExprInfo = new ExprInfo(m_bSigned);

            // One flag carries the result through the source check and then the destination check;
            // the destination is examined only when the source passed.
            bool isSourceValidationSuccess = false;

            switch (functionType)
            {
                case "FUNCTION_BITS2BITS":
                {
                    string deviceString = sourceDevice.device1;
                    // A BITS2BITS source must contain no tab, have its brackets removed
                    // successfully, pass the device string check, be recognised by
                    // IsBitDeviceForWLR, and have a valid address.
                    if ((deviceString.IndexOf('\t') == -1) &&
                        RemoveDeviceBracket(ref deviceString) && delValidateDeviceString(deviceString)
                            && (IsBitDeviceForWLR(deviceString) != -1))//Check for Read write Bit device
                    {
                        isSourceValidationSuccess = ValidateDeviceAddress(deviceString);
                    }

                    // The destination must pass the same tab, bracket and string tests and must be
                    // a read/write bit device before its address is checked; a failure at any step
                    // clears the flag.
                    if (isSourceValidationSuccess)
                    {
                        //Destination must be a Read Write Bit Device
                        string  destinationString = destinationDevice.device1;
                        if ((destinationString.IndexOf('\t') == -1) &&
                            RemoveDeviceBracket(ref destinationString))
                        {
                            if (delValidateDeviceString(destinationString))
                            {
                                if (GlobalFunctions.CheckForReadWriteBitDevice(destinationString))
                                {
                                    isSourceValidationSuccess = ValidateDeviceAddress(destinationString);
                                }
                                else
                                {
                                    isSourceValidationSuccess = false;
                                }
                            }
                            else
                            {
                                isSourceValidationSuccess = false;
                            }
                        }
                        else
                        {
                            isSourceValidationSuccess = false;
                        }
                    }

                    if (isSourceValidationSuccess)
                    {
                        retValue = 1;
                    }
                    break;
                }
                case "FUNCTION_BITS2WORD":
                {
                    // The BITS2WORD source has the same bit device rules as the BITS2BITS source.
                    string deviceString = sourceDevice.device1;
                    if ((deviceString.IndexOf('\t') == -1) &&
                        RemoveDeviceBracket(ref deviceString)
                            && delValidateDeviceString(deviceString)
                            && (IsBitDeviceForWLR(deviceString) != -1))//Check for Read write Bit device
                    {
                        isSourceValidationSuccess = ValidateDeviceAddress(deviceString);
                    }
                    
                    if (isSourceValidationSuccess)
                    {
                        string destinationString = destinationDevice.device1;

                        // The destination must be a word device, that is, one not recognised by
                        // IsBitDeviceForWLR. Its address is validated with m_eDataType forced to
                        // E_DT_WORD, and the saved type is restored afterwards so the compiler's
                        // data type is unchanged.
                        if ((destinationString.IndexOf('\t') == -1) &&
                            RemoveDeviceBracket(ref destinationString))
                        {
                            //First make sure that is not a bit only device
                            if (-1 == IsBitDeviceForWLR(destinationString))
                            {
                                eDataType sourceType = m_eDataType;
                                if (m_eDataType != eDataType.E_DT_WORD)
                                {
                                    m_eDataType = eDataType.E_DT_WORD;
                                }
                                isSourceValidationSuccess = ValidateDeviceAddress(destinationString);
                                m_eDataType = sourceType;
                            }
                            else
                            {
                                isSourceValidationSuccess = false;
                            }
                        }
                        else if (destinationString.Contains("@"))
                        {
                            // Temporary devices containing '@' reach this branch only when the tab
                            // or bracket test failed. A zero result from ValidateTemporaryDevice
                            // fails; otherwise the earlier source success stands.
                            if (ValidateTemporaryDevice(destinationString) == 0)
                                isSourceValidationSuccess = false;
                        }
                        else
                        {
                            isSourceValidationSuccess = false;
                        }
                    }//End if(isSourceValidationSuccess)

                    if (isSourceValidationSuccess)
                    {
                        retValue = 1;
                    }
                    break;
                }
                case "FUNCTION_WORD2BITS":
                {
                    // WORD2BITS reverses the roles of BITS2WORD: the source must be a word or
                    // temporary device, and the destination a read/write bit device.
                    string deviceString = sourceDevice.device1;
                    if ((deviceString.IndexOf('\t') == -1) &&
                        RemoveDeviceBracket(ref deviceString))
                    {
                        //First make sure that is not a bit only device
                        if (-1 == IsBitDeviceForWLR(deviceString))
                        {
                            // The source address is checked as a word by temporarily setting
                            // m_eDataType and then restoring it. A source recognised as a bit
                            // device leaves the flag false.
                            eDataType sourceType = m_eDataType;
                            if (m_eDataType != eDataType.E_DT_WORD)
                            {
                                m_eDataType = eDataType.E_DT_WORD;
                            }
                            isSourceValidationSuccess = ValidateDeviceAddress(deviceString);
                            m_eDataType = sourceType;
                        }
                    }
                    else if (deviceString.Contains("@"))
                    {
                        // In this case the temporary device result sets the flag directly, both on
                        // success and on failure.
                        isSourceValidationSuccess = (ValidateTemporaryDevice(deviceString) != 0);
                    }

                    if (isSourceValidationSuccess)
                    {
                        //Destination must be a Read Write Bit Device
                        string destinationString = destinationDevice.device1;

                        // The destination goes through the same read/write bit device checks as in
                        // BITS2BITS.
                        if ((destinationString.IndexOf('\t') == -1) &&
                            RemoveDeviceBracket(ref destinationString))
                        {
                            if (delValidateDeviceString(destinationString))
                            {
                                if (GlobalFunctions.CheckForReadWriteBitDevice(destinationString))
                                {
                                    isSourceValidationSuccess = ValidateDeviceAddress(destinationString);
                                }
                                else
                                {
                                    isSourceValidationSuccess = false;
                                }
                            }
                            else
                            {
                                isSourceValidationSuccess = false;
                            }
                        }
                        else
                        {
                            isSourceValidationSuccess = false;
                        }
                    }

                    if (isSourceValidationSuccess)
                    {
                        retValue = 1;
                    }
                    break;
                }
                default:
                break;
            }

            // Any failed path, including an unknown functionType, leads to the single "Invalid
            // device" report.
            if (!isSourceValidationSuccess)
            {
                string _errorCode = xmlResourceManager.GetMLString("IDS_UserSyntaxError_051", "Invalid device");
                this.ThrowNewError(-8, _errorCode);
            }
            else
            {
                retValue = 1;
            }
            
            return retValue;
        }

        /// <summary>
        /// Emits code for the source argument and then the destination. An offset argument emits
        /// device1 and device2 with separate opcodes, and a plain argument emits device1 with
        /// opcode 64. Each is followed by the integer constant 1 emitted with opcode 53, and a
        /// plain destination adds a further constant 1 emitted with opcode 0. Source devices are
        /// flagged as read and destination devices as write.
        /// </summary>
        private void GenerateCodeForBitsConversionFunctions(ArgumentInfo destinationDevice,
                                                            ArgumentInfo sourceDevice)
        {
            DeviceInfo pDeviceNew = new DeviceInfo();

            #region Handling the Source Device(s)
            if (sourceDevice.isInitialized)
            {
                if (sourceDevice.isOffset)
                {
                    ExprInfo exprDevice = new ExprInfo(m_bSigned);

                    // For the DataCodeSender launcher, the first '[' and the first ']' are removed
                    // from each device string. For example, "[X]" becomes "X", while "[[X]]"
                    // becomes "[X]".
                    if (launcher.Equals(ScriptLauncher.DataCodeSender))
                    {
                        if (sourceDevice.device1.Contains("["))
                        {
                            sourceDevice.device1 = sourceDevice.device1.Remove(sourceDevice.device1.IndexOf('['), 1);
                        }
                        if (sourceDevice.device1.Contains("]"))
                        {
                            sourceDevice.device1 = sourceDevice.device1.Remove(sourceDevice.device1.IndexOf(']'), 1);
                        }
                        if (sourceDevice.device2.Contains("["))
                        {
                            sourceDevice.device2 = sourceDevice.device2.Remove(sourceDevice.device2.IndexOf('['), 1);
                        }
                        if (sourceDevice.device2.Contains("]"))
                        {
                            sourceDevice.device2 = sourceDevice.device2.Remove(sourceDevice.device2.IndexOf(']'), 1);
                        }
                    }

                    exprDevice.m_OffsetDevFuncDevices.Add(sourceDevice.device2);
                    exprDevice.m_OffsetDevFuncDevices.Add(sourceDevice.device1);
                    exprDevice.m_nAtribLValue = (int)AttributeType.eWriteAttr;

                    // device1 is emitted with opcode 35 and device2 with opcode 37, both as read
                    // devices with a count of 1; the shared pDeviceNew is refilled before each
                    // call.
                    pDeviceNew.m_sDevice = sourceDevice.device1;
                    pDeviceNew.m_bReadWriteDevice = (byte)DefineConstants.SCRIPT_READ_DEVICE;
                    pDeviceNew.m_uiDeviceCount = 1;
                    m_pCode.GenerateCode((byte)35, 0, pDeviceNew, false);

                    pDeviceNew.m_sDevice = sourceDevice.device2;
                    pDeviceNew.m_bReadWriteDevice = (byte)DefineConstants.SCRIPT_READ_DEVICE;
                    pDeviceNew.m_uiDeviceCount = 1;
                    m_pCode.GenerateCode(
                            (byte)37, 0, pDeviceNew,
                            false);

                    // The integer constant 1 follows the source devices.
                    StackEntry pStackEntry = new StackEntry();
                    pStackEntry.m_nType = (int)DefineConstants.ET_INTEGER;
                    pStackEntry.m_Info = 1;
                    GenerateCode((byte)53, ref pStackEntry);
                }//Handling Source Offset Devices
                
                else if (!String.IsNullOrEmpty(sourceDevice.device1))
                {
                    ExprInfo exprDevice = new ExprInfo(m_bSigned);

                    // A plain source is emitted only when device1 is non-empty, and its brackets
                    // are handled as in the offset case.
                    if (launcher.Equals(ScriptLauncher.DataCodeSender))
                    {
                        if (sourceDevice.device1.Contains("["))
                        {
                            sourceDevice.device1 = sourceDevice.device1.Remove(sourceDevice.device1.IndexOf('['), 1);
                        }
                        if (sourceDevice.device1.Contains("]"))
                        {
                            sourceDevice.device1 = sourceDevice.device1.Remove(sourceDevice.device1.IndexOf(']'), 1);
                        }
                    }

                    // A plain source emits device1 once with opcode 64 as a read device, followed
                    // by the constant 1.
                    pDeviceNew.m_sDevice = sourceDevice.device1;
                    pDeviceNew.m_bReadWriteDevice = (byte)DefineConstants.SCRIPT_READ_DEVICE;
                    pDeviceNew.m_uiDeviceCount = 1;
                    m_pCode.GenerateCode((byte)64, 0, pDeviceNew, false);

                    StackEntry pStackEntry = new StackEntry();
                    pStackEntry.m_nType = (int)DefineConstants.ET_INTEGER;
                    pStackEntry.m_Info = 1;
                    GenerateCode((byte)53, ref pStackEntry);
                }
                
            }
            #endregion

            // The destination is handled after the source, so its code follows the source code in
            // the binary.
            if (destinationDevice.isInitialized)
            {
                if (destinationDevice.isOffset)
                {
                    ExprInfo exprDevice = new ExprInfo(m_bSigned);

                    // The destination device strings get the same bracket removal under
                    // DataCodeSender as the source strings.
                    if (launcher.Equals(ScriptLauncher.DataCodeSender))
                    {
                        if (destinationDevice.device1.Contains("["))
                        {
                            destinationDevice.device1 = destinationDevice.device1.Remove(destinationDevice.device1.IndexOf('['), 1);
                        }
                        if (destinationDevice.device1.Contains("]"))
                        {
                            destinationDevice.device1 = destinationDevice.device1.Remove(destinationDevice.device1.IndexOf(']'), 1);
                        }
                        if (destinationDevice.device2.Contains("["))
                        {
                            destinationDevice.device2 = destinationDevice.device2.Remove(destinationDevice.device2.IndexOf('['), 1);
                        }
                        if (destinationDevice.device2.Contains("]"))
                        {
                            destinationDevice.device2 = destinationDevice.device2.Remove(destinationDevice.device2.IndexOf(']'), 1);
                        }
                    }

                    exprDevice.m_OffsetDevFuncDevices.Add(destinationDevice.device2);
                    exprDevice.m_OffsetDevFuncDevices.Add(destinationDevice.device1);
                    exprDevice.m_nAtribLValue = (int)AttributeType.eWriteAttr; //To set the WRITE

                    // An offset destination uses opcode 36 for device1, then opcode 37 for device2
                    // as the source does, but both are flagged as write devices.
                    pDeviceNew.m_sDevice = destinationDevice.device1;
                    pDeviceNew.m_uiDeviceCount = 1;
                    pDeviceNew.m_bReadWriteDevice = (byte)DefineConstants.SCRIPT_WRITE_DEVICE;
                    m_pCode.GenerateCode(
                            (byte)36, 0,
                            pDeviceNew, false);

                    pDeviceNew.m_sDevice = destinationDevice.device2;
                    pDeviceNew.m_bReadWriteDevice = (byte)DefineConstants.SCRIPT_WRITE_DEVICE;
                    pDeviceNew.m_uiDeviceCount = 1;
                    m_pCode.GenerateCode(
                            (byte)37, 0,
                            pDeviceNew, false);

                    // The constant 1 closes the offset destination sequence, as it does for the
                    // source.
                    StackEntry pStackEntry = new StackEntry();
                    pStackEntry.m_nType = (int)DefineConstants.ET_INTEGER;
                    pStackEntry.m_Info = 1;
                    GenerateCode((byte)53, ref pStackEntry);
                }
                else //For non-offset
                {
                    if (!String.IsNullOrEmpty(destinationDevice.device1))
                    {
                        ExprInfo exprDevice = new ExprInfo(m_bSigned);
                    }

                    // A plain destination is emitted whether or not device1 is empty, unlike the
                    // plain source.
                    if (launcher.Equals(ScriptLauncher.DataCodeSender))
                    {
                        if (destinationDevice.device1.Contains("["))
                        {
                            destinationDevice.device1 = destinationDevice.device1.Remove(destinationDevice.device1.IndexOf('['), 1);
                        }
                        if (destinationDevice.device1.Contains("]"))
                        {
                            destinationDevice.device1 = destinationDevice.device1.Remove(destinationDevice.device1.IndexOf(']'), 1);
                        }
                    }

                    pDeviceNew.m_sDevice = destinationDevice.device1;
                    pDeviceNew.m_uiDeviceCount = 1;
                    pDeviceNew.m_bReadWriteDevice = (byte)DefineConstants.SCRIPT_WRITE_DEVICE;

                    // Opcode 64 is shared with the plain source; this emission differs only in the
                    // write flag.
                    m_pCode.GenerateCode((byte)64, 0, pDeviceNew, false);

                    StackEntry pStackEntry = new StackEntry();
                    pStackEntry.m_nType = (int)DefineConstants.ET_INTEGER;
                    pStackEntry.m_Info = 1;
                    GenerateCode((byte)53, ref pStackEntry);
                    
                    // A second constant 1, emitted with opcode 0 instead of 53, ends the plain
                    // destination sequence.
                    pStackEntry = new StackEntry();
                    pStackEntry.m_nType = (int)DefineConstants.ET_INTEGER;
                    pStackEntry.m_Info = 1;
                    GenerateCode((byte)0, ref pStackEntry);
                }
            }

        }
    }
}
