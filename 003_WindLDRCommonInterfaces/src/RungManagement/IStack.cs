/*
 * Declares an undo stack of IActionDataItem entries with push, pop, peek, size and clear
 * operations, a text description, and the ID of the ladder diagram it belongs to.
 */
namespace WindLDR.CommonInterfaces.RungManagement
{
    public interface IStack
    {
        //operations
        void PushItem(IActionDataItem actionDataItem);
        IActionDataItem PopItem();
        IActionDataItem PeekItem();
        int GetSizeOfStack();
        void ClearStack();


        //display the items in the stack
        string GetDescription();
        int LadderDiagramID { get; set; }
    }
}
