/*
 * Holds one function block diagram as a single list of blocks and wires, plus a separate list of
 * text objects, and edits, searches and compares that content. Entities enter through AddEntity,
 * which applies the per-PLC block limits and marks device addresses as used. They leave through
 * DeleteSelectedEntity or DeleteFunctionalBlock, which unhook wires from both connectors before
 * removing anything. AddItemForUndoRedoAction wraps a clone of an edit in an undo/redo command and
 * subscribes actionDataObj_OnExecuteCommand, so replaying that command calls back here to add,
 * delete or rebuild the matching live entity. CompareUploadedCircuit compares this circuit with an
 * uploaded one block by block, in address order, and then compares comments, tags, remote hosts
 * and text objects.
 */
using CommonClasses.DataClasses;
using CommonInterfaces;
using Globals;
using Globals.FBD;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using ICircuitDiagram = FBCommonInterfaces.ICircuitDiagram;
using IFBEntity = FBCommonInterfaces.IFBEntity;
using IFunctionBlock = FBCommonInterfaces.IFunctionBlock;
using ITextObject = FBCommonInterfaces.ITextObject;
using IUndoRedo = FBCommonInterfaces.IUndoRedo;
using IWire = FBCommonInterfaces.IWire;
using UndoRedoCommand = FBDDataClasses.UndoRedo.UndoRedoCommand;
using ActionData = FBDDataClasses.UndoRedo.UndoRedoCommand.ActionData;
using FBCommonInterfaces;
using FBCommonInterfaces.EventClasses;
using FBD.CommonEnumerations;
using FBConfigurationManagement;
using System.Diagnostics;
using FBDDataClasses.BasicDrawing.FunctionalBlocks;
using FBDDataClasses.Wire;
using FBDDataClasses.UndoRedo;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
using FBDDataClasses.BasicDrawing.Wire;

namespace FBDDataClasses
{
    /// <summary>
    /// This class holds the function block diagram circuit data.
    /// </summary>
    [Serializable]
    public class CircuitDiagram : ProgramEditor, ICircuitDiagram, CommonInterfaces.IProgramEditor
    {
        #region declarations

        /// <summary>
        /// Blocks and wires share this one list, so every search below skips the kind it does not
        /// want, and list order decides which match is returned first.
        /// </summary>
        private List<IFBEntity> fbEntities = new List<IFBEntity>();
        /// <summary>
        /// Used by GetFunctionBlockForDeviceAddress and GetFunctionBlockForDeviceAddressForCompare
        /// to turn an address into an allocation number before searching.
        /// </summary>
        private ISymbolTable symbolTable;
        /// <summary>
        /// Created once per circuit in the constructor; every undo/redo command built by
        /// AddItemForUndoRedoAction is queued here.
        /// </summary>
        private IUndoRedo undoRedoObj;
        /// <summary>
        /// Top-left point of the block last placed by an undo/redo update;
        /// ModifyDrawingEntityProperty falls back to it when no block sits at the clone's own
        /// position.
        /// </summary>
        private Point selectionArea = new Point(0, 0);
        /// <summary>
        /// Last action type replayed by actionDataObj_OnExecuteCommand, exposed through
        /// UndoRedoActionCommand.
        /// </summary>
        private UndoRedoCommandActionType undoRedoCommand;
        /// <summary>
        /// Only stored and handed out through FunctionBlockExecutionOrder; no method in this class
        /// reorders it.
        /// </summary>
        private List<IFunctionBlock> functionBlockExecutionOrder = new List<IFunctionBlock>();
        /// <summary>
        /// When true, AddEntity does not mark device addresses as used, so loading an uploaded
        /// circuit for comparison leaves the editor's address bookkeeping unchanged.
        /// </summary>
        private bool isCircuitForProgramCompare;
        /// <summary>
        /// AddTextObjectEntity and undo/redo both insert at index 0, so this list runs newest
        /// first.
        /// </summary>
        private List<ITextObject> textObjectEntities = new List<ITextObject>();
        #endregion declarations

        #region constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="CircuitDiagram"/> class.
        /// </summary>
        /// <param name="symbolTable">The symbol table.</param>
        public CircuitDiagram(ISymbolTable symbolTable)
        {
            // The symbol table is kept by reference, so later changes made through it affect
            // address lookups in this circuit.
            this.symbolTable = symbolTable;
            undoRedoObj = new FBDUndoRedo();
            // The comment download data is built with this circuit as its owner, so it must come
            // after the fields it may read are set.
            commentDownloadData = new CommentDownloadData(this);
        }
        #endregion constructor

        #region properties
        /// <summary>
        /// gets and sets the FB entities.
        /// </summary>
        public List<IFBEntity> FBPElements
        {
            get
            {
                return fbEntities;
            }

            set
            {
                // Replaces the list reference itself, so callers that held the old list no longer
                // see this circuit's entities.
                fbEntities = value;
            }
        }

        /// <summary>
        /// gets the symbol table.
        /// </summary>
        public ISymbolTable SymbolTable
        {
            get
            {
                return symbolTable;
            }
        }

        /// <summary>
        /// gets the undo & redo object.
        /// </summary>
        public IUndoRedo UndoRedoObject
        {
            get
            {
                return undoRedoObj;
            }
        }

        /// <summary>
        /// gets or sets a value indicating whether this instance is uploaded circuit for program compare.
        /// </summary>
        public bool IsUploadedCircuitForProgramCompare
        {
            get
            {
                return isCircuitForProgramCompare;
            }

            set
            {
                isCircuitForProgramCompare = value;
            }
        }

        /// <summary>
        /// gets or sets the selection area.
        /// </summary>
        public Point SelectionArea
        {
            get
            {
                return selectionArea;
            }

            set
            {
                selectionArea = value;
            }
        }

        /// <summary>
        /// gets the undo redo action command type.
        /// </summary>
        public UndoRedoCommandActionType UndoRedoActionCommand
        {
            get
            {
                return undoRedoCommand;
            }
        }

        /// <summary>
        /// gets and sets the function block execution order.
        /// </summary>
        public List<IFunctionBlock> FunctionBlockExecutionOrder
        {
            get
            {
                return functionBlockExecutionOrder;
            }

            set
            {
                functionBlockExecutionOrder = value;
            }
        }

        /// <summary>
        /// Gets the ID for FBD program
        /// </summary>
        public override int ID
        {
            get
            {
                int iD;
                iD = -1;
                // An FBD program reports -1 as its ID in every case.
                return iD;
            }
        }

        /// <summary>
        /// gets and sets the text object entities.
        /// </summary>
        public List<ITextObject> TextObjectElements
        {
            get
            {
                return textObjectEntities;
            }
            set
            {
                textObjectEntities = value;
            }
        }
        #endregion properties

        #region methods

        /// <summary>
        /// compares the current circuit with the uploaded circuit.
        /// </summary>
        /// <param name="uploadedCircuit">The uploaded circuit.</param>
        /// <param name="compareResult">The result of comparison.</param>
        public void CompareUploadedCircuit(ICircuitDiagram uploadedCircuit, WindLDR.CommonInterfaces.ICompareResult compareResult)
        {
            // UserProgram must be set before CompareDownloadedComments runs, because that method
            // asks compareResult.UserProgram which comment kinds were uploaded.
            compareResult.UserProgram = this;
            // The uploaded circuit is cast to IProgramEditor here and below, so it must implement
            // both interfaces.
            compareResult.PLCProgram = (CommonInterfaces.IProgramEditor)uploadedCircuit;
            CompareUserProgram(uploadedCircuit, compareResult);
            CompareFunctionAreaSettings((CommonInterfaces.IProgramEditor)uploadedCircuit, compareResult);
            CompareDownloadedComments((CommonInterfaces.IProgramEditor)uploadedCircuit, compareResult);
            // This overwrites the IsUserProgramEqual value that CompareUserProgram set, so the
            // final verdict comes from the rows the result collected.
            compareResult.IsUserProgramEqual = compareResult.IsWindLDRandPLCCircuitEqual();
        }

        /// <summary>
        /// gets the function block for program compare.
        /// </summary>
        /// <param name="uploadedCircuit">The uploaded circuit.</param>
        /// <returns></returns>
        public List<IFunctionBlock> GetFunctionBlocksForProgramComparison(ICircuitDiagram uploadedCircuit)
        {
            // Works on the circuit passed in, not on this instance, so it serves both the editor
            // circuit and the uploaded one.
            List<IFunctionBlock> comparableFunctionBlocks = new List<IFunctionBlock>();
            foreach (IFBEntity winLDREntity in uploadedCircuit.FBPElements)
            {
                if (!(winLDREntity is IWire))
                {
                    // Every entity that is not a wire is taken as an IFunctionBlock, so the list
                    // is expected to hold only those two kinds.
                    IFunctionBlock currentFB = winLDREntity as IFunctionBlock;
                    // Blocks whose CanCompareFunctionBlock is false are left out, so they produce
                    // no comparison row.
                    if (currentFB.CanCompareFunctionBlock)
                        comparableFunctionBlocks.Add(currentFB);
                }
            }
            return comparableFunctionBlocks;
        }

        /// <summary>
        /// gets the input element for compare.
        /// </summary>
        /// <param name="uploadedCircuit">The uploaded circuit.</param>
        /// <param name="compareResult">The result of comparison.</param>
        private void CompareUserProgram(ICircuitDiagram uploadedCircuit, WindLDR.CommonInterfaces.ICompareResult compareResult)
        {
            bool isEqual = true;
            // Yields the union of comparable addresses from both circuits, each address once,
            // sorted by operand prefix.
            List<string> usedFunctionBlockinCircuits = GetUsedFunctionBlockInCircuits(uploadedCircuit);
            if (usedFunctionBlockinCircuits.Count() != 0)
            {
                foreach (string allocationNo in usedFunctionBlockinCircuits)
                {
                    // Each address is looked up separately in the editor circuit and in the
                    // uploaded one, and each lookup uses that circuit's own symbol table.
                    IFunctionBlock windLDRBlock = GetFunctionBlockForDeviceAddressForCompare(allocationNo, this);
                    // A null on either side means the address exists on one side only, which the
                    // first two branches report.
                    IFunctionBlock PLCBlock = uploadedCircuit.GetFunctionBlockForDeviceAddressForCompare(allocationNo, uploadedCircuit);
                    if (windLDRBlock == null)
                    {
                        // Present only in the uploaded PLC program: the editor column of the row
                        // stays empty.
                        compareResult.CompareCircuitDiagram.AddChildNode(new CompareResultRow(allocationNo, string.Empty, GetFunctionBlockName(PLCBlock)));
                    }
                    else if (PLCBlock == null)
                    {
                        // Present only in the editor: the PLC column of the row stays empty.
                        compareResult.CompareCircuitDiagram.AddChildNode(new CompareResultRow(allocationNo, GetFunctionBlockName(windLDRBlock), string.Empty));
                    }
                    else if (windLDRBlock.FunctionBlockType != PLCBlock.FunctionBlockType)
                    {
                        // Same address but a different block type: the row shows only the two
                        // names, with no detailed field comparison.
                        compareResult.CompareCircuitDiagram.AddChildNode(new CompareResultRow(allocationNo, GetFunctionBlockName(windLDRBlock), GetFunctionBlockName(PLCBlock)));
                    }
                    else
                    {
                        // Same type on both sides, so the block builds its own detailed comparison
                        // row against the PLC block.
                        compareResult.CompareCircuitDiagram.AddChildNode(windLDRBlock.GetProgramComparisonData(PLCBlock, true));
                    }
                }
            }
            compareResult.IsUserProgramEqual = isEqual;
        }

