/*
 * Collects tag and comment cross reference entries from the rungs of a ladder program or the
 * blocks of a function block diagram. It then turns the distinct tags among those entries either
 * into a byte count or into a byte stream of tag names and comments. ProcessSymbol and
 * ProcessSymbolForFBD each clear and refill the shared crossReferenceInfo list, so the size and
 * binary routines rerun them for each program and read the list straight afterwards. Both routines
 * first load the INT_MEMORY_REGISTER and INT_MEMORY_BIT ranges into the min/max fields, then walk
 * the entries while the opeType field holds the previous entry's operand type, opening a new type
 * group whenever it changes. GetTagAndCommentSize counts the layout that
 * GetBinaryDataForTagAndComment writes: three bytes per entry plus a length byte and capped UTF-8
 * text for each tag and comment, five bytes per type group and a two-byte header.
 */
#region USING_DIRECTIVES

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;

using CommonInterfaces;

using FBCommonInterfaces;

using FBD.CommonEnumerations;

using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses.Online;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.TagManager;
using WindLDR.UserControls;
using WindLDR.Globals.Constants;

#endregion USING_DIRECTIVES

namespace WindLDR.DataClasses.Online
{
    /// <summary>
    /// Holds the entry list from the latest scan plus per-run state (the range limits and the last
    /// operand type) shared by the size and binary routines; because these are instance fields,
    /// overlapping runs on one instance would mix their state.
    /// </summary>
    [Serializable]
    public class CrossReference
    {
        #region MEMBER_VARIABLES

        private const int MAX_SIZE_FILENAME = 255;
        private const int MAX_SIZE_TAGNAME = 255;
        /// <summary>
        /// Cap on the UTF-8 byte length of a comment, used in both the size count and the binary
        /// output so it fits the single length byte written before the text.
        /// </summary>
        private const int MAX_SIZE_COMMENT = 255;
        private const int MAX_SIZE_CUSTOM_MON_NAME = 255;
        private const int MAX_SIZE_RUNG_COMMENT = 65535;
        /// <summary>
        /// Inclusive allocation number limits filled from the INT_MEMORY_REGISTER range (SDR) and
        /// the INT_MEMORY_BIT range (SIR); every caller zeroes them and then calls GetRangeOfSDRSIR
        /// before any entry is checked.
        /// </summary>
        private int minforSDR, maxforSDR, minforSIR, maxforSIR;


        #endregion MEMBER_VARIABLES

        #region INETRFACE_MEMBERS
        //for FBD tag and comment cross reference
        private ICircuitDiagram cirucitDiagram;
        /// <summary>
        /// Program last passed to ProcessSymbol; CalculateRungIndex reads rung start line numbers
        /// from it, so it must be set before that method runs.
        /// </summary>
        private IProgram iLadder;
        private ISymbolTable iSymbolTable;
        private DataSet dtSetCrossReference;
        private DataTable dtTable;
        /// <summary>
        /// Looks up localized display strings by key, such as the program names and the dialog
        /// title used here.
        /// </summary>
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        /// <summary>
        /// Operand type of the last entry counted or written; it is compared with each entry to
        /// open type groups, and it is reset to Undefined at the start of each run and of each
        /// ladder program.
        /// </summary>
        private EnumOperandTypes opeType = EnumOperandTypes.Undefined;

        #endregion INTERFACE_MEMBERS

        /// <summary>
        /// Entries from the latest ProcessSymbol or ProcessSymbolForFBD call; each of those clears
        /// it first, so it only ever holds one program's or one diagram's entries.
        /// </summary>
        private ICrossReferenceInformation crossReferenceInfo;

        /// <summary>
        /// Returns the field itself, so callers see the contents change on the next scan.
        /// </summary>
        public ICrossReferenceInformation GetCrossReferenceData
        {
            get { return crossReferenceInfo; }
        }

        #region PUBLIC_METHODS

        public CrossReference()
        {
            crossReferenceInfo = new CrossReferenceInformation();
        }

