using System;
using System.Collections.Generic;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Functions;
using WindLDR.Globals;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.LineElements;
using WindLDR.DataClasses.Instructions;

namespace WindLDR.LadderCompiler
{
    public partial class LadderCompiler : ILadderCompiler
    {
        private const int POWER_RAIL_LEFT_ELEMENT = 1036;
        private const int POWER_RAIL_RIGHT_ELEMENT = 1037;

        private IRung MnemonicToLadder(IRung currentRung, Stack<ParseTree> parseTreeStack)
        {
            int rung_size = 4;
            List<IRung> splitedRangleToRungs = new List<IRung>(rung_size);
            List<int> rungHeight = new List<int>(rung_size);
            List<Size> rungSizes = new List<Size>(rung_size);
            var maxWidthHeight = new Size(0, 0);
            for (int i = 0; i < rung_size; i++)
            {
                rungSizes.Add(new Size(0, 0));
                rungHeight.Add(0);
                splitedRangleToRungs.Add(new Rung());
            }

            //Step 1: Convert each input branches from parsetree to rung, to get the width, height of the splited rungs to use as parameters when convert rung to mnemonic.
            int noOfInputPosition = 1;
            // Only the top tree is inspected, before any Pop, so it decides how many trees the
            // loop below consumes.
            var rungReferenceElement = parseTreeStack.Peek().GetMultipleInputRungElement();
            if (rungReferenceElement != null)
            {
                // One position beyond the element's own input count is reserved for the main path,
                // and the stack must hold that many trees. At most four fit, because the lists are
                // sized to rung_size.
                noOfInputPosition = rungReferenceElement.GetNoOfInputPositions() + 1;
            }

            for (int i = 0; i < noOfInputPosition; i++)
            {
                splitedRangleToRungs[i] = new Rung(currentRung.RungIndex);
                splitedRangleToRungs[i].DeletePowerRails();

                ParseTree pt = parseTreeStack.Pop();
                // A null tree ends the loop early; later steps still iterate noOfInputPosition
                // times over the empty placeholder rungs.
                if (pt == null)
                {
                    break;
                }

                OrderedAdjacencyList adjacencyList = new OrderedAdjacencyList(splitedRangleToRungs[i], symbolTable);

                /*convert parse tree structure into adjacency list structure.*/
                adjacencyList.ParseTreeToAdjacencyList(splitedRangleToRungs[i], pt);
                pt = null;

                /*Convert adjacency list to rungelement list of rung class*/
                adjacencyList.AdjacencyListToRungElementList(splitedRangleToRungs[i]);

                /*For non-main input path, we have to merge to rungs to the main path, we have to find
                the width and height of them also*/
                if (i > 0)
                {
                    rungSizes[i] = splitedRangleToRungs[i].GetRungSize();
                    if (rungSizes[i].Width > maxWidthHeight.Width)
                    {
                        maxWidthHeight.Width = rungSizes[i].Width;
                    }

                    if (rungSizes[i].Height > maxWidthHeight.Height)
                    {
                        maxWidthHeight.Height = rungSizes[i].Height;
                    }
                } //end if (i > 0)
            } //end For (i< noOfInputPosition)

            //Step 2: if there are multi input branches then increase the splited rung Ladder width.
            for (int i = 0; i < noOfInputPosition; i++)
            {
                IRung tmporaryRung = new Rung(currentRung.RungIndex);
                tmporaryRung.DeletePowerRails();

                /*Step 3: 
                increase the panel size of all rungs, so that we can merge them into a single rung and their width 
                is equal to the current panel of the main rung */
                if (i > 0)
                {
                    /*instead of call IncreasePanelSize of the rung, we use modified coped of the code of IncreasePanelSize 
                     *here, we don't need modified the all elements of the current mian rung*/
                    int totalElements = splitedRangleToRungs[i].GetRungElementCount();
                    for (int j = 0; j < totalElements; j++)
                    {
                        IRungElement tmpPowerRailElement = splitedRangleToRungs[i].GetRungElement(j);
                        // Only the first right power rail is handled: a horizontal line takes its
                        // position and the rail moves one column right, widening the branch by one
                        // cell.
                        if (tmpPowerRailElement.GetCoilType() == POWER_RAIL_RIGHT_ELEMENT)
                        {
                            IRungElement horizontalLineElement = new HorizontalLine(tmpPowerRailElement.GetStartPosition(0));
                            splitedRangleToRungs[i].RungElementList.Insert(j,horizontalLineElement);

                            tmpPowerRailElement.SetStartPosition(0, new Point(tmpPowerRailElement.GetStartPosition(0).X + 1,tmpPowerRailElement.GetStartPosition(0).Y));
                            break;
                        }
                    }
                }

                /*instead of call IncreasePanelSize of the rung, we use modified coped of the code of IncreasePanelSize 
            * here, we don't need modified the all elements of the current mian rung*/
                int rungElementCounts = splitedRangleToRungs[i].GetRungElementCount();

                /*We use addelemtn instead of addRungElement becaues addrungelement will 
                 * modified the StartPosition of new element, if it is small than the current rung, increase the current 
                 * rung size. */
                for (int j = 0; j < rungElementCounts; j++)
                {
                    tmporaryRung.RungElementList.Add(splitedRangleToRungs[i].GetRungElement(j));
                }
                // The temporary rung only borrows the elements so AddConnectingLines can work on
                // them; the list is cleared straight after so the elements stay owned by the split
                // rung.
                tmporaryRung.AddConnectingLines(splitedRangleToRungs[i]);
                tmporaryRung.RungElementList.Clear();

                if (i > 0)
                {
                    // Every branch is stretched to the widest branch width so they line up where
                    // they join the main path.
                    splitedRangleToRungs[i].IncreaseLadderWidth(maxWidthHeight.Width, splitedRangleToRungs[i].GetRightPowerRailPosition());
                }
                // Rails are removed here because a single pair is added to the merged rung at the
                // end.
                splitedRangleToRungs[i].DeletePowerRails();
            }
              

            //Step 4: set the rung height
            for (int i = 1; i < noOfInputPosition; i++)
            {
                // Heights accumulate from the last branch backwards: rungSizes[noOfInputPosition -
                // i] pairs rungHeight[i] with the branch that lands in branchRungs[i - 1]. With
                // three branches of heights 2, 3 and 1 (indices 1 to 3), rungHeight becomes 0, 1,
                // 4, 6.
                rungHeight[i] = rungHeight[i - 1] + rungSizes[noOfInputPosition - i].Height;
            }

            //Step 5: If there are multi-input branch then merge each split rung to main rung.
            IRung finalRung = new Rung(currentRung.RungIndex);
            finalRung.DeletePowerRails();
            if (noOfInputPosition == 1)
            {
                int totalNoOfElement = splitedRangleToRungs[0].GetRungElementCount();
                for (int j = 0; j < totalNoOfElement; j++)
                {
                    IRungElement tmpElement = splitedRangleToRungs[0].GetRungElement(j);
                    finalRung.AddElement(tmpElement);
                }

                splitedRangleToRungs[0] = null;
            }
            else
            {
                IRung mainRung = splitedRangleToRungs[0];
                splitedRangleToRungs[0] = null;
                List<IRung> branchRungs = new List<IRung>(3);
                for (int i = 0; i < 3; i++)
                {
                    branchRungs.Add(new Rung());
                }
                for (int i = 1; i < noOfInputPosition; i++)
                {
                    // Branches are stored in reverse, so the last popped branch goes first and is
                    // drawn at the top with offset rungHeight[0], which is zero.
                    branchRungs[noOfInputPosition - i - 1] = splitedRangleToRungs[i];
                    splitedRangleToRungs[i] = null;
                }

                /*Do not execute the loop for main rung*/
                noOfInputPosition--;
                for (int i = 0; i < noOfInputPosition; i++)
                {
                    int rungRatercnt = rungHeight[i];
                    int totalNoOfElement = branchRungs[i].GetRungElementCount();

                    /*Before we add the branch element to the final rung, we modified the start position of the branch element*/
                    for (int j = 0; j < totalNoOfElement; j++)
                    {
                        IRungElement tmpElement = branchRungs[i].GetRungElement(j);

                        // Branch power rails are skipped; the final rung gets its own rails after
                        // merging.
                        if ((tmpElement.GetCoilType() == POWER_RAIL_LEFT_ELEMENT)
                            || (tmpElement.GetCoilType() == POWER_RAIL_RIGHT_ELEMENT))
                        {
                            continue;
                        }
                        // A zero offset leaves the element in place, which is the case for the top
                        // branch.
                        if (rungRatercnt > 0)
                        {
                            tmpElement.SetStartPosition(0, new Point(tmpElement.GetStartPosition(0).X,tmpElement.GetStartPosition(0).Y + rungRatercnt));
                        }
                        finalRung.AddElement(tmpElement);
                    }
                }
   
                //Add main rung element to final rung
                {
                    int totalNoOfElement = mainRung.GetRungElementCount();
                    for (int j = 0; j < totalNoOfElement; j++)
                    {
                        IRungElement tmpElement = mainRung.GetRungElement(j);

                        if ((tmpElement.GetCoilType() == POWER_RAIL_LEFT_ELEMENT)
                        || (tmpElement.GetCoilType() == POWER_RAIL_RIGHT_ELEMENT))
                        {
                            continue; //Ignore the powerrail elements.
                        }
                        // The main path is pushed right by the widest branch width, so every
                        // branch sits to its left and feeds into it.
                        tmpElement.SetStartPosition(0, new Point(maxWidthHeight.Width + tmpElement.GetStartPosition(0).X,tmpElement.GetStartPosition (0).Y));

                        if (tmpElement.GetNoOfInputPositions() > 1)
                        {
                            for (int k = 1; k < noOfInputPosition; k++)
                            {
                                // Extra input positions of the multi-input element are placed
                                // below its first input by the accumulated branch heights; k stops
                                // before the decremented noOfInputPosition, so the last branch
                                // offset is never used here.
                                tmpElement.SetStartPosition(k, new Point(tmpElement.GetStartPosition(0).X,
                                    rungHeight[k] + tmpElement.GetStartPosition(0).Y));
                            }
                        }
                        finalRung.AddElement(tmpElement);
                    }
                }

                /*clear the elements of the original mian rung, so that we can delete it.*/
                mainRung.RungElementList.Clear();
                for (int i = 0; i < noOfInputPosition; i++)
                {
                    branchRungs.RemoveAt(0);
                }
            } /*end of if(noOfInputPosition == 1)*/

            /*Step 5: add powerRails*/
            Size wh = finalRung.GetRungSize();

            /*Finally, we need to add powerrails*/
            finalRung.AddPowerRails(wh);

            return finalRung;
        } /*end of MnemonicToLadder(...)*/

