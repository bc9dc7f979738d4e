using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using WindOINV3.Global;
using WindLDR.Globals.ResourceManagement;
using ScriptManager.ScriptCompiler;
using ScriptManager;
using WindLDR.ScriptManager;
using WindLDR.Globals;
using WindLDR.ScriptManager.ScriptCompiler;

using global::ScriptManager.CDC;
using ScriptManager.CommonClasses;
using WindLDR.ScriptManager.Enums;
using WindLDR.ScriptManager.ScriptClasses;


namespace WindLDR.ScriptManager.ScriptCompiler
{
    public partial class CCompiler : CLexAnalyzer
    {
        private void Instr()  // N';'                                                
        {
            int nt = NextToken();
            int scriptIndex = m_iChar;
            int StartByte = m_pCode.GetBinCode().Count;

            int endByte = m_pCode.GetBinCode().Count;

            switch (nt)
            {
                case DefineConstants.TT_KW_WHILE://While case
                    PushBack();
                    InstrWhile();
                    break;

                case DefineConstants.TT_KW_DO://Do Case
                    PushBack();
                    InstrDo();
                    break;

                case DefineConstants.TT_KW_SWITCH://Case Constant
                    PushBack();
                    InstrSwitch();
                    break;

                case DefineConstants.TT_KW_BREAK://Case Switch
                    PushBack();
                    InstrBreak();
                    break;

                case DefineConstants.TT_KW_CONTINUE://Case Continue
                    PushBack();
                    InstrContinue();
                    break;

                case DefineConstants.TT_KW_RETURN:
                    PushBack();
                    InstrReturn();
                    break;

                case -50: // '{'
                    PushBack();
                    InstrBegin();
                    break;

                case -51: // '}'
                    if (m_iVNivel > 1)
                        PushBack();
                    else
                    {
                        string unmatchedBraceMessage = xmlResourceManager.GetMLString("}_FOUND_WITHOUT_{_0", "} found without {");
                        ThrowNewError(DefineConstants.SET_GENERAL, unmatchedBraceMessage);
                    }

                    break;

                case DefineConstants.TT_KW_IF:
                    PushBack();
                    InstrIf();
                    break;

                case DefineConstants.TT_KW_SET:
                    PushBack();
                    InstrSET();
                    break;

                case DefineConstants.TT_KW_RST:
                    PushBack();
                    InstrRST();
                    break;

                case DefineConstants.TT_KW_REV:
                    PushBack();
                    InstrREV();
                    break;

                case -25:
                    string errorMessage;
                    errorMessage = xmlResourceManager.GetMLString("= EXPECTED_0", "= expected");
                    ThrowNewError(DefineConstants.SET_ERROR, errorMessage);
                    break;

                case -26:
                    errorMessage = xmlResourceManager.GetMLString("= EXPECTED_0", "= expected");
                    ThrowNewError(DefineConstants.SET_ERROR, errorMessage);
                    break;

                case -27:
                    errorMessage = xmlResourceManager.GetMLString("= EXPECTED_0", "= expected");
                    ThrowNewError(DefineConstants.SET_ERROR, errorMessage);
                    break;

                case -28:
                    errorMessage = xmlResourceManager.GetMLString("= EXPECTED_0", "= expected");
                    ThrowNewError(DefineConstants.SET_ERROR, errorMessage);
                    break;

                case -29:
                    errorMessage = xmlResourceManager.GetMLString("= EXPECTED_0", "= expected");
                    ThrowNewError(DefineConstants.SET_ERROR, errorMessage);
                    break;

                case -30:
                    errorMessage = xmlResourceManager.GetMLString("= EXPECTED_0", "= expected");
                    ThrowNewError(DefineConstants.SET_ERROR, errorMessage);
                    break;

                case DefineConstants.TT_KW_OFFSETDEV:
                    PushBack();
                    Statement();
                    break;

                case -32:
                    errorMessage = xmlResourceManager.GetMLString("= EXPECTED_0", "= expected");
                    ThrowNewError(DefineConstants.SET_ERROR, errorMessage);
                    break;

                case -33:
                    errorMessage = xmlResourceManager.GetMLString("= EXPECTED_0", "= expected");
                    ThrowNewError(DefineConstants.SET_ERROR, errorMessage);
                    break;

                case -34:
                    errorMessage = xmlResourceManager.GetMLString("= EXPECTED_0", "= expected");
                    ThrowNewError(DefineConstants.SET_ERROR, errorMessage);
                    break;

                case -35:
                    errorMessage = xmlResourceManager.GetMLString("= EXPECTED_0", "= expected");
                    ThrowNewError(DefineConstants.SET_ERROR, errorMessage);
                    break;

                case -36:
                    errorMessage = xmlResourceManager.GetMLString("= EXPECTED_0", "= expected");
                    ThrowNewError(DefineConstants.SET_ERROR, errorMessage);
                    break;

                case -37:
                    errorMessage = xmlResourceManager.GetMLString("= EXPECTED_0", "= expected");
                    ThrowNewError(DefineConstants.SET_ERROR, errorMessage);
                    break;

                case -38:
                    errorMessage = xmlResourceManager.GetMLString("= EXPECTED_0", "= expected");
                    ThrowNewError(DefineConstants.SET_ERROR, errorMessage);
                    break;

                case -39:
                    errorMessage = xmlResourceManager.GetMLString("= EXPECTED_0", "= expected");
                    ThrowNewError(DefineConstants.SET_ERROR, errorMessage);
                    break;

                case -40:
                    errorMessage = xmlResourceManager.GetMLString("= EXPECTED_0", "= expected");
                    ThrowNewError(DefineConstants.SET_ERROR, errorMessage);
                    break;

                case -41:
                    errorMessage = xmlResourceManager.GetMLString("= EXPECTED_0", "= expected");
                    ThrowNewError(DefineConstants.SET_ERROR, errorMessage);
                    break;

                case -42:
                    errorMessage = xmlResourceManager.GetMLString("= EXPECTED_0", "= expected");
                    ThrowNewError(DefineConstants.SET_ERROR, errorMessage);
                    break;

                case -43:
                    errorMessage = xmlResourceManager.GetMLString("= EXPECTED_0", "= expected");
                    ThrowNewError(DefineConstants.SET_ERROR, errorMessage);
                    break;

                case -44:
                    errorMessage = xmlResourceManager.GetMLString("= EXPECTED_0", "= expected");
                    ThrowNewError(DefineConstants.SET_ERROR, errorMessage);
                    break;

                case -45:
                    errorMessage = xmlResourceManager.GetMLString("= EXPECTED_0", "= expected");
                    ThrowNewError(DefineConstants.SET_ERROR, errorMessage);
                    break;

                case DefineConstants.TT_KW_MEMCPY:
                    InstrMEMCPY();
                    break;

                case DefineConstants.TT_KW_DEC2ASCII:
                    InstrDEC2ASCII();
                    break;

                case -69:
                case -73:
                    errorMessage = xmlResourceManager.GetMLString("= EXPECTED_0", "= expected");
                    ThrowNewError(DefineConstants.SET_ERROR, errorMessage);
                    break;

                case DefineConstants.TT_KW_STRCUT:
                    InstrSTRCUT();
                    break;

                case DefineConstants.TT_KW_STRLEN:
                    InstrSTRLEN();
                    break;

                case DefineConstants.TT_KW_STRCAT:
                    InstrSTRCAT();
                    break;

                case DefineConstants.TT_KW_LINE:
                    InstrLINE();
                    break;

                case DefineConstants.TT_KW_RECTANGLE:
                    InstrRECTANGLE();
                    break;

                case DefineConstants.TT_KW_CIRCLE:
                    InstrCIRCLE();
                    break;

                case DefineConstants.TT_KW_STRBITS2BITS:
                    InstrBITSConversion("FUNCTION_BITS2BITS");
                    break;

                case DefineConstants.TT_KW_STRBITS2WORD:
                    InstrBITSConversion("FUNCTION_BITS2WORD");
                    break;

                case DefineConstants.TT_KW_STRWORD2BITS:
                    InstrBITSConversion("FUNCTION_WORD2BITS");
                    break;

                case DefineConstants.TT_WORD:
                    {
                        string s = GetStrValue(); // get IDENTIFIER string
                        int line = LineNo();
                        scriptIndex = m_iChar - s.Length - 1;
                        if (IsProc(ref s))
                            PushBack();
                        else
                        {
                            PushBack(); Statement();

                            if (NextToken() != ';')
                            {
                                errorMessage = ";";
                                ThrowNewError(DefineConstants.SET_EXPECTED, errorMessage);
                            }
                            endByte = m_pCode.GetBinCode().Count;
                            AddScriptDebugCodeCDCToList(line, scriptIndex, m_iChar, CodeType.FUNCTION_OR_ASSIGNMENT);
                            UpdateScriptDebugCodeCDCInList(scriptDebugCodeCDCList.Count - 1, StartByte, endByte, 12);
                        }

                        break;
                    }

                case DefineConstants.TT_EOF:
                    PushBack();
                    break;
                case ';':
                    if (scriptDebugCodeCDCList[scriptDebugCodeCDCList.Count - 1].CodeType == CodeType.BASIC_INSTRUCTIONS_ONLY)
                    {
                        ScriptDebugCodeCDC lastScriptDebugCodeCDC = scriptDebugCodeCDCList[scriptDebugCodeCDCList.Count - 1];
                        UpdateScriptDebugCodeInfo(lastScriptDebugCodeCDC, lastScriptDebugCodeCDC.StartColumn, m_iChar);
                        UpdateScriptDebugCodeCDCInList(scriptDebugCodeCDCList.Count - 1, lastScriptDebugCodeCDC.StartByte, m_pCode.GetBinCode().Count, 12);
                  }
                    break;

                case -90:
                case -77:
                    DataTypeDesignations(nt, eDataType.E_DT_WORD);
                    break;

                case -89:
                case -78:
                    DataTypeDesignations(nt, eDataType.E_DT_INTEGER);
                    break;

                case -88:
                case -79:
                    DataTypeDesignations(nt, eDataType.E_DT_DOUBLE);
                    break;

                case -87:
                case -80:
                    DataTypeDesignations(nt, eDataType.E_DT_LONG);
                    break;

                case -86:
                case -81:
                    DataTypeDesignations(nt, eDataType.E_DT_BCD4);
                    break;

                case -85:
                case -82:
                    DataTypeDesignations(nt, eDataType.E_DT_BCD8);
                    break;

                case -84:
                case -83:
                    DataTypeDesignations(nt, eDataType.E_DT_FLOAT);
                    break;

                default: //error 
                    {
                        string strInstruction = xmlResourceManager.GetMLString("INSTRUCTION_SCRIPT_0", "Instruction");
                        ThrowNewError(DefineConstants.SET_EXPECTED, strInstruction);
                        break;
                    }
            }

            if (m_pCode.GetCurrentStackSize() > 16)
            {
                string stackSizeOverFlow = xmlResourceManager.GetMLString("STACK_SIZE_OVERFLOW_0", "Stack Size Overflow");
                ThrowNewError(DefineConstants.SET_ERROR, stackSizeOverFlow);
            }
            int readDeviceCount = CCode.DWArrHostReadDevicesAddress.Count;
            int writeDeviceCount = CCode.DWArrHostWriteDevicesAddress.Count;
            if (readDeviceCount > m_iMaxReadDeviceCount || writeDeviceCount > m_iMaxWriteDeviceCount)
            {
                string strDeviceCountSizeOverFlow = xmlResourceManager.GetMLString("THE_NUMBER_OF_READ/WRITE_DEVIC_0", "The number of Read/Write devices of the current script is over the limit. Read Max. {0}  ,Write Max. {1}");
                strDeviceCountSizeOverFlow = string.Format(strDeviceCountSizeOverFlow, m_iMaxReadDeviceCount, m_iMaxWriteDeviceCount);
                ThrowNewError(DefineConstants.SET_ERROR, strDeviceCountSizeOverFlow);
            }
        }

