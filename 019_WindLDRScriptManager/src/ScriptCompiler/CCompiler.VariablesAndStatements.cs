/*
 * Parses the logical AND and OR levels of script expressions, whole expressions, operands on
 * either side of an assignment, and assignment statements, emitting code bytes through
 * GenerateCode and m_pCode as it goes. Statement picks a left-side parser, requires '=', then runs
 * Expr, which calls Level11, which calls Level10, which calls Level9 for each operand. The operand
 * parsers share one pattern: read an identifier, look it up with RetreaveSymbol, check its class,
 * and for device symbols strip brackets, validate the address through one of several validators
 * and record it in deviceIndex with AddToDeviceIndexDict. Apart from their early returns, the
 * operand parsers finish by reporting STACK_SIZE_OVERFLOW once m_pCode's stack holds more than 16
 * entries. Errors go through ThrowNewError with localized text from xmlResourceManager, and many
 * device errors are suppressed while CompileWithoutError is set.
 */
using System;
using System.Collections.Generic;
using WindLDR.Globals.Functions;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using WindLDR.ScriptManager.Enums;
using Common.Defines;

namespace WindLDR.ScriptManager.ScriptCompiler
{
    public partial class CCompiler : CLexAnalyzer
    {
        #region SupportFunction

        /// <summary>
        /// LOGICAL_AND  is handled over here
        /// </summary>
        private void Level10(ref ExprInfo type)
        {
            // With isLogicalAsBit set, && is handed to Level5, with Level9 as the lower level and
            // tkLOGICAL_AND as the operator, and none of the CODELOGIC bytes below are emitted.
            if (isLogicalAsBit)
            {
                Level5(ref type, Level9, LEX.tkLOGICAL_AND);
                return;
            }

            // t2 collects the result's attributes across the loop; on the first pass it still
            // holds whatever the ExprInfo constructor gave it, built with the current m_bSigned.
            ExprInfo t2 = new ExprInfo(this.m_bSigned);

            do
            {
                // Each pass parses one operand at the next higher precedence into type,
                // overwriting what the previous pass left there.
                Level9(ref type);

                // The switch tests t2, which holds the attributes saved from an earlier operand,
                // not the one just parsed. For a saved BIT, logical, MOD or RTC type it emits two
                // CODELOGIC bytes and CODEPUSHC_1 and flags type as logical; for any other saved
                // type it copies the new operand into t2.
                switch (t2.m_nAtribTip)
                {
                    case EXPR_ATRIB_TIP.BIT:
                    case EXPR_ATRIB_TIP.LGC_EXPR:
                    case EXPR_ATRIB_TIP.MOD_EXPR:
                    case EXPR_ATRIB_TIP.RTC_EXPR:
                        {
                            GenerateCode((byte)ASC_CODES.CODELOGIC);
                            GenerateCode((byte)ASC_CODES.CODELOGIC);
                            GenerateCode((byte)ASC_CODES.CODEPUSHC_1);
                            
                            type.m_bOperatorLogical = 1;
                            break;
                        }

                    default:
                        {
                            t2.CopyFrom(type);
                            break;
                        }
                }

                // One token of lookahead: anything but && is pushed back so the caller reads it,
                // which ends the chain.
                int nOp14 = NextToken();

                if (nOp14 != LEX.tkLOGICAL_AND)
                {
                    PushBack();
                    break;
                }
                else
                {
                    // The operand before && has its devices recorded through LockDeviceIndexDict
                    // before the next operand is parsed, and two CODELOGIC bytes mark the
                    // operator.
                    LockDeviceIndexDict(type);

                    GenerateCode((byte) ASC_CODES.CODELOGIC);
                    GenerateCode((byte) ASC_CODES.CODELOGIC);
                }

                // After an && the result cannot be assigned to, so t2 is marked RVALUE; the break
                // above skips this for the final operand.
                t2.m_nAtribLValue = EXPR_ATRIB_LVALUE.RVALUE;
            } while (true);

            // For "a && b" with a word-typed a, pass one copies a into t2, the && marks t2 RVALUE,
            // and pass two copies b over it through CopyFrom, so the caller gets b's attributes
            // back in type.
            type.CopyFrom(t2);
        }


        /// <summary>
        /// LOGICAL_OR is handled over here
        /// </summary>
        private void Level11(ref ExprInfo type)
        {
            // With isLogicalAsBit set, || goes to Level7 with Level10 as the lower level, skipping
            // the CODELOGIC emission below.
            if (isLogicalAsBit)
            {
                Level7(ref type, Level10, LEX.tkLOGICAL_OR);
                return;
            }


            // Same scheme as Level10, one level up: t2 keeps the attributes of an earlier operand
            // across passes.
            ExprInfo t2 = new ExprInfo(this.m_bSigned);
            do
            {
                Level10(ref type);

                // Unlike Level10, LGC_EXPR is not in this list, so a saved logical-expression type
                // is copied like a plain one; the emitted constant is CODEPUSHC_2 rather than
                // CODEPUSHC_1.
                switch (t2.m_nAtribTip)
                {
                    case EXPR_ATRIB_TIP.BIT:
                    case EXPR_ATRIB_TIP.RTC_EXPR:
                    case EXPR_ATRIB_TIP.MOD_EXPR:
                        {
                            GenerateCode((byte)ASC_CODES.CODELOGIC);
                            GenerateCode((byte)ASC_CODES.CODELOGIC);
                            GenerateCode((byte)ASC_CODES.CODEPUSHC_2);
                            type.m_bOperatorLogical = 1;
                            break;
                        }

                    default:
                        {
                            t2.CopyFrom(type);
                            break;
                        }
                }

                // Lookahead for another ||; any other token is pushed back and ends the loop.
                int nOp15 = NextToken();

                if (nOp15 != LEX.tkLOGICAL_OR)
                {
                    PushBack();
                    break;
                }
                else
                {
                    // Devices of the operand before || are recorded before parsing continues, then
                    // two CODELOGIC bytes mark the operator.
                    LockDeviceIndexDict(type);

                    GenerateCode((byte)ASC_CODES.CODELOGIC);
                    GenerateCode((byte)ASC_CODES.CODELOGIC);

                }
                // Once an || has been consumed the combined value is an RVALUE; the final operand
                // leaves through the break and skips this.
                t2.m_nAtribLValue = EXPR_ATRIB_LVALUE.RVALUE;
            } while (true);

            // type receives t2, so the caller sees the attributes kept by the last pass of the
            // loop.
            type.CopyFrom(t2);
        } //Level11()
        #endregion

        #region Common Function

        /// <summary>
        /// Parses a whole expression by calling Level11 until the next token is ')', ';' or 0,
        /// leaving that token unread for the caller, then locks the devices of the result.
        /// </summary>
        private void Expr(ref ExprInfo type)
        {
            int nOp;

            // The token is peeked and pushed back each time, so a stray token that is none of the
            // three stops nothing and Level11 runs again from it.
            do
            {
                Level11(ref type);

                nOp = NextToken();
                PushBack();
            } while ((nOp != ')') && (nOp != ';') && (0 != nOp));

            // The final result's devices are recorded, as Level10 and Level11 do for each operand
            // before an operator.
            LockDeviceIndexDict(type);
            // Each Expr call adds exactly one to m_nBracketCountInCond.
            type.m_nBracketCountInCond++;
        }