        /// <summary>
        /// Iterate through a program and process each symbol
        /// </summary>
        public void ProcessSymbol(IProgram ladder, ISymbolTable symbolTable)
        {
            // A null program returns at once and leaves the previous entries and the tag validator
            // untouched.
            if (ladder == null)//if null is passed
            {
                return;
            }
            else
            {
                #region Members

                iLadder = ladder;
                iSymbolTable = symbolTable;

                // Name stamped on entries of the program whose ID is -1; every other program
                // supplies its subroutine display text instead.
                string mainProgram = xmlResourceManager.GetMLString("MAIN_PROGRAM_0", "Main Program");

                // Clearing here makes each call replace the previous results; callers that cover
                // several programs must read the list after each call.
                crossReferenceInfo.Clear();

                ITagValidator tagValidator = TagValidator.Instance;

                // The tag validator's static range list is cleared both before and after the scan,
                // so the scan starts with an empty list and leaves one behind.
                tagValidator.ClearStaticTagRangeList();

                int rungElementCount = 0;
                int rungElementIndex = 0;
                bool bMonitored = false;

                // The dialog is closed in the finally block even when the scan fails; if the user
                // closes it earlier, the scan stops and keeps the entries gathered so far.
                ProgressDialog progressDialog = new ProgressDialog(xmlResourceManager.GetMLString("CROSS_REFERENCE_0", "Cross Reference"));

                progressDialog.Show();

                #endregion Members

                try
                {
                    // j fixes the rung count for both the loop and the percentage; an empty rung
                    // list skips the loop, so the division by j is never reached with zero.
                    for (int i = 0, j = ladder.RungList.Count; i < j; i++)
                    {
                        // GetRung can return null; such rungs are skipped but still advance the
                        // percentage.
                        IRung iRung = ladder.GetRung(i);

                        if (progressDialog.IsDisposed)
                            break;

                        // The scan only fills half the bar: rung 5 of 10 gives (500 / 10) / 2 =
                        // 25, and the finally block then sets 100.
                        progressDialog.PercentCompleted = ((i * 100) / j) / 2;

                        if (iRung == null)
                        {
                            continue;
                        }

                        //Check if rung id commented or not			
                        bMonitored = iRung.IsRungCommented();

                        rungElementCount = iRung.GetRungElementCount();

                        // Rungs without elements add no entries.
                        if (rungElementCount == 0)
                        {
                            continue;
                        }

                        for (rungElementIndex = 0; rungElementCount > rungElementIndex; rungElementIndex++)
                        {
                            IRungElement temp = (IRungElement)iRung.GetRungElement(rungElementIndex);

                            // Subroutine call and return, and jumps add no cross reference
                            // entries.
                            switch (temp.GetCoilType())
                            {
                                case CoilTypes.LabelCall:
                                case CoilTypes.LabelReturn:
                                case CoilTypes.Jump:
                                    break;

                                default:
                                    // Each element builds its own entries against the symbol
                                    // table; the loop stamps each one with the program's ID, its
                                    // name and its position before adding it to the shared list.
                                    CrossReferenceInformation tInfo = (CrossReferenceInformation)((IRungElement)temp).ProcessRungElement(symbolTable);
                                    int count = tInfo.Count;
                                    for (int k = 0; k < count; k++)
                                    {
                                        ICrossReferenceData crossReferenceObject = tInfo[k];

                                        crossReferenceObject.ProgramID = ladder.ID;

                                        if (ladder.ID == -1)
                                        {
                                            crossReferenceObject.ProgramName = mainProgram;
                                        }
                                        else
                                        {
                                            crossReferenceObject.ProgramName = ((ISubroutine)ladder).DisplayText;
                                        }

                                        // Fills RungIndex, Point, LineNumber and Commented from
                                        // the element's grid position and i, the zero-based rung
                                        // index.
                                        CalculateRungIndex(i, temp, crossReferenceObject, bMonitored);

                                        crossReferenceInfo.Add(crossReferenceObject);
                                    }
                                    break;
                            }
                        }
                    }
                }//End of try
                catch
                {
                }
                finally
                {
                    // The dialog may already be disposed if the user closed it, so it is only
                    // updated and closed while it is still alive.
                    if (!progressDialog.IsDisposed)
                    {
                        progressDialog.PercentCompleted = 100;
                        progressDialog.Close();
                    }
                }

                tagValidator.ClearStaticTagRangeList();
            }
        }//End of ProcessSymbol Function

        /// <summary>
        /// Calculates the RungElements position(LineNumber,Rung Number) for the Tag/Operand/Element
        /// and stores it in the given cross reference data.
        /// </summary>
        /// <param name="selectedRungIndex"></param>
        /// <param name="rungElement"></param>
        /// <param name="data"></param>
        /// <param name="isRungCommented"></param>
        public void CalculateRungIndex(int selectedRungIndex, IRungElement rungElement, ICrossReferenceData data, bool isRungCommented)
        {
            // Y of the start position is treated as the row and X as the column in the
            // calculations below.
            Point pt = rungElement.StartPosition;
            int lineIndex = pt.Y;
            int rungIndex = pt.X;

            if (lineIndex.Equals(-1))
            {
                lineIndex = selectedRungIndex;
                rungIndex++;
            }
            // Rung numbers stored for display are one-based, so rung index 0 becomes 1; the rung
            // lookup further down subtracts the 1 again.
            selectedRungIndex++;
            rungIndex++;
            data.RungIndex = selectedRungIndex;

            int opertandIndex = data.OperandIndex;

            // Operands are laid out row by row across the element's width: for width 3, start (2,
            // 1) and operand index 4, the point is (2 + 4 % 3, 1 + 4 / 3) = (3, 2).
            Point operandPoint = new Point(pt.X + opertandIndex % rungElement.GetRungElementSize().Width, pt.Y + opertandIndex / rungElement.GetRungElementSize().Width);

            // An operand index that runs past the element's height falls back to the element's
            // first row; with height 1 in the example above, the row offset 1 exceeds 0, so Y goes
            // back to 1.
            if (operandPoint.Y - rungElement.StartPosition.Y > rungElement.GetRungElementSize().Height - 1)
            {
                operandPoint.Y = rungElement.StartPosition.Y;
            }

            lineIndex = (int)iLadder.GetRung(selectedRungIndex - 1).StartLineNumber + operandPoint.Y;
            data.Point = operandPoint;
            // Entries in commented rungs get "Commented" and "-" as their line number instead of a
            // number.
            if (isRungCommented)
            {
                data.Commented = "Commented";
                data.LineNumber = "-";
            }
            else
            {
                data.Commented = "-";
                data.LineNumber = lineIndex.ToString();
            }
        }
        #endregion PUBLIC_METHODS

