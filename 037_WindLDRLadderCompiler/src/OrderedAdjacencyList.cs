using System;
using System.Diagnostics;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using WindLDR.DataClasses.Instructions.LineElements;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.MessageHandler;

namespace WindLDR.LadderCompiler
{
    public class OrderedAdjacencyList : Rung
    {
        /// <summary>
        /// Coil type codes checked in this class. Branch and control-line elements have no slot in
        /// the adjacency list; two and three input elements take their inputs from several rows.
        /// </summary>
        private const int BranchEorElement = 1016;
        private const int EorcElement = 1035;
        private const int LeftPowerRailElement = 1036;
        private const int RightPowerRailElement = 1037;
        private const int TwoInputElementA = 1023;
        private const int TwoInputElementB = 1324;
        private const int ThreeInputElementA = 1024;
        private const int ThreeInputElementB = 1025;
        private const int ThreeInputElementC = 1033;
        private const int ThreeInputElementD = 1034;
        private const int ThreeInputElementE = 1325;
        private const int ThreeInputElementF = 1326;
        private const int CantCreateParseTreeHelpId = 31;

        private ISymbolTable symbolTable;
        private IRung rung;
        private XMLResourceManager resourceManager = XMLResourceManager.Default;


        /// <summary>
        /// This constructor will take a rung object and build a list of
        /// operation objects from the rung's list of rung elements.
        /// The list of allocated rung elements and the list of rung elements
        /// in the rung are really just rearranged versions of one another.
        /// The only added information in the orderedAdjacencyList is that
        /// each rung element contains an index list and that information is
        /// added in the BuildAdjacencyList method.
        /// </summary>
        /// <param name="rung">
        ///	An IRung object that contains a one dimensional list of rung elements.
        /// </param>
        /// <returns>
        /// A new OrderedAdjacencyList object.
        /// </returns>
        public OrderedAdjacencyList(IRung rung, ISymbolTable symbolTable)
        {
            this.RungIndex = rung.RungIndex;
            this.symbolTable = symbolTable;
            this.rung = rung;
            this.BuildLadderAdjacencyList(rung);
        }


        /// <summary>
        /// BuildAdjacencyList will build the adjacency list for the rung.
        /// The input is the RungToCheck that has a storage structure of a
        /// list of RungElements.
        /// This method will build the adjacency list by looking at the X,Y
        /// position of the rung element and also the rung element's coil
        /// type.  The adjacency list is a two dimensional list matrix.
        /// Each item points to another rung element based on the position
        /// of the rung element.
        /// The first Rung element will always be the LD Power Rail and the
        /// last rung element will always be the
        /// RD Power Rail.
        /// This ensures that the first operation
        /// will contain the next operations after the first power rail,
        /// and the last operation will remain the current operation
        /// when evaulated, thus breaking out of the loop.
        /// A conversion table is build by using an
        /// index to step through the RungElementList.
        /// This conversion table allows the use of the index
        /// list to use aligned indexes when EndOfRung elements
        /// are in the rung. EOR will have an index that equals -1
        /// and these indexes will be bypassed when building the
        /// index list.
        /// </summary>
        /// <param name="rung"></param>
        private void BuildLadderAdjacencyList(IRung rung)
        {
            // Must start empty, since elements are appended and the list position is the index
            // used by every index list.
            Debug.Assert(this.GetRungElementCount() == 0);

            // Build the conversion table.
            ArrayList conversionTable = this.BuildConversionTable(rung);

            // The for loop will build the index list.  The outermost for loop will
            // cycle through all of the rung elements in the rung.  The innermost
            // for loop will do the work by cycling through all of the rung elements
            // and comparing their X,Y position of their first element to the X,Y position
            // of the rung element grabbed from the rung.
            for (int rungElementIndex = 0, IndicatorCount = rung.GetRungElementCount();
                         rungElementIndex < IndicatorCount; rungElementIndex++)
            {
                // A dropped element is not added, so the next kept element takes its slot and
                // stays in line with the conversion table.
                if ((int)conversionTable[rungElementIndex] == -1)
                {
		 			// OR EOR A Control Line encountered - skip
             		continue;
                }
                // Get the first rung element where we
                // will be accumulating the index list entries.
                // First time through is the LD Power Rail.

                IRungElement rungElement = rung.GetRungElement(rungElementIndex);
                // The right rail is the end of every path and its index list is left as it is.
                if (rungElement.GetCoilType() != RightPowerRailElement)
                {
                    // We do need to convert the index list reference positions for this rung element.
                    IIndexList convertedIndexList = new IndexList();
                    IIndexList currentIndexList = rungElement.GetIndexList();
                    for (int idx = 0, maxIdx = currentIndexList.GetIndexCount(); idx < maxIdx; idx++ )
                    {
                        // Every successor index is turned into a position in the compacted list. A
                        // successor that maps to -1 is skipped.
                        int convertedIndex = (int)conversionTable[currentIndexList.GetIndex(idx)];
                        if (convertedIndex != -1)
                        {
                            convertedIndexList.AddIndex(convertedIndex);
                        }
                    }
                    rungElement.SetIndexList(convertedIndexList);
                }
                // First add the first element to the list.
                rungElementList.Add(rungElement);
            }
        }


        /// <summary>
        /// Builds one entry per element in the rung: -1 for a branch or control-line element,
        /// otherwise a running count. For types A, EOR, B, C the table is 0, -1, 1, 2.
        /// </summary>
        ArrayList BuildConversionTable( IRung rung )
        {
            ArrayList conversionTable = new ArrayList();
            int indexCount = 0;

            for (int rungElementIndex = 0, IndicatorCount = rung.GetRungElementCount();
                     rungElementIndex < IndicatorCount; rungElementIndex++)
            {
                IRungElement rungElement = rung.GetRungElement(rungElementIndex);
                if (( rungElement.GetCoilType() == BranchEorElement) ||
                    ( rungElement.GetCoilType() == EorcElement))
                {
                    conversionTable.Add(-1);
                }
                else
                {
                    conversionTable.Add(indexCount);
                    indexCount++;
                }
            }
            return conversionTable;
        }


        /// <summary>
        /// Reports an error for every "RPR" rung element that the "LPR" rung element
        /// connects to directly.
        /// </summary>
        /// <returns>true, if such a connection was found or the rung has no elements. false otherwise</returns>
        public bool DoesLPRConnectsToRPR(string programName, int programID)
        {
            int errorCount = 0;
            // Slot 0 is the left rail, so its index list holds every element reached straight from
            // the left side.
            IRungElement rungElement = rungElementList[0];
            if ( rungElement == null)
            {
                // No rung elements, just return true
                return true;
            }

            IRungElement successor;
            IIndexList indexList = rungElement.GetIndexList();
            for (int indexListIndex = 0, maxIndexListIndex = indexList.GetIndexCount();
                     indexListIndex < maxIndexListIndex; indexListIndex++)
            {
                successor = rungElementList[indexList.GetIndex(indexListIndex)];
                if (successor.GetCoilType() == RightPowerRailElement)
                {
                    string errorMessage = resourceManager.GetMLString("CONVERSION_ERROR_004");
                    IError error = new Error();
                    error.ProgramID = programID;
                    error.ProgramName = programName;
                    error.ErrorMessage = errorMessage;
                    error.RungIndex = RungIndex;
                    error.ErrorPositionOnRung = successor.GetStartPosition(0);
                    error.RungElementID = successor.ID;
                    error.ErrorHelpId = 30;
                    MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);

                    errorCount++;
                }
            }
            // Every direct rail link is reported before returning, not only the first.
            return (errorCount > 0);
        }


