/*
 * Declares a delegate type for handlers that receive one integer ladder diagram ID.
 */
namespace WindLDR.DataClasses
{
    public delegate void DelegateClearStack(int ladderDiagramID);
}
