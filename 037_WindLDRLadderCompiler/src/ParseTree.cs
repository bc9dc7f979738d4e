/*
 * Turns a binary tree of rung elements into a sequence of ladder mnemonics, and reports conversion
 * problems to the current message list. Each node is either a leaf that holds one rung element
 * (operation Coil) or an AND/OR node with left and right subtrees. An AND root may also carry two
 * extra left subtrees. ConvertToMnemonicList is the entry point. For an AND root it emits the
 * input side through ConvertLeftTreeToMnemonics as LOD/AND/OR/ANDLOD/ORLOD, then the output side
 * through ConvertRightTreeToMnemonics, which brackets parallel output branches with BPS/BRD/BPP.
 * The symbol table is copied into each child's field just before that child is converted.
 */
using System.Drawing;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Instructions.LineElements;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.MessageHandler;

namespace WindLDR.LadderCompiler
{
	/// <summary>
	/// A node of the rung logic tree; leaves carry an element, inner nodes combine children with
	/// AND or OR.
	/// </summary>
	public class ParseTree
	{
		/// <summary>
		/// Builds a Coil leaf with no rung element, so GetRungElement returns null; the All*
		/// predicates and GetMultipleInputRungElement treat such a node as neutral.
		/// </summary>
		public ParseTree()
		{
			this.operation = EnumOperation.Coil;
		}

		/// <summary>
		/// Builds a leaf for one rung element; the operation is Coil so that converters treat it as
		/// a terminal.
		/// </summary>
		public ParseTree(IRungElement rungElement, int rungIndex)
		{
			this.operation = EnumOperation.Coil;
			this.rungElement = rungElement;
			this.rungIndex  = rungIndex;
		}

		/// <summary>
		/// Builds an operation node with both subtrees null; only code inside this class can attach
		/// children later.
		/// </summary>
		public ParseTree(EnumOperation operation, int rungIndex)
		{
            this.operation = operation;
            this.rungIndex = rungIndex;
        }

		/// <summary>
		/// Builds an inner node; Reduce and the converters assume both children are set for AND and
		/// OR nodes.
		/// </summary>
		public ParseTree(EnumOperation operation, ParseTree leftParseTree, ParseTree rightParseTree, int rungIndex)
		{
			this.operation = operation;
			this.leftParseTree = leftParseTree;
			this.rightParseTree = rightParseTree;
			this.rungIndex = rungIndex;
		}

		public IRungElement GetRungElement()
		{
			return this.rungElement;
		}

		public ParseTree GetLeftTree()
		{
			return this.leftParseTree;
		}

		public ParseTree GetRightTree()
		{
			return this.rightParseTree;
		}

		public EnumOperation GetOperation() 
		{
			return this.operation;
		}

		/// <summary>
		/// The extra left trees are read only by the AND branch of ConvertToMnemonicList and by
		/// ConvertLeftTreeToMnemonics; Reduce, the All* predicates and the right-side converters
		/// ignore them.
		/// </summary>
		public void SetLeft2Tree(ParseTree left2ParseTree)
		{
			this.left2ParseTree = left2ParseTree;
		}

		public void SetLeft3Tree(ParseTree left3ParseTree)
		{
			this.left3ParseTree = left3ParseTree;
		}