        /// <summary>
        /// Reports two kinds of faulty wiring: an element listing the same successor twice in a
        /// row, and two elements whose successor lists start the same but differ or overlap.
        /// Returns true if any error was reported.
        /// </summary>
        public bool IsAnyShortCircuit(string programName, int programID)
        {
            int errorCount = 0;
            // Short Circuit Self
            //
            IRungElement iterator;
            for (int rungElementIndex = 0, maxRungElementIndex = GetRungElementCount();
                     rungElementIndex < maxRungElementIndex; rungElementIndex++)
            {
                iterator = rungElementList[rungElementIndex];
                int previousIndicatorIndex = -1;
                IIndexList indexList = iterator.GetIndexList();
                for (int indexListIndex = 0, maxIndexListIndex = indexList.GetIndexCount();
                         indexListIndex < maxIndexListIndex; indexListIndex++)
                {
                    // Only neighbouring entries are compared, so a duplicate is found only when
                    // the two copies are next to each other in the list.
                    if (previousIndicatorIndex == indexList.GetIndex(indexListIndex))
                    {
                        // The error points at the duplicated successor, not at the element whose
                        // list holds it.
                        IRungElement temp = rungElementList[previousIndicatorIndex];
                        string errorMessage = resourceManager.GetMLString("CONVERSION_ERROR_005");
                        if (temp.GetNoOfOperands() > 0)
                        {
                            errorMessage = string.Format(errorMessage, symbolTable.GetTagName(temp.GetOperand(0).AllocationNumber));
                        }
                        else
                        {
                            errorMessage = string.Format(errorMessage, temp.GetMnemonicSymbol());
                        }
                        IError error = new Error();
                        error.ProgramID = programID;
                        error.ProgramName = programName;
                        error.RungIndex = RungIndex;
                        error.ErrorPositionOnRung = temp.GetStartPosition(0);
                        error.RungElementID = temp.ID;
                        error.ErrorMessage = errorMessage;
                        error.ErrorHelpId = 26;
                        MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);

                        errorCount++;
                    }
                    previousIndicatorIndex = indexList.GetIndex(indexListIndex);
                }
            }