        #region PRIVATE_METHODS

        private void ProcessHSCRFOperand(IRungElement iRungElement, int operandNumber, int rungIndex, int nOccupiedOperands, int nRepeats, EnumDataTypes enumDataTypes)
        {
            string tableString = xmlResourceManager.GetMLString("IDS_DATA_REGISTER_CHAR_D") + "8060";
            int hscNum = Convert.ToInt16(GlobalFunctions.GetAllocationNumberFromOperand(iRungElement.GetOperand(0)));
            MonitorOperand tableAddress = new MonitorOperand(tableString);
            if (iLadder.GetPlc().IsFc5aBrick())
            {
                string UDTablestr = xmlResourceManager.GetMLString("IDS_DATA_REGISTER_CHAR_D") + "8045";
                tableAddress.IncrementOperand((uint)((hscNum - 1) * 2));
                string str = tableAddress.OperandString;
            }
            else if (iLadder.GetPlc().IsFc5aBook())
            {
                switch (hscNum)
                {
                    case 1:
                        tableString = xmlResourceManager.GetMLString("IDS_DATA_REGISTER_CHAR_D") + "8210";
                        return;

                    case 2:
                        tableString = xmlResourceManager.GetMLString("IDS_DATA_REGISTER_CHAR_D") + "8218";
                        return;

                    case 3:
                        tableString = xmlResourceManager.GetMLString("IDS_DATA_REGISTER_CHAR_D") + "8222";
                        return;

                    case 4:
                        tableString = xmlResourceManager.GetMLString("IDS_DATA_REGISTER_CHAR_D") + "8226";
                        return;

                    default:
                        return;
                }
            }
        }

        /// <summary>
        /// Copies the current PLC's bit and register ranges into the four limit fields; if several
        /// entries share a type, the last one read wins.
        /// </summary>
        private void GetRangeOfSDRSIR()
        {
            List<PLCRange> tagList = ConfigurationManager.Instance.GetTagRangeForCurrentPLC();
            // The loop reads every range entry. When no matching entry is found, the limits keep
            // the zero values the callers set.
            for (int i = 0; i < tagList.Count; i++)
            {
                if (tagList[i].OperandType ==  EnumOperandTypes.INT_MEMORY_BIT)
                {
                    minforSIR = (int)tagList[i].StartRange;
                    maxforSIR = (int)tagList[i].EndRange;
                }
                else if (tagList[i].OperandType == EnumOperandTypes.INT_MEMORY_REGISTER)
                {
                    minforSDR = (int)tagList[i].StartRange;
                    maxforSDR = (int)tagList[i].EndRange;
                }
            }
        }

