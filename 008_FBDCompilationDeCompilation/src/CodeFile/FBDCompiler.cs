/*
 * Orders the function blocks of a circuit diagram so that each block comes after the blocks that
 * feed its inputs. The constructor collects the blocks flagged valid for simulation and sorts them
 * by block number. Compile then repeatedly takes the next untraversed block from GetOutput and
 * walks its inputs depth first through AddTree, which appends sources before the block itself. The
 * Traversed flags and the visiting set are never reset.
 */
using System;
using System.Collections.Generic;
using FBCommonInterfaces;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
using CommonEnumerations = FBD.CommonEnumerations;

namespace FBDCompilationDeCompilation.CodeFile
{
    public class FBForCompilation
    {
       
        private IFunctionBlock block;
        /// <summary>
        /// Set by GetOutput when the block is handed to Compile, so each block starts at most one
        /// walk.
        /// </summary>
        private bool traversed;

        public FBForCompilation(IFunctionBlock fb)
        {
            block = fb;
        }

        public IFunctionBlock FunctionBlock
        {
            get
            {
                return block;
            }
        }

        public bool Traversed
        {
            get
            {
                return traversed;
            }
            set
            {
                traversed = value;
            }
        }
    }

    public class FBDCompiler
    {
        ICircuitDiagram diagram;

        List<FBForCompilation> fbsfc = new List<FBForCompilation>();

        /// <summary>
        /// Holds blocks already recursed into as sources in any AddTree call; it is never cleared,
        /// so each block is walked as a source at most once per compiler instance.
        /// </summary>
        private HashSet<IFunctionBlock> visiting = new HashSet<IFunctionBlock>();

        public FBDCompiler(ICircuitDiagram diagram)
        {
            this.diagram = diagram;
            PrepareFBsForCompilation();
        }

        /// <summary>
        /// Example: block 1 reads block 2, and block 2 reads input terminal 3. Block 1 is taken
        /// first, and the walk yields [3, 2, 1]. Later heads 2 and 3 are already in the list and
        /// are not added again.
        /// </summary>
        public List<IFunctionBlock> Compile()
        {
            List<IFunctionBlock> orgList = new List<IFunctionBlock>();

            IFunctionBlock block = null;
            while ((block = GetOutput()) != null)
            {
                AddTree(orgList, block);
                if (!orgList.Contains(block))
                {
                    orgList.Add(block);
                }
            }
            return orgList;
        }

        /// <summary>
        /// Follows only the first wire of each connected input and skips unconnected inputs. A
        /// source is appended only after its own sources, giving post-order.
        /// </summary>
        private void AddTree(List<IFunctionBlock> orgList, IFunctionBlock fbHeadNode)
        {
            for (int i = 0; i < fbHeadNode.Inputs; i++)
            {
                if (fbHeadNode.InputConnectors[i].ConnectedWireList.Count > 0)
                {
                    IFunctionBlock fbFrom = fbHeadNode.InputConnectors[i].ConnectedWireList[0].SourceConnector.FunctionBlock;
                    if (fbFrom.FunctionBlockType.Equals(CommonEnumerations.FBType.SOCKET))
                    {
                        // The walk continues at the block behind the socket instead of the socket
                        // itself; a null SourceFB is skipped by the check below.
                        fbFrom = ((PlugSocketEntity)fbHeadNode.InputConnectors[i].ConnectedWireList[0].SourceConnector.FunctionBlock).SourceFB;
                    }
                    // Output terminals are never added as sources, and a block already in the list
                    // or already being walked is not walked again, which ends the recursion on
                    // shared sources and feedback loops.
                    if (fbFrom != null && !IsOutputTypeTerminal(fbFrom.FunctionBlockType) && !orgList.Contains(fbFrom) && visiting.Add(fbFrom))
                    {
                        AddTree(orgList, fbFrom);
                        orgList.Add(fbFrom);
                    }
                }
            }
        }

        public bool IsInputTypeTerminal(CommonEnumerations.FBType type)
        {
            bool status = false;
            if (type == CommonEnumerations.FBType.INPUT ||
                type == CommonEnumerations.FBType.ANALOGINPUT)
            {
                status = true;
            }

            return status;
        }

        public bool IsOutputTypeTerminal(CommonEnumerations.FBType type)
        {
            bool status = false;
            if (type == CommonEnumerations.FBType.OUTPUT ||
                type == CommonEnumerations.FBType.InternalRelay)
            {
                status = true;
            }

            return status;
        }

        public bool IsTerminal(CommonEnumerations.FBType type)
        {
            return IsInputTypeTerminal(type) || IsOutputTypeTerminal(type);
        }

        /// <summary>
        /// Returns the first untraversed entry, in block-number order, whose
        /// IsValidParameterInSimulation is true, and marks it traversed. When every entry is
        /// traversed, block stays null and Compile's loop ends.
        /// </summary>
        private IFunctionBlock GetOutput()
        {
            IFunctionBlock block = null;
            foreach (FBForCompilation fbsfc in fbsfc)
            {
                if (!fbsfc.Traversed)
                {
                    block = fbsfc.FunctionBlock;
                    if(block.IsValidParameterInSimulation)
                    {
                        (fbsfc).Traversed = true;
                        break;
                    }
                }
            }
            return block;
        }

        private void PrepareFBsForCompilation()
        {
            foreach (IFBEntity fb in diagram.FBPElements)
            {
                IFunctionBlock block = fb as IFunctionBlock;
                // Elements that are not function blocks, or that are not valid for simulation,
                // never take part in compilation.
                if (fb is IFunctionBlock && block.IsValidParameterInSimulation)
                {
                    fbsfc.Add(new FBForCompilation((IFunctionBlock)fb));
                }
            }
            UpdateOutputFunctionBlockListWithInsertionSort();
        }

        /// <summary>
        /// UpdateOutputFunctionBlockListWithInsertionSort
        /// </summary>
        private void UpdateOutputFunctionBlockListWithInsertionSort()
        {
            // Insertion sort by ascending BlockNumber. The <= break keeps equal numbers in diagram
            // order. Example: 3,1,2 becomes 1,3,2 at i=1, then 1,2,3 at i=2.
            for (int i = 1; i < fbsfc.Count; i++)
            {
                for (int j = i; j > 0; j--)
                {
                    if (fbsfc[j - 1].FunctionBlock.BlockNumber <= fbsfc[j].FunctionBlock.BlockNumber)
                        break;
                    FBForCompilation fb = fbsfc[j - 1];
                    fbsfc[j - 1] = fbsfc[j];
                    fbsfc[j] = fb;
                }
            }
        }
    }
}
