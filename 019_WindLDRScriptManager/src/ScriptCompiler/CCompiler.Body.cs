using System.Collections.Generic;
using System.Data;
using ScriptManager.CDC;
using ScriptManager.CommonClasses;
using ScriptManager.ScriptCompiler;
using ScriptManager.ScriptInterfaces;
using WindLDR.Globals.ResourceManagement;
using WindLDR.ScriptManager.ConfigurationManager;
using WindLDR.ScriptManager.Enums;

namespace WindLDR.ScriptManager.ScriptCompiler
{
    /// <summary>
    /// The compiler's state and the parts of the parser the other pieces call: the statements
    /// if, switch, break, continue, return and blocks, the condition, labels and the debug code
    /// list. Code goes into m_pCode, which Redirect can swap for another CCode.
    /// </summary>
    public partial class CCompiler : CLexAnalyzer
    {
        #region Fields

        public CCode m_pCode;
        private CScriptFunctionCDC m_pScriptFunctionCDC;
        private int m_bSigned;
        private eDataType m_eDataType;
        private ScriptLauncher launcher;
        private IScriptCode scriptCode;
        private bool isGenerateMnemonics;
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        private ConfigManager cfgManager = ConfigManager.Instance;
        private DataSet scriptInstructionDataSet = new DataSet();
        private List<ScriptDebugCodeCDC> scriptDebugCodeCDCList = new List<ScriptDebugCodeCDC>();
        private List<CRecord> m_RecordList = new List<CRecord>();
        private Stack<eDataType> usingDataType = new Stack<eDataType>();
        private Symbol RetreaveSymbol_IIDSim = new Symbol();

        // Label names are numbers; 0 is left out, so a return label of 0 means "no return seen".
        private int m_nLabelCount = 1;
        private int m_iReturnLabel;
        private List<string> m_BreakLabelArr = new List<string>();
        private List<string> m_ContinueLabelArr = new List<string>();
        private int m_iVNivel;
        private int m_bIsCondition;
        private int m_iMaxReadDeviceCount = 64;
        private int m_iMaxWriteDeviceCount = 64;
        private bool isLogicalAsBit;
        private bool isChangingDataType;
        private WindOINV3.CDC.CalledFunction calledFunction = WindOINV3.CDC.CalledFunction.None;

        public bool CompileWithoutError;
        public Dictionary<int, DeviceFilter> DeviceIndexAndDeviceFiltersDict = new Dictionary<int, DeviceFilter>();
        public DelValidateDevice delValidateDevice;
        public DelValidateDeviceString delValidateDeviceString;
        /// <summary>Results of delValidateDeviceString by device text; dropped when a project closes. Nothing fills it yet.</summary>
        public static Dictionary<string, bool> IsDelValidateDeviceStringMap;
        public DelOnCompileError OnCompilationError;
        public CheckBitDeviceHandler CheckBitDevice;
        public DelGetDeviceForDeviceAddress delGetDeviceForDeviceAddress;
        public static DelGetDeviceAddressForTagNameNoDoc delGetDeviceAddressForTagNameNoDoc;

        #endregion

        public CCompiler(string script, eDataType dataType, ref IScriptCode scriptCode, ScriptLauncher launcher, bool isGenerateMnemonics, string[] scriptArguments)
            : base(ref script)
        {
            this.launcher = launcher;
            this.scriptCode = scriptCode;
            this.isGenerateMnemonics = isGenerateMnemonics;
            m_eDataType = dataType;
            m_pCode = new CCode(dataType, launcher, scriptCode, isGenerateMnemonics);
            // Integer, long and float scripts compare and divide with sign.
            eDataType machineType = m_pCode.GetDataType(dataType);
            m_bSigned = (machineType == eDataType.E_DT_BIN16_PLUSMINUS || machineType == eDataType.E_DT_BIN32_PLUSMINUS
                || machineType == eDataType.E_DT_FLOAT32) ? 1 : 0;
        }

        #region Properties

        public List<ScriptDebugCodeCDC> ScriptDebugCodeListCDC
        {
            get { return scriptDebugCodeCDCList; }
        }

        public bool IsLogicalAsBit
        {
            get { return isLogicalAsBit; }
            set { isLogicalAsBit = value; }
        }

        public bool IsChangingDataType
        {
            get { return isChangingDataType; }
        }

        public WindOINV3.CDC.CalledFunction CalledFunction
        {
            get { return calledFunction; }
            set { calledFunction = value; }
        }

        #endregion

        #region Code generation

        private void GenerateCode(byte code)
        {
            m_pCode.GenerateCode(code);
        }

        private void GenerateCode(byte code, ref StackEntry entry)
        {
            m_pCode.GenerateCode(code, ref entry);
        }

        /// <summary>
        /// Places the label here: a LABEL instruction (24), whose position CCode takes as the
        /// label's, by which SortLable numbers the labels that the jumps name.
        /// </summary>
        private void InsertLabel(ref string label)
        {
            m_pCode.GenerateCode(24, (uint)m_pCode.GetCurCodePos(), ref label);
        }

        #endregion