        /// <summary>
        /// Gets the name of the function block.
        /// </summary>
        /// <param name="windLDRBlock">The function block from circuit.</param>
        /// <returns></returns>
        private string GetFunctionBlockName(IFunctionBlock windLDRBlock)
        {
            string functionBlockName = string.Empty;
            // Plain I/O blocks are shown by their display text; every other type is shown by its
            // block name.
            switch (windLDRBlock.FunctionBlockType)
            {
                case FBType.INPUT:
                case FBType.OUTPUT:
                case FBType.ANALOGINPUT:
                    functionBlockName = windLDRBlock.FunctionBlockDisplayText.ToString();
                    break;
                default:
                    functionBlockName = windLDRBlock.FunctionBlockName;
                    break;
            }
            return functionBlockName;
        }
        /// <summary>
        /// Gets the used function block in circuits.
        /// </summary>
        /// <param name="uploadedCircuit">The uploaded circuit.</param>
        /// <returns></returns>
        private List<string> GetUsedFunctionBlockInCircuits(ICircuitDiagram uploadedCircuit)
        {
            List<string> listOfFunctionBlockSortedOrder = new List<string>();
            List<string> listfunctionblockdata = new List<string>();
            // Blocks are read from both circuits, so an address used on only one side still gets a
            // row.
            List<IFunctionBlock> listOfBlocksInCurrentCircuit = GetFunctionBlocksForProgramComparison(this);
            List<IFunctionBlock> listOfBlocksInUploadedCircuit = uploadedCircuit.GetFunctionBlocksForProgramComparison(uploadedCircuit);

            // The editor's blocks go in first; the second call appends only uploaded addresses
            // that are not already in the list.
            listOfFunctionBlockSortedOrder = GetCurrentCircuitSortedData(listOfFunctionBlockSortedOrder, listOfBlocksInCurrentCircuit);
            listOfFunctionBlockSortedOrder = GetCurrentCircuitSortedData(listOfFunctionBlockSortedOrder, listOfBlocksInUploadedCircuit);

            // Regroups the merged list by prefix in the fixed order B, T, C, AI, Q, M, sorting
            // each group as strings; an address starting with none of these prefixes is left out.
            // Worked example: editor addresses B002 and T001 with uploaded B001 and B002 merge to
            // B002, T001, B001 and end up as B001, B002, T001.
            List<string> boutputList = listOfFunctionBlockSortedOrder.FindAll(item => { return item.StartsWith("B"); });
            if (boutputList != null)
            {
                // Default string sort, not numeric: B10 sorts before B2 because the character 1
                // comes before 2.
                boutputList.Sort();
                listfunctionblockdata.AddRange(boutputList);
            }

            List<string> toutputList = listOfFunctionBlockSortedOrder.FindAll(item => { return item.StartsWith("T"); });
            if (toutputList != null)
            {
                toutputList.Sort();
                listfunctionblockdata.AddRange(toutputList);
            }

            List<string> coutputList = listOfFunctionBlockSortedOrder.FindAll(item => { return item.StartsWith("C"); });
            if (coutputList != null)
            {
                coutputList.Sort();
                listfunctionblockdata.AddRange(coutputList);
            }

            List<string> aioutputList = listOfFunctionBlockSortedOrder.FindAll(item => { return item.StartsWith("AI"); });
            if (aioutputList != null)
            {
                aioutputList.Sort();
                listfunctionblockdata.AddRange(aioutputList);
            }

            List<string> qoutputList = listOfFunctionBlockSortedOrder.FindAll(item => { return item.StartsWith("Q"); });
            if (qoutputList != null)
            {
                qoutputList.Sort();
                listfunctionblockdata.AddRange(qoutputList);
            }

            List<string> moutputList = listOfFunctionBlockSortedOrder.FindAll(item => { return item.StartsWith("M"); });
            if (moutputList != null)
            {
                moutputList.Sort();
                listfunctionblockdata.AddRange(moutputList);
            }

            return listfunctionblockdata;
        }
        /// <summary>
        /// Gets the current circuit sorted data.
        /// </summary>
        /// <param name="listOfFunctionBlockSortedOrder">The list of function block sorted order.</param>
        /// <param name="listOfBlocksInCurrentCircuit">The list of blocks in current circuit.</param>
        /// <returns></returns>
        private List<string> GetCurrentCircuitSortedData(List<string> listOfFunctionBlockSortedOrder,
            List<IFunctionBlock> listOfBlocksInCurrentCircuit)
        {
            Dictionary<string, int> mapBlockNumber = new Dictionary<string, int>();
            // Groups blocks by operand symbol; only the six symbols handled below take part, and
            // blocks with any other symbol are ignored.
            List<IGrouping<string, IFunctionBlock>> groupFunctionBlocks = listOfBlocksInCurrentCircuit.GroupBy(a => a.OperandSymBol).ToList();

            // FirstOrDefault returns null when the circuit has no block with this symbol, and the
            // group is then skipped.
            IGrouping<string, IFunctionBlock> bvalue = groupFunctionBlocks.Where(item => { return item.Key == "B"; }).FirstOrDefault();
            if (bvalue != null)
            {
                // The dictionary is filled with this group's addresses only, because
                // ListOfFunctionBlockSortedOrder clears it after every use.
                GetMapBlockNumberData(ref mapBlockNumber, bvalue);
                // The keys are copied to a new list before the call, so clearing the dictionary
                // inside does not affect the list being sorted.
                ListOfFunctionBlockSortedOrder(ref listOfFunctionBlockSortedOrder, mapBlockNumber, mapBlockNumber.Keys.ToList());
            }

            IGrouping<string, IFunctionBlock> tvalue = groupFunctionBlocks.Where(item => { return item.Key == "T"; }).FirstOrDefault();
            if (tvalue != null)
            {
                GetMapBlockNumberData(ref mapBlockNumber, tvalue);
                ListOfFunctionBlockSortedOrder(ref listOfFunctionBlockSortedOrder, mapBlockNumber, mapBlockNumber.Keys.ToList());
            }

            IGrouping<string, IFunctionBlock> cvalue = groupFunctionBlocks.Where(item => { return item.Key == "C"; }).FirstOrDefault();
            if (cvalue != null)
            {
                GetMapBlockNumberData(ref mapBlockNumber, cvalue);
                ListOfFunctionBlockSortedOrder(ref listOfFunctionBlockSortedOrder, mapBlockNumber, mapBlockNumber.Keys.ToList());
            }

            IGrouping<string, IFunctionBlock> aivalue = groupFunctionBlocks.Where(item => { return item.Key == "AI"; }).FirstOrDefault();
            if (aivalue != null)
            {
                GetMapBlockNumberData(ref mapBlockNumber, aivalue);
                ListOfFunctionBlockSortedOrder(ref listOfFunctionBlockSortedOrder, mapBlockNumber, mapBlockNumber.Keys.ToList());
            }

            IGrouping<string, IFunctionBlock> qvalue = groupFunctionBlocks.Where(item => { return item.Key == "Q"; }).FirstOrDefault();
            if (qvalue != null)
            {
                GetMapBlockNumberData(ref mapBlockNumber, qvalue);
                ListOfFunctionBlockSortedOrder(ref listOfFunctionBlockSortedOrder, mapBlockNumber, mapBlockNumber.Keys.ToList());
            }

            IGrouping<string, IFunctionBlock> mvalue = groupFunctionBlocks.Where(item => { return item.Key == "M"; }).FirstOrDefault();
            if (mvalue != null)
            {
                GetMapBlockNumberData(ref mapBlockNumber, mvalue);
                ListOfFunctionBlockSortedOrder(ref listOfFunctionBlockSortedOrder, mapBlockNumber, mapBlockNumber.Keys.ToList());
            }
            return listOfFunctionBlockSortedOrder;
        }
        /// <summary>
        /// Lists the of function block sorted order.
        /// </summary>
        /// <param name="listOfFunctionBlockSortedOrder">The list of function block sorted order.</param>
        /// <param name="mapBlockNumber">The map block number.</param>
        /// <param name="listdata">The listdata.</param>
        private static void ListOfFunctionBlockSortedOrder(ref List<string> listOfFunctionBlockSortedOrder, Dictionary<string, int> mapBlockNumber, List<string> listdata)
        {
            // Sorting the addresses of one group keeps each prefix group in string order within
            // the merged list.
            listdata.Sort();
            // Clearing here resets the shared dictionary so the next symbol group starts empty.
            mapBlockNumber.Clear();

            foreach (string itm in listdata)
            {
                // Skips addresses already taken from the other circuit, so an address used in both
                // circuits appears once.
                if (!(listOfFunctionBlockSortedOrder.Contains(itm)))
                {
                    listOfFunctionBlockSortedOrder.Add(itm);
                }
            }
        }
        /// <summary>
        /// Gets the map block no data.
        /// </summary>
        /// <param name="mapBlockNumber">The map block no.</param>
        /// <param name="bvalue">The value.</param>
        private void GetMapBlockNumberData(ref Dictionary<string, int> mapBlockNumber, IGrouping<string, IFunctionBlock> bvalue)
        {
            foreach (IFunctionBlock fbentity in bvalue)
            {
                // Two blocks with the same device address in one group add one key; the first
                // block's number is kept.
                if (!(mapBlockNumber.ContainsKey(fbentity.GetDeviceAddress())))
                {
                    mapBlockNumber.Add(fbentity.GetDeviceAddress(), fbentity.BlockNumber);
                }
            }
        }

        #region Download Comments

