/*
 * Keeps a last-in, first-out stack of action items for one ladder diagram, identified by an
 * integer that callers can read and change. Items are pushed as actions happen and popped or
 * peeked from the top, so the most recent action always comes out first. The pop, peek, size and
 * clear methods return null, zero or do nothing when the stack holds no items. GetDescription
 * reads the top item without removing it and turns its action type into a localized text through
 * XMLResourceManager.
 */
namespace WindLDR.DataClasses
{
    #region Using Directives

    using WindLDR.Globals.Constants;
    using System.Drawing;

    using WindLDR.CommonInterfaces.RungManagement;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.ResourceManagement;
    using WindLDR.TagManager;

    #endregion Using Directives

    /// <summary>
    ///     Stack to store Undo Items in sequence with latest at top.
    /// </summary>
    public class ActionStack : IStack
    {
        #region Member Variables

        /// <summary>
        /// Holds the action items; every method reads or changes this one instance, which the
        /// constructor creates.
        /// </summary>
        private System.Collections.Generic.Stack<IActionDataItem> stack;

        /// <summary>
        /// Only stored and exposed through LadderDiagramID; the stack methods never read it.
        /// </summary>
        private int ladderDiagramID;

        #endregion Member Variables

        /// <summary>
        /// The stack starts empty, so PopItem and PeekItem return null and GetSizeOfStack returns 0
        /// until the first PushItem.
        /// </summary>
        public ActionStack(int ladderDiagramID)
        {
            this.stack = new System.Collections.Generic.Stack<IActionDataItem>();
            this.ladderDiagramID = ladderDiagramID;
        }

        #region Properties

        /// <summary>
        /// Gets or sets LadderDiagramID.
        /// </summary>
        public int LadderDiagramID
        {
            get
            {
                return this.ladderDiagramID;
            }

            set
            {
                this.ladderDiagramID = value;
            }
        }

        #endregion Properties

        /// <summary>
        /// Push the Item into the stack.
        /// </summary>
        /// <param name="actionDataItem">IActionDataItem</param>
        public virtual void PushItem(IActionDataItem actionDataItem)
        {
            // Null items are not filtered here and are pushed like any other, so a later PopItem
            // can return null from a non-empty stack.
            if (null != this.stack)
            {
                this.stack.Push(actionDataItem);
            }
        }

        /// <summary>
        /// Pops from top.
        /// </summary>
        /// <returns>IActionDataItem</returns>
        public IActionDataItem PopItem()
        {
            // Checking Count first avoids the InvalidOperationException that Stack.Pop throws when
            // empty; callers get null instead and must test for it.
            if (null != this.stack && 0 < this.stack.Count)
            {
                return this.stack.Pop();
            }

            return null;
        }

        /// <summary>
        /// Gets top item from stack without removing it
        /// </summary>
        /// <returns>IActionDataItem</returns>
        public IActionDataItem PeekItem()
        {
            // Same guard as PopItem, but the item stays on the stack, so peeking twice returns the
            // same item.
            if (null != this.stack && 0 < this.stack.Count)
            {
                return this.stack.Peek();
            }

            return null;
        }

        /// <summary>
        /// Gives the size of action Stack
        /// </summary>
        /// <returns>integer</returns>
        public int GetSizeOfStack()
        {
            // Counts items still on the stack; each PopItem lowers it by one and ClearStack sets
            // it to 0.
            if (null != this.stack)
            {
                return this.stack.Count;
            }

            return 0;
        }

        /// <summary>
        /// Deletes all the items from the action stack
        /// </summary>
        public void ClearStack()
        {
            // Removes every item at once, so the next PopItem or PeekItem returns null.
            if (null != this.stack)
            {
                this.stack.Clear();
            }
        }