        private void DataTypeDesignations(int keyWord, eDataType dateType)
        {
            isChangingDataType = true;
            string errorMessage = string.Empty;
            int line = LineNo();
            int scriptFirstIndex = m_iChar - GetKeyWordLength(keyWord);
            AddScriptDebugCodeCDCToList(line, scriptFirstIndex, m_iChar - 1, CodeType.FUNCTION_OR_ASSIGNMENT);

            if (usingDataType.Count > 0)
            {
                errorMessage = xmlResourceManager.GetMLString("WNV_DATATYPE_SPECIFICATION_NESTED_ERROR_50", "");
                ThrowNewError(-1, errorMessage);
            }

            usingDataType.Push(m_eDataType);
            m_eDataType = dateType;
            m_pCode.m_eDataType = m_eDataType;

            int tmpNt = NextToken();
            PushBack();
            if (tmpNt != -50) // '{'
            {
                errorMessage = '{'.ToString();
                ThrowNewError(DefineConstants.SET_EXPECTED, errorMessage);
            }
            Instr();
            m_eDataType = (eDataType)(usingDataType.Pop());
            m_pCode.m_eDataType = m_eDataType;

            isChangingDataType = false;
        }

        private void InstrParser()
        {
            for (; ; )
            {
                Instr();

                if (NextToken() == DefineConstants.TT_EOF)
                    break;

                PushBack();
            }

        }