            //Short Circuit Preceder
            //
            for (int rungElementIndex = 0, maxRungElementIndex = GetRungElementCount();
                     rungElementIndex < maxRungElementIndex; rungElementIndex++)
            {
                IRungElement parent = rungElementList[rungElementIndex];
                IIndexList parentIndexList = parent.GetIndexList();
                if (parentIndexList.GetIndexCount() == 0)
                {
                    continue;
                }
                // Each pair of elements is compared once, the later one being the child.
                for (int maxChildIndex = GetRungElementCount(),
                         childIndex = rungElementIndex + 1;
                         childIndex < maxChildIndex; childIndex++)
                {
                    IRungElement child = rungElementList[childIndex];
                    IIndexList childIndexList = child.GetIndexList();
                    if (childIndexList.GetIndexCount() == 0)
                    {
                        continue;
                    }
                    // Lists with the same first successor must match in full; different lengths or
                    // any differing entry is reported against the parent.
                    if (parentIndexList.GetIndex(0) == childIndexList.GetIndex(0))
                    {
                        if (parentIndexList.GetIndexCount() != childIndexList.GetIndexCount())
                        {
                            string errorMessage = resourceManager.GetMLString("CONVERSION_ERROR_006");
                            if (parent.GetNoOfOperands() > 0)
                            {
                                errorMessage = string.Format(errorMessage, symbolTable.GetTagName( GlobalFunctions.GetAllocationNumberFromOperand(parent.GetOperand(0))));
                            }
                            else
                            {
                                errorMessage = string.Format(errorMessage, parent.GetMnemonicSymbol());
                            }
                            IError error = new Error();
                            error.ProgramID = programID;
                            error.ProgramName = programName;
                            error.ErrorMessage = errorMessage;
                            error.RungIndex = RungIndex;
                            error.ErrorPositionOnRung = parent.GetStartPosition(0);
                            error.RungElementID = parent.ID;
                            error.ErrorHelpId = 27;
                            MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);

                            errorCount++;
                            // At most one error is reported per parent and child pair.
                            continue;
                        }
                        else
                        {
                            for (int indexListIndex = 0, maxIndexListIndex = parentIndexList.GetIndexCount();
                                     indexListIndex < maxIndexListIndex; indexListIndex++)
                            {
                                if (parentIndexList.GetIndex(indexListIndex) != childIndexList.GetIndex(indexListIndex))
                                {
                                    string errorMessage = resourceManager.GetMLString("CONVERSION_ERROR_007");

                                    if (parent.GetNoOfOperands() >  0)
                                    {
                                        errorMessage = string.Format(errorMessage,symbolTable.GetTagName(GlobalFunctions.GetAllocationNumberFromOperand(parent.GetOperand(0))));
                                    }
                                    else
                                    {
                                        errorMessage = string.Format(errorMessage, parent.GetMnemonicSymbol());
                                    }

                                    IError error = new Error();
                                    error.ProgramID = programID;
                                    error.ProgramName = programName;
                                    error.ErrorMessage = errorMessage;
                                    error.RungIndex = RungIndex;
                                    error.ErrorPositionOnRung = parent.GetStartPosition(0);
                                    error.RungElementID = parent.ID;
                                    error.ErrorHelpId = 28;
                                    MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);

                                    errorCount++;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Lists with different first successors must share no successor at all.
                        for (int indexListIndex = 0, maxIndexListIndex = childIndexList.GetIndexCount();
                                       indexListIndex < maxIndexListIndex; indexListIndex++)
                        {
                            if (parentIndexList.HasMember(childIndexList.GetIndex(indexListIndex)))
                            {
                                string errorMessage = resourceManager.GetMLString("CONVERSION_ERROR_008");

                                // Uses the tag of operand 0, or the mnemonic when the child has no
                                // operands.
                                if (child.GetNoOfOperands() > 0)
                                {
                                    errorMessage = string.Format(errorMessage, symbolTable.GetTagName(GlobalFunctions.GetAllocationNumberFromOperand(child.GetOperand(0))));
                                }
                                else
                                {
                                    errorMessage = string.Format(errorMessage, child.GetMnemonicSymbol());
                                }
                                IError error = new Error();
                                error.ProgramID = programID;
                                error.ProgramName = programName;
                                error.ErrorMessage = errorMessage;
                                error.RungIndex = RungIndex;
                                error.ErrorPositionOnRung = child.GetStartPosition(0);
                                error.RungElementID = child.ID;
                                error.ErrorHelpId = 29;
                                MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);

                                errorCount++;
                                break;
                            }
                        }
                    }
                }
            }
            return (errorCount > 0);
        }


        /// <summary>
        /// This method will be used to asssign all right and left successor
        /// indicators for the indexes stored in an adjacency list.  The m_index for the
        /// rungelement stored in the adjacency list will actually be the reference
        /// into the rungElementList stored in a Rung object.  AssignLSRSIndicators will
        /// cycle through the adjacency list and for each instance it finds a successor
        /// list for a rung element that has more then 2 items it will mark each indicator
        /// as an RS indicator for the successor rung element and a LS indicator for the
        /// predecessor rung element.  If more then two indexes are found the remining
        /// indicator in the middle will be given the RSU and LSU successor indicators in which
        /// case the contacts and coils are combined through "OR" in that instance rather then
        /// "AND".
        /// </summary>
        /// <returns>
        /// No return type
        /// </returns>
        public void AssignLSRSIndicators()
        {
            // Left indicators come first; the right side is worked out from predecessor lists made
            // from the same index lists.
            SetAllLSIndicators();
            SetAllRSIndicators();
        }


        /// <summary>
        /// This method will set the left side indicators starting at rungElementList[0]
        /// and cycle through the rest.  If it finds one with more then one Ls indicator
        /// (length of the predecessor index list for the current rung element) it will
        /// set the m_LSW indicator on the first indicator in the Index list, the middle
        /// ones will be given the m_LSW and m_LSU indicator and the last indicator will
        /// just get the m_LSU indicator.
        /// </summary>
        private void SetAllLSIndicators()
        {
            IRungElement currentRungElement;
            for (int rungElementIndex = 0, maxRungElementIndex = GetRungElementCount();
                     rungElementIndex < maxRungElementIndex; rungElementIndex++)
            {
                IIndexList indexArray = rungElementList[rungElementIndex].GetIndexList();
                // An element with more than one successor opens a parallel branch: the first
                // successor gets LSD, middle ones both LSD and LSU, the last only LSU. With
                // successors 3, 5, 7: 3 LSD, 5 LSD and LSU, 7 LSU.
                if (indexArray.GetIndexCount() > 1)
                {
                    currentRungElement = rungElementList[indexArray.GetIndex(0)];
                    // An LSD already set on the first successor means this branch group was marked
                    // through another element, so it is skipped.
                    if (currentRungElement.GetLSDIndicator() == false)
                    {
                        currentRungElement.SetLSDIndicator();
                        int idx;
                        // The loop ends with idx at the last position, so the mark after it always
                        // hits the last successor, even with two successors.
                        for (idx = 1; idx < indexArray.GetIndexCount() - 1; idx++)
                        {
                            currentRungElement = rungElementList[indexArray.GetIndex(idx)];
                            currentRungElement.SetLSDIndicator();
                            currentRungElement.SetLSUIndicator();
                        }
                        currentRungElement = rungElementList[indexArray.GetIndex(idx)];
                        currentRungElement.SetLSUIndicator();
                    }
                }
            }
        }


        /// <summary>
        /// This method will set the right side indicators using the predecessor list
        /// of each rung element.  If it finds one with more then one Rs indicator
        /// (length of the predecessor index list for the current rung element) it will
        /// set the m_RSW indicator on the first indicator in the Index list, the middle
        /// ones will be given the m_RSW and m_RSU indicator and the last indicator will
        /// just get the m_RSU indicator.
        /// </summary>
        private void SetAllRSIndicators()
        {
            ArrayList predecessorList = CreatePredecessorList();
            for (int rungElementIndex = 0, IndicatorCount = GetRungElementCount();
                     rungElementIndex < IndicatorCount; rungElementIndex++)
            {
                // Despite its name this list holds the predecessors of the current element; with
                // more than one predecessor the branches join here.
                IIndexList successorList = (IIndexList)predecessorList[rungElementIndex];
                if (successorList.GetIndexCount() > 1)
                {
                    IRungElement firstElement = rungElementList[successorList.GetIndex(0)];
                    if (firstElement.GetRSDIndicator() == false)
                    {
                        int idx;
                        int coilType = rungElementList[rungElementIndex].GetCoilType();
                        // For a two or three input element the joining branches feed separate
                        // inputs; one predecessor per extra input is marked CounterPush so the
                        // contact order can split there.
                        if((coilType == TwoInputElementA) ||
                           (coilType == ThreeInputElementA) ||
                           (coilType == ThreeInputElementB) ||
                           (coilType == ThreeInputElementC) ||
                           (coilType == ThreeInputElementD) ||
                           (coilType == TwoInputElementB) ||
                           (coilType == ThreeInputElementE) ||
                           (coilType == ThreeInputElementF) )
                        {
                            int cnt = 0;
                            // Looks for the first predecessor at or below each input after the
                            // first; cnt is not reset, so every input looks further down the list.
                            for (int count = rungElementList[rungElementIndex].GetNoOfInputPositions() - 1, inputPos = 0;
                                inputPos < count; inputPos++)
                            {
                                for (int successorCount = successorList.GetIndexCount(); cnt < successorCount; cnt++)
                                {
                                    if (rungElementList[successorList.GetIndex(cnt)].GetStartPosition(0).Y
                                        >= rungElementList[rungElementIndex].GetStartPosition(inputPos + 1).Y)
                                    {
                                        break;
                                    }

                                }
                                // If no predecessor is low enough, cnt equals the count here and
                                // indexes past the list end.
                                rungElementList[successorList.GetIndex(cnt)].CounterPush = true;
                            }
                        }
                        // Same marking as on the left: the first predecessor gets RSD, middle ones
                        // RSD and RSU, the last RSU.
                        firstElement.SetRSDIndicator();
                        for (idx = 1; idx < successorList.GetIndexCount() - 1; idx++)
                        {
                            firstElement = rungElementList[successorList.GetIndex(idx)];
                            firstElement.SetRSDIndicator();
                            firstElement.SetRSUIndicator();
                        }
                        firstElement = rungElementList[successorList.GetIndex(idx)];
                        firstElement.SetRSUIndicator();
                    }
                }
            }
        }


        /// <summary>
        /// CreatePredecessorList method simply creates and returns a list of an IndexList
        /// for each rungElement in an adjacency list.  The rungelementList
        /// index is the same as the index for the IndexList in
        /// this list and the IndexList itself contains all of the "cross index" to the
        /// list of indicators which point at that current rung element.
        /// </summary>
        /// <returns>
        /// PredecessorList
        /// </returns>
        ArrayList CreatePredecessorList()
        {
            ArrayList predecessorList = new ArrayList();
            int idx;
            for (idx = 0; idx < GetRungElementCount(); idx++)
            {
                IIndexList indexArray = new IndexList();
                predecessorList.Add(indexArray);
            }
            // Walks forwards and appends each element, so every predecessor list ends up in
            // ascending index order.
            for (idx = 0; idx < GetRungElementCount(); idx++)
            {
                IIndexList indexList = rungElementList[idx].GetIndexList();
                for (int num = 0, maxNum = indexList.GetIndexCount(); num < maxNum; num++)
                {
                    IIndexList indexArray = (IIndexList)predecessorList[indexList.GetIndex(num)];
                    indexArray.AddIndex(idx);
                }
            }
            return predecessorList;
        }


        /// <summary>
        /// This method will create and return an OREDERED CONTACT List of rung elements
        /// which will have all of the coils ommitted so that just a list of rung elements
        /// is ordered appropriately. The order is based on the index lists that are in each
        /// rung element.
        /// </summary>
        /// <returns>
        /// OrderedContactList
        /// </returns>
        public ArrayList CreateOrderedContactList()
        {
            // Depth-first walk from the left rail. Successors are pushed in reverse so the first
            // one is popped first, giving top to bottom, left to right order.
            ArrayList orderedContactListOfRungElements = new ArrayList();
            Stack operationStackOfIntegers = new Stack();
            Stack stackOfIntegers = new Stack();
            IRungElement element = rungElementList[0];
            IIndexList indexList = element.GetIndexList();
            for (int idx = indexList.GetIndexCount() - 1; idx >= 0; idx--)
            {
                operationStackOfIntegers.Push(indexList.GetIndex(idx));
            }
            while (operationStackOfIntegers.Count > 0)
            {
                int elementIndex = (int)operationStackOfIntegers.Pop();
                element = rungElementList[elementIndex];
                if (element.GetCoilType() != RightPowerRailElement)
                {
                    orderedContactListOfRungElements.Add(element);
                }
                // This code will watch for any "control lines" and keep track
                // of their locations and re-push the indexList from the original
                // contol lines back on. If the contol line is a shunt then
                // it will not push the index List because the shunt already contains
                // the conditional element to perform the shunt, thus at that level
                // it would be doing the shunt check twice. Recall that a shunt
                // is just a pair of contro lines in one that only has to be terminated
                // at the level that the entry control line is encountered.
                if ((element.GetRSDIndicator() == true) && (element.GetRSUIndicator() == false))
                {
                    stackOfIntegers.Push(elementIndex);
                }
                else if ((element.GetRSDIndicator() == false) && (element.GetRSUIndicator() == true))
                {
                    // RSU alone closes the join: the successors of the remembered element are
                    // pushed, so what comes after the join is visited once, after all its
                    // branches.
                    int elementIndx = ((Int32)stackOfIntegers.Pop());
                    IRungElement tempRE = rungElementList[elementIndx];
                    indexList = tempRE.GetIndexList();
                    for (int index = indexList.GetIndexCount() - 1; index >= 0; index--)
                    {
                        operationStackOfIntegers.Push(indexList.GetIndex(index));
                    }
                }
                else if ((element.GetRSDIndicator() == true) && (element.GetRSUIndicator() == true))
                {
                }
                else
                {
                    indexList = element.GetIndexList();
                    for (int idx = indexList.GetIndexCount() - 1; idx >= 0; idx--)
                    {
                        operationStackOfIntegers.Push(indexList.GetIndex(idx));
                    }
                }

               //Rewire the conveyor belt based on the location of the counter
                if (element.CounterPush == true)
                {
                    // Starts at Count minus 2 to skip the element itself, which was added last.
                    for (int idx = orderedContactListOfRungElements.Count - 2; idx >= 0;  idx-- )
                    {
                        if ((element.GetStartPosition(0).Y >
                            ((IRungElement)orderedContactListOfRungElements[idx]).GetStartPosition(0).Y))
                        {
                            element.CounterPush = false;
                            ((IRungElement)orderedContactListOfRungElements[idx+1]).CounterPush = true;
                            break;
                        }
                    }
                }
            }
            return orderedContactListOfRungElements;
        }


        /// <summary>
        /// This will create a parse tree for this rung.  It will iterate through the
        /// "OrderedContactListOfRungElements" list of rung elements and it will look at
        /// the operator stack (logical "or" "and" or a "LOD" to start) and it will process
        /// the rung elements at the top of the contact stack by using the operator.  The
        /// "LOD" is an indication to put a rung element onto the stack and the rest will
        /// be obvious.
        /// Note that we will do the final clean-up portion in "CleanUpCollections".
        /// </summary>
        /// <param name="programName"></param>
        /// <param name="programID"></param>
        /// <param name="orderedContactListOfRungElements"></param>
        /// <returns>
        /// A tree built from a collection of relations between rung elements
        /// </returns>
        public ParseTree CreateParseTreeFromContactList(string programName, int programID,
                                ArrayList orderedContactListOfRungElements)
        {
            Stack operationStackOfIntegers = new Stack();
            Stack contactStackOfIntegers = new Stack();

            try
            {
                for (int index = 0; index < orderedContactListOfRungElements.Count; index++)
                {
                    IRungElement rungElement = (IRungElement)orderedContactListOfRungElements[index];
                    ProcessLOD(programName, programID, rungElement, contactStackOfIntegers);

                    IRungElement rungElementNext = null;
                    if (index < orderedContactListOfRungElements.Count - 1)
                    {
                        rungElementNext = (IRungElement)orderedContactListOfRungElements[index + 1];
                    }

                    // Reducing needs two contacts; with one there is nothing to combine yet.
                    if (contactStackOfIntegers.Count > 1)
                    {
                        CleanUpCollections(programName, programID, operationStackOfIntegers,
                            contactStackOfIntegers, rungElementNext, orderedContactListOfRungElements);
                    }

                    // No operator follows the last element, so by the end every pushed operator
                    // must have been used.
                    if (index < orderedContactListOfRungElements.Count - 1)
                    {
                        // An element with RSD is the end of a branch that is ORed with the next
                        // one; anything else is in series with it.
                        operationStackOfIntegers.Push((rungElement.GetRSDIndicator() == true)
                            ? EnumOperation.OR : EnumOperation.AND);
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
            // The top of the stack is taken as the whole tree. If reduction left more than one
            // contact, the lower ones are dropped without error.
            return ((Contact)contactStackOfIntegers.Pop()).GetParseTree();
        }


        /// <summary>
        /// Reports an illegal branch at the given position of the rung.
        /// </summary>
        /// <param name="programName"></param>
        /// <param name="programID"></param>
        /// <param name="position"></param>
        private void AddIllegalBranchError(string programName, int programID, Point position)
        {
            string errorMessage = resourceManager.GetMLString("CONVERSION_ERROR_009");
            IError error = new Error();
            error.ProgramName = programName;
            error.ProgramID = programID;
            error.RungIndex = RungIndex;
            error.ErrorPositionOnRung = position;
            error.ErrorMessage = errorMessage;
            error.ErrorHelpId = 31;
            MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
        }


        /// <summary>
        /// This method will clean up all stacks so that the parse tree has developed correctly.
        /// Old method comment:
        /// This method will do the final "combining" of the separate pending contact subtrees
        /// and their AND/OR operations. Since the above loop only does one "pass addition" to
        /// the stacks, it can be the case that the operator stack can have more then one operation
        /// on it because the element that would have brought it down lower into the stack has
        /// already come by so this may be a situation where there was an OR/AND/Contact scenario where
        /// the contact stack would have the top two contacts being AND'ed, lets say, so then the
        /// next ordered element to come along was really the end of the line for those two, and it
        /// cannot have that operation applied to it.  Thus the case where it will be a Contact/Coil
        /// relationship in two elements and there is an "AND" "OR" and "LOD" ON the operation stack.
        /// </summary>
        /// <param name="programName"></param>
        /// <param name="programID"></param>
        /// <param name="operationStackOfIntegers"></param>
        /// <param name="contactStackOfIntegers"></param>
        /// <param name="rungElement"></param>
        /// <param name="orderedContactListOfRungElements"></param>
        private void CleanUpCollections(string programName, int programID, Stack operationStackOfIntegers,
                                        Stack contactStackOfIntegers, IRungElement rungElement,
                                        ArrayList orderedContactListOfRungElements)
        {
            // Reduces the top two contacts while an operator is left. A two or three input element
            // on top always reduces; AND and OR reduce only when the indicator bits allow, else
            // the loop stops until more elements come.
            while ((operationStackOfIntegers.Count > 0) && (contactStackOfIntegers.Count > 1))
            {
                Contact top = (Contact)contactStackOfIntegers.Pop();
                int topLSRSIndicator = top.GetLSRSIndicator();
                Contact bottom = (Contact)contactStackOfIntegers.Pop();
                int bottomLSRSIndicator = bottom.GetLSRSIndicator();
                // The two contacts are pushed back in their order, only to read their indicators
                // without changing the stack.
                contactStackOfIntegers.Push(bottom);
                contactStackOfIntegers.Push(top);
                IRungElement topRE = top.GetParseTree().GetRungElement();
                if ((topRE != null) &&
                    (topRE.GetCoilType() == TwoInputElementA || topRE.GetCoilType() == TwoInputElementB))
                {
                    int y = -1;
                    int pos = rung.GetRightPowerRailPosition().X;
                    Point startPosition = topRE.GetStartPosition(0);

                    // Every column up to the right rail is checked on the output row, and up to
                    // the element on its input rows; a line going up from any of those points is
                    // reported as an illegal branch.
                    for (int x = 0; x < pos; x++)
                    {
                        y = startPosition.Y;
                        if (rung.TraceVerticalLineUpFrom(new Point(x, y)) > 0)
                        {
                            this.AddIllegalBranchError(programName, programID, new Point(x,y));
                        }

                        if (x <= startPosition.X)
                        {
                            y = topRE.GetStartPosition(1).Y;
                            if (rung.TraceVerticalLineUpFrom(new Point(x, y)) > 0)
                            {
                                this.AddIllegalBranchError(programName, programID, new Point(x, y));
                            }
                        }
                    }

                    // The operator pushed for this element is used up by the input merge.
                    operationStackOfIntegers.Pop();
                    Process2Inputs(programName, programID, contactStackOfIntegers);
                    continue;
                }
               
                if ((topRE != null) &&
                    (topRE.GetCoilType() == ThreeInputElementC ||
                     topRE.GetCoilType() == ThreeInputElementD ||
                     topRE.GetCoilType() == ThreeInputElementE ||
                     topRE.GetCoilType() == ThreeInputElementF ||
                     topRE.GetCoilType() == ThreeInputElementA ||
                     topRE.GetCoilType() == ThreeInputElementB))
                {
                    int y = -1;
                    int pos = rung.GetRightPowerRailPosition().X;
                    Point startPosition =  topRE.GetStartPosition(0);
                    for (int x = 0; x < pos; x++)
                    {
                        y = startPosition.Y;
                        if (rung.TraceVerticalLineUpFrom(new Point(x, y)) > 0)
                        {
                            this.AddIllegalBranchError(programName, programID, new Point(x, y));
                        }
                        if (x <= startPosition.X)
                        {
                           y = topRE.GetStartPosition(1).Y;
                            if (rung.TraceVerticalLineUpFrom(new Point(x, y)) > 0)
                            {
                                this.AddIllegalBranchError(programName, programID, new Point(x, y));
                            }

                            y = topRE.GetStartPosition(2).Y;
                            if (rung.TraceVerticalLineUpFrom(new Point(x, y)) > 0)
                            {
                                this.AddIllegalBranchError(programName, programID, new Point(x, y));
                            }
                        }
                    }

                    operationStackOfIntegers.Pop();
                    Process3Inputs(programName, programID, contactStackOfIntegers);
                    continue;
                }
                
                EnumOperation currentIntValue = (EnumOperation)operationStackOfIntegers.Peek();
                if (currentIntValue == EnumOperation.AND)
                {
                    // AND is allowed only when the top has neither of bits 1 and 2 and the two
                    // contacts share no bit. With top 0 and bottom 5 it reduces; with top 4 and
                    // bottom 4 it waits.
                    if (((topLSRSIndicator & 3) <= 0) && ((topLSRSIndicator & bottomLSRSIndicator) <= 0))
                    {
                        operationStackOfIntegers.Pop();
                        ProcessAND(programName, programID, contactStackOfIntegers);
                        continue;
                    }
                    else
                    {
                        break;
                    }
                }
                else if (currentIntValue == EnumOperation.OR)
                {
                    // OR needs bits 2 and 8 on the top and bits 1 and 4 on the bottom: the two
                    // sides of one branch closed on both ends. For example top 10 and bottom 5
                    // reduce.
                    if (((topLSRSIndicator & 2) >= 1) &&
                        ((topLSRSIndicator & 8) >= 1) &&
                        ((bottomLSRSIndicator & 1) >= 1) &&
                        ((bottomLSRSIndicator & 4) >= 1))
                    {
                        // A counter-push branch is held back unless the next element takes several
                        // inputs, so that element can get the branches as separate inputs.
                        if (top.GetParseTree().IsCounterPushElement() && (rungElement != null) &&
                            (rungElement.GetCoilType() != TwoInputElementA) &&
                            (rungElement.GetCoilType() != ThreeInputElementC) &&
                            (rungElement.GetCoilType() != ThreeInputElementD) &&
                            (rungElement.GetCoilType() != TwoInputElementB) &&
                            (rungElement.GetCoilType() != ThreeInputElementE) &&
                            (rungElement.GetCoilType() != ThreeInputElementF) &&
                            (rungElement.GetCoilType() != ThreeInputElementA) &&
                            (rungElement.GetCoilType() != ThreeInputElementB))
                        {
                            if (((topRE != null) && topRE.CounterPush) ||
                                (topRE == null))
                            {
                                break;
                            }
                        }
                        operationStackOfIntegers.Pop();
                        ProcessOR(programName, programID, contactStackOfIntegers);
                        continue;
                    }
                    else
                    {
                        break;
                    }
                }
                // Any operator other than AND or OR reaching this point is treated as a failure
                // and ends the build through the catch in CreateParseTreeFromContactList.
                throw new Exception();
            }
        }

        /// <summary>
        /// To process an "OR" we need to pop the top two values off the contactStackOfIntegers
        /// and logically "OR" them together by creating a parse tree for them and pushing
        /// it back onto the stack.
        /// </summary>
        /// <param name="programName"></param>
        /// <param name="programID"></param>
        /// <param name="contactStack"></param>
        private void ProcessOR(string programName, int programID, Stack contactStack)
        {
            Contact tempRight = (Contact)contactStack.Pop();
            Contact tempLeft = (Contact)contactStack.Pop();
            ParseTree newParseTree = new ParseTree(EnumOperation.OR, tempLeft.GetParseTree(), tempRight.GetParseTree(), RungIndex);
            // The merged contact keeps bits 2 and 8 from the left and bits 1 and 4 from the right.
            // Left 10 and right 5 give 10 & 10 | 5 & 5 = 15.
            int newLSRSIndicator = (tempLeft.GetLSRSIndicator() & 10) |
                                      (tempRight.GetLSRSIndicator() & 5);
            contactStack.Push(new Contact(newParseTree, newLSRSIndicator));

            if (IsInvalidLevel4Indicator(newLSRSIndicator))
            {
                Point position = new Point(0, 0);
                IRungElement tempRE = tempLeft.GetParseTree().GetRungElement();
                if (tempRE != null)
                {
                    position = tempRE.GetStartPosition(0);
                }
                tempRE = tempRight.GetParseTree().GetRungElement();
                if (tempRE != null)
                {
                    position = tempRE.GetStartPosition(0);
                }
                string errorMessage = resourceManager.GetMLString("CONVERSION_ERROR_009");
                IError error = new Error();
                error.ProgramID = programID;
                error.ProgramName = programName;
                error.RungIndex = RungIndex;
                error.ErrorPositionOnRung = position;
                // If the right tree has no rung element, tempRE is null here and reading ID
                // throws; the throw ends up in the same catch as the one below.
                error.RungElementID = tempRE.ID;
                error.ErrorMessage = errorMessage;
                error.ErrorHelpId = CantCreateParseTreeHelpId;
                MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                throw new Exception(errorMessage);
            }
		}

        private void ProcessOR(Stack<StackRecord> contactStack, List<ContactRecord> contactList)
		{
            StackRecord tempRight = contactStack.Pop();
            StackRecord tempLeft = contactStack.Pop();

            // Grafting is simple, just append the indices of tempRight to tempLeft
            for (int i = 0, max = tempRight.IndexList.GetIndexCount(); i < max; i++)
            {
            	tempLeft.IndexList.AddIndex(tempRight.IndexList.GetIndex(i));
            }

            // Remember to push the uppermost (top) index onto the next stack to let
            // the iteration continue.
            // Note that the IndexList in that top contact will by definition be empty.
            contactList[tempLeft.GetIndex()].NextItem = (uint)tempRight.GetIndex();

            // The merged record keeps the entry group of both branches but takes the right
            // branch's index as its exit, so whatever follows the OR is attached after the lower
            // branch and reaches the upper one through NextItem.
            contactStack.Push(new StackRecord(tempLeft.IndexList, (uint)tempRight.GetIndex()));
		}


        /// <summary>
        /// To process an "AND" we need to pop the top two values off the contactStackOfIntegers
        /// and logically "AND" them together by creating a parse tree for them and pushing
        /// it back onto the stack.
        /// </summary>
        /// <param name="programName"></param>
        /// <param name="programID"></param>
        /// <param name="contactStack"></param>
        private void ProcessAND(string programName, int programID, Stack contactStack)
		{
			Contact tempRight = (Contact)contactStack.Pop();
			Contact tempLeft = (Contact)contactStack.Pop();
			ParseTree newParseTree = new ParseTree(EnumOperation.AND, tempLeft.GetParseTree(),
				tempRight.GetParseTree(), RungIndex);
			// A series join keeps every bit from both sides, so later checks still see branch ends
			// that are not closed.
			int newLSRSIndicator = tempLeft.GetLSRSIndicator() | tempRight.GetLSRSIndicator();
			contactStack.Push(new Contact(newParseTree, newLSRSIndicator));

            if (IsInvalidLevel4Indicator(newLSRSIndicator))
            {
                Point position = new Point(0, 0);
                IRungElement tempRE = tempLeft.GetParseTree().GetRungElement();
                if (tempRE != null)
                {
                    position = tempRE.GetStartPosition(0);
                }
                tempRE = tempRight.GetParseTree().GetRungElement();
                if (tempRE != null)
                {
                    position = tempRE.GetStartPosition(0);
                }
                string errorMessage = resourceManager.GetMLString("CONVERSION_ERROR_009");
                IError error = new Error();
                error.ProgramID = programID;
                error.ProgramName = programName;
                error.RungIndex = RungIndex;
                error.ErrorPositionOnRung = position;
                error.RungElementID = tempRE.ID;
                error.ErrorMessage = errorMessage;
                error.ErrorHelpId = CantCreateParseTreeHelpId;
                MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                throw new Exception(errorMessage);
            }
        }

        private void ProcessAND(Stack<StackRecord> contactStack, List<ContactRecord> contactList)
        {
            StackRecord tempRight = contactStack.Pop();
            StackRecord tempLeft = contactStack.Pop();

            // Grafting is simple, take the indexList from tempRight and replace tempLeft
            contactList[tempLeft.GetIndex()].IndexList = tempRight.IndexList;

            // The result enters where the left operand entered and exits where the right operand
            // exits, which is what a later AND or OR needs to link it further.
            contactStack.Push(new StackRecord(tempLeft.IndexList, (uint)tempRight.GetIndex()));
        }


        /// <summary>
        /// To process "2 input" elements we need to pop the top two values off the contactStackOfIntegers
        /// and logically "2 input" them together by creating a parse tree for them and pushing
        /// it back onto the stack.
        /// </summary>
        /// <param name="programName"></param>
        /// <param name="programID"></param>
        /// <param name="contactStack"></param>
        private void Process2Inputs(string programName, int programID, Stack contactStack)
		{
			Contact tempRight = (Contact)contactStack.Pop();
			Contact tempLeft = (Contact)contactStack.Pop();
			// The left operand must be an OR of two branches: its left side becomes the first
			// input, its right side the second, and the right operand is the element itself.
			ParseTree tempLeftTree = tempLeft.GetParseTree();

			// Just check to make sure that everything is kosher.
			if (tempLeftTree.GetOperation() != EnumOperation.OR)
			{
				Point position = new Point(0, 0);
				IRungElement tempRE = tempLeft.GetParseTree().GetRungElement();
				if (tempRE != null)
				{
					position = tempRE.GetStartPosition(0);
				}
				tempRE = tempRight.GetParseTree().GetRungElement();
				if (tempRE != null)
				{
					position = tempRE.GetStartPosition(0);
				}
				string errorMessage = resourceManager.GetMLString("CONVERSION_ERROR_009");
				IError error = new Error();
				error.ProgramID = programID;
				error.ProgramName = programName;
				error.RungIndex = RungIndex;
				error.ErrorPositionOnRung = position;
				error.RungElementID = tempRE.ID;
				error.ErrorMessage = errorMessage;
				error.ErrorHelpId = CantCreateParseTreeHelpId;
				// The error is reported but the build goes on; if the left tree is not an OR its
				// subtrees may be null.
				MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
			}

			// Set the parse tree "component" appropriately
			ParseTree newParseTree = new ParseTree(EnumOperation.AND, tempLeftTree.GetLeftTree(),
				tempRight.GetParseTree(), RungIndex);
			newParseTree.SetLeft2Tree(tempLeftTree.GetRightTree());
			int newLSRSIndicator = tempRight.GetLSRSIndicator() | tempLeft.GetLSRSIndicator();
			contactStack.Push(new Contact(newParseTree, newLSRSIndicator));

            if (IsInvalidLevel4Indicator(newLSRSIndicator))
            {
                Point position = new Point(0, 0);
                IRungElement tempRE = tempLeft.GetParseTree().GetRungElement();
                if (tempRE != null)
                {
                    position = tempRE.GetStartPosition(0);
                }
                tempRE = tempRight.GetParseTree().GetRungElement();
                if (tempRE != null)
                {
                    position = tempRE.GetStartPosition(0);
                }
                string errorMessage = resourceManager.GetMLString("CONVERSION_ERROR_009");
                IError error = new Error();
                error.ProgramID = programID;
                error.ProgramName = programName;
                error.RungIndex = RungIndex;
                error.ErrorPositionOnRung = position;
                error.RungElementID = tempRE.ID;
                error.ErrorMessage = errorMessage;
                error.ErrorHelpId = CantCreateParseTreeHelpId;
                MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                throw new Exception(errorMessage);
            }
		}


        /// <summary>
        /// To process "3 input" elements we need to pop the top two values off the contactStackOfIntegers
        /// and logically "3 input" them together by creating a parse tree for them and pushing
        /// it back onto the stack.
        /// </summary>
        /// <param name="programName"></param>
        /// <param name="programID"></param>
        /// <param name="contactStack"></param>
        private void Process3Inputs(string programName, int programID, Stack contactStack)
		{
			Contact tempRight = (Contact)contactStack.Pop();
			Contact tempLeft = (Contact)contactStack.Pop();
			ParseTree tempLeftTree = tempLeft.GetParseTree();
			// For three inputs the left operand must be an OR whose right side is itself an OR,
			// giving three input branches top to bottom.
			ParseTree tempRightTree = tempLeftTree.GetRightTree();

			// Just check to make sure that everything is kosher.
            // Right tree (unravelled left tree) should be an OR operator
            // Left tree should be an OR operator
			if ((tempLeftTree.GetOperation() != EnumOperation.OR) ||
				(tempRightTree.GetOperation() != EnumOperation.OR))
			{
				Point position = new Point(0, 0);
				IRungElement tempRE = tempLeft.GetParseTree().GetRungElement();
				if (tempRE != null)
				{
					position = tempRE.GetStartPosition(0);
				}
				tempRE = tempRight.GetParseTree().GetRungElement();
				if (tempRE != null)
				{
					position = tempRE.GetStartPosition(0);
				}
				string errorMessage = resourceManager.GetMLString("CONVERSION_ERROR_009");
				IError error = new Error();
				error.ProgramID = programID;
				error.ProgramName = programName;
				error.RungIndex = RungIndex;
				error.ErrorPositionOnRung = position;
				error.RungElementID = tempRE.ID;
				error.ErrorMessage = errorMessage;
				error.ErrorHelpId = CantCreateParseTreeHelpId;
				MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
			}

			// Set the parse tree "component" appropriately
			ParseTree newParseTree = new ParseTree(EnumOperation.AND,
				tempLeftTree.GetLeftTree(), tempRight.GetParseTree(), RungIndex);
			newParseTree.SetLeft2Tree(tempRightTree.GetLeftTree());
			newParseTree.SetLeft3Tree(tempRightTree.GetRightTree());
			int newLSRSIndicator = tempRight.GetLSRSIndicator() | tempLeft.GetLSRSIndicator();
			contactStack.Push(new Contact(newParseTree, newLSRSIndicator));

            if (IsInvalidLevel4Indicator(newLSRSIndicator))
            {
                Point position = new Point(0, 0);
                IRungElement tempRE = tempLeft.GetParseTree().GetRungElement();
                if (tempRE != null)
                {
                    position = tempRE.GetStartPosition(0);
                }
                tempRE = tempRight.GetParseTree().GetRungElement();
                if (tempRE != null)
                {
                    position = tempRE.GetStartPosition(0);
                }
                string errorMessage = resourceManager.GetMLString("CONVERSION_ERROR_009");
                IError error = new Error();
                error.ProgramID = programID;
                error.ProgramName = programName;
                error.RungIndex = RungIndex;
                error.ErrorPositionOnRung = position;
                error.RungElementID = tempRE.ID;
                error.ErrorMessage = errorMessage;
                error.ErrorHelpId = CantCreateParseTreeHelpId;
                MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                throw new Exception(errorMessage);
            }
        }


        /// <summary>
        /// To process an "LOD" we need to push the parse tree onto the stack
        /// associated with it and flag the error if it's illegal when latching
        /// illegal left and right outputs.
        /// </summary>
        /// <param name="programName"></param>
        /// <param name="programID"></param>
        /// <param name="rungElement"></param>
        /// <param name="contactStackOfIntegers"></param>
        private void ProcessLOD(string programName, int programID, IRungElement rungElement, Stack contactStackOfIntegers)
		{
			// Every element is first pushed as a leaf contact carrying its own indicator bits.
			Contact contact = new Contact(new ParseTree(rungElement, RungIndex), rungElement.GetLSRSIndicator());
			contactStackOfIntegers.Push(contact);

            if (IsInvalidLevel4Indicator(rungElement.GetLSRSIndicator()))
            {
                string errorMessage = resourceManager.GetMLString("CONVERSION_ERROR_009");
                IError error = new Error();
                error.ProgramID = programID;
                error.ProgramName = programName;
                error.RungIndex = RungIndex;
                error.ErrorPositionOnRung = rungElement.GetStartPosition(0);
                error.RungElementID = rungElement.ID;
                error.ErrorMessage = errorMessage;
                error.ErrorHelpId = CantCreateParseTreeHelpId;
                MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                throw new Exception(errorMessage);
            }
        }

        void ProcessLOD(IRung rung, IRungElement rungElement, ref int currentIndex,
                                      Stack<StackRecord> contactStack, List<ContactRecord> contactList)
        {
            // Indexes start at 1 because slot 0 is the left power rail, added before recursion
            // begins; a tree with three leaves yields indexes 1, 2 and 3, and the right rail then
            // gets 4.
            currentIndex += 1;
            rungElement.SetIndexList(new IndexList());
            // The element is appended with an empty index list; its successors are filled in later
            // from the ContactRecord at the same position, so RungElementList and contactList must
            // grow in lockstep.
            rung.RungElementList.Add(rungElement);
            contactList.Add(new ContactRecord());
            // The new record starts as a one-item group holding only its own index, so a later OR
            // or AND can graft it onto the predecessor that enters this contact.
            contactStack.Push(new StackRecord(new IndexList(currentIndex), (uint)currentIndex));
        }


        /// <summary>
        /// This method is recreated from the IsLSRSIndicatorLegalForTree method.
        /// It will check the indicator to see if combining indicators resulted in
        /// an illegal configuration which would indicate a situation where a parse
        /// tree cannot be created.
        /// </summary>
        /// <param name="LSRSIndicator"></param>
        /// <returns>
        ///	  True  - Cannot build parse tree correctly
        ///	  False - Parse tree may or may not be built correctly
        /// </returns>
        bool IsInvalidLevel4Indicator(int LSRSIndicator)
        {
            // 9 is bits 1 and 8 together and 6 is bits 2 and 4 together; such a mix cannot be
            // built into a tree.
            if (LSRSIndicator == 9 ||
                    LSRSIndicator == 6)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Post-order walk: both subtrees are emitted before their operator is applied, so every
        /// AND or OR finds its two operands as the top two stack records, left below right.
        /// </summary>
        void AdjacencyListInfoFromParseTree(IRung rung, ParseTree parseTree, ref int currentIndex,
                                      Stack<StackRecord> contactStack, List<ContactRecord> contactList)
        {
            if (parseTree != null)
            {
                AdjacencyListInfoFromParseTree(rung, parseTree.GetLeftTree(), ref currentIndex, contactStack, contactList);
                AdjacencyListInfoFromParseTree(rung, parseTree.GetRightTree(), ref currentIndex, contactStack, contactList);
                if (parseTree.GetOperation() == EnumOperation.AND)
                {
                    // We have an AND condition when processing this parse tree.
                    ProcessAND(contactStack, contactList);
                }
                else if (parseTree.GetOperation() == EnumOperation.OR)
                {
                    // We have an OR condition when processing this parse tree.
                    ProcessOR(contactStack, contactList);
                }
                else
                {
                    ProcessLOD(rung, parseTree.GetRungElement(), ref currentIndex, contactStack, contactList);
                }
            }
        }

        /// <summary>
        /// Convert a fully constructed parse tree to the corresponding DFS ordered
        /// adjacency representation for a rung of ladder logic.
        /// </summary>
        /// <param name="rung">
        /// The rung object we're going to create.
        /// </param>
        /// <param name="parseTree">
        /// The parse tree to convert into the rung object.
        /// </param>
        public void ParseTreeToAdjacencyList(IRung rung, ParseTree parseTree)
        {
            Stack<StackRecord> contactStack = new Stack<StackRecord>();
            List<ContactRecord> contactList = new List<ContactRecord>();

            // rungElementIndex is incremented at the head of process_LOD
            int  currentIndex = 0;

            // Done one time only: process a leftpowerrail
            rung.RungElementList.Add(new LeftPowerRail(new Point(-1, 0)));

            // Create the contact element for the LeftPowerRail
            contactList.Add(new ContactRecord());

            // Processing that node's children occurs as recursion inside this call.
            AdjacencyListInfoFromParseTree(rung, parseTree, ref currentIndex, contactStack, contactList);

            // Expect a left power rail to be the only thing
            // left on the stack after recursion exits.
            int topOfStackSize = contactStack.Count;
            // One record must remain: the whole rung reduced to a single group. More or fewer
            // means an operator had the wrong number of operands.
            Debug.Assert(topOfStackSize == 1);
            StackRecord previousValue = contactStack.Pop();

            // The processing of the LeftPowerRail is complete,
            // but we'll still keep it on the stack until its index is grafted
            // onto the indexList of RightPowerRail.

            // Done one time only: process a rightpowerrail
            rung.RungElementList.Add(new RightPowerRail(new Point(0, 0)));

            // Create the contact element for the RightPowerRail
            contactList.Add(new ContactRecord());

            // Take the final value off the stack as the index of the RightPowerRail
            contactList[previousValue.GetIndex()].IndexList = new IndexList(currentIndex+=1);

            // And put the left power rail's NextItem indexList on to the stack
            // and null it out in the parse tree side for cleanliness.
            contactList[0].IndexList = previousValue.IndexList;
            previousValue.IndexList = null;

            // Transfer the IndexList information into the real Rung's indexList,
            // but only the ones with indexes or that are valid NextItem carriers
            // should have real IndexList entries, the rest will be discarded.
            for (int idx = 0, idxCount = contactList.Count; idx < idxCount-1; idx++)
            {
                if (contactList[idx].IndexList != null)
                {
                    rung.GetRungElement(idx).SetIndexList(contactList[idx].IndexList);
                    // Null out the parse tree to prepare it for the next rung conversion.
                    contactList[idx].IndexList = null;
                }
                else if (contactList[idx].NextItem != 0)
                {
                    // We're assuming here that it isn't possible to have no index
                    // and no nextitem on the same element, otherwise we'd have
                    // a complete disconnect in the ladder logic paths.
                    // We'll scan until we find the last NextItem in the line which
                    // we know will have an index based on the assertion above.
                    int lastIndex = idx;
                    while ((lastIndex > 0) && (contactList[lastIndex].NextItem > 0)) lastIndex = (int)contactList[lastIndex].NextItem;

                    if (lastIndex > 0)
                    {
                        ContactRecord fieldRecord = contactList[lastIndex];
                        // This count is read before any index is added and is not used afterwards.
                        int fieldIndexCount = rung.GetRungElement(idx).GetIndexList().GetIndexCount();
                        IIndexList recordIndexList = fieldRecord.IndexList;
                        if (recordIndexList != null)
                        {
                            for (int mno = recordIndexList.GetIndexCount(), no = 0; no < mno; no++)
                            {
                                rung.GetRungElement(idx).GetIndexList().AddIndex(recordIndexList.GetIndex(no));
                            }
                        }
                    }
                }
            }

            // Both collections are emptied so nothing from this conversion leaks into the next
            // rung.
            contactStack.Clear();
            contactList.Clear();
        }

        /// <summary>
        /// Lays out a rung built by ParseTreeToAdjacencyList. Elements are walked in list order, so
        /// each one must already have its final position before its successors are pushed right of
        /// it and below it.
        /// </summary>
        public void AdjacencyListToRungElementList (IRung rung)
        {
            IRungElement leftElement = null;
            IRungElement rightElement = null;

            for (int idx = 0, idxCnt = rung.GetRungElementCount(); idx < idxCnt; idx++)
            {
                IRungElement element = rung.GetRungElement(idx);

                if ((element.GetIndexList() != null))
                {
                    for (int successorPos = 0, successorCount = element.GetIndexList().GetIndexCount();
                        successorPos < successorCount;
                        successorPos++)
                    {
                        IRungElement position = rung.GetRungElement(element.GetIndexList().GetIndex(successorPos));
                        Point startPoint = position.GetStartPosition(0);
                        // A successor starts no further left than the right edge of any
                        // predecessor; with several predecessors the largest edge wins.
                        position.SetStartPosition(0, new Point(Math.Max(element.GetStartPosition(0).X +
                                                           element.GetRungElementSize().Width, startPoint.X), startPoint.Y));
                        // A Y of -1 marks a successor not yet placed; the first placement fixes
                        // its row, later predecessors only move it right.
                        if (startPoint.Y == -1)
                        {
                            position.SetStartPosition(0, new Point(position.GetStartPosition(0).X,
                                                              element.GetStartPosition(0).Y + successorPos));
                            IRungElement previousElement = position;
                            // A branch placed below the first one can land on a row already used
                            // by later elements; those further along on the same row are moved
                            // down one so they do not overlap.
                            if (successorPos > 0)
                            {
                                for (int indexCount = rung.GetRungElementCount() - 1,
                                                  idxPos = element.GetIndexList().GetIndex(successorPos) + 1;
                                    idxPos < indexCount;
                                    idxPos++)
                                {
                                    IRungElement nextElement = rung.GetRungElement(idxPos);
                                    // Only elements left of or level with the pushed one, on its
                                    // row, and not among its own successors are shifted; each
                                    // shifted element becomes the reference for the next test.
                                    if ((nextElement.GetIndexList() != null)
                                       && (nextElement.GetStartPosition(0).Y > 0)
                                       && (nextElement.GetStartPosition(0).X <= previousElement.GetStartPosition(0).X)
                                       && (nextElement.GetStartPosition(0).Y == previousElement.GetStartPosition(0).Y)
                                       && !rung.HasMemberOnLeft(previousElement.GetIndexList(), idxPos))
                                    {
                                        nextElement.SetStartPosition(0, new Point(nextElement.GetStartPosition(0).X,
                                                                     nextElement.GetStartPosition(0).Y + 1));
                                        previousElement = nextElement;
                                    }
                                }
                            }
                        }
                    }
                }
                if (element.GetCoilType() == LeftPowerRailElement)
                {
                    // The left rail always sits at column 0; its end is reset once the rung height
                    // is known.
                    element.SetStartPosition(0, new Point(0, 0));
                    element.EndPosition = new Point(0, 1);
                    leftElement = element;
                }
                else if (element.GetCoilType() == RightPowerRailElement)
                {
                    // The right rail keeps the X it got from its predecessors until the rung width
                    // is known below.
                    element.SetStartPosition(0, new Point(element.GetStartPosition(0).X, 0));
                    element.EndPosition = new Point(element.GetStartPosition(0).X, 1);
                    rightElement = element;
                }
                else
                {
                    int width = element.GetRungElementSize().Width;
                    element.EndPosition = new Point(element.GetStartPosition(0).X + width, element.GetStartPosition(0).Y);
                }
            }
            // Rails are stretched after the loop because the rung size depends on every element's
            // final position.
            Size rungSize = rung.GetRungSize();
            if (leftElement != null)
            {
                // The left rail end uses the rung height as its Y coordinate, as the right rail
                // does.
                leftElement.EndPosition = new Point(0, rungSize.Height);
            }
            if (rightElement != null)
            {
                rightElement.SetStartPosition(0, new Point(rungSize.Width, 0));
                rightElement.EndPosition = new Point(rightElement.GetStartPosition(0).X, rungSize.Height);
            }
        }
    }
}
