using System.Collections.Generic;
using System.Drawing;
using WindLDR.Globals.Enums;


namespace WindLDR.CommonInterfaces.RungManagement
{
    /// <summary>
    /// This is the data container for action/operation data to be pushed on to Undo/Redo stack.
    /// </summary>
    public interface IActionDataItem
    {
        /// <summary>
        /// One undo/redo entry; which fields are filled in depends on UndoRedoActionType.
        /// </summary>
        UndoRedoActionType UndoRedoActionType { get;}
        int RungId { get;}
        Point LogicalPosition { get;}
        IRungElement RungElement { get;}
        List<IRungElement> RungElementList { get;}
        IRung Rung { get;}
        int RungSize { get;}
        int CoilTypeCode { get;}
        List<IRung> RungArray { get;}
        int NumberOfElements { get;}
        /// <summary>
        /// The only settable field; it is the number of undo steps this entry stands for.
        /// </summary>
        int NumberOfUndo { get; set; }
    }
}