		/// <summary>
		/// Stores the table first so that this node's error paths can resolve tag names, then
		/// dispatches on the operation.
		/// </summary>
		public void ConvertToMnemonicList(string programName, int programID, IMnemonicList mnemonicList, ISymbolTable table)
		{
			this.symbolTable = table;

			switch (this.operation) 
			{
				case EnumOperation.Coil:
					IRungElement rE = this.GetRungElement();
					// A childless stand-alone coil is emitted alone with an empty command, leaving
					// the choice of mnemonic to AddMnemonic.
					if (this.leftParseTree == null && this.rightParseTree == null && this.rungElement.IsStandAloneCoil()) 
					{
						mnemonicList.AddMnemonic(rE, string.Empty, this.symbolTable, 1);
						break;
					}

					// Any other Coil root is rejected: a LOD-equivalent element reports message
					// 010 with its tag name, and any other element reports 011; nothing is
					// emitted.
					if (rE.IsLODEquivalent()) 
					{
						string symbolName = string.Empty;
						// The tag name stays empty unless the element has at least one input
						// position and its first operand is string-typed; then it is looked up by
						// that operand's allocation number.
						if (rE.GetNoOfInputPositions() > 0) 
						{
							if (rE.GetOperand(0).EnumOperandFieldType == EnumOperandFieldType.OperandFieldTypeString) 
							{
								symbolName = this.symbolTable.GetTagName(rE.GetOperand(0).AllocationNumber);
							}
						}
						string msgID = this.resourceManager.GetMLString("CONVERSION_ERROR_010");
						msgID = string.Format(msgID, rE.GetSymbolName(), symbolName);
						IError error1 = new WindLDR.MessageHandler.Error();
						error1.ProgramName = programName;
						error1.ProgramID = programID;
						error1.ErrorMessage = msgID;
						error1.RungIndex = this.rungIndex;
						error1.ErrorPositionOnRung = rE.GetStartPosition(0);
						error1.RungElementID = rE.ID;
						error1.ErrorHelpId = 32;
						MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error1);
					} 
					else 
					{
						string errorText = this.resourceManager.GetMLString("CONVERSION_ERROR_011");
						errorText = string.Format(errorText, rE.GetSymbolName());
						IError error2 = new WindLDR.MessageHandler.Error();
						error2.ProgramName = programName;
						error2.ProgramID = programID;
						error2.ErrorMessage = errorText;
						error2.RungIndex = this.rungIndex;
						error2.ErrorHelpId = 33;
						error2.ErrorPositionOnRung = rE.GetStartPosition(0);
						error2.RungElementID = rE.ID;
						MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error2);
					}
					break;
				// Each side of an OR root is converted as an independent root, left first, so
				// their mnemonics follow in that order.
				case EnumOperation.OR:
					this.leftParseTree.ConvertToMnemonicList(programName, programID, mnemonicList, this.symbolTable);
					this.rightParseTree.ConvertToMnemonicList(programName, programID, mnemonicList, this.symbolTable);
					break;
				case EnumOperation.AND:
					// The table is assigned directly because ConvertLeftTreeToMnemonics takes no
					// table parameter and reads the child's own field.
					this.leftParseTree.symbolTable = this.symbolTable;
					// The input logic is emitted first: the main left tree, then the optional
					// second and third left trees in that order.
					this.leftParseTree.ConvertLeftTreeToMnemonics(programName, programID, mnemonicList, 1);
					if (this.left2ParseTree != null) 
					{
						this.left2ParseTree.symbolTable = this.symbolTable;
						this.left2ParseTree.ConvertLeftTreeToMnemonics(programName, programID, mnemonicList, 1);
					}
					if (this.left3ParseTree != null) 
					{
						this.left3ParseTree.symbolTable = this.symbolTable;
						this.left3ParseTree.ConvertLeftTreeToMnemonics(programName, programID, mnemonicList, 1);
					}
					// A right side with no output-equivalent element is reported (010 naming the
					// element if the right side is a leaf, otherwise 012 at position (0,0) with no
					// element ID), but its conversion still goes ahead below.
					if (this.rightParseTree.AllLODEquivalentStrict()) 
					{
						IRungElement outputRedElement1 = this.rightParseTree.GetRungElement();
						if (outputRedElement1 != null) 
						{
							string symbolName = string.Empty;
							if (outputRedElement1.GetNoOfInputPositions() > 0) 
							{
								if (outputRedElement1.GetOperand(0).EnumOperandFieldType == EnumOperandFieldType.OperandFieldTypeString) 
								{
									symbolName = this.symbolTable.GetTagName(outputRedElement1.GetOperand(0).AllocationNumber);
								}
							}
							string msgID = this.resourceManager.GetMLString("CONVERSION_ERROR_010");
							msgID = string.Format(msgID, outputRedElement1.GetSymbolName(), symbolName);
							IError error1 = new WindLDR.MessageHandler.Error();
							error1.ProgramName = programName;
							error1.ProgramID = programID;
							error1.ErrorMessage = msgID;
							error1.RungIndex = this.rungIndex;
							error1.ErrorHelpId = 32;
							error1.ErrorPositionOnRung = outputRedElement1.GetStartPosition(0);
							error1.RungElementID = outputRedElement1.ID;
							MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error1);
						} 
						else 
						{
							string msgID = this.resourceManager.GetMLString("CONVERSION_ERROR_012");
							IError error1 = new WindLDR.MessageHandler.Error();
							error1.ProgramName = programName;
							error1.ProgramID = programID;
							error1.ErrorMessage = msgID;
							error1.RungIndex = this.rungIndex;
							error1.ErrorHelpId = 36;
							error1.ErrorPositionOnRung = new Point(0, 0);
							MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error1);
						}
					}
					ParseTree mnemonic = null;
					this.rightParseTree.symbolTable = this.symbolTable;
					// The result is stored without a null check, so the right subtree becomes the
					// wrapping tree when one is returned and becomes null when the call returns
					// null.
					mnemonic = this.rightParseTree.ConvertRightTreeToMnemonics(programName, programID, mnemonicList, 1);
					this.rightParseTree = mnemonic;
					break;
			}
		}

		/// <summary>
		/// Post-order walk that emits input logic: children first, then this node's own
		/// instruction. Example: AND(OR(a,b),c) gives LOD a, OR b, AND c; AND(a,OR(b,c)) gives LOD
		/// a, LOD b, OR c, ANDLOD. restoreMacro is only passed through to AddMnemonic.
		/// </summary>
		private void ConvertLeftTreeToMnemonics(string programName, int programID, IMnemonicList mnemonicList, int restoreMacro)
		{
			if (this.leftParseTree != null) 
			{
				this.leftParseTree.ConvertLeftTreeToMnemonics(programName, programID, mnemonicList, restoreMacro);
			}

			if (this.left2ParseTree != null) 
			{
				this.left2ParseTree.ConvertLeftTreeToMnemonics(programName, programID, mnemonicList, restoreMacro);
			}

			if (this.left3ParseTree != null) 
			{
				this.left3ParseTree.ConvertLeftTreeToMnemonics(programName, programID, mnemonicList, restoreMacro);
			}

			if (this.rightParseTree != null) 
			{
				// A right child is recursed into only when it is not a leaf; a leaf right child is
				// emitted by this node below as AND/OR.
				if (this.rightParseTree.GetRightTree() != null) 
				{
					this.rightParseTree.ConvertLeftTreeToMnemonics(programName, programID, mnemonicList, restoreMacro);
				}
			}

			// Leaf case: emits LOD, or LODN when the element is negated; an element that is not
			// LOD-equivalent reports 013 and emits nothing.
			if (this.leftParseTree == null && this.rightParseTree == null) 
			{
				IRungElement rungElement = this.GetRungElement();
				string command = rungElement.IsLODNot() ? "LODN" : "LOD";
				if (rungElement.IsLODEquivalent())
				{
                    mnemonicList.AddMnemonic(rungElement, command, this.symbolTable, restoreMacro);
                } 
				else 
				{
					string msgID = this.resourceManager.GetMLString("CONVERSION_ERROR_013");
					msgID = string.Format(msgID, rungElement.GetSymbolName());
					IError error1 = new WindLDR.MessageHandler.Error();
					error1.ErrorMessage = msgID;
					error1.ProgramName = programName;
					error1.ProgramID = programID;
					error1.RungIndex = this.rungIndex;
					error1.ErrorHelpId = 34;
					error1.ErrorPositionOnRung = rungElement.GetStartPosition(0);
					error1.RungElementID = rungElement.ID;
					MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error1);
				}
				return;
			}

			if (this.leftParseTree != null && this.rightParseTree != null) 
			{
				if (this.rightParseTree.GetOperation() == EnumOperation.Coil) 
				{
					IRungElement rightElement = this.rightParseTree.GetRungElement();

					if (this.operation == EnumOperation.AND) 
					{
						// Under AND, an ANDable element that is not LOD-equivalent is emitted with
						// an empty command instead of AND/ANDN.
						if (rightElement.IsANDable() && !rightElement.IsLODEquivalent()) 
						{
							mnemonicList.AddMnemonic(rightElement, string.Empty, this.symbolTable, restoreMacro);
							return;
						}
					}

					// The 013 report here does not stop emission; the element is still written as
					// AND/OR below.
					if (!rightElement.IsLODEquivalent())
					{
						string msgID = this.resourceManager.GetMLString("CONVERSION_ERROR_013");
						msgID = string.Format(msgID, rightElement.GetSymbolName());
						IError error1 = new WindLDR.MessageHandler.Error();
						error1.ErrorMessage = msgID;
						error1.ProgramName = programName;
						error1.ProgramID = programID;
						error1.RungIndex = this.rungIndex;
						error1.ErrorHelpId = 34;
						error1.ErrorPositionOnRung = rightElement.GetStartPosition(0);
						error1.RungElementID = rightElement.ID;
						MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error1);
					}

					EnumOperation enumOperation = operation;
					// AND yields AND/ANDN and OR yields OR/ORN; a node with any other operation
					// emits nothing for its right leaf.
					if (enumOperation != EnumOperation.AND)
					{
						if (enumOperation == EnumOperation.OR)
						{
							string orCommand = rightElement.IsLODNot() ? "ORN" : "OR";
							mnemonicList.AddMnemonic(rightElement, orCommand, this.symbolTable, restoreMacro);
							return;
						}
					}
					else
					{
						string andCommand = rightElement.IsLODNot() ? "ANDN" : "AND";
						mnemonicList.AddMnemonic(rightElement, andCommand, this.symbolTable, restoreMacro);
						return;
					}
				} 
				else 
				{
					// Not Output, so must be sub-tree
					EnumOperation enumOperation = operation;
					// The right subtree's instructions were already emitted by the recursion
					// above, so its result is joined to the preceding one by ANDLOD or ORLOD.
					if (enumOperation != EnumOperation.AND)
					{
						if (enumOperation == EnumOperation.OR)
						{
							mnemonicList.AddMnemonic("ORLOD");
							return;
						}
					}
					else
					{
						mnemonicList.AddMnemonic("ANDLOD");
						return;
					}
				}
			}
		}

		/// <summary>
		/// Emits the output side of a rung. It returns a new wrapping tree only when the whole
		/// subtree has no output-equivalent element; otherwise it returns null, and callers keep
		/// their existing child on null.
		/// </summary>
		public ParseTree ConvertRightTreeToMnemonics(string programName, int programID, IMnemonicList mnemonicList, int restoreMacro)
		{
			ParseTree newParseTree = null;
            if (AllLODEquivalentStrict())
            {//just move everything to left
                // Logic with no outputs is rewritten as AND(left power rail, this), reduced, and
                // emitted as input logic; this node becomes the wrapper's right child, and Reduce
                // may rearrange its children in place.
                IRungElement leftElement = new LeftPowerRail(new Point(0, 0));
                ParseTree leftParseTree = new ParseTree(leftElement, this.rungIndex);
                ParseTree logicTree = new ParseTree(EnumOperation.AND, leftParseTree, this, this.rungIndex);

                logicTree.symbolTable = symbolTable;
                logicTree.Reduce();
                logicTree.ConvertNonOutputSubTreeToMnemonics(programName, programID, mnemonicList);
                return logicTree;
            }

			switch (this.operation) 
			{
				case EnumOperation.OR:
					this.leftParseTree.symbolTable = this.symbolTable;
					bool mplMacroNeeded = false;
					// Bracketing is needed when the left branch (or, if the left branch is itself
					// an OR, its right side) holds anything other than non-timer output elements.
					// Example: OR(AND(x,Q1),Q2) with Q leaves as outputs gives BPS, AND x, Q1,
					// BPP, Q2, while OR(Q1,Q2) gives just Q1, Q2.
					if (((EnumOperation.OR != this.leftParseTree.GetOperation()) && !this.leftParseTree.AllOUTEquivalent()) || 
						((EnumOperation.OR == this.leftParseTree.GetOperation()) && !this.leftParseTree.GetRightTree().AllOUTEquivalent()))
					{
						mplMacroNeeded = true;
						mnemonicList.AddMnemonic("BPS");

						if (EnumOperation.OR == this.operation) 
						{
							// The left branch of a parallel output goes through the middle
							// variant, which can emit BRD between nested OR branches.
							newParseTree = 
								this.leftParseTree.ConvertRightTreeMiddleToMnemonics(programName, programID, mnemonicList, restoreMacro);
							if (newParseTree != null) 
							{
								this.leftParseTree = newParseTree;
							}
						} 
						else 
						{
							newParseTree = 
								this.leftParseTree.ConvertRightTreeToMnemonics(programName, programID, mnemonicList, restoreMacro);
							if (newParseTree != null) 
							{
								this.leftParseTree = newParseTree;
							}
						}
					} 
					else 
					{
						newParseTree = this.leftParseTree.ConvertRightTreeToMnemonics(programName, programID, mnemonicList, restoreMacro);
						if (newParseTree != null) 
						{
							this.leftParseTree = newParseTree;
						}
					}

					if (mplMacroNeeded)
					{
						// BPP closes the bracket opened by BPS, after the left branch and before
						// the right branch is emitted.
						mnemonicList.AddMnemonic("BPP");
					}

					this.rightParseTree.symbolTable = this.symbolTable;
					
					newParseTree = 
						this.rightParseTree.ConvertRightTreeToMnemonics(programName, programID, mnemonicList, restoreMacro);
					if (newParseTree != null) 
					{
						this.rightParseTree = newParseTree;
					}
					break;

				case EnumOperation.AND:
					// AND of outputs: leaf children are emitted directly (LOD-equivalent ones as
					// AND/ANDN, others with an empty command), and non-leaf children recurse; left
					// is always handled before right.
					if (this.leftParseTree.GetOperation() == EnumOperation.Coil) 
					{
						IRungElement element1 = this.leftParseTree.GetRungElement();
						string leftCommand = string.Empty;
						if (element1.IsLODEquivalent())
						{
							leftCommand = (element1.IsLODNot()) ? "ANDN" : "AND";
						}
                        mnemonicList.AddMnemonic(element1, leftCommand, this.symbolTable, restoreMacro);
					} 
					else 
					{
						this.leftParseTree.symbolTable = this.symbolTable;
						
						newParseTree = 
							this.leftParseTree.ConvertRightTreeToMnemonics(programName, programID, mnemonicList, restoreMacro);
						if (newParseTree != null) 
						{
							this.leftParseTree = newParseTree;
						}
					}

					if (this.rightParseTree.GetOperation() == EnumOperation.Coil) 
					{
						IRungElement element2 = this.rightParseTree.GetRungElement();
						string rightCommand = string.Empty;
						if (element2.IsLODEquivalent())
						{
							rightCommand = (element2.IsLODNot()) ? "ANDN" : "AND";
						}
                        mnemonicList.AddMnemonic(element2, rightCommand, this.symbolTable, restoreMacro);
					} 
					else 
					{
						this.rightParseTree.symbolTable = this.symbolTable;
						
						newParseTree = 
							this.rightParseTree.ConvertRightTreeToMnemonics(programName, programID, mnemonicList, restoreMacro);
						if (newParseTree != null) 
						{
							this.rightParseTree = newParseTree;
						}
					}
					break;

				default:
                    // Leaf on the output side has three outcomes: elements that must not follow a
                    // load report 014; elements that are neither output-equivalent nor required to
                    // have a connected output report 010 with their tag name; all others are
                    // emitted.
                    IRungElement te = GetRungElement();
                    if (te.MustNotFollowLOD())
                    {
                        string msgID = resourceManager.GetMLString("CONVERSION_ERROR_014");
                        msgID = string.Format(msgID, te.GetSymbolName());
                        IError error1 = new WindLDR.MessageHandler.Error();
                        error1.ErrorMessage = msgID;
                        error1.ProgramID = programID;
                        error1.ProgramName = programName;
                        error1.RungIndex = rungIndex;
                        error1.ErrorHelpId = 35;
                        error1.ErrorPositionOnRung = te.GetStartPosition(0);
                        error1.RungElementID = te.ID;
                        MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error1);
                    }
                    else if (!te.IsOutputEquivalent() && !te.OutputMustBeConnected())
                    {
                        string symbolName = string.Empty;
                        if (te.GetNoOfInputPositions() > 0)
                        {
                            if (te.GetOperand(0).EnumOperandFieldType == EnumOperandFieldType.OperandFieldTypeString)
                            {
                                symbolName = symbolTable.GetTagName(te.GetOperand(0).AllocationNumber);
                            }
                        }
                        string msgID = resourceManager.GetMLString("CONVERSION_ERROR_010");
                        msgID = string.Format(msgID, te.GetSymbolName(), symbolName);
                        IError error1 = new WindLDR.MessageHandler.Error();
                        error1.ErrorMessage = msgID;
                        error1.ProgramID = programID;
                        error1.ProgramName = programName;
                        error1.RungIndex = rungIndex;
                        error1.ErrorHelpId = 32;
                        error1.ErrorPositionOnRung = te.GetStartPosition(0);
                        error1.RungElementID = te.ID;
                        MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error1);
                    }
                    else
                    {
                        string command;
                        if (te.IsLODEquivalent())
                        {
                            command = te.IsLODNot() ? "LOD" : "LODN";
                        }
                        else
                        {
                            command = string.Empty;
                        }

                        mnemonicList.AddMnemonic(GetRungElement(), command, this.symbolTable, restoreMacro);
                    }
                    break;
			}

			return null;
		}

		/// <summary>
		/// True when no element in the left/right subtrees or at this node is output-equivalent;
		/// nodes without an element pass, and the extra left trees are not checked.
		/// </summary>
		private bool AllLODEquivalentStrict()
		{
			if (leftParseTree != null)
			{
				if (!leftParseTree.AllLODEquivalentStrict())
				{
					return false;
				}
			}

			if (rightParseTree != null)
			{
				if (!rightParseTree.AllLODEquivalentStrict())
				{
					return false;
				}
			}

			if (GetRungElement() != null)
			{
				if (GetRungElement().IsOutputEquivalent())
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Both subtrees must pass first; then a LOD-equivalent element passes even if it is also
		/// output-equivalent, an element that is only output-equivalent fails, and anything else
		/// passes.
		/// </summary>
		public bool AllLODEquivalent()
		{
			if (leftParseTree != null)
			{
				if (!leftParseTree.AllLODEquivalent())
				{
					return false;
				}
			}

			if (rightParseTree != null)
			{
				if (!rightParseTree.AllLODEquivalent())
				{
					return false;
				}
			}

			if (GetRungElement() != null)
			{
				if (GetRungElement().IsLODEquivalent())
				{
					return true;
				}
				else if (GetRungElement().IsOutputEquivalent())
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Clears the element reference of every node reached through left and right children; the
		/// tree's shape and operations stay, and GetRungElement then returns null on those nodes.
		/// </summary>
		public void RemoveAllAndData()
		{
			if (leftParseTree != null)
			{
				leftParseTree.RemoveAllAndData();
			}

			if (rightParseTree != null)
			{
				rightParseTree.RemoveAllAndData();
			}

			if (rungElement != null)
			{
				rungElement = null;
			}
		}

		/// <summary>
		/// Returns true as soon as any node reached through left or right has a timer-equivalent
		/// element, checking the left subtree, then the right, then this node; false only if none
		/// does.
		/// </summary>
		public bool AllTimerEquivalent()
		{
			if (leftParseTree != null)
			{
				if (leftParseTree.AllTimerEquivalent())
				{
					return true;
				}
			}

			if (rightParseTree != null)
			{
				if (rightParseTree.AllTimerEquivalent())
				{
					return true;
				}
			}

			if (GetRungElement() != null)
			{
				if (GetRungElement().IsTimerEquivalent())
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Rotates same-operation right chains into left-deep chains while keeping the leaf order.
		/// Example: AND(L,AND(A,AND(B,C))) becomes AND(AND(L,A),B) on the left with C on the right,
		/// after two loop passes; both children are then reduced recursively.
		/// </summary>
		private void Reduce()
		{
			// The GetRightTree check stops the loop at a leaf, so only inner nodes with the same
			// operation are rotated.
			while (rightParseTree != null && rightParseTree.GetRightTree() != null && rightParseTree.GetOperation() == GetOperation())
			{
				ParseTree newParseTree= rightParseTree;
				rightParseTree = rightParseTree.GetRightTree();
				newParseTree.rightParseTree = newParseTree.GetLeftTree();
				newParseTree.leftParseTree = leftParseTree;
				leftParseTree = newParseTree;
			}

			if (leftParseTree != null)
			{
				leftParseTree.Reduce();
			}

			if (rightParseTree != null)
			{
				rightParseTree.Reduce();
			}
		}

		/// <summary>
		/// Fails if any node's element is timer-equivalent or not output-equivalent; nodes without
		/// an element pass, so an element-less tree returns true.
		/// </summary>
		public bool AllOUTEquivalent()
		{
			if (leftParseTree != null)
			{
				if (!leftParseTree.AllOUTEquivalent())
				{
					return false;
				}
			}

			if (rightParseTree != null)
			{
				if (!rightParseTree.AllOUTEquivalent())
				{
					return false;
				}
			}

			if (GetRungElement() != null)
			{
				if (GetRungElement().IsTimerEquivalent())
				{
					return false;
				}
				return GetRungElement().IsOutputEquivalent();
			}

			return true;
		}

		/// <summary>
		/// Returns the first element with more than one input position, searching the left subtree,
		/// then the right, then this node; null if there is none.
		/// </summary>
		public IRungElement GetMultipleInputRungElement()
		{
			if (leftParseTree != null)
			{
				IRungElement rungElement = leftParseTree.GetMultipleInputRungElement(); 
				if (rungElement != null)
				{
					return rungElement;
				}
			}

			if (rightParseTree != null)
			{
				IRungElement rungElement = rightParseTree.GetMultipleInputRungElement(); 
				if (rungElement != null)
				{
					return rungElement;
				}
			}

			if (GetRungElement() != null)
			{
				if (GetRungElement().GetNoOfInputPositions() > 1)
				{
					return GetRungElement();
				}
			}

			return null;
		}

		/// <summary>
		/// Emits wrapped input-only logic in the same post-order as ConvertLeftTreeToMnemonics, but
		/// it ignores the extra left trees and always passes 1 to AddMnemonic.
		/// </summary>
		private void ConvertNonOutputSubTreeToMnemonics(string programName, int programID, IMnemonicList mnemonicList)
		{
			if (this.leftParseTree != null) 
			{
				this.leftParseTree.ConvertNonOutputSubTreeToMnemonics(programName, programID, mnemonicList);
			}

			if (this.rightParseTree != null) 
			{
				if (this.rightParseTree.GetRightTree() != null) 
				{
					this.rightParseTree.ConvertNonOutputSubTreeToMnemonics(programName, programID, mnemonicList);
				}
			}

			// A leaf whose coil type is 1036 emits nothing here, and since it has no children the
			// block below is skipped as well.
			if (this.leftParseTree == null && this.rightParseTree == null && 1036 != this.GetRungElement().GetCoilType()) 
			{
				// Unlike the left-side converter, a non-LOD leaf reports 013 without a help ID and
				// is still emitted as LOD/LODN.
				if (!rungElement.IsLODEquivalent())
				{
					string msgID = this.resourceManager.GetMLString("CONVERSION_ERROR_013");
					msgID = string.Format(msgID, this.GetRungElement().GetSymbolName());
					IError error1 = new WindLDR.MessageHandler.Error();
					error1.ErrorMessage = msgID;
					error1.ProgramID = programID;
					error1.ProgramName = programName;
					error1.RungIndex = this.rungIndex;
					error1.ErrorPositionOnRung = this.GetRungElement().GetStartPosition(0);
					error1.RungElementID = this.GetRungElement().ID;
					MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error1);
				}

                string command = rungElement.IsLODNot() ? "LODN" : "LOD";
                mnemonicList.AddMnemonic(rungElement, command, this.symbolTable, 1);
				return;
			}

			if (this.leftParseTree != null && this.rightParseTree != null) 
			{
				if (this.rightParseTree.GetOperation() == EnumOperation.Coil) 
				{
					IRungElement rightElement = this.rightParseTree.GetRungElement();
					// A non-LOD right leaf is emitted bare only when it is ANDable under AND;
					// otherwise it reports 013 and returns without emitting.
					if (!rightElement.IsLODEquivalent()) 
					{
						if (EnumOperation.AND == operation && rightElement.IsANDable())
						{
							mnemonicList.AddMnemonic(rightElement, string.Empty, this.symbolTable, 1);
							return;
						}

						string msgID = resourceManager.GetMLString("CONVERSION_ERROR_013");
						msgID = string.Format(msgID, rightElement.GetSymbolName());
						IError error1 = new WindLDR.MessageHandler.Error();
						error1.ErrorMessage = msgID;
						error1.ProgramName = programName;
						error1.ProgramID = programID;
						error1.RungIndex = rungIndex;
						error1.ErrorPositionOnRung = rightElement.GetStartPosition(0);
						error1.RungElementID = rightElement.ID;
						MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error1);
						return;
					}

					EnumOperation enumOperation = operation;
					if (enumOperation != EnumOperation.AND)
					{
						if (enumOperation == EnumOperation.OR)
						{
                            string command = rightElement.IsLODNot() ? "ORN" : "OR";
                            mnemonicList.AddMnemonic(rightElement, command, this.symbolTable, 1);
							return;
						}
					}
					else
					{
						string command = rightElement.IsLODNot() ? "ANDN" : "AND";
                        mnemonicList.AddMnemonic(rightElement, command, this.symbolTable, 1);
						return;
					}
				} 
				else 
				{
					// Not Output, so must be sub-tree
					EnumOperation enumOperation = operation;
					if (enumOperation != EnumOperation.AND)
					{
						if (enumOperation == EnumOperation.OR)
						{
							mnemonicList.AddMnemonic("ORLOD");
							return;
						}
					}
					else
					{
						mnemonicList.AddMnemonic("ANDLOD");
						return;
					}
				}
			}
		}

		/// <summary>
		/// Variant of ConvertRightTreeToMnemonics for the left branch of a parallel output.
		/// Example: OR(OR(AND(x,Q1),AND(y,Q2)),Q3) gives BPS, AND x, Q1, BRD, AND y, Q2, BPP, Q3.
		/// Its leaf case emits without the 014/010 checks.
		/// </summary>
		private ParseTree ConvertRightTreeMiddleToMnemonics(string programName, int programID, IMnemonicList mnemonicList, int restoreMacro)
		{
			ParseTree newParseTree = null;

			ParseTree logicTree;

			if (AllLODEquivalentStrict())
			{//just move everything to left
				IRungElement leftElement = new LeftPowerRail(new Point(0, 0));
				ParseTree leftParseTree = new ParseTree(leftElement, this.rungIndex);
				logicTree = new ParseTree(EnumOperation.AND, leftParseTree, this, this.rungIndex);

				logicTree.symbolTable = symbolTable;
				logicTree.Reduce();
				logicTree.ConvertNonOutputSubTreeToMnemonics(programName, programID, mnemonicList);
				return logicTree;
			}

			switch (this.operation) 
			{
				case EnumOperation.OR:
					this.leftParseTree.symbolTable = this.symbolTable;
					// Uses the same test as the BPS decision, so BRD appears only where a bracket
					// was opened around a nested OR.
					bool needsBranchRead = EnumOperation.OR != this.leftParseTree.GetOperation() && !this.leftParseTree.AllOUTEquivalent() || 
						EnumOperation.OR == this.leftParseTree.GetOperation() && !this.leftParseTree.GetRightTree().AllOUTEquivalent();

					newParseTree = 
						this.leftParseTree.ConvertRightTreeMiddleToMnemonics(programName, programID, mnemonicList, restoreMacro);
					if (newParseTree != null) 
					{
						this.leftParseTree = newParseTree;
					}
				
					if (needsBranchRead)
					{
						// BRD sits between the left and right branches, after the left branch's
						// mnemonics and before the right branch's.
						mnemonicList.AddMnemonic("BRD");
					}

					this.rightParseTree.symbolTable = this.symbolTable;
					
					newParseTree = 
						this.rightParseTree.ConvertRightTreeToMnemonics(programName, programID, mnemonicList, restoreMacro);
					if (newParseTree != null) 
					{
						this.rightParseTree = newParseTree;
					}
					break;

				case EnumOperation.AND:
					if (this.leftParseTree.GetOperation() == EnumOperation.Coil) 
					{
						IRungElement element1 = this.leftParseTree.GetRungElement();
						string leftCommand = string.Empty;
						if (element1.IsLODEquivalent())
						{
							leftCommand = (element1.IsLODNot()) ? "ANDN" : "AND";
						}
						mnemonicList.AddMnemonic(element1, leftCommand, this.symbolTable, restoreMacro);
					} 
					else 
					{
						this.leftParseTree.symbolTable = this.symbolTable;
						
						newParseTree = 
							this.leftParseTree.ConvertRightTreeToMnemonics(programName, programID, mnemonicList, restoreMacro);
						if (newParseTree != null) 
						{
							this.leftParseTree = newParseTree;
						}
					}

					if (this.rightParseTree.GetOperation() == EnumOperation.Coil) 
					{
						IRungElement element2 = this.rightParseTree.GetRungElement();
						string rightCommand = string.Empty;
						if (element2.IsLODEquivalent())
						{
							rightCommand = (element2.IsLODNot()) ? "ANDN" : "AND";
						}
						mnemonicList.AddMnemonic(element2, rightCommand, this.symbolTable, restoreMacro);
					} 
					else 
					{
						this.rightParseTree.symbolTable = this.symbolTable;
						
						newParseTree = 
							this.rightParseTree.ConvertRightTreeToMnemonics(programName, programID, mnemonicList, restoreMacro);
						if (newParseTree != null) 
						{
							this.rightParseTree = newParseTree;
						}
					}
					break;

				default:
                    {
                        string command;
                        if (rungElement.IsLODEquivalent())
                        {
                            command = rungElement.IsLODNot() ? "LOD" : "LODN";
                        }
                        else
                        {
                            command = string.Empty;
                        }

                        mnemonicList.AddMnemonic(rungElement, command, this.symbolTable, restoreMacro);
                        break;
                    }
			}

			return null;
		}

        /// <summary>
        /// A leaf answers with its element's CounterPush flag; a node without an element follows
        /// only its left chain, and returns false when it reaches a node with neither an element
        /// nor a left child.
        /// </summary>
        public bool IsCounterPushElement()
        {
            if(rungElement == null)
            {
                if(leftParseTree == null)
                    return false;
                return leftParseTree.IsCounterPushElement();
            }
            else
            {
                return rungElement.CounterPush;
            }
        }

		/// <summary>
		/// Defaults to Coil in constructors that take no operation, which marks the node as a leaf
		/// for every converter.
		/// </summary>
		private EnumOperation		operation;
		private IRungElement		rungElement;
		private ParseTree			leftParseTree;
		private ParseTree			left2ParseTree;
		private ParseTree			left3ParseTree;
		private ParseTree			rightParseTree;
		private int					rungIndex;
		/// <summary>
		/// Not set by any constructor; it is assigned per conversion by the caller or the parent
		/// just before a subtree is converted.
		/// </summary>
		private ISymbolTable 		symbolTable;
		/// <summary>
		/// Supplies the localized message templates that are formatted into each reported
		/// conversion error.
		/// </summary>
		private XMLResourceManager	resourceManager = XMLResourceManager.Default;
	}
}