        private void ParseBlock(Symbol simbb)
        {
            simbb.m_nAdrStart = m_pCode.GetCurCodePos();
            InstrParser();
        }

        private int ProcessWordFunction(int iVal)
        {
            string strErr;
            int iParNumber = 0;
            int isNegat = 0;
            string strTmp = string.Empty;

            while (iVal != ')')
            {
                if (iVal == '-')
                {
                    isNegat = 1;
                    iVal = NextToken();
                }
                if (iVal == DefineConstants.TT_KW_OFFSETDEV)
                {
                    ExprInfo info = new ExprInfo(m_bSigned);
                    InstrOFFSETDEV(eOffSetDevInstr.FOR_FUNCTION, ref info);

                    if (info.m_eDeviceType == eDeviceType.E_INVALID_DEVICETYPE)
                    {
                        strTmp = xmlResourceManager.GetMLString("WORD_DEVICE_EXPECTED_0", "Word Device");
                        ThrowNewError(DefineConstants.SET_EXPECTED, strTmp);

                    }
                }
                else if (iVal == DefineConstants.TT_REAL)
                {
                    strTmp = xmlResourceManager.GetMLString("VALUE_IS_OUT_OF_DATA_TYPE_RANG_0", "value is out of data type range.");
                    ThrowNewError(DefineConstants.SET_ERROR, strTmp);

                }
                else if (iVal == DefineConstants.TT_INTEGER || iVal == DefineConstants.TT_HEX || iVal == CONST_INTEGER)
                {
                    ValidateWordFunctionValueAgainstDataType(iVal);
                    StackEntry st = new StackEntry();
                    if (DefineConstants.TT_INTEGER == iVal)
                        st.m_nType = DefineConstants.ET_INTEGER;
                    else if (DefineConstants.TT_HEX == iVal)
                        st.m_nType = DefineConstants.ET_HEX;
                    else if (CONST_INTEGER == iVal)
                        st.m_nType = DefineConstants.ET_INTEGER;

                    if (isNegat != 0)
                        st.m_Info = -1d * GetNumValue();
                    else
                        st.m_Info = GetNumValue();

                    if (ValidateValueForDataType(m_pCode.m_eDataType, st.m_Info) == 0)
                    {
                        strTmp = xmlResourceManager.GetMLString("VALUE_IS_OUT_OF_DATA_TYPE_RANG_0", "value is out of data type range.");
                        ThrowNewError(DefineConstants.SET_ERROR, strTmp);
                    }
                    GenerateCode(0, ref st);
                }
                else if (iVal == DefineConstants.TT_WORD)
                {
                    DeviceInfo info1 = new DeviceInfo();

                    info1.m_bReadWriteDevice = 1;
                    PushBack();
                    ExprInfo info = new ExprInfo(m_bSigned);
                    ParseLValue(ref info, eDeviceFilter.WordConstAndVariable);
                    strTmp = GetStrValue();
                    if (info.m_eDeviceType == eDeviceType.E_INVALID_DEVICETYPE)
                    {
                        strTmp = xmlResourceManager.GetMLString("WORD_DEVICE_EXPECTED_0", "Word Device ");
                        ThrowNewError(DefineConstants.SET_EXPECTED, strTmp);
                    }
                    RemoveDeviceBracket(ref strTmp);
                    info1.m_sDevice = strTmp;
                    m_pCode.GenerateCode(0, 0, info1, false);
                }
                else
                {
                    if (IsKeyWord(iVal))
                    {
                        strTmp = xmlResourceManager.GetMLString("WORD_DEVICE_EXPECTED_0", "Word Device");
                        ThrowNewError(DefineConstants.SET_EXPECTED, strTmp);
                    }
                }

                iVal = NextToken();
                if (')' == iVal)
                    PushBack();
                else if (iVal == ',')
                    iVal = NextToken();
                else
                {
                    strErr = (',').ToString();
                    ThrowNewError(DefineConstants.SET_EXPECTED, strErr);
                }
                iParNumber++;
                isNegat = 0;                /*Inicializa o Sinal com Positivo*/
            }
            return iParNumber;
        }
        public CCode Redirect(CCode code)
        {
            CCode pRet = m_pCode;
            code.GetCDCDeviceAddress = m_pCode.GetCDCDeviceAddress;
            m_pCode = code;
            return pRet;
        }

