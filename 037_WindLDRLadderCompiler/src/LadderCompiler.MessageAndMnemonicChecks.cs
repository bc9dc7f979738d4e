/*
 * Builds rung elements from a flat list of mnemonics and decides how consecutive instructions join
 * on a rung. ProcessMSG walks forward from an MSG instruction. It reads an acknowledgement entry,
 * a parameter count, and then one block per parameter whose length depends on its kind string,
 * filling the MSGParameters configuration of the rung element. The caller's address is left on the
 * last entry consumed. The remaining methods classify mnemonics as load-like, AND-like or
 * output-like, scan ahead for how a load block is closed, and fold pending operations into one
 * parse tree. Element-based checks build elements for the PLC held in the ladderProgram field.
 */
using CommonInterfaces;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.Instructions;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.MessageHandler;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;

namespace WindLDR.LadderCompiler
{
    public partial class LadderCompiler : ILadderCompiler
    {
        #region MSG_HANDLER

        /// <summary>
        /// Expected layout from address: the MSG entry, the acknowledgement entry, the parameter
        /// count, then each parameter block. On return, address points at the last entry of the
        /// last block, so the caller can continue right after it.
        /// </summary>
        private void ProcessMSG(ref int address, ref int incrementaddressBy, IMnemonicList mnemonicList, IRungElement rungElement, ILadder ladder)
        {
            // Passes the LCD character setting to the global character-set helper before any text
            // entry is read. The cast requires the PLC's function area settings to be FAS_FT1A;
            // any other type throws InvalidCastException.
            GlobalFunctions.CharacterSetString(((FAS_FT1A)ladder.GetPlc().GetFunctionAreaSettings()).LCDSetting.CharacterSetting);
            // The operand of the MSG entry itself becomes operand 1 of the rung element, with no
            // field types.
            rungElement.SetOperand(1, GetNewOperand(mnemonicList.GetMnemonic(address), Array.Empty<EnumOperandFieldType>()));

            // Every parameter below is written into this configuration object, so the element's
            // configuration must be an MSGParameters.
            MSGParameters msgParameterList = rungElement.RungElementConfiguration as MSGParameters;

            // The flag is set only when the acknowledgement operand has two or more characters,
            // for example "10" but not "1". It is never cleared here, so a value already true
            // stays true.
            if (2 <= mnemonicList.GetMnemonic(address + 1).Operand.Length)
            {
                msgParameterList.Acknowledgement = true;
            }

            // Steps over the acknowledgement entry, so the count sits at address + 1. After the
            // next step, address is on the count entry itself.
            address = address + 1;
            // A non-numeric count throws FormatException, and a count of zero adds no parameters.
            int noParameters = Convert.ToInt32(mnemonicList.GetMnemonic(address + 1).Operand);
            address = address + 1;
            // At the top of each pass, address is the last consumed entry and the parameter's kind
            // string is at address + 1.
            for (int parameters = 0; parameters < noParameters; parameters++)
            {
                MSGParameter msgParameter = new MSGParameter();
                string operand = mnemonicList.GetMnemonic(address + 1).Operand;
                // Kind strings are matched exactly and are case-sensitive. An unmatched kind
                // leaves address unchanged, so every remaining pass reads the same entry again and
                // also adds nothing.
                switch (operand)
                {
                    // Block of three entries: kind, rectangle, text. The kind entry is consumed
                    // here and the rectangle by the helper.
                    case "Text":
                        msgParameter.ParaType = new ParameterType(MSGInstructionParametersType.PlainText);
                        address = address + 1;
                        ProcessBasicParamForMSG(mnemonicList, ref address, ref msgParameter);
                        string text = mnemonicList.GetMnemonic(address + 1).Operand;
                        byte[] specialCharBytes = mnemonicList.GetMnemonic(address + 1).SpecialCharacterBytes;
                        // The greedy group keeps everything between the first and last double
                        // quote. For example, "Hi" gives Hi, and "A"B" gives A"B. An operand with
                        // no quotes gives an empty string.
                        text = Regex.Match(text, "\"(?<text>.*)\"").Groups["text"].Value;
                        var plainTextParameter = new PlainTextParameter();
                        // A special-character entry stores only its bytes and retypes the
                        // parameter as SpecialCharacter. Otherwise only the unquoted text is
                        // stored and the bytes are ignored.
                        if (mnemonicList.GetMnemonic(address + 1).IsSpecialCharacter)
                        {
                            plainTextParameter.SpecialCharacter = specialCharBytes;
                            msgParameter.ParaType.ParameterTypeID = MSGInstructionParametersType.SpecialCharacter;
                        }
                        else
                        {
                            plainTextParameter.PlainText = text;
                        }

                        // Consumes the text entry, so address ends on the last of the three.
                        address = address + 1;
                        msgParameter.ParameterData = plainTextParameter;
                        msgParameterList.ParameterList.Add(msgParameter);
                        break;

                    // These four kinds share a two-entry block, kind and rectangle, with no
                    // parameter data.
                    case "Current Time":
                    case "Current Date":
                    case "Activated Time":
                    case "Activated Date":
                    {
                        // The final fallback is reached only for "Activated Date" here, because
                        // the switch admits only these four strings.
                        MSGInstructionParametersType paramType = operand == "Current Time"
                            ? MSGInstructionParametersType.CurrentTime
                            : operand == "Current Date"
                                ? MSGInstructionParametersType.CurrentDate
                                : operand == "Activated Time"
                                    ? MSGInstructionParametersType.ActivatedTime
                                    : MSGInstructionParametersType.ActivitedDate;
                        msgParameter.ParaType = new ParameterType(paramType);
                        address = address + 1;
                        ProcessBasicParamForMSG(mnemonicList, ref address, ref msgParameter);
                        msgParameterList.ParameterList.Add(msgParameter);
                        break;
                    }

                    // Block of ten entries: kind, rectangle, then device, alarm flag, data type,
                    // max, min, origin, upper limit and lower limit. These are read at offsets 1
                    // to 8 after the rectangle.
                    case "Bar Graph":
                        msgParameter.ParaType = new ParameterType(MSGInstructionParametersType.BarGraph);
                        address = address + 1;
                        ProcessBasicParamForMSG(mnemonicList, ref address, ref msgParameter);
                        BarGraphParameter barGraph = new BarGraphParameter();
                        barGraph.Device = mnemonicList.GetMnemonic(address + 1).Operand;
                        // Any non-zero integer enables the alarm setting, for example "2". A
                        // non-numeric value throws FormatException.
                        barGraph.AlarmSettingEnabled = int.Parse(mnemonicList.GetMnemonic(address + 2).Operand) != 0 ? true : false;
                        barGraph.DataType = GetEnumDataType(mnemonicList.GetMnemonic(address + 3).Operand);
                        // double.Parse uses the current culture's number format, so the decimal
                        // separator in these operands must match it.
                        barGraph.MaxValue = double.Parse(mnemonicList.GetMnemonic(address + 4).Operand);
                        barGraph.MinValue = double.Parse(mnemonicList.GetMnemonic(address + 5).Operand);
                        barGraph.OriginValue = double.Parse(mnemonicList.GetMnemonic(address + 6).Operand);
                        barGraph.UpperLimitValue = double.Parse(mnemonicList.GetMnemonic(address + 7).Operand);
                        barGraph.LowerLimitValue = double.Parse(mnemonicList.GetMnemonic(address + 8).Operand);
                        // Skips the eight value entries in one step, because they were read by
                        // offset without moving address.
                        address = address + 8;
                        msgParameter.ParameterData = barGraph;
                        msgParameterList.ParameterList.Add(msgParameter);
                        break;

                    // Block of five entries: kind, rectangle, an option-flags word, a source-flags
                    // word, then either the text itself or a formatted-text ID.
                    case "Text with Effect":
                        char[] charQuote = { '\"' };
                        msgParameter.ParaType = new ParameterType(MSGInstructionParametersType.FormattedText);
                        address = address + 1;
                        ProcessBasicParamForMSG(mnemonicList, ref address, ref msgParameter);
                        FormattedTextParameter formatTextParameters = new FormattedTextParameter();
                        // Option bits are read independently from one integer. For example, 131
                        // (0x83) sets blink (0x0001), invert (0x0002) and scroll (0x0080).
                        formatTextParameters.IsBlinkOptionSelected = (int.Parse(mnemonicList.GetMnemonic(address + 1).Operand) & 0x0001) == 0x0001
                                                                    ? true
                                                                    : false;
                        formatTextParameters.IsInvertOptionSelected = (int.Parse(mnemonicList.GetMnemonic(address + 1).Operand) & 0x0002) == 0x0002
                                                                        ? true
                                                                        : false;
                        formatTextParameters.IsScrollSelected = (int.Parse(mnemonicList.GetMnemonic(address + 1).Operand) & 0x0080) == 0x0080
                                                                        ? true
                                                                        : false;
                        // Bit 0 of the source-flags word selects the source. With "0" the fifth
                        // entry is literal text; with "1" it is a numeric ID.
                        formatTextParameters.IsDirectText = (int.Parse(mnemonicList.GetMnemonic(address + 2).Operand) & 0x0001) == 0x0001
                                                                        ? false
                                                                        : true;
                        // Direct text is wrapped as a single PlainText parameter inside the
                        // formatted-text list, and the ID is fixed at 0.
                        if (formatTextParameters.IsDirectText)
                        {
                            formatTextParameters.FormattedTextID = 0;
                            var tempMsgParameter = new MSGParameter();
                            tempMsgParameter.ParaType = new ParameterType(MSGInstructionParametersType.PlainText);
                            tempMsgParameter.ParameterData = new PlainTextParameter();
                            (tempMsgParameter.ParameterData as PlainTextParameter).SpecialCharacter = mnemonicList.GetMnemonic(address + 3).SpecialCharacterBytes;
                            string directText = mnemonicList.GetMnemonic(address + 3).Operand;
                            // Trimming removes every leading and trailing quote character, so
                            // ""AB"" becomes AB. Quotes inside the text are kept.
                            directText = directText.TrimEnd(charQuote);
                            directText = directText.TrimStart(charQuote);
                            (tempMsgParameter.ParameterData as PlainTextParameter).PlainText = directText;
                            formatTextParameters.FormattedTextList.Add(tempMsgParameter);
                            msgParameter.ParameterData = formatTextParameters;
                            msgParameterList.ParameterList.Add(msgParameter);
                            // Both branches consume the same three entries, so the block length
                            // does not depend on the source bit.
                            address = address + 3;
                        }
                        else
                        {
                            // A non-numeric ID throws FormatException.
                            formatTextParameters.FormattedTextID = int.Parse(mnemonicList.GetMnemonic(address + 3).Operand);
                            address = address + 3;
                            msgParameter.ParameterData = formatTextParameters;
                            msgParameterList.ParameterList.Add(msgParameter);
                        }

                        break;

                    // Block of six entries: kind, rectangle, device, a flags word (0x0001 blink,
                    // 0x0002 invert), data type and conversion type.
                    case "Word Device":
                        msgParameter.ParaType = new ParameterType(MSGInstructionParametersType.WordDevice);
                        address = address + 1;
                        ProcessBasicParamForMSG(mnemonicList, ref address, ref msgParameter);
                        WordDeviceParameter wordDevice = new WordDeviceParameter();
                        wordDevice.Device = mnemonicList.GetMnemonic(address + 1).Operand;
                        wordDevice.BlinkSelected = (int.Parse(mnemonicList.GetMnemonic(address + 2).Operand) & 0x0001) == 0x0001
                                                                ? true
                                                                : false;
                        wordDevice.InvertSelected = (int.Parse(mnemonicList.GetMnemonic(address + 2).Operand) & 0x0002) == 0x0002
                                                                ? true
                                                                : false;
                        // The data-type text is mapped by GetEnumDataType, so an unrecognised
                        // string silently becomes HEXW.
                        wordDevice.DataType = GetEnumDataType(mnemonicList.GetMnemonic(address + 3).Operand);
                        wordDevice.ConversionType = int.Parse(mnemonicList.GetMnemonic(address + 4).Operand);

                        address = address + 4;
                        msgParameter.ParameterData = wordDevice;
                        msgParameterList.ParameterList.Add(msgParameter);
                        break;

                    // Block of seven entries: kind, rectangle, device, a flags word, the ON text
                    // size, the ON text and the OFF text.
                    case "Bit Device":
                        char[] charQuote2 = { '\"' };
                        msgParameter.ParaType = new ParameterType(MSGInstructionParametersType.BitDevice);
                        address = address + 1;
                        ProcessBasicParamForMSG(mnemonicList, ref address, ref msgParameter);
                        BitDeviceParameter bitDevice = new BitDeviceParameter();
                        bitDevice.Device = mnemonicList.GetMnemonic(address + 1).Operand;
                        bitDevice.IsBlinkOptionSelected = (int.Parse(mnemonicList.GetMnemonic(address + 2).Operand) & 0x0001) == 0x0001
                                                                ? true
                                                                : false;
                        bitDevice.IsInvertOptionSelected = (int.Parse(mnemonicList.GetMnemonic(address + 2).Operand) & 0x0002) == 0x0002
                                                                ? true
                                                                : false;
                        // The size is taken from its own entry as written. It is not computed from
                        // the ON text that follows.
                        bitDevice.SizeOfONText = int.Parse(mnemonicList.GetMnemonic(address + 3).Operand);

                        // Each ON and OFF text becomes one PlainText parameter that holds both its
                        // special-character bytes and its quote-trimmed text.
                        var msParOn = new MSGParameter();
                        msParOn.ParaType = new ParameterType(MSGInstructionParametersType.PlainText);
                        msParOn.ParameterData = new PlainTextParameter();
                        (msParOn.ParameterData as PlainTextParameter).SpecialCharacter = mnemonicList.GetMnemonic(address + 4).SpecialCharacterBytes;
                        string text_on = mnemonicList.GetMnemonic(address + 4).Operand;
                        text_on = text_on.TrimEnd(charQuote2);
                        text_on = text_on.TrimStart(charQuote2);
                        (msParOn.ParameterData as PlainTextParameter).PlainText = text_on;
                        bitDevice.OnTextParameterList.Add(msParOn);

                        var msParOff = new MSGParameter();
                        msParOff.ParaType = new ParameterType(MSGInstructionParametersType.PlainText);
                        msParOff.ParameterData = new PlainTextParameter();
                        (msParOff.ParameterData as PlainTextParameter).SpecialCharacter = mnemonicList.GetMnemonic(address + 5).SpecialCharacterBytes;
                        string text_off = mnemonicList.GetMnemonic(address + 5).Operand;
                        text_off = text_off.TrimEnd(charQuote2);
                        text_off = text_off.TrimStart(charQuote2);
                        (msParOff.ParameterData as PlainTextParameter).PlainText = text_off;
                        bitDevice.OffTextParameterList.Add(msParOff);

                        // Moves past the device, flags, size, ON and OFF entries.
                        address = address + 5;
                        msgParameter.ParameterData = bitDevice;
                        msgParameterList.ParameterList.Add(msgParameter);
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Maps a data-type label to the enum by exact, case-sensitive match. DEC(L) maps to
        /// DecimalDoubleWordOCF, and any other string, including HEX(W), falls through to HEXW.
        /// </summary>
        private EnumDataTypes GetEnumDataType(string dataType)
        {
            EnumDataTypes type;

            switch (dataType)
            {
                case "DEC(D)":
                    type = EnumDataTypes.DECD;
                    break;

                case "DEC(F)":
                    type = EnumDataTypes.Float;
                    break;

                case "DEC(I)":
                    type = EnumDataTypes.Integer;
                    break;

                case "DEC(L)":
                    type = EnumDataTypes.DecimalDoubleWordOCF;
                    break;

                case "DEC(W)":
                    type = EnumDataTypes.DECW;
                    break;

                case "HEX(D)":
                    type = EnumDataTypes.HEXD;
                    break;

                default:
                    type = EnumDataTypes.HEXW;
                    break;
            }

            return type;
        }

        /// <summary>
        /// Parses a rectangle written as "(x1, y1) (x2, y2)", with exactly one space after each
        /// comma and between the pairs, and unsigned digits. For example, "(0, 0) (95, 15)" gives a
        /// top-left of 0,0 and a bottom-right of 95,15. If the text does not match, the group
        /// values are empty and Convert.ToInt32 throws FormatException. The caller must set
        /// ParaType beforehand, because only its corners are written.
        /// </summary>
        private void ProcessBasicParamForMSG(IMnemonicList mnemonicList, ref int address, ref MSGParameter msgParameter)
        {
            Match m = Regex.Match(mnemonicList.GetMnemonic(address + 1).Operand, "\\((?<topX>\\d+),\\s(?<topY>\\d+)\\)\\s\\((?<bottomX>\\d+),\\s(?<bottomY>\\d+)\\)");
            msgParameter.ParaType.TopLeftX = Convert.ToInt32(m.Groups["topX"].Value);
            msgParameter.ParaType.TopLeftY = Convert.ToInt32(m.Groups["topY"].Value);
            msgParameter.ParaType.BottomRightX = Convert.ToInt32(m.Groups["bottomX"].Value);
            msgParameter.ParaType.BottomRightY = Convert.ToInt32(m.Groups["bottomY"].Value);

            // Leaves address on the rectangle entry, so the caller's next data entry is at address
            // + 1.
            address = address + 1;
        }

        #endregion

        /// <summary>
        /// Looks from item for the first entry with a non-empty command and decides whether the
        /// block that starts there is closed off before an output. A load-like start returns true
        /// only when its own loads, plus any later loads, are all combined by ANDLOD or ORLOD
        /// before an output is reached. For example, LOD, ANDLOD, OUT goes 1, then 0, then true at
        /// OUT, while LOD, LOD, ORLOD, OUT stays at 1 and gives false. Any other start is judged by
        /// its own kind.
        /// </summary>
        private bool IsFollowingOutEquivalent(IMnemonicList mnemonicList, int item)
        {
            int intLDRCount = 0;
            string strMnemonic = string.Empty;
            for (; item < mnemonicList.GetMnemonicCount(); item++)
            {
                strMnemonic = RemoveDataTypeFromMnemonic(mnemonicList.GetMnemonic(item).MnemonicCommand);
                if (string.Empty != strMnemonic)
                    break;
            }

            // Every remaining entry had an empty command, so there is nothing to judge.
            if (item == mnemonicList.GetMnemonicCount())
                return false;

            string strOperand = string.Empty;
            // The operand is read from the entry after the command, the same pairing used by
            // IsConnectAnd. It stays empty at the end of the list.
            if (mnemonicList.GetMnemonicCount() > item + 1)
            {
                strOperand = mnemonicList.GetMnemonic(item + 1).Operand;
            }

            if (IsLodEquivalentMnemonic(strMnemonic))
            {
                // Counts the loads that are still open, starting with the load at item.
                short shLoadCount = 1;
                int iMaxMnemCount = mnemonicList.GetMnemonicCount();
                for (intLDRCount = item + 1; intLDRCount < iMaxMnemCount; intLDRCount++)
                {
                    strMnemonic = RemoveDataTypeFromMnemonic(mnemonicList.GetMnemonic(intLDRCount).MnemonicCommand);
                    if (IsLodEquivalentMnemonic(strMnemonic))
                    {
                        shLoadCount++;
                    }
                    else if (strMnemonic.Equals("ANDLOD") || strMnemonic.Equals("ORLOD"))
                    {
                        shLoadCount--;
                    }
                    else if (IsOutputEquivalentMnemonic(strMnemonic))
                    {
                        if (shLoadCount > 0)
                            return false;
                        return true;
                    }
                    else
                    {
                        // For any other command, a timer-equivalent element ends the scan early
                        // only if what follows it is itself not closed off. In that case the
                        // open-load count decides, just as for an output. Otherwise scanning
                        // continues past it.
                        IRungElement rungElement = NewRungElementFromCoilType(strMnemonic, new Point(0, 0), ladderProgram.GetPlc());
                        if (rungElement != null && rungElement.IsTimerEquivalent())
                        {
                            if (IsFollowingOutEquivalent(mnemonicList, intLDRCount + 1) == false)
                            {
                                if (shLoadCount > 0)
                                    return false;
                                return true;
                            }
                        }
                    }
                }
            }
            else
            {
                // A non-load start is closed off if it is itself an output or connects in series,
                // and BRD or BPP are not. Any other command counts if its special coil code
                // differs from 1000.
                if (IsOutputEquivalentMnemonic(strMnemonic) || IsAndEquivalentMnemonic(strMnemonic, strOperand))
                    return true;

                if (strMnemonic.Equals("BRD") || strMnemonic.Equals("BPP"))
                    return false;

                if (GetSpecialCoilTypeCode(strMnemonic) != 1000)
                    return true;
            }

            // Also reached when a load-started scan runs off the end without meeting an output or
            // a deciding timer.
            return false;

        }

        /// <summary>
        /// Exact, case-sensitive comparison after the data-type suffix is removed. Plain loads and
        /// the listed compare-start commands count as block starts.
        /// </summary>
        private bool IsLodEquivalentMnemonic(string mnemonic)
        {
            mnemonic = RemoveDataTypeFromMnemonic(mnemonic);
            if (mnemonic.Equals("LOD") ||
                mnemonic.Equals("LODN") ||
                mnemonic.Equals("CC=") ||
                mnemonic.Equals("CC>=") ||
                mnemonic.Equals("TC=") ||
                mnemonic.Equals("TC>=") ||
                mnemonic.Equals("DC=") ||
                mnemonic.Equals("DC>=") ||
                mnemonic.Equals("LC=") ||
                mnemonic.Equals("LC<>") ||
                mnemonic.Equals("LC<") ||
                mnemonic.Equals("LC>") ||
                mnemonic.Equals("LC<=") ||
                mnemonic.Equals("LC>="))
                return true;

            return false;
        }

        /// <summary>
        /// Treats contacts in series and the listed timer, counter, shift and single-output
        /// commands as series connections. F147 counts only with operand 610 or 1448, so the
        /// operand must be non-null, and callers pass an empty string when none exists.
        /// </summary>
        private bool IsAndEquivalentMnemonic(string mnemonic, string operand)
        {
            mnemonic = RemoveDataTypeFromMnemonic(mnemonic);
            if (mnemonic.Equals("AND") ||
                mnemonic.Equals("ANDN") ||
                mnemonic.Equals("TML") ||
                mnemonic.Equals("TMLO") ||
                mnemonic.Equals("TMH") ||
                mnemonic.Equals("TMHO") ||
                mnemonic.Equals("TIM") ||
                mnemonic.Equals("TIMO") ||
                mnemonic.Equals("TMS") ||
                mnemonic.Equals("TMSO") ||
                mnemonic.Equals("CNT") ||
                mnemonic.Equals("CNTD") ||
                mnemonic.Equals("CUD") ||
                mnemonic.Equals("CUDD") ||
                mnemonic.Equals("CDP") ||
                mnemonic.Equals("CDPD") ||
                mnemonic.Equals("SFR") ||
                mnemonic.Equals("SFRN") ||
                mnemonic.Equals("SOTU") ||
                mnemonic.Equals("SOTD") ||
                mnemonic.Equals("SOT") ||
                (mnemonic.Equals("F147") && (operand.Equals("610") || operand.Equals("1448"))))
                return true;

            return false;
        }

        /// <summary>
        /// Builds a throwaway element for the current PLC and accepts it only if its coil type is
        /// in the fixed set below. A command that yields no element is never an output.
        /// </summary>
        private bool IsOutputEquivalentMnemonic(string mnemonic)
        {
            bool retVal = false;

            mnemonic = RemoveDataTypeFromMnemonic(mnemonic);
            IRungElement rungElement = NewRungElementFromCoilType(mnemonic, new Point(-1, -1), ladderProgram.GetPlc());
            if (rungElement == null)
                return false;
            switch (rungElement.GetCoilType())
            {
                case 1003:
                case 1004:
                case 1005:
                case 1007:
                case 1008:
                case 1009:
                case 1050:
                case 1052:
                case 1053:
                case 1054:
                case 1055:
                case 1056:
                case 1057:
                case 1058:
                case 1059:
                case 1060:
                case 1061:
                case 1062:
                case 1063:
                case 1064:
                case 1065:
                case 1066:
                case 1067:
                case 1068:
                case 1069:
                case 1070:
                case 1071:
                case 1072:
                case 1078:
                case 1079:
                case 1090:
                case 1091:
                case 1096:
                case 1097:
                case 1098:
                case 1099:
                case 1100:
                case 1101:
                case 1102:
                case 1103:
                case 1104:
                case 1105:
                case 1106:
                case 1107:
                case 1108:
                case 1109:
                case 1110:
                case 1111:
                case 1112:
                case 1113:
                case 1114:
                case 1115:
                case 1116:
                case 1117:
                case 1118:
                case 1119:
                case 1120:
                case 1121:
                case 1129:
                case 1130:
                case 1131:
                case 1134:
                case 1135:
                case 1136:
                case 1137:
                case 1260:
                case 1267:
                case 1268:
                case 1269:
                case 1270:
                case 1271:
                case 1272:
                case 1273:
                case 1274:
                case 1275:
                case 1276:
                case 1277:
                case 1278:
                case 1279:
                case 1280:
                case 1281:
                case 1282:
                case 1283:
                case 1284:
                case 1285:
                case 1286:
                case 1287:
                case 1288:
                case 1290:
                case 1291:
                case 1292:
                case 1293:
                case 1294:
                case 1295:
                case 1296:
                case 1297:
                case 1298:
                case 1299:
                case 1300:
                case 1301:
                case 1302:
                case 1303:
                case 1304:
                case 1305:
                case 1306:
                case 1307:
                case 1308:
                case 1309:
                case 1310:
                case 1312:
                case 1313:
                case 1314:
                case 1315:
                case 1319:
                case 1333:
                case 1334:
                case 1335:
                case 1336:
                case 1337:
                case 1338:
                case 1339:
                case 1340:
                case 1341:
                case 1342:
                case 1343:
                case 1344:
                case 1345:
                case 1346:
                case 1347:
                case 1348:
                case 1349:
                case 1350:
                case 1351:
                case 1352:
                case 1355:
                case 1356:
                case 1358:
                case 1359:
                case 1360:
                case 1366:
                    retVal = true;
                    break;

                default:
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Returns the data type named by the last parenthesised suffix. For example, "MOV(W)" has
        /// "(" at 3, no later "(" is found, and the suffix "(W)" gives Word. A name with no "(" or
        /// one starting with "(" has no data type.
        /// </summary>
        private EnumDataTypes GetDataTypeFromMnemonic(string strMnemonic)
        {
            int dotPosition = strMnemonic.IndexOf("(");
            if (dotPosition <= 0)
                dotPosition = 0;

            if (dotPosition == 0)
                return EnumDataTypes.NoDataType;

            // Each step adds the offset of the next "(" found after the current one. That offset
            // is relative to dotPosition + 1, hence the + 1. For "A(B)(I)", the steps go 1 then 4,
            // leaving the suffix "(I)".
            int xtraBytesToRemove = dotPosition;
            dotPosition = 0;

            while (xtraBytesToRemove != 0)
            {
                dotPosition += xtraBytesToRemove;
                xtraBytesToRemove = strMnemonic.Substring(dotPosition + 1, strMnemonic.Length - (dotPosition + 1)).IndexOf("(") + 1;
            }
            string subString = strMnemonic.Substring(dotPosition, strMnemonic.Length - dotPosition);

            // The suffix must match exactly, so "(W) " or "(w)" gives NoDataType. Note that "(D)"
            // maps to Double here, not DECD.
            if (string.Equals(subString, "(W)"))
                return EnumDataTypes.Word;
            else if (string.Equals(subString, "(I)"))
                return EnumDataTypes.Integer;
            else if (string.Equals(subString, "(D)"))
                return EnumDataTypes.Double;
            else if (string.Equals(subString, "(L)"))
                return EnumDataTypes.Long;
            else if (string.Equals(subString, "(F)"))
                return EnumDataTypes.Float;
            else
                return EnumDataTypes.NoDataType;
        }

        /// <summary>
        /// Folds pending operations into a single tree by repeatedly combining the top two trees
        /// with the top operation. It stops with true once one tree remains, even if operations are
        /// left. A null or empty operation stack returns true with the trees unchanged.
        /// </summary>
        private bool CleanParseTreeStack(int address, Stack<ParseTree> parseTreeStack, Stack<EnumOperation> operationStack, int rungIndex)
        {
            while (operationStack != null && operationStack.Count > 0)
            {
                if (parseTreeStack.Count == 1)
                {
                    return true;
                }

                // An operation with no tree left to apply it to is reported as a conversion error
                // at this address on the rung, and the fold fails.
                if (parseTreeStack.Count < 1)
                {
                    string errorMessage = resourceManager.GetMLString("CONVERSION_ERROR_003");
                    WindLDR.CommonInterfaces.IError error = new Error();
                    error.RungIndex = rungIndex;
                    error.ErrorPositionOnRung = new Point(address, 0);
                    error.ErrorMessage = errorMessage;
                    MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                    return false;
                }

                // The top tree is the right operand. For example, trees A, B, C with C on top and
                // operations AND, OR with OR on top give OR(B, C) first, then AND(A, OR(B, C)).
                ParseTree parseTree2 = parseTreeStack.Pop();
                ParseTree parseTree1 = parseTreeStack.Pop();
                parseTreeStack.Push(new ParseTree(operationStack.Pop(), parseTree1, parseTree2, rungIndex));
            }
            return true;
        }

        /// <summary>
        /// Stack and block-combining commands and empty commands produce no rung element. Every
        /// other command, including unrecognised ones, is assumed to produce one. Comparison is
        /// exact and case-sensitive.
        /// </summary>
        private bool HasRungElement(string command)
        {
            if (command.Equals("BPP"))
                return false;
            else if (command.Equals("ANDLOD"))
                return false;
            else if (command.Equals("ORLOD"))
                return false;
            else if (command.Equals("BPS"))
                return false;
            else if (command.Equals("BRD"))
                return false;
            else if (command.Equals(string.Empty))
                return false;
            else
                return true;
        }

        /// <summary>
        /// Decides whether the next element joins the current one in series. AND-like commands and
        /// elements that are not load-equivalent always do. A load-equivalent element does only
        /// when IsFollowingOutEquivalent from nIndex finds its block closed off before an output.
        /// nextRungElement must be non-null whenever the command is not AND-like.
        /// </summary>
        private bool IsConnectAnd(IMnemonicList mnemonicList, int nIndex, string sNextCommand, IRungElement nextRungElement)
        {
            var operand = string.Empty;
            if (mnemonicList.GetMnemonicCount() > nIndex + 1)
            {
                operand = mnemonicList.GetMnemonic(nIndex + 1).Operand;
            }

            if (IsAndEquivalentMnemonic(sNextCommand, operand))
                return true;

            if (nextRungElement.IsLODEquivalent() == false)
                return true;
            if (IsFollowingOutEquivalent(mnemonicList, nIndex) == false)
                return false;

            return true;
        }
    }
}