        #region Debug code list

        private void UpdateScriptDebugCodeCDCInList(int index, int startByte, int endByte, int lastStepLength)
        {
            if (index < 0 || index >= scriptDebugCodeCDCList.Count)
            {
                return;
            }
            ScriptDebugCodeCDC scriptDebugCodeCDC = scriptDebugCodeCDCList[index];
            scriptDebugCodeCDC.StartByte = startByte;
            scriptDebugCodeCDC.EndByte = endByte;
            scriptDebugCodeCDC.ByteLength = endByte - startByte;
            scriptDebugCodeCDC.TheLastStepLength = lastStepLength;
        }

        /// <summary>
        /// Keeps the entry's byte range and drops its text, so it shows no code of its own.
        /// </summary>
        private void ClearScriptDebugCodeInfo(int index)
        {
            ScriptDebugCodeCDC scriptDebugCodeCDC = scriptDebugCodeCDCList[index];
            scriptDebugCodeCDC.EndColumn = scriptDebugCodeCDC.StartColumn;
            scriptDebugCodeCDC.CompileCode = string.Empty;
            scriptDebugCodeCDC.Code = string.Empty;
        }

        #endregion

        #region Parser

        /// <summary>
        /// The whole script is one block at level 1; '}' is accepted only above it.
        /// </summary>
        private void Parse()
        {
            IncreaseLevel();
            InstrParser();
            DecreaseLevel();
        }

        /// <summary>
        /// "{ instr... }"
        /// </summary>
        private void InstrBegin()
        {
            if (NextToken() != -50)
            {
                ThrowNewError(-3, "{");
            }
            IncreaseLevel();

            int token = NextToken();
            while (token != -51)
            {
                if (token == 0)
                {
                    PushBack();
                    ThrowNewError(-3, "}");
                    break;
                }
                PushBack();
                Instr();
                token = NextToken();
            }
            DecreaseLevel();
        }

        /// <summary>
        /// The condition of if, while and do: an expression whose value the branch tests.
        /// </summary>
        private void Conditie()
        {
            ExprInfo type = new ExprInfo(m_bSigned);
            Expr(ref type);
        }

        /// <summary>
        /// "if (cond) instr [else instr]". The false branch (21) jumps past the then part, to the
        /// else part when there is one; the then part ends with a jump (23) past the else part.
        /// </summary>
        private void InstrIf()
        {
            int startColumn = m_iChar - GetKeyWordLength(-17);
            int startByte = m_pCode.GetBinCode().Count;
            string elseLabel = $"{m_nLabelCount++}";
            string endLabel = $"{m_nLabelCount++}";

            if (NextToken() != -17)
            {
                ThrowNewError(-3, xmlResourceManager.GetMLString("IF_0", "if"));
            }
            if (NextToken() != '(')
            {
                ThrowNewError(-3, "(");
            }

            m_bIsCondition = 1;
            Conditie();
            m_bIsCondition = 0;

            if (NextToken() != ')')
            {
                ThrowNewError(-3, ")");
            }

            AddScriptDebugCodeCDCToList(LineNo(), startColumn, m_iChar, CodeType.IF);
            int elseAddress = m_pCode.GetCurCodePos() + 1;
            m_pCode.GenerateCode(21, 0, ref elseLabel);
            UpdateScriptDebugCodeCDCInList(scriptDebugCodeCDCList.Count - 1, startByte, m_pCode.GetBinCode().Count, 12);

            Instr();

            if (NextToken() == -18)
            {
                int elseColumn = m_iChar - GetKeyWordLength(-18);
                int elseStartByte = m_pCode.GetBinCode().Count;
                int endAddress = m_pCode.GetCurCodePos() + 1;
                m_pCode.GenerateCode(23, 0, ref endLabel);
                AddScriptDebugCodeCDCToList(LineNo(), elseColumn, m_iChar, CodeType.ELSE);
                UpdateScriptDebugCodeCDCInList(scriptDebugCodeCDCList.Count - 1, elseStartByte, m_pCode.GetBinCode().Count, 12);

                InsertLabel(ref elseLabel);
                m_pCode.SetAddress(elseAddress, m_pCode.GetCurCodePos());

                Instr();

                InsertLabel(ref endLabel);
                m_pCode.SetAddress(endAddress, m_pCode.GetCurCodePos());
            }
            else
            {
                PushBack();
                InsertLabel(ref elseLabel);
                m_pCode.SetAddress(elseAddress, m_pCode.GetCurCodePos());
            }
        }