        /// <summary>
        /// Get tag, comment string length from CrossReferenceInfo
        /// </summary>
        /// <param name="item">cross reference item to process</param>
        /// <param name="symbolTable">symbol table</param>
        /// <param name="isExclude">exclude tags and comments of the system area</param>
        /// <param name="totalSize">incremented by the size of tag+comment</param>
        /// <param name="nOpeTypes">if opeType changed, nOpeTypes incrimented</param>
        /// <returns>true if the item has tag or comment data</returns>
        private bool ProcessTagCommentForSelectedCRWData(ICrossReferenceData item, ISymbolTable symbolTable, bool isExclude, ref int totalSize, ref byte nOpeTypes)
        {
            #region DATA_DECLARATION
            // opeBytes collects this entry's bytes in the layout written by
            // GetBinaryDataFromSelectedCRWData, and it is added to totalSize only when it is not
            // zero.
            int opeBytes = 0;
            string tagName = item.TagName;
            string comment = symbolTable.GetComment(tagName);
            string allocNo = symbolTable.GetAllocationNumber(tagName);
            bool isInRange = false;
            #endregion

            //Exclude system area
            if (!GlobalFunctions.IsValidAllocationNumber(allocNo))
            {
                // An allocation number rejected by IsValidAllocationNumber adds no bytes and
                // leaves the type count unchanged.
                return false;
            }

            // Only D and M addresses are checked against the limits; for any other leading letter
            // isInRange stays false, so its tag and comment are always counted.
            string operand = allocNo.Substring(0, 1);
            if (operand.Equals("D"))
            {
                // For a data register bit address the leading letter and the last three characters
                // are dropped to leave the register number; otherwise only the letter is dropped.
                if (GlobalFunctions.GetOperandTypeFromAllocationNumber(item.SymbolName) == EnumOperandTypes.DATA_REGISTER_BIT_ADDRESS)
                {
                    operand = allocNo.Substring(1, allocNo.Length - 4);
                }
                else
                {
                    operand = allocNo.Substring(1, allocNo.Length - 1);
                }
                // Int32.Parse throws if the remaining text is not a plain number.
                int tagNumber = (int)Int32.Parse(operand); ;
                // The limits are inclusive; if both are still zero, only number 0 counts as in
                // range.
                if (tagNumber >= minforSDR && tagNumber <= maxforSDR)
                {
                    isInRange = true;
                }
                else
                {
                    isInRange = false;
                }
            }
            else if (operand.Equals("M"))
            {
                operand = allocNo.Substring(1, allocNo.Length - 1);
                int tagNumber = (int)Int32.Parse(operand);
                if (tagNumber >= minforSIR && tagNumber <= maxforSIR)
                {
                    isInRange = true;
                }
                else
                {
                    isInRange = false;
                }
            }

            //System Tag output Definition (1 byte at least)
            if (tagName != string.Empty && tagName != allocNo)
            {
                // A tag equal to its own allocation number costs nothing; inside the limits, real
                // tag names are also dropped when isExclude is set.
                if (isInRange)
                {
                    if (!isExclude)
                    {
                        // One length byte plus the UTF-8 bytes capped at 255, so "PUMP" costs 1 +
                        // 4 = 5 bytes.
                        opeBytes++;
                        int size = Encoding.UTF8.GetByteCount(tagName);
                        if (255 < size)
                        {
                            size = 255;
                        }
                        opeBytes += size;
                    }
                }
                else
                {
                    opeBytes++;
                    int size = Encoding.UTF8.GetByteCount(tagName);
                    if (255 < size)
                    {
                        size = 255;
                    }
                    opeBytes += size;
                }
            }

            // Comments follow the same rule as tags with the MAX_SIZE_COMMENT cap; an excluded
            // in-range entry therefore ends with zero bytes.
            if (!comment.Equals(string.Empty))
            {
                if (isInRange)
                {
                    if (!isExclude)
                    {
                        opeBytes++;
                        int size = Encoding.UTF8.GetByteCount(comment);
                        if (size > MAX_SIZE_COMMENT)
                        {
                            size = MAX_SIZE_COMMENT;
                        }
                        opeBytes += size;
                    }
                }
                else
                {
                    opeBytes++;
                    int size = Encoding.UTF8.GetByteCount(comment);
                    if (size > MAX_SIZE_COMMENT)
                    {
                        size = MAX_SIZE_COMMENT;
                    }
                    opeBytes += size;
                }
            }

            // With nothing to emit, totalSize and the type count are left as they were.
            if (opeBytes == 0)
            {
                return false;
            }

            // The fixed three bytes match the two-byte allocation number and the flag byte written
            // for each entry.
            opeBytes += 3;
            totalSize = totalSize + opeBytes;

            //Indentify operand type for getting nOpeTypes
            //Bitnumber of word operand should be erased.
            if (allocNo.IndexOf(".") >= 0)
            {
                allocNo = allocNo.Substring(0, allocNo.IndexOf(".") - 1);
            }

            // A type that differs from the previous entry's opens a new group, which
            // GetTagAndCommentSize charges five bytes, so entries arriving sorted keep each type's
            // run together.
            if (GlobalFunctions.GetOperandType(allocNo) != opeType)
            {
                nOpeTypes++;
                opeType = GlobalFunctions.GetOperandType(allocNo);
            }

            return true;
        }

        /// <summary>
        /// Sizes every program of the ladder in turn; program must be an ILadder, and each pass
        /// rescans one program into crossReferenceInfo and sizes only its uncommented, distinct
        /// tags.
        /// </summary>
        private void ProcessAllProgramsFromLadder(IProgramEditor program, ref int totalSize, ref byte nOpeTypes, ISymbolTable symbolTable, bool isExclude)
        {
            //Clear the SDR/SIR range.
            minforSDR = 0;
            maxforSDR = 0;
            minforSIR = 0;
            maxforSIR = 0;

            ILadder ladder = program as ILadder;
            // The limits are read once for all programs after zeroing, so a PLC without these
            // ranges keeps both limits at 0.
            GetRangeOfSDRSIR();

            foreach (IProgram eachProgram in ladder.AllPrograms)
            {
                ProcessSymbol(eachProgram, symbolTable);
                // The list has to be read right after ProcessSymbol because the next pass clears
                // it.
                ICrossReferenceInformation crworfmation = crossReferenceInfo.GetUncommentedCrossReference().GetDistinctTagNames();

                // Sorting fixes the order in which type changes are counted, the same order the
                // binary ladder routine writes.
                crworfmation.SortBySymbolName();

                // Resetting for each program makes the first counted entry of every program open a
                // new type group, matching the binary ladder routine.
                opeType = EnumOperandTypes.Undefined;
                for (int j = 0; j < crworfmation.Count; j++)
                {
                    ProcessTagCommentForSelectedCRWData(crworfmation[j],
                                                        symbolTable,
                                                        isExclude,
                                                        ref totalSize,
                                                        ref nOpeTypes);
                }

            }
        }

