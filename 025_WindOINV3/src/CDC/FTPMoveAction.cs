/*
 * Two move directions: MoveUp is 0 and MoveDown is 1.
 */
namespace WindOINV3.CDC
{
    public enum FTPMoveAction
    {
        MoveUp,
        MoveDown
    }
}