        public int Compile()
        {
            DeviceIndexAndDeviceFiltersDict = new Dictionary<int, DeviceFilter>();
            int ret = SCRIPT_SUCCESS;
            switch (launcher)
            {
                case WindLDR.ScriptManager.Enums.ScriptLauncher.WLR:
                    scriptInstructionDataSet = cfgManager.WLRScriptInstructions;
                    break;

                case WindLDR.ScriptManager.Enums.ScriptLauncher.WNV:
                    scriptInstructionDataSet = cfgManager.WNVScriptInstructions;
                    break;

                default:
                    break;
            }
            m_pScriptFunctionCDC = new CScriptFunctionCDC();
            try
            {
#if !CirModule
                TCE.TCEManager.Instance.IsCompileScript = true;
#endif
                Parse();
                if (m_iReturnLabel != 0)
                {
                    string strLabel = string.Format("{0}", m_iReturnLabel);
                    InsertLabel(ref strLabel);
                    GenerateCode((byte)25);
                }
                else
                {
                    GenerateCode((byte)25);
                }
                int firstIndex = scriptDebugCodeCDCList.Count - 1;
                int AnchorIndex = scriptDebugCodeCDCList.Count - 2;
                if ((firstIndex > 0) && (scriptDebugCodeCDCList[firstIndex].StartByte == 0))
                {
                    UpdateScriptDebugCodeCDCInList(firstIndex, scriptDebugCodeCDCList[AnchorIndex].StartByte, scriptDebugCodeCDCList[AnchorIndex].EndByte, 12);
                    scriptDebugCodeCDCList[AnchorIndex].NextChild = firstIndex;
                }

                m_pCode.SortLable();
                ret = SCRIPT_SUCCESS;
            }
            catch (error err)
            {
                scriptCode = new ScriptCode();
                ThrowError(err.m_nType, err.m_sData);
                ret = SCRIPT_ERROR;
            }
            finally
            {
#if !CirModule
                TCE.TCEManager.Instance.IsCompileScript = false;
#endif
            }
            UpdateScriptDebugCodeCDCList();

            return ret;

        }