        /// <summary>
        /// Parses one operand: an identifier that must name a declared symbol of class ICONST,
        /// UCONST, VAR, LCONST or VELLEDEX_DEVICE, setting type from the symbol and emitting push
        /// code for LCONST values and for accepted device names.
        /// </summary>
        private void ParseVariable(ref ExprInfo type)
        {
            string strBuf = string.Empty;
            CDeviceInfoCDC objStackDB;

            // The operand must start with an identifier; otherwise TYPE_EXPECTED is reported with
            // the word "identifier".
            if (NextToken() != LEX.tkIDENTIFIER)
            {
                strBuf = xmlResourceManager.GetMLString("IDENTIFIER_0", "identifier");
                ThrowNewError(CMP_ERRORS.TYPE_EXPECTED, strBuf);
            }

            // GetStrValue returns the text of the identifier just read, and the symbol lookup
            // takes it by ref.
            string sName = GetStrValue();

            Symbol pSymbol = null;
            // A name with no symbol is reported as UNDECLARED_VARIABLE, with the name appended to
            // the message.
            if (!RetreaveSymbol(ref sName, ref pSymbol))
            {
                strBuf = xmlResourceManager.GetMLString("UNDECLARED_VARIABLE:_0", "Undeclared variable:") + sName;
                ThrowNewError(CMP_ERRORS.UNDECLARED_VARIABLE, strBuf);
            }


            // This list accepts LCONST but not CONST, whereas the ParseLValue variants accept
            // CONST but not LCONST.
            if ((pSymbol.m_nClass != CPR_CLASS.CPR_ICONST) &&
                (pSymbol.m_nClass != CPR_CLASS.CPR_UCONST) &&
                (pSymbol.m_nClass != CPR_CLASS.CPR_VAR) &&
                (pSymbol.m_nClass != CPR_CLASS.CPR_LCONST) &&
                (pSymbol.m_nClass != CPR_CLASS.CPR_VELLEDEX_DEVICE))
            {
                strBuf = xmlResourceManager.GetMLString("INVALID_VARIABLE_:__0", "Invalid variable : ") + sName;
                ThrowNewError(CMP_ERRORS.INVALID_VARIABLE, strBuf);
            }

            type.m_nAtribTip = pSymbol.m_nType;
            // An LCONST pushes its type and value as a one-byte StackEntry; Convert.ToByte throws
            // OverflowException for a number below 0 or above 255.
            if (CPR_CLASS.CPR_LCONST == pSymbol.m_nClass)
            {
                type.m_nAtribLValue = EXPR_ATRIB_LVALUE.RVALUE;

                StackEntry pEntry = new StackEntry();
                pEntry.m_nType = Convert.ToByte(pSymbol.m_nType);
                pEntry.m_Info = Convert.ToByte(pSymbol.m_Val);
                GenerateCode((byte)ASC_CODES.CODEPUSHDATA, ref pEntry);
            }

            type.m_nAtribLValue = EXPR_ATRIB_LVALUE.LVALUE;

            // Device symbols are resolved by name shape: a bracketed name, a name containing '@',
            // or anything else, which is an invalid identifier.
            if (CPR_CLASS.CPR_VELLEDEX_DEVICE == pSymbol.m_nClass)
            {
                string deviceString = sName;
                objStackDB = new CDeviceInfoCDC();
                objStackDB.m_sDeviceString = deviceString;


                #region Device Name Validation

                // A tab anywhere in the device name is rejected before any further parsing.
                if (-1 != deviceString.IndexOf('\t'))
                {
                    strBuf = xmlResourceManager.GetMLString("INVALID_DEVICE_1", "Invalid device");
                    ThrowNewError(CMP_ERRORS.INVALID_DEVICE, strBuf);
                }

                // RemoveDeviceBracket strips the brackets in place; when it returns true the inner
                // text is checked with filter ALL, and the validator may rewrite deviceString
                // through its out argument and set the device type in type.
                if (RemoveDeviceBracket(ref deviceString))
                {
                    bool bValidated = false;


                    ValidateDeviceAddressForWNVScript(deviceString, ref bValidated, ref type, eDeviceFilter.ALL, out deviceString);

                    // Only a validated device emits a CODEPUSHDATA marked read-write; under
                    // CompileWithoutError an unvalidated one emits nothing, yet the device is
                    // still added to deviceIndex with filter ALL in both cases.
                    if (bValidated)
                    {
                        DeviceInfo pDevInfo = new DeviceInfo();
                        pDevInfo.m_sDevice = deviceString;
                        pDevInfo.m_bReadWriteDevice = (byte)DefineConstants.SCRIPT_READ_WRITE_DEVICE;
                        //write device names and properties in m_pCodeTable
                        m_pCode.GenerateCode((byte)ASC_CODES.CODEPUSHDATA, 0, pDevInfo, false);
                    }
                    else if (!CompileWithoutError)
                    {
                        strBuf = xmlResourceManager.GetMLString("INVALID_DEVICE_1", "Invalid device");
                        ThrowNewError(CMP_ERRORS.INVALID_DEVICE, strBuf);
                    }

                    //Add Device names & properties in  HashMap adDevIndex
                    AddToDeviceIndexDict(deviceIndex, new List<string> { eFILTER_TYPE.ALL.ToString() }, type);
                }
                else
                    if (deviceString.Contains("@"))
                    {
                        // Names with '@' are temporary devices, and a valid one is always given
                        // the word device type.
                        objStackDB = new CDeviceInfoCDC();
                        objStackDB.m_sDeviceString = deviceString;
                        // A leading '@' allows one extra form, checked first below.
                        if (deviceString.IndexOf('@', 0) == 0)
                        {
                            // A bare "@" is accepted without ValidateTemporaryDevice only when
                            // calledFunction is not None and the launcher is WNV; it is pushed
                            // under the symbol's name as a word device.
                            if (calledFunction != WindOINV3.CDC.CalledFunction.None && deviceString.Equals("@") && launcher.Equals(ScriptLauncher.WNV))
                            {
                                type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD;
                                DeviceInfo pTempDeviceInfo = new DeviceInfo();
                                pTempDeviceInfo.m_sDevice = sName;
                                m_pCode.GenerateCode((byte)ASC_CODES.CODEPUSHDATA, 0, pTempDeviceInfo, false);

                            }
                            else                           
                                if (ValidateTemporaryDevice(deviceString) == 0)
                                {
                                    strBuf = xmlResourceManager.GetMLString("INVALID_TEMPORARY_DEVICE_0", "Invalid Temporary Device");
                                    ThrowNewError(CMP_ERRORS.INVALID_DEVICE, strBuf);
                                } else
                                    {
                                        // A valid temporary device starting with '@' is typed as a
                                        // word and pushed with CODEPUSHDATA under the symbol's
                                        // name.
                                        type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD;
                                        DeviceInfo pDevInfo = new DeviceInfo();
                                        pDevInfo.m_sDevice = sName;
                                        m_pCode.GenerateCode((byte)ASC_CODES.CODEPUSHDATA, 0, pDevInfo, false);
                                    }
                        }
                        else 
                            if (ValidateTemporaryDevice(deviceString) == 0)
                        {
                            // When '@' is not the first character, ValidateTemporaryDevice still
                            // decides validity, but this branch only sets the type and emits no
                            // push.
                            strBuf = xmlResourceManager.GetMLString("INVALID_TEMPORARY_DEVICE_0", "Invalid Temporary Device");
                            ThrowNewError(CMP_ERRORS.INVALID_DEVICE, strBuf);
                        }
                        else 
                            {
                                type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD;
                                DeviceInfo pDevInfo = new DeviceInfo();
                                pDevInfo.m_sDevice = sName;
                            }
                     } else
                        {
                            // A device symbol with neither brackets nor '@' is reported as
                            // INVALID_IDENTIFIER.
                            strBuf = xmlResourceManager.GetMLString("INVALID_IDENTIFIER_0", "invalid identifier");
                            ThrowNewError(CMP_ERRORS.INVALID_IDENTIFIER, strBuf);
                        }
                #endregion
            }
            else
                {
                    Symbol arraySymbol = null;

                    if (RetreaveSymbol(ref pSymbol.m_sRelated, ref arraySymbol))
                    {
                    }
                }

            // check if the stack is overflow
            if (m_pCode.GetCurrentStackSize() > 16)
            {
                // The code stack may hold at most 16 entries; once an operand's push takes it past
                // 16, STACK_SIZE_OVERFLOW is reported.
                strBuf = xmlResourceManager.GetMLString("STACK_SIZE_OVERFLOW_0", "Stack Size Overflow");
                ThrowNewError(CMP_ERRORS.STACK_SIZE_OVERFLOW, strBuf);
            }
        }// ParseVariable()


