/*
 * Holds the undo and redo stacks of ICommand objects and a string-keyed dictionary of eImage
 * values, each created once and exposed through a read-only property; callers do the pushing,
 * popping and clearing.
 */
using System.Collections.Generic;
using WindOINV3.Common;
using WindOINV3.ProjectDB;
using WindOINV3.CDC;

namespace WindOINV3.Data
{
    public class UndorRedoStackManager
    {
        private Stack<ICommand> undoStack = new Stack<ICommand>();
        private Stack<ICommand> redoStack = new Stack<ICommand>();
        private Dictionary<string, eImage> dicOnOffImage = new Dictionary<string, eImage>();

        public Stack<ICommand> UndoStack
        {
            get { return undoStack; }
        }

        public Stack<ICommand> RedoStack
        {
            get { return redoStack; }
        }

        public Dictionary<string, eImage> OnOffImages
        {
            get { return dicOnOffImage; }
        }
    }
}