        public global::ScriptManager.ScriptInterfaces.IScriptCode ScriptCode
        {
            get
            {
                return scriptCode;
            }
        }

        public int GetLineNo()
        {
            return LineNo();
        }

        private int ReadScriptFunctionData(ref CScriptFunctionCDC m_pScriptFunctionCDC)
        {
            int ret = 0;
            string condition = "Key = '" + m_pScriptFunctionCDC.m_sFunctionName + "'";
            DataRow[] dr = null;
            if (scriptInstructionDataSet.Tables.Count > 0)
            {
                dr = scriptInstructionDataSet.Tables["ScriptInstruction"].Select(condition);
            }

            if (dr != null && dr.Length != 0)
            {
                m_pScriptFunctionCDC.m_iReturnValue = Convert.ToInt32(dr[0]["ReturnValue"]);

                m_pScriptFunctionCDC.m_nMinNoofParameters = Convert.ToInt16(dr[0]["MinNoOfParamaters"].ToString());
                m_pScriptFunctionCDC.m_nMaxNoofParameters = Convert.ToInt16(dr[0]["MaxNoOfParamaters"].ToString());

                m_pScriptFunctionCDC.m_sarrFormat = new List<string>() { dr[0]["Function"].ToString() };


                string[] iSet = dr[0]["DataType"].ToString().Split(',');
                foreach (string a in iSet)
                {
                    switch (a)
                    {
                        case "UBIN16(W)":
                            {
                                m_pScriptFunctionCDC.m_iarrDataTypeList.Add((int)eDataType.E_DT_WORD);
                                break;
                            }

                        case "BIN16(I)":
                            {
                                m_pScriptFunctionCDC.m_iarrDataTypeList.Add((int)eDataType.E_DT_INTEGER);
                                break;
                            }

                        case "UBIN32(D)":
                            {
                                m_pScriptFunctionCDC.m_iarrDataTypeList.Add((int)eDataType.E_DT_DOUBLE);
                                break;
                            }

                        case "BIN32(L)":
                            {
                                m_pScriptFunctionCDC.m_iarrDataTypeList.Add((int)eDataType.E_DT_LONG);
                                break;
                            }

                        case "Float32(F)":
                            {
                                m_pScriptFunctionCDC.m_iarrDataTypeList.Add((int)eDataType.E_DT_FLOAT);
                                break;
                            }

                        case "BCD4(B)":
                            {
                                m_pScriptFunctionCDC.m_iarrDataTypeList.Add((int)eDataType.E_DT_BCD4);
                                break;
                            }

                        case "BCD8(EB)":
                            {
                                m_pScriptFunctionCDC.m_iarrDataTypeList.Add((int)eDataType.E_DT_BCD8);
                                break;
                            }
                    }
                }
                ret = 1;
            }

            return ret;
        }

