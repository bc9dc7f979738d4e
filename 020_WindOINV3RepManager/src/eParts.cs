namespace WindOINV3.RepManager
{
    /// <summary>
    /// Part kinds whose representations are read from their own view file, named as the file
    /// without ".ini" (the first letter C for colour, M for monochrome).
    /// </summary>
    public enum eParts
    {
        CMET_VW2F,
        MMET_VW2F,
        CPIE_VW2F,
        MPIE_VW2F,
        CGPH_VW2F,
        MGPH_VW2F,
        CSSW_VW2F,
        MSSW_VW2F,
        CVLM_VW2F,
        MVLM_VW2F
    }
}