        /// <summary>
        /// Sizes a function block diagram: it scans all blocks once, keeps one entry per symbol
        /// name (the last one seen), and sizes those in first-seen order without sorting.
        /// </summary>
        public void ProcessAllCircuitsFromFBD(IProgramEditor program, ref int totalSize, ref byte nOpeTypes, ISymbolTable symbolTable, bool isExclude)
        {
             minforSDR = 0;
             maxforSDR = 0;
             minforSIR = 0;
             maxforSIR = 0;

            ProcessSymbolForFBD(program, symbolTable);

            List<ICrossReferenceData> crossReferenceData = crossReferenceInfo.GroupBy(x => x.SymbolName)
                                                                             .Select(g => g.Last()).ToList();
            // Here the limits are read after the scan; ProcessSymbolForFBD does not use them, so
            // they only need to be in place before the sizing loop.
            GetRangeOfSDRSIR();

            foreach (ICrossReferenceData row in crossReferenceData)
            {
                ProcessTagCommentForSelectedCRWData(row, symbolTable, isExclude,
                                                                        ref totalSize, ref nOpeTypes);
             }
        }

        /// <summary>
        /// Scans the diagram's function blocks, except comment blocks, and fills crossReferenceInfo
        /// with each block's entries, marked with program ID -1 and the main circuit name.
        /// </summary>
        public void ProcessSymbolForFBD(IProgramEditor program, ISymbolTable symbolTable)
        {
            if (program == null)//if null is passed
            {
                return;
            }
            else
            {
                #region Members

                cirucitDiagram = program as ICircuitDiagram;
                iSymbolTable = symbolTable;
                string campand = xmlResourceManager.GetMLString("MAIN_CIRCUIT_0", "Main Circuit");

                crossReferenceInfo.Clear();

                ITagValidator tagValidator = TagValidator.Instance;

                tagValidator.ClearStaticTagRangeList();

                ProgressDialog progressDialog = new ProgressDialog(xmlResourceManager.GetMLString("CROSS_REFERENCE_0", "Cross Reference"));

                progressDialog.Show();

                #endregion Members

                try
                {

                    // FBPElements is filtered twice: first down to function blocks, then to drop
                    // the two comment block types.
                    IEnumerable < IFBEntity > fbEntity = cirucitDiagram.FBPElements.Where
                      (element => element is IFunctionBlock).Where(block => block.FunctionBlockType != FBType.COMMENT_CIRCUIT_BLOCK && block.FunctionBlockType != FBType.COMMENT_FB);

                    int i = 0;
                    // Count() runs the filter over the elements once more; with zero blocks the
                    // loop body never runs, so the progress division is never reached.
                    int j = fbEntity.Count();

                    foreach (IFunctionBlock entitiy in fbEntity)
                    {
                        // The block is queried before the dialog check, so after the dialog closes
                        // one more block is queried and its entries are discarded by the break.
                        CrossReferenceInformation tInfo = (CrossReferenceInformation)entitiy.GetCrossReferenceData(symbolTable,cirucitDiagram);
                        if (progressDialog.IsDisposed)
                            break;

                        progressDialog.PercentCompleted = ((i * 100) / j) / 2;

                        int count = tInfo.Count;
                            for (int k = 0; k < count; k++)
                            {
                                ICrossReferenceData crossReferenceObject = tInfo[k];

                                // Unlike ladder entries, these get no rung position; only the
                                // program ID and the circuit name are set.
                                crossReferenceObject.ProgramID = -1;
                                crossReferenceObject.FBDProgramName = campand;
                                crossReferenceInfo.Add(crossReferenceObject);
                            }
                        i++;
                    }
                }//End of try
                finally
                {
                    // There is no catch here, so an exception leaves the method once the dialog is
                    // closed.
                    if (!progressDialog.IsDisposed)
                    {
                        progressDialog.PercentCompleted = 100;
                        progressDialog.Close();
                    }
                }

                tagValidator.ClearStaticTagRangeList();
            }
        }

        #endregion PRIVATE_METHODS

        #region STATIC_METHODS

        /// <summary>
        /// Counts the bytes of the tag and comment layout that GetBinaryDataForTagAndComment
        /// writes, choosing the diagram or ladder path from the current program kind.
        /// </summary>
        public int GetTagAndCommentSize(IProgramEditor program, ISymbolTable symbolTable, bool isExclude)
        {
            int totalSize = 0;
            byte nOpeTypes = 0;
            // opeType and the counters start fresh so that an earlier run cannot merge its last
            // type group into this one.
            opeType = EnumOperandTypes.Undefined;

            if (GlobalFunctions.IsFBDProgram())
            {
                ProcessAllCircuitsFromFBD(program, ref totalSize, ref nOpeTypes, symbolTable, isExclude);
            }
            
            else
            {
                ProcessAllProgramsFromLadder(program, ref totalSize
                    , ref nOpeTypes, symbolTable, isExclude);
            }

            // Only a non-empty result gets the overhead of five bytes per type group (code byte
            // and four-byte count) and two header bytes; three 8-byte entries in two groups give
            // 24 + 10 + 2 = 36, while no entries give 0.
            if (totalSize != 0)
            {
                totalSize += nOpeTypes * 5;
                totalSize += 2;
            }

            return totalSize;
        }//End of GetTagAndCommentSize();