        private bool ValidateFunction(CScriptFunctionCDC m_pScriptFunctionCDC)
        {
            bool ret = false;
            if (m_pScriptFunctionCDC != null)
            {
                m_pScriptFunctionCDC.m_iarrDataTypeList.Clear();

                if (ReadScriptFunctionData(ref m_pScriptFunctionCDC) == 1)
                {
                    bool IsFound = false;
                    for (int i = 0; i < m_pScriptFunctionCDC.m_iarrDataTypeList.Count; i++)
                    {
                        if ((int)m_pCode.m_eDataType == m_pScriptFunctionCDC.m_iarrDataTypeList[i])
                        {
                            IsFound = true;
                            break;
                        }
                    }

                    if (!IsFound)
                    {
                        ret = false;
                        string errorMessage = xmlResourceManager.GetMLString("FUNCTION_IS_NOT_AVAILABLE_FOR__0");
                        errorMessage = string.Format("'{0}' " + errorMessage, m_pScriptFunctionCDC.m_sarrFormat[0]);
                        ThrowNewError(DefineConstants.SET_ERROR, errorMessage);
                    }
                    else
                    {
                        ret = true;
                    }
                }


            }

            return ret;
        }
        private int ParseOffsetFunctionDevice(ref ExprInfo type, eDeviceFilter a_eDeviceFilter)
        {
            string strErr = string.Empty;

            if (DefineConstants.TT_WORD != NextToken())
            {
                strErr = xmlResourceManager.GetMLString("IDENTIFIER_0", "identifier");
                ThrowNewError(DefineConstants.SET_EXPECTED, strErr);
            }

            string name = GetStrValue();
            Symbol simb = null;
       
            if (!RetreaveSymbol(ref name, ref simb))
            {
                strErr = xmlResourceManager.GetMLString("UNDECLARED_VARIABLE:_0", "Undeclared variable:") + name;
                ThrowNewError(-1, strErr);
            }
            if ((simb.m_nClass != DefineConstants.CT_VAR_SIMP) && (simb.m_nClass != CONST_TEMPORARY) && (simb.m_nClass != CONST_INMEM) && (simb.m_nClass != CONST_CONSTANT_REAL) && (simb.m_nClass != DefineConstants.CT_CONST))
            {
                strErr = xmlResourceManager.GetMLString("INVALID_VARIABLE_:__0", "Invalid variable : ") + name;
                ThrowNewError(-1, strErr);
            }

            type.m_nAtribTip = simb.m_nType;
            if (simb.m_nClass == DefineConstants.CT_CONST)
            {
                string strAdjust = string.Empty;
                string tmpStr = name;
                if (RemoveDeviceBracket(ref tmpStr))
                {

                    if (tmpStr.IndexOf('\t') != -1)
                    {
                        strErr = xmlResourceManager.GetMLString("INVALID_DEVICE_1", "Invalid device");
                        ThrowNewError(-2, strErr);
                    }
                    CDeviceInfoCDC cdc = new CDeviceInfoCDC();
                    cdc.m_eDeviceFilter = a_eDeviceFilter;
                    cdc.m_sDeviceString = tmpStr;

                    bool isCircularDevice=false;
                    if (ValidateDeviceAddressForWNVScript(tmpStr, ref isCircularDevice, ref type,a_eDeviceFilter,out strAdjust) != true && CompileWithoutError==false)
                        ThrowNewError(DefineConstants.SET_WARNING, xmlResourceManager.GetMLString("INVALID_DEVICE_1"));

                    //Set the type of the device based on the filer from user argument
                    AddToDeviceIndexDict(deviceIndex, ConvertLDRDeviceTypeToWNV(a_eDeviceFilter), type);

                }
                else if (tmpStr.Contains("@"))
                {
                    CDeviceInfoCDC cdc = new CDeviceInfoCDC();
                    cdc.m_sDeviceString = tmpStr;
                    if (ValidateTemporaryDevice(tmpStr) == 0)
                    {
                        strErr = xmlResourceManager.GetMLString("INVALID_TEMPORARY_DEVICE_1", " Invalid Temporary Device");
                        ThrowNewError(-2, strErr);
                    }
                    else
                    {
                        type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD;
                    }
                }
            }
            if (m_pCode.GetCurrentStackSize() > 16)
            {
                strErr = xmlResourceManager.GetMLString("STACK_SIZE_OVERFLOW_0", "Stack Size Overflow");
                ThrowNewError(DefineConstants.SET_ERROR, strErr);
            }
            return 1;
        }
        private void PasteRecord(int pos) // Paste recorded variable
        {
            m_RecordList[pos].Paste(m_pCode, launcher);
        }
        private void RemoveRecord(int pos) // Remove record variable
        {
            if (pos < m_RecordList.Count)
            {
                m_RecordList.RemoveAt(pos);
            }
        }
        private void StopRecord(int pos) // Stop record variables
        {
            m_RecordList[pos].Stop(m_pCode, launcher);
        }
        private int StartNewRecord() // Start new record variable
        {
            CRecord rec = new CRecord();
            rec.Start(m_pCode);
            m_RecordList.Insert(0, rec);  //must insert otherwise could have launcher conflict when WLR start recode at the same time
            return NO_ERROR;
        }
       
        private void AddComment(string str)
        {
            if (m_pCode != null)
            {
                m_pCode.AddComment(str);
            }
        }

        private void DecreaseLevel()
        {
            m_iVNivel--;
        }

        void IncreaseLevel()
        {
            m_iVNivel++;
        }