        /// <summary>
        /// To get item description.
        /// </summary>
        /// <returns>string</returns>
        public virtual string GetDescription()
        {
            // An empty stack yields an empty string rather than an exception from Peek.
            if (0 == this.stack.Count)
            {
                return string.Empty;
            }

            // The description always comes from the newest item, and reading it here does not
            // remove it, so a following PopItem returns this same item.
            IActionDataItem actionDataItem = this.stack.Peek();

            string description = string.Empty;
            XMLResourceManager resourceManager = XMLResourceManager.Default;

            UndoRedoActionType actionType = actionDataItem.UndoRedoActionType;

            // Each action type maps to one resource key; the element cases also insert a symbol
            // name into the localized template.
            switch (actionType)
            {
                case UndoRedoActionType.RungElementAdd:
                case UndoRedoActionType.RungElementReplace:
                case UndoRedoActionType.YRedundant:
                    {
                        // For a coil type code of 1000 this block is skipped and the empty
                        // description is returned.
                        if (actionDataItem.CoilTypeCode != 1000)
                        {
                            // A temporary element is built at point (0, 0) with a fresh
                            // SymbolTable only to read its coil type and symbol name; it is not
                            // kept or added to any rung.
                            IRungElement element = Rung.NewRungElementFromCoilType(actionDataItem.CoilTypeCode, new Point(0, 0), new SymbolTable(1));

                            // A null element or one whose coil type is Blank falls back to the
                            // generic IDS_ADDCOIL text without a name.
                            if (null != element && CoilTypes.Blank != element.GetCoilType())
                            {
                                description = resourceManager.GetMLString("IDS_ADDCOIL_1");
                                description = string.Format(description, element.GetSymbolName());
                            }
                            else
                            {
                                description = resourceManager.GetMLString("IDS_ADDCOIL");
                            }
                        }

                        // Add, replace and YRedundant all return from here, so one of the two coil
                        // texts or an empty string comes back.
                        return description;
                    }

                case UndoRedoActionType.RungElementDelete:
                    {
                        // The template is fetched before the element is known; if no element can
                        // be found it is returned without formatting.
                        description = resourceManager.GetMLString("IDS_DELETE");
                        IRungElement element = null;

                        // The element stored on the item is preferred; only when it is absent is a
                        // temporary one built from the coil type code.
                        if (null != actionDataItem.RungElement)
                        {
                            element = actionDataItem.RungElement;
                        }
                        else
                        {
                            // Unlike the add case, this temporary element is created with a null
                            // symbol table.
                            element = Rung.NewRungElementFromCoilType(actionDataItem.CoilTypeCode, new Point(0, 0), null);
                        }

                        // string.Format puts the element's symbol name into the IDS_DELETE
                        // template, so the text names what was deleted.
                        if (null != element)
                        {
                            description = string.Format(description, element.GetSymbolName());
                        }

                        return description;
                    }

                // From here on each case maps its action type to a single resource string with no
                // formatting.
                case UndoRedoActionType.RungSizeChange:
                    description = resourceManager.GetMLString("IDS_RUNGSIZECHANGE");
                    return description;

                case UndoRedoActionType.RungDelete:
                    description = resourceManager.GetMLString("IDS_RUNGDELETE");
                    return description;

                case UndoRedoActionType.RungAdd:
                    description = resourceManager.GetMLString("IDS_RUNGADD");
                    return description;

                case UndoRedoActionType.RungReplace:
                    description = resourceManager.GetMLString("IDS_RUNGREPLACE");
                    return description;

                case UndoRedoActionType.RowInsert:
                    description = resourceManager.GetMLString("IDS_INSERTLINE");
                    return description;

                case UndoRedoActionType.RowAppend:
                    description = resourceManager.GetMLString("IDS_LINEAPPEND");
                    return description;

                case UndoRedoActionType.RowDelete:
                    description = resourceManager.GetMLString("IDS_LINEDELETE");
                    return description;

                case UndoRedoActionType.ColumnInsert:
                    description = resourceManager.GetMLString("IDS_COLUMNINSERT");
                    return description;

                case UndoRedoActionType.ColumnAppend:
                    description = resourceManager.GetMLString("IDS_COLUMNAPPEND");
                    return description;

                case UndoRedoActionType.ColumnDelete:
                    description = resourceManager.GetMLString("IDS_COLUMNDELETE");
                    return description;

                case UndoRedoActionType.LineDraw:
                    description = resourceManager.GetMLString("IDS_LINEDRAW");
                    return description;

                case UndoRedoActionType.RungSplit:
                    description = resourceManager.GetMLString("IDS_RUNGSPLIT");
                    return description;

                case UndoRedoActionType.RungJoin:
                    description = resourceManager.GetMLString("IDS_RUNGJOIN");
                    return description;

                case UndoRedoActionType.RungEnabling:
                    description = resourceManager.GetMLString("IDS_RUNGENABLE");
                    return description;

                case UndoRedoActionType.RungDisabling:
                    description = resourceManager.GetMLString("IDS_RUNGDISABLE");
                    return description;

                case UndoRedoActionType.MoveRung:
                    description = resourceManager.GetMLString("IDS_RUNGDISABLE");
                    return description;

                case UndoRedoActionType.InsertRung:
                    description = resourceManager.GetMLString("IDS_RUNGDISABLE");
                    return description;

                case UndoRedoActionType.RungArrayDelete:
                    description = resourceManager.GetMLString("IDS_RUNGARRAYDELETE");
                    return description;

                case UndoRedoActionType.RungArrayInsert:
                    description = resourceManager.GetMLString("IDS_RUNGARRAYINSERT");
                    return description;

                case UndoRedoActionType.CoilArrayDelete:
                    description = resourceManager.GetMLString("IDS_COILARRAYDELETE");
                    return description;

                case UndoRedoActionType.CoilArrayInsert:
                    description = resourceManager.GetMLString("IDS_COILARRAYINSERT");
                    return description;

                case UndoRedoActionType.LineInsertPasteARow:
                    description = resourceManager.GetMLString("IDS_LINE_INSERT");
                    return description;

                case UndoRedoActionType.RungListReplace:
                    description = resourceManager.GetMLString("IDS_RUNGLISTREPLACE");
                    return description;

                // Any action type without a case gives an empty description, the same result as an
                // empty stack.
                default:
                    return string.Empty;
            }
        }
    }
}