        /// <summary>
        /// Appends the tag and comment block to binaryData: a header of 0x06 and the group count,
        /// then for each operand type a code byte, a four-byte little-endian entry count and the
        /// entries.
        /// </summary>
        public void GetBinaryDataForTagAndComment(IProgramEditor programEditor,
            ISymbolTable symbolTable, ArrayList binaryData, bool isExcludeSIRDIR)
        {
            try
            {
                #region Data Declaration

                byte nOpeTypes = 0;
                int nOperands = 0;
                opeType = EnumOperandTypes.Undefined;
                // data buffers the entries of the open type group until its count is known; the
                // per-entry routine flushes it into binaryData when the type changes.
                List<byte> data = new List<byte>();

                #endregion Data Declaration

                if (!GlobalFunctions.IsFBDProgram())
                {
                    ILadder ladder = programEditor as ILadder;
                    GetBinaryDataForTagAndCommentForLadder(ladder, symbolTable, binaryData,
                                                       isExcludeSIRDIR, ref nOpeTypes, ref nOperands, data);
                }
                else
                {
                    ICircuitDiagram circuitDiagram = programEditor as ICircuitDiagram;
                    GetBinaryDataForTagAndCommentForFBD(circuitDiagram, symbolTable, binaryData,
                                                        isExcludeSIRDIR, ref nOpeTypes, ref nOperands, data);
                }

                // Flushes the last open group, because the per-entry routine only writes a group
                // when the next type begins.
                if (0 < nOperands)
                {
                    // The count is written low byte first, so 300 entries become 0x2C, 0x01, 0x00,
                    // 0x00.
                    binaryData.Add((byte)((nOperands) & 0xff));
                    binaryData.Add((byte)(((nOperands) & 0xff00) >> 8));
                    binaryData.Add((byte)(((nOperands) & 0xff0000) >> 16));
                    binaryData.Add((byte)(((nOperands) & unchecked((int)0xff000000)) >> 24));
                    nOperands = 0;
                    binaryData.AddRange(data.ToArray());
                    data.Clear();
                }

                // The header is inserted at the front once all groups are written, because the
                // group count is only known at the end; two inserts at index 0 put 0x06 first and
                // nOpeTypes second.
                if (0 < nOpeTypes)
                {
                    binaryData.Insert(0, nOpeTypes);
                    binaryData.Insert(0, (byte)0x06);
                }

            }//try
            catch (Exception e)
            {
                // The exception is written to the console and thrown again, so callers still see
                // the failure.
                System.Console.WriteLine(e.Message);
                throw e;
            }
        }