        private bool RetreaveSymbol(ref string name, ref Symbol simb)
        {
            bool isValid = true;
            name = name.Trim();
            if (name[0] == '[' && name[name.Length - 1] == ']')
            {
                RetreaveSymbol_IIDSim.m_nNivel = m_iVNivel - 1;
                RetreaveSymbol_IIDSim.m_nClass = DefineConstants.CT_CONST;
                RetreaveSymbol_IIDSim.m_nType = DefineConstants.ET_INTEGER;
                simb = RetreaveSymbol_IIDSim;
            }
            else if (name[0] == '@')
            {
                RetreaveSymbol_IIDSim.m_nNivel = m_iVNivel - 1;
                RetreaveSymbol_IIDSim.m_nClass = DefineConstants.CT_CONST;
                RetreaveSymbol_IIDSim.m_nType = DefineConstants.ET_INTEGER;
                simb = RetreaveSymbol_IIDSim;
            }
            else if (name == "TRUEFLAG")
            {
                RetreaveSymbol_IIDSim.m_nNivel = m_iVNivel - 1;
                RetreaveSymbol_IIDSim.m_nClass = DefineConstants.CT_CONST;
                RetreaveSymbol_IIDSim.m_nType = DefineConstants.ET_INTEGER;
                simb = RetreaveSymbol_IIDSim;
            }
            else
            {
                isValid = false;
            }

            return isValid;
        }

      
        private int IsFunc(ref string str)
        {
            Symbol simb = null;
            int ret = 0;
            if (!RetreaveSymbol(ref str, ref simb))
            {
                ret = 0;
            }

            if (simb != null && (simb.m_nClass == DefineConstants.CT_FUNCTION))
            {
                ret = 1;
            }

            return ret;
        }

        private bool IsProc(ref string str)
        {
            Symbol simb = null;
            bool ret = false;

            if (!RetreaveSymbol(ref str, ref simb))
            {
                ret = false;
            }
            else if (simb.m_nClass == DefineConstants.CT_PROCEDURE)
            {
                ret = true;
            }

            return ret;
        }

        private void InsertSymbol(Symbol s) { }
       
        private void ThrowError(int a_iType, string a_sAddInfo)
        {
            string strTmp;

            ScriptCompilationError errorRow = new ScriptCompilationError(LineNo(), 0, eErrorMsgType.Error);

            switch (a_iType)
            {
                case DefineConstants.SET_GENERAL:
                    strTmp = xmlResourceManager.GetMLString("SYNTAX_ERROR:_{0}_0", "Syntax ERROR: {0}");
                    errorRow.message = string.Format(strTmp, a_sAddInfo);
                    break;
                case DefineConstants.SET_WARNING:
                    strTmp = xmlResourceManager.GetMLString("WARNING:_{0}_0", "Warning: {0}");
                    errorRow.message = string.Format(strTmp, a_sAddInfo);
                    break;
                case DefineConstants.SET_EXPECTED:
                    strTmp = xmlResourceManager.GetMLString("{0}_EXPECTED_0", "{0} expected");
                    errorRow.message = string.Format(strTmp, a_sAddInfo);
                    break;
                case DefineConstants.SET_INVALID_OP_TYPES:
                    strTmp = xmlResourceManager.GetMLString("INVALID_OPERATION_BETWEEN_DIFF_0", "Invalid operation between different types, {0}");
                    errorRow.message = string.Format(strTmp, a_sAddInfo);
                    break;
                case DefineConstants.SET_INVALID_OP:         //invalid operation
                    strTmp = xmlResourceManager.GetMLString("INVALID_OPERATION_,_{0}_0", "Invalid operation , {0}");
                    errorRow.message = string.Format(strTmp, a_sAddInfo);
                    break;
                case DefineConstants.SET_COMPILING:
                    strTmp = xmlResourceManager.GetMLString("COMPILING_0", "Compiling");
                    errorRow.errorMsgType = eErrorMsgType.Debug;
                    break;
                case DefineConstants.SET_COMPILATION_DONE:
                    strTmp = xmlResourceManager.GetMLString("COMPILATION_DONE_0", "Compilation Done.....");
                    errorRow.errorMsgType = eErrorMsgType.Debug;
                    break;
                case DefineConstants.SET_ERROR:
                    strTmp = xmlResourceManager.GetMLString("ERROR_0", "ERROR") + ":";
                    errorRow.message = string.Format(strTmp + " {0}", a_sAddInfo);
                    break;
                default:
                    strTmp = xmlResourceManager.GetMLString("SYNTAX_ERROR_0", "Syntax ERROR");
                    errorRow.message = strTmp + ": " + a_sAddInfo;
                    break;
            }
            if (OnCompilationError != null)
                OnCompilationError(errorRow);
        }
        