        /// <summary>
        /// "switch (expr) { case n: instr... default: instr... }". The code of expr is recorded once
        /// and pasted before each case's compare (15, equal); a case that does not match jumps
        /// (21) to the next test, a matching one runs on through the following cases until a
        /// break jumps to the end.
        /// </summary>
        private void InstrSwitch()
        {
            int startColumn = m_iChar - GetKeyWordLength(-14);
            int startByte = m_pCode.GetBinCode().Count;
            string endLabel = $"{m_nLabelCount++}";

            if (NextToken() != -14)
            {
                ThrowNewError(-3, xmlResourceManager.GetMLString("SWITCH_0", "switch"));
            }
            if (NextToken() != '(')
            {
                ThrowNewError(-3, "(");
            }

            // The expression is compiled into a separate code buffer and recorded there.
            CCode switchCode = new CCode(m_pCode.m_eDataType, launcher, new ScriptCode(), isGenerateMnemonics);
            CCode mainCode = Redirect(switchCode);
            StartNewRecord();
            ExprInfo switchType = new ExprInfo(m_bSigned);
            Expr(ref switchType);
            StopRecord(0);
            Redirect(mainCode);

            if (NextToken() != ')')
            {
                ThrowNewError(-3, ")");
            }
            AddScriptDebugCodeCDCToList(LineNo(), startColumn, m_iChar, CodeType.BRANCH);
            UpdateScriptDebugCodeCDCInList(scriptDebugCodeCDCList.Count - 1, startByte, m_pCode.GetBinCode().Count, 12);

            if (NextToken() != -50)
            {
                ThrowNewError(-3, "{");
            }
            IncreaseLevel();
            m_BreakLabelArr.Add(endLabel);

            string nextTestLabel = null;
            string bodyLabel = null;
            int token = NextToken();
            while (token != -51 && token != 0)
            {
                if (token == -15 || token == -16)
                {
                    // The body before this label runs on into this one's body, past its test.
                    if (nextTestLabel != null)
                    {
                        bodyLabel = $"{m_nLabelCount++}";
                        m_pCode.GenerateCode(23, 0, ref bodyLabel);
                        InsertLabel(ref nextTestLabel);
                        nextTestLabel = null;
                    }

                    if (token == -15)
                    {
                        double caseValue = 0;
                        int valueToken = NextToken();
                        bool isMinus = valueToken == '-';
                        if (isMinus)
                        {
                            valueToken = NextToken();
                        }
                        if (valueToken != -2 && valueToken != -5)
                        {
                            ThrowNewError(-3, xmlResourceManager.GetMLString("CONSTANT_0", "constant"));
                        }
                        caseValue = isMinus ? -GetNumValue() : GetNumValue();

                        PasteRecord(0);
                        StackEntry entry = new StackEntry
                        {
                            m_nType = 2,
                            m_Info = caseValue
                        };
                        GenerateCode(0, ref entry);
                        GenerateCode(15);
                        nextTestLabel = $"{m_nLabelCount++}";
                        m_pCode.GenerateCode(21, 0, ref nextTestLabel);
                    }

                    if (NextToken() != ':')
                    {
                        ThrowNewError(-3, ":");
                    }
                    if (bodyLabel != null)
                    {
                        InsertLabel(ref bodyLabel);
                        bodyLabel = null;
                    }
                }
                else
                {
                    PushBack();
                    Instr();
                }
                token = NextToken();
            }

            if (token != -51)
            {
                PushBack();
                ThrowNewError(-3, "}");
            }
            if (nextTestLabel != null)
            {
                InsertLabel(ref nextTestLabel);
            }
            InsertLabel(ref endLabel);

            m_BreakLabelArr.RemoveAt(m_BreakLabelArr.Count - 1);
            RemoveRecord(0);
            DecreaseLevel();
        }

        /// <summary>
        /// "break;" jumps to the end of the innermost loop or switch.
        /// </summary>
        private void InstrBreak()
        {
            NextToken();
            JumpToInnermost(m_BreakLabelArr, -19, "break");
        }

        /// <summary>
        /// "continue;" jumps to the condition of the innermost loop.
        /// </summary>
        private void InstrContinue()
        {
            NextToken();
            JumpToInnermost(m_ContinueLabelArr, -20, "continue");
        }

        private void JumpToInnermost(List<string> labels, int keywordToken, string keyword)
        {
            int startColumn = m_iChar - GetKeyWordLength(keywordToken);
            int startByte = m_pCode.GetBinCode().Count;
            if (labels.Count == 0)
            {
                string strError = string.Format(xmlResourceManager.GetMLString("{0}_NOT_EXPECTED_0", "{0} Not Expected"), keyword);
                ThrowNewError(-8, strError);
            }
            else
            {
                string label = labels[labels.Count - 1];
                m_pCode.GenerateCode(23, 0, ref label);
            }

            if (NextToken() != ';')
            {
                ThrowNewError(-3, ";");
            }
            AddScriptDebugCodeCDCToList(LineNo(), startColumn, m_iChar, CodeType.BRANCH);
            UpdateScriptDebugCodeCDCInList(scriptDebugCodeCDCList.Count - 1, startByte, m_pCode.GetBinCode().Count, 12);
        }

        /// <summary>
        /// "return;" jumps to the end of the script, where Compile places the return label.
        /// </summary>
        private void InstrReturn()
        {
            NextToken();
            if (m_iReturnLabel == 0)
            {
                m_iReturnLabel = m_nLabelCount++;
            }
            List<string> returnLabel = new List<string>() { $"{m_iReturnLabel}" };
            JumpToInnermost(returnLabel, -21, "return");
        }

        #endregion
    }
}
