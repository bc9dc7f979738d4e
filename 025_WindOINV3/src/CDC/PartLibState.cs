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
        CurrentState,
        Download,
        Edit,
        SampleLibrary,
        StandardLibrary,
        UserLibrary,
        WNVCustom,
        WNVStandard,
        opened
    }
}
