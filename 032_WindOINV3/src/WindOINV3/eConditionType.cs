namespace WindOINV3
{
    /// <summary>
    /// Offset of a trigger condition's kind within eTriggerType: the visible-condition trigger
    /// types stand 64 above the input ones (E_INHERITANCE_CONTACT = 64, E_ALWAYS_VISIBLE = 65, ...).
    /// </summary>
    public enum eConditionType
    {
        VISIBLETRIGGERCONDITIONS = 64
    }
}