        /// <summary>
        /// Writes one entry into data; when its type differs from the previous entry's, it first
        /// writes the open group into binaryData and then the new type code, and it returns false
        /// for entries with nothing to write.
        /// </summary>
        private bool GetBinaryDataFromSelectedCRWData(ICrossReferenceData tempInfo,
            ISymbolTable symbolTable,
            bool isExcludeSIRDIR,
            ref byte nOpeTypes, ref int nOperands, ArrayList binaryData, List<byte> data)
        {
            #region Data Declaration

            EnumOperandTypes typeOfOperand;
            ushort opeNumber; byte opeBytes;
            string tagName = tempInfo.TagName;
            string allocNo = symbolTable.GetAllocationNumber(tagName);
            string comment = symbolTable.GetComment(tagName);
            // A tag that is only its own allocation number is treated as no tag, so at most the
            // comment is written.
            if (string.IsNullOrEmpty(tagName) || tagName.Equals(allocNo))
            {
                tagName = string.Empty;
            }
            if (!GlobalFunctions.IsValidAllocationNumber(allocNo))
            {
                return false;
            }

            // Without a tag name or a comment there is nothing to write, and the entry leaves the
            // type tracking untouched.
            if (string.IsNullOrEmpty(tagName) && string.IsNullOrEmpty(comment))
            {
                return false;
            }
            string offset = allocNo.Substring(0, 1);
            #endregion

            MonitorOperand operand = new MonitorOperand(allocNo);

            // D and M numbers are parsed the same way as in the size routine; entries inside the
            // limits are skipped whole when isExcludeSIRDIR is set, before any group is opened.
            if (offset.Equals("D"))
            {
                if (operand.OperandType == EnumOperandTypes.DATA_REGISTER_BIT_ADDRESS)
                {
                    offset = allocNo.Substring(1, allocNo.Length - 4);
                }
                else
                {
                    offset = allocNo.Substring(1, allocNo.Length - 1);
                }
                int tagNumber = int.Parse(offset);
                if ((tagNumber >= minforSDR && tagNumber <= maxforSDR) && isExcludeSIRDIR)
                {
                    return false;
                }
            }
            else if (offset.Equals("M"))
            {
                offset = allocNo.Substring(1, allocNo.Length - 1);
                int tagNumber = int.Parse(offset);
                if ((tagNumber >= minforSIR && tagNumber <= maxforSIR) && isExcludeSIRDIR)
                {
                    return false;
                }
            }

            // typeOfOperand decides the grouping: timers and counters are split by their subtype,
            // and an address containing a dot is grouped by GetOperandType of its leading part.
            typeOfOperand = operand.OperandType;
            //use the the actul operand type for timers and counters.
            if (operand.OperandType == EnumOperandTypes.TIMER_INPUT_OPERAND ||
                operand.OperandType == EnumOperandTypes.COUNTER_INPUT_OPERAND)
            {
                typeOfOperand = GlobalFunctions.GetTimerCounterType(operand.OperandString);
            }
            //Indentify operand type for getting nOpeTypes
            //Bitnumber of word operand should be erased.
            else if (allocNo.IndexOf(".") > 0)
            {
                typeOfOperand = GlobalFunctions.GetOperandType(allocNo.Substring(0, allocNo.IndexOf(".") - 1));
            }
            else
            {
                typeOfOperand = operand.OperandType;
            }

            // A type change closes the open group: its four-byte count and buffered entries go to
            // binaryData before the new code byte, so each count sits in front of its own entries.
            if (!opeType.Equals(typeOfOperand))
            {
                //Write the stack
                if (0 < nOperands)
                {
                    binaryData.Add((byte)((nOperands) & 0xff));
                    binaryData.Add((byte)(((nOperands) & 0xff00) >> 8));
                    binaryData.Add((byte)(((nOperands) & 0xff0000) >> 16));
                    binaryData.Add((byte)(((nOperands) & unchecked((int)0xff000000)) >> 24));
                    nOperands = 0;
                    binaryData.AddRange(data.ToArray());
                    data.Clear();
                }

                // The code byte comes from operand.OperandType, with timers and counters coded by
                // subtype; types not listed get 0x06, and timer or counter subtypes not listed get
                // 0xff.
                switch (operand.OperandType)
                {
                    case EnumOperandTypes.InputRelay:
                        opeBytes = 0x0;
                        break;

                    case EnumOperandTypes.ShiftRegister:
                        opeBytes = 0x01;
                        break;

                    case EnumOperandTypes.INT_INPUT_RELAY:
                    case EnumOperandTypes.INT_MEMORY_BIT:
                    case EnumOperandTypes.PLC_LINK_INTPUT_RELAY:
                    case EnumOperandTypes.DATA_LINK_INT_INPUT_RELAY:
                        opeBytes = 0x02;
                        break;

                    case EnumOperandTypes.DataRegister:
                        opeBytes = 0x03;
                        break;

                    case EnumOperandTypes.TIMER_INPUT_OPERAND:
                    case EnumOperandTypes.COUNTER_INPUT_OPERAND:
                        switch (GlobalFunctions.GetTimerCounterType(operand.OperandString))
                        {
                            case EnumOperandTypes.TIMER_CONTACT:
                                opeBytes = 0x04;
                                break;

                            case EnumOperandTypes.HIGH_SPEED_TIMER_INPUT_OPERAND_0:
                                opeBytes = 0x0a;
                                break;

                            case EnumOperandTypes.HIGH_SPEED_TIMER_INPUT_OPERAND_1:
                                opeBytes = 0x0b;
                                break;
                            case EnumOperandTypes.COUNTER_CONTACT: opeBytes = 0x05; break;

                            case EnumOperandTypes.HIGH_SPEED_TIMER_INPUT_OPERAND_2:
                                opeBytes = 0x0c;
                                break;

                            case EnumOperandTypes.HIGH_SPEED_TIMER_INPUT_OPERAND_3:
                                opeBytes = 0x0d;
                                break;

                            default:
                                opeBytes = 0xff;
                                break;
                        }
                        break;

                    case EnumOperandTypes.INT_CONTACT:
                    case EnumOperandTypes.PLC_LINK_CONTACT:
                        opeBytes = 0x07;
                        break;

                    case EnumOperandTypes.CALENDAR_VALUES:
                        opeBytes = 0x0e;
                        break;

                    case EnumOperandTypes.DISPLAY_ELEMENT:
                        opeBytes = 0x0f;
                        break;

                    default:
                        opeBytes = 0x06;
                        break;
                }//End of switch(operand.GetOperandType())
                binaryData.Add(opeBytes);
                // nOpeTypes counts the code bytes written and becomes the header's group count.
                nOpeTypes++;
            }//End of if(!opeType.Equals(typeOfOperand))
            // Set after every written entry so the next entry is compared with this one.
            opeType = typeOfOperand;
            // The allocation number is cut to 16 bits and written low byte first.
            opeNumber = (ushort)operand.AllocationNumber;

            data.Add((byte)((opeNumber) & 0xff));
            data.Add((byte)(((opeNumber) & 0xff00) >> 8));

            // Add bit if it is word
            opeBytes = 0x0;

            // The flag byte records what follows: bit 0 a tag, bit 1 a comment, bit 2 a bit
            // address whose bit number sits in the upper four bits; bit 5 with a comment gives
            // 0x50 | 4 | 2 = 0x56.
            if (EnumOperandTypes.DATA_REGISTER_BIT_ADDRESS == operand.OperandType
                || EnumOperandTypes.CALENDAR_VALUES == operand.OperandType)
            {
                opeBytes |= (byte)((operand.GetBitAddressOfWordOperand() << 4) & 0xf0);
                opeBytes |= 4;
            }

            if (!tagName.Equals(string.Empty))
            {
                opeBytes |= 1;
            }

            if (!comment.Equals(string.Empty))
            {
                opeBytes |= 2;
            }

            data.Add(opeBytes);

            //Process tag for tag display type
            if (!tagName.Equals(string.Empty))
            {
                // Each text is preceded by a length byte holding its UTF-8 byte count; the cap
                // keeps that count within one byte.
                int size = Encoding.UTF8.GetByteCount(tagName);
                if (255 < size)
                {
                    size = 255;
                }

                data.Add((byte)(size));
                // The size byte is capped at 255, and the tag is copied truncated to the capped
                // size, the same as the comment.
                data.AddRange(Encoding.UTF8.GetBytes(tagName).Take(size));
            }

            if (!comment.Equals(string.Empty))
            {
                // The comment is copied into a buffer of the capped size, so only its first
                // MAX_SIZE_COMMENT bytes are written.
                int size = Encoding.UTF8.GetByteCount(comment);
                if (size > MAX_SIZE_COMMENT)
                {
                    size = MAX_SIZE_COMMENT;
                }
                data.Add((byte)(size));
                byte[] data2 = new byte[size];
                Array.Copy(Encoding.UTF8.GetBytes(comment),
                    0, data2, 0, size);
                data.AddRange(data2);
            }

            // The entry counts toward the open group only after all its bytes are buffered.
            nOperands++;

            return true;
        }

