
/*
 * Three paint states numbered 0 to 2; default(DrawScreenStatus) is NotPaint.
 */
namespace WindOINV3.CDC
{
    public enum DrawScreenStatus
    {
        NotPaint,
        PaintAll,
        PaintSelection,
    }
}
