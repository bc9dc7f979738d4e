/*
 * An undo stack for one ladder diagram that ignores null items and those with coil type 1318.
 * After each accepted push, it calls the optional callback with the diagram ID.
 */
using WindLDR.CommonInterfaces.RungManagement;

namespace WindLDR.DataClasses
{
    public class UndoStack : ActionStack
    {
        DelegateClearStack delClearStack;

        public UndoStack(int ladderDiagramID)
            : base(ladderDiagramID)
        {
        }

        public override void PushItem(IActionDataItem actionDataItem)
        {
            if (actionDataItem == null)
                return;

            if (actionDataItem.RungElement != null && actionDataItem.RungElement.GetCoilType() == 1318)
            {
                return;
            }

            base.PushItem(actionDataItem);

            // The callback runs only after a successful base push, so rejected items leave the
            // redo side untouched.
            if (this.delClearStack != null)
                delClearStack(this.LadderDiagramID);
        }

        public DelegateClearStack DelegateClearRedoStack
        {
             set { delClearStack = value; }
             get { return delClearStack; }
        }
    }
}