        /// <summary>
        /// This method enumerates Application Instructions and LSFileWrite instructions (coilTypeCode arguement) sequentially.
        /// It reads the first parameter of each instruction as an index and checks for duplicates.
        /// If an instruction contains duplicate indexes, then it is appended to the list of non-indexed instructions. (pLadder, 1360, 1137) 
        /// Otherwise it is queued into an array in the order of the index specified in the instruction.
        /// An index of -1 is used to indicate a non-indexed instruction.
        /// Then a for loop is used to loop through to non-indexed instructions  (pLadder, 1309, 1359)
        /// and assign the first free index to the instruction parameter.
        /// </summary>
        /// <param name="pLadder"></param>
        /// <param name="max_num"></param>
        /// <param name="coilTypeCodes"></param>
        private void NumberInstructions(ILadder pLadder,
                int max_num,
                params int[] coilTypeCodes)
        {
            // A null code array leaves the ladder untouched.
            if (coilTypeCodes == null) return;

            List<IRungElement> numInstList = new List<IRungElement>();
            List<IRungElement> numInstReNumL = new List<IRungElement>();
            List<int> coilTypeCodeList = new List<int>(coilTypeCodes);

            //max_num is maximum no. of instructions
            for (int i = 0; i < max_num; i++)
            {
                // Slot j holds the element that owns index j; null marks a free index.
                numInstList.Add(null);
            }

            //all rungs
            foreach (IRung pRung in pLadder.AllRungs)
            {
                //all elements within a rung
                for (int j = 0; j < pRung.GetRungElementCount(); j++)
                {
                    IRungElement pElement = pRung.GetRungElement(j);

                    //searching for Application Instructions (coilTypeCodes) in the ladder
                    if (coilTypeCodeList.Contains(pElement.GetCoilType()))
                    {
                        // Each listed code is passed on to GlobalFunctions before its index is
                        // read; other requested codes skip that call.
                        switch (pElement.GetCoilType())
                        {
                            case 1360:
                                GlobalFunctions.SetNumberOfInstructionIndex(1360);
                                break;
                            case 1137:
                                GlobalFunctions.SetNumberOfInstructionIndex(1137);
                                break;
                            case 1359:
                                GlobalFunctions.SetNumberOfInstructionIndex(1359);
                                break;
                            case 1310:
                                GlobalFunctions.SetNumberOfInstructionIndex(1310);
                                break;
                            case 1078:
                                GlobalFunctions.SetNumberOfInstructionIndex(1078);
                                break;
                            case 1079:
                                GlobalFunctions.SetNumberOfInstructionIndex(1079);
                                break;
                            case 1361:
                                GlobalFunctions.SetNumberOfInstructionIndex(1361);
                                break;
                            case 1362:
                                GlobalFunctions.SetNumberOfInstructionIndex(1362);
                                break;
                            case 1459:
                                GlobalFunctions.SetNumberOfInstructionIndex(1459);
                                break;
                        }

                        int instructionIndex = -1;

                        //reading the instruction index
                        if (!string.IsNullOrEmpty(pElement.GetCommunicationData(0)))
                        {
                            // An unparsable value is treated as no index, so such an element is
                            // renumbered instead of competing for slot 0.
                            if (!Int32.TryParse(pElement.GetCommunicationData(0), out instructionIndex))
                            {
                                instructionIndex = -1;
                            }
                        }

                        // Elements in commented rungs lose their index and never claim a slot, so
                        // they cannot block active instructions.
                        if (pRung.IsRungCommented())
                        {
                            //if rung is commented then dont consider indexes
                            pElement.SetCommunicationData(0, string.Empty);
                        }
                        else if (instructionIndex > -1 && instructionIndex < max_num)
                        {
                            //if index is acceptable
                            //check for duplication
                            if (numInstList[instructionIndex] == null)
                            {
                                numInstList[instructionIndex] = pElement;
                            }
                            else
                            {
                                //if duplicate index is encountered then move to unindexed list.
                                numInstReNumL.Add(pElement);
                            }
                        }
                        else
                        {
                            //every instruction in here have an invalid index
                            //no index instructions also go here
                            numInstReNumL.Add(pElement);
                        }
                    }
                }
            }

            //assign the free indexed for invalid instructions
            for (int i = 0; i < numInstReNumL.Count; i++)
            {
                IRungElement pNumInst = numInstReNumL[i];

                int j;
                // Free slots are filled lowest first in the order elements were queued, so with
                // slots 0 and 2 taken, the next two queued elements get 1 and 3.
                for (j = 0; j < max_num; j++)
                {
                    //find the free index
                    if (numInstList[j] == null)
                    {
                        pNumInst.SetCommunicationData(0, j.ToString());
                        numInstList[j] = pNumInst;
                        break;
                    }
                }

                //if none found then there are more than max_num instructions of same types
                if (j == (numInstList.Count))
                {
                    //Instruction has been deleted becaue every index is already taken
                    pNumInst.SetCommunicationData(0, string.Empty);
                }
            }
        }