        /// <summary>
        /// Compares the downloaded comments.
        /// </summary>
        /// <param name="uploadedProgram">The uploaded program.</param>
        /// <param name="compareResult">The result of comparison.</param>
        private void CompareDownloadedComments(CommonInterfaces.IProgramEditor uploadedProgram, WindLDR.CommonInterfaces.ICompareResult compareResult)
        {
            //comments
            ISymbolTable uploadedCircuitSymbolTable = uploadedProgram.GetPlc().SymbolTable;
            // Both symbol tables come from the PLC objects that GetPlc returns, not from this
            // circuit's symbolTable field.
            ISymbolTable currentCircuitSymbolTable = this.GetPlc().SymbolTable;

            // Overflowing comments decide the result as unequal before any item is compared.
            if (uploadedProgram.IsCommentUploaded())
            {
                if (uploadedProgram.IsCommentOverFlow)
                {
                    compareResult.IsCommentsEqual = false;
                    return;
                }
            }
            else
            {
                // No uploaded comments: comparison is switched off and IsCommentsEqual is left as
                // it was.
                compareResult.IsCommentsEnabled = false;
                return;
            }

            // Each comment kind is compared only when either side uploaded it; the first mismatch
            // sets IsCommentsEqual to false and stops the method.
            if (uploadedProgram.IsCommentUploaded((int)CommentEnum.Tag) ||
                compareResult.UserProgram.IsCommentUploaded((int)CommentEnum.Tag))
            {
                if (!currentCircuitSymbolTable.CompareTo(uploadedCircuitSymbolTable))
                {
                    compareResult.IsCommentsEqual = false;
                    return;
                }
            }

            if (uploadedProgram.IsCommentUploaded((int)CommentEnum.RemoteComment)
                || compareResult.UserProgram.IsCommentUploaded((int)CommentEnum.RemoteComment))
            {
                // Remote host lists are compared through their own CompareTo.
                if (!this.RemoteHostList.CompareTo(uploadedProgram.RemoteHostList))
                {
                    compareResult.IsCommentsEqual = false;
                    return;
                }

            }

            if (uploadedProgram.IsCommentUploaded((int)CommentEnum.TextObject) ||
                compareResult.UserProgram.IsCommentUploaded((int)CommentEnum.TextObject))
            {
                // The uploaded program is cast to CircuitDiagram here, so text objects can be
                // compared only between two CircuitDiagram instances.
                if (TextObjectElements.Count == (uploadedProgram as CircuitDiagram).TextObjectElements.Count)
                {
                    for (int i = 0; i < TextObjectElements.Count; i++)
                    {
                        // Pairs are compared by index, so the same text objects in a different
                        // order count as unequal.
                        if (!TextObjectElements[i].CompareTo((uploadedProgram as CircuitDiagram).TextObjectElements[i]))
                        {
                            compareResult.IsCommentsEqual = false;
                            return;
                        }
                    }
                }
                else
                {
                    compareResult.IsCommentsEqual = false;
                    return;
                }
            }
            // Reached only when every enabled comment kind matched.
            compareResult.IsCommentsEqual = true;

        }

        #endregion Download Comments

