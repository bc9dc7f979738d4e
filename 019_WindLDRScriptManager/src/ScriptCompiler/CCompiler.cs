/*
 * Part of the CCompiler partial class. It turns loop statements, bit-device instructions,
 * conversion and min/max calls and offset-device arguments into bytecode through m_pCode, reading
 * source tokens with NextToken and PushBack. The while loop and the bit instructions also record
 * debug entries in scriptDebugCodeCDCList. Each entry ties a source line and column span to the
 * range of bytes emitted for it. Loop methods push labels onto m_BreakLabelArr and
 * m_ContinueLabelArr while their body compiles, so nested break and continue use the innermost
 * loop's targets. UpdateScriptDebugCodeCDCList later fixes up the recorded list after compilation.
 */
using System.Collections.Generic;
using System.Linq;
using WindLDR.Globals;
using WindLDR.ScriptManager.ScriptCompiler;
using WindLDR.ScriptManager.Enums;
using ScriptManager;
using ScriptManager.CDC;
using ScriptManager.ScriptCompiler;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.ScriptManager.ScriptCompiler
{
    public partial class CCompiler : CLexAnalyzer
    {
        #region Script Instructions
        /// <summary>
        /// Compiles a condition-first loop. The condition is evaluated at label1Address, a forward
        /// jump (opcode 21) leaves the loop through label1Loop, and the body ends with a backward
        /// jump (opcode 23) to the condition.
        /// </summary>
        void InstrWhile()
        {
            // The span starts back from the current character position by the length that
            // GetKeyWordLength reports for token -13. This is the same token that is required
            // next.
            int startColumn = m_iChar - GetKeyWordLength(-13);
            int startByteForScriptDebugCodeCDC = m_pCode.GetBinCode().Count;
            // Holds the byte count up to the end of the continue label, so the first debug entry's
            // range stops before the condition code.
            int endByteForScriptDebugCodeCDC = m_pCode.GetBinCode().Count;

            // Labels are unique decimal strings drawn from the shared m_nLabelCount counter. Each
            // call takes two fresh values, so nested loops never share a label.
            string label1Loop = $"{m_nLabelCount++}";
            string ContinueLabel = $"{m_nLabelCount++}";

            // While the body compiles, break jumps to label1Loop, which is placed after the loop.
            // Continue jumps to ContinueLabel, which is placed before the condition.
            m_BreakLabelArr.Add(label1Loop);
            m_ContinueLabelArr.Add(ContinueLabel);

            string strError = string.Empty;

            if (NextToken() != -13)
            {
                strError = xmlResourceManager.GetMLString("while", "");
                ThrowNewError(-3, strError);
            }

            // Recorded before the condition is compiled. The backward jump at the end of the body
            // targets this address, so each iteration re-evaluates the condition.
            int label1Address = m_pCode.GetCurCodePos();

            // The continue label sits at the same position as label1Address, so continue also
            // re-tests the condition.
            InsertLabel(ref ContinueLabel);
            endByteForScriptDebugCodeCDC = m_pCode.GetBinCode().Count;

            if (NextToken() != '(')
            {
                strError = "(";
                ThrowNewError(-3, strError);
            }

            // The flag is raised only around Conditie and cleared right after it, so only the
            // condition is compiled in that mode.
            m_bIsCondition = 1;
            Conditie();
            m_bIsCondition = 0;

            if (NextToken() != ')')
            {
                strError = ")";
                ThrowNewError(-3, strError);
            }
            // A first BRANCH entry covers the header text up to the closing parenthesis. It gets
            // the bytes from the loop start to the continue label and then has its info cleared by
            // ClearScriptDebugCodeInfo.
            AddScriptDebugCodeCDCToList(LineNo(), startColumn, m_iChar, CodeType.BRANCH);
            UpdateScriptDebugCodeCDCInList(scriptDebugCodeCDCList.Count - 1, startByteForScriptDebugCodeCDC, endByteForScriptDebugCodeCDC, 12);
            ClearScriptDebugCodeInfo(scriptDebugCodeCDCList.Count - 1);
            // The second entry's byte range starts after the continue label, so it covers the
            // condition code and the conditional jump emitted below.
            startByteForScriptDebugCodeCDC = endByteForScriptDebugCodeCDC;
            AddScriptDebugCodeCDCToList(LineNo(), startColumn, m_iChar, CodeType.BRANCH);

            // A peek only: PushBack returns the token, so Instr still sees it. A zero token here
            // means nothing follows the header, and a body is reported as missing.
            int tokenParse = NextToken();
            PushBack();
            if (tokenParse == 0)
            {
                strError = xmlResourceManager.GetMLString(";");
                ThrowNewError(-3, strError);
            }

            // The jump's address operand sits one code position after the opcode. SetAddress
            // patches that slot once the loop's end is known.
            int labelAddress = m_pCode.GetCurCodePos() + 1;
            // The exit jump is emitted with a zero address, which SetAddress fills in after the
            // body.
            m_pCode.GenerateCode(21, 0, ref label1Loop);

            endByteForScriptDebugCodeCDC = m_pCode.GetBinCode().Count;
            UpdateScriptDebugCodeCDCInList(scriptDebugCodeCDCList.Count - 1, startByteForScriptDebugCodeCDC, endByteForScriptDebugCodeCDC, 12);
            // The index is saved because Instr adds its own entries for the body, so Count - 1
            // would no longer point at this loop's entry.
            int loopEntryIndex = scriptDebugCodeCDCList.Count - 1;

            Instr();

            startByteForScriptDebugCodeCDC = m_pCode.GetBinCode().Count;
            // The backward jump goes straight to the condition's code position, label1Address.
            m_pCode.GenerateCode(23, (uint)label1Address, ref ContinueLabel);
            endByteForScriptDebugCodeCDC = m_pCode.GetBinCode().Count;

            // The saved loop entry is updated again, this time with the byte range of the backward
            // jump.
            UpdateScriptDebugCodeCDCInList(loopEntryIndex, startByteForScriptDebugCodeCDC, endByteForScriptDebugCodeCDC, 12);
            InsertLabel(ref label1Loop);
            // For example, if the exit jump was emitted at position 10 and the body ends at 25,
            // slot 11 receives 25, the first position after the loop.
            m_pCode.SetAddress(labelAddress, m_pCode.GetCurCodePos());

            // The labels are popped in reverse order of the pushes, which restores the enclosing
            // loop's targets for any outer break or continue.
            m_BreakLabelArr.RemoveAt(m_BreakLabelArr.Count - 1);
            m_ContinueLabelArr.RemoveAt(m_ContinueLabelArr.Count - 1);

            int temp = NextToken();
            PushBack();

            // A semicolon directly after the loop body is rejected with a separate error code, -8.
            if (temp == ';')
            {
                string tempError = xmlResourceManager.GetMLString(";_NOT_EXPECTED_0", "; Not Expected");
                ThrowNewError(-8, tempError);
            }
        }

        /// <summary>
        /// Appends a new entry whose text is the slice of m_sString from startColumn up to but not
        /// including endColumn. Code holds that text after tag names are converted to device
        /// addresses. endColumn must not be smaller than startColumn and must stay within
        /// m_sString, or ToCharArray throws. Callers rely on the new entry being the last one and
        /// address it as Count - 1.
        /// </summary>
        private void AddScriptDebugCodeCDCToList(int lineNumber, int startColumn, int endColumn, CodeType codeType = CodeType.DEFAULT)
        {
            ScriptDebugCodeCDC scriptDebugCodeCDC = new ScriptDebugCodeCDC
            {
                LineNumber = lineNumber,
                StartColumn = startColumn,
                EndColumn = endColumn,
                CompileCode = new string(m_sString.ToCharArray(startColumn, endColumn - startColumn)),
                Code = ScriptManager.ScriptHandler.Instance.ConvertTagNameToDeviceAddress(new string(m_sString.ToCharArray(startColumn, endColumn - startColumn))),
                CodeType = codeType
            };

            scriptDebugCodeCDCList.Add(scriptDebugCodeCDC);
        }

        /// <summary>
        /// Only EndColumn is stored here. startColumn is used just to slice the new text, so the
        /// entry's StartColumn stays as it was.
        /// </summary>
        private void UpdateScriptDebugCodeInfo(ScriptDebugCodeCDC scriptDebugCodeCDC, int startColumn, int endColumn)
        {
            scriptDebugCodeCDC.EndColumn = endColumn;
            // CompileCode is rebuilt first, because Code is derived from it through the
            // tag-to-address conversion.
            scriptDebugCodeCDC.CompileCode = new string(m_sString.ToCharArray(startColumn, endColumn - startColumn));
            scriptDebugCodeCDC.Code = ScriptManager.ScriptHandler.Instance.ConvertTagNameToDeviceAddress(scriptDebugCodeCDC.CompileCode);
        }

        /// <summary>
        /// The removal pass must run first. It zeroes the byte ranges of BRANCH_DEL entries, and
        /// the second pass fills in exactly those zero ranges.
        /// </summary>
        private void UpdateScriptDebugCodeCDCList()
        {
            RemoveInvaildItemFromScriptDebugCode();
            SetStartByteToNonBinaryCode();
        }

        /// <summary>
        /// Walks the list from last to first, so removing an entry never shifts entries not yet
        /// visited.
        /// </summary>
        private void RemoveInvaildItemFromScriptDebugCode()
        {
            int lastScriptDebug = scriptDebugCodeCDCList.Count - 1;
            int hold = -1;
            int holdend = -1;
            for (int i = lastScriptDebug; i >= 0; i--)
            {
                // Entries other than IF and ELSE remember their columns in hold and holdend. A
                // preceding IF entry then takes the span of the nearest entry after it.
                if (scriptDebugCodeCDCList[i].CodeType != CodeType.IF && scriptDebugCodeCDCList[i].CodeType != CodeType.ELSE)
                {
                    hold = scriptDebugCodeCDCList[i].StartColumn;
                    holdend = scriptDebugCodeCDCList[i].EndColumn;
                    if (scriptDebugCodeCDCList[i].CodeType == CodeType.BRANCH)
                    {
                        // BRANCH entries are marked with NextChild -5. IF entries get -2 and ELSE
                        // entries get -3.
                        scriptDebugCodeCDCList[i].NextChild = -5;

                    }
                    else if (scriptDebugCodeCDCList[i].CodeType == CodeType.BRANCH_DEL)
                    {
                        // A zero range with DEFAULT type leaves this entry for
                        // SetStartByteToNonBinaryCode to give the next entry's start byte.
                        scriptDebugCodeCDCList[i].StartByte = 0;
                        scriptDebugCodeCDCList[i].EndByte = 0;
                        scriptDebugCodeCDCList[i].CodeType = CodeType.DEFAULT;
                    }
                    else if (string.IsNullOrEmpty(scriptDebugCodeCDCList[i].Code))
                    {
                        // An entry with empty converted code is dropped. Its StartByte moves to
                        // the following entry, so the bytes it covered are not lost from the map.
                        scriptDebugCodeCDCList[i + 1].StartByte = scriptDebugCodeCDCList[i].StartByte;
                        scriptDebugCodeCDCList.Remove(scriptDebugCodeCDCList[i]);
                    }
                }
                else if (scriptDebugCodeCDCList[i].CodeType == CodeType.IF)
                {
                    // The IF entry copies the columns only when a later non-IF/ELSE entry has
                    // already been seen. The -1 defaults mean none was found yet.
                    scriptDebugCodeCDCList[i].NextChild = -2;
                    if (hold != -1)
                    {
                        scriptDebugCodeCDCList[i].StartColumn = hold;
                    }
                    if (holdend != -1)
                    {
                        scriptDebugCodeCDCList[i].EndColumn = holdend;
                    }
                }
                else if (scriptDebugCodeCDCList[i].CodeType == CodeType.ELSE)
                {
                    scriptDebugCodeCDCList[i].NextChild = -3;
                }
            }
        }

        /// <summary>
        /// Walks backward and gives each entry with StartByte and EndByte both 0 a zero-length
        /// range at the start byte of the entry after it. Its NextChild is set to that entry's
        /// index. For example, with entries [0] bytes 4–9, [1] bytes 0–0 and [2] bytes 12–15, entry
        /// 1 becomes 12–12 with NextChild 2. The last entry falls back to start 0 and NextChild 0.
        /// </summary>
        private void SetStartByteToNonBinaryCode()
        {
            int start = 0;
            int nextChild = 0;
            if (scriptDebugCodeCDCList != null && scriptDebugCodeCDCList.Count > 0)
            {
                for (int i = scriptDebugCodeCDCList.Count - 1; i >= 0; i--)
                {
                    // Any entry whose range is exactly 0–0 is treated as having no bytes,
                    // including one that begins at byte 0.
                    if (scriptDebugCodeCDCList[i].StartByte == 0 && scriptDebugCodeCDCList[i].EndByte == 0)
                    {
                        // ELSE entries keep the NextChild value set by
                        // RemoveInvaildItemFromScriptDebugCode.
                        if (scriptDebugCodeCDCList[i].CodeType != CodeType.ELSE)
                        {
                            scriptDebugCodeCDCList[i].NextChild = nextChild;
                        }
                        scriptDebugCodeCDCList[i].StartByte = scriptDebugCodeCDCList[i].EndByte = start;
                    }

                    // A run of several zero-range entries all end up with the start byte of the
                    // first real entry after them, because start is re-read from each entry after
                    // it is updated.
                    nextChild = i;
                    start = scriptDebugCodeCDCList[i].StartByte;
                }

            }
        }

        /// <summary>
        /// Compiles a body-first loop. The body runs from label1, the condition is compiled after
        /// it, and opcode 22 with label1 returns to the top. No debug entries are recorded here.
        /// </summary>
        void InstrDo()
        {

            // Three fresh labels: label1 is the loop top, label2 is the exit target for break, and
            // continueLabel comes before the condition.
            string label1 = $"{m_nLabelCount++}";
            string label2 = $"{m_nLabelCount++}";
            string continueLabel = $"{m_nLabelCount++}";
            m_BreakLabelArr.Add(label2);
            m_ContinueLabelArr.Add(continueLabel);

            string strError = string.Empty;

            if (NextToken() != -12)
            {
                strError = xmlResourceManager.GetMLString("DO_0", "do");
                ThrowNewError(-3, strError);
            }

            // The body comes before any condition code, so it always runs at least once.
            InsertLabel(ref label1);
            Instr();
            // Continue lands here and skips the rest of the body to reach the condition test.
            InsertLabel(ref continueLabel);

            if (NextToken() != -13)
            {
                strError = xmlResourceManager.GetMLString("WHILE_0", "while");
                ThrowNewError(-3, strError);
            }

            if (NextToken() != '(')
            {
                strError = "(";
                ThrowNewError(-3, strError);
            }

            Conditie();

            if (NextToken() != ')')
            {
                strError = ")";
                ThrowNewError(-3, strError);
            }

            // The jump back to label1 is emitted after the condition code. Its target is given by
            // label, not by a patched address.
            m_pCode.GenerateCode(22, 0, ref label1);

            // Break jumps here, past the backward jump.
            InsertLabel(ref label2);

            // This loop form must end with a semicolon after the closing parenthesis.
            if (NextToken() != ';')
            {
                strError = ";";
                ThrowNewError(-3, strError);
            }
            // The stacks are popped in reverse order of the pushes, restoring the enclosing loop's
            // labels.
            m_BreakLabelArr.RemoveAt(m_BreakLabelArr.Count - 1);
            m_ContinueLabelArr.RemoveAt(m_ContinueLabelArr.Count - 1);
        }

        #region SET
        /// <summary>
        /// Compiles a single bit-device instruction with opcode 27 and records one debug entry
        /// spanning the statement through its semicolon. InstrRST and InstrREV follow the same
        /// steps with their own token, opcode and read/write flag.
        /// </summary>
        void InstrSET()
        {
            // Start column of the statement text, measured back from the current position by the
            // length GetKeyWordLength reports for token -22.
            int startColumn = m_iChar - GetKeyWordLength(-22);

            // Captured before any code is emitted, so the debug entry's byte range covers
            // everything this statement generates.
            int startByteForScriptDebugCodeCDC = m_pCode.GetBinCode().Count;
            int endByteForScriptDebugCodeCDC = m_pCode.GetBinCode().Count;


            string strError = string.Empty;

            if (NextToken() != -22)
            {
                strError = xmlResourceManager.GetMLString("SET_0", "Set");
                ThrowNewError(-3, strError);
            }

            if (NextToken() != '(')
            {
                strError = "(";
                ThrowNewError(-3, strError);
            }

            // The operand is parsed as an assignable device, then its text is taken with brackets
            // removed for code generation and validation.
            ExprInfo exprInfo = new ExprInfo(m_bSigned);
            ParseLValue(ref exprInfo);
            string str_device = GetStrValue();
            RemoveDeviceBracket(ref str_device);
            // The device index dictionary is refreshed with the BIT_RW category for this operand.
            RefreshDeviceIndexDict(new List<string>() { "BIT_RW" }, exprInfo);
            ValidateDeviceForSET_RST_REV(str_device);

            if (NextToken() != ')')
            {
                strError = ")";
                ThrowNewError(-3, strError);
            }

            // The read/write flag is 0 here and in InstrRST. InstrREV uses 2.
            DeviceInfo deviceInfo = new DeviceInfo
            {
                m_sDevice = str_device,
                m_bReadWriteDevice = 0
            };
            // The device is emitted with opcode 27. No address is patched later, so the operand
            // value is 0.
            m_pCode.GenerateCode(27, 0, deviceInfo, false);

            if (NextToken() != ';')
            {
                strError = ";";
                ThrowNewError(-3, strError);
            }

            // The entry is added after the semicolon is consumed, so its column span includes the
            // semicolon.
            AddScriptDebugCodeCDCToList(LineNo(), startColumn, m_iChar);
            endByteForScriptDebugCodeCDC = m_pCode.GetBinCode().Count;

            // Count - 1 is the entry just added. Its byte range runs from the statement's first
            // emitted byte to the current end of the code.
            UpdateScriptDebugCodeCDCInList(scriptDebugCodeCDCList.Count - 1, startByteForScriptDebugCodeCDC, endByteForScriptDebugCodeCDC, 12);
        }

        #endregion

        #region RST
        /// <summary>
        /// Same sequence as InstrSET with token -23 and opcode 28, also with read/write flag 0.
        /// </summary>
        void InstrRST()
        {
            int startColumn = m_iChar - GetKeyWordLength(-23);

            int startByteForScriptDebugCodeCDC = m_pCode.GetBinCode().Count;
            int endByteForScriptDebugCodeCDC = m_pCode.GetBinCode().Count;

            string strError = string.Empty;

            if (NextToken() != -23)
            {
                strError = "RST";
                ThrowNewError(-3, strError);
            }

            if (NextToken() != '(')
            {
                strError = "(";
                ThrowNewError(-3, strError);
            }

            ExprInfo exprInfo = new ExprInfo(m_bSigned);
            ParseLValue(ref exprInfo);
            string str_device = GetStrValue();
            RemoveDeviceBracket(ref str_device);
            RefreshDeviceIndexDict(new List<string>() { "BIT_RW" }, exprInfo);
            ValidateDeviceForSET_RST_REV(str_device);

            if (NextToken() != ')')
            {
                strError = ")";
                ThrowNewError(-3, strError);
            }

            DeviceInfo deviceInfo = new DeviceInfo
            {
                m_sDevice = str_device,
                m_bReadWriteDevice = 0
            };
            m_pCode.GenerateCode(28, 0, deviceInfo, false);

            if (NextToken() != ';')
            {
                strError = ";";
                ThrowNewError(-3, strError);
            }

            AddScriptDebugCodeCDCToList(LineNo(), startColumn, m_iChar);
            endByteForScriptDebugCodeCDC = m_pCode.GetBinCode().Count;

            UpdateScriptDebugCodeCDCInList(scriptDebugCodeCDCList.Count - 1, startByteForScriptDebugCodeCDC, endByteForScriptDebugCodeCDC, 12);
        }
        #endregion

        #region REV
        /// <summary>
        /// Same sequence as InstrSET with token -24 and opcode 34's neighbour 26, using read/write
        /// flag 2.
        /// </summary>
        void InstrREV()
        {
            int startColumn = m_iChar - GetKeyWordLength(-24);

            int startByteForScriptDebugCodeCDC = m_pCode.GetBinCode().Count;
            int endByteForScriptDebugCodeCDC = m_pCode.GetBinCode().Count;

            string strError = string.Empty;

            if (NextToken() != -24)
            {
                strError = "REV";
                ThrowNewError(-3, strError);
            }

            if (NextToken() != '(')
            {
                strError = "(";
                ThrowNewError(-3, strError);
            }

            ExprInfo exprInfo = new ExprInfo(m_bSigned);
            ParseLValue(ref exprInfo);
            string str_device = GetStrValue();
            RemoveDeviceBracket(ref str_device);
            RefreshDeviceIndexDict(new List<string>() { "BIT_RW" }, exprInfo);
            ValidateDeviceForSET_RST_REV(str_device);

            if (NextToken() != ')')
            {
                strError = ")";
                ThrowNewError(-3, strError);
            }

            DeviceInfo deviceInfo = new DeviceInfo
            {
                m_sDevice = str_device,
                m_bReadWriteDevice = 2
            };
            m_pCode.GenerateCode(26, 0, deviceInfo, false);

            if (NextToken() != ';')
            {
                strError = ";";
                ThrowNewError(-3, strError);
            }

            AddScriptDebugCodeCDCToList(LineNo(), startColumn, m_iChar);
            endByteForScriptDebugCodeCDC = m_pCode.GetBinCode().Count;

            UpdateScriptDebugCodeCDCInList(scriptDebugCodeCDCList.Count - 1, startByteForScriptDebugCodeCDC, endByteForScriptDebugCodeCDC, 12);
        }
        #endregion 

        #region BIN2BCD
        /// <summary>
        /// Compiles a call that takes word devices. Each argument is pushed, then the argument
        /// count is pushed. The call is emitted with opcode 29 and function code 2595.
        /// InstrBCD2BIN, InstrFLOAT2BIN and InstrBIN2FLOAT repeat the same steps with their own
        /// names and codes.
        /// </summary>
        void InstrBIN2BCD()
        {
            m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_BIN2BCD";
            // The function is validated by name first. The argument count is later checked against
            // m_nMinNoofParameters and m_nMaxNoofParameters of the same object.
            ValidateFunction(m_pScriptFunctionCDC);

            string strError = string.Empty;

            if (NextToken() != '(')
            {
                strError = "(";
                ThrowNewError(-3, strError);
            }

            int count = 0;

            // Each pass consumes one argument plus its separator. The loop ends when the token
            // read at the top is the closing parenthesis, so empty parentheses give a count of 0.
            while (NextToken() != ')')
            {
                DeviceInfo deviceInfo = new DeviceInfo();
                deviceInfo.m_bReadWriteDevice = 1;
                // The token just read belongs to the argument, so it is returned before the
                // argument is parsed.
                PushBack();

                ExprInfo temp = new ExprInfo(m_bSigned);

                // Token -31 introduces an offset-device argument. InstrOFFSETDEV emits its own
                // push code and marks the expression with attribute 3.
                if (-31 == NextToken())
                {
                    InstrOFFSETDEV(eOffSetDevInstr.eUseLODI, ref temp);
                }
                else
                {
                    PushBack();
                    ParseLValue(ref temp, eDeviceFilter.WORD_DEVICE);
                }


                // Indirect devices are rejected even when they pass the word-device filter.
                if (temp.m_eDeviceType == eDeviceType.INDIRECT_DEVICE)
                {
                    strError = xmlResourceManager.GetMLString("WORD_DEVICE_EXPECTED_0", "Word Device");
                    ThrowNewError(-3, strError);
                }

                string t = GetStrValue();

                // A comma moves on to the next argument. A closing parenthesis is pushed back so
                // the loop condition sees it. Any other token is an error.
                int nextToken = NextToken();

                if (nextToken != ',')
                {
                    if (nextToken != ')')
                    {
                        strError = ",";
                        ThrowNewError(-3, strError);
                    }
                    else PushBack();
                }
                // Attribute 3 means InstrOFFSETDEV already generated the push, so only plain
                // devices are pushed here, as readable (flag 1).
                if (3 != temp.m_nAtribLValue)
                {
                    //Generate code to push the device used as function parameter.
                    RemoveDeviceBracket(ref t);
                    deviceInfo.m_sDevice = t;
                    m_pCode.GenerateCode(0, 0, deviceInfo, false);
                }

                count++;
            }

            // For example, with a minimum of 1 and a maximum of 2, a call with three devices gives
            // count 3 and fails with error -8.
            if (count < m_pScriptFunctionCDC.m_nMinNoofParameters || count > m_pScriptFunctionCDC.m_nMaxNoofParameters)
            {
                string strField = "NO._OF_PARAMETERS_MUST_BE_:_FR_0";
                string strDefault = "No. of parameters must be : from {0} to {1}";
                strError = string.Format(xmlResourceManager.GetMLString(strField, strDefault),
                    m_pScriptFunctionCDC.m_nMinNoofParameters, m_pScriptFunctionCDC.m_nMaxNoofParameters);
                ThrowNewError(-8, strError);
            }

            // After the arguments, a stack entry of type 2 carrying the argument count is
            // generated.
            StackEntry entry = new StackEntry
            {
                m_nType = 2,
                m_Info = count
            };
            GenerateCode(0, ref entry);
            // These single-device conversions always report two stack arguments, whatever count
            // is, unlike InstrMIN and InstrMAX.
            m_pCode.SetNoofArgumentsOnStack(2);

            // The loop already consumed the closing parenthesis, so it is pushed back to be
            // checked again here.
            PushBack();

            if (NextToken() != ')')
            {
                strError = ")";
                ThrowNewError(-3, strError);
            }

            if (NextToken() != ';')
            {
                strError = ";";
                ThrowNewError(-3, strError);
            }

            // The function code is stored on m_pScriptFunctionCDC and passed as the operand of the
            // call opcode.
            m_pScriptFunctionCDC.m_wCode = 2595;
            m_pCode.GenerateCode(29, m_pScriptFunctionCDC.m_wCode);
        }
        #endregion

        #region BCD2BIN
        /// <summary>
        /// Same steps as InstrBIN2BCD, with function name FUNCTION_BCD2BIN, opcode 30 and function
        /// code 2594.
        /// </summary>
        void InstrBCD2BIN()
        {
            string strError = string.Empty;
            m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_BCD2BIN";
            ValidateFunction(m_pScriptFunctionCDC);

            if (NextToken() != '(')
            {
                strError = "(";
                ThrowNewError(-3, strError);
            }

            int count = 0;

            while (NextToken() != ')')
            {
                DeviceInfo deviceInfo = new DeviceInfo();
                deviceInfo.m_bReadWriteDevice = 1;
                PushBack();

                ExprInfo temp = new ExprInfo(m_bSigned);

                if (-31 == NextToken())
                {
                    InstrOFFSETDEV(eOffSetDevInstr.eUseLODI, ref temp);
                }
                else
                {
                    PushBack();
                    ParseLValue(ref temp, eDeviceFilter.WORD_DEVICE);
                }


                if (temp.m_eDeviceType == eDeviceType.INDIRECT_DEVICE)
                {
                    strError = xmlResourceManager.GetMLString("WORD_DEVICE_EXPECTED_0", "Word Device");
                    ThrowNewError(-3, strError);
                }

                string t = GetStrValue();

                int nextToken = NextToken();

                if (nextToken != ',')
                {
                    if (nextToken != ')')
                    {
                        strError = ",";
                        ThrowNewError(-3, strError);
                    }
                    else PushBack();
                }
                if (3 != temp.m_nAtribLValue)
                {
                    //Generate code to push the device used as function parameter.
                    RemoveDeviceBracket(ref t);
                    deviceInfo.m_sDevice = t;
                    m_pCode.GenerateCode(0, 0, deviceInfo, false);
                }

                count++;
            }

            if (count < m_pScriptFunctionCDC.m_nMinNoofParameters || count > m_pScriptFunctionCDC.m_nMaxNoofParameters)
            {
                string strField = "NO._OF_PARAMETERS_MUST_BE_:_FR_0";
                string strDefault = "No. of parameters must be : from {0} to {1}.";
                string tempMessage = string.Format(xmlResourceManager.GetMLString(strField, strDefault), 
                    m_pScriptFunctionCDC.m_nMinNoofParameters, m_pScriptFunctionCDC.m_nMaxNoofParameters);
                ThrowNewError(-8, tempMessage);
            }

            StackEntry entry = new StackEntry
            {
                m_nType = 2,
                m_Info = count
            };
            GenerateCode(0, ref entry);
            m_pCode.SetNoofArgumentsOnStack(2);

            PushBack();

            if (NextToken() != ')')
            {
                strError = ")";
                ThrowNewError(-3, strError);
            }

            if (NextToken() != ';')
            {
                strError = ";";
                ThrowNewError(-3, strError);
            }

            m_pScriptFunctionCDC.m_wCode = 2594;
            m_pCode.GenerateCode(30, m_pScriptFunctionCDC.m_wCode);
        }
        #endregion

        #region MIN
        /// <summary>
        /// Compiles a call over a variable number of word arguments that ProcessWordFunction parses
        /// and counts. The call uses opcode 31 and function code 2597.
        /// </summary>
        void InstrMIN()
        {
            m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_MIN";
            ValidateFunction(m_pScriptFunctionCDC);

            int count = 0;
            string strError = string.Empty;

            if (NextToken() != '(')
            {
                strError = "(";
                ThrowNewError(-3, strError);
            }

            // The first token after the opening parenthesis is already consumed and handed to
            // ProcessWordFunction as the start of the argument list.
            int nextToken = NextToken();

            // The count returned is checked against the limits set on m_pScriptFunctionCDC.
            count = ProcessWordFunction(nextToken);

            if (count < m_pScriptFunctionCDC.m_nMinNoofParameters || count > m_pScriptFunctionCDC.m_nMaxNoofParameters)
            {
                string strField = "NO._OF_PARAMETERS_MUST_BE_:_FR_0";
                string strDefault = "No. of parameters must be : from {0} to {1}";
                string tempError = string.Format(xmlResourceManager.GetMLString(strField, strDefault),
                    m_pScriptFunctionCDC.m_nMinNoofParameters, m_pScriptFunctionCDC.m_nMaxNoofParameters);
                ThrowNewError(-8, tempError);
            }

            StackEntry entry = new StackEntry
            {
                m_nType = 2,
                m_Info = count
            };
            GenerateCode(0, ref entry);
            // The stack holds every argument plus the count entry. For example, three arguments
            // report 4.
            m_pCode.SetNoofArgumentsOnStack((short)(count + 1));

            // The token is pushed back so the closing-parenthesis check re-reads the last token
            // ProcessWordFunction consumed.
            PushBack();

            if (NextToken() != ')')
            {
                strError = ")";
                ThrowNewError(-3, strError);
            }

            if (NextToken() != ';')
            {
                strError = ";";
                ThrowNewError(-3, strError);
            }

            m_pScriptFunctionCDC.m_wCode = 2597;
            m_pCode.GenerateCode(31, m_pScriptFunctionCDC.m_wCode);
        }
        #endregion

        #region MAX
        /// <summary>
        /// Same steps as InstrMIN, with function name FUNCTION_MAX, opcode 32 and function code
        /// 2596.
        /// </summary>
        void InstrMAX()
        {
            m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_MAX";
            ValidateFunction(m_pScriptFunctionCDC);
            string strError = string.Empty;
            int count = 0;

            if (NextToken() != '(')
            {
                strError = "(";
                ThrowNewError(-3, strError);
            }

            int nextToken = NextToken();

            count = ProcessWordFunction(nextToken);

            if (count < m_pScriptFunctionCDC.m_nMinNoofParameters || count > m_pScriptFunctionCDC.m_nMaxNoofParameters)
            {
                string strField = "NO._OF_PARAMETERS_MUST_BE_:_FR_0";
                string strDefault = "No. of parameters must be : from {0} to {1}.";
                string tempError = string.Format(xmlResourceManager.GetMLString(strField, strDefault),
                    m_pScriptFunctionCDC.m_nMinNoofParameters, m_pScriptFunctionCDC.m_nMaxNoofParameters);
                ThrowNewError(-8, tempError);
            }

            StackEntry entry = new StackEntry
            {
                m_nType = 2,
                m_Info = count
            };
            GenerateCode(0, ref entry);
            m_pCode.SetNoofArgumentsOnStack((short)(count + 1));

            PushBack();

            if (NextToken() != ')')
            {
                strError = ")";
                ThrowNewError(-3, strError);
            }

            if (NextToken() != ';')
            {
                strError = ";";
                ThrowNewError(-3, strError);
            }

            m_pScriptFunctionCDC.m_wCode = 2596;
            m_pCode.GenerateCode(32, m_pScriptFunctionCDC.m_wCode);
        }
        #endregion

        #region FLOAT2BIN
        /// <summary>
        /// Same steps as InstrBIN2BCD, with function name FUNCTION_FLOAT2BIN, opcode 33 and
        /// function code 2598.
        /// </summary>
        void InstrFLOAT2BIN()
        {
            string strError = string.Empty;
            m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_FLOAT2BIN";
            ValidateFunction(m_pScriptFunctionCDC);

            if (NextToken() != '(')
            {
                strError = "(";
                ThrowNewError(-3, strError);
            }

            int count = 0;

            while (NextToken() != ')')
            {
                DeviceInfo deviceInfo = new DeviceInfo();
                deviceInfo.m_bReadWriteDevice = 1;
                PushBack();

                ExprInfo temp = new ExprInfo(m_bSigned);

                if (-31 == NextToken())
                {
                    InstrOFFSETDEV(eOffSetDevInstr.eUseLODI, ref temp);
                }
                else
                {
                    PushBack();
                    ParseLValue(ref temp, eDeviceFilter.WORD_DEVICE);
                }

                if (temp.m_eDeviceType == eDeviceType.INDIRECT_DEVICE)
                {
                    strError = xmlResourceManager.GetMLString("WORD_DEVICE_EXPECTED_0", "Word Device");
                    ThrowNewError(-3, strError);
                }

                string t = GetStrValue();

                int nextToken = NextToken();

                if (nextToken != ',')
                {
                    if (nextToken != ')')
                    {
                        strError = ",";
                        ThrowNewError(-3, strError);
                    }
                    else PushBack();
                }

                if (3 != temp.m_nAtribLValue)
                {
                    //Generate code to push the device used as function parameter.
                    RemoveDeviceBracket(ref t);
                    deviceInfo.m_sDevice = t;
                    m_pCode.GenerateCode(0, 0, deviceInfo, false);
                }

                count++;
            }

            if (count < m_pScriptFunctionCDC.m_nMinNoofParameters || count > m_pScriptFunctionCDC.m_nMaxNoofParameters)
            {
                string strField = "NO._OF_PARAMETERS_MUST_BE_:_FR_0";
                string strDefault = "No. of parameters must be : from {0} to {1}.";
                string tempMessage = string.Format(xmlResourceManager.GetMLString(strField, strDefault),
                    m_pScriptFunctionCDC.m_nMinNoofParameters, m_pScriptFunctionCDC.m_nMaxNoofParameters);
                ThrowNewError(-8, tempMessage);
            }

            StackEntry entry = new StackEntry
            {
                m_nType = 2,
                m_Info = count
            };
            GenerateCode(0, ref entry);
            m_pCode.SetNoofArgumentsOnStack(2);

            PushBack();

            if (NextToken() != ')')
            {
                strError = ")";
                ThrowNewError(-3, strError);
            }

            if (NextToken() != ';')
            {
                strError = ";";
                ThrowNewError(-3, strError);
            }

            m_pScriptFunctionCDC.m_wCode = 2598;
            m_pCode.GenerateCode(33, m_pScriptFunctionCDC.m_wCode);
        }
        #endregion

        #region BIN2FLOAT
        /// <summary>
        /// Same steps as InstrBIN2BCD, with function name FUNCTION_BIN2FLOAT, opcode 34 and
        /// function code 2599.
        /// </summary>
        void InstrBIN2FLOAT()
        {
            string strError = string.Empty;
            m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_BIN2FLOAT";
            ValidateFunction(m_pScriptFunctionCDC);

            if (NextToken() != '(')
            {
                strError = "(";
                ThrowNewError(-3, strError);
            }

            int count = 0;

            while (NextToken() != ')')
            {
                DeviceInfo deviceInfo = new DeviceInfo();
                deviceInfo.m_bReadWriteDevice = 1;
                PushBack();

                ExprInfo temp = new ExprInfo(m_bSigned);

                if (-31 == NextToken())
                {
                    InstrOFFSETDEV(eOffSetDevInstr.eUseLODI, ref temp);
                }
                else
                {
                    PushBack();
                    ParseLValue(ref temp, eDeviceFilter.WORD_DEVICE);
                }

                if (temp.m_eDeviceType == eDeviceType.INDIRECT_DEVICE)
                {
                    strError = xmlResourceManager.GetMLString("WORD_DEVICE_EXPECTED_0", "Word Device");
                    ThrowNewError(-3, strError);
                }

                string t = GetStrValue();

                int nextToken = NextToken();

                if (nextToken != ',')
                {
                    if (nextToken != ')')
                    {
                        strError = ")";
                        ThrowNewError(-3, strError);
                    }
                    else PushBack();
                }

                if (3 != temp.m_nAtribLValue)
                {
                    //Generate code to push the device used as function parameter.
                    RemoveDeviceBracket(ref t);
                    deviceInfo.m_sDevice = t;
                    m_pCode.GenerateCode(0, 0, deviceInfo, false);
                }

                count++;
            }

            if (count < m_pScriptFunctionCDC.m_nMinNoofParameters || count > m_pScriptFunctionCDC.m_nMaxNoofParameters)
            {
                string strField = "NO._OF_PARAMETERS_MUST_BE_:_FR_0";
                string strDefault = "No. of parameters must be : from {0} to {1}.";
                string tempMessage = string.Format(xmlResourceManager.GetMLString(strField, strDefault),
                    m_pScriptFunctionCDC.m_nMinNoofParameters, m_pScriptFunctionCDC.m_nMaxNoofParameters);
                ThrowNewError(-8, tempMessage);
            }

            StackEntry entry = new StackEntry
            {
                m_nType = 2,
                m_Info = count
            };
            GenerateCode(0, ref entry);
            m_pCode.SetNoofArgumentsOnStack(2);

            PushBack();

            if (NextToken() != ')')
            {
                strError = ")";
                ThrowNewError(-3, strError);
            }

            if (NextToken() != ';')
            {
                strError = ";";
                ThrowNewError(-3, strError);
            }

            m_pScriptFunctionCDC.m_wCode = 2599;
            m_pCode.GenerateCode(34, m_pScriptFunctionCDC.m_wCode);
        }

        #endregion

        #region OFFSETDEV
        /// <summary>
        /// Parses a base device and an offset device in parentheses. Both go into
        /// type.m_OffsetDevFuncDevices, and type gets attribute 3 so callers skip their own push.
        /// In eUseLODI mode it emits the push of both devices. In eUseSTRI mode it records an ODU
        /// debug entry instead. For other modes it does neither.
        /// </summary>
        void InstrOFFSETDEV(eOffSetDevInstr eDevInstr, ref ExprInfo type)
        {
            // Start column of the offset expression, measured back by the length GetKeyWordLength
            // reports for token -31.
            int startColumn = m_iChar - GetKeyWordLength(-31);

            int startByteForScriptDebugCodeCDC = m_pCode.GetBinCode().Count;
            int endByteForScriptDebugCodeCDC = m_pCode.GetBinCode().Count;

            string strError = string.Empty;
            // The list is cleared so a reused ExprInfo holds only this call's two devices.
            type.m_OffsetDevFuncDevices.Clear();

            // A separate function object is validated, so m_pScriptFunctionCDC is not reassigned.
            // Callers such as InstrBIN2BCD check its limits after this returns.
            CScriptFunctionCDC pScriptFunction = new CScriptFunctionCDC
            {
                m_sFunctionName = "FUNCTION_OFFSET"
            };
            ValidateFunction(pScriptFunction);

            if (NextToken() != '(')
            {
                strError = "(";
                ThrowNewError(-3, strError);
            }

            ExprInfo ExprTemp = new ExprInfo(m_bSigned);
            // The base device goes into the caller's type. In eUseLODI mode it may be any valid
            // device. In other modes it must be a module device.
            if (eDevInstr == eOffSetDevInstr.eUseLODI)
            {
                ParseOffsetFunctionDevice(ref type, eDeviceFilter.VALID_DEVICE);
            }
            else
            {
                ParseOffsetFunctionDevice(ref type, eDeviceFilter.MODULE);
            }
            string str_BaseDevice = GetStrValue();

            // The offset device is parsed into a separate ExprTemp after the comma, so it cannot
            // overwrite the base device's details in type. It must be a non-module device.
            if (NextToken() != ',')
            {
                strError = ",";
                ThrowNewError(-3, strError);
            }
            ParseOffsetFunctionDevice(ref ExprTemp, eDeviceFilter.NON_MODULE);
            string str_OffsetDevice = GetStrValue();

            if (NextToken() != ')')
            {
                strError = ")";
                ThrowNewError(-3, strError);
            }

            // Sets the stack argument count to 1 for this offset expression.
            m_pCode.SetNoofArgumentsOnStack(1);
            RemoveDeviceBracket(ref str_BaseDevice);
            RemoveDeviceBracket(ref str_OffsetDevice);
            // The order is fixed: index 0 is the base device and index 1 is the offset device.
            type.m_OffsetDevFuncDevices.Add(str_BaseDevice);
            type.m_OffsetDevFuncDevices.Add(str_OffsetDevice);
            // Attribute 3 marks the expression as an offset device. InstrBIN2BCD and the similar
            // methods test this to skip a second push.
            type.m_nAtribLValue = 3;
            DeviceInfo deviceInfo = new DeviceInfo();

            // In eUseLODI mode the base device is pushed with opcode 35 and the flag true, then
            // the offset device with opcode 37 and false, both as readable devices.
            if (eDevInstr == eOffSetDevInstr.eUseLODI)
            {
                deviceInfo.m_sDevice = str_BaseDevice;
                deviceInfo.m_bReadWriteDevice = 1;
                //Generate code to push the Base Device.

                m_pCode.GenerateCode(35, 0, deviceInfo, true);

                deviceInfo.m_sDevice = str_OffsetDevice;
                deviceInfo.m_bReadWriteDevice = 1;
                //Generate code to push the Offset Device.
                m_pCode.GenerateCode(37, 0, deviceInfo, false);
            }

            // In eUseSTRI mode no push is emitted here. An ODU debug entry records the
            // expression's columns and the bytes emitted since this method started.
            if (eOffSetDevInstr.eUseSTRI == eDevInstr) // Need to retrieve Code for ODU
            {
                AddScriptDebugCodeCDCToList(LineNo(), startColumn, m_iChar, CodeType.ODU);
                endByteForScriptDebugCodeCDC = m_pCode.GetBinCode().Count;
                UpdateScriptDebugCodeCDCInList(scriptDebugCodeCDCList.Count - 1, startByteForScriptDebugCodeCDC, endByteForScriptDebugCodeCDC, 12);
            }
        }
        #endregion       

        #endregion
    }
}
