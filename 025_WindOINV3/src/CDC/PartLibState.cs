namespace WindOINV3.CDC
{
    public enum PartLibState
    {
        /// <summary>
        /// STANDARD is 0, the value of an unset library state.
        /// </summary>
        STANDARD = 0,
        CUSTOM = 1,
        SAMPLE = 2,
        // The names the part library's callers give the same states: the custom (user) library, open and edited, and
        // the sample library, whose parts are only shown and taken.
        CurrentState = CUSTOM,
        Download = SAMPLE,
        Edit = CUSTOM,
        SampleLibrary = SAMPLE,
        StandardLibrary = STANDARD,
        UserLibrary = CUSTOM,
        WNVCustom = CUSTOM,
        WNVStandard = STANDARD,
        opened = CUSTOM
    }
}
