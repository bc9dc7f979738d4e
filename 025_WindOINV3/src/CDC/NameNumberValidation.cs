/*
 * Name and number validation results, numbered 0 through 7 in declared order.
 */
namespace WindOINV3.CDC
{
    /// <summary>
    /// NameNumberValidation 
    /// </summary>
    public enum NameNumberValidation
    {
        BothValited,
        NoInvalid,
        NameInvalid,
        BothInvalid,
        Both,
        Name,
        None,
        Number
    }
}
