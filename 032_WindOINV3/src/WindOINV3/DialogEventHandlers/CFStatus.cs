namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Memory card status that the target reports (TargetCFInfoCDC.Status) and the target memory card
    /// information dialog shows.
    /// </summary>
    public enum CFStatus
    {
        CF_OK = 0,
        CF_NG = 1,
        CF_INVALID = 2
    }
}