        //---------------------------------------------------------------------------
        string RemoveDataTypeFromMnemonic(string mnemonic)
        {
            // Only text before the last opening parenthesis is kept; a parenthesis at position 0
            // leaves the string as it is.
            int sttPos = mnemonic.LastIndexOf("(");
            if (sttPos > 0)
            {
                mnemonic = mnemonic.Substring(0, sttPos).Trim();
            }
            return mnemonic;
        }

        //---------------------------------------------------------------------------
        int DateOfWeekStringToInteger(String strDOWNumber)
        {
            if (strDOWNumber.Equals("Sun"))
            {
                return 0;
            }
            else if (strDOWNumber.Equals("Mon"))
            {
                return 1;
            }
            else if (strDOWNumber.Equals("Tue"))
            {
                return 2;
            }
            else if (strDOWNumber.Equals("Wed"))
            {
                return 3;
            }
            else if (strDOWNumber.Equals("Thu"))
            {
                return 4;
            }
            else if (strDOWNumber.Equals("Fri"))
            {
                return 5;
            }
            else if (strDOWNumber.Equals("Sat"))
            {
                return 6;
            }

            /*convert to default Sunday*/
            return 0;
        }

        //---------------------------------------------------------------------------
        int DateOfWeekNumberToInteger(String strDOWString)
        {
            if (strDOWString.Equals("1st"))
            {
                return 1;
            }
            else if (strDOWString.Equals("2nd"))
            {
                return 2;
            }
            else if (strDOWString.Equals("3rd"))
            {
                return 3;
            }
            else if (strDOWString.Equals("4th"))
            {
                return 4;
            }
            else if (strDOWString.Equals("5th"))
            {
                return 5;
            }
            else if (strDOWString.Equals("Last"))
            {
                return 6;
            }

            return 1;
        }

        //---------------------------------------------------------------------------
        public delegateUpdateStatusBar DelegateUpdateStatusBar
        {
            set
            {
                updateStatusBar = value;
            }
            get
            {
                return updateStatusBar;
            }
        }

        public bool IsConvertWithComment
        {
            get { return isConvertWithComment; }
            set { isConvertWithComment = value; }
        }
    }
}
