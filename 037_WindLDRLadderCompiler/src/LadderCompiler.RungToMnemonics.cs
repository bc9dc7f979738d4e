/*
 * Computes the byte layout and total code size of a compiled ladder program, and converts single
 * rungs into mnemonic lists. AssignMachineCode moves one running byte offset through the Modbus,
 * key matrix, remote host, email, text, script and temperature-module blocks, and then through
 * each program's rungs. It gives every converted rung its start address and raises at most one
 * code-size error per call. ConvertRungToMnemonics cleans a rung, builds its adjacency list
 * through CreateLadderAdjacencyList and its helpers, checks the graph and the timer and output
 * placement, and only then attaches a new mnemonic list. Both paths share the ladderProgram,
 * symbolTable and resourceManager members.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

using WindLDR.CommonInterfaces.RungManagement;
using CommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonExceptions;
using WindLDR.MessageHandler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.LadderCompiler
{
    public partial class LadderCompiler : ILadderCompiler
    {
        #region LadderCompiler
        /// <summary>
        /// Get the machine code and store it to the ladder program
        /// </summary>
        private void AssignMachineCode(string programName, int programID)
        {
            // An exception in any step ends up in the empty catch below, so
            // ladderProgram.ProgramSize is only written if every step before the end completes.
            try
            {
                // Running byte offset. Each block below advances it, and each program and rung
                // takes its start address from its value at that moment, so the order of the
                // blocks is the layout of the code.
                long programCodeSize = 0;
                IPlc plc = ladderProgram.GetPlc();
                bool isCodeSizeExceeded = false;
                // Counts only the Modbus, key matrix and temperature-block bytes. At the end it is
                // compared with programSize to find a program whose size is made up of nothing
                // else.
                int rungsCodeSize = 0;
                // Becomes true once an uncommented rung with a mnemonic list is converted, either
                // in a subroutine or as a main-program rung with at least one mnemonic. While it
                // is still false after the main program, the size of an end instruction is
                // reserved.
                bool isCodeSizeExceededForRungPrograms = false;
                // Byte count of the comment download data built without comments. It is added to
                // every subroutine size check and later to programCodeSize.
                int size = 0;
                // Modbus master instructions are converted first, so that GetModbusInfoCode
                // returns their byte lists for summing.
                plc.ConvertModbusMasterInstruction(ladderProgram);
                Hashtable hashTable = ladderProgram.GetModbusInfoCode();
                int modbusSize = 0;
                // Each entry holds one byte list. For example, entries of 12 and 20 bytes give a
                // modbusSize of 32, which is the starting value of both counters.
                foreach (DictionaryEntry entry in hashTable)
                {
                    List<byte> arrayList = (List<byte>)entry.Value;
                    modbusSize += arrayList.Count;
                }
                rungsCodeSize = modbusSize;
                programCodeSize += rungsCodeSize;
                IKeyMatrixSettings keyMatrix = null;
                // Convert Key Matrix
                if (plc.IsFc5a())
                {
                    // The key matrix mnemonics are built from the symbol table, turned into
                    // machine code by the PLC and only then into binary. The calls must keep this
                    // order, because the binary is generated from the converted mnemonics.
                    keyMatrix = plc.GetFunctionAreaSettings().KeyMatrix;
                    keyMatrix.CreateMnemonicList(symbolTable);
                    plc.ConvertMnemonicToMachineCode(keyMatrix.Mnemonics);
                    keyMatrix.GenerateBinaryCodes();
                    rungsCodeSize += keyMatrix.BinaryCode.Count;

                    programCodeSize += keyMatrix.BinaryCode.Count;
                }

                #region Remote Hosts
                // The remote host binary is counted only for the listed FT1A types, for an
                // enhanced FT1A touch analog selection, and for FC6A. It is added to
                // programCodeSize but not to rungsCodeSize.
                EnumPLCTypes plcType = plc.GetPLCType();
                if ((plcType == EnumPLCTypes.FT1A_X40) || (plcType == EnumPLCTypes.FT1A_X48)
                    || (plcType == EnumPLCTypes.FT1A_14KA) || (plcType == EnumPLCTypes.FT1A_14SA)
                    || (plcType == EnumPLCTypes.FT1A_X40)
                    || GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected || GlobalFunctions.IsFC6A(plcType))
                {
                    IRemoteHostList hostList = ladderProgram.RemoteHostList;
                    hostList.GenerateBinaryCodes();
                    programCodeSize += hostList.BinaryCodes.Count;
                }
                #endregion

                // Email Objects
                IEmails emails = ladderProgram.Emails;
                // GenerateBinaryCodes fills this list with one EmailSizeError value per email. The
                // entries are tested bitwise, so one email can report its subject, its body and
                // its attachment at the same time.
                List<EmailSizeError> lifirstRungOfEmailSubroutineeOfExceededSizes = new List<EmailSizeError>();
                if (plcType == EnumPLCTypes.FT1A_X40)
                {
                    if (emails.IsConfigured.Contains(true))
                    {
                        emails.GenerateBinaryCodes(ladderProgram, lifirstRungOfEmailSubroutineeOfExceededSizes);
                        if (lifirstRungOfEmailSubroutineeOfExceededSizes.Contains(EmailSizeError.Subject) ||
                            lifirstRungOfEmailSubroutineeOfExceededSizes.Contains(EmailSizeError.Body) ||
                            lifirstRungOfEmailSubroutineeOfExceededSizes.Contains(EmailSizeError.Attachment))
                        {
                            // Each flagged email gets one Level3 message for each exceeded part.
                            // The index is shown 1-based, so entry 0 is reported as email 1.
                            for (int i = 0; i < 255; i++)
                            {
                                if (lifirstRungOfEmailSubroutineeOfExceededSizes[i] != EmailSizeError.No)
                                {
                                    if (((int)lifirstRungOfEmailSubroutineeOfExceededSizes[i] & (int)EmailSizeError.Subject) ==
                                        (int)EmailSizeError.Subject)
                                    {
                                        IError msg = new WindLDR.MessageHandler.Error();
                                        msg.SeverityType = Severity.Level3;
                                        msg.ModuleType = Facility.Email;
                                        msg.ErrorMessage += string.Format(resourceManager.GetMLString("EMAIL_SUBJECT_ERROR_1"), i + 1);
                                        MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(msg);
                                    }

                                    if (((int)lifirstRungOfEmailSubroutineeOfExceededSizes[i] & (int)EmailSizeError.Body) ==
                                        (int)EmailSizeError.Body)
                                    {
                                        IError msg = new WindLDR.MessageHandler.Error();
                                        msg.SeverityType = Severity.Level3;
                                        msg.ModuleType = Facility.Email;
                                        msg.ErrorMessage += string.Format(resourceManager.GetMLString("EMAIL_BODY_ERROR_1"), i + 1);
                                        MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(msg);
                                    }

                                    if (((int)lifirstRungOfEmailSubroutineeOfExceededSizes[i] & (int)EmailSizeError.Attachment)
                                        == (int)EmailSizeError.Attachment)
                                    {
                                        IError msg = new WindLDR.MessageHandler.Error();
                                        msg.SeverityType = Severity.Level3;
                                        msg.ModuleType = Facility.Email;
                                        msg.ErrorMessage += string.Format(resourceManager.GetMLString("EMAIL_ATTACHMENT_ERROR_1"), i + 1);
                                        MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(msg);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // With no configured email the earlier binary is cleared, so the count
                        // below adds zero bytes.
                        emails.BinaryCodes.Clear();
                    }
                    programCodeSize += emails.BinaryCodes.Count;
                }

                // Text Objects
                if (GlobalFunctions.IsFT1AController(plcType) || GlobalFunctions.IsFC6A(plcType))
                {
                    ITextTable textTable = ladderProgram.TextList;
                    if (textTable.GetNumberOfTexts() > 0)
                    {
                        // The character set comes from the LCD settings, with the function-area
                        // settings cast to the FT1A or the FC6A brick type according to the
                        // controller. It is set before GenerateBinaryCodes so the text binary uses
                        // it.
                        string characterSet = GlobalFunctions.IsFT1AController(plcType)
                            ? GlobalFunctions.CharacterSetString(((FAS_FT1A)plc.GetFunctionAreaSettings()).LCDSetting.CharacterSetting)
                            : GlobalFunctions.CharacterSetString(((FAS_FC6A_Brick)plc.GetFunctionAreaSettings()).LCDSetting.CharacterSetting);
                        textTable.CharacterSetString = characterSet;
                        textTable.GenerateBinaryCodes();
                        programCodeSize += textTable.BinaryCodes.Count;
                    }
                }

                // Script Objects
                if (GlobalFunctions.IsFT1A(plcType) || GlobalFunctions.IsFC6A(plcType))
                {
                    IScriptTable scriptTable = ladderProgram.ScriptTable;
                    if (scriptTable.GetNumberOfScripts() > 0)
                    {
                        // Scripts count only when at least one exists. Their size is taken from
                        // ScriptBinaryData rather than from a BinaryCodes list.
                        scriptTable.GenerateBinaryCodes();
                        programCodeSize += scriptTable.ScriptBinaryData.Count;
                    }
                }

                #region Ext Temp Blocks
                // Reset on every call before any temperature module block is converted.
                plc.NextSotNumber = 0;
                if (plc.IsFc5a() || plc.IsFc6a())
                {
                    IExpansionModulesInfo emi = ladderProgram.ExpansionModulesInfo;
                    // Only modules whose type is a temperature control module add bytes. Their
                    // blocks get mnemonics from the symbol table together with the module index
                    // and type, then machine code, then binary, and the binary count is added to
                    // both totals.
                    for (int i = 0; i < emi.QuantityOfModules; i++)
                    {
                        if (ExpansionModulesInfo.IsTemperatureControlModule(emi.GetModuleType(i)))
                        {
                            ITemperatureModuleBlocks tempBlocks = emi.GetModuleSettings(i);
                            tempBlocks.CreateMnemonicList(symbolTable, i, emi.GetModuleType(i));
                            plc.ConvertMnemonicToMachineCode(tempBlocks.Mnemonics);
                            List<byte> tagBinary = tempBlocks.GenerateBinaryCodes();
                            rungsCodeSize += tagBinary.Count;
                            programCodeSize += tagBinary.Count;
                        }
                    }
                }
                #endregion
                // Built with the argument false, without comments. A null result leaves size at 0.
                ArrayList comemntData = ladderProgram.GenerateBinaryDataForCommentDownload(false);
                if (comemntData != null)
                {
                    size = comemntData.Count;
                }

                foreach (IProgram program in ladderProgram.AllPrograms)
                {
                    string programNameTemp = string.Empty;
                    // ID -1 marks the main program. A subroutine takes its name from
                    // SubroutineInfoList, and an ID that is not listed there leaves an empty name
                    // in the error messages.
                    if (program.ID == -1)
                    {
                        programNameTemp = resourceManager.GetMLString("MAIN_PROGRAM_0", "Main Program");
                    }
                    else if (ladderProgram.SubroutineInfoList.ContainsKey(program.ID))
                    {
                        programNameTemp = ladderProgram.SubroutineInfoList[program.ID];
                    }
                    //  Assing start address of the current program
                    program.ProgramStartAddressByte = programCodeSize;

                    // Each subroutine starts with a header of 4 bytes on OpenNet PLCs and 8 bytes
                    // otherwise. The check that follows includes the comment data size.
                    if (program.ID != -1)
                    {
                        if (plc.IsOpenNet())
                        {
                            programCodeSize += 4;
                        }
                        else
                        {
                            programCodeSize += 8;
                        }

                        // Every size error below is guarded by isCodeSizeExceeded, so only the
                        // first overflow of the whole pass is reported. This one points at rung 0
                        // with position (0, -1).
                        if (plc.GetTotalCodeSize(programCodeSize) + size > plc.GetMaximumCodeFileSizeInByte()
                            && !isCodeSizeExceeded)
                        {

                            IError msg = new WindLDR.MessageHandler.Error();
                            msg.ProgramID = program.ID;
                            msg.ProgramName = programNameTemp;
                            msg.RungIndex = 0;
                            msg.ErrorPositionOnRung = new Point(0, -1);
                            msg.ErrorMessage = resourceManager.GetMLString("CONVERSION_ERROR_000");
                            MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(msg);
                            isCodeSizeExceeded = true;
                        }
                    }
                    int rungSize = program.GetRungCount();
                    for (int i = 0; i < rungSize; i++)
                    {
                        IRung rung = program.GetRung(i);
                        // Commented rungs get no start address and add no bytes.
                        if (!rung.IsRungCommented())
                        {
                            IMnemonicList mnemonics = rung.GetMnemonicList();
                            if (mnemonics != null)
                            {
                                // Leading main-program rungs with no mnemonics are skipped without
                                // an address. Once the flag is true, later rungs are converted and
                                // placed even when their list is empty.
                                if (!isCodeSizeExceededForRungPrograms
                                    && (mnemonics.GetMnemonicCount() == 0)
                                    && (program.ID == -1))
                                {
                                    isCodeSizeExceededForRungPrograms = false;
                                }
                                else
                                {
                                    isCodeSizeExceededForRungPrograms = true;
                                    // The PLC is given the symbol table before each conversion.
                                    // GetTotalBytesOfMachineCode is read only after
                                    // ConvertMnemonicToMachineCode has run on the same list.
                                    plc.SymbolTable = symbolTable;
                                    plc.ConvertMnemonicToMachineCode(mnemonics);
                                    // StartAddress is in two-byte words and StartAdressByte is in
                                    // bytes. A rung at byte offset 1000 gets word address 500.
                                    rung.StartAddress = (int)(programCodeSize / 2);
                                    rung.StartAdressByte = (int)programCodeSize;
                                    programCodeSize += mnemonics.GetTotalBytesOfMachineCode();
                                }

                                // Main-program rungs are checked without the comment data size,
                                // while subroutine rungs include it.
                                long plcCodeSize = plc.GetTotalCodeSize(programCodeSize);
                                if (program.ID != -1)
                                {
                                    plcCodeSize += size;
                                }

                                if (plcCodeSize > plc.GetMaximumCodeFileSizeInByte() && !isCodeSizeExceeded)
                                {
                                    IError msg = new WindLDR.MessageHandler.Error();
                                    msg.ProgramID = program.ID;
                                    msg.ProgramName = programNameTemp;
                                    msg.RungIndex = rung.RungIndex;
                                    msg.ErrorPositionOnRung = new Point(0, 0);
                                    msg.ErrorMessage = resourceManager.GetMLString("CONVERSION_ERROR_000");
                                    MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(msg);
                                    isCodeSizeExceeded = true;
                                }
                            }
                        }
                    }
                    // If the main program placed no rung, 4 bytes are reserved on FC5A book, FT1A
                    // and FC6A, and 2 bytes on any other PLC.
                    if (!isCodeSizeExceededForRungPrograms && (program.ID == -1))
                    {
                        if (plc.IsFc5aBook() || plc.IsFT1A() || plc.IsFc6a())
                        {
                            programCodeSize += 4;
                        }
                        else
                        {
                            programCodeSize += 2;
                        }
                    }

                    // The main program's rungs are searched from the last one back to the first
                    // rung that has mnemonics. If its last mnemonic is END, nothing is added.
                    // Otherwise an END of 4 bytes (FC5A book or FT1A) or 2 bytes is counted and
                    // size-checked. Rungs with null or empty lists are passed over, and the loop
                    // stops at the first rung that has mnemonics.
                    int EndInstructionSize = 0;
                    if (program.ID == -1)
                    {
                        for (int i = rungSize; i > 0; i--)
                        {
                            IRung rung = program.GetRung(i - 1);
                            IMnemonicList mnemonics = rung.GetMnemonicList();
                            if ((mnemonics != null) && (mnemonics.GetMnemonicCount() > 0))
                            {
                                if (mnemonics.GetMnemonic(mnemonics.GetMnemonicCount() - 1).MnemonicCommand.Equals("END"))
                                {
                                    break;
                                }
                                else
                                {
                                    if (plc.IsFc5aBook() || plc.IsFT1A())
                                    {
                                        EndInstructionSize = 4;
                                    }
                                    else
                                    {
                                        EndInstructionSize = 2;
                                    }
                                    if ((plc.GetTotalCodeSize(programCodeSize + EndInstructionSize) > plc.GetMaximumCodeFileSizeInByte()) && !isCodeSizeExceeded)
                                    {
                                        IError msg = new WindLDR.MessageHandler.Error();
                                        msg.ProgramID = program.ID;
                                        msg.ProgramName = programNameTemp;
                                        msg.RungIndex = rung.RungIndex;
                                        msg.ErrorPositionOnRung = new Point(0, 0);
                                        msg.ErrorMessage = resourceManager.GetMLString("CONVERSION_ERROR_000");
                                        MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(msg);
                                        isCodeSizeExceeded = true;
                                    }
                                    break;
                                }
                            }
                        }
                        programCodeSize += EndInstructionSize;
                    }

                    // Each subroutine ends with a trailer of 2 bytes on OpenNet, 8 on FT1A and 6
                    // otherwise. For example, a subroutine on a PLC that is neither OpenNet nor
                    // FT1A costs 8 + its rung bytes + 6.
                    if (program.ID != -1)
                    {
                        if (plc.IsOpenNet())
                        {
                            programCodeSize += 2;
                        }
                        else if (plc.IsFT1A())
                        {
                            programCodeSize += 8;
                        }
                        else
                        {
                            programCodeSize += 6;
                        }

                        if (plc.GetTotalCodeSize(programCodeSize) + size > plc.GetMaximumCodeFileSizeInByte()
                            && !isCodeSizeExceeded)
                        {
                            IError msg = new WindLDR.MessageHandler.Error();
                            msg.ProgramID = program.ID;
                            msg.ProgramName = programNameTemp;
                            // The error points at the last rung of the subroutine, because the
                            // trailer follows it.
                            msg.RungIndex = program.GetRungCount() - 1;
                            msg.ErrorPositionOnRung = new Point(0, 0);
                            msg.ErrorMessage = resourceManager.GetMLString("CONVERSION_ERROR_000");
                            MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(msg);
                            isCodeSizeExceeded = true;
                        }
                    }
                }
                // Taken from the Subroutines list, which may order the subroutines differently
                // from AllPrograms. It is used for the extra bytes and the error below.
                IProgram lastSubroutine = null;
                if (ladderProgram.SubroutineCount > 0)
                {
                    lastSubroutine = ladderProgram.Subroutines[ladderProgram.SubroutineCount - 1];
                }

                // On FT1A_X12 and FT1A_X24, 4 more bytes follow the last subroutine when there is
                // one. The test reads GlobalFunctions.PLCType rather than the local plcType.
                if ((GlobalFunctions.PLCType == EnumPLCTypes.FT1A_X12) || (GlobalFunctions.PLCType == EnumPLCTypes.FT1A_X24))
                {
                    if (lastSubroutine != null)
                    {
                        programCodeSize += 4;
                        if (plc.GetTotalCodeSize(programCodeSize) > plc.GetMaximumCodeFileSizeInByte()
                            && !isCodeSizeExceeded)
                        {
                            IError msg = new WindLDR.MessageHandler.Error();
                            msg.ProgramID = lastSubroutine.ID;
                            msg.ProgramName = ladderProgram.SubroutineInfoList[lastSubroutine.ID];
                            msg.ErrorPositionOnRung = new Point(0, 0);
                            msg.SeverityType = Severity.Level3;
                            msg.ModuleType = Facility.LadderCompilation;
                            msg.ErrorMessage = resourceManager.GetMLString("CONVERSION_ERROR_000");
                            MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(msg);
                            isCodeSizeExceeded = true;
                        }
                    }
                }
                // With subroutines, or with scripts on FT1A or FC6A, the comment data is built
                // again using isConvertWithComment. The overflow test uses the current offset plus
                // that data's size, while programCodeSize itself only grows by the earlier
                // no-comment size.
                if ((ladderProgram.SubroutineCount > 0)
                    || ((GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                        && (ladderProgram.ScriptTable.GetNumberOfScripts() > 0)))
                {
                    ArrayList scriptCodeData = ladderProgram.GenerateBinaryDataForCommentDownload(isConvertWithComment);
                    if (scriptCodeData != null)
                    {
                        long scriptObjectCodeSize = programCodeSize + scriptCodeData.Count;
                        programCodeSize += size;
                        if ((plc.GetTotalCodeSize(scriptObjectCodeSize) > plc.GetMaximumCodeFileSizeInByte()) && !isCodeSizeExceeded)
                        {
                            IError msg = new WindLDR.MessageHandler.Error();
                            msg.ProgramID = -1;
                            msg.ProgramName = resourceManager.GetMLString("MAIN_PROGRAM_0", "Main Program");
                            msg.ErrorPositionOnRung = new Point(0, 0);
                            msg.SeverityType = Severity.Level3;
                            msg.ModuleType = Facility.LadderCompilation;
                            msg.ErrorMessage = resourceManager.GetMLString("CONVERSION_ERROR_000");
                            MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(msg);
                            isCodeSizeExceeded = true;
                        }
                    }
                }
                // Reset after use, so a later call builds this data without comments unless the
                // flag is set again.
                isConvertWithComment = false;
                
                #region EXData
                // The extended data size is added only when the PLC has extended data register
                // settings and the program uses the preset ranges.
                if (plc.IsExDataRegisterSettings() && ladderProgram.IsPresetRangesUsed())
                {
                    programCodeSize += GetExDataSize();
                }
                #endregion

                // programSize stores the total before the minimum-size adjustment below. That
                // adjustment changes programSize only, not programCodeSize.
                programSize = programCodeSize;
                // Check exceed ladder code
                if (plc.GetTotalCodeSize(programCodeSize) > plc.GetMaximumCodeFileSizeInByte() && !isCodeSizeExceeded)
                {
                    // This is the final overflow check on the full total, reported against the
                    // main program at rung 0. It is skipped if an earlier check already raised an
                    // error.
                    IError msg = new WindLDR.MessageHandler.Error();
                    msg.ProgramID = -1;
                    msg.ProgramName = resourceManager.GetMLString("MAIN_PROGRAM_0", "Main Program");
                    msg.RungIndex = 0;
                    msg.ErrorPositionOnRung = new Point(0, 0);
                    msg.ErrorMessage = resourceManager.GetMLString("CONVERSION_ERROR_000");
                    MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(msg);
                    isCodeSizeExceeded = true;
                }

                // If nothing was counted, or only the Modbus, key matrix and temperature-block
                // bytes were counted, the size of an END is added: 4 bytes on FC5A book or FT1A,
                // and 2 bytes otherwise.
                if (programSize == 0 || programSize == rungsCodeSize)
                {
                    if (plc.IsFc5aBook() || plc.IsFT1A())
                    {
                        programSize += 4;
                    }
                    else
                    {
                        programSize += 2;
                    }
                }

                // Written only when no step above threw, because the catch skips this assignment.
                ladderProgram.ProgramSize = programSize;

            }
            catch (Exception)
            {
            }
        }

        #region EXData
        /// <summary>
        /// Each used preset range costs two bytes per register, and 17 bytes (8 + 8 + 1) are added
        /// once any range contributes. For example, ranges of 10 and 5 registers give 20 + 10 + 17
        /// = 47 bytes. Null settings, no used range, or zero quantities give 0.
        /// </summary>
        private long GetExDataSize()
        {
            if (ladderProgram.ExDataRegisterSettings == null)
            {
                return 0;
            }
            int codeSize = 0;
            if (ladderProgram.ExDataRegisterSettings.UsePresetRange1)
            {
                codeSize += ladderProgram.ExDataRegisterSettings.QuantityRange1 * 2;
            }
            if (ladderProgram.ExDataRegisterSettings.UsePresetRange2)
            {
                codeSize += ladderProgram.ExDataRegisterSettings.QuantityRange2 * 2;
            }
            if (codeSize > 0)
            {
                codeSize += (8 + 8 + 1);
            }
            return codeSize;
        }
        #endregion

        /// <summary>
        /// Converts the rung to mnemonics.
        /// Algorithm calls for methods to
        /// 					parse the rung into an ordered adjacency list
        /// 					create an ordered infix list
        /// 					create a parse tree from the ordered infix list
        /// 					and generate mnemonics from the parse tree
        /// </summary>
        /// <param name="programName"></param>
        /// <param name="programID"></param>
        /// <param name="a_Rung"></param>
        /// <returns></returns>
        private bool ConvertRungToMnemonics(string programName, int programID, IRung a_Rung)
        {
            // Filled only after every check has passed, so a failed conversion leaves the rung
            // with the list that was cleared during cleaning.
            CommonInterfaces.LadderCompiler.IMnemonicList mnemonicList;

            if (a_Rung.IsEmpty())   // If the rung is empty, just return success.  The outline algorithm does not deal with empty rungs.
                return (true);

            // Index lists, LS/RS indicators and old mnemonics are cleared first, so nothing from
            // an earlier conversion affects the new adjacency list.
            CleanForConversionToMnemonics(a_Rung);

            if (!a_Rung.IsConnected(programName, programID))
            {
                return (false);   // It should never come this far.  The ladder editing software will prevent rungs from going into this state;
            }

            // A false result becomes a bare exception. As written, CreateLadderAdjacencyList
            // either returns true or lets its exception propagate.
            if (!CreateLadderAdjacencyList(a_Rung))
            {
                throw (new Exception());
            }

            // Built from the rung after its elements carry index lists, since it reads the
            // adjacency built above.
            OrderedAdjacencyList orderedAdjacencyList = new OrderedAdjacencyList(a_Rung, symbolTable);

            // A rung whose left rail reaches the right rail directly is rejected, and so is one
            // with any short circuit. Each check gets the program name and ID.
            if (orderedAdjacencyList.DoesLPRConnectsToRPR(programName, programID))
            {
                return (false);
            }

            if (orderedAdjacencyList.IsAnyShortCircuit(programName, programID))
            {
                return (false);
            }

            // The LS/RS indicators are assigned before the ordered contact list and the parse tree
            // are built from the same structure.
            orderedAdjacencyList.AssignLSRSIndicators();

            ArrayList contactList = orderedAdjacencyList.CreateOrderedContactList();


            if (contactList == null)
            {
                return (false);
            }

            // Built from the ordered contact list; a null tree stops the conversion with false.
            ParseTree tree = orderedAdjacencyList.CreateParseTreeFromContactList(programName, programID, contactList);

            if (tree == null)
            {
                return (false);
            }

            // Timer and output placement is checked only after a parse tree exists. Any violation
            // returns false before any mnemonics are written.
            if (!DoTimerCounterAdjustment(programName, programID, a_Rung))
            {
                return (false);
            }

            // A new list is filled from the parse tree and attached to the rung. AssignMachineCode
            // later reads it through GetMnemonicList.
            mnemonicList = new WindLDR.DataClasses.MnemonicList();
            tree.ConvertToMnemonicList(programName, programID, mnemonicList, symbolTable);
            a_Rung.SetMnemonicList(mnemonicList);

            return (true);
        }

        /// <summary>
        /// Evaluates the parallel close associated with the timers to 
        /// determine if the source is with in the start and end.
        /// </summary>
        /// <param name="a_Rung"></param>
        /// <returns></returns>	
        private bool DoTimerCounterAdjustment(string programName, int programID, IRung a_Rung)
        {
            // Counts violations. Checking goes on after the first one so every element is
            // examined, and any count above zero makes the method return false.
            int ErrorIndex = 0;
            int numberOfRungElements = a_Rung.GetRungElementCount();
            int i;

            // Go thru this to check basic output validity
            for (i = 0; i < numberOfRungElements; i++)
            {
                IRungElement elm = a_Rung.GetRungElement(i);

                #region timer check
                // A timer-equivalent element records in its output flag whether its output is
                // connected. The placement checks below run only when it is not.
                if (elm.IsTimerEquivalent())
                {
                    bool isOk = a_Rung.IsTimerOutputEquivalent(elm);
                    elm.SetOutputFlag(isOk);
                    if (!isOk)
                    {
                        // output of timer SHOULD be connected at this stage
                        // not connected - business rule violation
                        // check missing output condition for
                        // on delay, off delay, timer coil with preset
                        // added for preselect timer differentiation
                        int coilType = elm.GetCoilType();
                        // For the listed coil types, either a disabled parallel or a placement
                        // between vertical lines is a violation. Every other timer type fails only
                        // on a placement between vertical lines.
                        switch (coilType)
                        {
                            case 1023:
                            case 1024:
                            case 1025:
                            case 1033:
                            case 1034:
                            case 1324:
                            case 1325:
                            case 1326:
                                {
                                    if (a_Rung.IsDisableParallel(programName, programID, elm))
                                    {
                                        ErrorIndex++;
                                    }
                                    else if (a_Rung.IsTimerPlacedBetweenVerticalLine(programName, programID, elm))
                                    {
                                        ErrorIndex++;
                                    }
                                    break;
                                }
                            default:
                                if (a_Rung.IsTimerPlacedBetweenVerticalLine(programName, programID, elm))
                                {
                                    ErrorIndex++;
                                }
                                break;
                        }

                    }
                }
                #endregion
                else if (elm.IsOutputEquivalent())
                {
                    // output MUST be connected, otherwise it is a business rule violation
                    if (!a_Rung.IsTimerOutputEquivalent(elm))
                    {
                        // if TIM, the output esrlier found to be false to have been connedted
                        // would have been flagged, regardless of TIM or CLOCK, must be empty
                        // when timer is used directly. when its used as a clock, it can be still be connected
                        //
                        // if from up above, the output condition connection fails,
                        //		if instruction is a on delay,off delat, timcoil with preset
                        //			it is a volation
                        //		else
                        //			its a violaiton, unless its a CLC
                        //			if its a CLC, its OK, let continue thru
                        string str = resourceManager.GetMLString("CONVERSION_ERROR_001");
                        // Only this branch adds a message here, carrying the element's mnemonic
                        // symbol, start position and ID. The other failing checks in this method
                        // only increase the counter.
                        str = String.Format(str, elm.GetMnemonicSymbol());
                        IError msg = new WindLDR.MessageHandler.Error();
                        msg.RungIndex = a_Rung.RungIndex;
                        msg.ProgramID = programID;
                        msg.ProgramName = programName;
                        msg.ErrorPositionOnRung = elm.GetStartPosition(0);
                        msg.RungElementID = elm.ID;
                        msg.ErrorMessage = str;
                        MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(msg);
                        ErrorIndex++;
                    }
                }
                // Stand-alone coils must pass the rung's END-equivalent check.
                if (elm.IsStandAloneCoil())
                {
                    if (!a_Rung.IsEndEquivalentProper(programName, programID, elm))
                    {
                        ErrorIndex++;
                    }
                }

                // Coil types 1012 and 1013 are also rejected when placed between vertical lines.
                if (elm.GetCoilType() == 1012 ||
                    elm.GetCoilType() == 1013)
                {
                    if (a_Rung.IsTimerPlacedBetweenVerticalLine(programName, programID, elm))
                    {
                        ErrorIndex++;
                    }
                }
            }	// exit for

            // now strict the rung for some types of elments whose inputs
            // must not be found to be connected to RPRs.
            for (int i2 = 0; i2 < numberOfRungElements; i2++)
            {
                // In a second pass, the listed coil types must pass the strict output check.
                IRungElement elm = a_Rung.GetRungElement(i2);
                int coilType = elm.GetCoilType();
                switch (coilType)
                {
                    case 1026:
                    case 1027:
                    case 1092:
                    case 1093:
                    case 1094:
                    case 1095:
                    case 1327:
                    case 1328:
                    case 1329:
                    case 1330:
                    case 1331:
                    case 1332:
                        {
                            if (!a_Rung.IsOutputEquivalentStrict(programName, programID, elm))
                            {
                                ErrorIndex++;
                            }
                            break;
                        }
                    default:
                        break;
                }
            }	// end for - output traversal
            // Returns false when any violation was counted in either pass.
            if (ErrorIndex > 0)
            {
                return (false);
            }
            return (true);
        }

        /// <summary>
        /// Creates the adjacency list by calling the helper routines.
        /// This is an ordered list.  The helper routines must be called
        /// in proper sequence
        /// </summary>
        /// <param name="a_Rung"></param>
        /// <returns></returns>
        private bool CreateLadderAdjacencyList(IRung a_Rung)
        {
            try
            {
                // The left rail position is taken as the start of element 0, and element 0's index
                // list serves as the left rail's entry.
                Point RightPowerRailPosition = a_Rung.GetRightPowerRailPosition();
                Point LeftPowerRailPosition =
                    a_Rung.GetRungElement(0).GetStartPosition(0);

                // Every element adds successor indices to an index list. An element whose start X
                // equals the left rail's X is added to element 0's list.
                for (int i = 0, RungIndex = a_Rung.GetRungElementCount(); i < RungIndex; i++)
                {
                    IRungElement RunElm = a_Rung.GetRungElement(i);
                    // Elements of these coil types are skipped and get no adjacency entries.
                    if (RunElm.GetCoilType() == 1035 ||
                        RunElm.GetCoilType() == 1036 ||
                        RunElm.GetCoilType() == 1037 ||
                        RunElm.GetCoilType() == 1318)
                    {
                        continue;
                    }

                    if (RunElm.GetStartPosition(0).X == LeftPowerRailPosition.X)
                    {
                        AddItemToLadderAdjacencyList(a_Rung, 0, i);
                    }
                    // The successor is the right rail when the element ends on it. It is also the
                    // right rail when nothing starts or ends at the element's end and its output
                    // need not be connected. When a vertical line ends there, the entry of the
                    // line traced upward is copied. Otherwise CreateAdjacencyListLine follows the
                    // lines from the end point.
                    if (RunElm.GetEndPosition(0).X == RightPowerRailPosition.X)
                    {
                        AddItemToLadderAdjacencyList(a_Rung, i, a_Rung.GetRightPowerRailIndex());
                    }
                    else if (-1 == a_Rung.FindVerticalLineEndingAt(RunElm.GetEndPosition(0)) &&
                        -1 == a_Rung.FindSomethingStartingAt(RunElm.GetEndPosition(0)) &&
                        RunElm.OutputMustBeConnected() == false)
                    {
                        AddItemToLadderAdjacencyList(a_Rung, i, a_Rung.GetRightPowerRailIndex());
                    }
                    else if (-1 != a_Rung.FindVerticalLineEndingAt(RunElm.GetEndPosition(0)))
                    {
                        int VerticalLineIndex = a_Rung.TraceVerticalLineUpFrom(RunElm.GetEndPosition(0));
                        a_Rung.CopyAdjListEntryFromTo(VerticalLineIndex, i);
                    }
                    else
                    {
                        CreateAdjacencyListLine(a_Rung, i);
                    }
                }	// end of for
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            // Horizontal lines are removed only after every element has been linked.
            a_Rung.RemoveHorizontalLines();
            return (true);
        }

        private void CreateAdjacencyListLine(IRung a_Rung, int a_iIndex)
        {
            // The element is linked to the non-vertical element that starts at its end point, if
            // there is one. It then follows a chain of vertical lines that start there.
            IRungElement runElm = a_Rung.GetRungElement(a_iIndex);
            int index = a_Rung.FindNonVerticalLineStartingAt(runElm.GetEndPosition(0));

            if (index != -1)
            {
                runElm.AddToIndexList(index);
            }

            int VerticalLineIndex = 0;
            int vIndex = 0;
            Point pointTemp = runElm.GetEndPosition(0);

            while (-1 != (VerticalLineIndex = a_Rung.FindVerticalLineStartingAt(pointTemp)))
            {
                IRungElement runElm2 = a_Rung.GetRungElement(VerticalLineIndex);
                // Scanning starts one row below the vertical line's start, because that row is
                // already covered. For example, a line from (5,1) to (5,3) checks (5,2) and (5,3).
                Point Point2 = new Point(runElm2.GetStartPosition(0).X, runElm2.GetStartPosition(0).Y + 1);

                int i1 = runElm2.GetEndPosition(0).Y;
                while (Point2.Y <= i1)
                {
                    if (-1 != (vIndex = a_Rung.FindNonVerticalLineStartingAt(Point2)))
                    {
                        runElm.AddToIndexList(vIndex);
                    }
                    Point2.Y++;
                }
                // The chain continues from the end of this vertical line, so stacked vertical
                // lines are followed downward.
                pointTemp = runElm2.GetEndPosition(0);
            }
        }

        /// <summary>
        /// Stores the index a_iAddIndex in the index list of the element at a_iRungElementIndex.
        /// Index 0 stands for the left rail and GetRightPowerRailIndex for the right rail.
        /// </summary>
        private void AddItemToLadderAdjacencyList(IRung a_Rung, int a_iRungElementIndex, int a_iAddIndex)
        {
            a_Rung.GetRungElement(a_iRungElementIndex).AddToIndexList(a_iAddIndex);
        }

        /// <summary>
        /// For each element of coil type 1035, a horizontal line passing through its start or end
        /// point causes a new horizontal line to be added there. At the start, the new line spans
        /// the element's width: X 2 to X 5 gives 3 columns.
        /// </summary>
        private void CleanForConversionToMnemonics(IRung a_Rung)
        {
            int numberOfRungElements = a_Rung.GetRungElementCount();
            for (int i = 0; i < numberOfRungElements; i++)
            {
                IRungElement runningRungElement = a_Rung.GetRungElement(i);
                // CounterPush is cleared on every element before conversion.
                runningRungElement.CounterPush = false;
                if (1035 == runningRungElement.GetCoilType())
                {
                    int horizontalLineIndex = -1;
                    horizontalLineIndex = a_Rung.FindHorizontalLinePassingThrough(runningRungElement.GetStartPosition(0));
                    if (-1 != horizontalLineIndex)
                    {
                        IRungElement instructionRungElement = a_Rung.GetRungElement(i);
                        Point InstructionStartPosition = runningRungElement.GetStartPosition(0);
                        int Column = instructionRungElement.GetEndPosition(0).X - InstructionStartPosition.X;
                        instructionRungElement.SetStartPosition(0, InstructionStartPosition);

                        WindLDR.DataClasses.Instructions.LineElements.HorizontalLine newHorizontalLine =
                            new WindLDR.DataClasses.Instructions.LineElements.HorizontalLine(InstructionStartPosition, Column);

                        a_Rung.AddRungElement(newHorizontalLine);
                    }
                    horizontalLineIndex = a_Rung.FindHorizontalLinePassingThrough(runningRungElement.GetEndPosition(0));
                    if (-1 != horizontalLineIndex)
                    {
                        IRungElement instructionRungElement = a_Rung.GetRungElement(i);
                        Point InstructionEndPosition = runningRungElement.GetEndPosition(0);
                        int Column = instructionRungElement.GetEndPosition(0).X - InstructionEndPosition.X;
                        instructionRungElement.EndPosition = InstructionEndPosition;

                        WindLDR.DataClasses.Instructions.LineElements.HorizontalLine newHorizontalLine =
                            new WindLDR.DataClasses.Instructions.LineElements.HorizontalLine(InstructionEndPosition, Column);

                        a_Rung.AddRungElement(newHorizontalLine);
                    }
                }
            }
            // end of for
            numberOfRungElements = a_Rung.GetRungElementCount();
            // The count is read again so the horizontal lines added above are cleaned too.
            for (int i = 0; i < numberOfRungElements; i++)
            {
                IRungElement runningRungElement = a_Rung.GetRungElement(i);
                CleanForConversionToMnemonics(runningRungElement);
            }
            // Any earlier mnemonics are cleared, so a rung that later fails conversion holds an
            // empty list.
            if (null != a_Rung.GetMnemonicList())
            {
                a_Rung.GetMnemonicList().ClearMnemonicList();
            }
        }

        /// <summary>
        /// Clears the LS/RS indicator and the index list of one element, so both are rebuilt from
        /// the start.
        /// </summary>
        private void CleanForConversionToMnemonics(IRungElement a_RungElement)
        {
            a_RungElement.ClearLSRSIndicator();
            a_RungElement.ClearIndexList();
        }

        /// <summary>
        /// For each horizontal line that does not end on the right rail, a one-column horizontal
        /// line is added at its end when nothing non-vertical starts there and no vertical line
        /// ends there.
        /// </summary>
        private void ConvineHorizontalLineToNextRPR(IRung a_Rung)
        {
            Point RightPowerRailPosition = a_Rung.GetRightPowerRailPosition();
            // The count is read on every pass, so lines added inside the loop are visited as well.
            for (int i = 0; i < a_Rung.GetRungElementCount(); i++)
            {
                IRungElement RunElm = a_Rung.GetRungElement(i);
                if (RunElm.GetEndPosition(0).X != RightPowerRailPosition.X)     // If instruction is not on the RPR
                {
                    if (RunElm.GetCoilType() == 1016)    // This instruction is HL
                    {
                        bool isEmpty = false;

                        if (-1 == a_Rung.FindNonVerticalLineStartingAt(RunElm.GetEndPosition(0)))
                        {
                            isEmpty = true;
                        }

                        if (-1 != a_Rung.FindVerticalLineEndingAt(RunElm.GetEndPosition(0)))
                        {
                            isEmpty = false;
                        }

                        if (isEmpty)
                        {
                            IRungElement newMetHorizontalLine = new WindLDR.DataClasses.Instructions.LineElements.HorizontalLine(RunElm.GetEndPosition(0), 1);
                            a_Rung.AddElement(newMetHorizontalLine);
                        }
                    }
                }
            }
        }
        #endregion
    }
}
