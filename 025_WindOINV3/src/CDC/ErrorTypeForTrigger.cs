/*
 * Trigger condition errors; the invalid-condition case is -1, below all others.
 */
namespace WindOINV3.CDC
{
    public enum ErrorTypeForTrigger
    {
        ERROR_INVALID_CONDITION = -1,
        ERROR_ARITHMETIC_USED_FOR_BIT = 0,
    }
}