        private void GetArgumentListForMemoryFunction(ref ArgumentInfo a_Argument1, ref ArgumentInfo a_Argument2, ref int a_iArgument3)
        {
            int ntt;

            ntt = NextToken();


            string str;
            int isSizeSet = 0;
            int iRet = 1;
            int isNeg = 0;
            while ((ntt != ')') && (ntt != DefineConstants.TT_EOF))
            {
                if (ntt == DefineConstants.TT_KW_OFFSETDEV)
                {
                    ntt = NextToken();
                    if (ntt != '(')
                    {
                        ThrowNewError(DefineConstants.SET_EXPECTED, "(");
                    }
                    if (!a_Argument1.isInitialized)
                    {
                        a_Argument1.isInitialized = true;
                        a_Argument1.isOffset = true;
                    }
                    else
                    {
                        a_Argument2.isInitialized = true;
                        a_Argument2.isOffset = true;
                    }

                    while (ntt != ')')
                    {
                        ntt = NextToken();

                        if (ntt == DefineConstants.TT_WORD)
                        {
                            str = GetStrValue();

                            if (iRet == 1)
                            {
                                if (a_Argument1.isInitialized && !a_Argument2.isInitialized)
                                {
                                    if (string.IsNullOrEmpty(a_Argument1.device1))
                                    {
                                        a_Argument1.device1 = str;
                                        a_Argument1.Device1Index = deviceIndex;
                                    }
                                    else
                                    {
                                        a_Argument1.device2 = str;
                                        a_Argument1.Device2Index = deviceIndex;
                                    }
                                }
                                else
                                {
                                    if (string.IsNullOrEmpty(a_Argument2.device1))
                                    {
                                        a_Argument2.device1 = str;
                                        a_Argument2.Device1Index = deviceIndex;
                                    }
                                    else
                                    {
                                        a_Argument2.device2 = str;
                                        a_Argument2.Device2Index = deviceIndex;
                                    }
                                }
                            }
                        }
                        ntt = NextToken();
                        if (ntt == ')')
                        {
                            break;
                        }
                        if (ntt != ',')
                        {
                            ThrowNewError(DefineConstants.SET_EXPECTED, ",");
                        }
                    }
                    ntt = NextToken();
                }
                else if (ntt == DefineConstants.TT_WORD)
                {
                    if (!a_Argument1.isInitialized)
                    {
                        a_Argument1.isInitialized = true;
                        a_Argument1.isOffset = false;
                    }
                    else
                    {
                        a_Argument2.isInitialized = true;
                        a_Argument2.isOffset = false;
                    }

                    str = GetStrValue();

                    if (iRet == 1)
                    {
                        if (a_Argument1.isInitialized && !a_Argument2.isInitialized)
                        {
                            if (string.IsNullOrEmpty(a_Argument1.device1))
                            {
                                a_Argument1.device1 = str;
                                a_Argument1.Device1Index = deviceIndex;
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(a_Argument2.device1))
                            {
                                a_Argument2.device1 = str;
                                a_Argument2.Device1Index = deviceIndex;
                            }
                        }
                    }
                    ntt = NextToken();
                }
                else if (ntt == DefineConstants.TT_INTEGER || ntt == DefineConstants.TT_HEX)
                {
                    ValidateWordFunctionValueAgainstDataType(ntt);
                    string strError;
                    if (isNeg == 1)
                    {
                        strError = xmlResourceManager.GetMLString("INVALID_VARIABLE_:__0", "Invalid variable : ");
                        ThrowNewError(DefineConstants.SET_GENERAL, strError);
                    }
                    int a_iMemoryButeSize = (int)GetNumValue();
                    if (a_iMemoryButeSize < 1 || a_iMemoryButeSize > 64)
                    {
                        strError = xmlResourceManager.GetMLString("INVALID_FORMAT._0", "Invalid format");
                        ThrowNewError(DefineConstants.SET_ERROR, strError);
                    }

                    a_iArgument3 = a_iMemoryButeSize;

                    iRet &= ValidateValueForDataType(m_pCode.m_eDataType, a_iArgument3);
                    if (iRet == 0)
                    {
                        strError = xmlResourceManager.GetMLString("VALUE_IS_OUT_OF_DATA_TYPE_RANG_0", "value is out of data type range.");
                        ThrowNewError(DefineConstants.SET_ERROR, strError);
                    }
                    else
                    {
                        isSizeSet = 1;
                    }
                    ntt = NextToken();
                    if (ntt == ')')
                    {
                        break;
                    }
                    strError = xmlResourceManager.GetMLString("INVALID_FORMAT._0", "Invalid format");
                    ThrowNewError(DefineConstants.SET_ERROR, strError);
                }
                if (ntt != ',')
                {
                    ThrowNewError(DefineConstants.SET_EXPECTED, ",");
                }
                ntt = NextToken();
                if (ntt == '-')
                {
                    isNeg = 1;
                    ntt = NextToken();
                }
            }

            if (isSizeSet == 0 || !a_Argument2.isInitialized || !a_Argument1.isInitialized || ntt == -1)
            {
                string ErrorExpect = xmlResourceManager.GetMLString("NUMBER_OR_CONSTANT_OR_IDENTIFI_0", "number or constant or identifier or function or variable or ;");
                ThrowNewError(DefineConstants.SET_ERROR, ErrorExpect);
            }

            ntt = NextToken();
            if (ntt != ';')
                ThrowNewError(DefineConstants.SET_EXPECTED, ";");
        }
        
    }
}
