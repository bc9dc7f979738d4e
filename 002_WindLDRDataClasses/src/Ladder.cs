using System;
using System.Collections.Generic;
using System.Collections;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;

using WindLDR.DataClasses.Online;
using WindLDR.ScriptManager;
using WindLDR.ScriptManager.Interfaces;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses.PLCs;
using WindLDR.CommonInterfaces;
using WindLDR.CommonExceptions;
using WindLDR.Globals;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.Globals.WindLDROptions;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.MessageHandler;
using WindLDR.TagManager;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.DataClasses.ExpansionModules;
using IProgramEditor = global::CommonInterfaces.IProgramEditor;
using ICircuitTableList = global::CommonInterfaces.ICircuitTableList;

namespace WindLDR.DataClasses
{
    public class Ladder : Program, ILadder, IProgramEditor
    {
        private List<ushort> modbusMasterInfo = new List<ushort>();
        private List<byte> modbusMasterCode = new List<byte>();
        /// <summary>
        /// Initial part-protection rung index. It is read only through PartProtectedRung, which
        /// reports INVALID_INDEX instead while partProtectID still holds uint.MaxValue, and it is
        /// rewritten by CalculatePartProtectRung once a matching rung is found.
        /// </summary>
        private int partProtectRung = 65535;
        /// <summary>
        /// Subroutines keyed by their program ID. Because this is a SortedList, Subroutines,
        /// AllPrograms and GetSubroutine(string) see them in ascending number order, and a number
        /// can hold only one subroutine.
        /// </summary>
        private SortedList<int, ISubroutine> _subroutineList = new SortedList<int, ISubroutine>();
        /// <summary>
        /// Display text of each subroutine under the same key as _subroutineList; AddSubroutine,
        /// RemoveSubroutine and RenameSubroutine update both lists together so the keys match.
        /// </summary>
        private SortedList<int, string> subroutineInfoList = new SortedList<int, string>();
        private ICircuitTableList circuitTableList = new global::CommonClasses.DataClasses.PLCs.FunctionAreaSettings.CircuitTableList();
        private IEmailAddressBook emailAddressBook = new EmailAddressBook();
        private IEmails emails = new Emails();
        private List<IEmbededDataBlock> listOfCopiedEmbededDataBlocks = new List<IEmbededDataBlock>();
        private IExpansionModulesInfo expansionModulesInfo = new ExpansionModulesInfo();
        /// <summary>
        /// Left null until the FC6AExpansionModulesInfo getter first runs, which creates a fresh
        /// instance; assigning null through the setter makes the next read create a new one.
        /// </summary>
        private IFC6AExpansionModulesInfo fc6AExpansionModulesInfo;
        /// <summary>
        /// Created on first read by BACnetIPDataTableData, so callers of the getter never receive
        /// null.
        /// </summary>
        private GartaVan.BACNet.DataClasses.BACnetIPDataTable bacnetIPDataTableData;
        private readonly List<WindLDR.DataClasses.PLCs.FunctionAreaSettings.PLCProtocolTable> plcProtocolTableList = new List<WindLDR.DataClasses.PLCs.FunctionAreaSettings.PLCProtocolTable>();
        private readonly WindLDR.DataClasses.PLCs.FunctionAreaSettings.RemoteBluetoothDeviceList remoteBluetoothDeviceList = new WindLDR.DataClasses.PLCs.FunctionAreaSettings.RemoteBluetoothDeviceList();
        private readonly Hashtable httpsTableData = new Hashtable();
        private ITextTable textList = new TextTable();
        /// <summary>
        /// Snapshot taken by BackupLadderForOnlineEdit and restored by ResetLadderForOnlineEdit;
        /// BackupLadderAfterConfirmTest can replace it with the online-test snapshot.
        /// </summary>
        private BackupLadder onlineEditBackup = null;
        /// <summary>
        /// Snapshot taken before an online test; while it is non-null IsTestDownloaded reports
        /// true, and it is dropped either by ClearBackupLadderForOnlineTest or by being promoted
        /// into onlineEditBackup.
        /// </summary>
        private BackupLadder onlineTestBackup = null;
        /// <summary>
        /// Cached candidate for the next free subroutine number. It can go stale when subroutines
        /// are added, so NextSubroutineNumber rescans whenever the cached number is already taken.
        /// </summary>
        private int _nextSubroutineNumber = 0;
        /// <summary>
        /// User-defined macros keyed by their internal number (the value ConvertToInternalNo
        /// produces), not by the external number shown to users.
        /// </summary>
        private SortedList<int, IUserDefineMacro> _userDefineMacroList = new SortedList<int, IUserDefineMacro>();
        private SortedList<int, string> userDefineMacroInfoList = new SortedList<int, string>();
        /// <summary>
        /// Recipe blocks keyed by block number; unlike subroutines and macros they are not part of
        /// AllPrograms and adding or removing them marks no rungs modified.
        /// </summary>
        private SortedList<int, IRecipeBlock> _recipeList = new SortedList<int, IRecipeBlock>();
        /// <summary>
        /// Backing delegate for the SubroutineAdded event, raised by AddSubroutine for both new and
        /// replaced subroutines.
        /// </summary>
        private EventHandler<SubroutineAddedEventArgs> subroutineAdded;
        /// <summary>
        /// Backing delegate for SubroutineRemoved; RemoveSubroutine also checks it for null to
        /// decide whether it must refresh _nextSubroutineNumber itself.
        /// </summary>
        private EventHandler<SubroutineAddedEventArgs> subroutineRemoved;

        /// <summary>The tag provider the main form shares with the ladder data, the screen manager and the FBD screen manager.</summary>
        public static ITagProvider TagManager { get; set; }

        #region constructor
        public Ladder()
        {
            // commentDownloadData is a base-class field; it is built here with this ladder as its
            // argument so it exists before any other member of the ladder is used.
            commentDownloadData = new CommentDownloadData(this);
        }
        #endregion constructor

        #region ILadder Methods
        bool ILadder.IsCRDataUpdateRequired
        {
            get
            {
                // The getter ORs the flag of each program and leaves the loop at the first program
                // that needs an update, so later programs are not queried. Example: main false,
                // first subroutine true gives true without reading the macros.
                bool isUpdateRequired = false;
                foreach (IProgram Program in ((ILadder)this).AllPrograms)
                {
                    isUpdateRequired |= Program.IsCRDataUpdateRequired;
                    if (isUpdateRequired)
                    {
                        break;
                    }
                }
                return isUpdateRequired;
            }
            set
            {
                // The setter writes the same value to every program, so setting false clears the
                // flag across the main program, all subroutines and all macros at once.
                foreach (IProgram Program in ((ILadder)this).AllPrograms)
                {
                    Program.IsCRDataUpdateRequired = value;
                }
            }
        }

        /// <summary>
        /// This method will update all symbol references in the rungs.
        /// </summary>
        /// <param name="newSymbolID"></param>
        /// <param name="oldSymbolID"></param>
        void ILadder.UpdateSymbolReferences(int oldSymbolID, int newSymbolID)
        {
            // The main program is visited first, then subroutines by number, then macros; each
            // program rewrites its own rung operands that refer to oldSymbolID.
            foreach (IProgram Program in ((ILadder)this).AllPrograms)
            {
                Program.UpdateSymbolReferences(oldSymbolID, newSymbolID);
            }
        }

        /// <summary>
        /// This method will get the coil instance count of on the ladder diagram.
        /// </summary>
        /// <param name="coilType"></param>
        /// <returns></returns>
        int ILadder.GetInstructionCountOnLadderDiagram(int coilType)
        {
            // The count is summed over every program, so instances inside subroutines and macros
            // count too. Example: two instances in the main program and one in a subroutine give
            // 3.
            int count = 0;
            foreach (IProgram Program in ((ILadder)this).AllPrograms)
            {
                count += Program.GetInstructionCountOnLadderDiagram(coilType);
            }
            return count;
        }

        /// <summary>
        /// This method will search the ladder.
        /// </summary>
        /// <param name="stringToFind"></param>
        /// <param name="searchParameters"></param>
        /// <param name="symbolTable"></param>
        /// <param name="rungID"></param>
        /// <param name="logicalPosition"></param>
        /// <returns></returns>
        bool ILadder.FindString(string stringToFind, WindLDR.Globals.Enums.Search searchParameters, ISymbolTable symbolTable, ref int rungID, ref Point logicalPosition)
        {
            // Programs are searched in AllPrograms order and the loop stops at the first program
            // that reports a match. rungID and logicalPosition pass by reference through each
            // program tried, and neither they nor the return value say which program matched.
            bool foundString = false;
            foreach (IProgram Program in ((ILadder)this).AllPrograms)
            {
                foundString |= Program.FindString(stringToFind, searchParameters, symbolTable, ref rungID, ref logicalPosition);
                if (foundString)
                {
                    break;
                }
            }
            return foundString;
        }

        /// <summary>
        /// This method will search the ladder.
        /// </summary>
        /// <param name="instructionName"></param>
        /// <param name="searchParameters"></param>
        /// <param name="rungID"></param>
        /// <param name="logicalPosition"></param>
        /// <returns></returns>
        bool ILadder.FindInstruction(string instructionName, WindLDR.Globals.Enums.Search searchParameters, ref int rungID, ref Point logicalPosition)
        {
            // Same first-hit search as FindString but by instruction name; the ref arguments carry
            // each program's result on to the next program until one reports true.
            bool found = false;
            foreach (IProgram Program in ((ILadder)this).AllPrograms)
            {
                found |= Program.FindInstruction(instructionName, searchParameters, ref rungID, ref logicalPosition);
                if (found)
                {
                    break;
                }
            }
            return found;
        }

        /// <summary>
        /// This method will search the ladder for text to replace.
        /// </summary>
        /// <param name="isRungList"></param>
        /// <param name="startRungIndex"></param>
        /// <param name="endRungIndex"></param>
        /// <param name="allocationNumber"></param>
        /// <param name="searchParameter"></param>
        /// <param name="symbolTable"></param>
        /// <param name="rungID"></param>
        /// <param name="logicalPosition"></param>
        /// <param name="pointToReplace"></param>
        /// <param name="searchForInvert"></param>
        /// <returns></returns>
        bool ILadder.FindStringToReplace(bool isRungList, int startRungIndex, int endRungIndex, string allocationNumber, WindLDR.Globals.Enums.Search searchParameter, ISymbolTable symbolTable, ref int rungID, ref Point logicalPosition, ref int pointToReplace, bool searchForInvert)
        {
            // The rung range and search flags are passed unchanged to every program until one
            // returns true; pointToReplace, rungID and logicalPosition are shared by reference
            // across those calls.
            bool foundString = false;
            foreach (IProgram Program in ((ILadder)this).AllPrograms)
            {
                foundString |= Program.FindStringToReplace(isRungList, startRungIndex, endRungIndex, allocationNumber, searchParameter, symbolTable, ref rungID, ref logicalPosition, ref pointToReplace, searchForInvert);
                if (foundString)
                {
                    break;
                }
            }
            return foundString;
        }

        /// <summary>
        ///  This method will create continuation lines if one is not there.
        /// </summary>
        void ILadder.AddContinuationLines()
        {
            // Each program adds its own continuation lines; ConvertInstructions calls the main
            // program's override after conversion when the rung length preference is fixed.
            foreach (IProgram Program in ((ILadder)this).AllPrograms)
            {
                Program.AddContinuationLines();
            }
        }

        /// <summary>
        ///  This method will remove continuation lines if one is there after
        ///  the highest rung element line.
        /// </summary>
        void ILadder.RemoveContinuationLines()
        {
            // Removal is done per program, in the same order as AddContinuationLines, so a
            // remove/add pair leaves every program rebuilt.
            foreach (IProgram Program in ((ILadder)this).AllPrograms)
            {
                Program.RemoveContinuationLines();
            }
        }

        void ILadder.RecalculateRungStartPixels()
        {
            // Each program recomputes its own rung start pixels and line numbers; the main
            // program's version is the override further down in this class.
            foreach (IProgram Program in ((ILadder)this).AllPrograms)
            {
                Program.RecalculateRungStartPixels();
            }
        }