        /// <summary>
        /// Writes every program of the ladder in the order the ladder sizing routine counts them:
        /// rescan, keep uncommented distinct tags, sort, then write each entry.
        /// </summary>
        private void GetBinaryDataForTagAndCommentForLadder(IProgramEditor editorProgram, ISymbolTable symbolTable, ArrayList binaryData,
            bool isExcludeSIRDIR, ref byte nOpeTypes, ref int nOperands, List<byte> data)
        {
            //Clear the SDR/SIR range.
            minforSDR = 0;
            maxforSDR = 0;
            minforSIR = 0;
            maxforSIR = 0;

            ILadder ladder = editorProgram as ILadder;

            GetRangeOfSDRSIR();

            foreach (IProgram eachProgram in ladder.AllPrograms)
            {
                ProcessSymbol(eachProgram, symbolTable);
                // GetCrossReferenceData returns the same list that ProcessSymbol has just filled.
                ICrossReferenceInformation crworfmation = GetCrossReferenceData.GetUncommentedCrossReference().GetDistinctTagNames();

                crworfmation.SortBySymbolName();

                // opeType is reset only for programs that have entries, so each such program opens
                // its first group anew, even when the type repeats across programs.
                if (crworfmation.Count != 0)
                {
                    opeType = EnumOperandTypes.Undefined;

                    for (int j = 0; j < crworfmation.Count; j++)
                    {
                        GetBinaryDataFromSelectedCRWData(crworfmation[j]
                                                         , symbolTable, isExcludeSIRDIR,
                                                         ref nOpeTypes, ref nOperands, binaryData, data);
                    }
                }
            }
        }

        /// <summary>
        /// Writes a diagram's entries in the order the diagram sizing routine counts them: one
        /// entry per symbol name, the last one seen, in first-seen order.
        /// </summary>
        private void GetBinaryDataForTagAndCommentForFBD(IProgramEditor editorProgram, ISymbolTable symbolTable, ArrayList binaryData,
            bool isExcludeSIRDIR, ref byte nOpeTypes, ref int nOperands, List<byte> data)
        {
             minforSDR = 0;
             maxforSDR = 0;
             minforSIR = 0;
             maxforSIR = 0;

            GetRangeOfSDRSIR();
            ProcessSymbolForFBD(editorProgram, symbolTable);
            
            List<ICrossReferenceData> crossReferenceData = crossReferenceInfo.GroupBy(x => x.SymbolName)
                                                                             .Select(g => g.Last()).ToList();
            foreach (ICrossReferenceData row in crossReferenceData)
            {
                GetBinaryDataFromSelectedCRWData(row, symbolTable, isExcludeSIRDIR,
                                                 ref nOpeTypes, ref nOperands, binaryData, data);
            }
        }


        #endregion STATIC_METHODS

        #region COMPARISION METHODS

        /// <summary>
        /// Treats two DBNull values as equal and a single DBNull as unequal; any other pair is
        /// compared with A's Equals, so A must not be null.
        /// </summary>
        private bool ColumnEqual(object A, object B)
        {
            if (A == DBNull.Value && B == DBNull.Value)
                //both are DBNull.Value
                return true;
            if (A == DBNull.Value || B == DBNull.Value)
                //only one is DBNull.Value
                return false;
            return (A.Equals(B));  // value type standard comparison
        }
        #endregion COMPARISION METHODS
    }
}
