namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// Model numbers of the touch panel with analog inputs that the panel editor sends with a type
    /// change; the E models are the enhanced ones. The numbers are not written anywhere; these
    /// are plain distinct values.
    /// </summary>
    public enum EnumGMModelTypes
    {
        FT1A03TS = 0,
        FT1A07KS = 1,
        FT1A03TSE = 2,
        FT1A07KSE = 3,
    }
}
