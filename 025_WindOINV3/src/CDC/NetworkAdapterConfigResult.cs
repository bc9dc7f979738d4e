/*
 * Network adapter configuration results. Success is 0, so any nonzero value means no success.
 */
namespace WindOINV3.CDC
{
    public enum NetworkAdapterConfigResult
    {
        Success,
        ArgumentError,
        ConnectionError,
        Failure,
        AddressAccessible,
        ErrorExecutive,
        ErrorInternal,
        ErrorNeedAdminPermission
    }
}