        /// <summary>
        /// Returns -1 when the name is not a bit device for the current launcher; callers only
        /// compare the result with -1, so any other value means bit.
        /// </summary>
        private int IsBitDevice(string deviceString)
        {
            int index = -1;
            // Launchers other than WLR and WNV always get -1.
            switch (launcher)
            {
                case ScriptLauncher.WLR:
                    index = IsBitDeviceForWLR(deviceString);
                    break;
                case ScriptLauncher.WNV:
                    // For WNV the CheckBitDevice delegate decides when set; otherwise the result
                    // is the last position of CURRENT_BIT_SEPERATOR, which is -1 when the
                    // separator is absent.
                    if(CheckBitDevice != null)
                    index = CheckBitDevice(deviceString);
                    else
                    index = deviceString.LastIndexOf(StaticVariables.CURRENT_BIT_SEPERATOR);
                    break;
                default:
                    break;
            }

            return index;
        }

        /// <summary>
        /// Returns 1 when the WLR device name denotes a bit and -1 otherwise, after normalizing the
        /// name with the regular expression.
        /// </summary>
        private int IsBitDeviceForWLR(string deviceString)
        {
            int index = -1;
            // Matches, case-insensitively, a prefix from the list, optional whitespace, one or
            // more digits, and an optional '.' with a bit number 0 to 15 that may have leading
            // zeros; "D 100.05" splits into D, 100 and ".05".
            Regex objRegex = new Regex(@"\A(?<OperandPrefix>I|Q|M|R|T|TC|TP|C|CC|CP|L|D|X|Y|B|AI)(\s)*(?<DeviceAddress>[0-9]{1,})(?<BitNumber>[.](0*)([0-9]|1[0-5]))?$", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            MatchCollection objMatches = objRegex.Matches(deviceString);
            string separated_Operand_Prefix = string.Empty;
            string separated_Device_Address = string.Empty;
            string separated_BitNumber = string.Empty;
            // The pattern is anchored at both ends, so there is at most one match; the loop just
            // copies its groups out.
            foreach (Match objMatch in objMatches)
            {
                separated_Operand_Prefix = objMatch.Groups["OperandPrefix"].Value;
                separated_Device_Address = objMatch.Groups["DeviceAddress"].Value;
                separated_BitNumber = objMatch.Groups["BitNumber"].Value;
            }

            string processedDeviceString = separated_Operand_Prefix + separated_Device_Address + separated_BitNumber;
            // The groups are rejoined without whitespace, so "D 100.05" becomes "D100.05"; when
            // nothing matched, the name is used unchanged.
            deviceString = processedDeviceString != string.Empty ? processedDeviceString : deviceString;

            // Names of one character, or that fail IsValidAllocationNumber, are never bit devices.
            if (!string.IsNullOrEmpty(deviceString) && deviceString.Length > 1 && GlobalFunctions.IsValidAllocationNumber(deviceString))
            {
                // The first letter, ignoring case, decides: T or C counts as a bit only when a
                // digit follows, so "T5" is a bit but "TC5" is not; D needs a '.', as in
                // "D100.05"; other letters go to GlobalFunctions.IsBitDevice.
                switch (Char.ToUpperInvariant(deviceString[0]))
                {
                    case 'T':
                        if (GlobalFunctions.IsDigit(deviceString[1]))
                        {
                            index = 1;
                        }
                        break;
                    case 'C':
                        if (GlobalFunctions.IsDigit(deviceString[1]))
                        {
                            index = 1;
                        }
                        break;
                    case 'D':
                        if (deviceString.IndexOf('.') != -1)
                        {
                            index = 1;
                        }
                        break;
                    default:
                        if (GlobalFunctions.IsBitDevice(deviceString))
                        {
                            index = 1;
                        }
                        break;
                }
            }
            // Only 1 or -1 is returned, never a character position.
            return index;
        }

        /// <summary>
        /// Parses the left side of a plain assignment into type: an OFFSETDEV form, the RETURN
        /// keyword, or a declared symbol, with device names validated for writing.
        /// </summary>
        private void ParseLValue(ref ExprInfo type)
        {
            string strBuf = string.Empty;
            int nToken = NextToken();

            // OFFSETDEV hands the whole operand to InstrOFFSETDEV and returns, skipping the
            // stack-size check at the end.
            if (nToken == LEX.tkOFFSETDEV)
            {
                InstrOFFSETDEV(eOffSetDevInstr.OFFSET, ref type);
                return;
            }
            else
            {
                // The token is pushed back and read again, so the identifier check sees the same
                // token that was tested for OFFSETDEV.
                PushBack();

                if (NextToken() != LEX.tkIDENTIFIER)
                {
                    strBuf = xmlResourceManager.GetMLString("IDENTIFIER_0", "identifier");
                    ThrowNewError(CMP_ERRORS.TYPE_EXPECTED, strBuf);
                }
            }

            string sName = GetStrValue();
            // "RETURN" is compared case-sensitively and returns at once as a word, with no symbol
            // lookup and no stack check.
            if (sName.CompareTo("RETURN") == 0)
            {
                type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD;
                return;
            }

            // TRUEFLAG is matched in any case and flagged as a word holding a bit value, but
            // parsing goes on to the symbol lookup below.
            if (sName.ToUpperInvariant() == "TRUEFLAG")
            {
                type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD;
                type.m_bIsBitValue = 1;
            }

            Symbol pSymbol = null;

            // Undeclared names are reported as UNDECLARED_VARIABLE with the name appended.
            if (!RetreaveSymbol(ref sName, ref pSymbol))
            {
                strBuf = xmlResourceManager.GetMLString("UNDECLARED_VARIABLE:_0", "Undeclared variable:") + sName;
                ThrowNewError(CMP_ERRORS.UNDECLARED_VARIABLE, strBuf);
            }

            if ((pSymbol.m_nClass != CPR_CLASS.CPR_ICONST) && //value 3
                (pSymbol.m_nClass != CPR_CLASS.CPR_UCONST) && //value 7
                (pSymbol.m_nClass != CPR_CLASS.CPR_VAR) &&    //value 8
                (pSymbol.m_nClass != CPR_CLASS.CPR_CONST) &&  //value 2
                (pSymbol.m_nClass != CPR_CLASS.CPR_VELLEDEX_DEVICE))
            {
                strBuf = xmlResourceManager.GetMLString("INVALID_VARIABLE_:__0", "Invalid variable : ") + sName;
                ThrowNewError(CMP_ERRORS.INVALID_VARIABLE, strBuf);
            }

            type.m_nAtribLValue = EXPR_ATRIB_LVALUE.LVALUE;
            type.m_nAtribTip = pSymbol.m_nType;

            // Device names go through the same tab check, then either bracket validation or
            // temporary-device validation.
            if (CPR_CLASS.CPR_VELLEDEX_DEVICE == pSymbol.m_nClass)
            {
                string deviceString = sName;
                CDeviceInfoCDC objStackDB = new CDeviceInfoCDC();
                objStackDB.m_sDeviceString = deviceString;
                #region Device Name Validation
                // A tab in the device name is reported as INVALID_DEVICE.
                if (-1 != deviceString.IndexOf('\t'))
                {
                    strBuf = xmlResourceManager.GetMLString("INVALID_DEVICE_1", "Invalid device");
                    ThrowNewError(CMP_ERRORS.INVALID_DEVICE, strBuf);
                }

                // Bracketed devices are tried as read/write words first and, failing that, as
                // plain words; the device is then added to deviceIndex with the WORD_RW filter
                // converted by ConvertLDRDeviceTypeToWNV, whichever try succeeded.
                if (RemoveDeviceBracket(ref deviceString))
                {
                    bool bValidated = false;
                    objStackDB = new CDeviceInfoCDC();
                    objStackDB.m_eDeviceFilter = eDeviceFilter.BIT_READ;
                    // A false result from the first try is reported as INVALID_DEVICE unless
                    // CompileWithoutError is set.
                    if (!ValidateDeviceAddressForWNVScript(deviceString, ref bValidated, ref type, eDeviceFilter.WORD_RW, out deviceString))
                    {
                        if (!CompileWithoutError)
                        {
                            ThrowNewError(CMP_ERRORS.INVALID_DEVICE, xmlResourceManager.GetMLString("INVALID_DEVICE_1", "Invalid device"));
                        }
                    }

                    // The out argument may have replaced deviceString, so the retry starts again
                    // from sName with its brackets stripped.
                    if (!bValidated)
                    {
                        objStackDB.m_sDeviceString = string.Empty;
                        deviceString = sName;
                        RemoveDeviceBracket(ref deviceString);
                        ValidateDeviceAddressForWNVScript(deviceString, ref bValidated, ref type, eDeviceFilter.WORD, out deviceString);
                    }

                    // After both tries an unvalidated device is INVALID_DEVICE, again only when
                    // CompileWithoutError is off.
                    if (!bValidated && !CompileWithoutError)
                    {
                        strBuf = xmlResourceManager.GetMLString("INVALID_DEVICE_1", "Invalid device");
                        ThrowNewError(CMP_ERRORS.INVALID_DEVICE, strBuf);
                    }

                    //Add Device names & properties in  HashMap adDevIndex
                    AddToDeviceIndexDict(deviceIndex,
                        ConvertLDRDeviceTypeToWNV(eDeviceFilter.WORD_RW), type);
                }
                else
                    if (deviceString.Contains("@"))
                    {
                        // A temporary device here is only validated and typed as a word; this
                        // branch emits no code, and a name with neither brackets nor '@' passes
                        // through with no error.
                        objStackDB = new CDeviceInfoCDC();
                        objStackDB.m_sDeviceString = deviceString;
                        if (ValidateTemporaryDevice(deviceString) == 0)
                        {
                            strBuf = xmlResourceManager.GetMLString("INVALID_TEMPORARY_DEVICE_0", "Invalid Temporary Device");
                            ThrowNewError(CMP_ERRORS.INVALID_DEVICE, strBuf);
                        }
                        else
                        {
                            type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD;
                            DeviceInfo pDevInfo = new DeviceInfo();
                            pDevInfo.m_sDevice = sName;
                        }
                    }
                #endregion
            }

            // check if the stack is overflow
            if (m_pCode.GetCurrentStackSize() > 16)
            {
                strBuf = xmlResourceManager.GetMLString("STACK_SIZE_OVERFLOW_0", "Stack Size Overflow");
                ThrowNewError(CMP_ERRORS.STACK_SIZE_OVERFLOW, strBuf);
            }
        }// ParseLValue()

        /// <summary>
        /// Returns true only for a valid Velledex device string, and sets bValidation to match. Only
        /// "Bit" or "Word" answers change the device type; any other answer leaves the type as it
        /// was but still counts as validated.
        /// </summary>
        private bool ValidateVelledexString(string sDevice, ref bool bValidation, ref ExprInfo type)
        {
            bool bIsVelledex = false;
            // Both the string-form test and the device test with filter ALL must pass; when either
            // fails bValidation is left as the caller set it.
            if (TCE.TCEManager.Instance.TceEditorForVelledexDlgHandler.IsVelledexString(sDevice) &&
                TCE.TCEManager.Instance.TceEditorForVelledexDlgHandler.ValidateDeviceString(sDevice, eFILTER_TYPE.ALL.ToString()))
            {
                bValidation = true;
                bIsVelledex = true;
                string bitOrWord = TCE.TCEManager.Instance.TceEditorForVelledexDlgHandler.BitOrWord(sDevice);
                if (CONST.BIT.Equals(bitOrWord))
                {
                    type.m_eDeviceType = eDeviceType.E_DEVICETYPE_BIT;
                }
                else if ("Word".Equals(bitOrWord))
                {
                    type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD;
                }
            }
            return bIsVelledex;
        }

        /// <summary>
        /// The filter parameter is not read. Validation tries these in order: an Velledex string,
        /// then a read/write word, then either the PLC check or a read-only word.
        /// </summary>
        private void ParseLValue(ref ExprInfo type, eDeviceFilter a_eDeviceFilter)
        {
            // Reads a left-side device that must be a word, reporting a missing identifier as an
            // expected "Word Device" rather than as an expected identifier.
            string strBuf = string.Empty;
            string sName = string.Empty;

            // Unlike the other left-side parsers, this one has no OFFSETDEV or RETURN handling;
            // the next token must be an identifier.
            if (NextToken() != LEX.tkIDENTIFIER)
            {
                strBuf = xmlResourceManager.GetMLString("WORD_DEVICE_EXPECTED_0", "Word Device");
                ThrowNewError(CMP_ERRORS.TYPE_EXPECTED, strBuf);
            }

            sName = GetStrValue();

            Symbol pSymbol = null;

            if (!RetreaveSymbol(ref sName, ref pSymbol))
            {
                strBuf = xmlResourceManager.GetMLString("UNDECLARED_VARIABLE:_0", "Undeclared variable:") + sName;
                ThrowNewError(CMP_ERRORS.UNDECLARED_VARIABLE, strBuf);
            }

            if (pSymbol.m_nClass != CPR_CLASS.CPR_ICONST &&
                pSymbol.m_nClass != CPR_CLASS.CPR_UCONST &&
                pSymbol.m_nClass != CPR_CLASS.CPR_VAR &&
                pSymbol.m_nClass != CPR_CLASS.CPR_CONST &&
                pSymbol.m_nClass != CPR_CLASS.CPR_VELLEDEX_DEVICE)
            {
                strBuf = xmlResourceManager.GetMLString("INVALID_VARIABLE_:__0", "Invalid variable :") + sName;
                ThrowNewError(CMP_ERRORS.INVALID_VARIABLE, strBuf);
            }

            type.m_nAtribLValue = EXPR_ATRIB_LVALUE.LVALUE;
            type.m_nAtribTip = pSymbol.m_nType;

            // Only device symbols are checked further; other accepted classes keep the type and
            // lvalue set just above.
            if (CPR_CLASS.CPR_VELLEDEX_DEVICE == pSymbol.m_nClass)
            {
                string deviceString = sName;

                if (deviceString.Contains('\t'.ToString()))
                {
                    strBuf = xmlResourceManager.GetMLString("INVALID_DEVICE_1", "Invalid device");
                    ThrowNewError(CMP_ERRORS.INVALID_DEVICE, strBuf);
                }

                // Bracketed names go through the staged validation below; each stage that succeeds
                // sets bValidated and makes the device a word, except ValidateVelledexString,
                // which may set bit or word.
                if (RemoveDeviceBracket(ref deviceString))
                {
                    bool bValidated = false;
                    // The delegate check for a read/write word runs only when the name is not a
                    // Velledex string and delegateValidateDeviceAddress is set.
                    if (!ValidateVelledexString(deviceString, ref bValidated, ref type))
                    {
                        if (delegateValidateDeviceAddress != null)
                        {
                            if (delegateValidateDeviceAddress(deviceString, eFilterType.WORD_RW.ToString()))
                            {
                                bValidated = true;
                                type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD;
                            }
                        }
                    }

                    

                    // The second stage depends on the launcher: WLR uses delValidateDeviceString,
                    // the others the delegate with WORD_R.
                    if (!bValidated)
                    {
                        if (launcher.Equals(ScriptLauncher.WLR))
                        {
                            // For WLR the word type is set whenever delValidateDeviceString
                            // accepts the name, even if ValidateDeviceAddress then leaves
                            // bValidated false.
                            if (delValidateDeviceString(deviceString))
                            {
                                bValidated = ValidateDeviceAddress(deviceString);

                                type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD;
                            }
                        }
                        else if (delegateValidateDeviceAddress != null)
                        {
                            // Read-only words are accepted here as a last try, after the
                            // read/write test failed.
                            if (delegateValidateDeviceAddress(deviceString, eFilterType.WORD_R.ToString()))
                            {
                                bValidated = true;
                                type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD;
                            }
                        }
                    }
                    // Before the general error, a name the delegate accepts as a bit device gets
                    // the more specific "Word Device" TYPE_EXPECTED message.
                    if (!bValidated && !CompileWithoutError)
                    {
                        int index = -1;
                        if (delegateValidateDeviceAddress != null)
                        {
                            if (delegateValidateDeviceAddress(deviceString, eFilterType.BIT_R_RW.ToString()))
                            {
                                index = 0;
                            }
                        }

                        if (index != -1)
                        {
                            strBuf = xmlResourceManager.GetMLString("WORD_DEVICE_EXPECTED_0", "Word Device");
                            ThrowNewError(CMP_ERRORS.TYPE_EXPECTED, strBuf);
                        }
                    }
                    // Any device still unvalidated is INVALID_DEVICE; after this the device is
                    // recorded in deviceIndex with the WORD_R_RW filter.
                    if (!CompileWithoutError && !bValidated)
                    {
                        strBuf = xmlResourceManager.GetMLString("INVALID_DEVICE_1", "Invalid device");
                        ThrowNewError(CMP_ERRORS.INVALID_DEVICE, strBuf);
                    }

                    //Add Device names & properties in  HashMap adDevIndex
                    AddToDeviceIndexDict(deviceIndex, new List<string> { eFILTER_TYPE.WORD_R_RW.ToString() }, type);
                }
                else
                    if (deviceString.Contains("@"))
                    {
                        // A temporary device is only checked and typed as a word here; no push
                        // code is emitted.
                        CDeviceInfoCDC objStackDB = new CDeviceInfoCDC();
                        objStackDB.m_sDeviceString = deviceString;
                        if (ValidateTemporaryDevice(deviceString) == 0)
                        {
                            strBuf = xmlResourceManager.GetMLString("INVALID_TEMPORARY_DEVICE_0", "Invalid Temporary Device");
                            ThrowNewError(CMP_ERRORS.INVALID_DEVICE, strBuf);
                        }
                        else
                        {
                            type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD;
                        }
                    }
            }
            if (m_pCode.GetCurrentStackSize() > 16)
            {
                strBuf = xmlResourceManager.GetMLString("STACK_SIZE_OVERFLOW_0", "Stack Size Overflow");
                ThrowNewError(CMP_ERRORS.STACK_SIZE_OVERFLOW, strBuf);
            }
        }// ParseLValue()

        /// <summary>
        /// Parses the left side after an LDW, LDDW or LDLW keyword, requiring a device that is a
        /// word, double word or long word.
        /// </summary>
        private void ParseLValueForKeyword(ref ExprInfo type, int iKeyword)
        {
            string strBuf = string.Empty;
            int nToken = NextToken();
            string sName = string.Empty;

            // OFFSETDEV after one of the three keywords is parsed with the WORD_DWORD_LWORD filter
            // and the BIT error text; any other keyword falls back to plain InstrOFFSETDEV.
            if (nToken == LEX.tkOFFSETDEV)
            {
                switch (iKeyword)
                {
                    case LEX.tkLDW:
                    case LEX.tkLDDW:
                    case LEX.tkLDLW:
                        InstrOFFSETDEVForFilter(eOffSetDevInstr.OFFSET, ref type, eDeviceFilter.WORD_DWORD_LWORD, ERROR_STRING.BIT);
                        break;
                    default:
                        InstrOFFSETDEV(eOffSetDevInstr.OFFSET, ref type);
                        break;
                }
                return;
            }
            else
            {
                PushBack();
                if (NextToken() != LEX.tkIDENTIFIER)
                {
                    strBuf = xmlResourceManager.GetMLString("IDENTIFIER_0", "identifier");
                    ThrowNewError(CMP_ERRORS.TYPE_EXPECTED, strBuf);
                }
            }

            sName = GetStrValue();
            // A case-sensitive "RETURN" returns at once as a word, before any symbol lookup or
            // stack check.
            if (sName.CompareTo("RETURN") == 0)
            {
                type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD;
                return;
            }

            Symbol pSymbol = null;

            if (!RetreaveSymbol(ref sName, ref pSymbol))
            {
                strBuf = xmlResourceManager.GetMLString("UNDECLARED_VARIABLE:_0", "Undeclared variable:") + sName;
                ThrowNewError(CMP_ERRORS.UNDECLARED_VARIABLE, strBuf);
            }

            if ((pSymbol.m_nClass != CPR_CLASS.CPR_ICONST) &&
                (pSymbol.m_nClass != CPR_CLASS.CPR_UCONST) &&
                (pSymbol.m_nClass != CPR_CLASS.CPR_VAR) &&
                (pSymbol.m_nClass != CPR_CLASS.CPR_CONST) &&
                (pSymbol.m_nClass != CPR_CLASS.CPR_VELLEDEX_DEVICE))
            {
                strBuf = xmlResourceManager.GetMLString("INVALID_VARIABLE_:__0", "Invalid variable : ") + sName;
                ThrowNewError(CMP_ERRORS.INVALID_VARIABLE, strBuf);
            }

            type.m_nAtribLValue = EXPR_ATRIB_LVALUE.LVALUE;
            type.m_nAtribTip = pSymbol.m_nType;

            if (CPR_CLASS.CPR_VELLEDEX_DEVICE == pSymbol.m_nClass)
            {
                string deviceString = sName;
                if (-1 != deviceString.IndexOf('\t'))
                {
                    strBuf = xmlResourceManager.GetMLString("INVALID_DEVICE_1", "Invalid device");
                    ThrowNewError(CMP_ERRORS.INVALID_DEVICE, strBuf);
                }

                if (RemoveDeviceBracket(ref deviceString))
                {
                    bool bValidated = false;
                    CDeviceInfoCDC objStackDB = new CDeviceInfoCDC();

                    // Only the three load keywords run validation; Statement passes nothing else,
                    // and any other keyword would leave bValidated false.
                    switch (iKeyword)
                    {
                        case LEX.tkLDW:
                        case LEX.tkLDDW:
                        case LEX.tkLDLW:
                            objStackDB.m_eDeviceFilter = eDeviceFilter.WORD_DWORD_LWORD;
                            ValidateDeviceAddressForWNVScript(deviceString, ref bValidated, ref type, eDeviceFilter.WORD_DWORD_LWORD, out deviceString);
                            break;
                    }

                    objStackDB.m_eDeviceFilter = eDeviceFilter.BIT_READ;
                    if (!bValidated)
                    {
                        objStackDB.m_sDeviceString = string.Empty;
                        deviceString = sName;
                        RemoveDeviceBracket(ref deviceString);
                    }

                    // Unvalidated bracketed devices are INVALID_DEVICE unless CompileWithoutError
                    // is set; the device is then recorded in deviceIndex with WORD_RW.
                    if (!CompileWithoutError && !bValidated)
                    {
                        strBuf = xmlResourceManager.GetMLString("INVALID_DEVICE_1", "Invalid device");
                        ThrowNewError(CMP_ERRORS.INVALID_DEVICE, strBuf);
                    }

                    //Add Device names & properties in  HashMap adDevIndex 
                    AddToDeviceIndexDict(deviceIndex, new List<string> { eFILTER_TYPE.WORD_RW.ToString() }, type);
                }
                else
                    if (deviceString.Contains("@"))
                    {
                        // Temporary devices are validated and typed as words; no code is emitted
                        // here.
                        CDeviceInfoCDC objStackDB = new CDeviceInfoCDC();
                        objStackDB.m_sDeviceString = deviceString;
                        if (ValidateTemporaryDevice(deviceString) == 0)
                        {
                            strBuf = xmlResourceManager.GetMLString("INVALID_TEMPORARY_DEVICE_0", "Invalid Temporary Device");
                            ThrowNewError(CMP_ERRORS.INVALID_DEVICE, strBuf);
                        }
                        else
                        {
                            type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD;
                        }
                    }
            }

            // check if the stack is overflow
            if (m_pCode.GetCurrentStackSize() > 16)
            {
                strBuf = xmlResourceManager.GetMLString("STACK_SIZE_OVERFLOW_0", "Stack Size Overflow");
                ThrowNewError(CMP_ERRORS.STACK_SIZE_OVERFLOW, strBuf);
            }
        }// ParseLValue()

        /// <summary>
        /// Parses a left-side operand whose bracketed device must pass the caller's
        /// a_eDeviceFilter, which is also converted by ConvertLDRDeviceTypeToWNV for the
        /// deviceIndex entry.
        /// </summary>
        private void ParseLValueForFilter(ref ExprInfo type, eDeviceFilter a_eDeviceFilter)
        {
            string strBuf = string.Empty;

            if (NextToken() != LEX.tkIDENTIFIER)
            {
                strBuf = xmlResourceManager.GetMLString("IDENTIFIER_0", "identifier");
                ThrowNewError(CMP_ERRORS.TYPE_EXPECTED, strBuf);
            }

            string sName = GetStrValue();

            Symbol pSymbol = null;

            if (!RetreaveSymbol(ref sName, ref pSymbol))
            {
                strBuf = xmlResourceManager.GetMLString("UNDECLARED_VARIABLE:_0", "Undeclared variable:") + sName;
                ThrowNewError(CMP_ERRORS.UNDECLARED_VARIABLE, strBuf);
            }

            if ((pSymbol.m_nClass != CPR_CLASS.CPR_ICONST) &&
                (pSymbol.m_nClass != CPR_CLASS.CPR_UCONST) &&
                (pSymbol.m_nClass != CPR_CLASS.CPR_VAR) &&
                (pSymbol.m_nClass != CPR_CLASS.CPR_CONST) &&
                (pSymbol.m_nClass != CPR_CLASS.CPR_VELLEDEX_DEVICE))
            {
                strBuf = xmlResourceManager.GetMLString("INVALID_VARIABLE_:__0", "Invalid variable : ") + sName;
                ThrowNewError(CMP_ERRORS.INVALID_VARIABLE, strBuf);
            }

            type.m_nAtribLValue = EXPR_ATRIB_LVALUE.LVALUE;
            type.m_nAtribTip = pSymbol.m_nType;

            if (CPR_CLASS.CPR_VELLEDEX_DEVICE == pSymbol.m_nClass)
            {
                string deviceString = sName;
                bool bValidated = false;

                if (-1 != deviceString.IndexOf('\t'))
                {
                    strBuf = xmlResourceManager.GetMLString("INVALID_DEVICE_1", "Invalid device");
                    ThrowNewError(CMP_ERRORS.INVALID_DEVICE, strBuf);
                }

                // Bracketed names are validated against the caller's filter, and the out argument
                // may replace deviceString.
                if (RemoveDeviceBracket(ref deviceString))
                {
                    CDeviceInfoCDC objStackDB = new CDeviceInfoCDC();
                    objStackDB.m_sDeviceString = deviceString;
                    objStackDB.m_eDeviceFilter = eDeviceFilter.ALL;
                    // bValidated stays false unless the validator sets it; the device is recorded
                    // in deviceIndex even when CompileWithoutError lets an unvalidated one
                    // through.
                    ValidateDeviceAddressForWNVScript(deviceString, ref bValidated, ref type, a_eDeviceFilter, out deviceString);

                    if (!CompileWithoutError && !bValidated)
                    {
                        strBuf = xmlResourceManager.GetMLString("INVALID_DEVICE_1", "Invalid device");
                        ThrowNewError(CMP_ERRORS.INVALID_DEVICE, strBuf);
                    }

                    //Add Device names & properties in  HashMap adDevIndex
                    AddToDeviceIndexDict(deviceIndex, ConvertLDRDeviceTypeToWNV(a_eDeviceFilter), type);
                }
                else
                    if (IsBitDevice(deviceString) != -1)
                    {
                        // Unbracketed names are accepted here only when IsBitDevice reports a bit
                        // for the current launcher, rather than by the '@' test the other parsers
                        // use.
                        CDeviceInfoCDC objStackDB = new CDeviceInfoCDC();
                        objStackDB.m_sDeviceString = deviceString;

                        if (ValidateTemporaryDevice(deviceString) == 0)
                        {
                            strBuf = xmlResourceManager.GetMLString("INVALID_TEMPORARY_DEVICE_0", "Invalid Temporary Device");
                            ThrowNewError(CMP_ERRORS.INVALID_DEVICE, strBuf);
                        }
                        else
                        {
                            // A bit device that passes ValidateTemporaryDevice is typed as a bit;
                            // other unbracketed names set no device type and raise no error.
                            type.m_eDeviceType = eDeviceType.E_DEVICETYPE_BIT;
                        }
                    }
            }

            // check if the stack is overflow
            if (m_pCode.GetCurrentStackSize() > 16)
            {
                strBuf = xmlResourceManager.GetMLString("STACK_SIZE_OVERFLOW_0", "Stack Size Overflow");
                ThrowNewError(CMP_ERRORS.STACK_SIZE_OVERFLOW, strBuf);
            }
        }

        /// <summary>
        /// s ::= id = expr ;
        /// </summary>
        private void Statement()
        {
            // Compiles one assignment: left operand into t1, '=', right expression into t2, type
            // compatibility checks, then code that stores the result in the left device.
            string strBuf = string.Empty;
            ExprInfo t1 = new ExprInfo(m_bSigned);

            ExprInfo t2 = new ExprInfo(m_bSigned);


            // The first of LDW, LDDW and LDLW that IsKeywordPresent reports selects the keyword
            // parser; otherwise the plain left-side parser runs.
            if (IsKeywordPresent(LEX.tkLDW) != 0)
            {
                ParseLValueForKeyword(ref t1, LEX.tkLDW);
            }
            else if (IsKeywordPresent(LEX.tkLDDW) != 0)
            {
                ParseLValueForKeyword(ref t1, LEX.tkLDDW);
            }
            else if (IsKeywordPresent(LEX.tkLDLW) != 0)
            {
                ParseLValueForKeyword(ref t1, LEX.tkLDLW);
            }
            else
            {
                ParseLValue(ref t1);
            }

            // The name is taken before '=' is read, so it is the text of the last token the
            // left-side parser consumed.
            string sName = GetStrValue();
            int nOp = NextToken();
            // Anything other than '=' after the left side is reported as TYPE_EXPECTED with "=".
            if (nOp != LEX.tkASSIGNMENT)
            {
                strBuf = "=";
                ThrowNewError(CMP_ERRORS.TYPE_EXPECTED, strBuf);
            }

            // this function sets the t2.tip
            t2.CopyFrom(t1);
            // t2 starts as a copy of t1, so Expr begins with the left side's attributes.
            Expr(ref t2);

            // check the RValue
            if (t1.m_nAtribLValue == EXPR_ATRIB_LVALUE.RVALUE)
            {
                // A left side marked RVALUE cannot receive a value and is reported as
                // INVALID_VARIABLE.
                strBuf = xmlResourceManager.GetMLString("INVALID_VARIABLE_:__0", "Invalid variable : ");
                ThrowNewError(CMP_ERRORS.INVALID_VARIABLE, strBuf);
            }

            //for offsetdev
            if (EXPR_ATRIB_LVALUE.OFFDEV == t1.m_nAtribLValue || EXPR_ATRIB_LVALUE.OFFDEV == t2.m_nAtribLValue)
            {
                // OFFSETDEV on either side gets its own checks before the general device-type
                // comparison.
                OffsetDevChecks(t1, t2);
            }

            // The store below uses the device name without its brackets.
            RemoveDeviceBracket(ref sName);

            // check the type
            if (t1.m_eDeviceType != t2.m_eDeviceType)
            {
                // With differing device types, a word on the left accepts only an RVALUE on the
                // right; a bit on the left accepts only an RVALUE flagged as a bit value; any
                // other left type is an error. Assigning a bit device to a word device fails
                // because the right side is an LVALUE.
                strBuf = xmlResourceManager.GetMLString("INVALID_DEVICE_1", "Invalid device");

                if (eDeviceType.E_DEVICETYPE_WORD == t1.m_eDeviceType)
                {
                    if (t2.m_nAtribLValue != EXPR_ATRIB_LVALUE.RVALUE)
                    {
                        ThrowNewError(CMP_ERRORS.INVALID_ASSIGNMENT, strBuf);
                    }
                }
                else
                    if (t1.m_eDeviceType == eDeviceType.E_DEVICETYPE_BIT)
                    {
                        if (t2.m_nAtribLValue == EXPR_ATRIB_LVALUE.RVALUE)
                        {
                            if (t2.m_bIsBitValue != 1)
                            {
                                strBuf = xmlResourceManager.GetMLString("INVALID_ASSIGNMENT_0", "Invalid assignment");
                                ThrowNewError(CMP_ERRORS.INVALID_ASSIGNMENT, strBuf);
                            }
                        }
                        else
                        {
                            ThrowNewError(CMP_ERRORS.INVALID_ASSIGNMENT, strBuf);
                        }
                    }
                    else
                    {
                        ThrowNewError(CMP_ERRORS.INVALID_ASSIGNMENT, strBuf);
                    }
            }

            // generate code to assign the (expression) value to lhs
            if (t1.m_nAtribLValue == EXPR_ATRIB_LVALUE.OFFDEV)
            {
                // An OFFSETDEV target is stored by pushing the first recorded device as a read
                // device, then popping into the second as a read/write device; both entries must
                // have been filled by InstrOFFSETDEV.
                DeviceInfo pDevInfo = new DeviceInfo();
                pDevInfo.m_sDevice = t1.m_OffsetDevFuncDevices[0];    //Source Device
                pDevInfo.m_bReadWriteDevice = (byte)DefineConstants.SCRIPT_READ_DEVICE;
                m_pCode.GenerateCode((byte)edef_Instruction.Instr_PUSH,0, pDevInfo, true);

                pDevInfo.m_sDevice = t1.m_OffsetDevFuncDevices[1];    //Source Count Device
                pDevInfo.m_bReadWriteDevice = (byte)DefineConstants.SCRIPT_READ_WRITE_DEVICE;
                m_pCode.GenerateCode((byte)edef_Instruction.Instr_POP, 0, pDevInfo, false);
            }
            else
            {
                // Otherwise the expression value is popped with CODEPOP into the left device,
                // named with its brackets removed.
                DeviceInfo pDevInfo = new DeviceInfo();
                pDevInfo.m_sDevice = sName;
                pDevInfo.m_bReadWriteDevice = (byte)DefineConstants.SCRIPT_READ_DEVICE;

                m_pCode.GenerateCode((byte)ASC_CODES.CODEPOP, 0, pDevInfo, false);
            }
        } //Statement()


                
        /// <summary>
        /// OFFSETDEV: Operand of OFFSETDEV must be of type WordDevice or long
        /// </summary>
        private void OffsetDevChecks(ExprInfo t1, ExprInfo t2)
        {
            // Device types are compared first, then bit-typed OFFSETDEV operands are checked
            // against the other side's type.
            string strBuf = xmlResourceManager.GetMLString("INVALID_DEVICE_1", "Invalid device");
            // When the device types differ, every branch below ends in ThrowNewError; the message
            // is replaced by the incompatible-types text only when the right side is not
            // word-typed.
            if (t1.m_eDeviceType != t2.m_eDeviceType)
            {
                if (eDeviceType.E_DEVICETYPE_WORD == t1.m_eDeviceType)
                {
                    if (eDeviceType.E_DEVICETYPE_WORD != t2.m_eDeviceType)
                    {
                        ThrowNewError(CMP_ERRORS.INVALID_ASSIGNMENT, strBuf);
                    } else
                        if ((EXPR_ATRIB_TIP.WORD != t2.m_nAtribTip) && (EXPR_ATRIB_TIP.LIN_TIMER_WORD != t2.m_nAtribTip) && (EXPR_ATRIB_TIP.LIN_COUNTER_WORD != t2.m_nAtribTip))
                        {
                            ThrowNewError(CMP_ERRORS.INVALID_ASSIGNMENT, strBuf);
                        } else
                            if (0 == t2.m_bIsBitValue && -1 != (int)(t2.m_eDeviceType))
                            {
                                ThrowNewError(CMP_ERRORS.INVALID_ASSIGNMENT, strBuf);
                            }
                }

                // This test runs even after a word-typed left side was reported above, unless that
                // report ends the call.
                if (eDeviceType.E_DEVICETYPE_WORD == t2.m_eDeviceType)
                {
                    if (eDeviceType.E_DEVICETYPE_WORD != t1.m_eDeviceType)
                    {
                        ThrowNewError(CMP_ERRORS.INVALID_ASSIGNMENT, strBuf);
                    }
                    else 
                        if ((EXPR_ATRIB_TIP.WORD != t1.m_nAtribTip) && (EXPR_ATRIB_TIP.LIN_TIMER_WORD != t1.m_nAtribTip) && (EXPR_ATRIB_TIP.LIN_COUNTER_WORD != t1.m_nAtribTip))
                        {
                            ThrowNewError(CMP_ERRORS.INVALID_ASSIGNMENT, strBuf);
                        }
                        else 
                            if (0 == t1.m_bIsBitValue && -1 != (int)(t1.m_eDeviceType))
                                {
                                    ThrowNewError(CMP_ERRORS.INVALID_ASSIGNMENT, strBuf);
                                }
                } else
                    {
                        strBuf = xmlResourceManager.GetMLString("ASSIGNMENT_BETWEEN_INCOMPATIBL_0", "Assignment between incompatible types");
                        ThrowNewError(CMP_ERRORS.INVALID_ASSIGNMENT, strBuf);
                    }
            }

            // A bit-typed OFFSETDEV on the left accepts a word, timer-word or counter-word right
            // side unless it is a plain RVALUE without the bit-value flag; any other right side
            // must have device type -1 or be a bit.
            if ((EXPR_ATRIB_LVALUE.OFFDEV == t1.m_nAtribLValue) && (eDeviceType.E_DEVICETYPE_BIT == t1.m_eDeviceType))
            {
                if ((EXPR_ATRIB_TIP.WORD == t2.m_nAtribTip) || (EXPR_ATRIB_TIP.LIN_TIMER_WORD == t2.m_nAtribTip) || (EXPR_ATRIB_TIP.LIN_COUNTER_WORD == t2.m_nAtribTip))
                {
                    if (0 == t2.m_bIsBitValue && (EXPR_ATRIB_LVALUE.RVALUE == t2.m_nAtribLValue))
                    {
                        ThrowNewError(CMP_ERRORS.INVALID_ASSIGNMENT, strBuf);
                    }
                } else
                    if (-1 != (int)(t2.m_eDeviceType) && eDeviceType.E_DEVICETYPE_BIT != t2.m_eDeviceType)
                    {
                        ThrowNewError(CMP_ERRORS.INVALID_ASSIGNMENT, strBuf);
                    }
            }

            // The mirror check for a bit-typed OFFSETDEV on the right is stricter: a word,
            // timer-word or counter-word left side must carry the bit-value flag, whether RVALUE
            // or not.
            if ((EXPR_ATRIB_LVALUE.OFFDEV == t2.m_nAtribLValue) && (eDeviceType.E_DEVICETYPE_BIT == t2.m_eDeviceType))
            {
                if ((EXPR_ATRIB_TIP.WORD == t1.m_nAtribTip) || (EXPR_ATRIB_TIP.LIN_TIMER_WORD == t1.m_nAtribTip) || (EXPR_ATRIB_TIP.LIN_COUNTER_WORD == t1.m_nAtribTip))
                {
                    if (0 == t1.m_bIsBitValue)
                    {
                        ThrowNewError(CMP_ERRORS.INVALID_ASSIGNMENT, strBuf);
                    }
                } else
                    if (-1 != (int)(t1.m_eDeviceType) && eDeviceType.E_DEVICETYPE_BIT != t1.m_eDeviceType)
                    {
                        ThrowNewError(CMP_ERRORS.INVALID_ASSIGNMENT, strBuf);
                    }
            }
        }

        #endregion Common Functions
    } //class CCompiler
}