        /// <summary>
        /// checks whether the basic operand device address is in used or not.
        /// </summary>
        /// <param name="currentFB">The current function block.</param>
        /// <param name="deviceAddress">The address of the device.</param>
        /// <returns>true if the device address is in used, else false.</returns>
        public bool IsBasicOperandDeviceAddressInUsed(IFunctionBlock currentFB, string deviceAddress)
        {
            bool returnValue = false;
            // Wires are dropped first, so each remaining entity can be read as a function block
            // through its ActiveDrawingEntity.
            List<FBCommonInterfaces.IFBEntity> fBEntities = new List<FBCommonInterfaces.IFBEntity>();
            foreach (IFBEntity element in FBPElements)
            {
                if (!(element is IWire))
                {
                    fBEntities.Add(element);
                }
            }
            // True when any block with the same operand symbol as currentFB already uses the
            // address; currentFB itself counts if it is already in the circuit with that address.
            if (fBEntities.Where(b => { return (b.ActiveDrawingEntity as IFunctionBlock).OperandSymBol.Equals(currentFB.OperandSymBol); }).Where(a => { return (a.ActiveDrawingEntity as IFunctionBlock).OperandStructure.AllocationNumber.Equals(deviceAddress); }).Count() > 0)
            {
                returnValue = true;
            }
            return returnValue;
        }
        /// <summary>
        /// checks whether the device is used on the function block diagram or not.
        /// </summary>
        /// <param name="device">The address of the device.</param>
        /// <returns>true if the device address is in used, else false.</returns>
        public bool IsDeviceUsedOnFBD(string device)
        {
            bool returnValue = false;
            List<FBCommonInterfaces.IFBEntity> fBEntities = new List<FBCommonInterfaces.IFBEntity>();
            foreach (IFBEntity element in FBPElements)
            {
                if (!(element is IWire))
                {
                    fBEntities.Add(element);
                }
            }
            // Matches on allocation number alone, whatever the operand symbol.
            if (fBEntities.Where(a => { return (a.ActiveDrawingEntity as IFunctionBlock).OperandStructure.AllocationNumber.Equals(device); }).Count() > 0)
            {
                returnValue = true;
            }
            return returnValue;
        }
        /// <summary>
        /// checks whether the wire recursion is created or not.
        /// </summary>
        /// <param name="fbToCheck">The function block to check.</param>
        /// <param name="startFB">The start function block.</param>
        /// <returns>true if the wire recursion is created, else false.</returns>
        public bool IsWireRecursionCreated(FBCommonInterfaces.IFunctionBlock fbToCheck, FBCommonInterfaces.IFunctionBlock startFB)
        {
            // A terminal block at either end stops the search, so wires into or out of terminal
            // types never count as a loop.
            if (FunctionBlockEntityIsTerminal(fbToCheck) || this.FunctionBlockEntityIsTerminal(startFB))
            {
                return false;
            }
            // Connecting a block to itself counts as a loop straight away.
            if (fbToCheck.Equals(startFB))
            {
                return true;
            }
            // Walks upstream: every block feeding an input of fbToCheck is tested, then searched
            // recursively. Example: with P feeding Q and Q feeding R, calling with R and P checks
            // Q, then finds P as Q's source and returns true.
            foreach (FBCommonInterfaces.IFBConnector connector in fbToCheck.InputConnectors)
            {
                // An unconnected input yields null and is skipped.
                FBCommonInterfaces.IFunctionBlock sourceFB = connector.ConnectedFunctionBlock();
                if (sourceFB != null)
                {
                    if (sourceFB.Equals(startFB))
                    {
                        return true;
                    }
                    if (IsWireRecursionCreated(sourceFB, startFB))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Completes the undo redo.
        /// </summary>
        /// <param name="undoRedoAction">The undo redo action.</param>
        public void CompleteUndoRedo(ActionType undoRedoAction)
        {
            // Any action type other than undo or redo does nothing.
            switch (undoRedoAction)
            {
                case ActionType.UndoAction:
                    {
                        undoRedoObj.UndoAction();
                        break;
                    }
                case ActionType.RedoAction:
                    {
                        undoRedoObj.RedoAction();
                        break;
                    }
            }
        }

        /// <summary>
        /// Adds the entity to the circuit.
        /// </summary>
        /// <param name="fbEntity">The entity to add.</param>
        /// <param name="action">The add action.</param>
        /// <param name="isAutoFBInsertion">Indicates whether the block is inserted automatically.</param>
        /// <returns>returns false if the function block limit of the PLC is reached, else true</returns>
        public bool AddEntity(IFBEntity fbEntity, EnumEntityAddAction action, params bool[] isAutoFBInsertion)
        {
            // The limit check applies only to function blocks, so wires and null entities skip it.
            if (fbEntity is IFunctionBlock && !FunctionBlockEntityIsTerminal(fbEntity) && IsFunctionBlockLimitExceedForPLC(fbEntity))
            {
                return false;
            }
            // Null entities and entities already in the list are not added, yet the method still
            // returns true.
            if (fbEntity != null && !fbEntities.Contains(fbEntity))
            {
                switch (action)
                {
                    case EnumEntityAddAction.PastedEntity:
                    case EnumEntityAddAction.ReadFromCodeFile:
                        {
                            // Pasted or file-loaded entities are added here only if they are
                            // wires; pasted or loaded function blocks are not added through this
                            // path.
                            if (!(fbEntity is IFunctionBlock) && fbEntity is IWire)
                            {
                                fbEntities.Add(fbEntity);
                            }
                            break;
                        }
                    case EnumEntityAddAction.NewlyCreatedEntity:
                    case EnumEntityAddAction.RedoneEntity:
                        {
                            // Fresh and redone entities are added whatever their kind.
                            fbEntities.Add(fbEntity);
                            // Address bookkeeping is skipped for a comparison copy, so the
                            // uploaded circuit does not mark editor addresses as used.
                            if (!IsUploadedCircuitForProgramCompare && fbEntity is IFunctionBlock)
                            {
                                IFunctionBlock block = fbEntity as IFunctionBlock;
                                // Plugs and sockets are left out of device address bookkeeping
                                // here, in DeleteFunctionalBlock and in
                                // ModifyDrawingEntityProperty.
                                if (block.FunctionBlockType != FBType.PLUG && block.FunctionBlockType != FBType.SOCKET)
                                {
                                    block.UpdateDeviceAddressUsedInformation(block.OperandStructure.AllocationNumber, true);
                                }
                            }
                            break;
                        }
                }
            }
            // True means the limit check passed, not that the entity was added.
            return true;
        }

        /// <summary>
        /// Removes the entity from the circuit.
        /// </summary>
        /// <param name="fbEntity">The entity to remove.</param>
        public void RemoveEntity(IFBEntity fbEntity)
        {
            if (fbEntity != null)
            {
                // An instance not in the list may be a clone; for a plug or socket, the live block
                // with the same allocation number is found and deleted instead.
                if (!fbEntities.Contains(fbEntity))
                {
                    if (fbEntity.FunctionBlockType.Equals(FBType.SOCKET) || fbEntity.FunctionBlockType.Equals(FBType.PLUG))
                    {
                        IFunctionBlock plugBlock = GetFunctionBlockForDeviceAddress(((FunctionBlock)fbEntity).OperandStructure.AllocationNumber);
                        if (plugBlock != null && fbEntities.Contains(plugBlock))
                        {
                            // The found block is in the list, so the RemoveEntity call inside
                            // DeleteFunctionalBlock takes the direct-removal branch and does not
                            // come back here.
                            DeleteFunctionalBlock(plugBlock);
                        }
                    }
                }
                else
                {
                    // A plain instance removal; connector wire lists are not touched here, so
                    // callers unhook wires first.
                    fbEntities.Remove(fbEntity);
                }
            }
        }

        private bool IsFunctionBlockLimitExceedForPLC(IFBEntity fbEntity)
        {
            // With no PLC, no limit applies and the entity may be added.
            IPlc plc1 = GetPlc();
            if (plc1 != null)
            {
                // The PLC object is cast to PLCFT1A, so this check expects that PLC class.
                PLCFT1A pLcFT1a1 = (PLCFT1A)plc1;

                //func fbentity count in fbentities
                if (FBPElements.Where(element => element is IFunctionBlock && (((element as IFunctionBlock).OperandSymBol == "B") || ((element as IFunctionBlock).OperandSymBol == "C") || ((element as IFunctionBlock).OperandSymBol == "T") || ((element as IFunctionBlock).OperandSymBol == "R") || ((element as IFunctionBlock).OperandSymBol == "M"))).Select(element => element as IFunctionBlock).ToList().Count() == pLcFT1a1.TotalFunctionBlockSupported())
                {
                    return true;
                }

                // When the combined B, C, T, R and M block count does not equal the PLC's
                // TotalFunctionBlockSupported value, the per-type limit decides instead.
                return MaxLimitOfFBTYpeForCurrentPLC(fbEntity);

            }
            return false;
        }

        public bool FunctionBlockEntityIsTerminal(IFBEntity fbEntity)
        {
            // Terminal types are exempt from the block limits in AddEntity and end the loop search
            // in IsWireRecursionCreated.
            switch (fbEntity.FunctionBlockType)
            {
                case FBType.SFRT:
                case FBType.INPUT:
                case FBType.OUTPUT:
                case FBType.SPIR:
                case FBType.InternalRelay:
                case FBType.ANALOGINPUT:
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// determines whether the function block is valid for selected PLC.
        /// </summary>
        /// <param name="fbType">The function block type.</param>
        /// <returns></returns>
        public bool IsFunctionBlockValidForSelectedPlc(FBType fbType)
        {
            // A type counts as valid only when the configuration handler returns instruction
            // information for it.
            IFunctionBlockInfo fbInfoObj = FBConfigurationDataHandler.Instance.GetInstructionInfo(fbType);
            if (fbInfoObj == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// checks whether the maximum count of the given function block type is reached for the current PLC.
        /// </summary>
        /// <param name="fbEntity">The function block entity.</param>
        /// <returns>true if the maximum count is reached, else false.</returns>
        public bool MaxLimitOfFBTYpeForCurrentPLC(IFBEntity fbEntity)
        {
            int maxLimit = 0;
            // Counts blocks of the same type already in the circuit; AddEntity calls this before
            // adding, so the new block is not yet counted.
            int currentCount = FBPElements.Where(element => element is IFunctionBlock && element.FunctionBlockType == fbEntity.FunctionBlockType).Select(element => element as IFunctionBlock).ToList().Count();
            switch (fbEntity.FunctionBlockType)
            {
                case FBType.ModbusRead:
                case FBType.ModbusWrite:
                    {
                        // Modbus blocks get a limit of 2 on FT1A_X40 and FT1A_X48; on every other
                        // PLC type the limit stays 0.
                        if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FT1A_X40) || GlobalFunctions.PLCType.Equals(EnumPLCTypes.FT1A_X48))
                        {
                            maxLimit = 2;
                            break;
                        }
                        maxLimit = 0;
                        break;
                    }
                case FBType.NetworkRead:
                case FBType.NetworkWrite:
                    {
                        if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FT1A_X40) || GlobalFunctions.PLCType.Equals(EnumPLCTypes.FT1A_X48))
                        {
                            maxLimit = 4;
                            break;
                        }
                        maxLimit = 0;
                        break;
                    }
                // HSC limit: 4 on FT1A_X12, 6 on other FT1A controllers, 5 on FT1A displays, and 0
                // when none of these match.
                case FBType.HSC:
                    {
                        if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FT1A_X12))
                        {
                            maxLimit = 4;
                        }
                        else if (GlobalFunctions.IsFT1AController(GlobalFunctions.PLCType) && GlobalFunctions.PLCType != EnumPLCTypes.FT1A_X12)
                        {
                            maxLimit = 6;
                        }
                        else if (GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType))
                        {
                            maxLimit = 5;
                        }
                        break;
                    }
                case FBType.WEEKTIMER:
                    {
                        maxLimit = 48;
                        break;
                    }
                case FBType.YEARTIMER:
                    {
                        maxLimit = 3;
                        break;
                    }
                case FBType.DLOG:
                case FBType.DTrace:
                    {
                        maxLimit = 10;
                        break;
                    }
                case FBType.EmailSend:
                    {
                        if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FT1A_X40) || GlobalFunctions.PLCType.Equals(EnumPLCTypes.FT1A_X48))
                        {
                            maxLimit = 2;
                            break;
                        }
                        maxLimit = 0;
                        break;
                    }
                case FBType.SCRPT:
                    {
                        if (GlobalFunctions.IsFT1AController(GlobalFunctions.PLCType))
                        {
                            maxLimit = 50;
                        }
                        else
                        {
                            maxLimit = 0;
                        }
                        break;
                    }
                default:
                    {
                        // Plugs and sockets return false directly, with no count check.
                        if (FBType.SOCKET == fbEntity.FunctionBlockType || fbEntity.FunctionBlockType == FBType.PLUG)
                        {
                            return false;
                        }
                        break;
                    }
            }
            // A limit of 0 makes the method return false. Otherwise the limit counts as reached
            // once the count is not below it: with 48 week timers on the diagram the result is
            // true, and with 47 it is false.
            return maxLimit != 0 && !(currentCount < maxLimit);
        }

        #region Block Delete Logic

        /// <summary>
        /// Deletes the selected entity.
        /// </summary>
        /// <param name="entity">The drawing entity.</param>
        /// <param name="canBlockDeletion">If set to true indicates that the deletion has taken from undo redo</param>
        public void DeleteSelectedEntity(IFBEntity entity, params bool[] canBlockDeletion)
        {
            // A null entity is ignored, which also covers undo/redo delete lookups that found
            // nothing.
            if (entity == null)
            {
                return;
            }
            if (entity is IWire)
            {
                // The optional flag is passed on unchanged; when present and true it marks a
                // deletion replayed by undo/redo.
                DeleteWire(entity, canBlockDeletion);
            }
            else
            {
                DeleteFunctionalBlock(entity as IFunctionBlock, canBlockDeletion);
            }
        }

        /// <summary>
        /// Deletes the wire.
        /// </summary>
        /// <param name="entity">The entity wire.</param>
        /// <param name="canBlockDeletion">If set to true indicates that the deletion has taken from undo redo</param>
        private void DeleteWire(IFBEntity entity, params bool[] canBlockDeletion)
        {
            // The entity is cast to the concrete Wire class, so only that class of wire is handled
            // here.
            IWire wire = entity as Wire.Wire;
            // The wire is detached from both connectors before the circuit list, so no connector
            // keeps a reference to a removed wire.
            wire.SourceConnector.ConnectedWireList.Remove(wire);
            wire.EndConnector.ConnectedWireList.Remove(wire);
            RemoveEntity(wire);
            // The end block is read after removal, which works because the wire object keeps its
            // connectors.
            if (wire.EndConnector != null && wire.EndConnector.FunctionBlock != null)
            {
                switch (wire.EndConnector.FunctionBlock.FunctionBlockType)
                {
                    case FBType.OUTPUT:
                    case FBType.Timer:
                    case FBType.Counter:
                        {
                            // The operand is not reset when the flag says the deletion comes from
                            // undo/redo, because the replayed state already carries the operand.
                            if (canBlockDeletion.Count() == 0 || !canBlockDeletion[0])
                            {

                                // Clears the end connector's operand only if some block on the
                                // diagram has that operand's allocation number. Example: if an
                                // OUTPUT's connector operand equals a block's allocation number
                                // and that block is still on the diagram, deleting the wire resets
                                // the operand to an empty string.
                                if (FBPElements.Where(element => element is IFunctionBlock && (element as IFunctionBlock).OperandStructure.AllocationNumber == wire.EndConnector.FunctionBlock.GetOperandStruct(wire.EndConnector.ConnectorNumber)?.AllocationNumber).Select(element => element as IFunctionBlock).ToList().Count > 0)
                                {
                                    wire.EndConnector.FunctionBlock.SetOperandStructValue(wire.EndConnector.ConnectorNumber, string.Empty);
                                }
                            }
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Deletes the functional block.
        /// </summary>
        /// <param name="block">The entity functional block.</param>
        /// <param name="canBlockDeletion">If set to true indicates that the deletion has taken from undo redo</param>
        /// <returns>returns true if block deleted successfully otherwise false</returns>
        public bool DeleteFunctionalBlock(IFunctionBlock block, params bool[] canBlockDeletion)
        {
            try
            {
                // Each input connector is assumed to hold at most one wire, so only the first wire
                // of each is detached and removed.
                if (block != null && block.Inputs > 0)
                {
                    foreach (IFBConnector connector in block.InputConnectors)
                    {
                        if (connector.ConnectedWireList.Count > 0)
                        {
                            IWire wire = connector.ConnectedWireList[0];
                            wire.SourceConnector.ConnectedWireList.Remove(wire);
                            // Clearing the whole list on this block's own connector is the same as
                            // removing that one wire.
                            wire.EndConnector.ConnectedWireList.Clear();
                            RemoveEntity(wire);
                        }
                    }
                }
                if (block != null && block.Outputs > 0)
                {
                    // Only the first output connector is processed; wires on any further outputs
                    // stay in place.
                    IFBConnector connector = block.OutputConnectors[0];
                    if (connector.IsConnectedToBlock)
                    {
                        foreach (IWire wire in connector.ConnectedWireList)
                        {
                            if (wire.EndConnector != null && wire.EndConnector.FunctionBlock != null)
                            {
                                // As in DeleteWire, operands of the blocks fed by this one are
                                // reset only on a user deletion, not on an undo/redo replay.
                                if (canBlockDeletion.Count() == 0 || !canBlockDeletion[0])
                                {
                                    switch (wire.EndConnector.FunctionBlock.FunctionBlockType)
                                    {
                                        case FBType.OUTPUT:
                                        case FBType.Timer:
                                        case FBType.Counter:
                                            {
                                                // A socket's downstream operand is kept, so deleting
                                                // a socket does not blank the destination block's
                                                // operand.
                                                if (block.FunctionBlockType != FBType.SOCKET)
                                                {
                                                    wire.EndConnector.FunctionBlock.SetOperandStructValue(wire.EndConnector.ConnectorNumber, string.Empty);
                                                }
                                                break;
                                            }
                                    }
                                }
                            }
                            // The wire is removed from the far end's list, not from the list being
                            // enumerated, so the loop is not disturbed.
                            wire.EndConnector.ConnectedWireList.Remove(wire);
                            RemoveEntity(wire);
                        }
                        // This connector's list is cleared only after the loop, because removing
                        // items while enumerating it would throw.
                        connector.ConnectedWireList.Clear();
                    }
                }
                // Releases this block's device address so it can be reused; a null block fails
                // here and the method returns false.
                if (block.FunctionBlockType != FBType.PLUG && block.FunctionBlockType != FBType.SOCKET)
                {
                    block.UpdateDeviceAddressUsedInformation(string.Empty, false);
                }
                RemoveEntity(block);
            }
            catch (Exception ex)
            {
                // Any exception makes the method return false; steps already done, such as removed
                // wires, stay done.
                return false;
            }
            return true;
        }
        #endregion Block Delete Logic

        #region Undo Redo Logic

        /// <summary>
        /// updates the region drawing entity properties.
        /// </summary>
        /// <param name="entityfromUndoRedo">The Entity from Undo Redo.</param>
        private void ModifyDrawingEntityProperty(IFBEntity entityfromUndoRedo)
        {
            IFunctionBlock fbEntityForUndoRedo = entityfromUndoRedo as IFunctionBlock;
            // The clone's rectangle is used only through its top-left point: the first block whose
            // rectangle contains that point is taken as the one to replace.
            IFBEntity entityToModify = this.GetEntityForCoOrdinate(fbEntityForUndoRedo.BlockRectangle);
            if (entityToModify == null)
            {
                // When the block has moved, the last recorded selection point is tried with the
                // clone's size.
                entityToModify = this.GetEntityForCoOrdinate(new Rectangle(selectionArea.X, selectionArea.Y, fbEntityForUndoRedo.BlockRectangle.Width, fbEntityForUndoRedo.BlockRectangle.Height));
            }
            if (entityToModify == null)
            {
                return;
            }

            if (fbEntityForUndoRedo != null)
            {
                // The old block's wires are inspected before it is deleted, because
                // DeleteFunctionalBlock clears them.
                IFunctionBlock FBtoModify = entityToModify as IFunctionBlock;
                foreach (IFBConnector connector in (FBtoModify).InputConnectors)
                {
                    foreach (IWire item in (connector as FBDDataClasses.Wire.InputConnector).ConnectedWireList)
                    {
                        // Only wires coming from sockets need their plug/socket addresses rebuilt
                        // for the new block.
                        if (
((item.SourceConnector.FunctionBlock).FunctionBlockType.Equals(FBType.SOCKET)))
                        {

                            // The live plug/socket block is found by its allocation number, not by
                            // the instance on the wire.
                            IFunctionBlock plugSocketEntity = GetFunctionBlockForDeviceAddress(item.SourceConnector.FunctionBlock.OperandStructure.AllocationNumber);
                            OperandStruct todev = new OperandStruct();
                            
                            // The socket address is "S", the new block's allocation number and the
                            // connector number: for allocation number X5 and connector 2 it
                            // becomes SX52.
                            todev.AllocationNumber = "S" + fbEntityForUndoRedo.OperandStructure.AllocationNumber + (plugSocketEntity as PlugSocketEntity).ConnectorNumber;
                            plugSocketEntity.OperandStructure = todev;
                            (plugSocketEntity as PlugSocketEntity).DestinationFB = fbEntityForUndoRedo;
                            // The partner is the other half of the plug/socket pair and receives
                            // the combined address built below.
                            IFunctionBlock partnerEntity = GetFunctionBlockForDeviceAddress((plugSocketEntity as PlugSocketEntity).PartnerFB.OperandStructure.AllocationNumber);

                            OperandStruct frmOp = new OperandStruct();
                            frmOp.AllocationNumber = "P" + (plugSocketEntity as PlugSocketEntity).SourceFB.OperandStructure.AllocationNumber + (plugSocketEntity as PlugSocketEntity).ConnectorNumber;
                           
                            // The plug's allocation number is "P", the source block's allocation
                            // number and the connector number, followed by the complete socket
                            // address. One plug string therefore names both ends of the link.
                            frmOp.AllocationNumber += todev.AllocationNumber;
                            // With source block Y1 and the socket SX52 from above, the partner's
                            // address becomes PY12SX52; a missing partner keeps its old address.
                            if (partnerEntity != null)
                            {
                                partnerEntity.OperandStructure = frmOp;
                            }

                            // If the source's first output wire ends at a plug, that plug is
                            // pointed at the new block as its destination too.
                            if ((((plugSocketEntity as PlugSocketEntity).SourceFB.OutputConnectors[0].ConnectedWireList[0] as Wire.Wire).EndConnector.FunctionBlock).FunctionBlockType.Equals(FBType.PLUG))
                            {
                                ((((plugSocketEntity as PlugSocketEntity).SourceFB.OutputConnectors[0].ConnectedWireList[0] as Wire.Wire).EndConnector.FunctionBlock) as PlugSocketEntity).DestinationFB = fbEntityForUndoRedo;
                            }

                        }
                           
                    }
                }
                foreach (IFBConnector connector in (FBtoModify).OutputConnectors)
                {
                    foreach (IWire item in (connector as FBDDataClasses.Wire.OutputConnector).ConnectedWireList)
                    {
                        // Wires ending at plugs get the mirror update: the new block becomes the
                        // plug's source.
                        if (item.EndConnector.FunctionBlock.FunctionBlockType.Equals(FBType.PLUG))
                        {
                            IFunctionBlock plugSocketEntity = GetFunctionBlockForDeviceAddress((item.EndConnector.FunctionBlock as IFunctionBlock).OperandStructure.AllocationNumber);
                            
                            OperandStruct frmOp = new OperandStruct();

                            // The plug half of the address is built from the new block's
                            // allocation number, because the new block is now the source.
                            frmOp.AllocationNumber = "P" + fbEntityForUndoRedo.OperandStructure.AllocationNumber + (plugSocketEntity as PlugSocketEntity).ConnectorNumber;
                            (plugSocketEntity as PlugSocketEntity).SourceFB = fbEntityForUndoRedo;
                            IFunctionBlock partnerEntity = GetFunctionBlockForDeviceAddress((plugSocketEntity as PlugSocketEntity).PartnerFB.OperandStructure.AllocationNumber);

                            OperandStruct toDev = new OperandStruct();

                            // The socket half also uses the new block's number, so for allocation
                            // number X5 and connector 2 the plug's full address becomes PX52SX52.
                            toDev.AllocationNumber = "S" + fbEntityForUndoRedo.OperandStructure.AllocationNumber + (plugSocketEntity as PlugSocketEntity).ConnectorNumber;
                           
                            // The wire entering the destination at this connector number is read;
                            // if it comes from a socket, that socket's source is moved to the new
                            // block too.
                            if ((((plugSocketEntity as PlugSocketEntity).DestinationFB.InputConnectors[(plugSocketEntity as PlugSocketEntity).ConnectorNumber].ConnectedWireList[0] as Wire.Wire).SourceConnector.FunctionBlock).FunctionBlockType.Equals(FBType.SOCKET))
                            {
                                ((((plugSocketEntity as PlugSocketEntity).DestinationFB.InputConnectors[(plugSocketEntity as PlugSocketEntity).ConnectorNumber].ConnectedWireList[0] as Wire.Wire).SourceConnector.FunctionBlock) as PlugSocketEntity).SourceFB = fbEntityForUndoRedo;
                            }

                            frmOp.AllocationNumber += toDev.AllocationNumber;
                            plugSocketEntity.OperandStructure = frmOp;
                        }
                    }
                }
                // The old block and its wires are removed; only then is the clone added, so both
                // never occupy the list together.
                DeleteFunctionalBlock(FBtoModify);
                // Added as a new entity, so the block limits are checked and the clone's device
                // address is marked as used again.
                AddEntity(fbEntityForUndoRedo, EnumEntityAddAction.NewlyCreatedEntity);

                // Wires are recreated from the clone's stored connection strings, because the
                // clone's own connectors are not attached to the live blocks.
                foreach (FBDDataClasses.Wire.InputConnector connector in fbEntityForUndoRedo.InputConnectors)
                {
                    foreach (string item in connector.CloneInfo.ListConnectedDeviceAddressAndConnector)
                    {
                        // Each entry has the form "address;connector": "X5;1" means connector
                        // index 1 of the block whose address is X5.
                        string[] data = item.Split(';');
                        IFunctionBlock outputBlock = GetFunctionBlockForDeviceAddress(data[0]);
                        if (outputBlock != null)
                        {
                            // For an input, the stored block is the source, so the wire runs from
                            // that block's output connector into this input.
                            IWire wireEntity = new Wire.Wire(outputBlock.OutputConnectors[Convert.ToInt16(data[1])], connector);
                            // Adding as a pasted entity takes the branch that adds wires with no
                            // address bookkeeping; a stored address with no live block is skipped.
                            this.AddEntity(wireEntity, EnumEntityAddAction.PastedEntity);
                        }
                    }
                }

                foreach (FBDDataClasses.Wire.OutputConnector connector in fbEntityForUndoRedo.OutputConnectors)
                {
                    foreach (string item in connector.CloneInfo.ListConnectedDeviceAddressAndConnector)
                    {
                        string[] data = item.Split(';');
                        IFunctionBlock outputBlock = GetFunctionBlockForDeviceAddress(data[0]);
                        if (outputBlock != null)
                        {
                            // For an output, the stored block is the destination, so the wire runs
                            // from this output into that block's input connector.
                            IWire wireEntity = new Wire.Wire(connector, outputBlock.InputConnectors[Convert.ToInt16(data[1])]);
                            this.AddEntity(wireEntity, EnumEntityAddAction.PastedEntity);
                        }
                    }
                }
                // Remembering where the new block sits lets the next undo or redo of this block
                // find it here.
                SetSelectionArea(fbEntityForUndoRedo.BlockRectangle);
            }
        }

        /// <summary>
        /// sets the selection area.
        /// </summary>
        /// <param name="rect">The rect.</param>
        private void SetSelectionArea(Rectangle rect)
        {
            // Only the top-left corner is kept; width and height come from the clone when the
            // point is used.
            selectionArea = new Point(rect.X, rect.Y);
        }
        #endregion Undo Redo Logic

        #region Get & Set methods

        /// <summary>
        /// gets the count of function blocks in the circuit.
        /// </summary>
        /// <returns>the number of function blocks.</returns>
        public int GetTotalFunctionalBlocks()
        {
            // Counts by instance type, so plugs, sockets and terminals each count as one block.
            int count = 0;
            foreach (IFBEntity element in fbEntities)
            {
                if (element is IFunctionBlock)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// gets the count of wires in the circuit.
        /// </summary>
        /// <returns>the number of wires.</returns>
        public int GetWireCount()
        {
            int count = 0;
            foreach (IFBEntity element in fbEntities)
            {
                if (element is IWire)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// gets the function block for the given type and block number.
        /// </summary>
        /// <param name="blockType">Type of the block.</param>
        /// <param name="blockNumber">The block number.</param>
        /// <returns>returns the matching function block, else null.</returns>
        public IFunctionBlock GetFunctionBlock(FBType blockType, int blockNumber)
        {
            IFunctionBlock block = null;
            foreach (IFBEntity element in fbEntities)
            {
                if (!(element is IWire))
                {
                    block = element as IFunctionBlock;
                    // Returns the first block in list order with both the same number and the same
                    // type.
                    if (block.BlockNumber == blockNumber && block.FunctionBlockType == blockType)
                    {
                        return block;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// gets the function block for the given allocation number.
        /// </summary>
        /// <param name="deviceAddress">The device address.</param>
        /// <returns>returns the function block if found else returns null.</returns>
        public IFunctionBlock GetFunctionBlock(string deviceAddress)
        {
            IFunctionBlock block = null;
            // In the form the blocks are named in (IncrementOperand): a code file's T0000 is the timer T000.
            deviceAddress = GlobalFunctions.IncrementOperand(deviceAddress, 0);
            // Compares the normalised address with each block's allocation number directly, with
            // no symbol table lookup.
            foreach (IFBEntity element in fbEntities)
            {
                if (!(element is IWire))
                {
                    block = element as IFunctionBlock;
                    if (block.OperandStructure.AllocationNumber == deviceAddress)
                    {
                        return block;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// creates a text object for this circuit.
        /// </summary>
        /// <param name="textLength">The text length.</param>
        /// <param name="text">The text.</param>
        /// <param name="screenID">The screen ID.</param>
        /// <param name="location">The location.</param>
        /// <param name="width">The width.</param>
        /// <param name="height">The height.</param>
        /// <returns>the new text object.</returns>
        public ITextObject GetTextObject(int textLength, string text, int screenID, Point location, int width, int height)
        {
            // The text object refers to this circuit but is not added to textObjectEntities;
            // callers add it through AddTextObjectEntity.
            return new TextObject.TextObjectInfo(location, new ICircuitDiagram[] { this })
            {
                Height = height,
                ScreenID = screenID,
                Text = text,
                TextLength = textLength,
                Width = width
            };
        }

        /// <summary>
        /// updates the used device address information of all function blocks.
        /// </summary>
        public void UpdateResourceAllocationInformations()
        {
            // Marks the addresses of every non-wire block, plugs and sockets included, unlike
            // AddEntity, which leaves them out.
            foreach (IFBEntity element in fbEntities)
            {
                if (!(element is IWire))
                {
                    (element as IFunctionBlock).UpdateDeviceAddressUsedInformation((element as IFunctionBlock).OperandStructure.AllocationNumber, true);
                }
            }
        }

        /// <summary>
        /// gives the function block for the given cordinate.
        /// </summary>
        /// <param name="blockRect">The block rectangle.</param>
        /// <returns>returns the function block.</returns>
        public IFBEntity GetEntityForCoOrdinate(Rectangle blockRect)
        {
            foreach (IFBEntity element in FBPElements)
            {
                if (!(element is IWire))
                {
                    IFunctionBlock functionBlock = element as IFunctionBlock;
                    // Point test on the top-left corner, first match in list order. Example: a
                    // block at (10,10) sized 20x20 contains (10,10) and (29,29) but not (30,10),
                    // because the right and bottom edges are excluded.
                    if (IsInRectangle(functionBlock.BlockRectangle, blockRect.X, blockRect.Y))
                    {
                        return functionBlock;
                    }
                }
            }
            return null;
        }

        public IFBEntity GetIntersectedEntityForCoOrdinate(Rectangle blockRect)
        {
            foreach (IFBEntity element in FBPElements)
            {
                if (!(element is IWire))
                {
                    IFunctionBlock functionBlock = element as IFunctionBlock;
                    // Area test instead of a point test: any overlap counts, and the first
                    // overlapping block in list order is returned.
                    if (functionBlock.BlockRectangle.IntersectsWith(blockRect))
                    {
                        return functionBlock;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// gets the function block for the given device address.
        /// </summary>
        /// <param name="deviceAddress">The device address.</param>
        /// <returns>returns the function block if found else returns null.</returns>
        public IFunctionBlock GetFunctionBlockForDeviceAddress(string deviceAddress)
        {
            string currentAllocnum = deviceAddress;
            // A name the symbol table maps is replaced by its allocation number; when the table
            // returns null or an empty string, the argument is used as given.
            deviceAddress = symbolTable.GetAllocationNumber(deviceAddress);
            if (string.IsNullOrEmpty(deviceAddress))
            {
                deviceAddress = currentAllocnum;
            }
            // Searches FBPElements, so a replaced list is searched as well.
            foreach (IFBEntity element in FBPElements)
            {
                if (!(element is IWire))
                {
                    IFunctionBlock block = element as IFunctionBlock;
                    if (block.OperandStructure.AllocationNumber == deviceAddress)
                    {
                        return block;
                    }
                }
            }
            return null;
        }

        public IFunctionBlock GetFunctionBlockForDeviceAddressForCompare(string deviceAddress, ICircuitDiagram uploadedCircuit)
        {
            string currentAllocnum = deviceAddress;
            // This circuit's symbol table translates the address even when another circuit is
            // searched, so the caller on the uploaded side uses that circuit's own table.
            deviceAddress = symbolTable.GetAllocationNumber(deviceAddress);
            if (string.IsNullOrEmpty(deviceAddress))
            {
                deviceAddress = currentAllocnum;
            }
            // The circuit to search is the one passed in, which lets one method serve both sides
            // of the comparison.
            foreach (IFBEntity element in uploadedCircuit.FBPElements)
            {
                if (!(element is IWire))
                {
                    IFunctionBlock block = element as IFunctionBlock;
                    if (block.OperandStructure.AllocationNumber == deviceAddress)
                    {
                        return block;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// gets the wire for the given input and output connectors.
        /// </summary>
        /// <param name="inputConnector">The input connector.</param>
        /// <param name="outputConnector">The output connector.</param>
        /// <returns></returns>
        public IWire GetWireFromConnectors(IFBConnector inputConnector, IFBConnector outputConnector)
        {
            foreach (IFBEntity element in FBPElements)
            {
                if (!(element is IFunctionBlock))
                {
                    IWire wire = element as IWire;
                    // The first argument is matched against the wire's source and the second
                    // against its end, both by reference.
                    if (wire.SourceConnector == inputConnector && wire.EndConnector == outputConnector)
                    {
                        return wire;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// removes the text object entity.
        /// </summary>
        /// <param name="textObjectEntity">The text object entity.</param>
        public void RemoveTextObjectEntity(ITextObject textObjectEntity)
        {
            // Removing an object that is not present is a no-op.
            if (textObjectEntity != null && textObjectEntities.Contains(textObjectEntity))
            {
                textObjectEntities.Remove(textObjectEntity);
            }
        }

        /// <summary>
        /// Adds the text object entity.
        /// </summary>
        /// <param name="fbEntity">The entity function block.</param>
        /// <param name="action">The function block action.</param>
        /// <returns>returns true if text object entity added to collection, else false</returns>
        public bool AddTextObjectEntity(ITextObject fbEntity, EnumEntityAddAction action)
        {
            if (fbEntity != null)
            {
                switch (action)
                {
                    case EnumEntityAddAction.ReadFromCodeFile:
                    case EnumEntityAddAction.PastedEntity:
                        {
                            // Both branches put the new object at index 0; on an empty list, Add
                            // and Insert at 0 give the same result.
                            if (textObjectEntities.Count() > 0)
                            {
                                textObjectEntities.Insert(0, fbEntity);
                            }
                            else
                            {
                                textObjectEntities.Add(fbEntity);
                            }
                            break;
                        }
                    case EnumEntityAddAction.NewlyCreatedEntity:
                    case EnumEntityAddAction.RedoneEntity:
                        {
                            // The newest object goes first, matching the undo/redo Add path, so
                            // index-based comparisons depend on insertion order.
                            if (textObjectEntities.Count() > 0)
                            {
                                textObjectEntities.Insert(0, fbEntity);
                            }
                            else
                            {
                                textObjectEntities.Add(fbEntity);
                            }
                            break;
                        }
                }
            }
            // Returns true even for a null object or an action kind no case handles, where nothing
            // is added.
            return true;
        }

        /// <summary>
        /// gets the wire from positions.
        /// </summary>
        /// <param name="startPosition">The start position.</param>
        /// <param name="endPosition">The end position.</param>
        /// <returns></returns>
        private IWire GetWireFromPositions(Point startPosition, Point endPosition)
        {
            foreach (IFBEntity element in FBPElements)
            {
                if (!(element is IFunctionBlock))
                {
                    IWire wire = element as IWire;
                    // Matches on the source connector's start point and the end connector's end
                    // point, so it finds the wire only when both blocks are still where the clone
                    // recorded them.
                    if ((wire.SourceConnector.StartPosition == startPosition) && (wire.EndConnector.EndPosition == endPosition))
                    {
                        return wire;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// gets the wire from the connector information.
        /// </summary>
        /// <param name="startConnectorInfo">The start connector information.</param>
        /// <param name="endConnectorInfo">The end connector information.</param>
        /// <returns>returns the wire if found, else returns null</returns>
        private IWire GetWireFromConnectorInfo(ConnectorCloneInfo startConnectorInfo, ConnectorCloneInfo endConnectorInfo)
        {
            foreach (IFBEntity element in FBPElements)
            {
                if (!(element is IFunctionBlock))
                {
                    bool satisfied = false;
                    Wire.Wire wire = element as Wire.Wire;
                    // If either source list is empty, satisfied stays false and this wire cannot
                    // match.
                    if ((wire.SourceCloneInfo.ListConnectedDeviceAddressAndConnector.Count > 0) && startConnectorInfo.ListConnectedDeviceAddressAndConnector.Count > 0)
                    {
                        satisfied = wire.SourceCloneInfo.ListConnectedDeviceAddressAndConnector[0].Equals(startConnectorInfo.ListConnectedDeviceAddressAndConnector[0]) ? true : false;
                    }
                    // If the source entries match but either end list is empty, the wire matches
                    // on its source alone.
                    if (satisfied && (wire.EndCloneInfo.ListConnectedDeviceAddressAndConnector.Count > 0) && endConnectorInfo.ListConnectedDeviceAddressAndConnector.Count > 0)
                    {
                        satisfied = wire.EndCloneInfo.ListConnectedDeviceAddressAndConnector[0].Equals(endConnectorInfo.ListConnectedDeviceAddressAndConnector[0]) ? true : false;
                    }

                    // The first wire in list order that satisfies the checks is returned.
                    if (satisfied)
                    {
                        return element as IWire;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// gets the wire from block and connector number.
        /// </summary>
        /// <param name="sourceBlockType">Type of the source block.</param>
        /// <param name="sourcBlockNumber">The source block number.</param>
        /// <param name="sourceConnector">The source connector.</param>
        /// <param name="endBlockType">Type of the end block.</param>
        /// <param name="endBlockNumber">The end block number.</param>
        /// <param name="endConnector">The end connector.</param>
        /// <returns>returns the wire if found, else returns null</returns>
        public IWire GetWireFromBlockAndConnectorNumber(FBType sourceBlockType, int sourcBlockNumber, int sourceConnector, FBType endBlockType, int endBlockNumber, int endConnector)
        {
            foreach (IFBEntity element in FBPElements)
            {
                if (!(element is IFunctionBlock))
                {
                    IWire wire = element as IWire;
                    // All six values must match: block numbers, block types and connector numbers
                    // at both ends.
                    if (((wire.SourceConnector.FunctionBlock.BlockNumber == sourcBlockNumber)
                        && (wire.EndConnector.FunctionBlock.BlockNumber == endBlockNumber))
                        && (wire.SourceConnector.FunctionBlock.FunctionBlockType == sourceBlockType)
                        && (wire.EndConnector.FunctionBlock.FunctionBlockType == endBlockType)
                        && (wire.SourceConnector.ConnectorNumber == sourceConnector && (wire.EndConnector.ConnectorNumber == endConnector)))
                    {
                        return wire;
                    }
                }
            }
            return null;

        }
        #endregion Get & Set methods

        /// <summary>
        /// determines whether the given block is in rectangle.
        /// </summary>
        /// <param name="rectangle">The rectangle.</param>
        /// <param name="x">The x co-ordinate.</param>
        /// <param name="y">The y co-ordinate.</param>
        /// <returns>returns true if block is in rectangle.</returns>
        private bool IsInRectangle(Rectangle rectangle, int x, int y)
        {
            // Rectangle.Contains includes the left and top edges but excludes the right and bottom
            // ones.
            return rectangle.Contains(x, y);
        }

        #region raise event

        /// <summary>
        /// raises the undo redo action event to refesh the buttons
        /// </summary>
        private void RaiseUndoRedoActionForRefreshButton()
        {
            // The event is raised with null sender and arguments; subscribers only learn that the
            // undo/redo state changed.
            if (OnUndoRedoActioneRfreshButtons != null)
            {
                OnUndoRedoActioneRfreshButtons(null, null);
            }
        }
        #endregion raise event

        /// <summary>
        /// Deeps the clone text object.
        /// </summary>
        /// <param name="textObjList">The text object list.</param>
        /// <returns></returns>
        public List<ITextObject> DeepCloneTextObject(List<ITextObject> textObjList)
        {
            List<ITextObject> retuningTextObj = new List<ITextObject>();
            // Clones keep the order of the input list.
            foreach (ITextObject temp in textObjList)
            {
                var clonedTextObject = temp.DeepClone();
                retuningTextObj.Add(clonedTextObject);
            }
            return retuningTextObj;
        }

        #endregion methods

        #region events

        /// <summary>
        /// Raises when the actions in undo redo changed.
        /// </summary>
        public event EventHandler OnUndoRedoActioneRfreshButtons;

        /// <summary>
        /// This method clears the selection flag of all text objects.
        /// </summary>
        public void SetTextObjectIsSelected()
        {
            // Clears the selection flag on every text object in the circuit.
            foreach (ITextObject textObject in TextObjectElements)
            {
                textObject.IsTextSelected = false;
            }
        }

        #endregion events

        #region Undo / Redo functionality
        /// <summary>
        /// Adds the item for undo redo action.
        /// </summary>
        /// <param name="dataActionType">Type of the data action.</param>
        /// <param name="entity">The data entity.</param>
        public void AddItemForUndoRedoAction(FBDUndoRedoActionType dataActionType, IFBEntity entity)
        {
            List<IFBEntity> tempEntities = new List<IFBEntity>();
            // The command stores a DeepClone of the entity in a one-item ActionData, not the
            // entity on the diagram.
            IFBEntity deepClonedEntity = entity.DeepClone();
            tempEntities.Add(deepClonedEntity);
            IActionData actionData = new ActionData(tempEntities);
            this.AddItemForUndoRedoAction(dataActionType, actionData);
        }

        /// <summary>
        /// Adds the item for undo redo action.
        /// </summary>
        /// <param name="dataActionType">Type of the data action.</param>
        /// <param name="data">The data.</param>
        public void AddItemForUndoRedoAction(FBDUndoRedoActionType dataActionType, IActionData data)
        {
            IUndoRedoActionData newUndoRedoActionData = null;
            // The data is cast to the concrete ActionData class, so it must be one.
            ActionData actionData = (ActionData)data;
            switch (dataActionType)
            {
                case FBDUndoRedoActionType.FBEntityAdd:
                case FBDUndoRedoActionType.FBEntityArrayAdd:
                    {
                        newUndoRedoActionData = new UndoRedoCommand.CommandAddFBEntity(actionData);
                        break;
                    }
                case FBDUndoRedoActionType.FBEntityDelete:
                case FBDUndoRedoActionType.FBEntityArrayDelete:
                    {
                        newUndoRedoActionData = new UndoRedoCommand.CommandDeleteFBEntity(actionData);
                        break;
                    }
                case FBDUndoRedoActionType.FBMoved:
                case FBDUndoRedoActionType.FBArrayMoved:
                    {
                        // Only the move command receives this circuit, which it can use to reach
                        // live blocks while replaying.
                        newUndoRedoActionData = new UndoRedoCommand.CommandMoveFunctionBlocks(actionData, this);
                        break;
                    }
                case FBDUndoRedoActionType.FBEntityModified:
                    {
                        newUndoRedoActionData = new UndoRedoCommand.CommandModifyProperties(actionData);
                        break;
                    }
                case FBDUndoRedoActionType.WireEntityDivide:
                    {
                        newUndoRedoActionData = new UndoRedoCommand.CommandDivideWire(actionData);
                        break;
                    }
                case FBDUndoRedoActionType.WireEntityConnect:
                    {
                        newUndoRedoActionData = new UndoRedoCommand.CommandConnectWire(actionData);
                        break;
                    }
                default:
                    {
                        // Types with no case create no command, so nothing is recorded and the
                        // buttons are not refreshed.
                        newUndoRedoActionData = null;
                        break;
                    }
            }
            if (newUndoRedoActionData != null)
            {
                // The command is queued first, then this circuit subscribes to it, so replaying it
                // runs actionDataObj_OnExecuteCommand.
                undoRedoObj.AddAction(newUndoRedoActionData);
                newUndoRedoActionData.OnExecuteCommand += new System.EventHandler<UndoRedoActionArgs>(actionDataObj_OnExecuteCommand);
                // Refreshing after each new command lets the UI update its undo/redo buttons.
                RaiseUndoRedoActionForRefreshButton();
            }
        }
        
        /// <summary>
        /// Adds the item for undo redo action.
        /// </summary>
        /// <param name="dataActionType">Type of the data action.</param>
        /// <param name="txtobj">The txtobj.</param>
        public void AddItemForUndoRedoAction(FBDUndoRedoActionType dataActionType, ITextObject txtobj)
        {
            List<ITextObject> tempTxtObj = new List<ITextObject>();
            // As with function blocks, a DeepClone of the text object is recorded, not the live
            // object.
            ITextObject deepClonedTxtObj = txtobj.DeepClone();
            tempTxtObj.Add(deepClonedTxtObj);
            IActionData actionData = new ActionData(tempTxtObj);
            // Text objects go through a separate dispatcher because their command types differ
            // from block commands.
            this.AddTextObjectItemForUndoRedoAction(dataActionType, actionData);
        }

        /// <summary>
        /// Adds the item for undo redo action.
        /// </summary>
        /// <param name="dataActionType">Type of the data action.</param>
        /// <param name="data">The data.</param>
        public void AddTextObjectItemForUndoRedoAction(FBDUndoRedoActionType dataActionType, IActionData data)
        {
            IUndoRedoActionData newUndoRedoActionData = null;
            // The text dispatcher also requires a concrete ActionData.
            ActionData actionData = (ActionData)data;
            switch (dataActionType)
            {
                case FBDUndoRedoActionType.TextObjectEntityAdd:
                case FBDUndoRedoActionType.TextObjectEntityArrayAdd:
                    {
                        newUndoRedoActionData = new UndoRedoCommand.CommandAddTextObjectEntity(actionData);
                        break;
                    }
                case FBDUndoRedoActionType.TextObjectEntityDelete:
                case FBDUndoRedoActionType.TextObjectEntityArrayDelete:
                    {
                        newUndoRedoActionData = new UndoRedoCommand.CommandDeleteTextObjectEntity(actionData);
                        break;
                    }
                case FBDUndoRedoActionType.TextObjectMoved:
                    {
                        // Moved and modified text objects share one command class, told apart by
                        // the boolean passed in.
                        newUndoRedoActionData = new UndoRedoCommand.CommandModifyTextObject(actionData, true);
                        break;
                    }
                case FBDUndoRedoActionType.TextObjectEntityModified:
                    {
                        newUndoRedoActionData = new UndoRedoCommand.CommandModifyTextObject(actionData, false);
                        break;
                    }
                default:
                    {
                        newUndoRedoActionData = null;
                        break;
                    }
            }
            // Registration mirrors the block dispatcher: queue, subscribe, then refresh the
            // buttons.
            if (newUndoRedoActionData != null)
            {
                undoRedoObj.AddAction(newUndoRedoActionData);
                newUndoRedoActionData.OnExecuteCommand += new System.EventHandler<UndoRedoActionArgs>(actionDataObj_OnExecuteCommand);
                RaiseUndoRedoActionForRefreshButton();
            }
        }

        #region undo & redo
        /// <summary>
        /// Gets the entity from circuit.
        /// </summary>
        /// <param name="blockNumber">The block number.</param>
        /// <param name="blockType">Type of the block.</param>
        /// <returns></returns>
        public IFBEntity actionDataObj_OnReadyEntityFromCirucit(int blockNumber, FBType blockType)
        {
            // Lets commands find the live block by type and number.
            return this.GetFunctionBlock(blockType, blockNumber);
        }

        /// <summary>
        /// Clears the undo redo actions.
        /// </summary>
        public void ClearAllUndoRedoActions()
        {
            // Removes all queued actions from the undo/redo object.
            undoRedoObj.ClearAllActions();
        }
        #endregion undo & redo
        #endregion Undo / Redo functionality

        #region UndoRedo
        /// <summary>
        /// Executes the undo redo command on the circuit.
        /// </summary>
        /// <param name="sender">The command.</param>
        /// <param name="e">The undo redo action arguments.</param>
        private void actionDataObj_OnExecuteCommand(object sender, UndoRedoActionArgs e)
        {
            switch (e.UndoRedoExecuteCommandAction)
            {
                case UndoRedoCommandActionType.Add:
                    {
                        if (e.FBEntity != null)
                        {
                            if (e.FBEntity is IFunctionBlock)
                            {
                                // A replayed block addition goes through AddEntity, so the limits
                                // and address bookkeeping apply and a block over the limit is not
                                // added.
                                AddEntity(e.FBEntity, EnumEntityAddAction.NewlyCreatedEntity);
                            }
                            else if (e.FBEntity is IWire)
                            {
                                // A replayed wire is rebuilt against the live blocks rather than
                                // added as it is, since its connectors belong to cloned blocks.
                                this.UpdateConnectorWireInformation(e.FBEntity);
                            }
                        }
                        if (e.TextObjEntity != null)
                        {
                            ITextObject textObj = e.TextObjEntity;
                            // Restored text objects go to the front of the list.
                            this.UpdateTextObjectInfo(UndoRedoCommandActionType.Add, textObj);
                        }

                        break;
                    }
                case UndoRedoCommandActionType.Delete:
                    {
                        if (e.FBEntity != null)
                        {
                            IFBEntity entity = e.FBEntity;
                            if (e.FBEntity is IFunctionBlock)
                            {
                                IFunctionBlock fb = e.FBEntity as IFunctionBlock;
                                // A cloned block is matched again by its type and block number,
                                // because the clone is not the instance on the drawing; a block
                                // recorded as it stands there (a paste's) is itself deleted, not
                                // the first block of its type and number (the copied one).
                                if (!fbEntities.Contains(fb))
                                {
                                    entity = GetFunctionBlock(fb.FunctionBlockType, fb.BlockNumber);
                                }
                            }
                            else if (e.FBEntity is IWire)
                            {
                                IWire wire = e.FBEntity as IWire;
                                // The live wire is searched in three steps: by end positions, then
                                // by block types, numbers and connector numbers, then by stored
                                // connection strings.
                                entity = GetWireFromPositions(wire.SourceConnector.StartPosition, wire.EndConnector.EndPosition);
                                if (entity == null)
                                {
                                    entity = GetWireFromBlockAndConnectorNumber(wire.SourceConnector.FunctionBlockType, wire.SourceConnector.FunctionBlock.BlockNumber, wire.SourceConnector.ConnectorNumber, wire.EndConnector.FunctionBlockType, wire.EndConnector.FunctionBlock.BlockNumber, wire.EndConnector.ConnectorNumber);
                                    if (entity == null)
                                    {
                                        Wire.Wire wirObj = e.FBEntity as Wire.Wire;
                                        entity = GetWireFromConnectorInfo(wirObj.SourceCloneInfo, wirObj.EndCloneInfo);
                                    }
                                }
                            }
                            // If every lookup fails, entity is null and DeleteSelectedEntity does
                            // nothing.
                            DeleteSelectedEntity(entity);
                        }
                        if (e.TextObjEntity != null)
                        {
                            ITextObject textObj = e.TextObjEntity;
                            UpdateTextObjectInfo(UndoRedoCommandActionType.Delete, textObj);
                        }

                        break;
                    }
                case UndoRedoCommandActionType.Update:
                    {
                        if (e.FBEntity != null)
                        {
                            // A block update replaces the block at the clone's position with the
                            // clone and rebuilds its wires.
                            this.ModifyDrawingEntityProperty(e.FBEntity);
                        }
                        if (e.TextObjEntity != null)
                        {
                            ITextObject textObj = e.TextObjEntity;
                            // The sender must be a CommandModifyTextObject here; its Transformable
                            // value picks the lookup mode.
                            var textobjectMove = (sender as UndoRedoCommand.CommandModifyTextObject).Transformable;
                            UpdateTextObjectInfo(UndoRedoCommandActionType.Update, textObj, textobjectMove);
                        }

                        break;
                    }
            }
            // Recorded after the replay, so UndoRedoActionCommand reports the last action that
            // actually ran.
            undoRedoCommand = e.UndoRedoExecuteCommandAction;
            this.RaiseUndoRedoActionForRefreshButton();
        }

        /// <summary>
        /// Updates the text object info.
        /// </summary>
        /// <param name="undoRedoCommandActionType">Type of the undo redo command action.</param>
        /// <param name="txtObj">The text object.</param>
        private void UpdateTextObjectInfo(UndoRedoCommandActionType undoRedoCommandActionType, ITextObject txtObj, params bool[] canMove)
        {
            switch (undoRedoCommandActionType)
            {
                case UndoRedoCommandActionType.Add:
                    {
                        // Undoing a text deletion inserts the stored object at the front, not at
                        // its earlier position.
                        textObjectEntities.Insert(0, (ITextObject)txtObj);
                        return;
                    }
                case UndoRedoCommandActionType.Delete:
                    {
                        // The stored object with the same TextObjectID is found and removed; if
                        // none exists, the passed object is not in the list and nothing is
                        // removed.
                        txtObj = FindTextObject(txtObj, TextObjectCompareCondition.All);
                        if (textObjectEntities.Contains(txtObj))
                        {
                            textObjectEntities.Remove((ITextObject)txtObj);
                        }
                        return;
                    }
                case UndoRedoCommandActionType.Update:
                    {
                        // With no flag, the Location branch is used.
                        if (canMove.Count() > 0 && canMove[0] == true)
                        {
                            txtObj = FindTextObject(txtObj, TextObjectCompareCondition.Text);
                        }
                        else
                        {
                            // Both update modes put the passed object in place of the stored
                            // object with the same ID, at the same index, so order is kept.
                            txtObj = FindTextObject(txtObj, TextObjectCompareCondition.Location);
                        }
                        return;
                    }
            }
        }

        /// <summary>
        /// Finds the text object.
        /// </summary>
        /// <param name="txtObj">The text object.</param>
        /// <param name="compareCondition">The text compare condition.</param>
        /// <returns></returns>
        private ITextObject FindTextObject(ITextObject txtObj, TextObjectCompareCondition compareCondition)
        {
            txtObj.TextObjectRect = new Rectangle();
            // The passed object's rectangle is rebuilt from its location and size before any
            // lookup, which changes the argument itself.
            txtObj.TextObjectRect = new Rectangle(txtObj.Location.X, txtObj.Location.Y, txtObj.Width, txtObj.Height);
            List<ITextObject> lstTemp = new List<ITextObject>();

            switch (compareCondition)
            {
                case TextObjectCompareCondition.All:
                    {
                        // TextLength is reset to match the text before the lookup.
                        txtObj.TextLength = txtObj.Text.Length;
                        // Objects are matched by TextObjectID; the first match is returned, or the
                        // argument itself when none is found.
                        var varTemp = textObjectEntities.Select(a => a).Where(a => a.TextObjectID.Equals(txtObj.TextObjectID)).ToList();
                        if (varTemp.Count() > 0)
                        {
                            txtObj = varTemp.First();
                        }
                        break;
                    }
                case TextObjectCompareCondition.Location:
                    {
                        lstTemp = textObjectEntities.Select(a => a).Where(a => a.TextObjectID.Equals(txtObj.TextObjectID)).ToList();
                        if (lstTemp.Count() > 0)
                        {
                            var obsoleteElement = lstTemp.First();
                            var indexOfObject = textObjectEntities.IndexOf(obsoleteElement);
                            textObjectEntities.Remove(obsoleteElement);
                            // Inserting at the old index keeps the object's position in the list.
                            textObjectEntities.Insert(indexOfObject, txtObj);
                        }
                        break;
                    }
                case TextObjectCompareCondition.Text:
                    {
                        lstTemp = textObjectEntities.Select(a => a).Where(a => a.TextObjectID.Equals(txtObj.TextObjectID)).ToList();
                        if (lstTemp.Count() > 0)
                        {
                            var obsoleteElement = lstTemp.First();
                            var indexOfObject = textObjectEntities.IndexOf(obsoleteElement);
                            textObjectEntities.Remove(obsoleteElement);
                            textObjectEntities.Insert(indexOfObject, txtObj);
                        }

                        break;
                    }
            }
            // The update branches return the argument, now stored in the list.
            return txtObj;
        }

        /// <summary>
        /// Updates the connector wire information.
        /// </summary>
        /// <param name="entity">The entity.</param>
        public void UpdateConnectorWireInformation(IFBEntity entity)
        {
            try
            {
                // Blocks are left as they are; only wires are rebuilt.
                if (entity is IFunctionBlock)
                {
                    return;
                }
                Wire.Wire wire = entity as Wire.Wire;
                // The first stored entry for the source holds "address;connector"; only the
                // address part is used to find the live block.
                string[] data = wire.SourceCloneInfo.ListConnectedDeviceAddressAndConnector[0].Split(';');
                IFunctionBlock source = this.GetFunctionBlockForDeviceAddress(data[0]);
                if (source == null)
                {
                    return;
                }
                // The connector index comes from the clone wire's connectors, and the block is
                // found again by type and number.
                IFBConnector sourceConn = this.GetSourceConnector(source.BlockNumber, wire.SourceConnector.ConnectorNumber, source.FunctionBlockType);
                data = wire.EndCloneInfo.ListConnectedDeviceAddressAndConnector[0].Split(';');
                IFunctionBlock end = this.GetFunctionBlockForDeviceAddress(data[0]);
                if (end == null)
                {
                    return;
                }
                IFBConnector endConn = this.GetEndConnector(end.BlockNumber, wire.EndConnector.ConnectorNumber, end.FunctionBlockType);
                // A new wire joins the live connectors, and the clone's displacement is copied
                // onto it.
                IWire newWire = new Wire.Wire(sourceConn, endConn);
                newWire.Displacement = wire.Displacement;
                newWire.DisplacementPoints = wire.DisplacementPoints;
                // For a socket source, the wire is also added to the destination's input at the
                // socket's connector, the partner is linked back, and the destination takes the
                // end block's operand.
                if (source.FunctionBlockType.Equals(FBType.SOCKET))
                {
                    ((source as PlugSocketEntity).DestinationFB).InputConnectors[(source as PlugSocketEntity).ConnectorNumber].ConnectedWireList.Add(newWire);
                    ((source as PlugSocketEntity).PartnerFB as PlugSocketEntity).PartnerFB = source;
                    ((source as PlugSocketEntity).DestinationFB).OperandStructure = end.OperandStructure;
                }
                // For a plug end, the plug's source gets the wire on its first output and then
                // becomes the live source block.
                if (end.FunctionBlockType.Equals(FBType.PLUG))
                {
                    (end as PlugSocketEntity).SourceFB.OutputConnectors[0].ConnectedWireList.Add(newWire);
                    ((end as PlugSocketEntity).PartnerFB as PlugSocketEntity).PartnerFB = end;
                    (end as PlugSocketEntity).SourceFB = source;
                }

                // Added to the list directly, with no AddEntity checks or duplicate test.
                this.fbEntities.Add(newWire);
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing stored entry or a connector index out of range,
                // is written to debug output, and the wire is not added.
                Debug.Write(ex.InnerException);
            }
        }
        /// <summary>
        /// Gets the source connector.
        /// </summary>
        /// <param name="blockNumber">The block number.</param>
        /// <param name="sourceConnectorNumber">The source connector number.</param>
        /// <param name="blockType">Type of the block.</param>
        /// <returns></returns>
        private IFBConnector GetSourceConnector(int blockNumber, int sourceConnectorNumber, FBType blockType)
        {
            // Needs a block of that type and number; when there is none, the lookup returns null
            // and the indexing throws.
            return GetFunctionBlock(blockType, blockNumber).OutputConnectors[sourceConnectorNumber];
        }

        /// <summary>
        /// Gets the end connector.
        /// </summary>
        /// <param name="blockNumber">The block number.</param>
        /// <param name="endConnectorNumber">The end connector number.</param>
        /// <param name="blockType">Type of the block.</param>
        /// <returns></returns>
        private IFBConnector GetEndConnector(int blockNumber, int endConnectorNumber, FBType blockType)
        {
            // Same precondition as GetSourceConnector, but it picks an input connector.
            return GetFunctionBlock(blockType, blockNumber).InputConnectors[endConnectorNumber];
        }
        #endregion undoredo
    }
}
