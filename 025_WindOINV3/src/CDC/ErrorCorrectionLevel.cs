/*
 * Error correction levels, Low at 0 through H at 4.
 */
namespace WindOINV3.CDC
{
    public enum ErrorCorrectionLevel

    {
        Low,
        Medium,
        Quartile,
        High,
        H
    }

}
