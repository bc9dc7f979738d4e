/*
 * Only the first three members carry explicit values; the rest count up by one in order, so ADD is
 * 3 and eUsedIDCNTFlg_Changed is 25.
 */
namespace WindOINV3.CDC
{
    /// <summary>
    /// IncrementAndDecrement is 0, so it is the default value of this type.
    /// </summary>
    public enum UsedIDCntFlg
    {
        IncrementAndDecrement = 0,
        Increment = 1,
        Decrement = 2,
        /// <summary>
        /// Inserting a member here or later shifts every value after it.
        /// </summary>
        ADD,
        Check,
        DELETE,
        DELETE_REPLACE,
        Dictionary_Add,
        Dictionary_Default,
        Dictionary_Remove,
        ONLYCOUNTDOWN,
        REMOVE,
        Register,
        TYPE_RELEASE,
        TYPE_USED,
        TYPE_USED_RELEASE_OLD,
        UPDATE,
        UnRegistered,
        UnUsed,
        UsedIDCntAdd,
        WithUse,
        WithoutUse,
        _INITIALIZE,
        _TEXTIDNOTUSED,
        _TEXTIDNOTUSEDPREVIOUS,
        eUsedIDCNTFlg_Changed
    }
}