        /// <summary>
        /// Gets the enumeration of all rungs in the program, including subroutines.
        /// </summary>
        IEnumerable<IRung> ILadder.AllRungs
        {
            get
            {
                // Enumeration is deferred: the rungs of each program are read only when the caller
                // reaches them, in the order main program, subroutines, macros.
                foreach (var program in ((ILadder)this).AllPrograms)
                {
                    foreach (var rung in program.AllRungs)
                    {
                        yield return rung;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the enumeration of all uncommented rungs in the program, including subroutines.
        /// </summary>
        IEnumerable<IRung> ILadder.UncommentedRungs
        {
            get
            {
                // Deferred like AllRungs, but each program supplies only its uncommented rungs.
                foreach (var program in ((ILadder)this).AllPrograms)
                {
                    foreach (var rung in program.UncommentedRungs)
                    {
                        yield return rung;
                    }
                }
            }
        }

        #endregion

        #region IProgram methods

        /// <summary>
        /// Converts the main program's rungs for newPLC and returns true on every path that
        /// completes; problems go to the current message list as warnings instead of a false
        /// result. Subroutines and macros are not visited by this loop.
        /// </summary>
        public override bool ConvertInstructions(string programName, int programID, IPlc newPLC, IPlc oldPLC, ISymbolTable symbolTable, bool convertOperands)
        {
            string errorMessage = string.Empty;

            // For Fc5a brick targets each Modbus information list is cut to 1023 entries by
            // removing from the end, with one warning per list that was too long. Example: a list
            // of 1030 entries loses its last 7 and keeps entries 0 to 1022.
            if ((PLC.IsFc5aBrick(newPLC.GetPLCType())))
            {
                foreach (DictionaryEntry modbusMasterEntry in GetModbusInfo())
                {
                    List<ushort> modbusInfo = (List<ushort>)modbusMasterEntry.Value;
                    
                    if (modbusInfo != null)
                    {
                        if (modbusInfo.Count > 1023)
                        {
                            errorMessage = xmlResourceManager.GetMLString("IDS_WINDLDR_MESSAGE_0006");
                           
                            IError error = new Error();
                            error.ProgramID = programID;
                            error.ProgramName = programName ;
                            error.SeverityType = Severity.WARNING;
                            error.ModuleType = Facility.COMMUNICATION_MODULE;
                            error.ErrorMessage = errorMessage;
                            MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);

                            // The trim acts on the list object held in the dictionary entry,
                            // removing one item at a time from the tail so earlier entries keep
                            // their positions.
                            int itemsToRemove = modbusInfo.Count - 1023;
                            for (int i = 0; i < itemsToRemove; i++)
                            {
                                modbusInfo.RemoveAt(modbusInfo.Count - 1);
                            }
                        }
                    }
                }
            }

            // Continuation lines are removed before conversion and added back at the end, so the
            // conversion loop sees only the real rung elements.
            if (WindLDROptionsData.LadderPreferences.IsRPRFixed)
            {
                //Remove all the continuation lines on the ladder.
                RemoveContinuationLines();
            }

            // rungCount is read once; conversion replaces elements inside rungs but does not add
            // or remove rungs.
            int rungCount = rungArray.Count;
            int operandsConverted = 0;

            for (int i = 0; i < rungCount; i++)
            {
                IRung rung = rungArray[i];
                // maximumColumns starts at the rung's current width and grows if a replacement
                // instruction reaches further right; it is written back after the element loop.
                // Example: width 10, replacement starting at X 8 with width 3 ends at 11, so the
                // rung becomes 11 columns.
                int maximumColumns = rung.GetLadderColumns();
                //perform conversion of the instructions
                for (int j = 0; j < rung.GetRungElementCount(); j++)
                {
                    // The element count is read on every pass, so the loop follows the deletion
                    // and addition done by the replacement step below.
                    IRungElement rungElement = rung.GetRungElement(j);
                    errorMessage = string.Empty;
                    IRungElement convertedInstruction = null;

                    // An exception from ConvertInstruction is swallowed and leaves
                    // convertedInstruction null, so the element falls through to the
                    // unsupported-instruction check instead of stopping the conversion.
                    try
                    {
                        //perform conversion of the instruction
                        convertedInstruction = newPLC.ConvertInstruction(rungElement, ref errorMessage, symbolTable);
                    }
                    catch
                    {
                        //to avoid the crash when user opens the new version application to convert the fc5a1.x file to the Brick file. 3-22-2012 true error: 'array out of range'
                    }
                    
                    // A converted element is placed only when newPLC returns both an element and a
                    // message. The old element at the TERMINAL_1 start position is deleted first,
                    // the new one added, and the warning records the new element's ID and position
                    // on rung i.
                    if (convertedInstruction != null && !string.IsNullOrEmpty(errorMessage))
                    {
                        rung.DeleteNonVerticalLineAtPosition(rungElement.GetStartPosition(NumberConstants.TERMINAL_1));
                        rung.AddRungElement(convertedInstruction);
                        int instructionSize = convertedInstruction.GetStartPosition(NumberConstants.TERMINAL_1).X
                                              + convertedInstruction.GetRungElementSize().Width;

                        if (instructionSize > maximumColumns)
                        {
                            maximumColumns = instructionSize;
                        }

                        IError error = new Error();
                        error.ProgramID = programID;
                        error.ProgramName = programName;
                        error.SeverityType = Severity.WARNING;
                        error.RungIndex = i;
                        error.ErrorPositionOnRung = convertedInstruction.GetStartPosition(NumberConstants.TERMINAL_1);
                        error.ModuleType = Facility.APPLICATION_MODULE;
                        error.ErrorMessage = errorMessage;
                        error.RungElementID = convertedInstruction.ID;
                        MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                    }
                    else if (!newPLC.CheckForUnsupportedInstructions(rungElement.GetCoilType()))
                    {
                        IError error = new Error();
                        error.ProgramID = programID;
                        error.ProgramName = programName;
                        error.SeverityType = Severity.WARNING;
                        error.RungIndex = i;
                        error.ErrorPositionOnRung = rungElement.GetStartPosition(NumberConstants.TERMINAL_1);
                        error.ModuleType = Facility.APPLICATION_MODULE;
                        error.RungElementID = rungElement.ID;
                        error.ErrorMessage = string.Format(xmlResourceManager.GetMLString("CONVERSION_ERROR_020"), rungElement.GetSymbolName());
                        MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                    }
                    
                    //check for T,C or SR converison of operands if requested.
                    if (rungElement != null && convertOperands)
                    {
                        // operandsConverted is shared by reference with every call, so it ends as
                        // the total number of timer/counter operands converted in the whole main
                        // program.
                        ConvertTimerCounterOperands(programName, programID, rungElement, symbolTable, i, ref operandsConverted);
                    }

                    //check for SEL instruction.
                    CheckSelectedConnection(rungElement, newPLC, oldPLC, programName, programID, i);
                }//end of rung conversion
                
                // Applies the widened column count once, after all elements of the rung have been
                // processed.
                rung.SetLadderColumns(maximumColumns);
            }//end of ladder conversion

            // The completion box is shown only when operand conversion was requested and at least
            // one operand was actually changed.
            if (convertOperands && operandsConverted > 0)
            {
                string message = string.Format(xmlResourceManager.GetMLString("OPERAND_CONVERSION_COMPLETION", "The conversion completed successfully. {0} devices were converted."), operandsConverted);
                MessageHandler.MessageHandler.AddMessageBoxItem(message, xmlResourceManager.GetMLString("IDS_WINDLDR"), Severity.INFORMATION);
            }

            if (WindLDROptionsData.LadderPreferences.IsRPRFixed)
            {
                //Add the continuation lines again after the conversion has been done.
                AddContinuationLines();                
            }

            // Start pixels and line numbers are recomputed after continuation lines are added
            // back, because rung sizes may have changed.
            RecalculateRungStartPixels();

            if (WindLDROptionsData.LadderPreferences.IsRPRFixed)
            {
                // After recalculating the rung start pixels, the error count may change if a PIC does not exist below            
                MessageHandler.MessageHandler.SynchronizeMessageList(this);
            }

            return true;
        }

        /// <summary>
        /// Converts timer and counter operands of one element to the circuit-table type that the
        /// configuration allows, posting one INFORMATION message per converted operand. The coil
        /// types in the first group return without any change; type 1121 first converts names
        /// embedded in its communication data and then also goes through the normal operand loop
        /// below.
        /// </summary>
        public override void ConvertTimerCounterOperands(string programName, int ProgramID, IRungElement rungElement, ISymbolTable symbolTable, int rungIndex, ref int operandsConverted)
        {
            int instructionNumber = rungElement.GetCoilType();

            ConfigurationManagement.IConfigurationManager config = ConfigurationManagement.ConfigurationManager.Instance;

            switch (instructionNumber)
            {
                case 1016:
                case 1017:
                case 1018:
                case 1035:
                case 1036:
                case 1037:
                case 1318:
                    return;
                case 1121:
                    // Process the operands of the communication data
                    for (int i = 0; i < rungElement.GetCommunicationDataItemsInContainer(); i++)
                    {
                        // Communication data items that start with '<' carry a device name that
                        // ends at the first space; other items are left as they are.
                        string commParameter = rungElement.GetCommunicationData(i);

                        if (!string.IsNullOrEmpty(commParameter) && (commParameter[0] == '<'))
                        {
                            // The message is found.  
                            int messageNameStop = commParameter.IndexOf(" ");
                            // The message name is found.  
                            string message = commParameter.Substring(1, messageNameStop - 1);
                            EnumOperandTypes opType = GlobalFunctions.GetOperandType(message);

                            if (opType == EnumOperandTypes.Timer || opType == EnumOperandTypes.Counter)
                            {
                                // The operand is the T or C D/L Area Allocation number.  
                                // This is a Message.  Convert the associated D/L Area Allocation.  
                                OperandStruct op = new OperandStruct();
                                op.AllocationNumber = message;

                                // The valid type for these embedded names is looked up with a
                                // fixed cursor key and index rather than this element's own cursor
                                // ID, using the element's data type and the name's operand type.
                                EnumOperandTypes validOperandType = config.GetValidTimerCounterType("1194", "1", rungElement.DataType, opType);

                                bool isConverted = ConvertOperand(op, validOperandType, symbolTable);

                                // The item is rebuilt from the leading '<', the converted name and
                                // the original text from the space onwards. Example: with the name
                                // converted to N, "<T0005 xyz" becomes "<" + N + " xyz".
                                string updatedData = commParameter[0].ToString() + op.AllocationNumber + commParameter.Substring(messageNameStop);
                                rungElement.SetCommunicationData(i, updatedData);

                                // A caller that passes operandsConverted as -1 gets the conversion
                                // without messages or counting, because the counter is never
                                // raised above -1.
                                if (isConverted && operandsConverted > -1)
                                {
                                    IError error = new Error();
                                    error.ProgramID = ProgramID;
                                    error.ProgramName = programName;
                                    error.SeverityType = Severity.INFORMATION;
                                    error.RungIndex = rungIndex;
                                    error.ErrorPositionOnRung = rungElement.GetStartPosition(NumberConstants.TERMINAL_1);
                                    error.ModuleType = Facility.APPLICATION_MODULE;
                                    error.RungElementID = rungElement.ID;

                                    string instructionName = rungElement.GetMnemonicSymbol() + rungElement.GetDataTypeSymbol();
                                    error.ErrorMessage = string.Format(xmlResourceManager.GetMLString("OPERAND_CONVERSION"), instructionName, rungElement.GetOperandPrompt(1), message, op.AllocationNumber);
                                    MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                                    operandsConverted += 1;
                                }
                            }
                        }
                    }
                    break;
            }

            // cursorID selects the configuration entry for this instruction; each operand's index
            // is mapped to the tag index used as the second key of GetValidTimerCounterType.
            int cursorID = GlobalFunctions.GetCursorIDFromCoilType(instructionNumber);
            int operandCount = rungElement.GetOperandList().Count;

            // Process operands
            for (int i = 0; i < operandCount; i ++)
            {
                OperandStruct op = rungElement.GetOperand(i);
                EnumOperandTypes opType = GlobalFunctions.GetOperandType(op.AllocationNumber);

                // Only operands whose allocation number parses as Timer or Counter are considered;
                // every other operand is left untouched.
                if (opType == EnumOperandTypes.Timer || opType == EnumOperandTypes.Counter)
                {
                    int rungElementIndex = GlobalFunctions.GetTagIndexFromOperandIndex(cursorID, op.Index, operandCount);

                    // Operands that have no tag index for this cursor are skipped.
                    if (rungElementIndex != NumberConstants.INVALID_INDEX)
                    {
                        // For these two cursor IDs the tag index moves up by one when the first
                        // operand's field type is S1, so the lookup uses the next configuration
                        // row.
                        if (cursorID == 1251 || cursorID == 1252)
                        {
                            if (rungElement.GetOperand(0).EnumOperandFieldType == EnumOperandFieldType.S1)
                            {
                                rungElementIndex++;
                            }
                        }
                        else if (cursorID == 1292 || cursorID == 1293)
                        {
                            if (GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(0)).Equals("1"))
                            {
                                rungElementIndex += 3;
                            }
                        }

                        EnumOperandTypes validOperandType =
                            config.GetValidTimerCounterType(cursorID.ToString(),
                            rungElementIndex.ToString(), rungElement.DataType, opType);

                        // Timers and Counters are replaced by their equivalent Circuit Table fields.                            
                        string oldOperand = op.AllocationNumber;
                        bool isConverted = ConvertOperand(op, validOperandType, symbolTable);

                        if (isConverted && operandsConverted > -1)
                        {
                            IError error = new Error();
                            error.ProgramID = ProgramID;
                            error.ProgramName = programName;
                            error.SeverityType = Severity.INFORMATION;
                            error.RungIndex = rungIndex;
                            error.ErrorPositionOnRung = rungElement.GetStartPosition(NumberConstants.TERMINAL_1);
                            error.ModuleType = Facility.APPLICATION_MODULE;
                            error.RungElementID = rungElement.ID;

                            string instructionName = rungElement.GetMnemonicSymbol() + rungElement.GetDataTypeSymbol();
                            error.ErrorMessage = string.Format(xmlResourceManager.GetMLString("OPERAND_CONVERSION"), instructionName, rungElement.GetOperandPrompt(i), oldOperand, op.AllocationNumber);
                            MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);

                            operandsConverted += 1;
                        }
                    }
                }
            }//end of operand process for
        }

        /// <summary>
        /// Maps a timer/counter operand to the circuit-table device of timerCounterType and returns
        /// true when it did so. TD and CD add the tag suffix "_C", TR and CA add "_P", and the
        /// plain Timer and Counter types or any other type return false with the operand unchanged.
        /// </summary>
        private bool ConvertOperand(OperandStruct operand, EnumOperandTypes timerCounterType, ISymbolTable symbolTable)
        {
            string symbolSuffix = string.Empty;

            switch (timerCounterType)
            {
                case EnumOperandTypes.Timer:
                case EnumOperandTypes.Counter:
                    return (false);
                case EnumOperandTypes.TD:
                case EnumOperandTypes.CD:
                    symbolSuffix = "_C";
                    break;
                case EnumOperandTypes.TR:
                case EnumOperandTypes.CA:
                    symbolSuffix = "_P";
                    break;
                default:
                    return false;
            }

            // When the operand has no symbol yet, a temporary symbol is built whose tag name
            // equals its allocation number; it is not added to the table.
            ISymbol symbol = symbolTable.GetSymbolFromAllocationNumber(operand.AllocationNumber);

            if (symbol == null)
            {
                symbol = new TagManager.Symbol(operand.AllocationNumber, string.Empty, operand.AllocationNumber, false);
            }

            //show the allocation number for new symbol tag name
            string newAlloc = GlobalFunctions.GetOperandTypePrefix(timerCounterType) + GlobalFunctions.GetAllocationNumberValue(symbol.GetAllocationNumber()).ToString();
            //change the format
            newAlloc = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(newAlloc);

            string newLabel = string.Empty;
            //show the allocation number for new symbol tag name if no user symbol exists.
            if (symbol.GetTagName().Equals(symbol.GetAllocationNumber()))
            {
                newLabel = newAlloc;
            }
            else
            {
                //add suffix
                newLabel = symbol.GetTagName() + symbolSuffix;
            }

            //get the equivalent circuit table var associated with the timer or counter. Add new symbol to the
            //project symbol table if it does not already contain this symbol.
            ISymbol newSymbol = symbolTable.GetSymbolFromAllocationNumber(newAlloc);

            // A symbol already present at the new allocation is reused with its existing label and
            // comment; only a missing one is created, carrying the old symbol's comment.
            if (newSymbol == null)
            {
                newSymbol = new TagManager.Symbol(newLabel, symbol.GetComment(), newAlloc, true);
                symbolTable.Add(newSymbol);
            }

            operand.AllocationNumber = newSymbol.GetAllocationNumber();

            // True is returned whether the target symbol was created or already existed.
            return true;
        }

        /// <summary>
        /// Checks every element of one rung against elements met earlier in the ladder and posts a
        /// message for each duplicate or limit problem. The rung is taken from the main program
        /// when programID is INVALID_ID, otherwise from the subroutine with that number. Programs
        /// whose ID is not greater than programID are scanned; those with a lower ID in full, and
        /// the rung's own program only up to rungIndex and, on that rung, only up to the element
        /// being checked.
        /// </summary>
        public void IsDuplicateOperand(string programName, int programID, int rungIndex, ISymbolTable symbolTable)
        {
            // Conversion of these instructions creates duplicate operands if the source operand instructions are contained
            // on the same rung.  Peform a validate during the conversion to provide information to the user.
            ILadder plcLadder = this;
            IRung rung;

            if (programID == NumberConstants.INVALID_ID)
            {
                rung = rungArray[rungIndex] as IRung;
            }
            else
            {
                rung = ((IProgram)GetSubroutine(programID)).GetRung(rungIndex) as IRung;
            }
                        
            int i;
            int j;
            int instanceCount;
            int count;
            IRung globalRung = null;
            IRungElement rElement = null;
            IRungElement globalRungElement = null;

            string errorMessage;

            for (int k = 0; k < rung.GetRungElementCount(); k++)
            {
                // count, checkMaxQuantity and maxQuantityOperand are reset per element so one
                // element's results do not carry into the next.
                count = 0;
                rElement = rung.GetRungElement(k);
                instanceCount = rElement.GetCoilType();
                bool checkMaxQuantity = false;
                string maxQuantityOperand = string.Empty;

                //based on the instance and we need to check and compare to the previous
                //instance to determine if we have found a duplicate.
                switch (instanceCount)
                {
                    case 1019:
                    case 1020:
                    case 1021:
                    case 1022:
                    case 1320:
                    case 1321:
                    case 1322:
                    case 1323:
                        //compare this rung element to all others and then check for this rung to see
                        //if there is a duplicate.
                        foreach (IProgram program in plcLadder.AllPrograms)
                        {
                            int currentProgramID = ((IProgramEditor)program).ID;
                            // Programs with a higher ID are skipped, so an element is compared
                            // only with elements that come before it in program order.
                            if (currentProgramID <= programID)
                            {
                                // In the rung's own program the scan stops at rungIndex; earlier
                                // programs are scanned to their last rung.
                                int lastRungIndex = rungIndex;
                                if (currentProgramID < programID)
                                {
                                    lastRungIndex = program.GetRungCount() - 1;
                                }

                                for (i = 0; i <= lastRungIndex; i++)
                                {
                                    globalRung = program.GetRung(i);

                                    // Commented rungs take no part in duplicate detection.
                                    if (globalRung != null && !globalRung.IsRungCommented())
                                    {
                                        for (j = 0; j < globalRung.GetRungElementCount(); j++)
                                        {
                                            globalRungElement = globalRung.GetRungElement(j);
                                            int globalCoilType = globalRungElement.GetCoilType();
                                            // Elements of the two coil-type ranges 1019 to 1022
                                            // and 1320 to 1323 count as one group, so any member
                                            // sharing operand 0 with this element is a duplicate.
                                            if ((globalCoilType >= 1019 && globalCoilType <= 1022) ||
                                                (globalCoilType >= 1320 && globalCoilType <= 1323))
                                            {
                                                //Verify that these 2 rung elemnts are not the ones we are comparing...
                                                if (HasSameOperand(rElement, globalRungElement, 0))
                                                {
                                                    //If the user has just modified this rung element, then we do not want
                                                    //to pick this up as a duplicate instance
                                                    if (!((currentProgramID == programID) && (rungIndex == i) && (rElement.GetStartPosition(NumberConstants.TERMINAL_1) == globalRungElement.GetStartPosition(NumberConstants.TERMINAL_1))))
                                                    {
                                                        errorMessage = xmlResourceManager.GetMLString("CONVERSION_ERROR_015");
                                                        MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(CreateRungElementError(programName, programID, rungIndex, rElement, errorMessage));
                                                        break;
                                                    }
                                                }
                                            }
                                            // Reaching the checked element itself ends the inner
                                            // scan, so only earlier elements are compared and a
                                            // duplicate pair is reported once, on the later
                                            // element.
                                            if ((rungIndex == i) && (j == k) && (programID == currentProgramID))
                                            {
                                                break;
                                            }
                                        }
                                        // j stops short of the element count only after a break,
                                        // so a reported duplicate or reaching the checked element
                                        // also ends the rung loop for this program.
                                        if (j != globalRung.GetRungElementCount())
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        break;

                    case 1023:
                    case 1033:
                    case 1034:
                        //compare this rung element to all others and then check for this rung to see
                        //if there is a duplicate.
                        foreach (IProgram program in plcLadder.AllPrograms)
                        {
                            int currentProgramID = ((IProgramEditor)program).ID;
                            if (currentProgramID <= programID)
                            {
                                int lastRungIndex = rungIndex;
                                if (currentProgramID < programID)
                                {
                                    lastRungIndex = program.GetRungCount() - 1;
                                }

                                for (i = 0; i <= lastRungIndex; i++)
                                {
                                    globalRung = program.GetRung(i);

                                    if (globalRung != null && !globalRung.IsRungCommented())
                                    {
                                        for (j = 0; j < globalRung.GetRungElementCount(); j++)
                                        {
                                            globalRungElement = globalRung.GetRungElement(j);
                                            int globalCoilType = globalRungElement.GetCoilType();
                                            // This group is compared both with its own coil types
                                            // and with the 1324 to 1326 group.
                                            if (globalCoilType == 1023 || globalCoilType == 1033 || globalCoilType == 1034 ||
                                                globalCoilType == 1324 || globalCoilType == 1325 || globalCoilType == 1326)
                                            {
                                                if (HasSameOperand(rElement, globalRungElement, 0) &&
                                                    !((currentProgramID == programID) && (rungIndex == i) && (rElement.GetStartPosition(NumberConstants.TERMINAL_1) == globalRungElement.GetStartPosition(NumberConstants.TERMINAL_1))))
                                                {
                                                    errorMessage = xmlResourceManager.GetMLString("CONVERSION_ERROR_015");
                                                    MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(CreateRungElementError(programName, programID, rungIndex, rElement, errorMessage));
                                                    break;
                                                }

                                                // Against a 1324 to 1326 element, this element is
                                                // also a duplicate when its operand value is one
                                                // more than that element's. Example: the earlier
                                                // element uses value 10 and this one 11, so this one
                                                // is reported.
                                                if (globalCoilType == 1324 || globalCoilType == 1325 || globalCoilType == 1326)
                                                {
                                                    string currentOperand = GlobalFunctions.GetAllocationNumberFromOperand(rElement.GetOperand(0));
                                                    if (!string.IsNullOrEmpty(currentOperand))
                                                    {
                                                        int operandValue = GlobalFunctions.GetAllocationNumberValue(currentOperand);
                                                        int gloablValue = GlobalFunctions.GetAllocationNumberValue(globalRungElement.GetOperand(0).AllocationNumber) + 1;
                                                        if (operandValue == gloablValue)
                                                        {
                                                            errorMessage = xmlResourceManager.GetMLString("CONVERSION_ERROR_015");
                                                            MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(CreateRungElementError(programName, programID, rungIndex, rElement, errorMessage));
                                                            break;
                                                        }
                                                    }
                                                }
                                            }

                                            if ((rungIndex == i) && (j == k) && (programID == currentProgramID))
                                            {
                                                break;
                                            }
                                        }
                                        if (j != globalRung.GetRungElementCount())
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        break;

                    case 1324:
                    case 1325:
                    case 1326:
                        // compare this rung element to all others and then check for this rung to see
                        // if there is a duplicate.
                        foreach (IProgram program in plcLadder.AllPrograms)
                        {
                            int currentProgramID = ((IProgramEditor)program).ID;
                            if (currentProgramID <= programID)
                            {
                                int lastRungIndex = rungIndex;
                                if (currentProgramID < programID)
                                {
                                    lastRungIndex = program.GetRungCount() - 1;
                                }

                                for (i = 0; i <= lastRungIndex; i++)
                                {
                                    globalRung = program.GetRung(i);

                                    if (globalRung != null && !globalRung.IsRungCommented())
                                    {
                                        for (j = 0; j < globalRung.GetRungElementCount(); j++)
                                        {
                                            globalRungElement = globalRung.GetRungElement(j);
                                            int globalCoilType = globalRungElement.GetCoilType();
                                            // Elements of the 1324 to 1326 group are compared with
                                            // the same set of coil types as the case above, from
                                            // the other side.
                                            if (globalCoilType == 1023 || globalCoilType == 1033 || globalCoilType == 1034 ||
                                                globalCoilType == 1324 || globalCoilType == 1325 || globalCoilType == 1326)
                                            {
                                                if (HasSameOperand(rElement, globalRungElement, 0) &&
                                                    !((rungIndex == i) && (rElement.GetStartPosition(NumberConstants.TERMINAL_1) == globalRungElement.GetStartPosition(NumberConstants.TERMINAL_1))))
                                                {
                                                    errorMessage = xmlResourceManager.GetMLString("CONVERSION_ERROR_015");
                                                    MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(CreateRungElementError(programName, programID, rungIndex, rElement, errorMessage));
                                                    break;
                                                }

                                                // Against a 1023, 1033 or 1034 element, this element
                                                // is reported when its own value plus one equals
                                                // that element's value. Example: this element at 9
                                                // and the other at 10.
                                                if (globalCoilType == 1023 || globalCoilType == 1033 || globalCoilType == 1034)
                                                {
                                                    string currentOperand = GlobalFunctions.GetAllocationNumberFromOperand(rElement.GetOperand(0));
                                                    if (!string.IsNullOrEmpty(currentOperand))
                                                    {
                                                        int operandValue = GlobalFunctions.GetAllocationNumberValue(currentOperand) + 1;
                                                        int gloablValue = GlobalFunctions.GetAllocationNumberValue(globalRungElement.GetOperand(0).AllocationNumber);
                                                        if (operandValue == gloablValue)
                                                        {
                                                            if (!((currentProgramID == programID) && (rungIndex == i) && (rElement.GetStartPosition(NumberConstants.TERMINAL_1) == globalRungElement.GetStartPosition(NumberConstants.TERMINAL_1))))
                                                            {
                                                                errorMessage = xmlResourceManager.GetMLString("CONVERSION_ERROR_015");
                                                                MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(CreateRungElementError(programName, programID, rungIndex, rElement, errorMessage));
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                                // Two elements of this group clash when their value
                                                // pairs overlap: current or current+1 against global
                                                // or global+1. Example: for current 10, global
                                                // values 9, 10 and 11 are reported, while 8 and 12
                                                // are not.
                                                if (globalCoilType == 1324 || globalCoilType == 1325 || globalCoilType == 1326)
                                                {
                                                    string currentOperand = GlobalFunctions.GetAllocationNumberFromOperand(rElement.GetOperand(0));
                                                    if (!string.IsNullOrEmpty(currentOperand))
                                                    {
                                                        int currentValue = GlobalFunctions.GetAllocationNumberValue(currentOperand);
                                                        int currentValue1 = GlobalFunctions.GetAllocationNumberValue(currentOperand) + 1;

                                                        string globalOperand = globalRungElement.GetOperand(0).AllocationNumber;
                                                        int globalValue = GlobalFunctions.GetAllocationNumberValue(globalOperand);
                                                        int globalValue1 = GlobalFunctions.GetAllocationNumberValue(globalOperand) + 1;

                                                        // currentValue1 equal to globalValue1 is not tested
                                                        // separately because it implies currentValue equals
                                                        // globalValue.
                                                        if (currentValue1 == globalValue || currentValue == globalValue || currentValue == globalValue1)
                                                        {
                                                            if (!((currentProgramID == programID) && (rungIndex == i) && (rElement.GetStartPosition(NumberConstants.TERMINAL_1) == globalRungElement.GetStartPosition(NumberConstants.TERMINAL_1))))
                                                            {
                                                                errorMessage = xmlResourceManager.GetMLString("CONVERSION_ERROR_015");
                                                                MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(CreateRungElementError(programName, programID, rungIndex, rElement, errorMessage));
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            if ((currentProgramID == programID) && (rungIndex == i) && (j == k))
                                            {
                                                break;
                                            }
                                        }
                                        if (j != globalRung.GetRungElementCount())
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        break;

                    case 1003:
                    case 1004:
                        //compare this rung element to all others and then check for this rung to see
                        //if there is a duplicate.
                        foreach (IProgram program in plcLadder.AllPrograms)
                        {
                            int currentProgramID = ((IProgramEditor)program).ID;
                            if (currentProgramID <= programID)
                            {
                                int lastRungIndex = rungIndex;
                                if (currentProgramID < programID)
                                {
                                    lastRungIndex = program.GetRungCount() - 1;
                                }

                                for (i = 0; i <= lastRungIndex; i++)
                                {
                                    globalRung = program.GetRung(i);

                                    if (globalRung != null && !globalRung.IsRungCommented())
                                    {
                                        for (j = 0; j < globalRung.GetRungElementCount(); j++)
                                        {
                                            globalRungElement = globalRung.GetRungElement(j);
                                            int globalCoilType = globalRungElement.GetCoilType();
                                            // Only coil types 1003 and 1004 are compared with each
                                            // other here.
                                            if (globalCoilType == 1003 || globalCoilType == 1004)
                                            {
                                                if (HasSameOperand(rElement, globalRungElement, 0))
                                                {
                                                    if (!((currentProgramID == programID) && (rungIndex == i) && (rElement.GetStartPosition(NumberConstants.TERMINAL_1) == globalRungElement.GetStartPosition(NumberConstants.TERMINAL_1))))
                                                    {
                                                        string operand = GlobalFunctions.GetAllocationNumberFromOperand(rElement.GetOperand(0));
                                                        IError error;
                                                        // The message and help ID depend on whether the
                                                        // shared operand is a shift register; the severity
                                                        // is set explicitly because CreateRungElementError
                                                        // sets none.
                                                        if (GlobalFunctions.GetOperandType(operand) == EnumOperandTypes.ShiftRegister)
                                                        {
                                                            error = CreateRungElementError(programName, programID, rungIndex, rElement, xmlResourceManager.GetMLString("CONVERSION_ERROR_016"));
                                                            error.ErrorHelpId = 44;
                                                        }
                                                        else
                                                        {
                                                            error = CreateRungElementError(programName, programID, rungIndex, rElement, xmlResourceManager.GetMLString("CONVERSION_ERROR_017"));
                                                            error.ErrorHelpId = 45;
                                                        }
                                                        error.SeverityType = Severity.WARNING;
                                                        MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                                                        break;
                                                    }
                                                }
                                            }
                                            if ((rungIndex == i) && (j == k) && (programID == currentProgramID))
                                            {
                                                break;
                                            }
                                        }
                                        if (j != globalRung.GetRungElementCount())
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        break;

                    case 1012:
                    case 1013:
                    case 1261:
                        //count number of instance of this rung element to see if it has been duplicated
                        foreach (IProgram program in plcLadder.AllPrograms)
                        {
                            int currentProgramID = ((IProgramEditor)program).ID;
                            if (currentProgramID <= programID)
                            {
                                int lastRungIndex = rungIndex;
                                if (currentProgramID < programID)
                                {
                                    lastRungIndex = program.GetRungCount() - 1;
                                }

                                for (i = 0; i <= lastRungIndex; i++)
                                {
                                    globalRung = program.GetRung(i);

                                    if (globalRung != null && !globalRung.IsRungCommented())
                                    {
                                        // This case counts instances instead of comparing
                                        // operands; because the scan stops right after the checked
                                        // element, count includes the element itself.
                                        for (j = 0; j < globalRung.GetRungElementCount(); j++)
                                        {
                                            globalRungElement = globalRung.GetRungElement(j);
                                            int globalCoilType = globalRungElement.GetCoilType();
                                            // Types 1012, 1013 and 1261 are counted together,
                                            // whatever their operands.
                                            if (globalCoilType == 1012 || globalCoilType == 1013 || globalCoilType == 1261)
                                            {
                                                count++;
                                            }

                                            if ((currentProgramID == programID) && (rungIndex == i) && (j == k))
                                            {
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        //now check that we do not exceed the maximum number of instructions
                        //set error message in output pane if found...
                        {
                            string operand = string.Empty;
                            int maxQuantity = 0;
                            ConfigurationManagement.ConfigurationManager config = ConfigurationManagement.ConfigurationManager.Instance;

                            // 1261 is checked against the limit configured for 1012, the other two
                            // against their own limits. Example: a limit of 4 passes the fourth
                            // instance and reports the fifth, where count becomes 5.
                            if (instanceCount == 1261)
                            {
                                maxQuantity = config.GetMaxQuantity(1012);
                            }
                            else
                            {
                                maxQuantity = config.GetMaxQuantity(instanceCount);
                            }

                            operand = xmlResourceManager.GetMLString("CONVERSION_ERROR_018");
                            if (maxQuantity < count)
                            {
                                MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(CreateRungElementError(programName, programID, rungIndex, rElement, operand));
                            }
                        }
                        break;

                    case 1090:
                    case 1091:
                    case 1355:
                    case 1356:
                        //search all rungs of the programs
                        foreach (IProgram program in plcLadder.AllPrograms)
                        {
                            int currentProgramID = ((IProgramEditor)program).ID;
                            if (currentProgramID <= programID)
                            {
                                // Here the whole of every scanned program is searched, including
                                // rungs after rungIndex in the rung's own program, so a duplicate
                                // is reported from either of the two elements.
                                int lastRungIndex = program.GetRungCount() - 1;

                                for (i = 0; i <= lastRungIndex; i++)
                                {
                                    globalRung = program.GetRung(i);

                                    if (globalRung != null && !globalRung.IsRungCommented())
                                    {
                                        for (j = 0; j < globalRung.GetRungElementCount(); j++)
                                        {
                                            globalRungElement = globalRung.GetRungElement(j);
                                            int globalCoilType = globalRungElement.GetCoilType();
                                            // The four coil types share one group, and operand 3
                                            // is compared by its raw allocation number; elements
                                            // with an empty operand 3 never match.
                                            if ((globalCoilType == 1090 || globalCoilType == 1091 || globalCoilType == 1355 || globalCoilType == 1356) &&
                                                (!string.IsNullOrEmpty(rElement.GetOperand(3).AllocationNumber)) &&
                                                (!string.IsNullOrEmpty(globalRungElement.GetOperand(3).AllocationNumber)) &&
                                                (rElement.GetOperand(3).AllocationNumber == globalRungElement.GetOperand(3).AllocationNumber))
                                            {
                                                if (!((currentProgramID == programID) && (rungIndex == i) && (rElement.GetStartPosition(NumberConstants.TERMINAL_1) == globalRungElement.GetStartPosition(NumberConstants.TERMINAL_1))))
                                                {
                                                    errorMessage = xmlResourceManager.GetMLString("CONVERSION_ERROR_019");
                                                    IError error = CreateRungElementError(programName, programID, rungIndex, rElement, errorMessage);
                                                    error.ErrorHelpId = 808;
                                                    MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                                                    break;
                                                }
                                            }
                                            // This break only ends the scan of the current rung;
                                            // later rungs of the same program are still scanned in
                                            // this case.
                                            if ((programID == currentProgramID) && (rungIndex == i) && (j == k))
                                            {
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        break;

                    case 1078:
                    case 1079:
                    case 1121:
                    case 1137:
                    case 1260:
                    case 1310:
                    case 1359:
                    case 1360:
                    case 1268:
                    case 1269:
                    case 1270:
                    case 1287:
                    case 1340:
                    case 1363:
                    case 1459:
                        // These types are checked against a per-operand limit after the switch,
                        // counting only elements whose first operand matches this one.
                        checkMaxQuantity = true;
                        maxQuantityOperand = GlobalFunctions.GetAllocationNumberFromOperand(rElement.GetOperand(0));
                        break;

                    case 1361:
                    case 1362:
                        // These two types are limited by count alone, because maxQuantityOperand
                        // stays empty and ValidateCoilForMaxQuantity then counts every element of
                        // the type.
                        checkMaxQuantity = true;
                        break;

                    case 1132:
                        foreach (IProgram program in plcLadder.AllPrograms)
                        {
                            int currentProgramID = ((IProgramEditor)program).ID;
                            if (currentProgramID <= programID)
                            {
                                int lastRungIndex = rungIndex;
                                if (currentProgramID < programID)
                                {
                                    lastRungIndex = program.GetRungCount() - 1;
                                }

                                for (i = 0; i <= lastRungIndex; i++)
                                {
                                    globalRung = program.GetRung(i);

                                    if (globalRung != null && !globalRung.IsRungCommented())
                                    {
                                        for (j = 0; j < globalRung.GetRungElementCount(); j++)
                                        {
                                            globalRungElement = globalRung.GetRungElement(j);
                                            // Only 1132 elements are compared with each other, by
                                            // operand 0, and the message uses
                                            // IDS_UserSyntaxError_104 with no help entry.
                                            if (globalRungElement.GetCoilType() == 1132 && HasSameOperand(rElement, globalRungElement, 0))
                                            {
                                                if (!((currentProgramID == programID) && (rungIndex == i) && (rElement.GetStartPosition(NumberConstants.TERMINAL_1) == globalRungElement.GetStartPosition(NumberConstants.TERMINAL_1))))
                                                {
                                                    errorMessage = xmlResourceManager.GetMLString("IDS_UserSyntaxError_104");
                                                    IError error = CreateRungElementError(programName, programID, rungIndex, rElement, errorMessage);
                                                    error.ErrorHelpId = -1;
                                                    MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                                                    break;
                                                }
                                            }
                                            if ((currentProgramID == programID) && (rungIndex == i) && (j == k))
                                            {
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        break;

                    case 1351:
                    case 1352:
                        //search all rungs of the programs
                        foreach (IProgram program in plcLadder.AllPrograms)
                        {
                            int currentProgramID = ((IProgramEditor)program).ID;
                            if (currentProgramID <= programID)
                            {
                                // Like 1090 to 1356 above, the whole program is searched rather
                                // than stopping at rungIndex.
                                int lastRungIndex = program.GetRungCount() - 1;

                                for (i = 0; i <= lastRungIndex; i++)
                                {
                                    globalRung = program.GetRung(i);
                                    if (globalRung != null && !globalRung.IsRungCommented())
                                    {
                                        for (j = 0; j < globalRung.GetRungElementCount(); j++)
                                        {
                                            globalRungElement = globalRung.GetRungElement(j);
                                            // Elements match only when their coil type equals this
                                            // element's exactly, so 1351 is never compared with
                                            // 1352.
                                            if ((globalRungElement.GetCoilType() == instanceCount) &&
                                                 (!string.IsNullOrEmpty(rElement.GetOperand(3).AllocationNumber)) &&
                                                 (!string.IsNullOrEmpty(globalRungElement.GetOperand(3).AllocationNumber)) &&
                                                 (rElement.GetOperand(3).AllocationNumber == globalRungElement.GetOperand(3).AllocationNumber))
                                            {
                                                // The self-test here compares start positions at
                                                // terminal 3, not TERMINAL_1 as in the other cases.
                                                if (!((currentProgramID == programID) && (rungIndex == i) && (rElement.GetStartPosition(3) == globalRungElement.GetStartPosition(3))))
                                                {
                                                    string instructionName = rElement.GetMnemonicSymbol() + rElement.GetDataTypeSymbol();
                                                    string text = string.Format(xmlResourceManager.GetMLString("ERROR_ON_D2_DUPLICATED"), instructionName);
                                                    IError error = CreateRungElementError(programName, programID, rungIndex, rElement, text);
                                                    // This case posts an ERROR-severity message, unlike
                                                    // the warning-level messages of the other duplicate
                                                    // checks.
                                                    error.SeverityType = Severity.ERROR;
                                                    error.ErrorHelpId = -1;
                                                    MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                                                    break;
                                                }
                                            }

                                            if ((rungIndex == i) && (j == k) && (programID == currentProgramID))
                                            {
                                                break;
                                            }
                                        }
                                        if (j != globalRung.GetRungElementCount())
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        break;

                    case 1366:
                        foreach (IProgram program in plcLadder.AllPrograms)
                        {
                            int currentProgramID = ((IProgramEditor)program).ID;
                            if (currentProgramID <= programID)
                            {
                                int lastRungIndex = rungIndex;
                                if (currentProgramID < programID)
                                {
                                    lastRungIndex = program.GetRungCount() - 1;
                                }

                                for (i = 0; i <= lastRungIndex; i++)
                                {
                                    globalRung = program.GetRung(i);

                                    if (globalRung != null && !globalRung.IsRungCommented())
                                    {
                                        for (j = 0; j < globalRung.GetRungElementCount(); j++)
                                        {
                                            globalRungElement = globalRung.GetRungElement(j);
                                            // 1366 elements are compared by operand 1 instead of
                                            // operand 0.
                                            if (globalRungElement.GetCoilType() == 1366 && HasSameOperand(rElement, globalRungElement, 1))
                                            {
                                                if (!((currentProgramID == programID) && (rungIndex == i) && (rElement.GetStartPosition(NumberConstants.TERMINAL_1) == globalRungElement.GetStartPosition(NumberConstants.TERMINAL_1))))
                                                {
                                                    string instructionName = rElement.GetMnemonicSymbol() + rElement.GetDataTypeSymbol();
                                                    string text = string.Format(xmlResourceManager.GetMLString("ERROR_PRIORITY_DUPLICATED"), instructionName);
                                                    IError error = CreateRungElementError(programName, programID, rungIndex, rElement, text);
                                                    error.ErrorHelpId = -1;
                                                    MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                                                    break;
                                                }
                                            }
                                            if ((currentProgramID == programID) && (rungIndex == i) && (j == k))
                                            {
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        break;

                    default:
                        break;
                }//end of switch

                // A configured limit of zero or less skips the check. An element fails only when
                // its position among matching instances is above the limit.
                if (checkMaxQuantity)
                {
                    int maximumNumberOfInstance = ConfigurationManagement.ConfigurationManager.Instance.GetMaxQuantity(instanceCount);
                    if (maximumNumberOfInstance > 0 && !ValidateCoilForMaxQuantity(rElement, maxQuantityOperand, maximumNumberOfInstance, symbolTable))
                    {
                        string errorMessage2 = string.Empty;
                        string instructionName = string.Empty;

                        // With a per-operand limit the message names the mnemonic followed by the
                        // operand, otherwise the mnemonic alone.
                        if (maxQuantityOperand.Equals(string.Empty))
                        {
                            instructionName = rElement.GetMnemonicSymbol();
                        }
                        else
                        {
                            instructionName = rElement.GetMnemonicSymbol() + maxQuantityOperand;
                        }

                        // A limit of 1 uses a text filled by string.Format; other limits use a
                        // text whose "%s" and "%d" markers are replaced. Example: mnemonic "X",
                        // operand "1", limit 2 gives "X1" and "2" in the text.
                        if (maximumNumberOfInstance == 1)
                        {
                            errorMessage2 = xmlResourceManager.GetMLString("IDS_INSTRUCTION_LIMIT_EXCEEDED_1");
                            errorMessage2 = string.Format(errorMessage2, instructionName);
                        }
                        else
                        {
                            errorMessage2 = xmlResourceManager.GetMLString("IDS_INSTRUCTION_LIMIT_EXCEEDED");
                            errorMessage2 = errorMessage2.Replace("%s", instructionName);
                            errorMessage2 = errorMessage2.Replace("%d", maximumNumberOfInstance.ToString());
                        }

                        IError error = CreateRungElementError(programName, programID, rungIndex, rElement, errorMessage2);
                        // The position is replaced with rElement.StartPosition after
                        // CreateRungElementError stored the TERMINAL_1 position.
                        error.ErrorPositionOnRung = rElement.StartPosition;
                        MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                    }
                }
            }//end of check for duplicates
        }

        /// <summary>
        /// Checks whether both rung elements use the same, non-empty operand at the given index.
        /// </summary>
        private static bool HasSameOperand(IRungElement rungElement, IRungElement otherRungElement, int operandIndex)
        {
            // An empty operand on the first element never matches, so elements whose operand is
            // not yet set are not taken as duplicates.
            string operand = GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(operandIndex));
            return !string.IsNullOrEmpty(operand) &&
                   operand == GlobalFunctions.GetAllocationNumberFromOperand(otherRungElement.GetOperand(operandIndex));
        }

        /// <summary>
        /// Creates an error entry for the specified rung element.
        /// </summary>
        private static IError CreateRungElementError(string programName, int programID, int rungIndex, IRungElement rungElement, string errorMessage)
        {
            // No severity or module type is set here; callers that need them set them on the
            // returned error.
            IError error = new Error();
            error.ProgramID = programID;
            error.ProgramName = programName;
            error.RungIndex = rungIndex;
            error.ErrorPositionOnRung = rungElement.GetStartPosition(NumberConstants.TERMINAL_1);
            error.ErrorMessage = errorMessage;
            error.RungElementID = rungElement.ID;
            return error;
        }

        // calculate MQ4A sys ver. to apply the correct firmware version to MQ4A.
        public ushort CalculateSystemVersionForFC4A(ILadder ladder, EnumPLCTypes plcType)
        {
            // default
            ushort systemVersion = 100;

            // Search all rungs.
            for (int i = 0; i < ((IProgram)ladder).GetRungCount(); i++)
            {
                // Only the rungs of the ladder passed in are read through its IProgram view, which
                // are the main program's rungs; commented rungs are skipped.
                IRung rung = ((IProgram)ladder).GetRung(i);
                if (rung.IsRungCommented())
                {
                    continue;
                }

                // Rung Elements
                for (int elementindex = 0; elementindex < rung.GetRungElementCount(); elementindex++)
                {
                    IRungElement rungElement = rung.GetRungElement(elementindex);

                    // 65535 -> 100 -> 201
                    if (systemVersion < 201)
                    {
                        // check ASI (ASC0000-ASC9999,ASI0000-ASI9999)
                        systemVersion = UpdateFC4ASysVerForAsiOperands(rungElement, systemVersion);
                    }

                    // check commnad code
                    switch (rungElement.GetCoilType())
                    {
                        // AS2D/SAVE, MSG
                        case 1090:
                        case 1091:
                            // 65535 -> 100 -> 101
                            systemVersion = UpdateFC4ASysVerForModbusBCC(rungElement, systemVersion, plcType);
                            break;
                        // INS/DEL, SJMP
                        case 1134:
                        case 1135:
                        case 1136:
                            // 65535 -> 100 -> 101 -> 204
                            systemVersion = UpdateFC4ASysVerForXYFS(rungElement, systemVersion, plcType);
                            break;
                        // MOVA
                        case 1288:
                        case 1289:
                            // 65535 -> 100 -> 210 -> 202 -> 203 -> 204
                            systemVersion = UpdateFC4ASysVerForMOVA(systemVersion, plcType);
                            break;
                        // PULS/STEP
                        case 1292:
                        case 1293:
                            // 65535 -> 100 -> 202
                            systemVersion = UpdateFC4ASysVerForPULSST(rungElement, systemVersion, plcType);
                            break;
                        // PID/STEP
                        case 1295:
                            // 65535 -> 100 -> 201 -> 202
                            systemVersion = UpdateFC4ASysVerForPIDST(rungElement, systemVersion, plcType);
                            break;
                    }
                }
            }

            // Passcode
            if (systemVersion < 210)
            {
                // Get a passcode setting of a MPU/CPU module
                systemVersion = UpdateFC4ASysVerForProhibitUserProgram(systemVersion);
                // Get a Memory cartridge download setting of a MPU/CPU module
                systemVersion = UpdateFC4ASysVerForMemoryCartridgeDownload(systemVersion);
            }

            return systemVersion;
        }

        // FC4A sys ver for PIDST
        private ushort UpdateFC4ASysVerForPIDST(IRungElement rungElement, ushort systemVersion, EnumPLCTypes plcType)
        {
            // check P
            if (Convert.ToInt32(rungElement.GetCommunicationData(7)) == 200)
            {
                // Communication data item 7 is parsed with Convert.ToInt32 and only the value 200
                // raises the version. Mq4 and Mq4a need at least 202, EasyBrick and MicroSmart at
                // least 201, and other PLC types are unchanged.
                switch (plcType)
                {
                    // MicroSmart
                    case EnumPLCTypes.Mq4:
                    case EnumPLCTypes.Mq4a:
                        // 65535 -> 100 -> 202
                        if (systemVersion < 202)
                        {
                            systemVersion = 202;
                        }
                        break;
                    // MicroSmart+SmartAXIS Lite, EasySocket
                    case EnumPLCTypes.EasyBrick:
                    case EnumPLCTypes.MicroSmart:
                        // 65535 -> 100 -> 201 -> 202
                        if (systemVersion < 201)
                        {
                            systemVersion = 201;
                        }
                        break;
                }
            }

            return systemVersion;
        }

        // FC4A sys ver for PULSST
        private ushort UpdateFC4ASysVerForPULSST(IRungElement rungElement, ushort systemVersion, EnumPLCTypes plcType)
        {
            // check L
            if(Convert.ToInt32(rungElement.GetCommunicationData(0)) == 3)
            {
                // MicroSmart+SmartAXIS Lite, EasySocket
                switch (plcType)
                {
                    // Raised only when communication data item 0 parses as 3, and only for
                    // EasyBrick and MicroSmart, to at least 202; Mq4 and Mq4a are not changed
                    // here.
                    case EnumPLCTypes.EasyBrick:
                    case EnumPLCTypes.MicroSmart:
                        // 65535 -> 100 -> 202
                        if (systemVersion < 202)
                        {
                            systemVersion = 202;
                        }
                        break;
                }
            }

            return systemVersion;
        }

        // FC4A sys ver for MOVA
        private ushort UpdateFC4ASysVerForMOVA(ushort systemVersion, EnumPLCTypes plcType)
        {
            // check MOVA existence
            switch (plcType)
            {
                // MicroSmart
                case EnumPLCTypes.Mq4:
                // No element data is read: any instruction routed here raises Mq4 and Mq4a to at
                // least 204 and EasyBrick and MicroSmart to at least 203.
                case EnumPLCTypes.Mq4a:
                    // 65535 -> 100 -> 210 -> 202 -> 203 -> 204
                    if (systemVersion < 204)
                    {
                        systemVersion = 204;
                    }
                    break;
                // MicroSmart+SmartAXIS Lite, EasySocket
                case EnumPLCTypes.EasyBrick:
                case EnumPLCTypes.MicroSmart:
                    // 65535 -> 100 -> 210 -> 202 -> 203
                    if (systemVersion < 203)
                    {
                        systemVersion = 203;
                    }
                    break;
            }

            return systemVersion;
        }

        // FC4A sys ver for XYFS
        private ushort UpdateFC4ASysVerForXYFS(IRungElement rungElement, ushort systemVersion, EnumPLCTypes plcType)
        {
            // check XYFS
            if (rungElement.DataType == 0)
            {
                // Only elements with DataType 0 raise the version; Mq4 and Mq4a go to at least
                // 204, EasyBrick and MicroSmart to at least 203.
                switch (plcType)
                {
                    // MicroSmart
                    case EnumPLCTypes.Mq4:
                    case EnumPLCTypes.Mq4a:
                        // 65535 -> 100 -> 101 -> 204
                        if (systemVersion < 204)
                        {
                            systemVersion = 204;
                        }
                        break;
                    // EasySocket
                    case EnumPLCTypes.EasyBrick:
                        // 65535 -> 100 -> 204
                        if (systemVersion < 203)
                        {
                            systemVersion = 203;
                        }
                        break;
                    case EnumPLCTypes.MicroSmart:
                        // 65535 -> 100 -> 101 -> 204
                        if (systemVersion < 203)
                        {
                            systemVersion = 203;
                        }
                        break;
                }
            }

            return systemVersion;
        }

        // FC4A sys ver for Modbus BCC
        private ushort UpdateFC4ASysVerForModbusBCC(IRungElement rungElement, ushort systemVersion, EnumPLCTypes plcType)
        {
            // Each communication data item is classified by its first character: '<' introduces a
            // device name and '[' a bracketed setting; items starting with anything else are
            // ignored.
            const char charM = 'M', charC = 'C';

            // check each element
            for (int elementindex = 0; elementindex < rungElement.GetCommunicationDataItemsInContainer(); elementindex++)
            {
                string comdata = rungElement.GetCommunicationData(elementindex);

                switch (comdata[0])
                {
                    // check operand
                    case '<':
                        // Only the five characters after '<' are taken as the operand.
                        MonitorOperand parameter = new MonitorOperand(comdata.Substring(1, 5));

                        // check if operand D4300-D4999 or R09A0-R09FF exist
                        if (GetOperandType(parameter) == EnumOperandTypes.D2)
                        {
                            // 65535 -> 100 -> 201
                            if (systemVersion < 201)
                            {
                                systemVersion = 201;
                            }
                        }

                        break;
                    // check BCC
                    case '[':
                        if (comdata.Length > 5)
                        {                            
                            // The setting counts only when its sixth character (index 5) is 'M' or
                            // 'C'; then Mq5, Mq4 and Mq4a need at least 204, EasyBrick and
                            // MicroSmart at least 202.
                            if (comdata[5] == charM || comdata[5] == charC)
                            {
                                // BCC checking
                                switch (plcType)
                                {
                                    // FC5A, MicroSmart
                                    case EnumPLCTypes.Mq5:
                                    case EnumPLCTypes.Mq4:
                                    case EnumPLCTypes.Mq4a:
                                        if (systemVersion < 204)
                                        {
                                            systemVersion = 204;
                                        }
                                        break;
                                    // MicroSmart+SmartAXIS Lite, EasySocket
                                    case EnumPLCTypes.EasyBrick:
                                    case EnumPLCTypes.MicroSmart:
                                        // 65535 -> 100 -> 202
                                        if (systemVersion < 202)
                                        {
                                            systemVersion = 202;
                                        }
                                        break;
                                }
                            }
                        }
                        break;
                }
            }

            return systemVersion;
        }

        // FC4A sys ver for ASI
        private ushort UpdateFC4ASysVerForAsiOperands(IRungElement rungElement, ushort systemVersion)
        {
            // ASI (ASC00000-A3SC9999)
            int noOfOperands = rungElement.GetNoOfOperands();
            // Only operands whose field type is S are inspected; the caller runs this only while
            // the version is below 201, so setting 201 directly never lowers it.
            for (int nOperandIndex = 0; nOperandIndex < noOfOperands; nOperandIndex++)
            {
                // ASCI (S)
                if (rungElement.GetOperandFieldType(nOperandIndex) == EnumOperandFieldType.S)
                {
                    MonitorOperand monitorOperand = new MonitorOperand(rungElement.GetOperand(nOperandIndex).AllocationNumber);
                    EnumOperandTypes operandtype = GetOperandType(monitorOperand);

                    // ASI (ASCI0000-A3CS9999) -> ASCI (D4300-D4999, R09A0-R09FF)
                    if (operandtype == EnumOperandTypes.SD2 || operandtype == EnumOperandTypes.D2)
                    {
                        systemVersion = 201;
                    }
                }
            }

            return systemVersion;
        }

        // FC4A sys ver for Passcode existence
        private ushort UpdateFC4ASysVerForProhibitUserProgram(ushort systemVersion)
        {
            // Programming disabled by the passcode
            if (GetPlc().GetFunctionAreaSettings().GetFunctionAreaByteArray()[88] == 64)
            {
                // Decided by a single byte of the function area settings; the caller runs this
                // only while the version is below 210.
                systemVersion = 210;
            }

            return systemVersion;
        }

        // FC4A sys ver for Memory cartridge download setting
        private ushort UpdateFC4ASysVerForMemoryCartridgeDownload(ushort systemVersion)
        {
            // Memory cartridge download
            if (GetPlc().GetFunctionAreaSettings().GetFunctionAreaByteArray()[88] == 128)
            {
                // Reads the same byte as the passcode check but looks for a different value, and
                // also only runs while the version is below 210.
                systemVersion = 210;
            }

            return systemVersion;
        }

        /// <summary>
        /// Refines the operand type from GlobalFunctions.GetOperandType by address: SD4 at 1300 or
        /// more becomes SD2 and D4 at 1700 or more becomes D2. Example: D4 with allocation 1800
        /// gives D2, while 1699 stays D4; other types pass through.
        /// </summary>
        private EnumOperandTypes GetOperandType(MonitorOperand monitorOperand)
        {
            EnumOperandTypes operandtype = GlobalFunctions.GetOperandType(monitorOperand.OperandString);
            switch (operandtype)
            {
                // DataRegister
                case EnumOperandTypes.SD4:
                    if(monitorOperand.AllocationNumber >= 1300)
                    {
                        return EnumOperandTypes.SD2;
                    }
                    break;
                // DataRegister
                case EnumOperandTypes.D4:
                    if (monitorOperand.AllocationNumber >= 1700)
                    {
                        return EnumOperandTypes.D2;
                    }
                    break;
            }

            return operandtype;
        }

        /// <summary>
        /// Counts elements of the same coil type in uncommented rungs across AllRungs and records
        /// which position this element holds among them. With a non-empty operand only elements
        /// whose first operand equals it are counted.
        /// </summary>
        private bool ValidateCoilForMaxQuantity(IRungElement rungElement, string operand, int maxQuantity, ISymbolTable symbolTable)
        {
            int quantity = 0;
            int instance = 0;
            int coilType = rungElement.GetCoilType();
            int count = 0;

            foreach (IRung rung in ((ILadder)this).AllRungs)
            {
                if (!rung.IsRungCommented())
                {
                    count = rung.GetRungElementCount();

                    for (int j = 0; j < count; j++)
                    {
                        IRungElement rElement = rung.GetRungElement(j);
                        if (rElement.GetCoilType() == coilType)
                        {
                            if (operand.Equals(string.Empty))
                            {
                                quantity++;
                            }
                            else
                            {
                                if (operand.Equals(GlobalFunctions.GetAllocationNumberFromOperand(rElement.GetOperand(0))))
                                {
                                    quantity++;
                                }
                            }

                            // Elements are matched by reference, so instance is the ordinal of
                            // this very element in AllPrograms order; an element that is not
                            // reached, such as one on a commented rung, leaves instance at 0.
                            if (rungElement == rElement)
                            {
                                instance = quantity;
                            }
                        }
                    }
                }
            }

            // Only instances past the limit fail, so the first maxQuantity instances always pass.
            // Example: limit 2 and four matching elements: the first two return true, the third
            // and fourth return false.
            if (instance > maxQuantity)
            {
                if (quantity > maxQuantity)
                {
                    return (false);
                }
            }

            return (true);
        }

        #endregion

        #region public properties

        public ICircuitTableList CircuitTableList
        {
            get
            {
                return this.circuitTableList;
            }
            set
            {
                circuitTableList = value;
            }
        }

        public IEmailAddressBook EmailAddressBook
        {
            get
            {
                return this.emailAddressBook;
            }
            set
            {
                this.emailAddressBook = value;
            }
        }

        public IEmails Emails
        {
            get
            {
                return this.emails;
            }
            set
            {
                this.emails = value;
            }
        }

        public List<IEmbededDataBlock> ListOfCopiedEmbededDataBlocks
        {
            get
            {
                return this.listOfCopiedEmbededDataBlocks;
            }
            set
            {
                this.listOfCopiedEmbededDataBlocks = value;
            }
        }

        public IExpansionModulesInfo ExpansionModulesInfo
        {
            get
            {
                return this.expansionModulesInfo;
            }
            set
            {
                this.expansionModulesInfo = value;
            }
        }

        /// <summary>
        /// The FC6A module configuration; set to null to clear it, after which a configuration of
        /// the CPU alone is made on the next read.
        /// </summary>
        public IFC6AExpansionModulesInfo FC6AExpansionModulesInfo
        {
            // The getter never returns null: after construction or after null was assigned, a new
            // empty instance is created and kept.
            get
            {
                if (this.fc6AExpansionModulesInfo == null)
                {
                    this.fc6AExpansionModulesInfo = new FC6AExpansionModulesInfo();
                }
                return this.fc6AExpansionModulesInfo;
            }
            set
            {
                this.fc6AExpansionModulesInfo = value;
            }
        }

        /// <summary>
        /// The BACnet/IP settings of the project; an empty table until the settings dialog stores one.
        /// </summary>
        public GartaVan.BACNet.DataClasses.BACnetIPDataTable BACnetIPDataTableData
        {
            get
            {
                if (this.bacnetIPDataTableData == null)
                {
                    this.bacnetIPDataTableData = new GartaVan.BACNet.DataClasses.BACnetIPDataTable();
                }
                return this.bacnetIPDataTableData;
            }
            set
            {
                this.bacnetIPDataTableData = value;
            }
        }

        /// <summary>
        /// The protocol tables of the program, one a connection.
        /// </summary>
        public List<WindLDR.DataClasses.PLCs.FunctionAreaSettings.PLCProtocolTable> PLCProtocolTableList
        {
            // There is no setter; callers change the protocol tables by editing the returned list
            // itself.
            get { return this.plcProtocolTableList; }
        }

        /// <summary>
        /// The remote Bluetooth devices of the Bluetooth cartridges, one list a cartridge port.
        /// </summary>
        public WindLDR.DataClasses.PLCs.FunctionAreaSettings.RemoteBluetoothDeviceList RemoteBluetoothDeviceList
        {
            // Read-only reference; the device list is changed through its own members.
            get { return this.remoteBluetoothDeviceList; }
        }

        /// <summary>
        /// Exposed without a setter, so the table is filled and cleared in place by callers.
        /// </summary>
        public Hashtable HttpsTableData
        {
            get { return this.httpsTableData; }
        }
        #endregion public properties

        /// <summary>
        /// The main program reports INVALID_ID, which GetProgramIDName, GetCurrentProgram and
        /// IsDuplicateOperand use to tell it apart from subroutines.
        /// </summary>
        public override int ID
        {
            get
            {
                return NumberConstants.INVALID_ID;
            }
        }

        public override void RecalculateRungStartPixels()
        {
            // itemp accumulates the pixel height of the laid-out rungs and becomes the document
            // height; lineNumber starts at 1 and counts ladder lines of uncommented rungs.
            long itemp = 0;
            int lineNumber = 1;
            int maximumCoilColumnPosition = 0;

            for (int i = 0; i < rungArray.Count; i++)
            {
                IRung currentRung = (IRung)rungArray[i];

                // On an OpenNet PLC, rungs before the part-protected rung get only an index and
                // line numbers; they get no start pixel and add no height, so they take no space
                // in the drawn document.
                if (GetPlc() != null && GetPlc().IsOpenNet() && i < this.PartProtectedRung)
                {
                    currentRung.RungIndex = i;
                    currentRung.StartLineNumber = (uint)lineNumber;
                    lineNumber += currentRung.GetLadderLines();
                }
                else
                {
                    // The horizontal extent is the reference area X plus the right power rail
                    // column times one coil-plus-line width. Example: reference X 20, rail column
                    // 10, coil width 25 and line width 5 give 20 + 10 * 30 = 320.
                    int coilcol = currentRung.GetRightPowerRailPosition().X;
                    int size = (int)(WindLDROptionsData.LadderPreferences.CoilWidth + WindLDROptionsData.LadderPreferences.LadderLineWidth);
                    int tempPoint = WindLDROptionsData.LadderPreferences.GetReferenceArea().X + coilcol * size;

                    if (maximumCoilColumnPosition < tempPoint)
                    {
                        maximumCoilColumnPosition = tempPoint;
                    }

                    currentRung.SetStartPixel(itemp);
                    // Each rung advances the running offset by its own height plus the separator
                    // height, which is RungSeperatorHeight multiplied by the average character
                    // height.
                    itemp += currentRung.GetRungSizeInPixels() + (int)(WindLDROptionsData.LadderPreferences.RungSeperatorHeight * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight);

                    // Commented rungs get line number 0 and do not advance the counter, so the
                    // following uncommented rung continues the numbering.
                    if (currentRung.IsRungCommented())
                    {
                        currentRung.StartLineNumber = 0;
                    }
                    else
                    {
                        currentRung.StartLineNumber = (uint)lineNumber;
                        lineNumber += currentRung.GetLadderLines();
                    }

                    currentRung.RungIndex = i;
                }
            }

            // Bookmarks are repositioned after the rung indexes and start pixels above are final;
            // the document size is set from the widest rung and the total height.
            RecalculateBookmarkPositions();
            SetDocumentSize(new Size(maximumCoilColumnPosition, (int)itemp));
        }

        public int PartProtectedRung
        {
            get
            {
                // While partProtectID holds uint.MaxValue no part protection is set, and
                // INVALID_INDEX is reported whatever partProtectRung holds.
                if (partProtectID == uint.MaxValue)
                {
                    return NumberConstants.INVALID_INDEX;
                }

                return this.partProtectRung;
            }
            set
            {
                this.partProtectRung = value;
            }
        }

        /// <summary>
        /// This method will calculate the right address for part protection
        /// </summary>
        public void CalculatePartProtectAddress()
        {
            // The address is the sum of the machine code bytes of the rungs before the protected
            // rung; rungs without a mnemonic list add nothing. Example: rungs of 10 and 24 bytes
            // before a protected rung index 2 give 34. The sum is kept in a ushort, so it wraps
            // above 65535.
            if (plc.IsOpenNet() && PartProtectedRung > 0)
            {
                ushort address = 0;
                for (int i = 0; i < this.partProtectRung; i++)
                {
                    IRung rung = (IRung)rungArray[i];
                    if (rung.GetMnemonicList() != null)
                    {
                        address += (ushort)rung.GetMnemonicList().GetTotalBytesOfMachineCode();
                    }
                }
                //Store the calculated address.
                this.partProtectAddress = address;
            }
        }

        /// <summary>
        /// When OpenNet programming, we need to find out which rung should part protect.
        /// This method will do that.
        /// </summary>
        /// <returns></returns>
        public bool CalculatePartProtectRung()
        {
            // Non-OpenNet PLCs need no protected rung, so true is returned without changing
            // anything.
            if (!plc.IsOpenNet())
            {
                return true;
            }

            //Only calculate the rung if the address is not default(maxvalue).
            if (this.partProtectID != uint.MaxValue)
            {
                // When the stored address matches no rung boundary, all three part-protection
                // fields return to their unset markers and false is returned; otherwise the found
                // index is stored.
                int rungIndex = SearchPartProtectRung();

                if (rungIndex < 0)
                {
                    //Set the rung id of the part protection to some invalid value.
                    this.partProtectRung = NumberConstants.INVALID_INDEX;
                    this.partProtectID = uint.MaxValue;
                    this.partProtectAddress = ushort.MaxValue;
                    return false;
                }
                else
                {
                    //Update the rungid for the part protection.
                    this.partProtectRung = rungIndex;
                }
            }

            return true;
        }

        private int SearchPartProtectRung()
        {
            // Returns the number of rungs whose accumulated size equals the stored address, or -1
            // when no boundary matches.
            int foundRungIndex = -1;
            int address = this.partProtectAddress;
            int found_address = 0;
            int rungCount = rungArray.Count;

            // First pass: running total of machine code bytes. Example: rung sizes 10, 24 and 8
            // with address 34 match after the second rung and return 2.
            for (int i = 0; i < rungCount; i++)
            {
                found_address += (int)((IRung)rungArray[i]).GetMnemonicList().GetTotalBytesOfMachineCode();

                if (address == found_address)
                {
                    foundRungIndex = i + 1;
                    return foundRungIndex;
                }
            }
            // Second pass, used only when the byte totals found no match: the running total counts
            // mnemonics, and the address may equal that total or twice it. Example: counts 3 and 4
            // give 7 after the second rung, so address 7 or 14 returns 2.
            found_address = 0;
            for (int i = 0; i < rungCount; i++)
            {
                found_address += ((IRung)rungArray[i]).GetMnemonicList().GetMnemonicCount();

                if ((address == found_address) || (address == (found_address + found_address)))
                {
                    foundRungIndex = i + 1;
                    return foundRungIndex;
                }
            }

            return foundRungIndex;
        }

        public override int GetStartRungNumber()
        {
            int rungIndex;

            // With an OpenNet part protection set, numbering and editing begin at the protected
            // rung index instead of 0.
            if (plc.IsOpenNet() && PartProtectedRung > 0)
            {
                rungIndex = PartProtectedRung;
            }
            else
            {
                rungIndex = 0;
            }

            return rungIndex;
        }

        public void CompareUploadedLadder(ILadder uploadedLadder, ICompareResult compareResult)
        {
            // UserProgram and PLCProgram are set first because CompareDownloadedComments reads
            // compareResult.UserProgram.
            compareResult.UserProgram = (IProgramEditor)this;
            compareResult.PLCProgram = (IProgramEditor)uploadedLadder;

            CompareFunctionAreaSettings(uploadedLadder, compareResult);
            CompareUserProgram(uploadedLadder, compareResult);
            CompareExpansionDataRegisters(uploadedLadder, compareResult);
            CompareDownloadedComments(uploadedLadder, compareResult);

            // Custom HTML comparison is enabled only when the global PLC type is EasySocket.
            if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.EasySocket))
            {
                compareResult.IsCustomHTMLEnabled = true;
            }
            else
            {
                compareResult.IsCustomHTMLEnabled = false;
            }
        }

        private void CompareDownloadedComments(ILadder uploadedLadder, ICompareResult compareResult)
        {
            // Comments compare equal only when tag names, rung comments and remote I/O all match
            // for the categories present; the first difference sets IsCommentsEqual to false and
            // returns.
            IProgramEditor uploadedProgram = (IProgramEditor)uploadedLadder;
            ISymbolTable uploadedSymbolTable = uploadedProgram.GetPlc().SymbolTable;
            ISymbolTable userSymbolTable = GetPlc().SymbolTable;

            bool hasSymbolFile = false;
            // Without a symbol file on the uploaded side, an overflowed uploaded comment is
            // reported unequal, and a PLC holding no comments disables the comparison without
            // setting IsCommentsEqual.
            if (uploadedSymbolTable.SymbolFile == null)
            {
                // D/L comment of V3.x or earlier
                if (uploadedProgram.IsCommentUploaded())
                {
                    // If the device comment is too big, the monitor device comments cannot be displayed
                    if (uploadedProgram.IsCommentOverFlow)
                    {
                        compareResult.IsCommentsEqual = false;
                        return;
                    }
                }
                else
                {
                    // There is no comment file in the PLC
                    compareResult.IsCommentsEnabled = false;
                    return;
                }
            }
            else
            {
                hasSymbolFile = true;
            }

            // Compare Tag Names
            if (((uploadedProgram.IsCommentUploaded(0) || compareResult.UserProgram.IsCommentUploaded(0)) || hasSymbolFile) && userSymbolTable.CompareTo(uploadedSymbolTable) == false)
            {
                compareResult.IsCommentsEqual = false;
                return;
            }

            // Compare Rung Comments
            if ((uploadedProgram.IsCommentUploaded(2) || compareResult.UserProgram.IsCommentUploaded(2)) || hasSymbolFile)
            {
                // When neither side has rung comments, the rung comments are equal and the remote
                // I/O comparison below still runs.
                if (rungComments == null && uploadedLadder.IsRungCommentsNull)
                {
                    // No rung comment
                    compareResult.IsCommentsEqual = true;
                }
                else if (rungComments == null || uploadedLadder.IsRungCommentsNull)
                {
                    compareResult.IsCommentsEqual = false;
                    return;
                }
                else
                {
                    // Equal counts plus a matching value for every local key make the two sets
                    // equal; each local comment is fetched from the uploaded ladder by the same
                    // address key.
                    if (rungComments.Count != uploadedLadder.RungCommentsCount)
                    {
                        compareResult.IsCommentsEqual = false;
                        return;
                    }
                    else
                    {
                        string comment = string.Empty;
                        string uploaded_comment = string.Empty;

                        foreach (uint key in rungComments.Keys)
                        {
                            rungComments.TryGetValue(key, out comment);

                            uploaded_comment = uploadedLadder.GetRungComment(key);

                            if (comment != uploaded_comment)
                            {
                                compareResult.IsCommentsEqual = false;
                                return;
                            }
                        }
                    }
                }
            }

            IsCommentUploaded(2);

            // Compare Remote I/O
            if ((uploadedProgram.IsCommentUploaded(7) || compareResult.UserProgram.IsCommentUploaded(7)))
            {
                if (RemoteHostList.CompareTo(uploadedProgram.RemoteHostList) == false)
                {
                    compareResult.IsCommentsEqual = false;
                    return;
                }
            }

            compareResult.IsCommentsEqual = true;
            return;
        }

        private void CompareExpansionDataRegisters(ILadder uploadedLadder, ICompareResult compareResult)
        {
            IProgramEditor uploadedProgram = (IProgramEditor)uploadedLadder;

            // Both sides without settings disables the comparison; exactly one side without them
            // is a difference; otherwise the settings' own CompareTo decides.
            if (expansionDataRegisterSettings == null
                && uploadedProgram.ExDataRegisterSettings == null)
            {
                compareResult.IsExpansionDataRegistersEnabled = false;
                return;
            }
            else if (expansionDataRegisterSettings == null
                || uploadedProgram.ExDataRegisterSettings == null)
            {
                compareResult.IsExpansionDataRegistersEqual = false;
                return;
            }

            compareResult.IsExpansionDataRegistersEqual = expansionDataRegisterSettings.CompareTo(uploadedProgram.ExDataRegisterSettings);
        }

        private void CompareUserProgram(ILadder uploadedLadder, ICompareResult compareResult)
        {
            ILadder userLadder = this;
            // Both counts include the main program, so a different number of subroutines makes the
            // programs unequal before any mnemonics are read.
            int userSubroutineCount = userLadder.SubroutineCount + 1;           
            int plcSubroutineCount = uploadedLadder.SubroutineCount + 1;
            bool isUserProgramEqual = true;

            if(userSubroutineCount != plcSubroutineCount)
            {
                isUserProgramEqual = false;
            }
            else
            {                
                IMnemonicList userMnemonicList = userLadder.MnemonicList;
                IMnemonicList plcMnemonicList = uploadedLadder.MnemonicList;

                // The main program's mnemonics are compared first; subroutines and scripts are
                // compared only while everything before them matched. User-defined macros are not
                // part of this comparison.
                isUserProgramEqual = this.CompareMnemonics(userMnemonicList, plcMnemonicList);

                if (isUserProgramEqual == true)
                {
                    // The union of subroutine numbers from both sides is built so that a number
                    // present on only one side reaches the else branch below and makes the
                    // programs unequal.
                    ArrayList allSubroutineNumberList = new ArrayList();

                    foreach (KeyValuePair<int, string> entry in userLadder.SubroutineInfoList)
                    {
                        allSubroutineNumberList.Add(entry.Key);
                    }
                    foreach (KeyValuePair<int, string> entry in uploadedLadder.SubroutineInfoList)
                    {
                        if (allSubroutineNumberList.Contains(entry.Key) == false)
                        {
                            allSubroutineNumberList.Add(entry.Key);
                        }
                    }

                    for (int i = 0; i < allSubroutineNumberList.Count; i ++)
                    {
                        if (userLadder.SubroutineInfoList.ContainsKey((int)allSubroutineNumberList[i]) == true
                            && uploadedLadder.SubroutineInfoList.ContainsKey((int)allSubroutineNumberList[i]) == true)
                        {
                            ISubroutine userSubroutine = userLadder.GetSubroutine((int)allSubroutineNumberList[i]);
                            ISubroutine uploadedSubroutine = uploadedLadder.GetSubroutine((int)allSubroutineNumberList[i]);

                            // Matching subroutines must agree in name, protection and mnemonics;
                            // the first difference ends the loop.
                            if (userSubroutine.Name != uploadedSubroutine.Name)
                            {
                                isUserProgramEqual = false;
                                break;
                            }
                            else if (userSubroutine.IsProtected != uploadedSubroutine.IsProtected)
                            {
                                isUserProgramEqual = false;
                                break;
                            }
                            userMnemonicList = userSubroutine.MnemonicList;
                            plcMnemonicList = uploadedSubroutine.MnemonicList;
                            isUserProgramEqual = this.CompareMnemonics(userMnemonicList, plcMnemonicList);

                            if (isUserProgramEqual == false)
                            {
                                break;
                            }
                        }
                        else
                        {
                            isUserProgramEqual = false;
                            break;
                        }
                    }

                    if (isUserProgramEqual == true)
                    {
                        IProgramEditor userProgram = (IProgramEditor)userLadder;
                        IProgramEditor uploadedProgram = (IProgramEditor)uploadedLadder;

                        // Script tables compare equal when both are absent, or both present with
                        // the same keys in the same order and equal ScriptData; one side missing a
                        // table is a difference.
                        if (userProgram.ScriptTable == null && uploadedProgram.ScriptTable == null)
                        {
                            // Nothing
                            isUserProgramEqual = true;
                        }
                        else if (userProgram.ScriptTable != null && uploadedProgram.ScriptTable != null)
                        {
                            // Compare
                            SortedList<int, IScript> userList = userProgram.ScriptTable.GetScriptList;
                            SortedList<int, IScript> uploadedList = uploadedProgram.ScriptTable.GetScriptList;

                            if (userList.Count == 0 && uploadedList.Count == 0)
                            {
                                isUserProgramEqual = true;
                            }
                            else if (userList.Count != uploadedList.Count)
                            {
                                isUserProgramEqual = false;
                            }
                            else
                            {
                                for (int i = 0; i < userList.Keys.Count; i++)
                                {
                                    if (userList.Keys[i] != uploadedList.Keys[i])
                                    {
                                        isUserProgramEqual = false;
                                        break;
                                    }
                                    if (userList.Values[i].ScriptData != uploadedList.Values[i].ScriptData)
                                    {
                                        isUserProgramEqual = false;
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            isUserProgramEqual = false;
                        }
                    }
                }               
            }
            
            compareResult.IsUserProgramEqual = isUserProgramEqual;
           
        }

        private bool CompareMnemonics(IMnemonicList userMnemonicList, IMnemonicList plcMnemonicList)
        {
            // Different counts make the lists unequal, but the common prefix is still scanned; the
            // result is false either way. Example: 10 against 12 mnemonics gives false even if the
            // first 10 match.
            int userMnemonicCount = userMnemonicList.GetMnemonicCount();
            int plcMnemonicCount = plcMnemonicList.GetMnemonicCount();

            bool isUserProgramEqual = true;

            if (userMnemonicCount != plcMnemonicCount)
            {
                isUserProgramEqual = false;
            }

            int minimumCount = Math.Min(userMnemonicCount, plcMnemonicCount);
            for (int index = 0; index < minimumCount; index++)
            {
                IMnemonic userMnemonic = userMnemonicList.GetMnemonic(index);
                IMnemonic plcMnemonic = plcMnemonicList.GetMnemonic(index);

                // Two mnemonics match only when command, operand and repeat character are all
                // equal.
                if (!userMnemonic.MnemonicCommand.Equals(plcMnemonic.MnemonicCommand)
                    || !userMnemonic.Operand.Equals(plcMnemonic.Operand)
                    || userMnemonic.RepeatChar != plcMnemonic.RepeatChar)
                {
                    isUserProgramEqual = false;
                    break;
                }
            }

            return isUserProgramEqual;
        }

        #region Backup/Reset Ladder for Online Edit

        public void BackupLadderForOnlineEdit()
        {
            // The backup object is created once and reused, so each call overwrites the previous
            // online-edit snapshot.
            if (onlineEditBackup == null)
            {
                onlineEditBackup = new BackupLadder();
            }

            onlineEditBackup.Backup(this);
        }

        public void ResetLadderForOnlineEdit()
        {
            if (onlineEditBackup != null)
            {
                onlineEditBackup.RestoreLadder(this);
            }

            // The restored ladder may have fewer rungs, so the current rung index is clamped to
            // the last rung. Example: index 7 with 5 rungs after restore becomes 4; with no rungs
            // it becomes -1.
            if (currentRungIndex >= rungArray.Count)
            {
                currentRungIndex = rungArray.Count - 1;
            }
        }

        #endregion Backup/Reset Ladder for Online Edit

        #region Backup/Reset Ladder for Online Test

        public void BackupLadderForOnlineTest()
        {
            // Like the online-edit backup, the test snapshot object is reused and overwritten by
            // each call.
            if (onlineTestBackup == null)
            {
                onlineTestBackup = new BackupLadder();
            }

            onlineTestBackup.Backup(this);
        }

        public void ClearBackupLadderForOnlineTest()
        {
            onlineTestBackup = null;
        }

        public void BackupLadderAfterConfirmTest()
        {
            // Once a test is confirmed, its snapshot becomes the online-edit snapshot and replaces
            // any earlier one; with no test snapshot the edit snapshot stays as it is.
            if (onlineTestBackup != null)
            {
                onlineEditBackup = onlineTestBackup;
                onlineTestBackup = null;
            }
        }

        public bool IsTestDownloaded
        {
            get
            {
                return onlineTestBackup != null;
            }
        }
        #endregion Backup/Reset Ladder for Online Test
        #region Subroutine Programs

        /// <summary>
        /// Gets the main program
        /// </summary>
        IProgram ILadder.MainProgram
        {
            // The ladder object itself is the main program, so MainProgram and this are the same
            // instance.
            get { return this; }
        }

        public IProgram GetCurrentProgram(int programID)
        {
            // Returns the first program in AllPrograms order whose ID matches, or null; INVALID_ID
            // selects the main program.
            return ((ILadder)this).AllPrograms.FirstOrDefault(program => program.ID == programID);
        }

        public string GetProgramIDName(int programID)
        {
            // The main program gets a localized name with a built-in default; a subroutine gets
            // its Name; any ID that does not resolve to an ISubroutine gives an empty string.
            if (programID == this.ID)
            {
                return xmlResourceManager.GetMLString("MAIN_PROGRAM_0", "Main Program");
            }
            ISubroutine subroutine = GetCurrentProgram(programID) as ISubroutine;
            return subroutine == null ? string.Empty : subroutine.Name;
        }

        public int GetMainRungCount()
        {
            return this.GetRungCount();
        }

        /// <summary>
        /// Gets the sequence of all programs in the ladder.
        /// </summary>
        IEnumerable<IProgram> ILadder.AllPrograms
        {
            // The order main program, subroutines by number, macros by internal number is relied
            // on by every first-hit search in this class, and items are produced only as the
            // caller enumerates.
            get
            {
                var thisLadder = (ILadder)this;
                yield return thisLadder.MainProgram;
                foreach (var s in thisLadder.Subroutines)
                {
                    yield return s;
                }
                foreach (var m in thisLadder.UserDefineMacros)
                {
                    yield return m;
                }
            }
        }

        /// <summary>
        /// Gets the maximum number of subroutines supported by the current PLC type.
        /// </summary>
        public int MaximumSupportedSubroutines
        {
            // The limit depends on the global PLC type, not on the PLC held by this ladder.
            get
            {
                return PLC.GetMaxSupportedSubroutines(GlobalFunctions.PLCType);
            }
        }

        /// <summary>
        /// Gets a read-only collecion of all defined subroutines - useful to enumerate subroutines those that are defined.
        /// </summary>
        public ReadOnlyCollection<ISubroutine> Subroutines
        {
            // The collection wraps the live values of the sorted list without copying them, so
            // adding or removing a subroutine while enumerating makes the enumerator throw.
            get
            {
                return new ReadOnlyCollection<ISubroutine>(this._subroutineList.Values);
            }
        }

        /// <summary>
        /// Gets a subroutine that is defined at the specified subroutine number.
        /// </summary>
        /// <param name="subroutineNumber">Subroutine number of the subroutine to retrieve.</param>
        /// <returns>Subroutine defined at the specified number; or a null reference if no subroutine is defined at the specified number.</returns>
        public ISubroutine GetSubroutine(int subroutineNumber)
        {
            // Subroutines are looked up by the same ID they were filed under; an unused number
            // gives null.
            ISubroutine subroutine;
            this._subroutineList.TryGetValue(subroutineNumber, out subroutine);
            return subroutine;
        }

        /// <summary>
        /// Gets a subroutine with a specified name.
        /// </summary>
        /// <param name="subroutineName">Subroutine name to retrieve.</param>
        /// <returns>The defined subroutine with the specified name; or a null reference if no subroutine is defined with the specified name.</returns>
        public ISubroutine GetSubroutine(string subroutineName)
        {
            // Returns the first subroutine in number order whose name matches exactly with an
            // ordinal, case-sensitive comparison.
            foreach (var entry in this._subroutineList.Values)
            {
                if (entry.Name.Equals(subroutineName))
                {
                    return entry;
                }
            }

            return null;
        }

        /// <summary>
        /// Adds or replaces a new subroutines to the ladder program. If there is an existing subroutine at the same number it will be replaced.
        /// </summary>
        /// <param name="newSubroutine">The new subroutine.</param>
        /// <returns>True if the operation succeeded; otherwise, returns false.</returns>
        public bool AddSubroutine(ISubroutine newSubroutine)
        {
            // A null subroutine is refused with false. A subroutine whose ID is already filed
            // replaces the old one, and the NumberChanged hookup runs only for a new ID; the -=
            // before += keeps a subroutine from being subscribed twice.
            if (newSubroutine != null)
            {
                int subroutineID = ((IProgramEditor)newSubroutine).ID;

                if (this._subroutineList.ContainsKey(subroutineID))
                {
                    this._subroutineList[subroutineID] = newSubroutine;
                }
                else
                {
                    newSubroutine.NumberChanged -= this.Subroutine_NumberChanged;
                    newSubroutine.NumberChanged += this.Subroutine_NumberChanged;
                    this._subroutineList.Add(subroutineID, newSubroutine);
                }

                // The display text is written under the same ID, so the info list follows both the
                // add and the replace cases.
                if (this.SubroutineInfoList.ContainsKey(subroutineID))
                {
                    this.SubroutineInfoList[subroutineID] = newSubroutine.DisplayText;
                }
                else
                {
                    this.SubroutineInfoList.Add(subroutineID, newSubroutine.DisplayText);                    
                }

                // Adding marks every uncommented rung in every program modified, and
                // SubroutineAdded is raised for replacements as well as for new entries.
                this.SetIsModifiedForAllPrograms(true);
                
                if (subroutineAdded != null)
                {
                    subroutineAdded(this, new SubroutineAddedEventArgs(newSubroutine));
                }
                return true;
            }

            return false;
        }

        public override void SetIsModifiedForAllPrograms(bool isModified)
        {
            foreach (IProgram Program in ((ILadder)this).AllPrograms)
            {
                int count = Program.GetRungCount();

                for (int i = 0; i < count; i++)
                {
                    IRung rung = Program.GetRung(i);
                    // Commented rungs keep their modified flag unchanged.
                    if (rung.IsRungCommented()) continue;
                    rung.IsModified = isModified;
                }
            }
        }

        public override void SetIsModifiedForEmailRelatedInstructions()
        {
            SetIsModifiedForInstructions(CoilTypes.EMAIL);
        }

        public override void SetIsModifiedForExpansionModuleEditor()
        {
            SetIsModifiedForInstructions(CoilTypes.RUNA, CoilTypes.STPA, CoilTypes.TEMPERATURE_MODULE);
        }

        /// <summary>
        /// After the word order of double words changed, the rungs with pulse output instructions
        /// and their macro forms (PWMST, PULSST, RAMPST, ZRNST) are compiled again.
        /// </summary>
        public void CheckRungModifiedForPulseAndMacroInstruction()
        {
            // Every rung holding any of these coil types is marked modified, in every program.
            SetIsModifiedForInstructions(CoilTypes.PulseOutput, CoilTypes.PulseWidthModulation, CoilTypes.Ramp, CoilTypes.ZRN,
                CoilTypes.ARAMP, CoilTypes.PWMST, CoilTypes.PULSST, CoilTypes.RAMPST, CoilTypes.ZRNST);
        }

        /// <summary>
        /// Marks every rung, in every program, that holds one of the coil types as modified.
        /// </summary>
        private void SetIsModifiedForInstructions(params int[] coilTypes)
        {
            // Unlike SetIsModifiedForAllPrograms, commented rungs are included here; the flag is
            // only set, never cleared.
            foreach (IProgram program in ((ILadder)this).AllPrograms)
            {
                for (int i = 0; i < program.GetRungCount(); i++)
                {
                    IRung rung = program.GetRung(i);
                    if (rung.RungElementList.Any(rungElement => coilTypes.Contains(rungElement.GetCoilType())))
                    {
                        rung.IsModified = true;
                    }
                }
            }
        }

        public override void SetIsModifiedForFASRelatedInstructions()
        {
            foreach (IProgram Program in ((ILadder)this).AllPrograms)
            {
                int count = Program.GetRungCount();

                for (int i = 0; i < count; i++)
                {
                    IRung rung = Program.GetRung(i);
                    foreach (IRungElement rungElement in rung.RungElementList)
                    {
                        // Rungs with any of these three coil types are marked modified; the
                        // element scan for a rung stops at the first match.
                        if (rungElement.GetCoilType() == 1355
                            || rungElement.GetCoilType() == 1356
                            || rungElement.GetCoilType() == 1261)
                        {
                            rung.IsModified = true;
                            break;
                        }
                    }
                }
            }
        }

        private void Subroutine_NumberChanged(object sender, SubroutineNumberChangedEventArgs e)
        {
            // Re-files the sender after its number changes: the entry under the old number is
            // removed and, only if that succeeds, the sender is added again under its current ID.
            if (this.RemoveSubroutine(e.Change.OldValue))
            {
                this.AddSubroutine(sender as ISubroutine);
            }
        }

        /// <summary>
        /// Removes the specified subroutine from the ladder (by the subroutine's assigned number).
        /// </summary>
        /// <param name="subroutine"></param>
        public bool RemoveSubroutine(ISubroutine subroutine)
        {
            // Removal is keyed by the subroutine's ID; a null subroutine or an ID that is not
            // filed returns false without side effects.
            if (subroutine != null && this._subroutineList.Remove(((IProgramEditor)subroutine).ID))
            {
                this.SubroutineInfoList.Remove(((IProgramEditor)subroutine).ID);

                if (subroutineRemoved != null)
                {
                    subroutineRemoved(this, new SubroutineAddedEventArgs(subroutine));
                }
                else
                {
                    // the subroutine added/removed events are only subscribed by the LadderEditor;
                    // if this class is used outside of the ladder editor, we need to check for the
                    // next key availability here.
                    this.CheckNextAvailableSubroutineNumber();
                }
                // Every uncommented rung in every program is marked modified after a successful
                // removal.
                this.SetIsModifiedForAllPrograms(true);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Removes a defined subroutine from the ladder (by the number of the subroutine).
        /// </summary>
        /// <param name="subroutineNumber"></param>
        public bool RemoveSubroutine(int subroutineNumber)
        {
            // Looks the subroutine up by number and delegates to the overload above, so an unused
            // number returns false.
            ISubroutine subroutine = this.GetSubroutine(subroutineNumber);
            bool ret = this.RemoveSubroutine(subroutine);
            if (ret)
            {
                this.SetIsModifiedForAllPrograms(true);
            }
            return ret;
        }

        /// <summary>
        /// Removes all subroutines from the ladder program.
        /// </summary>
        public bool RemoveAllSubroutines()
        {
            // Clears both lists and resets the next number to 0, without raising SubroutineRemoved
            // and without marking any rung modified.
            try
            {
                _subroutineList.Clear();
                SubroutineInfoList.Clear();
                _nextSubroutineNumber = 0;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Creates a new subroutine and adds it to the list of subroutines.
        /// </summary>
        /// <param name="subroutineNumber">The defined subroutine.</param>
        public ISubroutine CreateNewSubroutine(int subroutineNumber)
        {
            // The new subroutine goes through AddSubroutine, so it replaces any subroutine already
            // filed under the same ID and raises SubroutineAdded.
            ISubroutine subroutine = new Subroutine(subroutineNumber, this);
            this.AddSubroutine(subroutine);
            return subroutine;
        }

        public ISubroutine CreateNewSubroutine(int subroutineNumber, string name)
        {
            ISubroutine subroutine = new Subroutine(subroutineNumber, name, this);
            this.AddSubroutine(subroutine);
            return subroutine;
        }

        /// <summary>
        /// Renames the subroutine by changing it's assigned keyed-value in the subroutine list to the new number.
        /// </summary>
        /// <param name="oldSubroutineNo">Old subroutine number.</param>
        /// <param name="newSubroutineNumber">New subroutine number to assign.</param>
        /// <param name="newSubroutineName">Subroutine name to assign.</param>
        public bool RenameSubroutine(int oldSubroutineNo, int newSubroutineNumber, string newSubroutineName)
        {
            try
            {
                ISubroutine subroutine = null;
                _subroutineList.TryGetValue(oldSubroutineNo, out subroutine);

                // The rename goes ahead only when the old number exists and the new number is free
                // or the same; otherwise nothing changes and false is returned.
                if (subroutine != null && (newSubroutineNumber == oldSubroutineNo || !_subroutineList.ContainsKey(newSubroutineNumber)))
                {
                    // The entries are removed before Number is changed. If setting Number raises
                    // NumberChanged, Subroutine_NumberChanged finds nothing under the old number
                    // and so adds nothing, leaving the single add below.
                    _subroutineList.Remove(oldSubroutineNo);
                    subroutineInfoList.Remove(oldSubroutineNo);

                    //update new values
                    subroutine.Number = newSubroutineNumber;
                    subroutine.Name = newSubroutineName;

                    // The cached next number now points at a taken number, so the next read of
                    // NextSubroutineNumber triggers a rescan.
                    _nextSubroutineNumber = newSubroutineNumber;

                    _subroutineList.Add(newSubroutineNumber, subroutine);
                    subroutineInfoList.Add(newSubroutineNumber, subroutine.DisplayText);
                    this.SetIsModifiedForAllPrograms(true);
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        public void DeleteCommentFromRungCommentArray(uint address)
        {
            rungComments.Remove(address);
        }

        /// <summary>
        /// Determines whether the specified subroutine number is not used yet.
        /// </summary>
        /// <param name="subroutineNumber"></param>
        /// <returns></returns>
        public bool IsSubroutineNumberAvailable(int subroutineNumber)
        {
            // Only subroutines are checked; macro numbers are kept in a separate list.
            return !this._subroutineList.ContainsKey(subroutineNumber);
        }

        /// <summary>
        /// Gets the next available subroutine number.
        /// </summary>
        public int NextSubroutineNumber
        {
            // The cached number is returned as long as it is still free; once taken, the lowest
            // free number below the maximum is found. Example: numbers 0, 1 and 3 taken and cached
            // 1 gives 2. When every number below the maximum is taken the cached value is returned
            // unchanged.
            get
            {
                if (this._subroutineList.ContainsKey(_nextSubroutineNumber))
                {
                    this.CheckNextAvailableSubroutineNumber();
                }

                return this._nextSubroutineNumber;
            }
        }

        private void CheckNextAvailableSubroutineNumber()
        {
            // Scans from 0 upward and stops at the first free number; when none is free
            // _nextSubroutineNumber is left as it was.
            int max = this.MaximumSupportedSubroutines;
            for (int i = 0; i < max; i++)
            {
                if (this.IsSubroutineNumberAvailable(i))
                {
                    this._nextSubroutineNumber = i;
                    break;
                }
            }
        }

        public void RemoveDuplicateENDs(IMnemonicList mnemonicList)
        {
            int count = mnemonicList.GetMnemonicCount();
            if (count <= 1)
            {
                return;
            }

            // Walks back from the end while the last two mnemonics are both END, removing the
            // later one, so a run of trailing ENDs shrinks to one. Example: LD, OUT, END, END, END
            // loses indexes 4 and 3 and keeps one END; a list not ending in END is left as it is.
            for (int index = count - 1; index >= 1; index--)
            {
                IMnemonic current = mnemonicList.GetMnemonic(index);
                IMnemonic previous = mnemonicList.GetMnemonic(index-1);

                // The command is compared with "END" exactly, so a different case is not treated
                // as END.
                if (false == current.MnemonicCommand.Equals("END") || false == previous.MnemonicCommand.Equals("END"))
                {
                    break;
                }
                mnemonicList.RemoveMnemonicAtRange(index, 1);
            }
        }

        /// <summary>
        /// Gets count of subroutines.
        /// </summary>
        public int SubroutineCount
        {
            get
            {
                return this._subroutineList.Count;
            }
        }


        public event EventHandler<SubroutineAddedEventArgs> SubroutineAdded
        {
            add
            {
                subroutineAdded += value;
            }
            remove
            {
                // The null check only skips the removal when nobody has subscribed.
                if (subroutineAdded != null)
                {
                    subroutineAdded -= value;
                }
            }
        }

        public event EventHandler<SubroutineAddedEventArgs> SubroutineRemoved
        {
            add
            {
                subroutineRemoved += value;
            }
            remove
            {
                if (subroutineRemoved != null)
                {
                    subroutineRemoved -= value;
                }
            }
        }

        public SortedList<int, string> SubroutineInfoList
        {
            get
            {
                return subroutineInfoList;
            }
            set
            {
                this.subroutineInfoList = value;
            }
        }
        #endregion Subroutine Programs

        #region User-defined Macros

        public ReadOnlyCollection<IUserDefineMacro> UserDefineMacros
        {
            get { return new ReadOnlyCollection<IUserDefineMacro>(this._userDefineMacroList.Values); }
        }

        public int UserDefineMacroCount
        {
            get { return this._userDefineMacroList.Count; }
        }

        public int MaximumSupportedUserDefineMacros
        {
            // Zero when the global PLC type does not enable user-defined macros, otherwise the
            // fixed MaxMacroCount of UserDefineMacro.
            get { return GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType) ? UserDefineMacro.MaxMacroCount : 0; }
        }

        public int NextUserDefineMacroNumber
        {
            get
            {
                // External numbers are tried from 0 upward and each is converted to its internal
                // number before the lookup. When all are taken, the internal number of external 0
                // is returned even though it is in use.
                for (int externalNo = 0; externalNo < UserDefineMacro.MaxMacroCount; externalNo++)
                {
                    int internalNo = UserDefineMacro.ConvertToInternalNo(externalNo);
                    if (IsUserDefineMacroNumberAvailable(internalNo))
                    {
                        return internalNo;
                    }
                }
                return UserDefineMacro.ConvertToInternalNo(0);
            }
        }

        /// <summary>
        /// Expects the internal number, as stored in _userDefineMacroList, not the external one.
        /// </summary>
        public bool IsUserDefineMacroNumberAvailable(int internalMacroNo)
        {
            return !this._userDefineMacroList.ContainsKey(internalMacroNo);
        }

        public IUserDefineMacro GetUserDefineMacro(int internalMacroNo)
        {
            IUserDefineMacro userDefineMacro;
            this._userDefineMacroList.TryGetValue(internalMacroNo, out userDefineMacro);
            return userDefineMacro;
        }

        /// <summary>
        /// Adds the macro under its ID, replacing a macro of the same number.
        /// </summary>
        public bool AddUserDefineMacro(IUserDefineMacro userDefineMacro)
        {
            // The indexer assignment adds a new macro or replaces one with the same ID, and the
            // info list is written under the same key; no event is raised.
            if (userDefineMacro == null)
            {
                return false;
            }
            int macroID = ((IProgramEditor)userDefineMacro).ID;
            this._userDefineMacroList[macroID] = userDefineMacro;
            this.userDefineMacroInfoList[macroID] = userDefineMacro.DisplayText;
            this.SetIsModifiedForAllPrograms(true);
            return true;
        }

        public IUserDefineMacro CreateNewUserDefineMacro(int externalMacroNo, string name)
        {
            // The external number is converted to the internal one before the macro is built and
            // filed.
            IUserDefineMacro userDefineMacro = new UserDefineMacro(UserDefineMacro.ConvertToInternalNo(externalMacroNo), name, this);
            this.AddUserDefineMacro(userDefineMacro);
            return userDefineMacro;
        }

        public bool RenameUserDefineMacro(int oldInternalMacroNo, int newInternalMacroNo, string newName)
        {
            IUserDefineMacro userDefineMacro = GetUserDefineMacro(oldInternalMacroNo);
            if (userDefineMacro == null)
            {
                return false;
            }
            // The macro is removed under its old number, renumbered and renamed, then filed again
            // through AddUserDefineMacro, whose indexer assignment replaces any macro already
            // under the new number and marks all rungs modified.
            this._userDefineMacroList.Remove(oldInternalMacroNo);
            this.userDefineMacroInfoList.Remove(oldInternalMacroNo);
            userDefineMacro.Number = newInternalMacroNo;
            userDefineMacro.Name = newName;
            return AddUserDefineMacro(userDefineMacro);
        }

        public bool RemoveUserDefineMacro(int internalMacroNo)
        {
            // Removing an unknown number returns false and marks nothing modified.
            if (this._userDefineMacroList.Remove(internalMacroNo))
            {
                this.userDefineMacroInfoList.Remove(internalMacroNo);
                this.SetIsModifiedForAllPrograms(true);
                return true;
            }
            return false;
        }

        public bool RemoveAllUserDefineMacros()
        {
            // Clears both macro lists without marking rungs modified.
            this._userDefineMacroList.Clear();
            this.userDefineMacroInfoList.Clear();
            return true;
        }

        public SortedList<int, string> UserDefineMacroInfoList
        {
            get { return userDefineMacroInfoList; }
            set { userDefineMacroInfoList = value; }
        }

        #endregion User-defined Macros

        #region Recipes

        public ReadOnlyCollection<IRecipeBlock> Recipies
        {
            get { return new ReadOnlyCollection<IRecipeBlock>(this._recipeList.Values); }
        }

        public int MaximumRecipeSupported
        {
            // The recipe limit, like the subroutine limit, follows the global PLC type.
            get { return PLC.GetMaxSupportedRecipes(GlobalFunctions.PLCType); }
        }

        /// <summary>
        /// The lowest free block number (0 when every number below the maximum is taken).
        /// </summary>
        public int NextRecipeNumber
        {
            get
            {
                // Block numbers are tried from 0 up to the limit; if all are taken the result is
                // 0, which is already in use.
                for (int blockNumber = 0; blockNumber < MaximumRecipeSupported; blockNumber++)
                {
                    if (!this._recipeList.ContainsKey(blockNumber))
                    {
                        return blockNumber;
                    }
                }
                return 0;
            }
        }

        /// <summary>
        /// When the PLC writes the recipe blocks by itself.
        /// </summary>
        public IAutoWriteSettings AutoWriteSettings { get; set; } = new AutoWriteSettings();

        public IRecipeBlock GetRecipe(int blockNumber)
        {
            IRecipeBlock recipeBlock;
            // An unused block number gives null.
            this._recipeList.TryGetValue(blockNumber, out recipeBlock);
            return recipeBlock;
        }

        public IRecipeBlock CreateNewRecipe(int blockNumber)
        {
            IRecipeBlock recipeBlock = new RecipeBlock(blockNumber);
            AddRecipe(recipeBlock);
            return recipeBlock;
        }

        public bool AddRecipe(IRecipeBlock recipeBlock)
        {
            if (recipeBlock == null)
            {
                return false;
            }
            // The block is filed under its own BlockNumber, replacing any block already there; a
            // null block is refused with false.
            this._recipeList[recipeBlock.BlockNumber] = recipeBlock;
            return true;
        }

        public bool RemoveRecipeBlock(int blockNumber)
        {
            // Returns false when no block has that number.
            return this._recipeList.Remove(blockNumber);
        }

        public bool RemoveAllRecipeBlock()
        {
            this._recipeList.Clear();
            return true;
        }

        #endregion Recipes

    }
}
